// Stand-in for the host runtime (VL.AppServices.CompilerServices.Intrinsics): the cache behind a node's cache region.
using System;
using System.Collections.Generic;

namespace VL.AppServices.CompilerServices.Intrinsics
{
    /// <summary>
    /// Keeps the outputs computed for the last inputs. The caller recomputes when <see cref="InputsChanged"/> says so
    /// (or when it forces it) and hands the new outputs to <see cref="Update(TInputs, bool, bool, object, TOutputs)"/>.
    /// </summary>
    public partial class CacheManager<TInputs, TOutputs> : IDisposable
    {
        public CacheManager(TOutputs initialOutputs) => Outputs = initialOutputs;

        public TInputs Inputs { get; private set; }
        public TOutputs Outputs { get; private set; }
        public object State { get; private set; }

        /// <summary>Compares with the inputs of the last update; before any, with the default inputs.</summary>
        public bool InputsChanged(TInputs inputs) => !EqualityComparer<TInputs>.Default.Equals(inputs, Inputs);

        /// <summary>Disposes every disposable part of the cached outputs.</summary>
        public void DisposeOutputs()
        {
            if (Outputs is System.Runtime.CompilerServices.ITuple tuple)
                for (var i = 0; i < tuple.Length; i++)
                    CompilationHelper.ShieldedDisposeForManagedFields(tuple[i]);
            else
                CompilationHelper.ShieldedDisposeForManagedFields(Outputs);
        }

        /// <summary>Stores newly computed outputs for the inputs; an immutable context gets a new cache.</summary>
        public CacheManager<TInputs, TOutputs> Update(TInputs inputs, bool isImmutable, bool disposeCachedOutputs, object state, TOutputs outputs)
        {
            var cache = isImmutable ? new CacheManager<TInputs, TOutputs>(outputs) : this;
            cache.Inputs = inputs;
            cache.Outputs = outputs;
            cache.State = state;
            return cache;
        }

        /// <summary>Keeps the cached outputs for the (unchanged) inputs.</summary>
        public CacheManager<TInputs, TOutputs> Update(TInputs inputs, bool isImmutable, bool disposeCachedOutputs) => this;

        public void Dispose()
        {
            CompilationHelper.ShieldedDisposeForManagedFields(State);
            DisposeOutputs();
        }
    }
}
