// Stand-in for the host runtime (VL.Lib.Control): the stateful Try region that turns an exception into Success false and an error text.
using System;

namespace VL.Lib.Control
{
    /// <summary>Runs a region body with its own state; a throwing body yields the fallback output, Success false and the exception's message.</summary>
    public sealed partial class TryStateful<TState> : IDisposable
    {
        TState state;
        bool hasState;

        public TOutput Update<TOutput>(Func<TState> createState, Func<TState, Tuple<TState, TOutput>> body, TOutput fallback, bool reset, out bool success, out string error)
        {
            if (reset)
                DisposeState();
            if (!hasState)
            {
                state = createState();
                hasState = true;
            }
            try
            {
                var result = body(state);
                state = result.Item1;
                success = true;
                error = "";
                return result.Item2;
            }
            catch (Exception e)
            {
                success = false;
                error = e.Message;
                return fallback;
            }
        }

        void DisposeState()
        {
            if (hasState)
                VL.AppServices.CompilationHelper.ShieldedDisposeForManagedFields(state);
            state = default;
            hasState = false;
        }

        public void Dispose() => DisposeState();
    }
}
