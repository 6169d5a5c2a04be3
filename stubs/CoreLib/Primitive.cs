// Stand-in for the host's core library (_CoreLibBasics_.Primitive): default values of primitive types.
namespace _CoreLibBasics_.Primitive
{
    /// <summary>Creates the default value of T for an adaptive node.</summary>
    public interface IAdaptiveCreateDefault<T>
    {
        void CreateDefault(out T Output_Out);
    }

    public static partial class _Operations_
    {
        public static void CreateDefault_Generic<T>(out T Output) => Output = default;
    }
}

namespace _CoreLibBasics_.Primitive.String
{
    public static partial class _Operations_
    {
        public static string CreateDefault() => string.Empty;
    }
}
