/*
 * Defines a stateless VL node type in the Stride category that holds only the node context and
 * identity kept by its base. Create stamps the context with this type's definition ids, builds an
 * instance and runs __Create__. CreateDefault builds one from the current root context and uses a
 * per-thread field to catch re-entry. Update, With and the create hooks all return the same
 * instance, and Dispose has no work to do.
 */
using System;

namespace _VL_Stride_Windows_.Stride
{
    [System.Serializable]
    [VL.AppServices.CompilerServices.ElementAttribute(DocumentId = "Qi7h0S2HFoXQSgcrQLzJIk", PersistentId = "HCxdKNMblUeLbLW2EqMvoP", Name = "VL.Stride.WindowsApplication")]
    [VL.Core.CompilerServices.NameAttribute("VL.Stride.WindowsApplication")]
    [VL.Core.Import.CategoryAttribute("Stride")]
    [VL.Core.Import.SmellAttribute(VL.Core.SymbolSmell.Hidden)]
    public sealed class VL_Stride_WindowsApplication_P : VL.Core.PatchedObject<VL_Stride_WindowsApplication_P>, IDisposable
    {
        /// <summary>
        /// Set only while CreateDefault is running on this thread, so a nested CreateDefault call
        /// on the same thread can detect the re-entry.
        /// </summary>
        [ThreadStatic]
        private static VL_Stride_WindowsApplication_P __instanceBeingConstructed__;

        [VL.AppServices.CompilerServices.ElementAttribute(DocumentId = "Qi7h0S2HFoXQSgcrQLzJIk", PersistentId = "OEJP4d37FoQM2u4mB5iaLg", Name = "Create")]
        [VL.Core.CompilerServices.CreateNewAttribute]
        [VL.Core.CompilerServices.ShowCategoryAttribute(true)]
        [VL.Core.Import.SmellAttribute(VL.Core.SymbolSmell.Hidden)]
        [return: VL.Core.Import.PinAttribute(IsState = true)]
        public static VL_Stride_WindowsApplication_P Create([VL.Core.Import.PinAttribute(Name = "Node Context", Visibility = VL.Model.PinVisibility.Hidden)] VL.Core.NodeContext Node_Context)
        {
            // Tags the incoming context with this type's document and persistent ids before the
            // instance is built.
            Node_Context = Node_Context.WithDefinitionId("Qi7h0S2HFoXQSgcrQLzJIk", "HCxdKNMblUeLbLW2EqMvoP");
            var __result__ = new VL_Stride_WindowsApplication_P(Node_Context, VL.Core.PatchedObject.NewIdentity());
            return __result__.__Create__(Node_Context);
        }

        [VL.AppServices.CompilerServices.ElementAttribute(DocumentId = "Qi7h0S2HFoXQSgcrQLzJIk", PersistentId = "Ui8x6ACWZSXO8sf6gu40Mn", Name = "Update")]
        [VL.Core.CompilerServices.ShowCategoryAttribute(true)]
        [VL.Core.Import.SmellAttribute(VL.Core.SymbolSmell.Hidden)]
        [return: VL.Core.Import.PinAttribute(IsState = true)]
        public VL_Stride_WindowsApplication_P Update()
        {
            return this;
        }

        [VL.Core.Import.SmellAttribute(VL.Core.SymbolSmell.Hidden)]
        [return: VL.Core.Import.PinAttribute(IsState = true)]
        public VL_Stride_WindowsApplication_P __Create__([VL.Core.Import.PinAttribute(Name = "Node Context", Visibility = VL.Model.PinVisibility.Hidden)] VL.Core.NodeContext Node_Context)
        {
            // Throws InsufficientExecutionStackException when the stack is nearly exhausted, so
            // deeply nested creation fails with a catchable error.
            System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
            return this;
        }

        [VL.Core.CompilerServices.CreateDefaultAttribute]
        [VL.AppServices.CompilerServices.ElementAttribute(Name = "CreateDefault")]
        [VL.Core.CompilerServices.ShowCategoryAttribute(true)]
        [VL.Core.Import.SmellAttribute(VL.Core.SymbolSmell.Hidden)]
        [return: VL.Core.Import.PinAttribute(IsState = true)]
        public static VL_Stride_WindowsApplication_P CreateDefault()
        {
            // A non-null marker means this call came from inside another CreateDefault on this
            // thread; the helper is handed the outer instance instead of building a new one.
            if (__instanceBeingConstructed__ != null)
                return VL.AppServices.CompilationHelper.ReportRecursive<VL_Stride_WindowsApplication_P>(__instanceBeingConstructed__);
            try
            {
                // The marker is assigned before __CreateDefault__ runs, so any default creation
                // nested inside it sees the marker.
                return (__instanceBeingConstructed__ = new VL_Stride_WindowsApplication_P(VL.Core.NodeContext.CurrentRoot.WithDefinitionId("Qi7h0S2HFoXQSgcrQLzJIk", "HCxdKNMblUeLbLW2EqMvoP"), VL.Core.PatchedObject.NewIdentity())).__CreateDefault__();
            }
            finally
            {
                // Cleared in finally so that a thrown exception does not leave the thread marked
                // and make every later call report recursion.
                __instanceBeingConstructed__ = null;
            }
        }

        [VL.Core.Import.SmellAttribute(VL.Core.SymbolSmell.Hidden)]
        [return: VL.Core.Import.PinAttribute(IsState = true)]
        public VL_Stride_WindowsApplication_P __CreateDefault__()
        {
            return this;
        }

        public void Dispose()
        {
        }

        void IDisposable.Dispose()
        {
            // Makes the app host current only if none already is, and ends that frame after the
            // public Dispose returns.
            using (var appHostFrame = __GetAppHost__().MakeCurrentIfNone())
            {
                Dispose();
            }
        }

        public VL_Stride_WindowsApplication_P()
        {
        }

        public VL_Stride_WindowsApplication_P(VL.Core.NodeContext context, uint identity) : base(context, identity)
        {
        }

        public VL_Stride_WindowsApplication_P(VL_Stride_WindowsApplication_P other) : base(other)
        {
        }

        /// <summary>
        /// The type has no properties, so the supplied values are ignored and the same instance
        /// comes back.
        /// </summary>
        protected override VL.Core.IVLObject __With__(System.Collections.Generic.IReadOnlyDictionary<string, object> values)
        {
            return __WITH__();
        }

        internal VL_Stride_WindowsApplication_P __WITH__()
        {
            return this;
        }

        /// <summary>
        /// There are no properties to read, so every key yields null.
        /// </summary>
        protected override object __ReadProperty__(string key)
        {
            return null;
        }
    }
}
