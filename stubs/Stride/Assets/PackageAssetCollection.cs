// Stand-in for the Stride asset system's asset collection of a package (Stride.Core.Assets.PackageAssetCollection, Package.Assets).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Stride.Core.IO;

namespace Stride.Core.Assets
{
    public partial class Package
    {
        PackageAssetCollection assets;

        /// <summary>The asset items of the package.</summary>
        public PackageAssetCollection Assets => assets ??= new PackageAssetCollection(this);
    }

    /// <summary>The asset items of one package, at most one per location.</summary>
    public partial class PackageAssetCollection : ICollection<AssetItem>
    {
        readonly List<AssetItem> items = new List<AssetItem>();

        public PackageAssetCollection(Package package) => Package = package;

        public Package Package { get; }

        public int Count => items.Count;
        public bool IsReadOnly => false;

        /// <summary>The item at the location, or null.</summary>
        public AssetItem Find(UFile location) => location == null ? null : items.FirstOrDefault(i => Equals(i.Location, location));

        /// <summary>Adds the item; an item already at its location is replaced.</summary>
        public void Add(AssetItem item)
        {
            if (item == null)
                throw new ArgumentNullException(nameof(item));
            Remove(Find(item.Location));
            items.Add(item);
            item.Package = Package;
        }

        /// <summary>Removes the item; false when it is null or not held.</summary>
        public bool Remove(AssetItem item)
        {
            if (item == null || !items.Remove(item))
                return false;
            item.Package = null;
            return true;
        }

        public bool Contains(AssetItem item) => items.Contains(item);
        public void Clear()
        {
            foreach (var item in items)
                item.Package = null;
            items.Clear();
        }
        public void CopyTo(AssetItem[] array, int arrayIndex) => items.CopyTo(array, arrayIndex);
        public IEnumerator<AssetItem> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
