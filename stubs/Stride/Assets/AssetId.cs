// Stand-in for the Stride asset system's asset id (Stride.Core.Assets.AssetId): the unique id of an asset, a Guid.
using System;

namespace Stride.Core.Assets
{
    public partial struct AssetId : IEquatable<AssetId>
    {
        public static readonly AssetId Empty = new AssetId(Guid.Empty);

        readonly Guid guid;

        public AssetId(Guid guid) => this.guid = guid;
        public AssetId(string guid) => this.guid = Guid.Parse(guid);

        public static AssetId New() => new AssetId(Guid.NewGuid());

        public static bool TryParse(string input, out AssetId result)
        {
            var parsed = Guid.TryParse(input, out var guid);
            result = new AssetId(guid);
            return parsed;
        }

        public static explicit operator Guid(AssetId id) => id.guid;

        public bool Equals(AssetId other) => guid.Equals(other.guid);
        public override bool Equals(object obj) => obj is AssetId other && Equals(other);
        public override int GetHashCode() => guid.GetHashCode();
        public static bool operator ==(AssetId left, AssetId right) => left.Equals(right);
        public static bool operator !=(AssetId left, AssetId right) => !left.Equals(right);
        public override string ToString() => guid.ToString();
    }
}
