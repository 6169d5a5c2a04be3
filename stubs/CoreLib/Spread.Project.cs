// Stand-in for the host's collections library (_VL_Collections_.Collections.Spread, VL.Core.CompilerServices): spread operations the project asset nodes call.
using System;
using VL.Lib.Collections;

namespace _VL_Collections_.Collections.Spread
{
    public static partial class _Operations_
    {
        public static Spread<T> CreateDefault<T>() => Spread<T>.Empty;
    }
}

namespace VL.Lib.Collections
{
    public sealed partial class Spread<T>
    {
        public ReadOnlySpan<T> AsSpan() => items;
    }
}

namespace VL.Core.CompilerServices
{
    public static partial class CollectionExtensions
    {
        public static ReadOnlySpan<T> AsSpan<T>(Spread<T> spread) => spread == null ? default : spread.AsSpan();
    }
}
