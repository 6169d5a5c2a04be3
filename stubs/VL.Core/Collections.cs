// Stand-in for the host runtime (VL.Lib.Collections, VL.Core.CompilerServices): span access to a spread.
using System;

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
        public static ReadOnlySpan<T> AsSpan<T>(VL.Lib.Collections.Spread<T> spread) => spread == null ? default : spread.AsSpan();
    }
}
