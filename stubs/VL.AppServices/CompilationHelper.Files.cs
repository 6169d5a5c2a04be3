// Stand-in for the host runtime (VL.AppServices): the helpers generated node code calls to restore cached state and read serialized defaults.
using System;
using System.ComponentModel;
using VL.Core;

namespace VL.AppServices
{
    public static partial class CompilationHelper
    {
        /// <summary>The state a cache region kept from its last run, or null when it kept none of that type.</summary>
        public static T Restore<T>(object state, NodeContext context) where T : class => state as T;

        /// <summary>A default value as written in the document: null when marked so, else the text converted to T.</summary>
        public static T Deserialize<T>(string value, bool isNull, string documentId, string persistentId)
        {
            if (isNull)
                return default;
            if (typeof(T).IsEnum)
                return (T)Enum.Parse(typeof(T), value);
            return (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromInvariantString(value);
        }
    }
}
