// Stand-in for the Stride asset system's package (Stride.Core.Assets.Package): the path it was loaded from, and its items as a read-only collection.
using System.Collections.Generic;
using Stride.Core.IO;

namespace Stride.Core.Assets
{
    public partial class Package
    {
        /// <summary>The path the package was loaded from; null for a package made at runtime.</summary>
        public UFile FullPath { get; set; }
    }

    public partial class PackageAssetCollection : IReadOnlyCollection<AssetItem>
    {
    }
}
