/*
 * Checks the nodes that load textures from the game's content by URL. A PNG written into the test
 * folder is found by its URL without extension, a missing URL gives no texture, and disposing a
 * node unloads what it loaded. The generic node keeps its wrapper until the URL changes or reload
 * is set. An asset built under the same URL by the node's builder service is what the node returns
 * after one game tick, and it stays loaded in that builder's content manager until the node is
 * disposed.
 */
using System;
using System.IO;
using SkiaSharp;
using Stride.Core.Assets;
using Stride.Core.Assets.Compiler;
using Stride.Engine;
using Stride.Graphics;
using VL.Core;
using Xunit;
using _VL_Stride_Assets_Windows_.Stride.Assets;

namespace Tests
{
    public class AssetTests : GameTest
    {
        /// <summary>A texture asset the builder turns into a texture of the given size.</summary>
        sealed class SizedTextureAsset : Stride.Core.Assets.Asset
        {
            public int Size;
        }

        /// <summary>
        /// Registered once for the class, this compiler turns a SizedTextureAsset into a square
        /// texture of its Size. With Size 16 against a 64 by 32 PNG at the same URL, the returned
        /// width tells which source the node used.
        /// </summary>
        static AssetTests() => AssetCompiler.Register<SizedTextureAsset>((item, asset) => new Texture(asset.Size, asset.Size, PixelFormat.R8G8B8A8_UNorm));

        public AssetTests() : base("assets", contentInFolder: true) { }

        /// <summary>
        /// Writes a PNG of the given size at the URL plus ".png" under the test folder, creating
        /// subfolders such as Textures first; later checks look only at its dimensions.
        /// </summary>
        void WriteImage(string url, int width, int height)
        {
            var path = Path.Combine(folder, url + ".png");
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using var bitmap = new SKBitmap(width, height);
            using var data = bitmap.Encode(SKEncodedImageFormat.Png, 100);
            File.WriteAllBytes(path, data.ToArray());
        }

        [Fact]
        public void ATextureUrlGivesTheTextureOfTheContentFolderAndAMissingUrlNone()
        {
            WriteImage("Textures/Brick", 64, 32);
            var node = AssetTexture_P.Create(NodeContext.CurrentRoot);
            node.Update("Textures/Brick", false, out var texture, out var exists);
            Assert.True(exists);
            Assert.Equal((64, 32), (texture.Width, texture.Height));
            node.Dispose();
            // After Dispose the game's content no longer holds the URL, so the node gives back
            // what it loaded.
            Assert.False(game.Content.IsLoaded("Textures/Brick"));

            node = AssetTexture_P.Create(NodeContext.CurrentRoot);
            node.Update("Textures/Missing", false, out texture, out exists);
            Assert.False(exists);
            Assert.Null(texture);
            node.Dispose();
        }

        [Fact]
        public void TheWrapperIsKeptUntilTheUrlChangesOrReloadIsSet()
        {
            WriteImage("A", 4, 4);
            WriteImage("B", 8, 8);
            var node = Asset_P<Texture>.Create(NodeContext.CurrentRoot);
            node.Update<_VL_Stride_Assets_Windows_.__AdaptiveImplementations__OpwXTKxodpcLMuzoaGSQfF>("A", false, out var texture, out _, out _);
            var first = node.Current_Value;
            node.Update<_VL_Stride_Assets_Windows_.__AdaptiveImplementations__OpwXTKxodpcLMuzoaGSQfF>("A", false, out _, out _, out _);
            // A second Update with the same URL and reload false returns the very same wrapper
            // object.
            Assert.Same(first, node.Current_Value);

            // Reload true builds a new wrapper even for an unchanged URL; the file is still 4
            // wide.
            node.Update<_VL_Stride_Assets_Windows_.__AdaptiveImplementations__OpwXTKxodpcLMuzoaGSQfF>("A", true, out var reloaded, out _, out _);
            Assert.NotSame(first, node.Current_Value);
            Assert.Equal(4, reloaded.Width);

            node.Update<_VL_Stride_Assets_Windows_.__AdaptiveImplementations__OpwXTKxodpcLMuzoaGSQfF>("B", false, out var other, out _, out _);
            Assert.Equal(8, other.Width);
            ((IDisposable)node).Dispose();
        }

        [Fact]
        public void AnAssetBuiltByTheServiceComesBeforeTheGamesAndDisposeUnloadsIt()
        {
            WriteImage("Textures/Brick", 64, 32);
            var node = AssetTexture_P.Create(NodeContext.CurrentRoot);
            // The builder is taken from the node's own __p_NpdmOFmTuxDOOZ76MplGXS field.
            var service = node.__p_NpdmOFmTuxDOOZ76MplGXS.Builder;
            service.GetContentLoader(out var loader);
            service.BuildAsync(true, new[] { new AssetItem("Textures/Brick", new SizedTextureAsset { Size = 16 }) });
            // One game tick runs between starting the build and the node's first Update.
            game.Tick();

            node.Update("Textures/Brick", false, out var texture, out var exists);
            Assert.True(exists);
            // Width 16 rather than 64 shows the built asset was returned instead of the PNG on
            // disk.
            Assert.Equal(16, texture.Width);
            Assert.True(loader.ContentManager.IsLoaded("Textures/Brick"));

            node.Dispose();
            Assert.False(loader.ContentManager.IsLoaded("Textures/Brick"));
        }
    }
}
