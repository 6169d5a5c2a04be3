// Stand-in for the host's collections library (_VL_Collections_.Collections.Spread): spread operations the project asset nodes call.
using VL.Lib.Collections;

namespace _VL_Collections_.Collections.Spread
{
    public static partial class _Operations_
    {
        public static Spread<T> CreateDefault<T>() => Spread<T>.Empty;
    }
}
