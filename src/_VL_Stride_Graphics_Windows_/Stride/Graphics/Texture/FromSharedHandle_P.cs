/*
 * Wraps a native Direct3D 11 texture, named by a shared handle, as a Stride engine texture for a
 * VL node. Update hands the handle to a cache manager and recomputes only when the handle differs
 * from the one seen last. A recompute disposes the previous output and restores or creates the
 * cache's state object, which holds a GraphicsDevice node. It then casts that device's native
 * device to a SharpDX Direct3D11 device and opens the shared resource inside a try/catch that
 * yields null on failure. Create or CreateDefault resets the cache before Update runs; in an
 * immutable context, changes are returned as clones rather than written into this instance.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

#pragma warning disable 105
using global::System;
using global::System.IO;
using global::System.Linq;
using global::System.Collections.Generic;
using global::System.Collections.Immutable;
using global::Stride.Core;
using global::Stride.Core.Assets;
using global::Stride.Core.Annotations;
using global::Stride.Core.Serialization;
using global::Stride.Core.Mathematics;
using global::Stride.Graphics;
using global::Stride.Shaders;
using global::Stride.Rendering;
using global::Stride.Rendering.Materials;
using global::Stride.Rendering.Materials.ComputeColors;
using global::VL.Lib.Basics.Video;
using global::Stride.Rendering.Images;
using VL.Stride.Core;
using _RootNamespace = global::_VL_Stride_Graphics_Windows_.Stride.Graphics.Texture;
#pragma warning restore 105

namespace _VL_Stride_Graphics_Windows_.Stride.Graphics.Texture
{
    /// <summary>
    /// Node object whose only instance field is the cache; Create, Update and Dispose all go
    /// through it.
    /// </summary>
    [global::System.Serializable]
    [VL.Core.CompilerServices.NameAttribute("FromSharedHandle")]
    [VL.Core.Import.SmellAttribute(VL.Core.SymbolSmell.Internal)]
    [VL.AppServices.CompilerServices.ElementAttribute(DocumentId = "CWTbJ7dBwqtLwCqXKAv402", PersistentId = "JhIfUOzjfsyZQFXYjw8TWp", Name = "FromSharedHandle")]
    public sealed class FromSharedHandle_P : global::VL.Core.PatchedObject<FromSharedHandle_P>, global::System.IDisposable
    {        
        /* Constructor */
        [global::System.ThreadStatic]
        static FromSharedHandle_P __instanceBeingConstructed__;
        
        /* Node By Name: Create */
        [global::VL.Core.Import.SmellAttribute(VL.Core.SymbolSmell.CreateMembers | VL.Core.SymbolSmell.Internal)]
        [return: global::VL.Core.Import.PinAttribute(IsState = true)]
        [global::VL.Core.CompilerServices.CreateNewAttribute]
        [global::VL.Core.CompilerServices.ShowCategoryAttribute(true)]
        [VL.AppServices.CompilerServices.ElementAttribute(DocumentId = "CWTbJ7dBwqtLwCqXKAv402", PersistentId = "G3ROW71ckhnOdVLwCKlpKI", Name = "Create")]
        public static FromSharedHandle_P Create([global::VL.Core.Import.PinAttribute(Visibility = global::VL.Model.PinVisibility.Optional, Name = "Node Context")] global::VL.Core.NodeContext Node_Context)
        {
			// Stamps the caller's context with this definition's ids before the instance is built,
			// so sub-contexts created later in Update derive from it.
			Node_Context = Node_Context.WithDefinitionId("CWTbJ7dBwqtLwCqXKAv402", "JhIfUOzjfsyZQFXYjw8TWp");
            var instance = new FromSharedHandle_P(Node_Context, global::VL.Core.PatchedObject.NewIdentity());
            return instance.__Create__(Node_Context);
        }

        /* Node By Name: CreateDefault */
        [global::VL.Core.Import.SmellAttribute(VL.Core.SymbolSmell.CreateMembers | VL.Core.SymbolSmell.Internal)]
        [return: global::VL.Core.Import.PinAttribute(IsState = true)]
        [global::VL.Core.CompilerServices.CreateDefaultAttribute]
        [global::VL.Core.CompilerServices.ShowCategoryAttribute(true)]
        [VL.AppServices.CompilerServices.ElementAttribute(Name = "CreateDefault")]
        public static FromSharedHandle_P CreateDefault()
        {
            // The thread-static field is set while a default instance is being built; a re-entrant
            // CreateDefault on the same thread is reported as recursive instead of constructing
            // again.
            if (__instanceBeingConstructed__ is null)
                try
                {
                    var rootContext = global::VL.Core.NodeContext.CurrentRoot.WithDefinitionId("CWTbJ7dBwqtLwCqXKAv402", "JhIfUOzjfsyZQFXYjw8TWp");
                    var instance = new FromSharedHandle_P(rootContext, global::VL.Core.PatchedObject.NewIdentity());
                    // The finally clears the guard even if __CreateDefault__ throws, so later
                    // calls on this thread are not treated as recursive.
                    return (__instanceBeingConstructed__ = instance).__CreateDefault__();
                }
                finally { __instanceBeingConstructed__ = null; }
            else
                return VL.AppServices.CompilationHelper.ReportRecursive<FromSharedHandle_P>(__instanceBeingConstructed__);
        }
        
        /* Node By Name: Update */
        [return: global::VL.Core.Import.PinAttribute(Name = "State Output", IsState = true)]
        [global::VL.Core.Import.SmellAttribute(VL.Core.SymbolSmell.CreateMembers | VL.Core.SymbolSmell.Internal)]
        [global::VL.Core.CompilerServices.ShowCategoryAttribute(true)]
        [VL.AppServices.CompilerServices.ElementAttribute(DocumentId = "CWTbJ7dBwqtLwCqXKAv402", PersistentId = "GbgQctgj5VJNhG2O0UyA6r", Name = "Update")]
        public FromSharedHandle_P Update([global::VL.Core.Import.PinAttribute(Name = "Texture Handle")] global::System.IntPtr Texture_Handle_In, [global::VL.Core.Import.PinAttribute(Name = "Output")] out global::Stride.Graphics.Texture Output_Out)
        {
            var __context__ = base.__GetContext__();
            var __Texture_Handle_In__ = Texture_Handle_In;
            var __bang__ = 0;
            var __disposeOutputs__ = true;
            // Works on a local copy of the cache; the field is written back, or a clone is made,
            // at the end of Update.
            var __cache_PphpQPfSfscOgWflWKiKNR__ = __cache_PphpQPfSfscOgWflWKiKNR;
            // On the first Update after Create or CreateDefault, the cache is null and is created
            // with a null texture as the initial output.
            if (__cache_PphpQPfSfscOgWflWKiKNR__ is null)
                __cache_PphpQPfSfscOgWflWKiKNR__ = new VL.AppServices.CompilerServices.Intrinsics.CacheManager<global::System.ValueTuple<global::System.IntPtr>, global::System.ValueTuple<global::Stride.Graphics.Texture>>(global::System.ValueTuple.Create<global::Stride.Graphics.Texture>(null));
            var __inputs__ = global::System.ValueTuple.Create(__Texture_Handle_In__);
            var __outputs__ = __cache_PphpQPfSfscOgWflWKiKNR__.Outputs;
            global::Stride.Graphics.Texture Output;
            FromSharedHandle_P __instance__;
            // __bang__ is always 0 here, so recomputing depends only on InputsChanged; for
            // example, two calls with the same handle take the else branch and return the texture
            // cached by the first call.
            if (__bang__ != 0 || __cache_PphpQPfSfscOgWflWKiKNR__.InputsChanged(__inputs__))
            {
                // __disposeOutputs__ is true, so the texture produced for the previous handle is
                // disposed before a new one is opened.
                if (__disposeOutputs__)
                    __cache_PphpQPfSfscOgWflWKiKNR__.DisposeOutputs();
                // Restore returns the state kept by the cache, or null the first time, in which
                // case a GraphicsDevice node is created in its own sub-context.
                var State = VL.AppServices.CompilationHelper.Restore<__UNHQc4cl6HSNTjvehB22mp>(__cache_PphpQPfSfscOgWflWKiKNR__.State, __context__);
                if (State is null)
                {
                    State = new __UNHQc4cl6HSNTjvehB22mp();
                    var _p_FZmVfZozt32MG8xSCPXtze_v1 = State.__p_FZmVfZozt32MG8xSCPXtze;
                    _p_FZmVfZozt32MG8xSCPXtze_v1 = _VL_Stride_Graphics_.Stride.Utils.GraphicsDevice_P.Create(__context__.CreateSubContext("CWTbJ7dBwqtLwCqXKAv402", "FZcAaQglh88JW4zUEGAtig"));
                    State.__p_FZmVfZozt32MG8xSCPXtze = _p_FZmVfZozt32MG8xSCPXtze_v1;
                }
                var _p_FZmVfZozt32MG8xSCPXtze = State.__p_FZmVfZozt32MG8xSCPXtze;
                // Updating the GraphicsDevice node yields the Stride device used both for the
                // native cast and for wrapping the texture.
                _p_FZmVfZozt32MG8xSCPXtze = _p_FZmVfZozt32MG8xSCPXtze.Update(out var _op_FZmVfZozt32MG8xSCPXtze);
                var __cast__ = global::Stride.Graphics.SharpDXInterop.GetNativeDevice(_op_FZmVfZozt32MG8xSCPXtze);
                global::SharpDX.Direct3D11.Device Result_15_v2 = default;
                // Success_15 is false when the native device is not a SharpDX Direct3D11 device;
                // in that case no texture is opened.
                _CoreLibBasics_.Primitive.Object._Operations_.CastAs<global::SharpDX.Direct3D11.Device>(__cast__ ,null,out Result_15_v2,out var Success_15);
                // Compares the incoming handle against the static default handle value, so an
                // unset handle does not trigger an open.
                _CoreLibBasics_.Primitive.IntPtr._Operations_.NE(__Texture_Handle_In__, __v_FokTZ6fslGpQNGHUZyhAQF,out var op_Ff3ooh854dPOwPHeKB8RHl);
                global::Stride.Graphics.Texture _try_u20OpenSharedResource_u20_166790 = default;
                // Both conditions must hold; otherwise Output becomes null without calling the
                // device.
                _CoreLibBasics_.Primitive.Boolean._Operations_.AND(Success_15,op_Ff3ooh854dPOwPHeKB8RHl,out var _success_u20OpenSharedResource_u20_166790);
                if (_success_u20OpenSharedResource_u20_166790)
                {
        Func<global::Stride.Graphics.Texture> _Body_1 = () => 
        {
            // Makes the app host current for the duration of the call when none is, since the
            // lambda may run outside the node's usual frame.
            using (var appHostFrame = base.__GetAppHost__().MakeCurrentIfNone())
            {
                // Opens the shared handle as a Texture2D on the native device; this throws if the
                // handle is not valid for that device, which the catch handler below absorbs.
                var sharedResource = Result_15_v2.OpenSharedResource<SharpDX.Direct3D11.Texture2D>(__Texture_Handle_In__);
                // The engine texture takes ownership of the opened native texture, which is
                // wrapped as non-sRGB.
                var takeOwnership = true;
                var isSRgb = false;
                return global::Stride.Graphics.SharpDXInterop.CreateTextureFromNative(_op_FZmVfZozt32MG8xSCPXtze, sharedResource, takeOwnership, isSRgb);
            }
        }
        ;
        // Swallows any exception from the body and returns null, so a bad handle shows up as a
        // null Output rather than an error.
        Func<System.Exception, global::Stride.Graphics.Texture> _Handle_u20Catch_u20_848782 = (Input_In_31) => 
        {
            using (var appHostFrame = base.__GetAppHost__().MakeCurrentIfNone())
            {
                return default(global::Stride.Graphics.Texture);
            }
        }
        ;
        _VL_CoreLib_Experimental_.Control._Operations_.TryCatch_Stateless<global::Stride.Graphics.Texture>(_Body_1,_Handle_u20Catch_u20_848782,out _try_u20OpenSharedResource_u20_166790);
                    Output = _try_u20OpenSharedResource_u20_166790;
                }
                else
                    Output = default;
                // In an immutable context, the state is cloned only when the GraphicsDevice node
                // returned a different instance; otherwise the existing state is reused unchanged.
                if (__context__.IsImmutable)
                {
                    if (!object.Equals(_p_FZmVfZozt32MG8xSCPXtze, State.__p_FZmVfZozt32MG8xSCPXtze))
                    {
                        var StateClone = State;
                        StateClone = new __UNHQc4cl6HSNTjvehB22mp(State);
                        StateClone.__p_FZmVfZozt32MG8xSCPXtze = _p_FZmVfZozt32MG8xSCPXtze;
                        State = StateClone;
                    }
                }
                else
                    State.__p_FZmVfZozt32MG8xSCPXtze = _p_FZmVfZozt32MG8xSCPXtze;
                __outputs__ = global::System.ValueTuple.Create(Output);
                // Stores the new inputs, state and outputs in the cache, so the next call with the
                // same handle compares equal and skips the work.
                __cache_PphpQPfSfscOgWflWKiKNR__ = __cache_PphpQPfSfscOgWflWKiKNR__.Update(__inputs__, __context__.IsImmutable, __disposeOutputs__, State, __outputs__);
            }
            else
                __cache_PphpQPfSfscOgWflWKiKNR__.Update(__inputs__, __context__.IsImmutable, __disposeOutputs__);
            // __outputs__ holds either the freshly computed tuple or the cache's previous Outputs
            // read before the branch.
            Output = __outputs__.Item1;
            Output_Out = Output;
            __instance__ = this;
            // Same clone-on-change rule as for the state: an immutable caller gets a new node
            // instance holding the updated cache, while a mutable one has the field overwritten.
            if (__context__.IsImmutable)
            {
                if (!object.Equals(__cache_PphpQPfSfscOgWflWKiKNR__, __cache_PphpQPfSfscOgWflWKiKNR))
                {
                    var StateClone = __instance__;
                    StateClone = new FromSharedHandle_P(this);
                    StateClone.__cache_PphpQPfSfscOgWflWKiKNR = __cache_PphpQPfSfscOgWflWKiKNR__;
                    __instance__ = StateClone;
                }
            }
            else
                __cache_PphpQPfSfscOgWflWKiKNR = __cache_PphpQPfSfscOgWflWKiKNR__;
            return __instance__;
        }
        
        /* Node By Name: __Create__ */
        [global::VL.Core.Import.SmellAttribute(VL.Core.SymbolSmell.CreateMembers | VL.Core.SymbolSmell.Internal)]
        [return: global::VL.Core.Import.PinAttribute(IsState = true)]
        public FromSharedHandle_P __Create__([global::VL.Core.Import.PinAttribute(Visibility = global::VL.Model.PinVisibility.Optional, Name = "Node Context")] global::VL.Core.NodeContext Node_Context)
        {
            // Throws InsufficientExecutionStackException when the stack is nearly exhausted,
            // stopping deep recursive creation before it overflows.
            RuntimeHelpers.EnsureSufficientExecutionStack();
            var __instance__ = this;
            // Resetting the cache means the next Update starts fresh and always recomputes.
            __cache_PphpQPfSfscOgWflWKiKNR = null;
            return __instance__;
        }
        
        /* Node By Name: __CreateDefault__ */
        [global::VL.Core.Import.SmellAttribute(VL.Core.SymbolSmell.CreateMembers | VL.Core.SymbolSmell.Internal)]
        [return: global::VL.Core.Import.PinAttribute(IsState = true)]
        public FromSharedHandle_P __CreateDefault__()
        {
            var __instance__ = this;
            __cache_PphpQPfSfscOgWflWKiKNR = null;
            return __instance__;
        }
        
        /* Node By Name: __Dispose__ */
        public void Dispose()
        {
			try
			{
			}
			finally
			{
				// The cache is disposed in the finally block, so it is released even though the
				// try block is empty.
				VL.AppServices.CompilationHelper.ShieldedDisposeForManagedFields(__cache_PphpQPfSfscOgWflWKiKNR);
			}
        }
        
        /* Node By Name: __Dispose__ */
        void global::System.IDisposable.Dispose()
        {
            // The explicit interface path makes the app host current before disposing, for callers
            // that dispose outside a frame.
            using (var appHostFrame = base.__GetAppHost__().MakeCurrentIfNone()) { Dispose(); }
        }

        /* Constructors */
        public FromSharedHandle_P()
        {
        }

        /// <summary>
        /// Used by Create and CreateDefault; identity comes from PatchedObject.NewIdentity.
        /// </summary>
        public FromSharedHandle_P(global::VL.Core.NodeContext context, uint identity) : base(context, identity)
        {
        }

        /// <summary>
        /// Copy constructor used for immutable updates; the clone shares the same cache object as
        /// the original until it is replaced.
        /// </summary>
        public FromSharedHandle_P(FromSharedHandle_P other) : base(other)
        {
            __cache_PphpQPfSfscOgWflWKiKNR = other.__cache_PphpQPfSfscOgWflWKiKNR;
        }
        
        /* With Method */
        protected override global::VL.Core.IVLObject __With__(global::System.Collections.Generic.IReadOnlyDictionary<string, object> values)
        {
            // Takes the cache from the dictionary when present and keeps the current one
            // otherwise, then applies it with the same clone-on-change rule.
            return __WITH__(VL.AppServices.CompilationHelper.GetValueOrExisting(values, "__cache_PphpQPfSfscOgWflWKiKNR", ref __cache_PphpQPfSfscOgWflWKiKNR));
        }
        
        /* Internal With Method */
        internal FromSharedHandle_P __WITH__(VL.AppServices.CompilerServices.Intrinsics.CacheManager<global::System.ValueTuple<global::System.IntPtr>, global::System.ValueTuple<global::Stride.Graphics.Texture>> __cache_PphpQPfSfscOgWflWKiKNR)
        {
            var __instance__ = this;
            // In an immutable context, returns this unchanged if the cache is equal, or a clone
            // holding the new cache; otherwise it writes the field in place.
            if (base.__GetContext__().IsImmutable)
            {
                if (!object.Equals(__cache_PphpQPfSfscOgWflWKiKNR, this.__cache_PphpQPfSfscOgWflWKiKNR))
                {
                    var StateClone = __instance__;
                    StateClone = new FromSharedHandle_P(this);
                    StateClone.__cache_PphpQPfSfscOgWflWKiKNR = __cache_PphpQPfSfscOgWflWKiKNR;
                    __instance__ = StateClone;
                }
            }
            else
                this.__cache_PphpQPfSfscOgWflWKiKNR = __cache_PphpQPfSfscOgWflWKiKNR;
            return __instance__;
        }
        
        /* Property Reader */
        protected override object __ReadProperty__(string key)
        {
            // Only the cache key is recognised; any other key returns null.
            switch (key)
            {
                case "__cache_PphpQPfSfscOgWflWKiKNR":
                    return __cache_PphpQPfSfscOgWflWKiKNR;
            }
            return null;
        }

        /// <summary>
        /// Static comparison value for the handle check in Update, shared by all instances.
        /// </summary>
        [global::VL.AppServices.CompilerServices.ElementAttribute(DocumentId = "CWTbJ7dBwqtLwCqXKAv402", PersistentId = "FokTZ6fslGpQNGHUZyhAQF", Name = "Input 2", IsAutoGenerated = true)]
        public static global::System.IntPtr __v_FokTZ6fslGpQNGHUZyhAQF = _CoreLibBasics_.Primitive.IntPtr._Operations_.CreateDefault();
        /// <summary>
        /// Keyed on the handle, holding the wrapped texture; null until Update first runs after
        /// creation.
        /// </summary>
        [global::VL.AppServices.CompilerServices.ElementAttribute(DocumentId = "CWTbJ7dBwqtLwCqXKAv402", PersistentId = "PphpQPfSfscOgWflWKiKNR", Name = "Cache", IsManaged = true, IsAutoGenerated = true)]
        public VL.AppServices.CompilerServices.Intrinsics.CacheManager<global::System.ValueTuple<global::System.IntPtr>, global::System.ValueTuple<global::Stride.Graphics.Texture>> __cache_PphpQPfSfscOgWflWKiKNR;
        /// <summary>
        /// Per-cache state restored by Update; it holds the GraphicsDevice node so the node
        /// survives across calls with the same cache.
        /// </summary>
        [global::System.Serializable]
        sealed class __UNHQc4cl6HSNTjvehB22mp : global::System.IDisposable
        {
            [VL.AppServices.CompilerServices.ElementAttribute(DocumentId = "CWTbJ7dBwqtLwCqXKAv402", PersistentId = "FZcAaQglh88JW4zUEGAtig", Name = "GraphicsDevice", IsManaged = true, IsAutoGenerated = true)]
            public global::_VL_Stride_Graphics_.Stride.Utils.GraphicsDevice_P __p_FZmVfZozt32MG8xSCPXtze;
            
            public __UNHQc4cl6HSNTjvehB22mp()
            {
            }

            /// <summary>
            /// Copy used when the GraphicsDevice node changes in an immutable context; the copy
            /// refers to the same node until its field is reassigned.
            /// </summary>
            public __UNHQc4cl6HSNTjvehB22mp(__UNHQc4cl6HSNTjvehB22mp other)
            {
                __p_FZmVfZozt32MG8xSCPXtze = other.__p_FZmVfZozt32MG8xSCPXtze;
            }

            void global::System.IDisposable.Dispose()
            {
				// Disposes the held GraphicsDevice node when the state itself is disposed.
				VL.AppServices.CompilationHelper.ShieldedDisposeForManagedFields(__p_FZmVfZozt32MG8xSCPXtze);
            }
        }
    }
}
