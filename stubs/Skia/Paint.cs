// Stand-in for the host's 2D library (VL.Skia, _VL_Skia_): the paint record and its text operations, over the real SkiaSharp.
using SkiaSharp;
using Stride.Core.Mathematics;

namespace VL.Skia
{
    /// <summary>Where the lines of a text sit relative to the point they are drawn at.</summary>
    public enum VerticalTextAlignment
    {
        /// <summary>The first line's baseline.</summary>
        Baseline,
        Top,
        Center,
        Bottom,
    }
}

namespace _VL_Skia_.Graphics.Skia
{
    /// <summary>A paint: an SKPaint that is never changed once handed out, plus the text settings SKPaint lacks. Setters give a new paint.</summary>
    public sealed partial class SkiaPaint_R
    {
        float? lineHeight;

        public SkiaPaint_R() : this(new SKPaint { IsAntialias = true, Color = SKColors.White }) { }

        public SkiaPaint_R(SKPaint paint) => Paint = paint;

        /// <summary>The SkiaSharp paint; treat it as read-only.</summary>
        public SKPaint Paint { get; }

        public VL.Skia.VerticalTextAlignment VerticalAlignment { get; private set; } = VL.Skia.VerticalTextAlignment.Baseline;

        /// <summary>The distance between baselines; the font's spacing unless set.</summary>
        public float LineHeight => lineHeight ?? Paint.FontSpacing;

        internal SkiaPaint_R With(System.Action<SkiaPaint_R> change)
        {
            var copy = new SkiaPaint_R(Paint.Clone()) { lineHeight = lineHeight, VerticalAlignment = VerticalAlignment };
            change(copy);
            return copy;
        }

        internal SkiaPaint_R WithLineHeight(float value) => With(p => p.lineHeight = value);
        internal SkiaPaint_R WithVerticalAlignment(VL.Skia.VerticalTextAlignment value) => With(p => p.VerticalAlignment = value);
    }
}

namespace _VL_Skia_.Graphics.Skia.Paint
{
    public static partial class _Operations_
    {
        public static void Color(SkiaPaint_R Input, out Color4 Color)
        {
            var c = Input.Paint.Color;
            Color = new Color4(c.Red / 255f, c.Green / 255f, c.Blue / 255f, c.Alpha / 255f);
        }
    }
}

namespace _VL_Skia_.Graphics.Skia.Text.Paint
{
    public static partial class _Operations_
    {
        public static void TextSize(SkiaPaint_R Input, out float Text_Size) => Text_Size = Input.Paint.TextSize;
        public static void LineHeight(SkiaPaint_R Input, out float Line_Height) => Line_Height = Input.LineHeight;
        public static void HorizontalAlignment(SkiaPaint_R Input, out SKTextAlign Alignment) => Alignment = Input.Paint.TextAlign;
        public static void FontMetrics(SkiaPaint_R Input, out SKFontMetrics Metrics) => Metrics = Input.Paint.FontMetrics;
    }
}

namespace _VL_Skia_.Graphics.Skia.Unwrapped.Enums.SKTextAlign
{
    public static partial class _Operations_
    {
        public static void OperatorEquals(SkiaSharp.SKTextAlign Input, SkiaSharp.SKTextAlign Input_2, out bool Result) => Result = Input == Input_2;
    }
}

namespace _VL_Skia_.Graphics.Skia.Text
{
    /// <summary>Sets the text size, in the units the paint is drawn in.</summary>
    public sealed partial class SetTextSize_InPixels_UxbzFr78k3vLQYLgr3PfH6 : VL.Core.PatchedObject
    {
        SetTextSize_InPixels_UxbzFr78k3vLQYLgr3PfH6(VL.Core.NodeContext context) : base(context, NewIdentity()) { }

        public static SetTextSize_InPixels_UxbzFr78k3vLQYLgr3PfH6 Create(VL.Core.NodeContext Node_Context) => new SetTextSize_InPixels_UxbzFr78k3vLQYLgr3PfH6(Node_Context);

        public SetTextSize_InPixels_UxbzFr78k3vLQYLgr3PfH6 Update(SkiaPaint_R Input, float Text_Size, out SkiaPaint_R Output)
        {
            Output = Input.With(p => p.Paint.TextSize = Text_Size);
            return this;
        }
    }

    public sealed partial class SetLineHeight_VysdpZ99mE2QX4Oq15dX6a : VL.Core.PatchedObject
    {
        SetLineHeight_VysdpZ99mE2QX4Oq15dX6a(VL.Core.NodeContext context) : base(context, NewIdentity()) { }

        public static SetLineHeight_VysdpZ99mE2QX4Oq15dX6a Create(VL.Core.NodeContext Node_Context) => new SetLineHeight_VysdpZ99mE2QX4Oq15dX6a(Node_Context);

        public SetLineHeight_VysdpZ99mE2QX4Oq15dX6a Update(SkiaPaint_R Input, float Line_Height, out SkiaPaint_R Output)
        {
            Output = Input.WithLineHeight(Line_Height);
            return this;
        }
    }

    public sealed partial class SetVerticalTextAlignment_HDvccew0vpAODyXJdxOtMs : VL.Core.PatchedObject
    {
        SetVerticalTextAlignment_HDvccew0vpAODyXJdxOtMs(VL.Core.NodeContext context) : base(context, NewIdentity()) { }

        public static SetVerticalTextAlignment_HDvccew0vpAODyXJdxOtMs Create(VL.Core.NodeContext Node_Context) => new SetVerticalTextAlignment_HDvccew0vpAODyXJdxOtMs(Node_Context);

        public SetVerticalTextAlignment_HDvccew0vpAODyXJdxOtMs Update(SkiaPaint_R Input, VL.Skia.VerticalTextAlignment Alignment, out SkiaPaint_R Output)
        {
            Output = Input.WithVerticalAlignment(Alignment);
            return this;
        }
    }

    /// <summary>The advance width of a text drawn with the paint.</summary>
    public sealed partial class MeasureText_OA6giYR4LRuN6IVDw73mbZ : VL.Core.PatchedObject
    {
        MeasureText_OA6giYR4LRuN6IVDw73mbZ(VL.Core.NodeContext context) : base(context, NewIdentity()) { }

        public static MeasureText_OA6giYR4LRuN6IVDw73mbZ Create(VL.Core.NodeContext Node_Context) => new MeasureText_OA6giYR4LRuN6IVDw73mbZ(Node_Context);

        public MeasureText_OA6giYR4LRuN6IVDw73mbZ Update(string Text, SkiaPaint_R Paint, out float Width)
        {
            Width = Paint.Paint.MeasureText(Text ?? string.Empty);
            return this;
        }
    }
}
