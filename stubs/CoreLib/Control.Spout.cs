// Stand-in for the host's core library (_CoreLibBasics_.Control): Changed and Switch.
using VL.Core;
using VL.Lib.Collections;
using _CoreLibBasics_.Primitive;

namespace _CoreLibBasics_.Control
{
    /// <summary>Tells whether a value differs from the one of the previous update.</summary>
    public sealed partial class Changed_P<T>
    {
        T last;

        Changed_P(T initial) => last = initial;

        public static Changed_P<T> Create<TAdaptive>(NodeContext Node_Context, T Initial) where TAdaptive : struct, IAdaptiveCreateDefault<T>
            => new Changed_P<T>(Initial);

        public static Changed_P<T> CreateDefault<TAdaptive>() where TAdaptive : struct, IAdaptiveCreateDefault<T>
        {
            default(TAdaptive).CreateDefault(out var initial);
            return new Changed_P<T>(initial);
        }

        public Changed_P<T> Update(T Value, out bool Changed, out bool Unchanged)
        {
            Changed = !System.Collections.Generic.EqualityComparer<T>.Default.Equals(Value, last);
            Unchanged = !Changed;
            last = Value;
            return this;
        }
    }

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
