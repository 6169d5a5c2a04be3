// Stand-in for the host's core library (_CoreLibBasics_, _VL_Collections_): the number, vector, matrix, color, string and sequence operations the 3D text node calls.
using System;
using System.Collections.Generic;

using Stride.Core.Mathematics;
using VL.Lib.Collections;

namespace _CoreLibBasics_.Primitive.Float32
{
    public static partial class _Operations_
    {
        public static void OperatorPlus(float Input, float Input_2, out float Output) => Output = Input + Input_2;
        public static void OperatorMultiply(float Input, float Input_2, out float Output) => Output = Input * Input_2;
        public static void OperatorDivide(float Input, float Input_2, out float Output) => Output = Input / Input_2;
    }
}

namespace _CoreLibBasics_.Primitive.Integer32
{
    public static partial class _Operations_
    {
        public static void Dec(int Input, out int Output) => Output = Input - 1;
    }
}

namespace _CoreLibBasics_.Primitive.Int2
{
    public static partial class _Operations_
    {
        /// <summary>Drops the fractional parts.</summary>
        public static void Int2_Create_Vector2(Vector2 Input, out Stride.Core.Mathematics.Int2 Output) => Output = new Stride.Core.Mathematics.Int2((int)Input.X, (int)Input.Y);
    }
}

namespace _CoreLibBasics_.Primitive.String
{
    public static partial class _Operations_
    {
        /// <summary>Splits at \r\n, \n or \r; empty lines are kept unless asked to drop them.</summary>
        public static void SplitToLines(string Input, bool Remove_Empty_Lines, out Spread<string> Output)
        {
            var lines = (Input ?? string.Empty).Split(new[] { "\r\n", "\n", "\r" }, Remove_Empty_Lines ? StringSplitOptions.RemoveEmptyEntries : StringSplitOptions.None);
            Output = new Spread<string>(lines);
        }
    }
}

namespace _CoreLibBasics_._2D.Vector2
{
    public static partial class _Operations_
    {
        public static void Vector_Join(float X, float Y, out Stride.Core.Mathematics.Vector2 Output) => Output = new Stride.Core.Mathematics.Vector2(X, Y);
        public static void OperatorMultiply_Scale(Stride.Core.Mathematics.Vector2 Input, float Scalar, out Stride.Core.Mathematics.Vector2 Output) => Output = Input * Scalar;
    }
}

namespace _CoreLibBasics_._3D.Matrix
{
    public static partial class _Operations_
    {
        public static Stride.Core.Mathematics.Matrix CreateDefault() => Stride.Core.Mathematics.Matrix.Identity;
    }
}

namespace _CoreLibBasics_._3D.Transform
{
    public static partial class _Operations_
    {
        /// <summary>Scales what the input transformation gives by the same factor on all axes.</summary>
        public static void UniformScale(Stride.Core.Mathematics.Matrix Input, float Scale, out Stride.Core.Mathematics.Matrix Output) => Output = Input * Stride.Core.Mathematics.Matrix.Scaling(Scale);
    }
}

namespace _CoreLibBasics_.Color.RGBA
{
    public static partial class _Operations_
    {
        public static void SetAlpha(Color4 Input, float Alpha, out Color4 Output) => Output = new Color4(Input.R, Input.G, Input.B, Alpha);
    }
}

namespace _CoreLibBasics_.Math.Generic
{
    public static partial class _Operations_
    {
        public static void Abs<T, TAdaptive>(T Input, out T Output) where T : System.Numerics.INumberBase<T> where TAdaptive : struct => Output = T.Abs(Input);
    }
}

namespace _VL_Collections_.Collections.Spread
{
    public static partial class _Operations_
    {
        public static Spread<T> CreateDefault<T>() => Spread<T>.Empty;
        public static void Count<T>(Spread<T> Input, out int Count) => Count = Input?.Count ?? 0;
    }
}

namespace _VL_Collections_.Collections.Sequence
{
    public static partial class _Operations_
    {
        /// <summary>The largest element; an empty sequence gives the type's default.</summary>
        public static void Max<TSequence, T, TAdaptive>(TSequence Input, out T Output) where TSequence : IEnumerable<T> where TAdaptive : struct, _CoreLibBasics_.Primitive.IAdaptiveCreateDefault<T>
        {
            var any = false;
            Output = default;
            foreach (var item in Input)
                if (!any || Comparer<T>.Default.Compare(item, Output) > 0)
                {
                    Output = item;
                    any = true;
                }
            if (!any)
                default(TAdaptive).CreateDefault(out Output);
        }
    }
}
