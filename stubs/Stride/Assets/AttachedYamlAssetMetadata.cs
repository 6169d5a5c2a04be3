// Stand-in for the Stride asset system's YAML metadata (Stride.Core.Assets.Yaml.AttachedYamlAssetMetadata): what the asset file's text attaches to an asset.
namespace Stride.Core.Assets.Yaml
{
    public partial class AttachedYamlAssetMetadata
    {
    }
}
