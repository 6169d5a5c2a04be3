using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Subjects;
using Stride.Core.Assets;
using Stride.Core.Assets.Compiler;
using Stride.Core.Diagnostics;
using Stride.Core.Serialization.Contents;
using Stride.Engine;

namespace VL.Stride.Assets
{
    /// <summary>
    /// Builds asset items at runtime and loads the results into its own content manager. It keeps one wrapper per
    /// requested or built URL, fills it when the asset at that URL is built and reports each built asset.
    /// </summary>
    public sealed class RuntimeContentLoader : IDisposable
    {
        /// <summary>An asset that was built and (re)loaded: the item and the wrapper of its URL.</summary>
        public sealed class ReloadingAsset
        {
            public ReloadingAsset(AssetItem assetItem, AssetWrapperBase wrapper)
            {
                AssetItem = assetItem;
                Wrapper = wrapper;
            }

            public AssetItem AssetItem { get; }
            public AssetWrapperBase Wrapper { get; }
            public string Url => AssetItem.Location?.ToString();
        }

        readonly Logger logger;
        readonly Dictionary<string, AssetWrapperBase> wrappers = new Dictionary<string, AssetWrapperBase>();
        readonly Subject<Tuple<ReloadingAsset, object>> assetBuilt = new Subject<Tuple<ReloadingAsset, object>>();

        public RuntimeContentLoader(Logger logger, Game game)
        {
            this.logger = logger;
            Game = game;
            ContentManager = new ContentManager();
        }

        public Game Game { get; }

        /// <summary>Holds the built assets by URL.</summary>
        public ContentManager ContentManager { get; }

        /// <summary>Each built asset with its loaded object (null when the build failed).</summary>
        public IObservable<Tuple<ReloadingAsset, object>> OnAssetBuilt => assetBuilt;

        /// <summary>The requested URLs with their wrappers.</summary>
        public IReadOnlyCollection<KeyValuePair<string, AssetWrapperBase>> AllAssets
        {
            get { lock (wrappers) return wrappers.ToArray(); }
        }

        /// <summary>The wrapper of the URL, made when the URL was not requested before (or was requested as another type).</summary>
        public AssetWrapper<T> GetOrCreateWrapper<T>(string url, out bool existed) where T : class
        {
            lock (wrappers)
            {
                existed = wrappers.TryGetValue(url, out var wrapper);
                if (wrapper is AssetWrapper<T> typed)
                    return typed;
                typed = new AssetWrapper<T> { Name = url };
                if (existed)
                    typed.SetAssetObject(wrapper.AssetObject);
                wrappers[url] = typed;
                return typed;
            }
        }

        /// <summary>Marks the wrapper of the URL as loading, when the URL is requested.</summary>
        public void SetLoading(string url)
        {
            lock (wrappers)
                if (url != null && wrappers.TryGetValue(url, out var wrapper))
                    wrapper.Loading = true;
        }

        /// <summary>Loads the object stored at the URL afresh into its wrapper.</summary>
        public void Reload(string url)
        {
            AssetWrapperBase wrapper;
            lock (wrappers)
                wrappers.TryGetValue(url, out wrapper);
            if (wrapper != null && ContentManager.Exists(url))
                wrapper.SetAssetObject(LoadAfresh(url));
        }

        /// <summary>Compiles each item, stores and loads the result at its location, fills the URL's wrapper and reports it.</summary>
        public void BuildAndReload(IEnumerable<AssetItem> items)
        {
            foreach (var item in items)
            {
                var url = item.Location.ToString();
                var compiled = AssetCompiler.Compile(item, logger);
                object loaded = null;
                if (compiled != null)
                {
                    ContentManager.Save(url, compiled);
                    loaded = LoadAfresh(url);
                    logger?.Debug($"Built {item}.");
                }
                AssetWrapperBase wrapper;
                lock (wrappers)
                    if (!wrappers.TryGetValue(url, out wrapper))
                        wrappers[url] = wrapper = new AssetWrapper<object> { Name = url };
                wrapper.SetAssetObject(loaded);
                assetBuilt.OnNext(Tuple.Create(new ReloadingAsset(item, wrapper), loaded));
            }
        }

        /// <summary>Unloads the URL if loaded and forgets its wrapper.</summary>
        public void UnloadAsset(string url)
        {
            if (ContentManager.IsLoaded(url))
                ContentManager.Unload(url);
            lock (wrappers)
                wrappers.Remove(url);
        }

        object LoadAfresh(string url)
        {
            if (ContentManager.IsLoaded(url))
                ContentManager.Unload(url);
            return ContentManager.Load<object>(url);
        }

        public void Dispose()
        {
            assetBuilt.OnCompleted();
            assetBuilt.Dispose();
            lock (wrappers)
                wrappers.Clear();
        }
    }
}
