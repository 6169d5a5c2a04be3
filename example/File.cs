/*
 * Imports one file through the node picked by kind and prints what the node yields on each frame.
 * Run wraps that node's Update in a closure that returns the printed outputs and the node's
 * loading flag. The loop therefore stays the same for every kind and stops on the first frame that
 * reports not loading, or after maxFrames. The setting is parsed again on every update, so a
 * malformed value throws inside the loop rather than before it. Print and Describe turn each
 * node's outputs into one line.
 */
using System;
using System.Globalization;
using System.IO;
using Stride.Core.Mathematics;
using Stride.Engine;
using VL.Core;
using _VL_Stride_Assets_Windows_;
using _VL_Stride_Assets_Windows_.Stride.Assets;

namespace Example
{
    /// <summary>
    /// Imports an asset from a file as the host runs the node: starts a game, runs the project's initializer for it,
    /// then updates the node of the asked kind frame by frame (ticking the game after each) until it is no longer
    /// loading. The setting is the import scale (model, skeleton), Compress (grayscale), Invert Y (normal map) or the
    /// asset's type (asset: Texture, Model or Skeleton). Then runs the hidden FileVideo, FileSound and VideoFromUrl once.
    /// </summary>
    public static class File
    {
        public static int Run(string kind, string path, string setting, TextWriter output, int maxFrames = 5)
        {
            var game = new Game();
            var context = NodeContext.CurrentRoot;
            context.AppHost.Services.RegisterService(game);
            VL.Stride.Assets.AssetsInitializer.InitializeGame(game);

            // With no setting the scale is 1. Otherwise the text is parsed with the invariant
            // culture, so "0.01" means one hundredth on any machine locale.
            float scale() => setting == null ? 1f : float.Parse(setting, CultureInfo.InvariantCulture);
            // No setting means false. Otherwise only "true" or "false", in any letter case, parse;
            // any other text throws.
            bool flag() => setting != null && bool.Parse(setting);
            // Each closure returns the printed line and the loading flag, so the loop below needs
            // no knowledge of the node's type.
            Func<(string, bool)> update;
            IDisposable node;
            switch (kind.ToLowerInvariant())
            {
                case "model": { var n = FileModel_P.Create(context); node = n; update = () => { n.Update(path, scale(), Vector3.Zero, true, false, out var o, out var l, out var a, out var u); return (Print(o, a, u), l); }; break; }
                // The skeleton node gives no URL output, so Print gets null and leaves the Url
                // part out.
                case "skeleton": { var n = FileSkeleton_P.Create(context); node = n; update = () => { n.Update(path, scale(), Vector3.Zero, false, out var o, out var l, out var a); return (Print(o, a, null), l); }; break; }
                case "grayscale": { var n = FileTextureGrayscale_P.Create(context); node = n; update = () => { n.Update(path, true, flag(), false, out var o, out var l, out var a, out var u); return (Print(o, a, u), l); }; break; }
                case "normalmap": { var n = FileTextureNormalMap_P.Create(context); node = n; update = () => { n.Update(path, true, flag(), false, false, out var o, out var l, out var a, out var u); return (Print(o, a, u), l); }; break; }
                case "asset":
                    // Here the setting names the asset's type. No setting, or any name other than
                    // model or skeleton, falls to Texture; for example, "Material" loads a
                    // Texture.
                    switch ((setting ?? "Texture").ToLowerInvariant())
                    {
                        case "model": { var n = LoadAssetFile_P<Stride.Rendering.Model>.Create(context); node = n; update = () => { n.Update<__AdaptiveImplementations__OpwXTKxodpcLMuzoaGSQfF>(path, false, out var o, out var l, out var a); return (Print(o, a, null), l); }; break; }
                        case "skeleton": { var n = LoadAssetFile_P<Stride.Rendering.Skeleton>.Create(context); node = n; update = () => { n.Update<__AdaptiveImplementations__OpwXTKxodpcLMuzoaGSQfF>(path, false, out var o, out var l, out var a); return (Print(o, a, null), l); }; break; }
                        default: { var n = LoadAssetFile_P<Stride.Graphics.Texture>.Create(context); node = n; update = () => { n.Update<__AdaptiveImplementations__OpwXTKxodpcLMuzoaGSQfF>(path, false, out var o, out var l, out var a); return (Print(o, a, null), l); }; break; }
                    }
                    // Leaves the outer switch, since every inner case has already set node and
                    // update.
                    break;
                default:
                    output.WriteLine($"unknown file kind '{kind}'; kinds: model, skeleton, grayscale, normalmap, asset");
                    // No node was created on this path, so there is nothing to dispose.
                    return 2;
            }

            for (var frame = 1; frame <= maxFrames; frame++)
            {
                var (text, loading) = update();
                output.WriteLine($"frame {frame}: {text}, Is Loading: {loading}");
                // Stops before ticking. With maxFrames 5 and loading true, true, false, three
                // lines print and the game ticks twice.
                if (!loading)
                    break;
                game.Tick();
            }
            node.Dispose();

            var video = FileVideo_P.Create(context);
            // Each of these runs once with the same path, and its flags are printed without any
            // game tick in between.
            video.Update(path, false, out var videoLoaded);
            var sound = FileSound_P.Create(context);
            sound.Update(path, false, out var soundChanged, out var soundLoaded);
            var fromUrl = VideoFromUrl_P.Create(context);
            fromUrl.Update(out var urlVideo);
            output.WriteLine($"FileVideo Already Loaded: {videoLoaded}; FileSound Has Changed: {soundChanged}, Already Loaded: {soundLoaded}; VideoFromUrl: {urlVideo}");
            foreach (var hidden in new IDisposable[] { video, sound, fromUrl })
                hidden.Dispose();
            return 0;
        }

        /// <summary>
        /// Adds the Url part only when the node gave one; the skeleton and asset loaders pass null,
        /// which drops it.
        /// </summary>
        static string Print(object asset, bool alreadyLoaded, string url)
            => $"{Describe(asset)}, Already Loaded: {alreadyLoaded}" + (url != null ? $", Url: {url}" : "");

        /// <summary>
        /// Null comes first because the discard case calls ToString on the asset. A texture prints
        /// its Type's runtime class name, or nothing when Type is null.
        /// </summary>
        static string Describe(object asset) => asset switch
        {
            null => "none",
            Stride.Rendering.Model m => $"Model {m.Name} from {m.Source} scale {m.Scale}",
            Stride.Rendering.Skeleton s => $"Skeleton {s.Name} from {s.Source} scale {s.Scale}",
            Stride.Graphics.Texture t => $"{t} from {t.Source} ({t.Type?.GetType().Name})",
            _ => asset.ToString(),
        };
    }
}
