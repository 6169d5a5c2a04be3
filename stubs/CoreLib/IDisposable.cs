// Stand-in for the host's core library (_CoreLibBasics_.Primitive.IDisposable): dispose operations the asset nodes call.
namespace _CoreLibBasics_.Primitive.IDisposable
{
    public static partial class _Operations_
    {
        /// <summary>Disposes the input when it is disposable.</summary>
        public static void TryDispose(object Input, out bool Success)
        {
            var disposable = Input as global::System.IDisposable;
            disposable?.Dispose();
            Success = disposable != null;
        }
    }
}
