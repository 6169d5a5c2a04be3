// Stand-in for the host runtime (VL.Core): nodes created by name at run time, their pins, and the factories that make them.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace VL.Core
{
    /// <summary>A pin of a node created at run time.</summary>
    public interface IVLPin
    {
        object Value { get; set; }
    }

    /// <summary>A node created at run time by name; its outputs follow its inputs.</summary>
    public interface IVLNode : IDisposable
    {
        IReadOnlyList<IVLPin> Inputs { get; }
        IReadOnlyList<IVLPin> Outputs { get; }
    }

    /// <summary>The factories of the nodes that loaded libraries offer, by name and category.</summary>
    public static partial class NodeFactories
    {
        static readonly ConcurrentDictionary<(string Name, string Category), Func<NodeContext, IVLNode>> factories = new();

        public static void Register(string name, string category, Func<NodeContext, IVLNode> create) => factories[(name, category)] = create;

        public static IVLNode Create(NodeContext context, string name, string category)
        {
            if (!factories.TryGetValue((name, category), out var create))
                throw new InvalidOperationException($"No node '{name}' in category '{category}'.");
            return create(context);
        }
    }

    /// <summary>A node whose outputs are computed from its inputs when read after an input was written.</summary>
    public partial class FunctionNode : IVLNode
    {
        readonly Func<object[], object[]> compute;
        readonly Pin[] inputs, outputs;
        bool dirty = true;

        public FunctionNode(object[] inputDefaults, int outputCount, Func<object[], object[]> compute)
        {
            this.compute = compute;
            inputs = Array.ConvertAll(inputDefaults, v => new Pin(this, v, isInput: true));
            outputs = new Pin[outputCount];
            for (int i = 0; i < outputCount; i++)
                outputs[i] = new Pin(this, null, isInput: false);
        }

        public IReadOnlyList<IVLPin> Inputs => inputs;
        public IReadOnlyList<IVLPin> Outputs => outputs;

        void Evaluate()
        {
            if (!dirty)
                return;
            dirty = false;
            var results = compute(Array.ConvertAll(inputs, p => p.value));
            for (int i = 0; i < outputs.Length; i++)
                outputs[i].value = results[i];
        }

        public virtual void Dispose() { }

        sealed class Pin : IVLPin
        {
            readonly FunctionNode node;
            readonly bool isInput;
            internal object value;

            public Pin(FunctionNode node, object value, bool isInput)
            {
                this.node = node;
                this.value = value;
                this.isInput = isInput;
            }

            public object Value
            {
                get { if (!isInput) node.Evaluate(); return value; }
                set { this.value = value; if (isInput) node.dirty = true; }
            }
        }
    }
}
