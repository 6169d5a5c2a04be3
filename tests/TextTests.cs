/*
 * Drives the text model node through an Update helper that fixes a center anchor, the shared paint
 * and a zero argument, and returns the new node with its entity. The tests reach the quad's
 * MeshRenderer through the entity's RendererComponent. They check texture size, format, mip
 * levels, drawn pixels, stage and blending, and they read the quad's world size from the scale of
 * its decomposed transformation.
 */
using System;
using Stride.Core.Mathematics;
using Stride.Graphics;
using VL.Core;
using VL.Lib.Mathematics;
using Xunit;
using TextNode = _VL_Stride_Windows_.Stride.Models.Text_PtYJpsdGYtkMRQF9qFLar4;
using MeshRenderer = _VL_Stride_Rendering_.Stride.Rendering.MeshRenderer_C;

namespace Tests
{
    public class TextTests
    {
        static (TextNode Node, Stride.Engine.Entity Entity) Update(TextNode node, string text, float quality, Matrix transformation = default, bool enabled = true)
        {
            // Update returns the node to use on the next frame, so callers must carry it forward.
            node = node.Update(text, transformation, RectangleAnchor.Center, Paint, quality, 0f, enabled, out var entity);
            return (node, entity);
        }

        /// <summary>
        /// Static and shared, so the measurements in the tests use the same paint that the node
        /// draws with.
        /// </summary>
        static readonly _VL_Skia_.Graphics.Skia.SkiaPaint_R Paint = Example.Text.Paint();

        static MeshRenderer Renderer(Stride.Engine.Entity entity) => (MeshRenderer)entity.Get<VL.Stride.Rendering.RendererComponent>().Renderer;

        static Vector3 QuadScale(Stride.Engine.Entity entity)
        {
            Renderer(entity).Transformation.Decompose(out var scale, out Quaternion _, out var _);
            return scale;
        }

        [Fact]
        public void ATwoLineTextIsRenderedIntoATextureOnAQuad()
        {
            using var app = new AppHost().MakeCurrent();
            var (node, entity) = Update(TextNode.Create(NodeContext.CurrentRoot), "Hi\nHello world", 2f);

            var texture = Renderer(entity).Texture;
            var longer = Paint.Paint.MeasureText("Hello world");
            // The width is the longer line's measured width × 100 × quality, truncated. For
            // example, a measurement of 40.5 at quality 2 gives (int)8100.0 = 8100.
            Assert.Equal((int)(longer * 100 * 2), texture.Width);
            var metrics = Paint.Paint.FontMetrics;
            // FontMetrics.Top is negative, so it is negated. The line spacing is added for the
            // second line, and the sum is scaled like the width.
            Assert.Equal((int)((-metrics.Top + metrics.Bottom + Paint.Paint.FontSpacing) * 100 * 2), texture.Height);
            Assert.Equal(PixelFormat.R16G16B16A16_Float, texture.Format);
            Assert.True(texture.MipLevels > 1);
            // Something must be drawn, at least 100 pixels, yet no more than half of the texture.
            Assert.InRange(Example.Text.CountDrawn(texture), 100, texture.Width * texture.Height / 2);
            Assert.Equal(VL.Stride.Rendering.DrawerRenderStage.Transparent, entity.Get<VL.Stride.Rendering.RendererComponent>().Stage);
            Assert.True(Renderer(entity).BlendState.BlendEnable);
            ((IDisposable)node).Dispose();
        }

        [Fact]
        public void QualityScalesTheTextureButNotTheQuadsWorldSize()
        {
            using var app = new AppHost().MakeCurrent();
            var (node, entity) = Update(TextNode.Create(NodeContext.CurrentRoot), "Hello", 1f);
            var width = Renderer(entity).Texture.Width;
            var scale = QuadScale(entity);

            (node, entity) = Update(node, "Hello", 3f);
            // Truncation happens after scaling, so tripling the quality allows up to 3 extra
            // pixels. For example, 101.9 truncates to 101 at quality 1 but to 305 at quality 3,
            // which lies within 303 to 306.
            Assert.InRange(Renderer(entity).Texture.Width, 3 * width, 3 * width + 3);
            // The quad's world size may differ by at most 2% between qualities.
            Assert.Equal(scale.X, QuadScale(entity).X, scale.X * 0.02f);
            Assert.Equal(scale.Y, QuadScale(entity).Y, scale.Y * 0.02f);
        }

        [Fact]
        public void OnlyTextPaintSafetyQualityOrAnchorRenderAgain()
        {
            using var app = new AppHost().MakeCurrent();
            var (node, entity) = Update(TextNode.Create(NodeContext.CurrentRoot), "Hello", 1f, Matrix.Identity);
            // The pixel array reference shows whether a new render took place.
            var pixels = Renderer(entity).Texture.Pixels;

            (node, entity) = Update(node, "Hello", 1f, Matrix.Translation(1, 2, 3), enabled: false);
            Assert.Same(pixels, Renderer(entity).Texture.Pixels);
            Assert.Equal(new Vector3(1, 2, 3), entity.Transform.LocalMatrix.TranslationVector);
            Assert.False(entity.Get<VL.Stride.Rendering.RendererComponent>().Enabled);

            (node, entity) = Update(node, "Hello!", 1f, Matrix.Translation(1, 2, 3), enabled: false);
            Assert.NotSame(pixels, Renderer(entity).Texture.Pixels);
        }

        [Fact]
        public void AnEmptyTextGivesNoTexture()
        {
            using var app = new AppHost().MakeCurrent();
            // Empty text gives no texture and a zero-width quad.
            var (node, entity) = Update(TextNode.Create(NodeContext.CurrentRoot), "", 1f);
            Assert.Null(Renderer(entity).Texture);
            Assert.Equal(0f, QuadScale(entity).X);
        }
    }
}
