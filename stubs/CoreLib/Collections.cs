// Stand-in for the host's core library (_VL_Collections_): sequence and mutable array operations.
using System;
using System.Collections.Generic;
using System.Linq;
using VL.Core;

namespace _VL_Collections_.Collections.Sequence
{
    public static partial class _Operations_
    {
        public static void Concat<T>(IEnumerable<T> Input, IEnumerable<T> Input2, out IEnumerable<T> Output) => Output = Input.Concat(Input2);
    }
}

namespace _VL_Collections_.Collections.Mutable.MutableArray
{
    public static partial class _Operations_
    {
        public static T[] CreateDefault<T>() => Array.Empty<T>();
        /// <summary>A new array of the given length; a negative length throws.</summary>
        public static void Create<T>(NodeContext Node_Context, int Length, out T[] Output) => Output = new T[Length];
        public static void FromSequence<T>(IEnumerable<T> Input, out T[] Output) => Output = Input.ToArray();
        public static void Length<T>(T[] Input, out T[] Output, out int Count)
        {
            Output = Input;
            Count = Input.Length;
        }
    }
}
