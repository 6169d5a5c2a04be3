/*
 * Builds a small project in the temporary folder from GameTest, with a PNG texture and an OBJ
 * model plus one asset file for each, then drives the project nodes against it. AddProject creates
 * an ExistingProject_C node, adds the folder to it and hands back the asset collection, and
 * SessionOf reaches the package session through the node's builder. The tests pass that collection
 * to the info, load, list and unload nodes. They tick the game once so that requested loads
 * finish, then check listing order, built content, how many projects the session holds and which
 * URLs the content manager has loaded.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Stride.Core.Assets;
using Stride.Engine;
using Stride.Graphics;
using Stride.Rendering;
using VL.Core;
using Xunit;
using _VL_Stride_Assets_Windows_;
using _VL_Stride_Assets_Windows_.Stride.Assets;

namespace Tests
{
    public class ProjectTests : GameTest
    {
        /// <summary>
        /// Each asset file gets a fresh Guid as its Id, which the info node's id output is checked
        /// against.
        /// </summary>
        public ProjectTests() : base("project")
        {
            // A project of two asset files: a texture made from an image and a model made from a mesh file.
            Directory.CreateDirectory(Path.Combine(folder, "Models"));
            // The PNG is 8 pixels wide, which is the Width the built texture is expected to have.
            using (var bitmap = new SkiaSharp.SKBitmap(8, 4))
            using (var data = bitmap.Encode(SkiaSharp.SKEncodedImageFormat.Png, 100))
                File.WriteAllBytes(Path.Combine(folder, "brick.png"), data.ToArray());
            File.WriteAllText(Path.Combine(folder, "Models", "box.obj"), "v 0 0 0\n");
            File.WriteAllText(Path.Combine(folder, "Brick.sdtex"), $"!Texture\nId: {Guid.NewGuid()}\nSource: !file brick.png\n");
            // The Box asset sits in Models, so its location is expected as "Models/Box", with a
            // forward slash.
            File.WriteAllText(Path.Combine(folder, "Models", "Box.sdm3d"), $"!Model\nId: {Guid.NewGuid()}\nSource: !file box.obj\n");
        }

        static PackageSession SessionOf(ExistingProject_C node)
        {
            // The runtime package is discarded; only the session is returned.
            node.Builder.GetRuntimePackage(out _, out var session);
            return session;
        }

        /// <summary>
        /// The node is updated once before the folder is added, and true is passed, which the tests
        /// expect to give a loaded project.
        /// </summary>
        ExistingProject_C AddProject(out PackageAssetCollection assets)
        {
            var node = ExistingProject_C.Create(NodeContext.CurrentRoot).Update();
            node.AddProject(true, folder, out assets);
            return node;
        }

        [Fact]
        public void TheProjectsAssetsAreListedAndBuilt()
        {
            var project = AddProject(out var assets);
            var info = AssetItemInfo_P.Create(NodeContext.CurrentRoot);
            // Select is lazy, so info.Update and the assertions inside it run only when ToArray
            // enumerates below.
            var locations = assets.Select(item =>
            {
                info.Update(item, out var asset, out var isDirty, out _, out var location, out var id, out _, out _, out _, out _);
                Assert.True(isDirty);
                Assert.Equal(asset.Id, id);
                return location.ToString();
            });
            Assert.Equal(new[] { "Brick", "Models/Box" }, locations.ToArray());

            var load = LoadProjectAssets_P<object>.Create(NodeContext.CurrentRoot);
            // Returns one URL, one loading flag and one content observable per asset, indexed in
            // listing order.
            load.Update<PackageAssetCollection, __AdaptiveImplementations__OpwXTKxodpcLMuzoaGSQfF>(assets, null, out var urls, out var isLoading, out var content);
            var built = new object[2];
            using var first = content[0].Subscribe(value => built[0] = value);
            using var second = content[1].Subscribe(value => built[1] = value);
            // Loads stay pending until a single game tick completes both of them.
            Assert.All(isLoading, flag => Assert.True(flag.Data));
            game.Tick();
            Assert.All(isLoading, flag => Assert.False(flag.Data));
            Assert.Equal(8, Assert.IsType<Texture>(built[0]).Width);
            Assert.EndsWith("box.obj", Assert.IsType<Model>(built[1]).Source);

            ListAssets_P.Create(NodeContext.CurrentRoot).Update(out _, out var requested);
            // The requested URLs are sorted ordinally, so the URLs from the load node are expected
            // in that same order.
            Assert.Equal(urls, requested.Select(pair => pair.Key).OrderBy(url => url, StringComparer.Ordinal));
            ((IDisposable)load).Dispose();
            // After the load node is disposed, nothing is requested any more.
            ListAssets_P.Create(NodeContext.CurrentRoot).Update(out _, out requested);
            Assert.Empty(requested);
            ((IDisposable)project).Dispose();
        }

        [Fact]
        public void AddingAgainKeepsOneProjectOfTheFileAndDisposingRemovesIt()
        {
            var node = AddProject(out _);
            // Adding the same folder again, and then through a second node, still leaves one
            // project in the session, and that project belongs to the latest node.
            node.AddProject(true, folder, out _);
            var other = AddProject(out var assets);
            var session = SessionOf(node);
            Assert.Same(other.Project, Assert.Single(session.Projects));
            Assert.Equal(2, assets.Count);

            // Passing false does not remove the project from the session; only disposing its node
            // empties the session.
            node.AddProject(false, folder, out _);
            Assert.Same(other.Project, Assert.Single(session.Projects));
            ((IDisposable)other).Dispose();
            Assert.Empty(session.Projects);
            ((IDisposable)node).Dispose();
        }

        [Fact]
        public void WithNoProjectLoadedTheAssetsAreEmpty()
        {
            var node = ExistingProject_C.Create(NodeContext.CurrentRoot).Update();
            node.AddProject(false, folder, out var assets);
            Assert.Empty(assets);
            // A folder that does not exist leaves Project null and the assets empty.
            node.AddProject(true, Path.Combine(folder, "missing"), out assets);
            Assert.Null(node.Project);
            Assert.Empty(assets);
            ((IDisposable)node).Dispose();
        }

        [Fact]
        public void AnAssetNoLongerInTheProjectIsUnloadedAndDisposingTheLoadedOnesUnloadsAll()
        {
            var project = AddProject(out var assets);
            var load = LoadProjectAssets_P<object>.Create(NodeContext.CurrentRoot);
            load.Update<PackageAssetCollection, __AdaptiveImplementations__OpwXTKxodpcLMuzoaGSQfF>(assets, null, out var urls, out _, out _);
            game.Tick();
            project.Builder.GetContentLoader(out var loader);
            Assert.True(loader.ContentManager.IsLoaded("Models/Box"));

            File.Delete(Path.Combine(folder, "Models", "Box.sdm3d"));
            // Re-adding the folder after deleting Box.sdm3d gives a collection without Box. Paired
            // with the old URLs, the unload node then drops only Box and keeps Brick.
            project.AddProject(true, folder, out var newAssets);
            UnloadDeletedProjectAssets_P.Create(NodeContext.CurrentRoot).Update(newAssets, urls, out _);
            Assert.False(loader.ContentManager.IsLoaded("Models/Box"));
            Assert.True(loader.ContentManager.IsLoaded("Brick"));

            // Disposing the loaded project assets unloads every URL handed in.
            DisposeLoadedProjectAssets_P.Create(NodeContext.CurrentRoot).Update(urls);
            Assert.False(loader.ContentManager.IsLoaded("Brick"));
            ((IDisposable)project).Dispose();
        }
    }
}
