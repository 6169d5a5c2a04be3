using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO.MemoryMappedFiles;
using System.Text;

namespace VL.Stride.Spout
{
    /// <summary>
    /// Publishes a shared texture under a name the way Spout senders do, over named shared memory:
    /// the sender's own 280-byte block named after it (share handle, width, height, DXGI format,
    /// usage, 256-byte description, partner id; each number a little-endian uint32), its name in
    /// the "SpoutSenderNames" list of 256-byte slots and, when no sender is active, in
    /// "ActiveSenderName". Dispose takes all of it back.
    /// </summary>
    public sealed class SpoutSender : IDisposable
    {
        public const string SenderNamesMap = "SpoutSenderNames";
        public const string ActiveSenderMap = "ActiveSenderName";
        public const int NameLength = 256;
        public const int MaxSenders = 10;
        public const int InfoLength = 280;

        readonly string name;
        readonly global::Stride.Graphics.Texture texture;
        MemoryMappedFile info, names, active;

        public SpoutSender(string name, global::Stride.Graphics.Texture sharedTexture)
        {
            this.name = name;
            texture = sharedTexture;
        }

        public void Initialize()
        {
            info = MemoryMappedFile.CreateOrOpen(name, InfoLength);
            using (var view = info.CreateViewAccessor())
                view.WriteArray(0, GetInfo(), 0, InfoLength);

            names = MemoryMappedFile.CreateOrOpen(SenderNamesMap, MaxSenders * NameLength);
            var senders = ReadNames(names, MaxSenders);
            if (!senders.Contains(name))
            {
                if (senders.Count == MaxSenders)
                    throw new InvalidOperationException($"There are already {MaxSenders} Spout senders.");
                senders.Add(name);
                WriteNames(names, senders, MaxSenders);
            }

            active = MemoryMappedFile.CreateOrOpen(ActiveSenderMap, NameLength);
            if (ReadNames(active, 1).Count == 0)
                WriteNames(active, new List<string> { name }, 1);
        }

        byte[] GetInfo()
        {
            var bytes = new byte[InfoLength];
            var span = bytes.AsSpan();
            BinaryPrimitives.WriteUInt32LittleEndian(span.Slice(0), unchecked((uint)(long)texture.SharedHandle));
            BinaryPrimitives.WriteUInt32LittleEndian(span.Slice(4), (uint)texture.Width);
            BinaryPrimitives.WriteUInt32LittleEndian(span.Slice(8), (uint)texture.Height);
            BinaryPrimitives.WriteUInt32LittleEndian(span.Slice(12), (uint)texture.Format);
            // The usage (at 16) stays 0, the default usage; the description (20..276) stays empty
            // and the partner id (at 276) stays 0.
            return bytes;
        }

        /// <summary>The names in the slots up to the first empty one.</summary>
        static List<string> ReadNames(MemoryMappedFile map, int slots)
        {
            var result = new List<string>();
            var slot = new byte[NameLength];
            using var view = map.CreateViewAccessor(0, slots * NameLength);
            for (int i = 0; i < slots; i++)
            {
                view.ReadArray(i * NameLength, slot, 0, NameLength);
                var length = Array.IndexOf(slot, (byte)0);
                if (length == 0)
                    break;
                result.Add(Encoding.ASCII.GetString(slot, 0, length < 0 ? NameLength : length));
            }
            return result;
        }

        /// <summary>Writes the names into consecutive slots, each zero-terminated, and empties the rest.</summary>
        static void WriteNames(MemoryMappedFile map, List<string> senders, int slots)
        {
            var bytes = new byte[slots * NameLength];
            for (int i = 0; i < senders.Count; i++)
                Encoding.ASCII.GetBytes(senders[i], 0, Math.Min(senders[i].Length, NameLength - 1), bytes, i * NameLength);
            using var view = map.CreateViewAccessor(0, bytes.Length);
            view.WriteArray(0, bytes, 0, bytes.Length);
        }

        public void Dispose()
        {
            if (names != null)
            {
                var senders = ReadNames(names, MaxSenders);
                if (senders.Remove(name))
                    WriteNames(names, senders, MaxSenders);
            }
            if (active != null && ReadNames(active, 1).Contains(name))
                WriteNames(active, new List<string>(), 1);
            info?.Dispose();
            names?.Dispose();
            active?.Dispose();
            info = names = active = null;
        }
    }
}
