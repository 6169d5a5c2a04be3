/*
 * Create builds the node, and each Update call turns a Skia layer into a Stride texture on the
 * CPU. Update derives a Skia image description from the Stride pixel format through ToColorType.
 * It keeps one raster surface and one texture as shared state, and uses Release to drop and
 * rebuild both when the size or format changes. Every call redraws the whole layer and copies the
 * surface's pixels into the texture, which it hands out. The node owns that texture: Release or
 * Dispose disposes it, so consumers only borrow it.
 */
using System;

namespace _VL_Stride_Windows_.Stride.Textures.Source
{
    /// <summary>
    /// Renders a 2D layer into a texture of the given size and pixel format. The layer is drawn on a
    /// raster surface in the given space, after clearing it to the clear colour when Clear is set, and
    /// the surface's pixels become the texture's pixels.
    /// </summary>
    [global::System.Serializable]
    [global::VL.AppServices.CompilerServices.ElementAttribute(DocumentId = "Qi7h0S2HFoXQSgcrQLzJIk", PersistentId = "Ub6uZs9pYr2PATN5LXKTMa", Name = "SkiaTexture")]
    [global::VL.Core.CompilerServices.NameAttribute("SkiaTexture")]
    [global::VL.Core.CompilerServices.SmellAttribute(global::VL.Core.SymbolSmell.Internal)]
    sealed public class SkiaTexture_Ub6uZs9pYr2PATN5LXKTMa : global::VL.Core.PatchedObject, global::System.IDisposable
    {
        /// <summary>
        /// Set and cleared together with __texture, so a null surface also means there is no
        /// texture.
        /// </summary>
        private global::SkiaSharp.SKSurface __surface;
        /// <summary>
        /// The description the surface was built from, compared on each call to detect a size or
        /// colour-type change.
        /// </summary>
        private global::SkiaSharp.SKImageInfo __info;
        private global::Stride.Graphics.Texture __texture;

        [global::VL.Core.CompilerServices.CreateNewAttribute]
        [global::VL.AppServices.CompilerServices.ElementAttribute(DocumentId = "Qi7h0S2HFoXQSgcrQLzJIk", PersistentId = "Ub6uZs9pYr2PATN5LXKTMa", Name = "Create")]
        [global::VL.Core.CompilerServices.SmellAttribute(global::VL.Core.SymbolSmell.Internal | global::VL.Core.SymbolSmell.Hidden)]
        [return: global::VL.Core.CompilerServices.PinAttribute("Output", global::VL.Model.PinVisibility.Visible, true, global::VL.Model.PinGroupKind.None, 0)]
        public static SkiaTexture_Ub6uZs9pYr2PATN5LXKTMa Create([global::VL.Core.CompilerServices.PinAttribute("Node Context", global::VL.Model.PinVisibility.Hidden, false, global::VL.Model.PinGroupKind.None, 0)] global::VL.Core.NodeContext Node_Context)
        {
            // Each node instance gets a fresh identity; its fields start null, so the first Update
            // builds the surface and texture.
            return new SkiaTexture_Ub6uZs9pYr2PATN5LXKTMa(Node_Context, global::VL.Core.PatchedObject.NewIdentity());
        }

        [global::VL.AppServices.CompilerServices.ElementAttribute(DocumentId = "Qi7h0S2HFoXQSgcrQLzJIk", PersistentId = "Ub6uZs9pYr2PATN5LXKTMa", Name = "Update")]
        [global::VL.Core.CompilerServices.SmellAttribute(global::VL.Core.SymbolSmell.Internal | global::VL.Core.SymbolSmell.Hidden)]
        [return: global::VL.Core.CompilerServices.PinAttribute("State Output", global::VL.Model.PinVisibility.Visible, true, global::VL.Model.PinGroupKind.None, 0)]
        public SkiaTexture_Ub6uZs9pYr2PATN5LXKTMa Update([global::VL.Core.CompilerServices.PinAttribute("Layer", global::VL.Model.PinVisibility.Visible, false, global::VL.Model.PinGroupKind.None, 0)] global::VL.Skia.ILayer Layer_In, [global::VL.Core.CompilerServices.PinAttribute("Size", global::VL.Model.PinVisibility.Visible, false, global::VL.Model.PinGroupKind.None, 0)] global::Stride.Core.Mathematics.Int2 Size_In, [global::VL.Core.CompilerServices.PinAttribute("Space", global::VL.Model.PinVisibility.Visible, false, global::VL.Model.PinGroupKind.None, 0)] global::VL.Skia.CommonSpace Space_In, [global::VL.Core.CompilerServices.PinAttribute("Clear", global::VL.Model.PinVisibility.Visible, false, global::VL.Model.PinGroupKind.None, 0)] bool Clear_In, [global::VL.Core.CompilerServices.PinAttribute("Clear Color", global::VL.Model.PinVisibility.Visible, false, global::VL.Model.PinGroupKind.None, 0)] global::Stride.Core.Mathematics.Color4 Clear_Color_In, [global::VL.Core.CompilerServices.PinAttribute("Format", global::VL.Model.PinVisibility.Visible, false, global::VL.Model.PinGroupKind.None, 0)] global::Stride.Graphics.PixelFormat Format_In, [global::VL.Core.CompilerServices.PinAttribute("Output", global::VL.Model.PinVisibility.Visible, false, global::VL.Model.PinGroupKind.None, 0)] out global::Stride.Graphics.Texture Output_Out)
        {
            // A texture needs at least one pixel each way; an empty size gives no texture.
            if (Size_In.X <= 0 || Size_In.Y <= 0)
            {
                // This disposes the texture handed out on earlier calls, so consumers must not
                // keep using it after the size turns empty.
                this.Release();
                Output_Out = null;
                return this;
            }
            // An unsupported format throws here, before Release, so the previous surface and
            // texture stay intact.
            var info = new global::SkiaSharp.SKImageInfo(Size_In.X, Size_In.Y, ToColorType(Format_In), global::SkiaSharp.SKAlphaType.Premul);
            // The surface and the texture are kept while size and format stay; otherwise both are
            // made anew.
            if (this.__surface == null || info != this.__info || this.__texture.Format != Format_In)
            {
                // The surface is checked for null first, which keeps the condition above from
                // reading the format of a texture that does not exist. Two formats such as
                // R8G8B8A8_UNorm and R8G8B8A8_UNorm_SRgb give the same info, so only the texture
                // format check catches that switch.
                this.Release();
                this.__surface = global::SkiaSharp.SKSurface.Create(info);
                this.__info = info;
                this.__texture = new global::Stride.Graphics.Texture(info.Width, info.Height, Format_In);
            }
            var canvas = this.__surface.Canvas;
            // Starts each frame from the identity transform so no transform from the previous
            // frame carries over into Clear or the layer.
            canvas.ResetMatrix();
            if (Clear_In)
                canvas.Clear(new global::SkiaSharp.SKColorF(Clear_Color_In.R, Clear_Color_In.G, Clear_Color_In.B, Clear_Color_In.A));
            // Save and Restore undo any matrix or clip changes the layer leaves behind, keeping
            // the next frame's start state predictable.
            canvas.Save();
            Layer_In?.Render(new global::VL.Skia.CallerInfo(canvas, new global::SkiaSharp.SKRect(0, 0, info.Width, info.Height)).InSpace(Space_In));
            canvas.Restore();
            // Pending drawing must reach the surface before its pixels are read below.
            canvas.Flush();
            // Each rendering hands the texture a new pixel array, laid out as the pixel format says.
            var pixels = new byte[info.BytesSize];
            unsafe
            {
                // Pins the array so the garbage collector cannot move it while ReadPixels writes
                // through the pointer. Reading with the surface's own info means no conversion
                // takes place. For example, a 4x2 Rgba8888 surface has RowBytes 16 and BytesSize
                // 32, and RgbaF16 at the same size needs 64.
                fixed (byte* p = pixels)
                    this.__surface.ReadPixels(info, (IntPtr)p, info.RowBytes, 0, 0);
            }
            // The same texture object is returned on every call while size and format stay, so
            // only its pixel array changes between frames.
            this.__texture.Pixels = pixels;
            Output_Out = this.__texture;
            return this;
        }

        /// <summary>
        /// sRGB and linear variants share one Skia colour type because the byte layout is the same;
        /// the texture itself keeps the exact format.
        /// </summary>
        private static global::SkiaSharp.SKColorType ToColorType(global::Stride.Graphics.PixelFormat format)
        {
            switch (format)
            {
                case global::Stride.Graphics.PixelFormat.R8G8B8A8_UNorm:
                case global::Stride.Graphics.PixelFormat.R8G8B8A8_UNorm_SRgb:
                    return global::SkiaSharp.SKColorType.Rgba8888;
                case global::Stride.Graphics.PixelFormat.B8G8R8A8_UNorm:
                case global::Stride.Graphics.PixelFormat.B8G8R8A8_UNorm_SRgb:
                    return global::SkiaSharp.SKColorType.Bgra8888;
                case global::Stride.Graphics.PixelFormat.R16G16B16A16_Float:
                    return global::SkiaSharp.SKColorType.RgbaF16;
                default:
                    throw new NotSupportedException($"SkiaTexture cannot render into {format}.");
            }
        }

        /// <summary>
        /// Both fields are nulled so the next Update rebuilds them; a second call finds nulls and
        /// does nothing more.
        /// </summary>
        private void Release()
        {
            this.__surface?.Dispose();
            this.__surface = null;
            this.__texture?.Dispose();
            this.__texture = null;
        }

        public void Dispose()
        {
            // After this, a further Update call would create a new surface and texture again.
            this.Release();
        }

        public SkiaTexture_Ub6uZs9pYr2PATN5LXKTMa(global::VL.Core.NodeContext context, uint identity) : base(context, identity)
        {
        }
    }
}
