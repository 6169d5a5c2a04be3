// Stand-in for the Stride asset system's asset item (Stride.Core.Assets.AssetItem): an asset at a location (its content URL).
using Stride.Core.IO;

namespace Stride.Core.Assets
{
    public partial class AssetItem
    {
        public AssetItem(UFile location, Asset asset)
        {
            Location = location;
            Asset = asset;
        }

        /// <summary>The URL the compiled asset is stored and loaded under.</summary>
        public UFile Location { get; set; }
        public Asset Asset { get; set; }

        public override string ToString() => $"[{Asset?.GetType().Name}] {Location}";
    }
}
