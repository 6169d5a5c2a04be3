// Stand-in for the Stride asset system's asset (Stride.Core.Assets.Asset): the base of every asset type.
namespace Stride.Core.Assets
{
    /// <summary>What an asset item describes; each asset type adds its settings and its compiler step (see AssetCompiler).</summary>
    public abstract partial class Asset
    {
    }
}
