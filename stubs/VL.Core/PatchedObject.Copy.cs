// Stand-in for the host runtime (VL.Core): the copy constructor of a patched node that takes its base type.
namespace VL.Core
{
    public abstract partial class PatchedObject<T>
    {
        protected PatchedObject(PatchedObject other) : base(other) { }
    }
}
