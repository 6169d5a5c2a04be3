// Stand-in for the host runtime (VL.AppServices): serialized pin values, state restore, pins of nodes created by name.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using VL.Core;

namespace VL.AppServices
{
    public static partial class CompilationHelper
    {
        /// <summary>Reads a value that the document stores as text: enums by name, numbers and vectors in invariant culture.</summary>
        public static T Deserialize<T>(string value, bool isNull, string documentId, string persistentId)
        {
            if (isNull)
                return default;
            var type = typeof(T);
            if (type.IsEnum)
                return (T)Enum.Parse(type, value);
            if (type == typeof(global::Stride.Core.Mathematics.Vector2))
            {
                var v = Floats(value);
                return (T)(object)new global::Stride.Core.Mathematics.Vector2(v[0], v[1]);
            }
            if (type == typeof(global::Stride.Core.Mathematics.Color4))
            {
                var v = Floats(value);
                return (T)(object)new global::Stride.Core.Mathematics.Color4(v[0], v[1], v[2], v[3]);
            }
            return (T)Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }

        static float[] Floats(string value) => value.Split(',').Select(s => float.Parse(s, CultureInfo.InvariantCulture)).ToArray();

        /// <summary>The state a cache kept, as the state type of the patch region.</summary>
        public static T Restore<T>(object state, NodeContext context) where T : class => state as T;

        /// <summary>Creates a node that a loaded library offers under that name and category.</summary>
        public static IVLNode CreateNodeById(NodeContext context, string name, string category) => NodeFactories.Create(context, name, category);

        public static void WritePin<T>(IVLPin pin, ref T value) => pin.Value = value;

        public static void ReadPin<T>(IVLPin pin, out T value) => value = pin.Value is T v ? v : default;
    }
}
