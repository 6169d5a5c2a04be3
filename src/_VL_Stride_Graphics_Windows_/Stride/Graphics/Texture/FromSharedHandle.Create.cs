/*
 * Provides the two static factories for this class. Each one builds an instance with a fresh
 * identity from NewIdentity and then passes it to an instance initializer in the companion partial
 * file. The factory returns whatever that initializer returns. Create takes its node context from
 * the caller, and CreateDefault uses NodeContext.Default.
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
        
        [VL.Core.CompilerServices.CreateNewAttribute()]
        [VL.AppServices.CompilerServices.ElementAttribute(DocumentId = "CWTbJ7dBwqtLwCqXKAv402", PersistentId = "G3ROW71ckhnOdVLwCKlpKI", Name = "Create")]
        [VL.Core.CompilerServices.SmellAttribute(VL.Core.SymbolSmell.CreateMembers | VL.Core.SymbolSmell.Internal)]
        [return: Pin("Output", VL.Model.PinVisibility.Visible, true, VL.Model.PinGroupKind.None, 0)]
        public static @FromSharedHandle_JhCoWFfyhrdNGNVPfy0KHo Create([Pin("Node Context", VL.Model.PinVisibility.Hidden, false, VL.Model.PinGroupKind.None, 0)] NodeContext Node_Context)
        {
            // The node context goes to both the constructor and __Create__. Because __Create__
            // returns this, the caller gets the object built here.
            var instance = new FromSharedHandle_JhCoWFfyhrdNGNVPfy0KHo(Node_Context, NewIdentity());
            return instance.__Create__(Node_Context);
        }

        [VL.Core.CompilerServices.CreateDefaultAttribute()]
        [VL.AppServices.CompilerServices.ElementAttribute(Name = "CreateDefault")]
        [VL.Core.CompilerServices.SmellAttribute(VL.Core.SymbolSmell.CreateMembers | VL.Core.SymbolSmell.Internal)]
        [return: Pin("Output", VL.Model.PinVisibility.Visible, true, VL.Model.PinGroupKind.None, 0)]
        public static @FromSharedHandle_JhCoWFfyhrdNGNVPfy0KHo CreateDefault()
        {
            // There is no caller context here, so NodeContext.Default is used. __CreateDefault__
            // then clears the cache field just as __Create__ does.
            var instance = new FromSharedHandle_JhCoWFfyhrdNGNVPfy0KHo(NodeContext.Default, NewIdentity());
            return instance.__CreateDefault__();
        }

    }
}
