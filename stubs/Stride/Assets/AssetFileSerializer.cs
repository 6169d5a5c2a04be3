// Stand-in for the Stride asset system's asset file reader (Stride.Core.Assets.AssetFileSerializer): reads an asset file's type, id and source.
using System;
using System.Collections.Generic;
using System.IO;
using Stride.Core.IO;

namespace Stride.Core.Assets
{
    /// <summary>
    /// Reads an asset file: a YAML text whose first line tags the asset type (e.g. <c>!Texture</c>), with an
    /// <c>Id: guid</c> line and, for assets made from a file, a <c>Source: !file path</c> line whose path is relative to
    /// the asset file's folder. Only these top-level lines are read; the rest of the text is left as it is.
    /// </summary>
    public static partial class AssetFileSerializer
    {
        static readonly Dictionary<string, Type> types = new Dictionary<string, Type>(StringComparer.Ordinal)
        {
            ["Model"] = typeof(Stride.Assets.Models.ModelAsset),
            ["Skeleton"] = typeof(Stride.Assets.Models.SkeletonAsset),
            ["Texture"] = typeof(Stride.Assets.Textures.TextureAsset),
        };

        /// <summary>The file extensions asset files are stored with.</summary>
        public static IReadOnlyList<string> AssetFileExtensions { get; } = new[] { ".sdtex", ".sdm3d", ".sdskel", ".sdmat", ".sdscene", ".sdsnd", ".sdvideo", ".sdprefab" };

        /// <summary>Lets asset files tagged <c>!tag</c> be read as TAsset.</summary>
        public static void RegisterTag<TAsset>(string tag) where TAsset : Asset, new()
        {
            lock (types) types[tag] = typeof(TAsset);
        }

        /// <summary>Reads the asset file at the path.</summary>
        public static Asset Load(string filePath)
        {
            using var stream = File.OpenRead(filePath);
            return Load(stream, filePath);
        }

        /// <summary>Reads an asset file from the stream; the file path resolves a relative source path.</summary>
        public static Asset Load(Stream stream, string filePath)
        {
            using var reader = new StreamReader(stream, leaveOpen: true);
            var tag = reader.ReadLine()?.Trim();
            if (string.IsNullOrEmpty(tag) || tag[0] != '!')
                throw new InvalidDataException($"'{filePath}' is no asset file: its first line tags no asset type.");
            Type type;
            lock (types)
                if (!types.TryGetValue(tag.Substring(1), out type))
                    throw new InvalidDataException($"'{filePath}' holds an asset of unknown type '{tag}'.");
            var asset = (Asset)Activator.CreateInstance(type);

            for (var line = reader.ReadLine(); line != null; line = reader.ReadLine())
            {
                if (line.Length == 0 || char.IsWhiteSpace(line[0]))
                    continue;
                var colon = line.IndexOf(':');
                if (colon < 0)
                    continue;
                var value = line.Substring(colon + 1).Trim();
                switch (line.Substring(0, colon))
                {
                    case "Id":
                        asset.Id = AssetId.TryParse(value, out var id) ? id : throw new InvalidDataException($"'{filePath}' has an invalid Id '{value}'.");
                        break;
                    case "Source" when asset is AssetWithSource withSource:
                        if (value.StartsWith("!file", StringComparison.Ordinal))
                            value = value.Substring(5).Trim();
                        if (value.Length > 0 && value != "null")
                        {
                            var folder = Path.GetDirectoryName(Path.GetFullPath(filePath ?? "."));
                            withSource.Source = new UFile(Path.GetFullPath(Path.Combine(folder, value)));
                        }
                        break;
                }
            }
            return asset;
        }
    }
}
