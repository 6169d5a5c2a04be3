using System;
using System.IO;
using Stride.Engine;
using VL.Core;
using _VL_Stride_Assets_Windows_.Stride.Assets;

namespace Example
{
    /// <summary>
    /// Loads a compiled asset by URL as the host runs the node: starts a game on the content folder, runs the project's
    /// initializer for it, then updates the node of the asked kind frame by frame, ticking the game after each frame.
    /// </summary>
    public static class Asset
    {
        public static int Run(string kind, string url, string contentFolder, TextWriter output, int frames = 3)
        {
            var game = new Game(Path.GetFullPath(contentFolder ?? "."));
            var context = NodeContext.CurrentRoot;
            context.AppHost.Services.RegisterService(game);
            VL.Stride.Assets.AssetsInitializer.InitializeGame(game);

            Func<object> update;
            IDisposable node;
            switch (kind.ToLowerInvariant())
            {
                case "model": { var n = AssetModel_P.Create(context); node = n; update = () => Print(n.Update(url, false, out var o, out var e), o, e); break; }
                case "texture": { var n = AssetTexture_P.Create(context); node = n; update = () => Print(n.Update(url, false, out var o, out var e), o, e); break; }
                case "material": { var n = AssetMaterial_P.Create(context); node = n; update = () => Print(n.Update(url, false, out var o, out var e), o, e); break; }
                case "scene": { var n = AssetScene_P.Create(context); node = n; update = () => Print(n.Update(url, false, out var o, out var e), o, e); break; }
                default:
                    output.WriteLine($"unknown asset kind '{kind}'; kinds: Model, Texture, Material, Scene");
                    return 2;
            }
            string Print(object _, object asset, bool exists) => $"Output: {asset?.ToString() ?? "none"}, Exists: {exists}";

            for (var frame = 1; frame <= frames; frame++)
            {
                output.WriteLine($"frame {frame}: {update()}");
                game.Tick();
            }
            node.Dispose();
            output.WriteLine($"disposed: {url} loaded in game content: {game.Content.IsLoaded(url)}");
            return 0;
        }
    }
}
