// Stand-in for the host's engine integration (_VL_Stride_Graphics_ texture utilities, _VL_Stride_Rendering_ CopyTexture): plain texture sharing and copying with no GPU.
using System;
using System.Threading;
using Stride.Graphics;

namespace _VL_Stride_Graphics_.Stride.Textures.Utils
{
    public static partial class _Operations_
    {
        /// <summary>Whether the texture can be opened by other programs as it is: it has a shared handle and a format.</summary>
        public static void IsShared(Texture Input, out Texture Output, out bool Is_Shared, out IntPtr Handle, out bool Texture_Format_Supported)
        {
            Output = Input;
            Handle = Input?.SharedHandle ?? IntPtr.Zero;
            Is_Shared = Handle != IntPtr.Zero;
            Texture_Format_Supported = Input != null && Input.Format != PixelFormat.None;
        }
    }
}

namespace _VL_Stride_Rendering_.Stride.Rendering
{
    /// <summary>The render task that copies one texture into another.</summary>
    public sealed partial class CopyTextureRenderer_C
    {
        public Texture Input { get; set; }
        public Texture Output { get; set; }
    }
}

namespace _VL_Stride_Rendering_.Stride.Textures
{
    using _VL_Stride_Rendering_.Stride.Rendering;

    /// <summary>Copies a texture into a texture it owns, in the given format (none: the input's), shared with other programs where asked.
    /// The copy is kept while size and format stay and Invalidate is off.</summary>
    public sealed partial class CopyTexture_P : IDisposable
    {
        static int lastSharedHandle;
        readonly CopyTextureRenderer_C renderer = new CopyTextureRenderer_C();

        public static CopyTexture_P Create(VL.Core.NodeContext Node_Context) => new CopyTexture_P();

        public CopyTexture_P Update(Texture Input, bool Invalidate, PixelFormat Format, TextureFlags Flags, bool Generate_Mips, bool Shared, bool Filter_Texture_Format,
            out CopyTextureRenderer_C Render_Task, out Texture Output)
        {
            renderer.Input = Input;
            var format = Format == PixelFormat.None ? Input?.Format ?? PixelFormat.None : Format;
            var copy = renderer.Output;
            if (Input == null || Invalidate || copy == null || copy.Width != Input.Width || copy.Height != Input.Height || copy.Format != format
                || (copy.SharedHandle != IntPtr.Zero) != Shared)
            {
                copy?.Dispose();
                copy = Input == null ? null : new Texture(Input.Width, Input.Height, format)
                {
                    SharedHandle = Shared ? Interlocked.Increment(ref lastSharedHandle) : IntPtr.Zero,
                };
            }
            if (copy != null)
                copy.Pixels = (byte[])Input.Pixels?.Clone();
            renderer.Output = copy;
            Render_Task = renderer;
            Output = copy;
            return this;
        }

        public void Dispose() => renderer.Output?.Dispose();
    }
}
