// Stand-in for the host's core library (_CoreLibBasics_.Primitive.SingleInstance_PerApp, VL.Lib.Experimental): one shared instance per app.
using System;
using VL.Core;

namespace VL.Lib.Experimental
{
    /// <summary>
    /// One holder's share of the app's single instance of T. The instance is made by the first holder's factory when a
    /// holder first asks for it, and disposed when the last holder is disposed.
    /// </summary>
    public partial class SingleInstancePerApp<T> : IDisposable where T : class
    {
        sealed class Shared
        {
            public T Instance;
            public int Holders;
        }

        readonly AppHost appHost;
        readonly Func<T> factory;
        bool disposed;

        public SingleInstancePerApp(NodeContext context, Func<T> factory)
        {
            appHost = context.AppHost;
            this.factory = factory;
            lock (SharedState) SharedState.Holders++;
        }

        Shared SharedState => (Shared)appHost.Singletons.GetOrAdd(typeof(SingleInstancePerApp<T>), _ => new Shared());

        public T Value
        {
            get
            {
                var shared = SharedState;
                lock (shared) return shared.Instance ??= factory();
            }
        }

        public void Dispose()
        {
            if (disposed)
                return;
            disposed = true;
            var shared = SharedState;
            T instance = null;
            lock (shared)
            {
                if (--shared.Holders == 0)
                {
                    instance = shared.Instance;
                    shared.Instance = null;
                }
            }
            (instance as IDisposable)?.Dispose();
        }
    }
}

namespace _CoreLibBasics_.Primitive.SingleInstance_PerApp
{
    public static partial class _Operations_
    {
        public static void Create<T>(NodeContext Node_Context, Func<T> Factory, out VL.Lib.Experimental.SingleInstancePerApp<T> Output) where T : class
            => Output = new VL.Lib.Experimental.SingleInstancePerApp<T>(Node_Context, Factory);

        public static void Value<T>(VL.Lib.Experimental.SingleInstancePerApp<T> Input, out VL.Lib.Experimental.SingleInstancePerApp<T> Output, out T Value) where T : class
        {
            Output = Input;
            Value = Input?.Value;
        }
    }
}
