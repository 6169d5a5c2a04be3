// Stand-in for the Stride asset system's package (Stride.Core.Assets.Package): its asset items and the path it was loaded from.
using Stride.Core.IO;

namespace Stride.Core.Assets
{
    public partial class Package
    {
        PackageAssetCollection assets;

        public PackageAssetCollection Assets => assets ??= new PackageAssetCollection(this);

        /// <summary>The path the package was loaded from; null for a package made at runtime.</summary>
        public UFile FullPath { get; set; }
    }
}
