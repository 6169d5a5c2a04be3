// Stand-in for the host runtime (VL.AppServices.CompilerServices.Intrinsics): the cache region and the lifetime of loop states.
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using VL.Core;
using VL.Lib.Collections;

namespace VL.AppServices.CompilerServices.Intrinsics
{
    /// <summary>Keeps the outputs and inner state of a cache region together with the inputs they were computed from.</summary>
    public sealed partial class CacheManager<TInputs, TOutputs> : IDisposable
    {
        bool hasInputs;
        TInputs inputs;

        public CacheManager(TOutputs outputs) => Outputs = outputs;

        CacheManager(CacheManager<TInputs, TOutputs> other)
        {
            hasInputs = other.hasInputs;
            inputs = other.inputs;
            State = other.State;
            Outputs = other.Outputs;
        }

        public object State { get; private set; }
        public TOutputs Outputs { get; private set; }

        /// <summary>True on the first call and whenever the inputs differ from those of the last call.</summary>
        public bool InputsChanged(TInputs inputs) => !hasInputs || !EqualityComparer<TInputs>.Default.Equals(inputs, this.inputs);

        /// <summary>Records a call whose inputs were unchanged.</summary>
        public CacheManager<TInputs, TOutputs> Update(TInputs inputs, bool isImmutable, bool outputsChanged)
        {
            var target = isImmutable ? new CacheManager<TInputs, TOutputs>(this) : this;
            target.hasInputs = true;
            target.inputs = inputs;
            return target;
        }

        /// <summary>Records a call that computed new state and outputs.</summary>
        public CacheManager<TInputs, TOutputs> Update(TInputs inputs, bool isImmutable, bool outputsChanged, object state, TOutputs outputs)
        {
            var target = Update(inputs, isImmutable, outputsChanged);
            target.State = state;
            target.Outputs = outputs;
            return target;
        }

        public void DisposeOutputs()
        {
            if (Outputs is ITuple tuple)
                for (int i = 0; i < tuple.Length; i++)
                    CompilationHelper.ShieldedDisposeForManagedFields(tuple[i]);
        }

        public void Dispose()
        {
            CompilationHelper.ShieldedDisposeForManagedFields(State);
            DisposeOutputs();
        }
    }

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
                return new ImmutableLifetimeManager(new Spread<object>(next.ToImmutableArray()));
            }
        }
    }
}
