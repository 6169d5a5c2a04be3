// Stand-in for the host library (VL.Lib.IO.FileNode): the node that keeps a file open as a stream.
using System;
using System.IO;
using VL.Core;

namespace VL.Lib.IO
{
    /// <summary>
    /// Keeps the file at the path open with the given mode, access and share, and hands out its stream. The file is
    /// opened again only when one of the inputs changes; the stream is null while the file cannot be opened.
    /// </summary>
    public partial class FileNode : IDisposable
    {
        (Path, FileMode, FileAccess, FileShare) inputs;
        Stream stream;
        bool opened;

        public FileNode(NodeContext nodeContext) => NodeContext = nodeContext;

        public NodeContext NodeContext { get; }

        public Stream Update(Path path, FileMode fileMode, FileAccess fileAccess, FileShare fileShare)
        {
            var next = (path, fileMode, fileAccess, fileShare);
            if (!opened || !next.Equals(inputs))
            {
                stream?.Dispose();
                stream = null;
                inputs = next;
                opened = true;
                if (path != null && !path.IsEmpty)
                {
                    try
                    {
                        stream = new FileStream(path.Value, fileMode, fileAccess, fileShare);
                    }
                    catch (IOException) { }
                    catch (UnauthorizedAccessException) { }
                }
            }
            return stream;
        }

        public void Dispose()
        {
            stream?.Dispose();
            stream = null;
            opened = false;
        }
    }
}
