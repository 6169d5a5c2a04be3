// Stand-in for the host runtime (VL.AppServices): the helpers generated node code calls to copy and dispose node state.
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace VL.AppServices
{
    public static partial class CompilationHelper
    {
        /// <summary>Disposes a managed field when it is disposable; a failing dispose is reported, not thrown.</summary>
        public static void ShieldedDisposeForManagedFields(object field)
        {
            try
            {
                (field as IDisposable)?.Dispose();
            }
            catch (Exception e)
            {
                Trace.TraceError($"Disposing {field.GetType().Name} failed: {e}");
            }
        }

        /// <summary>The value under the key when the dictionary holds one, else the existing value.</summary>
        public static T GetValueOrExisting<T>(this IReadOnlyDictionary<string, object> values, string key, ref T existing)
            => values != null && values.TryGetValue(key, out var value) ? (T)value : existing;
    }
}
