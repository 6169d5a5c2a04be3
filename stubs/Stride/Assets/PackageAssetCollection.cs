// Stand-in for the Stride asset system's asset collection (Stride.Core.Assets.PackageAssetCollection): the asset items of a package, by location.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Stride.Core.IO;

namespace Stride.Core.Assets
{
    public partial class PackageAssetCollection : IReadOnlyCollection<AssetItem>
    {
        readonly List<AssetItem> items = new List<AssetItem>();

        public PackageAssetCollection(Package package) => Package = package;

        /// <summary>The package the items belong to.</summary>
        public Package Package { get; }

        public int Count
        {
            get { lock (items) return items.Count; }
        }

        public void Add(AssetItem item)
        {
            lock (items) items.Add(item);
        }

        /// <summary>Takes the item out; false when it is not held (or null).</summary>
        public bool Remove(AssetItem item)
        {
            lock (items) return item != null && items.Remove(item);
        }

        /// <summary>The item at the location, or null.</summary>
        public AssetItem Find(UFile location)
        {
            lock (items) return items.FirstOrDefault(item => Equals(item.Location, location));
        }

        public IEnumerator<AssetItem> GetEnumerator()
        {
            lock (items) return items.ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
