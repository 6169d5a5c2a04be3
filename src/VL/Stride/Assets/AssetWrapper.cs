using System;

namespace VL.Stride.Assets
{
    /// <summary>
    /// The slot of one requested asset URL. Whoever requested the URL keeps the wrapper and reads it each frame;
    /// the content loader fills it when the asset is built or loaded.
    /// </summary>
    public abstract class AssetWrapperBase
    {
        /// <summary>The name the asset is shown under.</summary>
        public string Name { get; set; }

        /// <summary>Whether an asset object is held.</summary>
        public bool Exists { get; protected set; }

        /// <summary>Whether a build of the asset is on its way.</summary>
        public bool Loading { get; set; }

        /// <summary>The held asset object, untyped.</summary>
        public abstract object AssetObject { get; }

        /// <summary>Holds the object (null: none), ending the loading.</summary>
        public abstract void SetAssetObject(object asset);

        public override string ToString() => $"{Name}: {(Exists ? AssetObject : "none")}{(Loading ? " (loading)" : "")}";
    }

    /// <summary>The slot of one requested asset URL holding an asset of type T.</summary>
    public class AssetWrapper<T> : AssetWrapperBase where T : class
    {
        T asset;

        public T Asset => asset;

        public override object AssetObject => asset;

        public override void SetAssetObject(object asset)
        {
            this.asset = asset as T;
            Exists = this.asset != null;
            Loading = false;
        }

        public void GetValues(out T asset, out bool exists, out bool loading)
        {
            asset = this.asset;
            exists = Exists;
            loading = Loading;
        }
    }
}
