using Stride.Core.Serialization.Contents;
using VL.Stride.Assets;

namespace _VL_Stride_Assets_Windows_.Stride.Assets
{
    public static partial class _Operations_
    {
        /// <summary>
        /// The wrapper the service's content loader keeps for the URL (made on the first request) and whether the URL
        /// was requested before. An explicit Reload loads what is stored at the URL afresh into the wrapper.
        /// </summary>
        public static void TryLoadExisting<T, AdM>(AssetBuilderService_C Service, string Url, bool Reload, out AssetWrapper<T> Wrapper, out bool Already_Loaded)
            where T : class where AdM : struct, _CoreLibBasics_.Primitive.IAdaptiveCreateDefault<T>
        {
            Service.GetContentLoader(out var loader);
            Wrapper = loader.GetOrCreateWrapper<T>(Url, out Already_Loaded);
            if (Reload && Already_Loaded)
                loader.Reload(Url);
        }

        /// <summary>Unloads the URL from the content manager when it is loaded there.</summary>
        public static void UnloadFromContent(ContentManager Content, string Url)
        {
            if (Content != null && Content.IsLoaded(Url))
                Content.Unload(Url);
        }

        /// <summary>Unloads the URL from the service's content loader, if it holds it, and forgets its wrapper.</summary>
        public static void SafeUnloadAsset(AssetBuilderService_C Service, string Url, out AssetBuilderService_C Output)
        {
            Output = Service.GetContentLoader(out var loader);
            loader?.UnloadAsset(Url);
        }
    }
}

namespace _VL_Stride_Assets_Windows_.Stride.Assets.Asset
{
    public static partial class _Operations_
    {
        /// <summary>
        /// The builder's wrapper when it holds the asset or is building it; else a wrapper of the asset loaded from
        /// the game's content, when the game has the URL; else the builder's (empty) wrapper, or the game value when
        /// there is no builder wrapper.
        /// </summary>
        public static void TryLoadFromGame<T>(ContentManager Game, AssetWrapper<T> From_Builder, string Url, AssetWrapper<T> Game_Value, out AssetWrapper<T> Output) where T : class
        {
            if (From_Builder != null && (From_Builder.Exists || From_Builder.Loading))
            {
                Output = From_Builder;
                return;
            }
            if (Game != null && !string.IsNullOrEmpty(Url) && Game.Exists(Url))
            {
                Output = new AssetWrapper<T> { Name = Url };
                Output.SetAssetObject(Game.Load<T>(Url));
                return;
            }
            Output = From_Builder ?? Game_Value;
        }
    }
}
