// Stand-in for the host's core library (_VL_CoreLib_Experimental_): the Try regions.
using System;
using VL.Core;
using VL.Lib.Control;

namespace _VL_CoreLib_Experimental_.Control
{
    public static partial class _Operations_
    {
        /// <summary>Runs the body; an exception is handed to the handler, whose answer becomes the result.</summary>
        public static void TryCatch_Stateless<T>(Func<T> Body, Func<Exception, T> Handler, out T Result)
        {
            try
            {
                Result = Body();
            }
            catch (Exception e)
            {
                Result = Handler(e);
            }
        }
    }
}

namespace _VL_CoreLib_Experimental_.Control.Try__1_Output
{
    public static partial class _Operations_
    {
        public static void Create_H<TState>(NodeContext Node_Context, out TryStateful<TState> Output) => Output = new TryStateful<TState>();

        public static void Update_H<TState, TOutput>(TryStateful<TState> Input, Func<TState> Create, Func<TState, Tuple<TState, TOutput>> Body, TOutput Fallback, bool Reset,
            out TryStateful<TState> Output, out TOutput Result, out bool Success, out string Error)
        {
            Result = Input.Update(Create, Body, Fallback, Reset, out Success, out Error);
            Output = Input;
        }
    }
}
