// Stand-in for the host's reactive library (_VL_Reactive_.Reactive.Observable): observable operations over System.Reactive.
using System;

namespace _VL_Reactive_.Reactive.Observable
{
    public static partial class _Operations_
    {
        /// <summary>An observable that never yields.</summary>
        public static IObservable<T> CreateDefault<T>() => System.Reactive.Linq.Observable.Empty<T>();
    }
}
