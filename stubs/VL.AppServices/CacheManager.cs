// Stand-in for the host runtime (VL.AppServices.CompilerServices.Intrinsics.CacheManager): the cache region that reruns only on changed inputs.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace VL.AppServices.CompilerServices.Intrinsics
{
    /// <summary>Keeps the last inputs, the region's state and its outputs; a node reruns the region only when InputsChanged says so.</summary>
    public sealed partial class CacheManager<TInputs, TOutputs> : IDisposable
    {
        TInputs inputs;
        bool hasInputs;
        bool disposeOutputs;

        public CacheManager(TOutputs defaultOutputs) => Outputs = defaultOutputs;

        CacheManager(CacheManager<TInputs, TOutputs> other)
        {
            inputs = other.inputs;
            hasInputs = other.hasInputs;
            disposeOutputs = other.disposeOutputs;
            State = other.State;
            Outputs = other.Outputs;
        }

        public TOutputs Outputs { get; private set; }
        public object State { get; private set; }

        /// <summary>True on the first run and whenever the inputs differ from the last stored ones.</summary>
        public bool InputsChanged(TInputs inputs) => !hasInputs || !EqualityComparer<TInputs>.Default.Equals(inputs, this.inputs);

        /// <summary>Disposes every disposable item of the current outputs.</summary>
        public void DisposeOutputs()
        {
            if (Outputs is ITuple tuple)
                for (int i = 0; i < tuple.Length; i++)
                    CompilationHelper.ShieldedDisposeForManagedFields(tuple[i]);
            else
                CompilationHelper.ShieldedDisposeForManagedFields(Outputs);
        }

        /// <summary>Stores the inputs of a run that reused the outputs.</summary>
        public CacheManager<TInputs, TOutputs> Update(TInputs inputs, bool isImmutable, bool disposeOutputs)
            => Update(inputs, isImmutable, disposeOutputs, State, Outputs);

        /// <summary>Stores the inputs, state and outputs of a run; an immutable context gets a new manager.</summary>
        public CacheManager<TInputs, TOutputs> Update(TInputs inputs, bool isImmutable, bool disposeOutputs, object state, TOutputs outputs)
        {
            var target = isImmutable ? new CacheManager<TInputs, TOutputs>(this) : this;
            target.inputs = inputs;
            target.hasInputs = true;
            target.disposeOutputs = disposeOutputs;
            target.State = state;
            target.Outputs = outputs;
            return target;
        }

        public void Dispose()
        {
            CompilationHelper.ShieldedDisposeForManagedFields(State);
            if (disposeOutputs)
                DisposeOutputs();
        }
    }
}
