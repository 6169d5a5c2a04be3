/*
 * Wraps one Asset_P<Material> state object behind a node that exposes a material and an exists
 * flag. Create or CreateDefault builds the instance and fills its Asset_P field, which Update
 * needs before it can run. Update passes the material URL and reload flag to that Asset_P, returns
 * the material and exists flag, and stores the Asset_P it gets back. In an immutable context a
 * changed Asset_P goes into a copy of the node; otherwise the field is overwritten in place.
 * Dispose passes the field to CompilationHelper.ShieldedDisposeForManagedFields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using VL.Lib.Collections;
using VL.Lib.Animation;
using VL.Lib.Basics.Imaging;
using VL.Core;
using VL.Core.CompilerServices;
using VL.Core.Diagnostics;
using VL.Core.Import;
using VL.Core.Reactive;
using VL.Model;
using VL.AppServices;
using VL.AppServices.CompilerServices;
using VKeys = VL.Lib.Basics.Interaction.VirtualKeys;
using VMouseButtons =  VL.Lib.Basics.Interaction.MouseButtons;
using VL.Stride;
using VL.Stride.Input;
using VL.Stride.Rendering;
using VL.Stride.Rendering.Compositing;
using VL.Stride.Assets;
using SDDevice = Stride.Graphics.GraphicsDevice;

#pragma warning disable 
namespace _VL_Stride_Assets_Windows_.Stride.Assets
{
    #region PatchClass
    [Serializable]
    [Element(DocumentId = "OpwXTKxodpcLMuzoaGSQfF", PersistentId = "IgwzVY1otseO6SzguQMCo8", Name = "AssetMaterial")]
    [Name("AssetMaterial")]
    [Smell(SymbolSmell.Internal)]
    public sealed class AssetMaterial_P : PatchedObject<AssetMaterial_P>, IDisposable
    {
        /// <summary>
        /// Per-thread marker for the instance CreateDefault is building, so a nested CreateDefault
        /// call on the same thread returns that instance instead of recursing without end.
        /// </summary>
        [ThreadStatic]
        private static AssetMaterial_P __instanceBeingConstructed__;

        [CreateNew]
        [Element(DocumentId = "OpwXTKxodpcLMuzoaGSQfF", PersistentId = "Mqb5yRtH5MINPJLvictGJ6", Name = "Create")]
        [ShowCategory(true)]
        [Smell(SymbolSmell.Internal)]

        [return: Pin(IsState = true)]
        public static AssetMaterial_P Create([Pin(Name = "Node Context", Visibility = PinVisibility.Hidden)]  VL.Core.NodeContext Node_Context)
        {
            // Tags the context with this node's definition ids before the instance is built, so
            // the sub context made in __Create__ comes from it.
            Node_Context = Node_Context.WithDefinitionId("OpwXTKxodpcLMuzoaGSQfF", "IgwzVY1otseO6SzguQMCo8");
            AssetMaterial_P instance = new AssetMaterial_P(Node_Context, NewIdentity());
            // __Create__ fills the Asset_P field and returns this same instance.
            return instance.__Create__(Node_Context);
        }

        [CreateDefault]
        [Element(Name = "CreateDefault")]
        [ShowCategory(true)]
        [Smell(SymbolSmell.Internal)]

        [return: Pin(IsState = true)]
        public static AssetMaterial_P CreateDefault()
        {
            // Re-entry during construction on this thread: hand back the instance already being
            // built.
            if (__instanceBeingConstructed__ != null)
                //report this to avoid this being garbage collected
                return CompilationHelper.ReportRecursive(__instanceBeingConstructed__);

            try
            {
                // The marker is assigned before __CreateDefault__ runs, so any nested
                // CreateDefault call made while it runs sees it.
                return (__instanceBeingConstructed__ = new AssetMaterial_P(VL.Core.NodeContext.CurrentRoot.WithDefinitionId("OpwXTKxodpcLMuzoaGSQfF", "IgwzVY1otseO6SzguQMCo8"), NewIdentity())).__CreateDefault__();
            }
            finally
            {
                // Cleared in finally even if construction throws, so the next call on this thread
                // builds a fresh instance.
                __instanceBeingConstructed__ = null;
            }
        }

        [Element(DocumentId = "OpwXTKxodpcLMuzoaGSQfF", PersistentId = "PVcKUkLwCfHLl8jsUqrJb3", Name = "Update")]
        [ShowCategory(true)]
        [Smell(SymbolSmell.Internal)]

        [return: Pin(Name = "State Output", IsState = true)]
        public AssetMaterial_P Update([Pin(Name = "Material Url")]  string Material_Url_In, [Pin(Name = "Reload")]  bool Reload_In, [Pin(Name = "Output")]  out global::Stride.Rendering.Material Output_Out, [Pin(Name = "Exists")]  out bool Exists_Out) 
        {
            
        string Material_Url = Material_Url_In;
        
        bool Reload = Reload_In;


                var ____result____ = this;

        
        // Local copy of the field; after the call below it is compared with the field to tell
        // whether the Asset_P changed.
        var __p_ApWPpcGcoHvN0y89fPd83Y = this.__p_ApWPpcGcoHvN0y89fPd83Y;

        
    global::Stride.Rendering.Material _asset;
bool _exists;
bool _loading;

            
        __p_ApWPpcGcoHvN0y89fPd83Y = __p_ApWPpcGcoHvN0y89fPd83Y.Update<__AdaptiveImplementations__OpwXTKxodpcLMuzoaGSQfF>
        ( Material_Url, 

Reload, 

out _asset, 

out _exists, 

out _loading);

                
                var Output = _asset;

        
                    var Exists = _exists;

        
                
  Output_Out = Output;
        
        Exists_Out = Exists;

        

                    // Immutable: if object.Equals finds the same Asset_P, this is returned
                    // unchanged; otherwise a copy carries the new one and this stays untouched.
                    // Mutable: the field is overwritten and this is returned.
                    if (__GetContext__().IsImmutable)
            {
                AssetMaterial_P newState = default(AssetMaterial_P);

                if (object.Equals(__p_ApWPpcGcoHvN0y89fPd83Y, this.__p_ApWPpcGcoHvN0y89fPd83Y))
                {
                    newState = ____result____;
                }
                else
                {
                    // The copy constructor takes the other instance's field value, which the next
                    // line then replaces.
                    newState = new AssetMaterial_P(this);

                    newState.__p_ApWPpcGcoHvN0y89fPd83Y = __p_ApWPpcGcoHvN0y89fPd83Y;
                }
                
                ____result____ = newState;
            }
            else
            {
this.__p_ApWPpcGcoHvN0y89fPd83Y = __p_ApWPpcGcoHvN0y89fPd83Y;
                                
            }
            return ____result____;
        }

        [Smell(SymbolSmell.Internal)]

        [return: Pin(IsState = true)]
        public AssetMaterial_P __Create__([Pin(Name = "Node Context", Visibility = PinVisibility.Hidden)]  VL.Core.NodeContext Node_Context)
        {
            // Throws InsufficientExecutionStackException when the stack is nearly exhausted,
            // instead of overflowing during deeply nested creation.
            System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
            var ____result____ = this;
            {
                {

                var ___context = Node_Context;
                    
                
                    
                    var __p_ApWPpcGcoHvN0y89fPd83Y = this.__p_ApWPpcGcoHvN0y89fPd83Y;

                    // The sub context is keyed by this field's persistent id, so the child's
                    // identity comes from this node's context.
                    __p_ApWPpcGcoHvN0y89fPd83Y = Asset_P<global::Stride.Rendering.Material>.Create(___context.CreateSubContext("OpwXTKxodpcLMuzoaGSQfF", "ApWPpcGcoHvN0y89fPd83Y"));
                    this.__p_ApWPpcGcoHvN0y89fPd83Y = __p_ApWPpcGcoHvN0y89fPd83Y;
            
                }
            
            }
            return ____result____;
        }

        [Smell(SymbolSmell.Internal)]

        [return: Pin(IsState = true)]
        public AssetMaterial_P __CreateDefault__()
        {
            var ____result____ = this;
            {
                {

                    // No context is passed here, unlike __Create__; Asset_P builds its own
                    // default.
                    this.__p_ApWPpcGcoHvN0y89fPd83Y = Asset_P<global::Stride.Rendering.Material>.CreateDefault();
                }
                
            }
            return ____result____;
        }

        void IDisposable.Dispose()
        {   
            // The using block keeps the frame from MakeCurrentIfNone in place for the call to
            // Dispose and disposes it afterwards.
            using (var ___appFrame_____ = __GetAppHost__().MakeCurrentIfNone())
            {
                Dispose();
            }
        }
        
        public void Dispose()
        {
            // The try block is empty, so the finally block always runs the cleanup.
            try
            {
            }
            finally
            {
                CompilationHelper.ShieldedDisposeForManagedFields(__p_ApWPpcGcoHvN0y89fPd83Y);
            }
        }
        
    #region CreationPattern
        /// <summary>
        /// Leaves the field unset; Update needs __Create__ or __CreateDefault__ to fill it first.
        /// </summary>
        public AssetMaterial_P()
        {
        }

        public AssetMaterial_P(VL.Core.NodeContext context, uint identity) : base(context, identity)
        {
        }

        /// <summary>
        /// Takes the other instance's field value.
        /// </summary>
        public AssetMaterial_P(AssetMaterial_P other) : base(other)
        {
            this.__p_ApWPpcGcoHvN0y89fPd83Y = other.__p_ApWPpcGcoHvN0y89fPd83Y;
        }

        /// <summary>
        /// Reads the new field value from values under the field's own name, falling back to the
        /// current value, and applies it through __WITH__.
        /// </summary>
        protected override VL.Core.IVLObject __With__(IReadOnlyDictionary<string, object> values = null)
        {
            return __WITH__
            (
            CompilationHelper.GetValueOrExisting(values, "__p_ApWPpcGcoHvN0y89fPd83Y", ref __p_ApWPpcGcoHvN0y89fPd83Y)
            );
        }

        /// <summary>
        /// Follows the same rule as Update: immutable contexts get this back for an equal value or
        /// a copy for a changed one, and mutable contexts are changed in place.
        /// </summary>
        internal AssetMaterial_P __WITH__
        (
            Asset_P<global::Stride.Rendering.Material> __p_ApWPpcGcoHvN0y89fPd83Y
        )
        {
            var ____result____ = this;

            if (__GetContext__().IsImmutable)
            {
                AssetMaterial_P newState = default(AssetMaterial_P);
                if (object.Equals(__p_ApWPpcGcoHvN0y89fPd83Y, this.__p_ApWPpcGcoHvN0y89fPd83Y))
                {
                    newState = ____result____;
                }
                else
                {
                    newState = new AssetMaterial_P(this);

                    newState.__p_ApWPpcGcoHvN0y89fPd83Y = __p_ApWPpcGcoHvN0y89fPd83Y;
                }
                
                ____result____ = newState;
            }
            else
            {
                this.__p_ApWPpcGcoHvN0y89fPd83Y = __p_ApWPpcGcoHvN0y89fPd83Y;
            }

            return ____result____;
        }

        /// <summary>
        /// Only the field's own name is known; any other key gives null.
        /// </summary>
        protected override object __ReadProperty__(string key)
        {
            switch(key)
            {
                case "__p_ApWPpcGcoHvN0y89fPd83Y": return __p_ApWPpcGcoHvN0y89fPd83Y;
            }
            return null;
        }
    #endregion CreationPattern
        /// <summary>
        /// The node's only state; Create, Update, the copy and with paths all read or replace it,
        /// and Dispose passes it on for disposal.
        /// </summary>
        [Element(DocumentId = "OpwXTKxodpcLMuzoaGSQfF", PersistentId = "ApWPpcGcoHvN0y89fPd83Y", Name = "Asset", IsManaged = true, IsAutoGenerated = true)]
        public Asset_P<global::Stride.Rendering.Material> __p_ApWPpcGcoHvN0y89fPd83Y;
#region DocLink
/// <summary>
/// Loads a material from its URL
/// </summary>
#endregion DocLink
    }
    #endregion PatchClass
}
