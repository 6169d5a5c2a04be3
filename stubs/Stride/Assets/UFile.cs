// Stand-in for the Stride asset system's file path (Stride.Core.IO.UFile): a path with '/' separators.
using System;

namespace Stride.Core.IO
{
    public partial class UFile : IEquatable<UFile>
    {
        /// <summary>
        /// Only swaps backslashes; unlike Stride, '..' segments stay unresolved.
        /// </summary>
        public UFile(string filePath) => FullPath = filePath?.Replace('\\', '/');

        public string FullPath { get; }

        public static implicit operator UFile(string filePath) => filePath == null ? null : new UFile(filePath);

        public bool Equals(UFile other) => other != null && string.Equals(FullPath, other.FullPath, StringComparison.Ordinal);
        public override bool Equals(object obj) => Equals(obj as UFile);
        public override int GetHashCode() => FullPath?.GetHashCode() ?? 0;
        public override string ToString() => FullPath;
    }
}
