// Stand-in for the host's core library (_CoreLibBasics_.Control): Switch.
using VL.Core;
using VL.Lib.Collections;
using _CoreLibBasics_.Primitive;

namespace _CoreLibBasics_.Control
{
    public static partial class _Operations_
    {
        /// <summary>Picks the input at the index; an index outside the spread gives the type's default.</summary>
        public static void Switch<T, TAdaptive>(int Index, Spread<T> Input, out T Output) where TAdaptive : struct, IAdaptiveCreateDefault<T>
        {
            if (Input != null && Index >= 0 && Index < Input.Count)
                Output = Input[Index];
            else
                default(TAdaptive).CreateDefault(out Output);
        }
    }
}
