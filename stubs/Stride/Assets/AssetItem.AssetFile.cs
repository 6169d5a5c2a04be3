// Stand-in for the Stride asset system's asset item (Stride.Core.Assets.AssetItem): what a project keeps of each of its asset files.
using Stride.Core.Assets.Yaml;
using Stride.Core.IO;

namespace Stride.Core.Assets
{
    public partial class AssetItem
    {
        /// <summary>Whether the item changed since it was last saved or built.</summary>
        public bool IsDirty { get; set; }

        /// <summary>The asset file on disk; null for an item made at runtime.</summary>
        public UFile FullPath { get; set; }

        public AssetId Id => Asset?.Id ?? AssetId.Empty;

        public bool IsDeleted { get; set; }

        public long Version { get; set; }

        public AttachedYamlAssetMetadata YamlMetadata { get; } = new AttachedYamlAssetMetadata();
    }
}
