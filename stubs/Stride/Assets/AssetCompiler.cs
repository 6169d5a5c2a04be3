// Stand-in for the Stride asset compiler (Stride.Core.Assets.Compiler): turns an asset item into its runtime object.
using System;
using System.Collections.Generic;
using Stride.Core.Diagnostics;

namespace Stride.Core.Assets.Compiler
{
    /// <summary>
    /// One compiler step per asset type. An asset type registers its step with <see cref="Register{TAsset}"/>
    /// (e.g. from a [ModuleInitializer] in the file that adds the type); the step gets the item and its asset and
    /// returns the runtime object, keeping what was asked of it.
    /// </summary>
    public static partial class AssetCompiler
    {
        static readonly Dictionary<Type, Func<AssetItem, Asset, object>> steps = new Dictionary<Type, Func<AssetItem, Asset, object>>();

        public static void Register<TAsset>(Func<AssetItem, TAsset, object> step) where TAsset : Asset
        {
            lock (steps) steps[typeof(TAsset)] = (item, asset) => step(item, (TAsset)asset);
        }

        /// <summary>The runtime object of the item, or null (with an error logged) when its asset has no step or the step fails.</summary>
        public static object Compile(AssetItem item, ILogger logger)
        {
            Func<AssetItem, Asset, object> step = null;
            lock (steps)
                for (var type = item.Asset?.GetType(); type != null && step == null; type = type.BaseType)
                    steps.TryGetValue(type, out step);
            if (step == null)
            {
                logger?.Error($"No compiler for {item}.");
                return null;
            }
            try
            {
                return step(item, item.Asset);
            }
            catch (Exception e)
            {
                logger?.Error($"Compiling {item} failed.", e);
                return null;
            }
        }
    }
}
