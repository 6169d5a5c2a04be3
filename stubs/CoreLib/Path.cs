// Stand-in for the host's core library (_CoreLibBasics_.IO.Path): path operations that look at the disk.
using System.IO;

namespace _CoreLibBasics_.IO.Path
{
    public static partial class _Operations_
    {
        /// <summary>Whether a file exists at the path (a folder or a missing path is no file).</summary>
        public static void FileExists(VL.Lib.IO.Path Input, out bool Output) => Output = Input != null && !Input.IsEmpty && File.Exists(Input.Value);

        /// <summary>Whether a folder exists at the path.</summary>
        public static void DirectoryExists(VL.Lib.IO.Path Input, out bool Output) => Output = Input != null && !Input.IsEmpty && Directory.Exists(Input.Value);

        /// <summary>The path as text.</summary>
        public static void ToString(VL.Lib.IO.Path Input, out string Output) => Output = Input?.Value ?? string.Empty;
    }
}
