// Stand-in for the host's core library (VL.Lib.Mathematics): anchors of rectangles and how a size is fitted.
namespace VL.Lib.Mathematics
{
    /// <summary>Which point of a rectangle sits at its position.</summary>
    public enum RectangleAnchor
    {
        TopLeft, Top, TopRight,
        Left, Center, Right,
        BottomLeft, Bottom, BottomRight,
    }

    /// <summary>How a rectangle is sized from its content.</summary>
    public enum SizeMode
    {
        /// <summary>The content's own size.</summary>
        OriginalSize,
    }

    public static partial class RectangleAnchorExtensions
    {
        /// <summary>The anchor's place in the rectangle: 0 left/top, 0.5 centre, 1 right/bottom.</summary>
        public static global::Stride.Core.Mathematics.Vector2 Factors(this RectangleAnchor anchor) => new global::Stride.Core.Mathematics.Vector2((int)anchor % 3 * 0.5f, (int)anchor / 3 * 0.5f);
    }
}
