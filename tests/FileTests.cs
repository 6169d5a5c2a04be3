/*
 * Checks the nodes that turn a file on disk into an asset: a model, a skeleton, normal map and
 * grayscale textures, and an asset file that points at its source. A node's first Update starts a
 * background build and reports loading with no output; after one game tick the next Update returns
 * the result, carrying the import settings passed in. The URL follows the file and its settings,
 * so a second node with the same inputs gets the loaded asset at once, while other settings start
 * a new build. Reload rebuilds from the file as it is now, a missing file builds nothing, and
 * disposing a node unloads its URL.
 */
using System;
using System.IO;
using SkiaSharp;
using Stride.Core.Mathematics;
using Stride.Engine;
using Stride.Graphics;
using Stride.Rendering;
using VL.Core;
using Xunit;
using _VL_Stride_Assets_Windows_;
using _VL_Stride_Assets_Windows_.Stride.Assets;

namespace Tests
{
    public class FileTests : GameTest
    {
        public FileTests() : base("files") { }

        /// <summary>
        /// Writes text to a file under the test folder, creating its folders, and returns the full
        /// path that the nodes take.
        /// </summary>
        string Write(string name, string text)
        {
            var path = Path.Combine(folder, name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
            return path;
        }

        /// <summary>
        /// Writes a PNG of the given size the same way; the tests look only at its dimensions.
        /// </summary>
        string WriteImage(string name, int width, int height)
        {
            var path = Path.Combine(folder, name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using var bitmap = new SKBitmap(width, height);
            using var data = bitmap.Encode(SKEncodedImageFormat.Png, 100);
            File.WriteAllBytes(path, data.ToArray());
            return path;
        }

        [Fact]
        public void AModelFileIsBuiltInTheBackgroundWithItsImportSettings()
        {
            // A minimal OBJ: three vertices and one triangle face.
            var path = Write("cube.obj", "v 0 0 0\nv 1 0 0\nv 0 1 0\nf 1 2 3\n");
            var node = FileModel_P.Create(NodeContext.CurrentRoot);
            // Inputs are path, scale 0.5, pivot (0, 1, 0), merge meshes true and reload false;
            // after the tick they are matched against Source, Scale, Pivot and MergeMeshes.
            node.Update(path, 0.5f, new Vector3(0, 1, 0), true, false, out var model, out var loading, out var alreadyLoaded, out var url);
            Assert.Null(model);
            Assert.True(loading);
            Assert.False(alreadyLoaded);

            // One tick lets the background build finish before the next Update.
            game.Tick();
            node.Update(path, 0.5f, new Vector3(0, 1, 0), true, false, out model, out loading, out _, out _);
            Assert.False(loading);
            Assert.Equal((path, 0.5f, new Vector3(0, 1, 0), true), (model.Source, model.Scale, model.Pivot, model.MergeMeshes));

            // A service node is created only to hand out the builder and is disposed at once; the
            // builder is still used afterwards.
            GetAssetBuilderService_P.Create(NodeContext.CurrentRoot).Update(out var builder).Dispose();
            builder.GetContentLoader(out var loader);
            // The model's URL is loaded in the builder's content manager while the node lives, and
            // the node's Dispose unloads it.
            Assert.True(loader.ContentManager.IsLoaded(url));
            node.Dispose();
            Assert.False(loader.ContentManager.IsLoaded(url));
        }

        [Fact]
        public void ASkeletonFileIsBuiltWithItsImportSettings()
        {
            // The file holds placeholder text, not real FBX data; the test checks only that Source
            // and Scale reach the skeleton.
            var path = Write("rig.fbx", "skeleton placeholder");
            var node = FileSkeleton_P.Create(NodeContext.CurrentRoot);
            node.Update(path, 2f, Vector3.Zero, false, out _, out var loading, out _);
            Assert.True(loading);
            game.Tick();
            node.Update(path, 2f, Vector3.Zero, false, out var skeleton, out loading, out _);
            Assert.False(loading);
            Assert.Equal((path, 2f), (skeleton.Source, skeleton.Scale));
            node.Dispose();
        }

        [Fact]
        public void ATextureFileIsBuiltAtTheImagesSizeAsItsTextureType()
        {
            var path = WriteImage("bump.png", 48, 24);
            var node = FileTextureNormalMap_P.Create(NodeContext.CurrentRoot);
            // This first Update only starts the build; its outputs are dropped.
            node.Update(path, true, true, false, false, out _, out _, out _, out _);
            game.Tick();
            node.Update(path, true, true, false, false, out var texture, out var loading, out _, out _);
            Assert.False(loading);
            // The texture takes the PNG's 48 by 24 size; its type is a normal map with InvertY
            // set, and it is not compressed.
            Assert.Equal((48, 24), (texture.Width, texture.Height));
            Assert.True(Assert.IsType<Stride.Assets.Textures.NormapMapTextureType>(texture.Type).InvertY);
            Assert.False(texture.Compressed);
            node.Dispose();
        }

        [Fact]
        public void AnAssetFileIsReadAndItsSourceBuiltRelativeToIt()
        {
            WriteImage("Resources/brick.png", 16, 8);
            // The asset file names its source relative to itself; the built texture's Source is
            // that path resolved against the file's folder, as asserted below.
            var path = Write("Brick.sdtex", "!Texture\nId: 1b2f1c9e-5c1a-4b0e-9a55-0f3a4d2b7c11\nTags: []\nSource: !file Resources/brick.png\nType: !ColorTextureType\n    UseSRgbSampling: true\n");
            var node = LoadAssetFile_P<Texture>.Create(NodeContext.CurrentRoot);
            node.Update<__AdaptiveImplementations__OpwXTKxodpcLMuzoaGSQfF>(path, false, out _, out var loading, out _);
            Assert.True(loading);
            game.Tick();
            node.Update<__AdaptiveImplementations__OpwXTKxodpcLMuzoaGSQfF>(path, false, out var texture, out loading, out _);
            Assert.False(loading);
            Assert.Equal((16, 8), (texture.Width, texture.Height));
            Assert.Equal(Path.Combine(folder, "Resources", "brick.png"), texture.Source);
            node.Dispose();
        }

        [Fact]
        public void TheUrlFollowsFileAndSettingsAndASecondNodeOnTheSameGetsTheLoadedAsset()
        {
            var path = Write("cube.obj", "v 0 0 0\n");
            var first = FileModel_P.Create(NodeContext.CurrentRoot);
            first.Update(path, 1f, Vector3.Zero, true, false, out _, out _, out _, out var url);
            game.Tick();
            first.Update(path, 1f, Vector3.Zero, true, false, out var model, out _, out _, out _);

            var second = FileModel_P.Create(NodeContext.CurrentRoot);
            // The second node gets the same URL, reports it already loaded and not loading, and
            // returns the first node's very model on its first Update, with no tick in between.
            second.Update(path, 1f, Vector3.Zero, true, false, out var shared, out var loading, out var alreadyLoaded, out var sameUrl);
            Assert.Equal(url, sameUrl);
            Assert.True(alreadyLoaded);
            Assert.False(loading);
            Assert.Same(model, shared);

            var third = FileModel_P.Create(NodeContext.CurrentRoot);
            // Scale 2 instead of 1 gives a different URL, so nothing is loaded yet and the model
            // stays null while the new build runs.
            third.Update(path, 2f, Vector3.Zero, true, false, out var other, out loading, out alreadyLoaded, out var otherUrl);
            Assert.NotEqual(url, otherUrl);
            Assert.False(alreadyLoaded);
            Assert.True(loading);
            Assert.Null(other);
            foreach (var node in new IDisposable[] { first, second, third })
                node.Dispose();
        }

        [Fact]
        public void ReloadRebuildsTheFileAsItIsNow()
        {
            var path = WriteImage("gray.png", 4, 4);
            var node = FileTextureGrayscale_P.Create(NodeContext.CurrentRoot);
            node.Update(path, true, false, false, out _, out _, out _, out _);
            game.Tick();
            node.Update(path, true, false, false, out var texture, out _, out _, out _);
            Assert.Equal(4, texture.Width);

            // The file is overwritten with an 8 by 8 image.
            WriteImage("gray.png", 8, 8);
            node.Update(path, true, false, false, out texture, out _, out _, out _);
            // Without reload the node keeps returning the 4 wide texture built before.
            Assert.Equal(4, texture.Width);
            // Reload true starts a rebuild: loading is true while alreadyLoaded stays true, since
            // the old texture is still loaded.
            node.Update(path, true, false, true, out _, out var loading, out var alreadyLoaded, out _);
            Assert.True(loading);
            Assert.True(alreadyLoaded);
            game.Tick();
            node.Update(path, true, false, false, out texture, out loading, out _, out _);
            Assert.False(loading);
            // After the tick the rebuilt texture has the file's new width.
            Assert.Equal(8, texture.Width);
            node.Dispose();
        }

        [Fact]
        public void AMissingFileBuildsNothing()
        {
            // No file is written at this path.
            var path = Path.Combine(folder, "missing.obj");
            var node = FileModel_P.Create(NodeContext.CurrentRoot);
            node.Update(path, 1f, Vector3.Zero, true, false, out var model, out var loading, out _, out var url);
            // For a missing file the node never reports loading; after a tick there is still no
            // model, and the builder's content holds nothing under its URL.
            Assert.False(loading);
            game.Tick();
            node.Update(path, 1f, Vector3.Zero, true, false, out model, out loading, out _, out _);
            Assert.Null(model);
            Assert.False(loading);
            GetAssetBuilderService_P.Create(NodeContext.CurrentRoot).Update(out var builder).Dispose();
            builder.GetContentLoader(out var loader);
            Assert.False(loader.ContentManager.Exists(url));
            node.Dispose();
        }
    }
}
