// Stand-in for the host runtime (VL.AppServices): nodes created by name and their pins.
using System;
using VL.Core;

namespace VL.AppServices
{
    public static partial class CompilationHelper
    {
        /// <summary>Creates a node that a loaded library offers under that name and category.</summary>
        public static IVLNode CreateNodeById(NodeContext context, string name, string category) => NodeFactories.Create(context, name, category);

        public static void WritePin<T>(IVLPin pin, ref T value) => pin.Value = value;

        public static void ReadPin<T>(IVLPin pin, out T value) => value = pin.Value is T v ? v : default;
    }
}
