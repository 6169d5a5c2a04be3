// Stand-in for the host's reactive library (_VL_Reactive_.Reactive.Observable): observable operations the project asset nodes call.
using System;

namespace _VL_Reactive_.Reactive.Observable
{
    public static partial class _Operations_
    {
        /// <summary>Passes every value on after handing it to the action.</summary>
        public static void Do<T>(IObservable<T> Input, Action<T> On_Next, out IObservable<T> Output)
            => Output = System.Reactive.Linq.Observable.Do(Input, On_Next);
    }
}
