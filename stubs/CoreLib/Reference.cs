// Stand-in for the host's core library (_CoreLibBasics_.Primitive.Reference): a mutable cell that several parts share.
using VL.Core;

namespace _CoreLibBasics_.Primitive
{
    /// <summary>Holds one value; everyone holding the reference sees what the last SetData wrote.</summary>
    public partial class Reference_C<T> : PatchedObject
    {
        T data;

        public Reference_C() { }
        public Reference_C(NodeContext context, uint identity) : base(context, identity) { }

        public static Reference_C<T> Create<AdM>(NodeContext Node_Context, T Data) where AdM : struct, IAdaptiveCreateDefault<T>
            => new Reference_C<T>(Node_Context, NewIdentity()) { data = Data };

        /// <summary>The value last written.</summary>
        public T Data => data;

        public Reference_C<T> SetData(T Data)
        {
            data = Data;
            return this;
        }
    }
}
