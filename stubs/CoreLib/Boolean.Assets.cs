// Stand-in for the host's core library (_CoreLibBasics_.Primitive.Boolean): boolean operations the asset nodes call.
namespace _CoreLibBasics_.Primitive.Boolean
{
    public static partial class _Operations_
    {
        public static void OR(bool Input, bool Input_2, out bool Output) => Output = Input || Input_2;
    }
}
