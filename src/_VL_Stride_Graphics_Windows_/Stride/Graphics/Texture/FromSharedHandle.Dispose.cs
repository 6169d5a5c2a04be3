/*
 * Releases the instance's cache field through a shielded disposal helper. The explicit IDisposable
 * entry first makes the instance's service registry current when none is, then runs the public
 * Dispose.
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
    public sealed partial class @FromSharedHandle_JhCoWFfyhrdNGNVPfy0KHo 
    {
        public void Dispose()
        {
            var context = __GetContext__();
            // The helper call sits in finally, so the disposal step runs even if the try block is
            // interrupted.
            try {}
            finally { VL.AppServices.CompilationHelper.ShieldedDisposeForManagedFields(__cache_PphpQPfSfscOgWflWKiKNR); }
        }

        void IDisposable.Dispose()
        {
            using (__GetServiceRegistry__().MakeCurrentIfNone())
                Dispose();
        }
    }
}
