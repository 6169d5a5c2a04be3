// Stand-in for the Stride texture assets (Stride.Assets.Textures): a texture imported from an image file, and its compiler step.
using System.IO;
using System.Runtime.CompilerServices;
using SkiaSharp;
using Stride.Core.Assets;
using Stride.Core.Assets.Compiler;
using Stride.Graphics;

namespace Stride.Assets.Textures
{
    /// <summary>How the texture's pixels are meant: color, grayscale, normal map.</summary>
    public partial interface ITextureType { }

    public partial class ColorTextureType : ITextureType
    {
        public bool UseSRgbSampling { get; set; } = true;
    }

    public partial class GrayscaleTextureType : ITextureType { }

    public partial class NormapMapTextureType : ITextureType
    {
        public bool InvertY { get; set; }
    }

    /// <summary>A texture imported from an image file with its settings.</summary>
    public partial class TextureAsset : AssetWithSource
    {
        public ITextureType Type { get; set; } = new ColorTextureType();
        public bool GenerateMipmaps { get; set; } = true;
        public bool IsCompressed { get; set; } = true;
        public bool PremultiplyAlpha { get; set; } = true;
    }

    static class TextureAssetCompiler
    {
        /// <summary>The compiled texture has the image's real size; a color texture samples in sRGB.</summary>
        [ModuleInitializer]
        internal static void Register() => AssetCompiler.Register<TextureAsset>((item, asset) =>
        {
            var file = asset.Source?.FullPath ?? throw new FileNotFoundException($"{item} has no source file.");
            using var codec = SKCodec.Create(file) ?? throw new InvalidDataException($"'{file}' is not an image.");
            var format = asset.Type is ColorTextureType { UseSRgbSampling: true } ? PixelFormat.R8G8B8A8_UNorm_SRgb : PixelFormat.R8G8B8A8_UNorm;
            return new Texture(codec.Info.Width, codec.Info.Height, format)
            {
                Source = file,
                Type = asset.Type,
                MipMapped = asset.GenerateMipmaps,
                Compressed = asset.IsCompressed,
            };
        });
    }
}

namespace Stride.Graphics
{
    public partial class Texture
    {
        /// <summary>The image file the texture was compiled from, when it was.</summary>
        public string Source { get; set; }
        /// <summary>The texture type it was compiled as, when it was.</summary>
        public Stride.Assets.Textures.ITextureType Type { get; set; }
        public bool MipMapped { get; set; }
        public bool Compressed { get; set; }
    }
}
