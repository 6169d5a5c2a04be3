// Stand-in for the host's core library (_CoreLibBasics_.Control.Changed): tells whether a value differs from the one seen on the previous call.
using System.Collections.Generic;
using VL.Core;

namespace _CoreLibBasics_.Control
{
    public partial class Changed_P<T> : PatchedObject<Changed_P<T>>, System.IDisposable
    {
        T previous;
        bool changedOnFirstCall;

        public Changed_P() { }
        public Changed_P(NodeContext context, uint identity) : base(context, identity) { }

        /// <summary>The previous value starts as the adaptive default of T; with Changed On First Call the first call counts as a change whatever the value.</summary>
        public static Changed_P<T> Create<AdM>(NodeContext Node_Context, bool Changed_On_First_Call) where AdM : struct, _CoreLibBasics_.Primitive.IAdaptiveCreateDefault<T>
        {
            default(AdM).CreateDefault(out var initial);
            return new Changed_P<T>(Node_Context, NewIdentity()) { previous = initial, changedOnFirstCall = Changed_On_First_Call };
        }

        public static Changed_P<T> CreateDefault<AdM>() where AdM : struct, _CoreLibBasics_.Primitive.IAdaptiveCreateDefault<T>
            => Create<AdM>(NodeContext.Default, false);

        public Changed_P<T> Update(T Value, out bool Result, out bool Unchanged)
        {
            Result = changedOnFirstCall || !EqualityComparer<T>.Default.Equals(Value, previous);
            Unchanged = !Result;
            changedOnFirstCall = false;
            previous = Value;
            return this;
        }

        public void Dispose() { }
    }
}
