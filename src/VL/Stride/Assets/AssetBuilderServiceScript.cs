using System.Collections.Concurrent;
using System.Collections.Generic;
using Stride.Core.Assets;
using Stride.Engine;

namespace VL.Stride.Assets
{
    /// <summary>A game script that builds the asset items pushed to it, once per frame, through the content loader.</summary>
    public class AssetBuilderServiceScript : SyncScript
    {
        readonly ConcurrentQueue<AssetItem> work = new ConcurrentQueue<AssetItem>();

        public RuntimeContentLoader ContentLoader { get; set; }

        /// <summary>Queues the items for the next frame; the wrappers of their URLs show them as loading.</summary>
        public void PushWork(IEnumerable<AssetItem> items)
        {
            foreach (var item in items)
            {
                ContentLoader?.SetLoading(item.Location?.ToString());
                work.Enqueue(item);
            }
        }

        public override void Update()
        {
            var loader = ContentLoader;
            if (loader == null || work.IsEmpty)
                return;
            var items = new List<AssetItem>();
            while (work.TryDequeue(out var item))
                items.Add(item);
            loader.BuildAndReload(items);
        }
    }
}
