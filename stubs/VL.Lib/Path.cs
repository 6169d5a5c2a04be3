// Stand-in for the host library (VL.Lib.IO.Path): a file or folder path compared by its text.
using System;

namespace VL.Lib.IO
{
    /// <summary>A path to a file or folder. Two paths are equal when their full paths are; the default path is empty.</summary>
    public partial class Path : IEquatable<Path>
    {
        public static readonly Path Default = new Path(string.Empty);

        public Path(string path) => Value = path ?? string.Empty;

        /// <summary>The path as given.</summary>
        public string Value { get; }

        public bool IsEmpty => string.IsNullOrWhiteSpace(Value);

        /// <summary>The absolute path on disk, or the empty text for the empty path.</summary>
        public string FullPath => IsEmpty ? string.Empty : System.IO.Path.GetFullPath(Value);

        public static implicit operator Path(string path) => path == null ? null : new Path(path);
        public static implicit operator string(Path path) => path?.Value;

        public bool Equals(Path other) => other != null && string.Equals(FullPath, other.FullPath, StringComparison.Ordinal);
        public override bool Equals(object obj) => Equals(obj as Path);
        public override int GetHashCode() => FullPath.GetHashCode();
        public override string ToString() => Value;
    }
}
