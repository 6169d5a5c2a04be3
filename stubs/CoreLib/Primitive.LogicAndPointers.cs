// Stand-in for the host's core library (_CoreLibBasics_.Primitive): boolean, object, pointer and string operations.
using System;
using VL.Core;

namespace _CoreLibBasics_.Primitive.Boolean
{
    public static partial class _Operations_
    {
        public static void NOT(bool Input, out bool Output) => Output = !Input;
        public static void AND(bool Input, bool Input2, out bool Output) => Output = Input && Input2;
        public static void OR(bool Input, bool Input2, out bool Output) => Output = Input || Input2;
    }
}

namespace _CoreLibBasics_.Primitive.Object
{
    public static partial class _Operations_
    {
        /// <summary>The input as T when it is one, else the given default.</summary>
        public static void CastAs<T>(object Input, T Default, out T Result, out bool Success)
        {
            Success = Input is T;
            Result = Input is T value ? value : Default;
        }
    }
}

namespace _CoreLibBasics_.Primitive.IntPtr
{
    public static partial class _Operations_
    {
        public static nint CreateDefault() => 0;
        public static void Create(NodeContext Node_Context, int Value, out nint Output) => Output = Value;
        public static void NE(nint Input, nint Input2, out bool Output) => Output = Input != Input2;
    }
}

namespace _CoreLibBasics_.Primitive.String
{
    public static partial class _Operations_
    {
        /// <summary>
        /// Only ASCII is encoded in this stub, and a null input gives an empty array. Any other
        /// encoding throws, whereas the host library's ToBytes encodes its other values too.
        /// </summary>
        public static void ToBytes(string Input, VL.Lib.Text.Encodings Encoding, out byte[] Output)
            => Output = Encoding switch
            {
                VL.Lib.Text.Encodings.ASCII => System.Text.Encoding.ASCII.GetBytes(Input ?? ""),
                _ => throw new ArgumentOutOfRangeException(nameof(Encoding)),
            };
    }
}
