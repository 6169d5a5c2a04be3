// Stand-in for the host's collections library (_VL_Collections_.Collections.Sequence): sequence operations the asset-file nodes call.
using System.Collections.Generic;
using System.Linq;

namespace _VL_Collections_.Collections.Sequence
{
    public static partial class _Operations_
    {
        /// <summary>The empty sequence.</summary>
        public static IEnumerable<T> CreateDefault<T>() => Enumerable.Empty<T>();

        /// <summary>A sequence of the one value.</summary>
        public static void FromValue<T>(T Input, out IEnumerable<T> Output) => Output = new[] { Input };
    }
}
