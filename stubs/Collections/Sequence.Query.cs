// Stand-in for the host's collections library (_VL_Collections_.Collections.Sequence): sequence operations the asset nodes call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace _VL_Collections_.Collections.Sequence
{
    public static partial class _Operations_
    {
        /// <summary>Maps each item; the function gets the item and its index.</summary>
        public static void Select<TSource, TResult>(IEnumerable<TSource> Input, Func<TSource, int, TResult> Selector, out IEnumerable<TResult> Output)
            => Output = (Input ?? Enumerable.Empty<TSource>()).Select(Selector).ToArray();

        /// <summary>The distinct items of the first sequence that are not in the second.</summary>
        public static void Except<T>(IEnumerable<T> Input, IEnumerable<T> Input_2, out IEnumerable<T> Output)
            => Output = (Input ?? Enumerable.Empty<T>()).Except(Input_2 ?? Enumerable.Empty<T>()).ToArray();
    }
}
