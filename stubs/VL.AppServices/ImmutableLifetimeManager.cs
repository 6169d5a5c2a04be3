// Stand-in for the host runtime (VL.AppServices.CompilerServices.Intrinsics): the lifetime of loop states.
using System;
using System.Collections.Generic;
using VL.Core;
using VL.Lib.Collections;

namespace VL.AppServices.CompilerServices.Intrinsics
{
    /// <summary>Keeps one state per loop iteration across calls; states of iterations that are gone get disposed.</summary>
    public sealed partial class ImmutableLifetimeManager : IDisposable
    {
        readonly Spread<object> states;

        public ImmutableLifetimeManager(Spread<object> states) => this.states = states ?? Spread<object>.Empty;

        public Iterator GetIterator(NodeContext context) => new Iterator(this);

        public void Dispose()
        {
            foreach (var state in states)
                CompilationHelper.ShieldedDisposeForManagedFields(state);
        }

        public sealed class Iterator
        {
            readonly ImmutableLifetimeManager manager;
            readonly List<object> next = new List<object>();
            int position;

            internal Iterator(ImmutableLifetimeManager manager) => this.manager = manager;

            /// <summary>Hands out the state the same iteration had last time; false when there was none.</summary>
            public bool MoveNext<T>(out T state)
            {
                if (position < manager.states.Count)
                {
                    state = (T)manager.states[position++];
                    next.Add(state);
                    return true;
                }
                state = default;
                return false;
            }

            public void Add<T>(T state) => next.Add(state);

            /// <summary>Replaces the current iteration's state.</summary>
            public void Update<T>(T state) => next[next.Count - 1] = state;

            public ImmutableLifetimeManager Commit()
            {
                for (int i = position; i < manager.states.Count; i++)
                    CompilationHelper.ShieldedDisposeForManagedFields(manager.states[i]);
                if (next.Count == manager.states.Count)
                {
                    var same = true;
                    for (int i = 0; i < next.Count && same; i++)
                        same = ReferenceEquals(next[i], manager.states[i]);
                    if (same)
                        return manager;
                }
                return new ImmutableLifetimeManager(new Spread<object>(next.ToArray()));
            }
        }
    }
}
