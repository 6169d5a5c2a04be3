// Stand-in for the host runtime (VL.Core): the base of every patched node, in both API styles.
using System;
using System.Collections.Generic;
using System.Threading;

namespace VL.Core
{
    public interface IVLObject
    {
        NodeContext Context { get; }
        uint Identity { get; }
    }

    public abstract partial class PatchedObject : IVLObject
    {
        static int lastIdentity;
        NodeContext context;

        protected PatchedObject() : this(NodeContext.CurrentRoot, NewIdentity()) { }
        protected PatchedObject(NodeContext context, uint identity)
        {
            this.context = context ?? NodeContext.CurrentRoot;
            Identity = identity;
        }
        protected PatchedObject(PatchedObject other) : this(other.context, other.Identity) { }

        public static uint NewIdentity() => (uint)Interlocked.Increment(ref lastIdentity);

        public NodeContext Context => context;
        public uint Identity { get; }

        public NodeContext __GetContext__() => context;
        public AppHost __GetAppHost__() => context.AppHost;
        public ServiceRegistry __GetServiceRegistry__() => context.AppHost.Services;

        protected virtual IVLObject __With__(IReadOnlyDictionary<string, object> values) => this;
        protected virtual object __ReadProperty__(string key) => null;

        /// <summary>Returns the object with the named properties replaced.</summary>
        public IVLObject With(IReadOnlyDictionary<string, object> values) => __With__(values);
        /// <summary>Reads the named property.</summary>
        public object ReadProperty(string key) => __ReadProperty__(key);
    }

    public abstract partial class PatchedObject<T> : PatchedObject where T : PatchedObject<T>
    {
        protected PatchedObject() { }
        protected PatchedObject(NodeContext context, uint identity) : base(context, identity) { }
        protected PatchedObject(T other) : base(other) { }
    }

    [Flags]
    public enum SymbolSmell
    {
        Default = 0,
        Pure = 1,
        Atom = 2,
        CreateMembers = 4,
        Internal = 8,
        Hidden = 16,
        NonPublic = 32,
        CreateDispose = 64,
    }
}
