// Stand-in for the Stride engine's graphics types (Stride.Graphics): mip levels of a texture and the blend, rasterizer and depth-stencil descriptions.
namespace Stride.Graphics
{
    public partial class Texture
    {
        /// <summary>How many mip levels the texture has; 1 when it has only its full size.</summary>
        public int MipLevels { get; set; } = 1;
    }

    public enum Blend { Zero, One, SourceAlpha, InverseSourceAlpha }

    /// <summary>How drawn colours mix with the colours already there.</summary>
    public partial struct BlendStateDescription
    {
        public bool BlendEnable;
        public Blend ColorSourceBlend;
        public Blend ColorDestinationBlend;
    }

    public enum CullMode { None, Front, Back }

    public partial struct RasterizerStateDescription
    {
        public CullMode CullMode;
    }

    public partial struct DepthStencilStateDescription
    {
        public bool DepthBufferEnable;
        public bool DepthBufferWriteEnable;
    }
}
