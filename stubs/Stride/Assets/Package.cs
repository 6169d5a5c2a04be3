// Stand-in for the Stride asset system's package (Stride.Core.Assets.Package): a set of assets.
namespace Stride.Core.Assets
{
    public partial class Package
    {
    }
}
