// Stand-in for the host runtime (VL.Lib.Collections): Spread, the immutable list nodes pass around.
using System;
using System.Collections;
using System.Collections.Generic;

namespace VL.Lib.Collections
{
    /// <summary>An immutable list.</summary>
    public sealed partial class Spread<T> : IReadOnlyList<T>
    {
        public static readonly Spread<T> Empty = new Spread<T>(Array.Empty<T>());

        readonly T[] items;

        public Spread(T[] items) => this.items = items;

        public int Count => items.Length;
        public T this[int index] => items[index];
        public IEnumerator<T> GetEnumerator() => ((IEnumerable<T>)items).GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }
}
