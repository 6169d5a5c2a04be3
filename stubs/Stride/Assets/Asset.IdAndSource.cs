// Stand-in for the Stride asset system's asset (Stride.Core.Assets.Asset, AssetWithSource): an asset's id and the file it is made from.
using Stride.Core.IO;

namespace Stride.Core.Assets
{
    public abstract partial class Asset
    {
        /// <summary>The unique id of the asset.</summary>
        public AssetId Id { get; set; }

        /// <summary>The file the asset is made from; null when it has none.</summary>
        public virtual UFile MainSource => null;
    }

    /// <summary>An asset made from a source file.</summary>
    public abstract partial class AssetWithSource : Asset
    {
        public UFile Source { get; set; }

        public override UFile MainSource => Source;
    }
}
