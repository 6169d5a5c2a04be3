/*
 * A struct supplies default string and bool values by delegating to the core library's
 * CreateDefault operations, and a sealed class defines an internal Stride node as a patched
 * object. Its static Create and CreateDefault factories build an instance with a fresh identity
 * and then call the matching instance initializer, which returns that same object. Update, Dispose
 * and __With__ only touch the context or return the current instance, so the class declares no
 * fields of its own.
 */
using _CoreLibBasics_.Primitive;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using VL.AppServices.CompilerServices;
using VL.Core;
using VL.Core.CompilerServices;
using VL.Model;

namespace _VL_Stride_Graphics_Windows_
{
    public struct __AdaptiveImplementations__CWTbJ7dBwqtLwCqXKAv402 : _CoreLibBasics_.Primitive.IAdaptiveCreateDefault<string>, _CoreLibBasics_.Primitive.IAdaptiveCreateDefault<bool>
    {
        /// <summary>
        /// C# picks between the two overloads by the type of the out argument, string or bool.
        /// </summary>
        public void CreateDefault(out string Output_Out)
        {
            string value = _CoreLibBasics_.Primitive.String._Operations_.CreateDefault();
            Output_Out = value;
        }
        public void CreateDefault(out bool Output_Out)
        {
            bool value;
            _CoreLibBasics_.Primitive._Operations_.CreateDefault_Generic<bool>(out value);
            Output_Out = value;
        }
    }
}

namespace _VL_Stride_Graphics_Windows_.__auto
{
    [Serializable]
    [Element(TracingId = 378925u, DocumentId = "CWTbJ7dBwqtLwCqXKAv402", PersistentId = "RG5iKypeWUxLXGWYlK6wyw", Name = "VL.Stride.Graphics.WindowsApplication")]
    [Name("VL.Stride.Graphics.WindowsApplication")]
    [Category("Stride")]
    [Smell(SymbolSmell.Internal)]
    public sealed class VL_Stride_Graphics_WindowsApplication_RG5iKypeWUxLXGWYlK6wyw : PatchedObject, IDisposable
    {
        [CreateNew]
        [Element(DocumentId = "CWTbJ7dBwqtLwCqXKAv402", PersistentId = "TarNB11iP8iLNRUSMecVqB", Name = "Create")]
        [Smell(SymbolSmell.Internal)]
        [return: Pin("Output", PinVisibility.Visible, true, PinGroupKind.None, 0)]
        public static VL_Stride_Graphics_WindowsApplication_RG5iKypeWUxLXGWYlK6wyw Create([Pin("Node Context", PinVisibility.Hidden, false, PinGroupKind.None, 0)] NodeContext Node_Context)
        {
            // The caller's node context and a new identity go to the base constructor before
            // __Create__ runs, so the returned node is the one built here.
            var __node = new VL_Stride_Graphics_WindowsApplication_RG5iKypeWUxLXGWYlK6wyw(Node_Context, NewIdentity());
            return __node.__Create__(Node_Context);
        }
        
        [CreateDefault]
        [Element(Name = "CreateDefault")]
        [Smell(SymbolSmell.Internal)]
        [return: Pin("Output", PinVisibility.Visible, true, PinGroupKind.None, 0)]
        public static VL_Stride_Graphics_WindowsApplication_RG5iKypeWUxLXGWYlK6wyw CreateDefault()
        {
            // No context is passed in, so NodeContext.Default is used, paired with a new identity.
            var __node = new VL_Stride_Graphics_WindowsApplication_RG5iKypeWUxLXGWYlK6wyw(NodeContext.Default, NewIdentity());
            return __node.__CreateDefault__();
        }
        
        [Element(DocumentId = "CWTbJ7dBwqtLwCqXKAv402", PersistentId = "G7D0WD52WH7Ofz52FsCKc8", Name = "Update")]
        [Smell(SymbolSmell.Internal)]
        [return: Pin("Output", PinVisibility.Visible, true, PinGroupKind.None, 0)]
        public VL_Stride_Graphics_WindowsApplication_RG5iKypeWUxLXGWYlK6wyw Update()
        {
            // The context is fetched and its value discarded, so Update leaves the node unchanged
            // and returns it for chaining.
            __GetContext__();
            return this;
        }

        [Smell(SymbolSmell.Internal)]
        [return: Pin("Output", PinVisibility.Visible, true, PinGroupKind.None, 0)]
        public VL_Stride_Graphics_WindowsApplication_RG5iKypeWUxLXGWYlK6wyw __Create__([Pin("Node Context", PinVisibility.Hidden, false, PinGroupKind.None, 0)] NodeContext Node_Context)
        {
            // This throws InsufficientExecutionStackException when stack space runs low, so deeply
            // nested node creation fails early instead of overflowing the stack.
            System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
            return this;
        }

        [Smell(SymbolSmell.Internal)]
        [return: Pin("Output", PinVisibility.Visible, true, PinGroupKind.None, 0)]
        public VL_Stride_Graphics_WindowsApplication_RG5iKypeWUxLXGWYlK6wyw __CreateDefault__()
        {
            // The default context is read and discarded, and the node is returned as built.
            _ = NodeContext.Default;
            return this;
        }
        
        public void Dispose()
        {
            __GetContext__();
        }

        void IDisposable.Dispose()
        {
            // The using declaration keeps the subscription from MakeCurrentIfNone alive while the
            // public Dispose runs and disposes it when this method returns.
            using var subscription = __GetServiceRegistry__().MakeCurrentIfNone();
            Dispose();
        }

        public VL_Stride_Graphics_WindowsApplication_RG5iKypeWUxLXGWYlK6wyw() : base()
        {
        }

        public VL_Stride_Graphics_WindowsApplication_RG5iKypeWUxLXGWYlK6wyw(NodeContext context, uint identity) : base(context, identity)
        {
        }

        /// <summary>
        /// Copying passes the source node to the base constructor, since this class declares no
        /// fields to copy.
        /// </summary>
        public VL_Stride_Graphics_WindowsApplication_RG5iKypeWUxLXGWYlK6wyw(VL_Stride_Graphics_WindowsApplication_RG5iKypeWUxLXGWYlK6wyw other) : base(other)
        {
        }

        protected override IVLObject __With__(IReadOnlyDictionary<string, object> values)
        {
            // The values dictionary is ignored, so a with-style update returns this same instance.
            return __WITH__();
        }
        
        internal VL_Stride_Graphics_WindowsApplication_RG5iKypeWUxLXGWYlK6wyw __WITH__()
        {
            return this;
        }
    }
}
