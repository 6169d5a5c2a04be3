/*
 * Loads an asset of type T by URL for a node, and reports the asset together with its exists and
 * loading flags. It reloads only when the URL changes or a reload is requested. Create wires up a
 * game node, an asset builder service node and a Changed<string> node, and stores the game's
 * content manager. On a reload, Update tries the builder and then the game's content, caching the
 * resulting wrapper in Current_Value; between reloads the cached wrapper is read again. In an
 * immutable context the methods return a copy when state differs, otherwise they mutate in place,
 * and Dispose_ unloads the URL from both content managers.
 */
using System;
using System.Collections.Generic;
using VL.Core;
using static VL.AppServices.CompilationHelper;

namespace VL.Stride.Assets
{
    [Serializable]
    public sealed class Asset<T> : PatchedObject, IDisposable where T : class
    {
        /// <summary>
        /// Asset builder service from the GetAssetBuilderService node; Dispose_ asks it for the
        /// content loader whose manager the URL is unloaded from.
        /// </summary>
        public AssetBuilderService_C Builder;
        /// <summary>
        /// Last URL passed to Update; it is empty until the first Update and is the URL unloaded on
        /// dispose.
        /// </summary>
        public string Url;
        /// <summary>
        /// Content manager taken from the game node at creation; it is the second source tried on
        /// reload and the second manager unloaded on dispose.
        /// </summary>
        public global::Stride.Core.Serialization.Contents.ContentManager Game_Content;
        /// <summary>
        /// Wrapper handed to TryLoadFromGame on each reload; only creation and With set it, and
        /// Update never reassigns it.
        /// </summary>
        public AssetWrapper<T> Game_Value;
        /// <summary>
        /// Wrapper from the latest reload, read back on calls without a reload and compared in the
        /// immutable path.
        /// </summary>
        public AssetWrapper<T> Current_Value;
        /// <summary>
        /// Changed&lt;string&gt; sub-node that reports whether Url_In differs from the previous
        /// call.
        /// </summary>
        public VL.Lib.Basics.Control.Changed<string> __p_IUkyvyg3nUNPzXz6dy2veV;
        public Stride.Utils.Game __p_NfmHQD5LWrsPCkAPzVm0lz;
        public GetAssetBuilderService __p_TtYs3Xuo0g6MMgWwWuiIDE;

        /// <summary>
        /// Builds the instance with a fresh identity, then __Create__ fills in the sub-nodes and
        /// fields from the given context.
        /// </summary>
        public static Asset<T> Create(NodeContext Node_Context)
        {
            var result = new Asset<T>(Node_Context, PatchedObject.NewIdentity());
            return result.__Create__(Node_Context);
        }

        public static Asset<T> CreateDefault()
        {
            var result = new Asset<T>(NodeContext.Default, PatchedObject.NewIdentity());
            return result.__CreateDefault__();
        }

        /// <summary>
        /// AdM is forwarded to TryLoadExisting as the struct that supplies T's default. Example:
        /// after a load, Url_In "a/b" with Reload_In false on a second call shows no URL change, so
        /// Reload is false and all outputs are read from Current_Value without touching either
        /// loader.
        /// </summary>
        public Asset<T> Update<AdM>(
            string Url_In, 
            bool Reload_In, 
            out T Asset_Out, 
            out bool Exists_Out, 
            out bool Loading_Out) 
            where AdM : struct, VL.Lib.Basics.Primitive.IAdaptiveCreateDefault<T>
        {
            var c = __GetContext__();
            var v = Current_Value;
            var builder = Builder;

            // The new Changed state is held in a local so the immutable path can compare it with
            // the stored one before committing it.
            var Url_Changed_State = __p_IUkyvyg3nUNPzXz6dy2veV.Update(Url_In, out var Url_Changed, out _);

            // A manual reload and a URL change both take the same load path; Reload_In is still
            // forwarded on its own to TryLoadExisting.
            var Reload = Reload_In || Url_Changed;

            AssetWrapper<T> Value;

            if (Reload)
            {
                // The builder's attempt comes first, and its value is passed on, so
                // TryLoadFromGame settles the final wrapper from it together with the game content
                // and Game_Value.
                Operations.TryLoadExisting<T, AdM>(builder, Url_In, Reload_In, out var load_Value, out var load_Already_Loaded);

                Asset.Operations.TryLoadFromGame<T>(
                    Game_Content,
                    load_Value,
                    Url_In,
                    Game_Value,
                    out Value);
                
            }
            else
            { 
                // No reload: the cached wrapper is reused, so the same asset and flags come out
                // again.
                Value = v;
            }

            // All three outputs are read from the chosen wrapper, whether it was just loaded or
            // cached.
            Value.GetValues(out var Asset_Value, out var Exists, out var Loading);

            Asset_Out = Asset_Value;
            Exists_Out = Exists;
            Loading_Out = Loading;

            var @this = this;

            // Immutable context: this instance is kept when the Changed state, wrapper and URL all
            // match; otherwise the copy constructor makes a copy with those three fields replaced
            // and the rest shared.
            if (c.IsImmutable)
            {
                @this =
                EqualityComparer<VL.Lib.Basics.Control.Changed<string>>.Default.Equals(Url_Changed_State, __p_IUkyvyg3nUNPzXz6dy2veV) &&
                EqualityComparer<AssetWrapper<T>>.Default.Equals(Value, Current_Value) &&
                Url_In == Url
                ? @this
                : new Asset<T>(@this)
                    {
                        __p_IUkyvyg3nUNPzXz6dy2veV = Url_Changed_State,
                        Current_Value = Value,
                        Url = Url_In
                    };
            }
            else
            {
                // Mutable context: the three fields are overwritten in place and this is returned.
                __p_IUkyvyg3nUNPzXz6dy2veV = Url_Changed_State;
                Current_Value = Value;
                Url = Url_In;
            }

            return @this;
        }

        /// <summary>
        /// Builds the game and builder service sub-nodes, each in its own sub-context, then stores
        /// the game's content manager and the service. Both wrappers start as one shared empty
        /// AssetWrapper instance.
        /// </summary>
        public Asset<T> __Create__(NodeContext Node_Context)
        {
            var __c__ = Node_Context;
            var emptyWrapper = new AssetWrapper<T>();
            var Stride_Utils_Game__Update__ = Stride.Utils.Game.Create(__c__.CreateSubContext("OpwXTKxodpcLMuzoaGSQfF", "NfmHQD5LWrsPCkAPzVm0lz", 382023u)).Update(out var Game);
            var Game_Content_New = Game.Content;
            var AssetBuilderService_Get__GetAssetBuilderService__Update__ = GetAssetBuilderService.Create(__c__.CreateSubContext("OpwXTKxodpcLMuzoaGSQfF", "TtYs3Xuo0g6MMgWwWuiIDE", 382014u)).Update(out var Builder_New);
            // The stored URL starts empty, while the Changed node counts the first URL it sees
            // as a change.
            var Url_New = "";
            var Game_Content_New2 = Game_Content_New;
            var Game_Value_New = emptyWrapper;
            var Current_Value_New = emptyWrapper;
            var __p_IUkyvyg3nUNPzXz6dy2veV_New = VL.Lib.Basics.Control.Changed<string>.Create<AdaptiveImplementations>(__c__.CreateSubContext("OpwXTKxodpcLMuzoaGSQfF", "IUkyvyg3nUNPzXz6dy2veV", 381994u), true);
            var this_New = this;
            this_New.Builder = Builder_New;
            this_New.Url = Url_New;
            this_New.Game_Content = Game_Content_New2;
            this_New.Game_Value = Game_Value_New;
            this_New.Current_Value = Current_Value_New;
            this_New.__p_NfmHQD5LWrsPCkAPzVm0lz = Stride_Utils_Game__Update__;
            this_New.__p_TtYs3Xuo0g6MMgWwWuiIDE = AssetBuilderService_Get__GetAssetBuilderService__Update__;
            this_New.__p_IUkyvyg3nUNPzXz6dy2veV = __p_IUkyvyg3nUNPzXz6dy2veV_New;
            return this_New;
        }

        /// <summary>
        /// Unloads Url first from the builder's content loader manager and then from Game_Content;
        /// the finally block disposes the three sub-nodes even if either unload throws.
        /// </summary>
        public Asset<T> Dispose_()
        {
            __GetContext__();
            try
            {
                var Builder__Builder = Builder;
                var Url__Url = Url;
                var Game_Content_Game_Content = Game_Content;

                Builder__Builder.GetContentLoader(out var Content_Loader);

                Operations.UnloadFromContent(Content_Loader.ContentManager, Url__Url);

                Operations.UnloadFromContent(Game_Content_Game_Content, Url__Url);

                return this;
            }
            finally
            {
                ShieldedDisposeForManagedFields(__p_IUkyvyg3nUNPzXz6dy2veV);
                ShieldedDisposeForManagedFields(__p_NfmHQD5LWrsPCkAPzVm0lz);
                ShieldedDisposeForManagedFields(__p_TtYs3Xuo0g6MMgWwWuiIDE);
            }
        }

        /// <summary>
        /// Default state for CreateDefault: there is no live game content manager, the wrappers are
        /// default values, and the sub-nodes are defaults rather than ones bound to a context.
        /// </summary>
        public Asset<T> __CreateDefault__()
        {
            var this_New = this;
            var Builder_New = AssetBuilderService.Operations.CreateDefault();
            var Url_New = "";
            var Game_Content_New = default(global::Stride.Core.Serialization.Contents.ContentManager);
            var Game_Value_New = default(AssetWrapper<T>);
            var Current_Value_New = default(AssetWrapper<T>);
            var __p_NfmHQD5LWrsPCkAPzVm0lz_New = Stride.Utils.Game.CreateDefault();
            var __p_TtYs3Xuo0g6MMgWwWuiIDE_New = GetAssetBuilderService.CreateDefault();
            var __p_IUkyvyg3nUNPzXz6dy2veV_New = VL.Lib.Basics.Control.Changed<string>.CreateDefault<AdaptiveImplementations>();
            this_New.Builder = Builder_New;
            this_New.Url = Url_New;
            this_New.Game_Content = Game_Content_New;
            this_New.Game_Value = Game_Value_New;
            this_New.Current_Value = Current_Value_New;
            this_New.__p_NfmHQD5LWrsPCkAPzVm0lz = __p_NfmHQD5LWrsPCkAPzVm0lz_New;
            this_New.__p_TtYs3Xuo0g6MMgWwWuiIDE = __p_TtYs3Xuo0g6MMgWwWuiIDE_New;
            this_New.__p_IUkyvyg3nUNPzXz6dy2veV = __p_IUkyvyg3nUNPzXz6dy2veV_New;
            return this_New;
        }

        /// <summary>
        /// Makes the service registry current when none is, for the duration of the using block, so
        /// Dispose_ and the sub-node disposals run with it.
        /// </summary>
        void IDisposable.Dispose()
        {
            using (var NodeContext__Sub = __GetServiceRegistry__().MakeCurrentIfNone())
            {
                Dispose_();
            }
        }


        public Asset() : base() { }

        public Asset(VL.Core.NodeContext context, uint identity) : base(context, identity) { }

        /// <summary>
        /// Copies every field by direct assignment with nothing deep-copied; Update and With use it
        /// to derive a changed instance in an immutable context.
        /// </summary>
        public Asset(Asset<T> other) : base(other)
        {
            this.Builder = other.Builder;
            this.Url = other.Url;
            this.Game_Content = other.Game_Content;
            this.Game_Value = other.Game_Value;
            this.Current_Value = other.Current_Value;
            this.__p_IUkyvyg3nUNPzXz6dy2veV = other.__p_IUkyvyg3nUNPzXz6dy2veV;
            this.__p_NfmHQD5LWrsPCkAPzVm0lz = other.__p_NfmHQD5LWrsPCkAPzVm0lz;
            this.__p_TtYs3Xuo0g6MMgWwWuiIDE = other.__p_TtYs3Xuo0g6MMgWwWuiIDE;
        }

        /// <summary>
        /// Reads each of the eight fields from values under the field's own name, passing the
        /// current field by ref, and routes the result through With.
        /// </summary>
        protected override VL.Core.IVLObject __With__(System.Collections.Generic.IReadOnlyDictionary<string, object> values) =>
            this.With(Builder: GetValueOrExisting(values, "Builder", ref Builder), Url: GetValueOrExisting(values, "Url", ref Url), Game_Content: GetValueOrExisting(values, "Game_Content", ref Game_Content), Game_Value: GetValueOrExisting(values, "Game_Value", ref Game_Value), Current_Value: GetValueOrExisting(values, "Current_Value", ref Current_Value), __p_IUkyvyg3nUNPzXz6dy2veV: GetValueOrExisting(values, "__p_IUkyvyg3nUNPzXz6dy2veV", ref __p_IUkyvyg3nUNPzXz6dy2veV), __p_NfmHQD5LWrsPCkAPzVm0lz: GetValueOrExisting(values, "__p_NfmHQD5LWrsPCkAPzVm0lz", ref __p_NfmHQD5LWrsPCkAPzVm0lz), __p_TtYs3Xuo0g6MMgWwWuiIDE: GetValueOrExisting(values, "__p_TtYs3Xuo0g6MMgWwWuiIDE", ref __p_TtYs3Xuo0g6MMgWwWuiIDE));

        /// <summary>
        /// In an immutable context, returns this when all eight arguments equal the current fields,
        /// otherwise a copy carrying them; in a mutable context, assigns them all to this.
        /// </summary>
        internal Asset<T> With(AssetBuilderService_C Builder, string Url, global::Stride.Core.Serialization.Contents.ContentManager Game_Content, AssetWrapper<T> Game_Value, AssetWrapper<T> Current_Value, VL.Lib.Basics.Control.Changed<string> __p_IUkyvyg3nUNPzXz6dy2veV, Stride.Utils.Game __p_NfmHQD5LWrsPCkAPzVm0lz, GetAssetBuilderService __p_TtYs3Xuo0g6MMgWwWuiIDE)
        {
            var @this = this;

            if (__GetContext__().IsImmutable)
            {
                @this =
                EqualityComparer<AssetBuilderService_C>.Default.Equals(Builder, this.Builder) &&
                Url == this.Url &&
                EqualityComparer<global::Stride.Core.Serialization.Contents.ContentManager>.Default.Equals(Game_Content, this.Game_Content) &&
                EqualityComparer<AssetWrapper<T>>.Default.Equals(Game_Value, this.Game_Value) &&
                EqualityComparer<AssetWrapper<T>>.Default.Equals(Current_Value, this.Current_Value) &&
                EqualityComparer<VL.Lib.Basics.Control.Changed<string>>.Default.Equals(__p_IUkyvyg3nUNPzXz6dy2veV, this.__p_IUkyvyg3nUNPzXz6dy2veV) &&
                EqualityComparer<Stride.Utils.Game>.Default.Equals(__p_NfmHQD5LWrsPCkAPzVm0lz, this.__p_NfmHQD5LWrsPCkAPzVm0lz) &&
                EqualityComparer<GetAssetBuilderService>.Default.Equals(__p_TtYs3Xuo0g6MMgWwWuiIDE, this.__p_TtYs3Xuo0g6MMgWwWuiIDE)
                ? @this
                : new Asset<T>(@this)
                    {
                        Builder = Builder,
                        Url = Url,
                        Game_Content = Game_Content,
                        Game_Value = Game_Value,
                        Current_Value = Current_Value,
                        __p_IUkyvyg3nUNPzXz6dy2veV = __p_IUkyvyg3nUNPzXz6dy2veV,
                        __p_NfmHQD5LWrsPCkAPzVm0lz = __p_NfmHQD5LWrsPCkAPzVm0lz,
                        __p_TtYs3Xuo0g6MMgWwWuiIDE = __p_TtYs3Xuo0g6MMgWwWuiIDE
                    };
            }
            else
            {
                this.Builder = Builder;
                this.Url = Url;
                this.Game_Content = Game_Content;
                this.Game_Value = Game_Value;
                this.Current_Value = Current_Value;
                this.__p_IUkyvyg3nUNPzXz6dy2veV = __p_IUkyvyg3nUNPzXz6dy2veV;
                this.__p_NfmHQD5LWrsPCkAPzVm0lz = __p_NfmHQD5LWrsPCkAPzVm0lz;
                this.__p_TtYs3Xuo0g6MMgWwWuiIDE = __p_TtYs3Xuo0g6MMgWwWuiIDE;
            }

            return @this;
        }

    }
}
