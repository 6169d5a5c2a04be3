// Stand-in for the host runtime (VL.AppServices): helpers that generated node code calls.
using System;
using System.Diagnostics;

namespace VL.AppServices
{
    public static partial class CompilationHelper
    {
        /// <summary>A node's default construction re-entered itself: report it and hand back the instance under construction.</summary>
        public static T ReportRecursive<T>(T instance)
        {
            Trace.TraceWarning($"Recursive default construction of {typeof(T).Name}.");
            return instance;
        }
    }
}
