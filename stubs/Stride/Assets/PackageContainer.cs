// Stand-in for the Stride asset system's package container (Stride.Core.Assets.PackageContainer): a project of a session, holding its package.
namespace Stride.Core.Assets
{
    public partial class PackageContainer
    {
        public PackageContainer(Package package) => Package = package;

        public Package Package { get; }
    }
}
