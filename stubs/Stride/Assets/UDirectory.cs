// Stand-in for the Stride asset system's folder path (Stride.Core.IO.UDirectory): a folder path with '/' separators.
using System;

namespace Stride.Core.IO
{
    public partial class UDirectory : IEquatable<UDirectory>
    {
        /// <summary>
        /// Only swaps backslashes and trims trailing '/'; unlike Stride, '..' segments stay
        /// unresolved.
        /// </summary>
        public UDirectory(string directoryPath) => FullPath = directoryPath?.Replace('\\', '/').TrimEnd('/');

        public string FullPath { get; }

        public static implicit operator UDirectory(string directoryPath) => directoryPath == null ? null : new UDirectory(directoryPath);

        public bool Equals(UDirectory other) => other != null && string.Equals(FullPath, other.FullPath, StringComparison.Ordinal);
        public override bool Equals(object obj) => Equals(obj as UDirectory);
        public override int GetHashCode() => FullPath?.GetHashCode() ?? 0;
        public override string ToString() => FullPath;
    }
}
