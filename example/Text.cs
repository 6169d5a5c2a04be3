using System;
using System.IO;
using Stride.Core.Mathematics;
using Stride.Graphics;
using SkiaSharp;
using VL.Core;

namespace Example
{
    /// <summary>Renders a text onto a quad entity with the Text node and prints the texture and the quad.</summary>
    public static class Text
    {
        public const float TextSize = 0.2f;

        /// <summary>A white anti-aliased paint with the default typeface.</summary>
        public static _VL_Skia_.Graphics.Skia.SkiaPaint_R Paint() => new _VL_Skia_.Graphics.Skia.SkiaPaint_R(new SKPaint { IsAntialias = true, Color = SKColors.White, TextSize = TextSize });

        public static int Run(string text, float quality, TextWriter output)
        {
            // "\n" on the command line stands for a line break.
            text = text.Replace("\\n", "\n");
            var node = _VL_Stride_Windows_.Stride.Models.Text_PtYJpsdGYtkMRQF9qFLar4.Create(NodeContext.CurrentRoot);
            var paint = Paint();
            Stride.Engine.Entity entity = null;
            // Two frames: the second moves the entity.
            for (int frame = 0; frame < 2; frame++)
                node = node.Update(text, Matrix.Translation(frame, 0, 0), VL.Lib.Mathematics.RectangleAnchor.Center, paint, quality, 0f, true, out entity);
            var component = entity.Get<VL.Stride.Rendering.RendererComponent>();
            var renderer = (_VL_Stride_Rendering_.Stride.Rendering.MeshRenderer_C)component.Renderer;
            var texture = renderer.Texture;
            output.WriteLine(texture == null
                ? "texture: none"
                : $"texture: {texture.Width}x{texture.Height} {texture.Format}, {texture.MipLevels} mip levels, {CountDrawn(texture)} pixels not transparent");
            renderer.Transformation.Decompose(out var scale, out Quaternion _, out var _);
            output.WriteLine($"quad scale: {scale.X:0.###} x {scale.Y:0.###}, stage {component.Stage}, enabled {component.Enabled}, at {entity.Transform.LocalMatrix.TranslationVector}");
            ((IDisposable)node).Dispose();
            return 0;
        }

        /// <summary>How many pixels of the texture have an alpha above zero.</summary>
        public static int CountDrawn(Texture texture)
        {
            var pixels = texture.Pixels;
            var bytesPerPixel = pixels.Length / (texture.Width * texture.Height);
            var count = 0;
            for (int i = bytesPerPixel - (bytesPerPixel == 8 ? 2 : 1); i < pixels.Length; i += bytesPerPixel)
                if (bytesPerPixel == 8 ? BitConverter.ToHalf(pixels, i) > System.Half.Zero : pixels[i] > 0)
                    count++;
            return count;
        }
    }
}
