/*
 * Defines a VL patched object with no fields or properties of its own, so every instance carries
 * only the node context and identity it was built with. Create stamps the caller's node context
 * with this type's definition ids and runs __Create__, while CreateDefault builds an instance from
 * the current root context and guards against re-entry on the same thread. Update, __With__ and
 * __WITH__ hand back the same instance, and property reads yield null.
 */
namespace _VL_Stride_Assets_Windows_.Stride
{
    [System.Serializable]
    [VL.AppServices.CompilerServices.ElementAttribute(DocumentId="OpwXTKxodpcLMuzoaGSQfF", PersistentId="ULBprqvLI8MMadQZyRlyfn", Name="VL.Stride.Assets.WindowsApplication")]
    [VL.Core.CompilerServices.NameAttribute("VL.Stride.Assets.WindowsApplication")]
    [VL.Core.Import.CategoryAttribute("Stride")]
    [VL.Core.Import.SmellAttribute(VL.Core.SymbolSmell.Internal)]
    public sealed class VL_Stride_Assets_WindowsApplication_P : VL.Core.PatchedObject<VL_Stride_Assets_WindowsApplication_P>, System.IDisposable
    {
        [VL.Core.CompilerServices.CreateNewAttribute]
        [VL.AppServices.CompilerServices.ElementAttribute(DocumentId="OpwXTKxodpcLMuzoaGSQfF", PersistentId="VZ3iox2ECRHPqFm2YE1qhG", Name="Create")]
        [VL.Core.CompilerServices.ShowCategoryAttribute(true)]
        [VL.Core.Import.SmellAttribute(VL.Core.SymbolSmell.Internal)]
        [return: VL.Core.Import.PinAttribute(IsState=true)]
        public static VL_Stride_Assets_WindowsApplication_P Create([VL.Core.Import.PinAttribute(Name="Node Context", Visibility=VL.Model.PinVisibility.Hidden)] VL.Core.NodeContext Node_Context)
        {
            // The context is retagged with this type's document and persistent ids before
            // construction, so the new object reports its own definition rather than the caller's.
            Node_Context = Node_Context.WithDefinitionId("OpwXTKxodpcLMuzoaGSQfF", "ULBprqvLI8MMadQZyRlyfn");
            // Each call draws a fresh identity, so two Create calls never share one even when
            // given the same context.
            var result = new _VL_Stride_Assets_Windows_.Stride.VL_Stride_Assets_WindowsApplication_P(Node_Context, VL.Core.PatchedObject.NewIdentity());
            return result.__Create__(Node_Context);
        }
        
        /// <summary>
        /// Being thread-static, this guard only detects re-entry on the constructing thread, and
        /// other threads can build defaults at the same time.
        /// </summary>
        [System.ThreadStaticAttribute()]
        private static _VL_Stride_Assets_Windows_.Stride.VL_Stride_Assets_WindowsApplication_P __instanceBeingConstructed__;
        
        [VL.Core.CompilerServices.CreateDefaultAttribute]
        [VL.AppServices.CompilerServices.ElementAttribute(Name="CreateDefault")]
        [VL.Core.CompilerServices.ShowCategoryAttribute(true)]
        [VL.Core.Import.SmellAttribute(VL.Core.SymbolSmell.Internal)]
        [return: VL.Core.Import.PinAttribute(IsState=true)]
        public static VL_Stride_Assets_WindowsApplication_P CreateDefault()
        {
            // A nested CreateDefault reached while a default is still being built on this thread
            // is routed to ReportRecursive instead of constructing again.
            if ((__instanceBeingConstructed__ != null))
            {
                return VL.AppServices.CompilationHelper.ReportRecursive(__instanceBeingConstructed__);
            }
            try
            {
                // The guard is assigned before __CreateDefault__ runs, so any re-entry during that
                // call already sees it set.
                return (__instanceBeingConstructed__ = new _VL_Stride_Assets_Windows_.Stride.VL_Stride_Assets_WindowsApplication_P(VL.Core.NodeContext.CurrentRoot.WithDefinitionId("OpwXTKxodpcLMuzoaGSQfF", "ULBprqvLI8MMadQZyRlyfn"), VL.Core.PatchedObject.NewIdentity())).__CreateDefault__();
            }
            finally
            {
                // Clearing in finally resets the guard even when construction throws; otherwise
                // every later call on this thread would be treated as recursive.
                __instanceBeingConstructed__ = null;
            }
        }
        
        [VL.AppServices.CompilerServices.ElementAttribute(DocumentId="OpwXTKxodpcLMuzoaGSQfF", PersistentId="GjYn1W6RBp3QHDATem5iCW", Name="Update")]
        [VL.Core.CompilerServices.ShowCategoryAttribute(true)]
        [VL.Core.Import.SmellAttribute(VL.Core.SymbolSmell.Internal)]
        [return: VL.Core.Import.PinAttribute(IsState=true)]
        public _VL_Stride_Assets_Windows_.Stride.VL_Stride_Assets_WindowsApplication_P Update()
        {
            // There is no state to advance, so the caller keeps the same instance.
            return this;
        }
        
        [VL.Core.Import.SmellAttribute(VL.Core.SymbolSmell.Internal)]
        [return: VL.Core.Import.PinAttribute(IsState=true)]
        public _VL_Stride_Assets_Windows_.Stride.VL_Stride_Assets_WindowsApplication_P __Create__([VL.Core.Import.PinAttribute(Name="Node Context", Visibility=VL.Model.PinVisibility.Hidden)] VL.Core.NodeContext Node_Context)
        {
            // This throws InsufficientExecutionStackException when the stack is nearly exhausted,
            // turning runaway nested creation into a catchable error instead of a stack overflow.
            System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
            return this;
        }
        
        [VL.Core.Import.SmellAttribute(VL.Core.SymbolSmell.Internal)]
        [return: VL.Core.Import.PinAttribute(IsState=true)]
        public _VL_Stride_Assets_Windows_.Stride.VL_Stride_Assets_WindowsApplication_P __CreateDefault__()
        {
            return this;
        }
        
        public void Dispose()
        {
        }
        
        void System.IDisposable.Dispose()
        {
            // The app host is made current only if none is, for the duration of the inner Dispose,
            // and the previous state is restored when the using block ends.
            using (var _ = base.__GetAppHost__().MakeCurrentIfNone())
            {
                Dispose();
            }
        }
        
        public VL_Stride_Assets_WindowsApplication_P()
        {
        }
        
        public VL_Stride_Assets_WindowsApplication_P(VL.Core.NodeContext context, uint identity) : 
                base(context, identity)
        {
        }
        
        public VL_Stride_Assets_WindowsApplication_P(VL_Stride_Assets_WindowsApplication_P other) : 
                base(other)
        {
        }
        
        protected override VL.Core.IVLObject __With__(System.Collections.Generic.IReadOnlyDictionary<string, object> values)
        {
            // The incoming values are ignored because the type has no properties to change, so the
            // same instance comes back.
            return this.__WITH__();
        }
        
        internal VL_Stride_Assets_WindowsApplication_P __WITH__()
        {
            return this;
        }
        
        protected override object __ReadProperty__(string key)
        {
            // No key maps to a property here, so every lookup yields null.
            return null;
        }
    }
}
