/*
 * Holds the instance initializers that the static factories call right after construction. Both
 * set the cache field to null and return the same instance unchanged, so a new object starts with
 * nothing cached. __Create__ receives the caller's node context, and __CreateDefault__ takes none.
 */
using System;
using System.Runtime.CompilerServices;
using VL.Lib.IO;
using VL.Lib.Animation;
using VL.Lib.Reactive;
using VL.Core.Commands;
using VL.Core.CompilerServices;
using VL.Core;
using _VL_Stride_Graphics_.Stride.Utils;
using _CoreLibBasics_.Primitive;
using _VL_CoreLib_Experimental_.Control;

namespace _VL_Stride_Graphics_Windows_.Stride.Graphics.Texture
{
    public sealed partial class @FromSharedHandle_JhCoWFfyhrdNGNVPfy0KHo : IDisposable 
    {
        
        [VL.Core.CompilerServices.SmellAttribute(VL.Core.SymbolSmell.CreateMembers | VL.Core.SymbolSmell.Internal)]
        [return: Pin("Output", VL.Model.PinVisibility.Visible, true, VL.Model.PinGroupKind.None, 0)]
        public @FromSharedHandle_JhCoWFfyhrdNGNVPfy0KHo __Create__([Pin("Node Context", VL.Model.PinVisibility.Hidden, false, VL.Model.PinGroupKind.None, 0)] NodeContext Node_Context)
        {
            // Throws InsufficientExecutionStackException when the stack is close to exhaustion, so
            // deeply nested creation fails with a catchable exception instead of a stack overflow.
            System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
            var result = this;
            __cache_PphpQPfSfscOgWflWKiKNR = null;
            return result;
        }
        
        /// <summary>
        /// Unlike __Create__, this initializer checks no stack depth before resetting the cache.
        /// </summary>
        [VL.Core.CompilerServices.SmellAttribute(VL.Core.SymbolSmell.CreateMembers | VL.Core.SymbolSmell.Internal)]
        [return: Pin("Output", VL.Model.PinVisibility.Visible, true, VL.Model.PinGroupKind.None, 0)]
        public @FromSharedHandle_JhCoWFfyhrdNGNVPfy0KHo __CreateDefault__()
        {
            var NodeContext_Default_1 = NodeContext.Default;
            var result = this;
            __cache_PphpQPfSfscOgWflWKiKNR = null;
            return result;
        }
        
    }
}
