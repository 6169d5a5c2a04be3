// Stand-in for the Stride asset system's package session (Stride.Core.Assets.PackageSession): the packages assets are built in.
using System.Collections.Generic;

namespace Stride.Core.Assets
{
    public partial class PackageSession
    {
        readonly List<Package> packages = new List<Package>();

        public PackageSession(Package package)
        {
            if (package != null)
                packages.Add(package);
        }

        public IReadOnlyList<Package> Packages => packages;
    }
}
