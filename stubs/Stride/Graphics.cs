// Stand-in for the Stride engine's graphics types (Stride.Graphics): textures and pixel formats with no native device behind them.
using System;

namespace Stride.Graphics
{
    /// <summary>A texture: its size, format, the handle it is shared under and, where something drew into it, its pixels.</summary>
    public partial class Texture : IDisposable
    {
        public Texture(int width, int height, PixelFormat format)
        {
            Width = width;
            Height = height;
            Format = format;
        }

        public int Width { get; }
        public int Height { get; }
        public PixelFormat Format { get; }
        /// <summary>The handle other programs open this texture by; zero when it is not shared.</summary>
        public IntPtr SharedHandle { get; set; }
        /// <summary>Pixels in the texture's format, row by row, when something drew into the texture.</summary>
        public byte[] Pixels { get; set; }
        public bool IsDisposed { get; private set; }

        public void Dispose() => IsDisposed = true;
        public override string ToString() => $"Texture {Width}x{Height} {Format}";
    }

    public enum PixelFormat
    {
        None = 0,
        R16G16B16A16_Float = 10,
        R8G8B8A8_UNorm = 28,
        R8G8B8A8_UNorm_SRgb = 29,
        B8G8R8A8_UNorm = 87,
        B8G8R8A8_UNorm_SRgb = 91,
    }

    public static class PixelFormatExtensions
    {
        public static bool IsSRgb(this PixelFormat format) => format == PixelFormat.R8G8B8A8_UNorm_SRgb || format == PixelFormat.B8G8R8A8_UNorm_SRgb;

        public static PixelFormat ToSRgb(this PixelFormat format) => format switch
        {
            PixelFormat.R8G8B8A8_UNorm => PixelFormat.R8G8B8A8_UNorm_SRgb,
            PixelFormat.B8G8R8A8_UNorm => PixelFormat.B8G8R8A8_UNorm_SRgb,
            _ => format,
        };
    }

    /// <summary>The graphics device; there is no native device behind it here.</summary>
    public partial class GraphicsDevice
    {
    }
}

namespace Stride.Engine
{
    /// <summary>An entity of a scene.</summary>
    public partial class Entity
    {
        public Entity() { }
        public Entity(string name) => Name = name;
        public string Name { get; set; }
    }
}
