// Stand-in for the host's 2D library (VL.Skia, _VL_Skia_): layers, spaces and the text layer, drawing with the real SkiaSharp.
using System;
using SkiaSharp;
using Stride.Core.Mathematics;
using VL.Lib.Collections;
using VL.Lib.Mathematics;

namespace VL.Skia
{
    /// <summary>Something that draws onto a canvas.</summary>
    public interface ILayer
    {
        void Render(CallerInfo caller);
    }

    /// <summary>What a layer draws on: the canvas, already set to the space the layer works in, and the viewport in pixels.</summary>
    public sealed partial class CallerInfo
    {
        public CallerInfo(SKCanvas canvas, SKRect viewportBounds)
        {
            Canvas = canvas;
            ViewportBounds = viewportBounds;
        }

        public SKCanvas Canvas { get; }
        public SKRect ViewportBounds { get; }

        /// <summary>Sets the canvas to the common space over the viewport.</summary>
        public CallerInfo InSpace(CommonSpace space)
        {
            var v = ViewportBounds;
            Canvas.SetMatrix(space switch
            {
                // The height spans 2 units from -1 at the top to 1 at the bottom; the origin is the centre.
                CommonSpace.Normalized => SKMatrix.CreateScale(v.Height / 2, v.Height / 2).PostConcat(SKMatrix.CreateTranslation(v.MidX, v.MidY)),
                _ => SKMatrix.CreateTranslation(v.Left, v.Top),
            });
            return this;
        }
    }

    /// <summary>The spaces a renderer can offer its layers.</summary>
    public enum CommonSpace
    {
        /// <summary>One unit is a pixel, the origin is the top left corner.</summary>
        PixelTopLeft,
        /// <summary>The height spans 2 units, the origin is the centre.</summary>
        Normalized,
    }

    /// <summary>How a space is sized over its viewport.</summary>
    public enum Sizing
    {
        /// <summary>The viewport spans the given width and height in units; a 0 takes the other's scale.</summary>
        ManualSize,
        /// <summary>A unit spans 100 pixels.</summary>
        Pixels,
    }

    /// <summary>Draws its input in a space of its own, whatever space it is drawn in.</summary>
    public sealed partial class SetSpaceUpstream : ILayer
    {
        public const float PixelsPerUnit = 100f;

        public ILayer Input { get; set; }
        public Sizing Sizing { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
        public RectangleAnchor Origin { get; set; }

        public void Render(CallerInfo caller)
        {
            if (Input == null)
                return;
            var v = caller.ViewportBounds;
            float sx, sy;
            if (Sizing == Sizing.Pixels)
                sx = sy = PixelsPerUnit;
            else
            {
                sx = Width != 0 ? v.Width / Width : v.Height / Height;
                sy = Height != 0 ? v.Height / Height : sx;
            }
            var origin = Origin.Factors();
            var canvas = caller.Canvas;
            canvas.Save();
            canvas.SetMatrix(SKMatrix.CreateScale(sx, sy).PostConcat(SKMatrix.CreateTranslation(v.Left + v.Width * origin.X, v.Top + v.Height * origin.Y)));
            Input.Render(caller);
            canvas.Restore();
        }
    }
}

namespace _VL_Skia_.Graphics.Skia.Transform.WithinSpace
{
    public static partial class _Operations_
    {
        public static void Create_H(VL.Core.NodeContext Node_Context, out VL.Skia.SetSpaceUpstream Output) => Output = new VL.Skia.SetSpaceUpstream();

        public static void Update_H(VL.Skia.SetSpaceUpstream Input, VL.Skia.ILayer Layer, VL.Skia.Sizing Sizing, float Width, float Height, RectangleAnchor Origin, out VL.Skia.SetSpaceUpstream Output, out VL.Skia.ILayer Output_2)
        {
            Input.Input = Layer;
            Input.Sizing = Sizing;
            Input.Width = Width;
            Input.Height = Height;
            Input.Origin = Origin;
            Output = Input;
            Output_2 = Input;
        }
    }
}

namespace _VL_Skia_.Graphics.Skia.Layers.Text
{
    /// <summary>Draws the lines of a text with a paint: horizontally by the paint's text alignment, vertically by its vertical alignment, in the rectangle at the position.</summary>
    public sealed partial class Text_IDhaSC7EQyYLRW7vKwiIIb : VL.Core.PatchedObject, VL.Skia.ILayer
    {
        Text_IDhaSC7EQyYLRW7vKwiIIb(VL.Core.NodeContext context) : base(context, NewIdentity()) { }

        public static Text_IDhaSC7EQyYLRW7vKwiIIb Create(VL.Core.NodeContext Node_Context) => new Text_IDhaSC7EQyYLRW7vKwiIIb(Node_Context);

        string[] lines = Array.Empty<string>();
        Vector2[] origins = Array.Empty<Vector2>();
        _VL_Skia_.Graphics.Skia.SkiaPaint_R paint;
        bool enabled;

        /// <summary>Takes the text to draw; puts out itself as the layer and the baseline origin of each line.</summary>
        public Text_IDhaSC7EQyYLRW7vKwiIIb Update(Vector2 Position, Vector2 Size, RectangleAnchor Anchor, string Text, _VL_Skia_.Graphics.Skia.SkiaPaint_R Paint, bool Enabled, out VL.Skia.ILayer Output, out Spread<Vector2> Line_Origins)
        {
            paint = Paint;
            enabled = Enabled;
            lines = (Text ?? string.Empty).Split(new[] { "\r\n", "\n", "\r" }, StringSplitOptions.None);
            var anchor = Anchor.Factors();
            var rect = new RectangleF(Position.X - Size.X * anchor.X, Position.Y - Size.Y * anchor.Y, Size.X, Size.Y);
            var p = Paint.Paint;
            var x = p.TextAlign switch { SKTextAlign.Left => rect.Left, SKTextAlign.Right => rect.Right, _ => rect.Left + rect.Width / 2 };
            var metrics = p.FontMetrics;
            var lineHeight = Paint.LineHeight;
            var blockHeight = -metrics.Top + metrics.Bottom + lineHeight * (lines.Length - 1);
            var firstBaseline = Paint.VerticalAlignment switch
            {
                VL.Skia.VerticalTextAlignment.Top => rect.Top - metrics.Top,
                VL.Skia.VerticalTextAlignment.Center => rect.Top + rect.Height / 2 - blockHeight / 2 - metrics.Top,
                VL.Skia.VerticalTextAlignment.Bottom => rect.Bottom - blockHeight - metrics.Top,
                _ => rect.Top,
            };
            origins = new Vector2[lines.Length];
            for (int i = 0; i < lines.Length; i++)
                origins[i] = new Vector2(x, firstBaseline + i * lineHeight);
            Output = this;
            Line_Origins = new Spread<Vector2>(origins);
            return this;
        }

        public void Render(VL.Skia.CallerInfo caller)
        {
            if (!enabled || paint == null)
                return;
            for (int i = 0; i < lines.Length; i++)
                caller.Canvas.DrawText(lines[i], origins[i].X, origins[i].Y, paint.Paint);
        }
    }
}
