// Stand-in for the host's core library (_CoreLibBasics_.Primitive): boolean, string, object, tuple and delegate operations the asset-file nodes call.
using System;

namespace _CoreLibBasics_.Primitive.Boolean
{
    public static partial class _Operations_
    {

        /// <summary>The first input or the negated second.</summary>
        public static void ORNOT(bool Input, bool Input_2, out bool Output) => Output = Input || !Input_2;
    }
}

namespace _CoreLibBasics_.Primitive.String
{
    public static partial class _Operations_
    {
        public static void IsNullOrWhiteSpace(string Input, out bool Output) => Output = string.IsNullOrWhiteSpace(Input);
    }
}

namespace _CoreLibBasics_.Primitive.Object
{
    public static partial class _Operations_
    {
        /// <summary>Hands the input on with its hash code (0 for null).</summary>
        public static void GetHashCode(object Input, out object Output, out int Hash_Code)
        {
            Output = Input;
            Hash_Code = Input?.GetHashCode() ?? 0;
        }
    }
}

namespace _CoreLibBasics_.Primitive.ValueTuple__2_Items
{
    public static partial class _Operations_
    {
        public static void ValueTuple_Create<T1, T2>(T1 Item1, T2 Item2, out (T1, T2) Output) => Output = (Item1, Item2);
    }
}

namespace _CoreLibBasics_.Primitive.Delegates.Delegate__1_MG_1
{
    public static partial class _Operations_
    {
        /// <summary>Calls the function with the argument.</summary>
        public static void Invoke<T, TResult>(Func<T, TResult> Input, T Arg, out TResult Result) => Result = Input(Arg);
    }
}
