/*
 * Adds one project folder to the asset service and watches its items load across frames. Run first
 * forwards the builder's log messages to the output and lists each item's info once. On every
 * frame it updates the project and hands the items to LoadProjectAssets, then subscribes to any
 * new content streams. It then ticks the game and prints the loading flags from before and after
 * the tick, along with whatever content has arrived. Subscriptions are disposed before the nodes.
 * The session is read before the project goes, and the log handler is removed last.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Stride.Core.Assets;
using Stride.Core.Diagnostics;
using Stride.Engine;
using VL.Core;
using _VL_Stride_Assets_Windows_;
using _VL_Stride_Assets_Windows_.Stride.Assets;

namespace Example
{
    /// <summary>
    /// Adds an asset project folder to the runtime asset session as the host runs the nodes: lists its items with
    /// AssetItemInfo, then loads them with LoadProjectAssets frame by frame, ticking the game after each frame.
    /// </summary>
    public static class Project
    {
        public static int Run(string projectFolder, TextWriter output, int frames = 3)
        {
            var game = new Game();
            var context = NodeContext.CurrentRoot;
            context.AppHost.Services.RegisterService(game);
            VL.Stride.Assets.AssetsInitializer.InitializeGame(game);
            // The handler is kept in a variable so that the very same delegate can be unsubscribed
            // at the end.
            EventHandler<MessageLoggedEventArgs> log = (_, e) => output.WriteLine($"log: {e.Message.Type}: {e.Message.Text}");
            GlobalLogger.GetLogger(IncrementalAssetBuilder_C.__slot_JSoz1np3cIvLcylSAeHOgK).MessageLogged += log;

            var project = ExistingProject_C.Create(context);
            var list = ListAssets_P.Create(context);
            var info = AssetItemInfo_P.Create(context);
            var load = LoadProjectAssets_P<object>.Create(context);
            project.Update();
            project.AddProject(true, projectFolder, out var assets);
            IEnumerable<AssetItem> items = assets;
            output.WriteLine($"project '{projectFolder}': {items.Count()} asset items");
            foreach (var item in items)
            {
                info.Update(item, out var asset, out var isDirty, out var fullPath, out var location, out var id, out var sourceFolder, out var isDeleted, out var version, out _);
                output.WriteLine($"  {location}: {asset?.GetType().Name}, Id: {id}, Is Dirty: {isDirty}, Full Path: {fullPath}, Source Folder: {sourceFolder}, Is Deleted: {isDeleted}, Version: {version}");
            }

            // Keyed by the position of the url in load's outputs and filled by the subscriptions
            // whenever a value arrives, which may happen during a later tick.
            var arrived = new Dictionary<int, object>();
            var subscriptions = new List<IDisposable>();
            for (var frame = 1; frame <= frames; frame++)
            {
                project.Update();
                // Called on every frame with the same items. The urls, isLoading and content
                // outputs are read by the same index i below.
                load.Update<IEnumerable<AssetItem>, __AdaptiveImplementations__OpwXTKxodpcLMuzoaGSQfF>(items, null, out var urls, out var isLoading, out var content);
                // Copies the flags now, because isLoading is read again after the tick and may
                // have changed by then.
                var loadingAtUpdate = isLoading.Select(flag => flag.Data).ToArray();
                // Subscribes only to content entries added since the last frame, so each stream
                // gets one subscription. The index is copied so that each lambda keeps its own
                // position.
                for (var i = subscriptions.Count; i < content.Count; i++)
                {
                    var index = i;
                    subscriptions.Add(content[i].Subscribe(value => arrived[index] = value));
                }
                // The tick runs the game's scripts, so content can arrive and the flags can change
                // before the lines below print.
                game.Tick();
                list.Update(out var loaded, out var requested);
                output.WriteLine($"frame {frame}: Loaded Asset Items: {loaded.Count}, Requested Assets: {requested.Count}");
                for (var i = 0; i < urls.Count; i++)
                    output.WriteLine($"  Url: {urls[i]}, Is Loading: {loadingAtUpdate[i]} after Update, {isLoading[i].Data} after the frame, Content: {(arrived.TryGetValue(i, out var value) ? value?.ToString() ?? "null" : "none yet")}");
            }

            // The subscriptions are disposed before the node whose streams they observe.
            subscriptions.ForEach(s => s.Dispose());
            ((IDisposable)load).Dispose();
            list.Dispose();
            info.Dispose();
            // The session is fetched before the project is disposed, so the count of projects left
            // in it can be printed afterwards.
            project.Builder.GetRuntimePackage(out _, out var session);
            ((IDisposable)project).Dispose();
            output.WriteLine($"disposed: projects in the session: {session.Projects.Count}");
            GlobalLogger.GetLogger(IncrementalAssetBuilder_C.__slot_JSoz1np3cIvLcylSAeHOgK).MessageLogged -= log;
            return 0;
        }
    }
}
