// Stand-in for the Stride asset system's load parameters (Stride.Core.Assets.PackageLoadParameters): how a project is loaded.
namespace Stride.Core.Assets
{
    public partial class PackageLoadParameters
    {
        public static PackageLoadParameters Default() => new PackageLoadParameters();
    }
}
