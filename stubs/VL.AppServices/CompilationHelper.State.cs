// Stand-in for the host runtime (VL.AppServices): the CompilationHelper members that node state and default values go through.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using VL.Core;

namespace VL.AppServices
{
    public static partial class CompilationHelper
    {
        /// <summary>Brings back a region's state kept in an untyped field; anything not of the expected type counts as none.</summary>
        public static T Restore<T>(object state, NodeContext context) where T : class => state as T;

        /// <summary>Reads a value the document serialized as text: enums by name, spreads as comma separated items, primitives invariantly.</summary>
        public static T Deserialize<T>(string value, bool isNull, string documentId, string persistentId)
            => isNull ? default : (T)Parse(typeof(T), value);

        static object Parse(Type type, string value)
        {
            if (type.IsEnum)
                return Enum.Parse(type, value);
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(VL.Lib.Collections.Spread<>))
            {
                var elementType = type.GetGenericArguments()[0];
                var parts = value.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
                var items = Array.CreateInstance(elementType, parts.Length);
                for (int i = 0; i < parts.Length; i++)
                    items.SetValue(Parse(elementType, parts[i]), i);
                return Activator.CreateInstance(type, items);
            }
            // Vectors and colours: their float components, comma separated.
            if (type.Namespace == "Stride.Core.Mathematics")
                return Activator.CreateInstance(type, Array.ConvertAll(value.Split(','), s => (object)float.Parse(s, CultureInfo.InvariantCulture)));
            return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }
    }
}
