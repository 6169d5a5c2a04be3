// Stand-in for the host's core library (_CoreLibBasics_.Primitive.Object): object operations the asset nodes call.
namespace _CoreLibBasics_.Primitive.Object
{
    public static partial class _Operations_
    {
        public static void IsAssigned(object Input, out bool Is_Assigned, out bool Is_Null)
        {
            Is_Assigned = Input != null;
            Is_Null = Input == null;
        }

        public static void ToString(object Input, out string Output) => Output = Input?.ToString() ?? string.Empty;
    }
}
