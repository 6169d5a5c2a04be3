// Stand-in for the host runtime (VL.Core, VL.Lib.Collections): the immutable Spread, its builders and span access.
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

    public sealed partial class Spread<T>
    {
        public ReadOnlySpan<T> AsSpan() => items;
    }
}

namespace VL.Core.Utils
{
    using VL.Lib.Collections;

    public static partial class CollectionBuilders
    {
        /// <summary>A builder that hands back the previous spread when the new items equal its items.</summary>
        public static SpreadBuilder<T> GetBuilder<T>(Spread<T> previous, int capacity) => new SpreadBuilder<T>(previous, capacity);

        public sealed class SpreadBuilder<T>
        {
            readonly Spread<T> previous;
            readonly List<T> items;

            public SpreadBuilder(Spread<T> previous, int capacity)
            {
                this.previous = previous;
                items = new List<T>(capacity);
            }

            public void Add(T item) => items.Add(item);

            public Spread<T> Commit()
            {
                if (previous != null && previous.Count == items.Count)
                {
                    var same = true;
                    for (int i = 0; i < items.Count && same; i++)
                        same = EqualityComparer<T>.Default.Equals(previous[i], items[i]);
                    if (same)
                        return previous;
                }
                return items.Count == 0 ? Spread<T>.Empty : new Spread<T>(items.ToArray());
            }
        }
    }
}

namespace VL.Core.CompilerServices
{
    public static partial class CollectionExtensions
    {
        public static ReadOnlySpan<T> AsSpan<T>(VL.Lib.Collections.Spread<T> spread) => spread == null ? default : spread.AsSpan();
    }
}
