// Stand-in for the Stride engine's video (Stride.Video.Video): a video by the URL of its compressed data.
namespace Stride.Video
{
    public partial class Video : Core.ComponentBase
    {
        /// <summary>The content URL of the compressed video data.</summary>
        public string CompressedDataUrl { get; set; }

        public override string ToString() => $"Video {CompressedDataUrl}";
    }
}
