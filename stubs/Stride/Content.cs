// Stand-in for the Stride engine's content manager (Stride.Core.Serialization.Contents): objects by URL with reference counts.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SkiaSharp;

namespace Stride.Core.Serialization.Contents
{
    /// <summary>
    /// Loads objects by URL and counts the references to each loaded one. Its storage is the objects saved into it
    /// and, when it has a content folder, the files there: a URL names a file by its path without the extension.
    /// </summary>
    public partial class ContentManager
    {
        static readonly string[] imageExtensions = { ".png", ".jpg", ".jpeg", ".bmp", ".gif", ".webp" };

        readonly Dictionary<string, object> saved = new Dictionary<string, object>();
        readonly Dictionary<string, Loaded> loaded = new Dictionary<string, Loaded>();

        sealed class Loaded
        {
            public object Value;
            public int References;
        }

        public ContentManager() { }
        public ContentManager(string rootFolder) => RootFolder = rootFolder;

        /// <summary>The content folder behind this manager; null when only saved objects back it.</summary>
        public string RootFolder { get; }

        /// <summary>Stores a compiled object at the URL; the next load of the URL that is not yet loaded gets it.</summary>
        public void Save(string url, object asset)
        {
            lock (saved) saved[url] = asset;
        }

        public bool Exists(string url)
        {
            lock (saved)
                if (saved.ContainsKey(url))
                    return true;
            return FindFile(url) != null;
        }

        public bool IsLoaded(string url)
        {
            lock (loaded) return url != null && loaded.ContainsKey(url);
        }

        /// <summary>Loads the object at the URL, or hands out the loaded one again, adding a reference either way.</summary>
        public T Load<T>(string url) where T : class
        {
            lock (loaded)
            {
                if (!loaded.TryGetValue(url, out var entry))
                    loaded[url] = entry = new Loaded { Value = Read(url, typeof(T)) };
                entry.References++;
                return (T)entry.Value;
            }
        }

        /// <summary>Removes one reference; the object is let go when none is left.</summary>
        public void Unload(string url)
        {
            lock (loaded)
            {
                if (!loaded.TryGetValue(url, out var entry))
                    throw new InvalidOperationException($"Content '{url}' is not loaded through this content manager.");
                if (--entry.References == 0)
                    loaded.Remove(url);
            }
        }

        public bool TryGetAssetUrl(object asset, out string url)
        {
            lock (loaded)
                url = loaded.FirstOrDefault(p => ReferenceEquals(p.Value.Value, asset)).Key;
            return url != null;
        }

        object Read(string url, Type type)
        {
            lock (saved)
                if (saved.TryGetValue(url, out var asset))
                    return asset;
            var file = FindFile(url) ?? throw new FileNotFoundException($"No content at '{url}'.", url);
            if (imageExtensions.Contains(Path.GetExtension(file).ToLowerInvariant()) && type.IsAssignableFrom(typeof(Graphics.Texture)))
            {
                using var codec = SKCodec.Create(file) ?? throw new InvalidDataException($"'{file}' is not an image.");
                return new Graphics.Texture(codec.Info.Width, codec.Info.Height, Graphics.PixelFormat.R8G8B8A8_UNorm_SRgb);
            }
            var result = Activator.CreateInstance(type);
            if (result is ComponentBase component)
                component.Name = url;
            return result;
        }

        string FindFile(string url)
        {
            if (RootFolder == null || string.IsNullOrEmpty(url))
                return null;
            var path = Path.Combine(RootFolder, url.Replace('/', Path.DirectorySeparatorChar));
            var folder = Path.GetDirectoryName(path);
            if (!Directory.Exists(folder))
                return null;
            return Directory.EnumerateFiles(folder, Path.GetFileName(path) + ".*").FirstOrDefault();
        }
    }
}
