// Stand-in for the host runtime (VL.Core): the app host, its service registry and the node context.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;

namespace VL.Core
{
    /// <summary>The app a set of nodes runs in: its root context, services and per-app singletons.</summary>
    public partial class AppHost
    {
        static readonly AsyncLocal<AppHost> current = new AsyncLocal<AppHost>();
        static AppHost global;

        public static AppHost Current => current.Value ?? global;
        public static AppHost Global => global ??= new AppHost();

        public AppHost()
        {
            Services = new ServiceRegistry(this);
            RootContext = new NodeContext(this, null, null, null, false);
        }

        public NodeContext RootContext { get; }
        public ServiceRegistry Services { get; }
        public ConcurrentDictionary<object, object> Singletons { get; } = new ConcurrentDictionary<object, object>();

        /// <summary>Makes this host current for the calling flow unless one already is.</summary>
        public IDisposable MakeCurrentIfNone() => current.Value != null ? Frame.Empty : MakeCurrent();

        public IDisposable MakeCurrent()
        {
            var previous = current.Value;
            current.Value = this;
            return new Frame(() => current.Value = previous);
        }

        internal sealed class Frame : IDisposable
        {
            public static readonly Frame Empty = new Frame(null);
            Action onDispose;
            public Frame(Action onDispose) => this.onDispose = onDispose;
            public void Dispose() { onDispose?.Invoke(); onDispose = null; }
        }
    }

    /// <summary>The host's service registry of one app.</summary>
    public partial class ServiceRegistry
    {
        readonly Dictionary<Type, object> services = new Dictionary<Type, object>();

        public ServiceRegistry(AppHost appHost) => AppHost = appHost;

        public AppHost AppHost { get; }
        public static ServiceRegistry Current => AppHost.Current?.Services;
        public static ServiceRegistry CurrentOrGlobal => (AppHost.Current ?? AppHost.Global).Services;

        public IDisposable MakeCurrentIfNone() => AppHost.MakeCurrentIfNone();

        public void RegisterService<T>(T service) { lock (services) services[typeof(T)] = service; }
        public T GetService<T>() where T : class { lock (services) return services.TryGetValue(typeof(T), out var s) ? (T)s : null; }
    }

    /// <summary>Where a node instance lives: its app and the path of definitions that created it.</summary>
    public partial class NodeContext
    {
        public NodeContext(AppHost appHost, NodeContext parent, string documentId, string persistentId, bool isImmutable)
        {
            AppHost = appHost;
            Parent = parent;
            DocumentId = documentId;
            PersistentId = persistentId;
            IsImmutable = isImmutable;
        }

        public static NodeContext Default => CurrentRoot;
        public static NodeContext CurrentRoot => (AppHost.Current ?? AppHost.Global).RootContext;

        public AppHost AppHost { get; }
        public NodeContext Parent { get; }
        public string DocumentId { get; }
        public string PersistentId { get; }
        public bool IsImmutable { get; }

        public NodeContext WithDefinitionId(string documentId, string persistentId) => new NodeContext(AppHost, Parent, documentId, persistentId, IsImmutable);
        public NodeContext WithIsImmutable(bool isImmutable) => new NodeContext(AppHost, Parent, DocumentId, PersistentId, isImmutable);
        public NodeContext CreateSubContext(string documentId, string persistentId) => new NodeContext(AppHost, this, documentId, persistentId, IsImmutable);
        public NodeContext CreateSubContext(string documentId, string persistentId, uint tracingId) => CreateSubContext(documentId, persistentId);

        public static implicit operator PatchedObjectContext(NodeContext context) => new PatchedObjectContext(context);
    }

    /// <summary>The older host API's view of a node context.</summary>
    public sealed class PatchedObjectContext
    {
        public PatchedObjectContext(NodeContext context) => Context = context;
        public NodeContext Context { get; }
        public bool IsImmutable => Context.IsImmutable;
    }
}
