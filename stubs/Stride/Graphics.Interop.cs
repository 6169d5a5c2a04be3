// Stand-in for the Stride engine's graphics types (Stride.Graphics): texture flags and the interop with native Direct3D 11 objects.
using System;

namespace Stride.Graphics
{
    [Flags]
    public enum TextureFlags
    {
        None = 0,
    }

    /// <summary>The bridge between engine objects and native Direct3D 11 objects. The device stand-in has no native device behind it.</summary>
    public static partial class SharpDXInterop
    {
        /// <summary>The device's native Direct3D 11 device: there is none here.</summary>
        public static object GetNativeDevice(GraphicsDevice device) => null;

        /// <summary>Wraps a native texture as an engine texture; that needs a native device, which this device does not have.</summary>
        public static Texture CreateTextureFromNative(GraphicsDevice device, object nativeTexture, bool takeOwnership, bool isSRgb)
            => throw new NotSupportedException("The graphics device has no native Direct3D 11 device to wrap a native texture on.");
    }
}
