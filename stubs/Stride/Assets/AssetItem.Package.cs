// Stand-in for the Stride asset system's asset item (Stride.Core.Assets.AssetItem): the folder its source files are found in and its package.
using Stride.Core.IO;

namespace Stride.Core.Assets
{
    public partial class AssetItem
    {
        /// <summary>The folder relative source paths of the asset are resolved against; null when none is set.</summary>
        public UDirectory SourceFolder { get; set; }

        /// <summary>The package whose assets hold the item; null while it is in none.</summary>
        public Package Package { get; internal set; }
    }
}
