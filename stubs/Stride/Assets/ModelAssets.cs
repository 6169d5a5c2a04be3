// Stand-in for the Stride model assets (Stride.Assets.Models) and what they compile to (Stride.Rendering.Model, Skeleton).
using System.Runtime.CompilerServices;
using Stride.Core.Assets;
using Stride.Core.Assets.Compiler;
using Stride.Core.Mathematics;
using Stride.Rendering;

namespace Stride.Assets.Models
{
    /// <summary>A model imported from a file (.fbx, .obj ...) with its import settings.</summary>
    public partial class ModelAsset : AssetWithSource
    {
        public float ScaleImport { get; set; } = 1f;
        public Vector3 PivotPosition { get; set; }
        public bool MergeMeshes { get; set; }
    }

    /// <summary>A skeleton imported from a model file with its import settings.</summary>
    public partial class SkeletonAsset : AssetWithSource
    {
        public float ScaleImport { get; set; } = 1f;
        public Vector3 PivotPosition { get; set; }
    }

    static class ModelAssetCompilers
    {
        /// <summary>The compiled model or skeleton keeps its source file and import settings.</summary>
        [ModuleInitializer]
        internal static void Register()
        {
            AssetCompiler.Register<ModelAsset>((item, asset) => new Model
            {
                Name = item.Location?.ToString(),
                Source = asset.Source?.FullPath,
                Scale = asset.ScaleImport,
                Pivot = asset.PivotPosition,
                MergeMeshes = asset.MergeMeshes,
            });
            AssetCompiler.Register<SkeletonAsset>((item, asset) => new Skeleton
            {
                Name = item.Location?.ToString(),
                Source = asset.Source?.FullPath,
                Scale = asset.ScaleImport,
                Pivot = asset.PivotPosition,
            });
        }
    }
}

namespace Stride.Rendering
{
    public partial class Model
    {
        /// <summary>The file the model was imported from.</summary>
        public string Source { get; set; }
        public float Scale { get; set; } = 1f;
        public Vector3 Pivot { get; set; }
        public bool MergeMeshes { get; set; }
    }

    /// <summary>The skeleton of a model: here the file it was imported from and the import settings.</summary>
    public partial class Skeleton : Core.ComponentBase
    {
        public string Source { get; set; }
        public float Scale { get; set; } = 1f;
        public Vector3 Pivot { get; set; }
    }
}
