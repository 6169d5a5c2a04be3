using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Stride.Assets.Models;
using Stride.Assets.Textures;
using Stride.Core.Assets;
using Stride.Core.IO;
using Stride.Core.Mathematics;

namespace _VL_Stride_Assets_Windows_.Stride.Assets
{
    public static partial class _Operations_
    {
        /// <summary>
        /// The content URL of a file imported with the given settings: the file's name and a hash of its full path and
        /// the settings, so the same file with other settings gets another URL. Also the file's folder (the source
        /// folder of the asset item) and its name (the name the asset is shown under).
        /// </summary>
        public static void GetUniqueAssetURL(VL.Lib.IO.Path Path, object Settings, out string Url, out string Source_Folder, out string Name)
        {
            var fullPath = Path?.FullPath ?? string.Empty;
            Name = System.IO.Path.GetFileName(fullPath);
            Source_Folder = System.IO.Path.GetDirectoryName(fullPath) ?? string.Empty;
            var hash = Hash($"{fullPath}|{Settings}");
            Url = $"{System.IO.Path.GetFileNameWithoutExtension(fullPath)}_{Convert.ToHexString(hash, 0, 8)}";
        }

        /// <summary>A model asset importing the file with the scale, pivot and mesh merging; its id follows from the URL.</summary>
        public static void ModelAssetFromFile(VL.Lib.IO.Path Path, float Import_Scale, Vector3 Pivot_Position, string Url, bool Merge_Meshes, out ModelAsset Asset)
        {
            Asset = new ModelAsset
            {
                Id = IdFromUrl(Url),
                Source = SourceFile(Path),
                ScaleImport = Import_Scale,
                PivotPosition = Pivot_Position,
                MergeMeshes = Merge_Meshes,
            };
        }

        /// <summary>A skeleton asset importing the file with the scale and pivot; its id follows from the URL.</summary>
        public static void SkeletonAssetFromFile(VL.Lib.IO.Path Path, float Import_Scale, Vector3 Pivot_Position, string Url, out SkeletonAsset Asset)
        {
            Asset = new SkeletonAsset
            {
                Id = IdFromUrl(Url),
                Source = SourceFile(Path),
                ScaleImport = Import_Scale,
                PivotPosition = Pivot_Position,
            };
        }

        /// <summary>A texture asset importing the image file as the texture type; its id follows from the URL.</summary>
        public static void TextureAssetFromFile(VL.Lib.IO.Path Path, bool Generate_Mipmaps, bool Compress, bool Premultiply_Alpha, string Url, ITextureType Type, out TextureAsset Asset)
        {
            Asset = new TextureAsset
            {
                Id = IdFromUrl(Url),
                Source = SourceFile(Path),
                GenerateMipmaps = Generate_Mipmaps,
                IsCompressed = Compress,
                PremultiplyAlpha = Premultiply_Alpha,
                Type = Type,
            };
        }

        public static void CreateGrayscaleTextureType(out GrayscaleTextureType Output) => Output = new GrayscaleTextureType();

        public static void CreateNormalMapTextureType(bool Invert_Y, out NormapMapTextureType Output) => Output = new NormapMapTextureType { InvertY = Invert_Y };

        /// <summary>
        /// The asset described by an asset file, read from the file's open stream from its start; relative source paths
        /// resolve against the file's folder. No asset when there is no stream (the file could not be opened).
        /// </summary>
        public static void AssetFromFile(VL.Lib.IO.Path Path, Stream Stream, out global::Stride.Core.Assets.Asset Asset)
        {
            Asset = null;
            if (Stream == null)
                return;
            if (Stream.CanSeek)
                Stream.Position = 0;
            Asset = AssetFileSerializer.Load(Stream, Path?.FullPath);
        }

        static UFile SourceFile(VL.Lib.IO.Path path) => new UFile(path?.FullPath);

        static AssetId IdFromUrl(string url) => new AssetId(new Guid(Hash(url ?? string.Empty)));

        static byte[] Hash(string text) => MD5.HashData(Encoding.UTF8.GetBytes(text));
    }
}
