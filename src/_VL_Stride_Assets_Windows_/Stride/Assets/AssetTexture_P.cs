/*
 * Wraps one Asset_P<Texture> child node: the Texture Url and Reload pins are forwarded to it, and
 * its texture and Exists flag are passed on as outputs. The child's own loading flag is not passed
 * on. Create builds the child in a sub-context of the given node context, while CreateDefault
 * builds it without one. In an immutable context, Update and __WITH__ return a fresh copy holding
 * the new child whenever the child changed, and leave this instance untouched; otherwise they
 * overwrite the field in place. __With__ and __ReadProperty__ reach the same field through its
 * field name as a string key.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using VL.Core;
using _VL_Stride_Engine_.Stride.Utils;
using _Operations_ = _CoreLibBasics_.Primitive.Object._Operations_;
namespace _VL_Stride_Assets_Windows_.Stride.Assets {
    [VL.Core.Import.SmellAttribute(VL.Core.SymbolSmell.Internal)]
    [VL.AppServices.CompilerServices.ElementAttribute(DocumentId = "OpwXTKxodpcLMuzoaGSQfF", PersistentId = "PSPWnmek3XdOg3vx4c3MUM", Name = "AssetTexture")]
    [System.Serializable]
    [VL.Core.CompilerServices.NameAttribute("AssetTexture")]
    public sealed class AssetTexture_P : VL.Core.PatchedObject<AssetTexture_P>, System.IDisposable
     {
        [VL.Core.CompilerServices.CreateNewAttribute]
        [VL.Core.Import.SmellAttribute(VL.Core.SymbolSmell.Internal)]
        [VL.Core.CompilerServices.ShowCategoryAttribute(true)]
        [VL.AppServices.CompilerServices.ElementAttribute(DocumentId = "OpwXTKxodpcLMuzoaGSQfF", PersistentId = "OCA1whb4qNoQNPnfVpsY6g", Name = "Create")]
        [return: VL.Core.Import.PinAttribute(IsState = true)]
        public static AssetTexture_P Create([VL.Core.Import.PinAttribute(Name="Node Context" , Visibility=VL.Model.PinVisibility.Optional)] VL.Core.NodeContext Node_Context)
        {
            // Stamps this definition's document and persistent ids onto the context, so the
            // instance and the sub-context made in __Create__ are tied to this definition.
            Node_Context = Node_Context.WithDefinitionId("OpwXTKxodpcLMuzoaGSQfF", "PSPWnmek3XdOg3vx4c3MUM");
            AssetTexture_P @this = new AssetTexture_P(Node_Context, VL.Core.PatchedObject.NewIdentity());
            // The object exists before its child does; __Create__ fills in the Asset_P field and
            // returns the same instance.
            return @this.__Create__(Node_Context);
        }

        [VL.Core.CompilerServices.CreateDefaultAttribute]
        [VL.AppServices.CompilerServices.ElementAttribute(Name = "CreateDefault")]
        [VL.Core.Import.SmellAttribute(VL.Core.SymbolSmell.Internal)]
        [VL.Core.CompilerServices.ShowCategoryAttribute(true)]
        [return: VL.Core.Import.PinAttribute(IsState = true)]
        public static new AssetTexture_P CreateDefault()
        {
            // A CreateDefault call that arrives while this thread is still building a default
            // instance is handed to ReportRecursive with the half-built object, rather than
            // recursing without end.
            if (__instanceBeingConstructed__ != null) return VL.AppServices.CompilationHelper.ReportRecursive(__instanceBeingConstructed__);
            try {
                // The instance is stored in the guard before __CreateDefault__ runs, so a nested
                // call made while the child is built finds it there.
                return (__instanceBeingConstructed__ = new AssetTexture_P(VL.Core.NodeContext.CurrentRoot.WithDefinitionId("OpwXTKxodpcLMuzoaGSQfF", "PSPWnmek3XdOg3vx4c3MUM"), VL.Core.PatchedObject.NewIdentity())).__CreateDefault__();
            } finally {
                // Clearing the guard in finally, even when construction throws, keeps a later
                // CreateDefault from being reported as recursive.
                __instanceBeingConstructed__ = null;
            }
        }

        /// <summary>
        /// ThreadStatic gives each thread its own guard, so building on two threads at once does
        /// not count as recursion.
        /// </summary>
        [ThreadStatic]
        static AssetTexture_P __instanceBeingConstructed__;
        
        [VL.Core.Import.SmellAttribute(VL.Core.SymbolSmell.Internal)]
        [VL.AppServices.CompilerServices.ElementAttribute(DocumentId = "OpwXTKxodpcLMuzoaGSQfF", PersistentId = "MAadPROSO0GOPVP7lF9uLm", Name = "Update")]
        [VL.Core.CompilerServices.ShowCategoryAttribute(true)]
        [return: VL.Core.Import.PinAttribute(IsState = true, Name = "State Output")]
        public AssetTexture_P Update([VL.Core.Import.PinAttribute(Name = "Texture Url")] string Texture_Url_In, [VL.Core.Import.PinAttribute(Name = "Reload")] bool Reload_In, [VL.Core.Import.PinAttribute(Name = "Output")] out global::Stride.Graphics.Texture Output_Out, [VL.Core.Import.PinAttribute(Name = "Exists")] out bool Exists_Out)
        {
            string __p_NpdmOFmTuxDOOZ76MplGXS_input_ = Texture_Url_In;
            bool __p_BD6GklfBYxbOCfqCe1gAQA_input_ = Reload_In;
            
            Asset_P<global::Stride.Graphics.Texture> __p_NpdmOFmTuxDOOZ76MplGXS_ = __p_NpdmOFmTuxDOOZ76MplGXS;
            global::Stride.Graphics.Texture __p_NpdmOFmTuxDOOZ76MplGXS_output;
            bool __p_NpdmOFmTuxDOOZ76MplGXS_existsOut;
            bool __p_NpdmOFmTuxDOOZ76MplGXS_loading;
            // The adaptive struct is the type argument that supplies defaults, such as a null
            // Texture, for when nothing is loaded; the call hands back the child, which may be a
            // new object.
            __p_NpdmOFmTuxDOOZ76MplGXS_ = __p_NpdmOFmTuxDOOZ76MplGXS_.Update<__AdaptiveImplementations__OpwXTKxodpcLMuzoaGSQfF>(__p_NpdmOFmTuxDOOZ76MplGXS_input_, __p_BD6GklfBYxbOCfqCe1gAQA_input_, out __p_NpdmOFmTuxDOOZ76MplGXS_output, out __p_NpdmOFmTuxDOOZ76MplGXS_existsOut, out __p_NpdmOFmTuxDOOZ76MplGXS_loading);
            
            global::Stride.Graphics.Texture __p_NpdmOFmTuxDOOZ76MplGXS_output_ = __p_NpdmOFmTuxDOOZ76MplGXS_output;
            bool __p_NpdmOFmTuxDOOZ76MplGXS_existsOut_ = __p_NpdmOFmTuxDOOZ76MplGXS_existsOut;
            Output_Out = __p_NpdmOFmTuxDOOZ76MplGXS_output_;
            Exists_Out = __p_NpdmOFmTuxDOOZ76MplGXS_existsOut_;
            AssetTexture_P self = this;
            // Immutable context: when object.Equals finds the returned child equal to the stored
            // one, this instance is returned unchanged; otherwise a copy holding the new child is
            // returned.
            if (base.__GetContext__().IsImmutable)
            {
                if (object.Equals(__p_NpdmOFmTuxDOOZ76MplGXS_, __p_NpdmOFmTuxDOOZ76MplGXS)) self = this;
                else
                {
                    self = new AssetTexture_P(this);
                    self.__p_NpdmOFmTuxDOOZ76MplGXS = __p_NpdmOFmTuxDOOZ76MplGXS_;
                }
            }
            else
            {
                // Mutable context: the new child is stored in place and this instance is returned.
                __p_NpdmOFmTuxDOOZ76MplGXS = __p_NpdmOFmTuxDOOZ76MplGXS_;
            };
            return self;
        }
        
        /// <summary>
        /// The child asset node that does the loading; Dispose passes it on for disposal.
        /// </summary>
        [VL.AppServices.CompilerServices.ElementAttribute(DocumentId = "OpwXTKxodpcLMuzoaGSQfF", PersistentId = "NpdmOFmTuxDOOZ76MplGXS", Name = "Asset", IsManaged = true, IsAutoGenerated = true)]
        public Asset_P<global::Stride.Graphics.Texture> __p_NpdmOFmTuxDOOZ76MplGXS;
        
        [VL.Core.Import.SmellAttribute(VL.Core.SymbolSmell.Internal)]
        [return: VL.Core.Import.PinAttribute(IsState = true)]
        public AssetTexture_P __Create__([VL.Core.Import.PinAttribute(Name="Node Context" , Visibility=VL.Model.PinVisibility.Optional)] VL.Core.NodeContext Node_Context)
        {
            // Throws InsufficientExecutionStackException when nesting is too deep, instead of
            // letting the process crash with a stack overflow.
            RuntimeHelpers.EnsureSufficientExecutionStack();
            VL.Core.NodeContext __innerContext__ = Node_Context;
            Asset_P<global::Stride.Graphics.Texture> __p_NpdmOFmTuxDOOZ76MplGXS_ = __p_NpdmOFmTuxDOOZ76MplGXS;
            // The sub-context is keyed with the field's persistent id, so the child's context is
            // tied to this field.
            __p_NpdmOFmTuxDOOZ76MplGXS_ = Asset_P<global::Stride.Graphics.Texture>.Create(__innerContext__.CreateSubContext("OpwXTKxodpcLMuzoaGSQfF", "NpdmOFmTuxDOOZ76MplGXS"));
            AssetTexture_P self = this;
            __p_NpdmOFmTuxDOOZ76MplGXS = __p_NpdmOFmTuxDOOZ76MplGXS_;
            return self;
        }

        [VL.Core.Import.SmellAttribute(VL.Core.SymbolSmell.Internal)]
        [return: VL.Core.Import.PinAttribute(IsState = true)]
        public AssetTexture_P __CreateDefault__()
        {
            AssetTexture_P self = this;
            __p_NpdmOFmTuxDOOZ76MplGXS = Asset_P<global::Stride.Graphics.Texture>.CreateDefault();
            return self;
        }
        
        /// <summary>
        /// The empty try with the work in finally keeps the disposal call from being cut off by a
        /// thread abort.
        /// </summary>
        public void Dispose()
        {
            try {
            } finally {
                VL.AppServices.CompilationHelper.ShieldedDisposeForManagedFields(__p_NpdmOFmTuxDOOZ76MplGXS);
            }
        }
        
        void System.IDisposable.Dispose()
        {
            // Makes this object's app host current for the call if no host is current, then runs
            // the public Dispose.
            using(var _ = base.__GetAppHost__().MakeCurrentIfNone()) Dispose();
        }
        
        /// <summary>
        /// Leaves the child field null until __Create__ or __CreateDefault__ sets it.
        /// </summary>
        public AssetTexture_P() {
        }
        
        public AssetTexture_P(VL.Core.NodeContext context, System.UInt32 identity) : 
                base(context, identity)
        {
        }
        
        /// <summary>
        /// The copy points to the same Asset_P instance as the original; Update and __WITH__ then
        /// overwrite it with the changed child.
        /// </summary>
        public AssetTexture_P(AssetTexture_P other) : base(other) {
            __p_NpdmOFmTuxDOOZ76MplGXS = other.__p_NpdmOFmTuxDOOZ76MplGXS;
        }
        
        /// <summary>
        /// A missing key keeps the current child, so With can be called with only the values that
        /// changed.
        /// </summary>
        protected override VL.Core.IVLObject __With__(IReadOnlyDictionary<string, object> values) => __WITH__(
            VL.AppServices.CompilationHelper.GetValueOrExisting(values, "__p_NpdmOFmTuxDOOZ76MplGXS", ref this.__p_NpdmOFmTuxDOOZ76MplGXS));
        
        internal AssetTexture_P __WITH__(Asset_P<global::Stride.Graphics.Texture> __p_NpdmOFmTuxDOOZ76MplGXS)
        {
            AssetTexture_P self = this;
            if (base.__GetContext__().IsImmutable)
            {
                // The same rule as in Update: copy only when the value differs, otherwise reuse
                // this instance.
                if (Object.Equals(__p_NpdmOFmTuxDOOZ76MplGXS, this.__p_NpdmOFmTuxDOOZ76MplGXS)) self = this;
                else
                {
                    self = new AssetTexture_P(this);
                    self.__p_NpdmOFmTuxDOOZ76MplGXS = __p_NpdmOFmTuxDOOZ76MplGXS;
                }
            }
            else
            {
                this.__p_NpdmOFmTuxDOOZ76MplGXS = __p_NpdmOFmTuxDOOZ76MplGXS;
            };
            return self;
        }
        
        protected override System.Object __ReadProperty__(string key)
        {
            // The key must match the field name exactly; any other key gives null.
            if (key.Equals("__p_NpdmOFmTuxDOOZ76MplGXS"))
                return __p_NpdmOFmTuxDOOZ76MplGXS;
            return null;
        }
    }
}
