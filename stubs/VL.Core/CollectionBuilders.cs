// Stand-in for the host runtime (VL.Core.Utils.CollectionBuilders): builds a spread and hands back the previous one when nothing changed.
using System.Collections.Generic;
using System.Linq;
using VL.Lib.Collections;

namespace VL.Core.Utils
{
    public static partial class CollectionBuilders
    {
        public static SpreadBuilder<T> GetBuilder<T>(Spread<T> previous, int capacity) => new SpreadBuilder<T>(previous, capacity);

        public sealed partial class SpreadBuilder<T>
        {
            readonly Spread<T> previous;
            readonly List<T> items;

            public SpreadBuilder(Spread<T> previous, int capacity)
            {
                this.previous = previous;
                items = new List<T>(capacity);
            }

            public void Add(T item) => items.Add(item);

            /// <summary>The previous spread when it holds the same items, else a new one.</summary>
            public Spread<T> Commit() => previous != null && previous.SequenceEqual(items) ? previous : new Spread<T>(items.ToArray());
        }
    }
}
