/*
 * Exposes the asset loader for Stride Model. Create builds one Asset<Model> sub-node in its own
 * sub-context. Update forwards the model URL and reload flag to that node with
 * AdaptiveImplementations, passes out the model and the exists flag, and drops the loading flag.
 * In an immutable context, Update and With return a copy whenever the inner node instance changes;
 * in a mutable one they overwrite the field. Dispose hands the inner node to
 * ShieldedDisposeForManagedFields.
 */
using System;
using System.Collections.Generic;
using VL.Core;
using static VL.AppServices.CompilationHelper;

namespace VL.Stride.Assets
{
    [Serializable]
    public sealed class AssetModel : PatchedObject, IDisposable
    {
        /// <summary>
        /// Inner Asset&lt;Model&gt; node; all loading and caching of the model happens there, and
        /// disposing it unloads the URL.
        /// </summary>
        public Asset<global::Stride.Rendering.Model> __p_Ng5R21wDDtMN5OPyrIrn4G;

        public static AssetModel Create(NodeContext Node_Context)
        {
            var result = new AssetModel(Node_Context, PatchedObject.NewIdentity());
            return result.__Create__(Node_Context);
        }

        public static AssetModel CreateDefault()
        {
            var result = new AssetModel(NodeContext.Default, PatchedObject.NewIdentity());
            return result.__CreateDefault__();
        }

        /// <summary>
        /// Example: the same URL with Reload_In false on consecutive calls returns the cached model
        /// from the inner node, while Reload_In true makes the inner node load again.
        /// </summary>
        public AssetModel Update(
            string Model_Url_In, 
            bool Reload_In, 
            out global::Stride.Rendering.Model Output_Out, 
            out bool Exists_Out)
        {
            var c = __GetContext__();
            var __p_Ng5R21wDDtMN5OPyrIrn4G_Update_AdM_ = __p_Ng5R21wDDtMN5OPyrIrn4G.Update<AdaptiveImplementations>(Model_Url_In, Reload_In, out var __p_Ng5R21wDDtMN5OPyrIrn4G_Update_AdM__Output_Out, out var __p_Ng5R21wDDtMN5OPyrIrn4G_Update_AdM__Exists_Out, out var _);
            Output_Out = __p_Ng5R21wDDtMN5OPyrIrn4G_Update_AdM__Output_Out;
            Exists_Out = __p_Ng5R21wDDtMN5OPyrIrn4G_Update_AdM__Exists_Out;
            var this_New = this;

            // Equality with the stored inner node decides whether this instance is kept; the inner
            // node returns itself when nothing changed, so a steady URL keeps this AssetModel too.
            if (c.IsImmutable)
            {
                var @this = this_New;

                this_New =
                EqualityComparer<Asset<global::Stride.Rendering.Model>>.Default.Equals(__p_Ng5R21wDDtMN5OPyrIrn4G_Update_AdM_, __p_Ng5R21wDDtMN5OPyrIrn4G)
                ? @this
                : new AssetModel(@this)
                    {
                        __p_Ng5R21wDDtMN5OPyrIrn4G = __p_Ng5R21wDDtMN5OPyrIrn4G_Update_AdM_
                    };
            }
            else
            {
                __p_Ng5R21wDDtMN5OPyrIrn4G = __p_Ng5R21wDDtMN5OPyrIrn4G_Update_AdM_;
            }

            return this_New;
        }

        /// <summary>
        /// The inner node gets its own sub-context of Node_Context, so its game and builder
        /// sub-nodes are nested under it.
        /// </summary>
        public AssetModel __Create__(NodeContext Node_Context)
        {
            var __c__ = Node_Context;
            var Asset__Create__ = Asset<global::Stride.Rendering.Model>.Create(__c__.CreateSubContext("OpwXTKxodpcLMuzoaGSQfF", "Ng5R21wDDtMN5OPyrIrn4G", 382179u));
            var this_New = this;
            var __p_Ng5R21wDDtMN5OPyrIrn4G_New = Asset__Create__;
            this_New.__p_Ng5R21wDDtMN5OPyrIrn4G = __p_Ng5R21wDDtMN5OPyrIrn4G_New;
            return this_New;
        }

        /// <summary>
        /// Default state uses Asset&lt;Model&gt;.CreateDefault, which carries no live game content
        /// manager.
        /// </summary>
        public AssetModel __CreateDefault__()
        {
            var this_New = this;
            var __p_Ng5R21wDDtMN5OPyrIrn4G_New = Asset<global::Stride.Rendering.Model>.CreateDefault();
            this_New.__p_Ng5R21wDDtMN5OPyrIrn4G = __p_Ng5R21wDDtMN5OPyrIrn4G_New;
            return this_New;
        }

        /// <summary>
        /// Public dispose without registry setup; IDisposable.Dispose wraps it so the service
        /// registry is made current first.
        /// </summary>
        public void Dispose()
        {
            __GetContext__();

            var asset = __p_Ng5R21wDDtMN5OPyrIrn4G;

            ShieldedDisposeForManagedFields(asset);
        }

        void IDisposable.Dispose()
        {
            using (var NodeContext__Sub = __GetServiceRegistry__().MakeCurrentIfNone())
            {
                Dispose();
            }
        }


        public AssetModel() : base() { }

        public AssetModel(VL.Core.NodeContext context, uint identity) : base(context, identity) { }

        /// <summary>
        /// Copies the inner node reference; Update and With use it for the immutable copy.
        /// </summary>
        public AssetModel(AssetModel other) : base(other)
        {
            this.__p_Ng5R21wDDtMN5OPyrIrn4G = other.__p_Ng5R21wDDtMN5OPyrIrn4G;
        }

        /// <summary>
        /// Reads the inner node from values under its field name, with the current field passed by
        /// ref, and applies it through With.
        /// </summary>
        protected override VL.Core.IVLObject __With__(System.Collections.Generic.IReadOnlyDictionary<string, object> values) =>
            this.With(__p_Ng5R21wDDtMN5OPyrIrn4G: GetValueOrExisting(values, "__p_Ng5R21wDDtMN5OPyrIrn4G", ref __p_Ng5R21wDDtMN5OPyrIrn4G));

        /// <summary>
        /// In an immutable context, keeps this when the given node equals the stored one, otherwise
        /// returns a copy holding it; in a mutable context, assigns it in place.
        /// </summary>
        internal AssetModel With(Asset<global::Stride.Rendering.Model> __p_Ng5R21wDDtMN5OPyrIrn4G)
        {
            var @this = this;

            if (__GetContext__().IsImmutable)
            {
                @this =
                EqualityComparer<Asset<global::Stride.Rendering.Model>>.Default.Equals(__p_Ng5R21wDDtMN5OPyrIrn4G, this.__p_Ng5R21wDDtMN5OPyrIrn4G)
                ? @this
                : new AssetModel(@this)
                    {
                        __p_Ng5R21wDDtMN5OPyrIrn4G = __p_Ng5R21wDDtMN5OPyrIrn4G
                    };
            }
            else
            {
                this.__p_Ng5R21wDDtMN5OPyrIrn4G = __p_Ng5R21wDDtMN5OPyrIrn4G;
            }

            return @this;
        }

    }
}
