// Stand-in for the host runtime (VL.AppServices.CompilerServices.Intrinsics.LifetimeManager): the states of a loop's iterations kept across calls, in a mutable context.
using System;
using System.Collections.Generic;
using VL.Core;

namespace VL.AppServices.CompilerServices.Intrinsics
{
    /// <summary>
    /// One state per loop iteration, kept from call to call in place; states of iterations that are gone are disposed.
    /// The default value holds no list (no iteration has run yet).
    /// </summary>
    public partial struct LifetimeManager : IDisposable, IEquatable<LifetimeManager>
    {
        readonly List<object> states;

        public LifetimeManager(List<object> states) => this.states = states;

        public bool IsDefault => states == null;

        public Iterator GetIterator(NodeContext context) => new Iterator(states ?? new List<object>());

        public void Dispose()
        {
            if (states == null)
                return;
            foreach (var state in states)
                CompilationHelper.ShieldedDisposeForManagedFields(state);
            states.Clear();
        }

        public bool Equals(LifetimeManager other) => ReferenceEquals(states, other.states);
        public override bool Equals(object obj) => obj is LifetimeManager other && Equals(other);
        public override int GetHashCode() => states?.GetHashCode() ?? 0;
        public static bool operator ==(LifetimeManager a, LifetimeManager b) => a.Equals(b);
        public static bool operator !=(LifetimeManager a, LifetimeManager b) => !a.Equals(b);

        public sealed partial class Iterator
        {
            readonly List<object> states;
            int position;

            internal Iterator(List<object> states) => this.states = states;

            /// <summary>Hands out the state this iteration had last time; false when there was none.</summary>
            public bool MoveNext<T>(out T state)
            {
                if (position < states.Count)
                {
                    state = (T)states[position++];
                    return true;
                }
                state = default;
                return false;
            }

            /// <summary>Adds the state of a new iteration.</summary>
            public void Add<T>(T state)
            {
                states.Add(state);
                position = states.Count;
            }

            /// <summary>Replaces the current iteration's state.</summary>
            public void Update<T>(T state) => states[position - 1] = state;

            /// <summary>Disposes and drops the states of the iterations that did not run this time.</summary>
            public LifetimeManager Commit()
            {
                for (var i = position; i < states.Count; i++)
                    CompilationHelper.ShieldedDisposeForManagedFields(states[i]);
                states.RemoveRange(position, states.Count - position);
                return new LifetimeManager(states);
            }
        }
    }
}
