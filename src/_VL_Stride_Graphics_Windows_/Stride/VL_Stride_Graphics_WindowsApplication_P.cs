/*
 * Defines a node type that holds no state of its own. Create and CreateDefault each build an
 * instance with a node context and a new identity, then run a creation step that only returns that
 * instance. Update also returns the instance unchanged. CreateDefault uses a thread-static field
 * to catch re-entrant construction on the same thread. Disposing through IDisposable makes an app
 * host current if none is, then calls the empty public Dispose.
 */
using System;
using System.Collections.Concurrent;
using VL.Core;
using VL.Core.CompilerServices;
using VL.Core.Import;

namespace _VL_Stride_Graphics_Windows_.Stride
{
    [Serializable]
    [VL.AppServices.CompilerServices.ElementAttribute(DocumentId="CWTbJ7dBwqtLwCqXKAv402", PersistentId="RG8fUnnaRVlDBFQJvQ9var", Name="VL.Stride.Graphics.WindowsApplication")]
    [NameAttribute("VL.Stride.Graphics.WindowsApplication")]
    [CategoryAttribute("Stride")]
    [SmellAttribute(VL.Core.SymbolSmell.NonPublic)]
    public sealed class @VL_Stride_Graphics_WindowsApplication_P: PatchedObject<@VL_Stride_Graphics_WindowsApplication_P>, IDisposable
    {
        /// <summary>
        /// Holds the instance that CreateDefault is building on this thread. A nested CreateDefault
        /// call made during that construction gets this instance back through ReportRecursive
        /// instead of recursing without end.
        /// </summary>
        [ThreadStaticAttribute]
        static @VL_Stride_Graphics_WindowsApplication_P __instanceBeingConstructed__;
        
        [CreateNewAttribute]
        [VL.AppServices.CompilerServices.ElementAttribute(DocumentId="CWTbJ7dBwqtLwCqXKAv402", PersistentId="TarNB11iP8iLNRUSMecVqB", Name="Create")]
        [ShowCategoryAttribute(true)]
        [SmellAttribute(VL.Core.SymbolSmell.NonPublic)]
        [return: PinAttribute(IsState=true)]
        public static @VL_Stride_Graphics_WindowsApplication_P Create([PinAttribute(Name="Node Context", Visibility=VL.Model.PinVisibility.Hidden)] NodeContext @Node_Context)
        {
           // The context is tagged with the definition ids before the constructor runs, so the
           // base object receives the tagged context.
           @Node_Context = @Node_Context.WithDefinitionId("CWTbJ7dBwqtLwCqXKAv402", "RG8fUnnaRVlDBFQJvQ9var");
           var instance = new @VL_Stride_Graphics_WindowsApplication_P(@Node_Context, PatchedObject.NewIdentity());
           return instance.__Create__(@Node_Context);
        }
        
        [CreateDefaultAttribute]
        [VL.AppServices.CompilerServices.ElementAttribute(Name="CreateDefault")]
        [ShowCategoryAttribute(true)]
        [SmellAttribute(VL.Core.SymbolSmell.NonPublic)]
        [return: PinAttribute(IsState=true)]
        public static @VL_Stride_Graphics_WindowsApplication_P CreateDefault()
        {
            var __result = __instanceBeingConstructed__;
            // A non-null value means this call is nested inside a CreateDefault that is already
            // running on this thread.
            if (!(__result is null))
                return VL.AppServices.CompilationHelper.ReportRecursive<@VL_Stride_Graphics_WindowsApplication_P>(__result);
            try
            {
                __result = new @VL_Stride_Graphics_WindowsApplication_P(NodeContext.CurrentRoot.WithDefinitionId("CWTbJ7dBwqtLwCqXKAv402", "RG8fUnnaRVlDBFQJvQ9var"), PatchedObject.NewIdentity());
                __instanceBeingConstructed__ = __result; // to support recursion
                return __result.__CreateDefault__();
            }
            finally 
            {
                __instanceBeingConstructed__ = null; //clear to allow for subsequent calls to not return this node
            }
        }
        
        [VL.AppServices.CompilerServices.ElementAttribute(DocumentId="CWTbJ7dBwqtLwCqXKAv402", PersistentId="G7D0WD52WH7Ofz52FsCKc8", Name="Update")]
        [ShowCategoryAttribute(true)]
        [SmellAttribute(VL.Core.SymbolSmell.NonPublic)]
        [return: PinAttribute(IsState=true)]
        public @VL_Stride_Graphics_WindowsApplication_P Update()
        {
            // There is no state to advance, so each update hands back the same instance.
            return this;
        }
        
        [SmellAttribute(VL.Core.SymbolSmell.NonPublic)]
        [return: PinAttribute(IsState=true)]
        public @VL_Stride_Graphics_WindowsApplication_P __Create__([PinAttribute(Name="Node Context", Visibility=VL.Model.PinVisibility.Hidden)] NodeContext @Node_Context)
        {
            // Throws InsufficientExecutionStackException when too little stack remains. Deep
            // nesting of node creation then fails with a catchable exception instead of a stack
            // overflow.
            System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
            return this;
        }
        
        [SmellAttribute(VL.Core.SymbolSmell.NonPublic)]
        [return: PinAttribute(IsState=true)]
        public @VL_Stride_Graphics_WindowsApplication_P __CreateDefault__()
        {
            return this;
        }
        
        public void Dispose()
        {
        }
        void IDisposable.Dispose()
        {
            // MakeCurrentIfNone makes this node's app host current only when no host is current
            // yet, and the using scope undoes that on exit. The public Dispose therefore runs with
            // some app host current.
            using (var appHost = __GetAppHost__().MakeCurrentIfNone())
            {
                Dispose();
            }
        }
        
        public @VL_Stride_Graphics_WindowsApplication_P()
        {
        }
        
        public @VL_Stride_Graphics_WindowsApplication_P(NodeContext context, uint identity) : base(context, identity)
        {
        }
        
        /// <summary>
        /// Only the base state is copied, because this type declares no instance fields.
        /// </summary>
        public @VL_Stride_Graphics_WindowsApplication_P(@VL_Stride_Graphics_WindowsApplication_P other) : base(other)
        {
        }
        
        // Expose generated functionality virtually. We want to have access to the following functionality even when
        // we subclass this type and when we use it in a different assembly.
        
        protected override VL.Core.IVLObject __With__(System.Collections.Generic.IReadOnlyDictionary<string, object> values)
        {
            return __WITH__();
        }
        
        internal @VL_Stride_Graphics_WindowsApplication_P __WITH__()
        {
            // With no fields to change, the values dictionary passed to __With__ is ignored and
            // the same instance is returned rather than a copy.
            var clone = this;
            return clone;
        }
        
        protected override object __ReadProperty__(string key)
        {
            // No properties
            return null;
        }
    }
}
