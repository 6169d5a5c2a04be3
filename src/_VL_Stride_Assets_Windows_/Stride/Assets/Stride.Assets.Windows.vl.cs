/*
 * Defines three VL node classes. FileVideo and FileSound keep a per-instance cache keyed on a file
 * path. Each Update forces a recompute when Reload or either static slot flag is true, or when the
 * cache reports a changed path, and reports "Already Loaded" (FileSound also reports whether it
 * recomputed). VideoFromUrl builds one Stride Video at creation, with its CompressedDataUrl taken
 * from a static string slot, and hands that video out on every Update. The expected order for each
 * node is Create or CreateDefault, then repeated Update calls, then Dispose. When the node context
 * is immutable, a changed cache or field goes into a copied instance and the original is left as
 * it was.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using VL.Core;
using VL.Lib.IO;
using _VL_Stride_Assets_Windows_;

/// <summary>
/// Auto-generated wrapper object to interact with the FileVideo VL element from within C#.
/// </summary>
namespace _VL_Stride_Assets_Windows_.Stride.Assets
#pragma warning disable 0169 // Suppress "field is never used" warnings in the auto-generated code
{
    /// <summary>
    /// Node state here is a single cache field. Create and CreateDefault set it to null, Update
    /// fills or replaces it, and Dispose hands it to the platform's shielded disposal helper.
    /// </summary>
    [System.Serializable]
    [VL.Core.CompilerServices.NameAttribute("FileVideo")]
    [VL.AppServices.CompilerServices.ElementAttribute(DocumentId = "OpwXTKxodpcLMuzoaGSQfF", PersistentId = "IWHxp1HsClUOiMAxLe32Ll", Name = "FileVideo")]
    [global::VL.Core.Import.Smell(global::VL.Core.SymbolSmell.Hidden)]
    public sealed class FileVideo_P : VL.Core.PatchedObject<FileVideo_P>, System.IDisposable
    {
        /// <summary>
        /// Tags the incoming context with this element's document and persistent ids, gives the
        /// instance a fresh identity, and then runs __Create__ so the cache starts out null.
        /// </summary>
        [VL.Core.Import.Smell(global::VL.Core.SymbolSmell.Hidden | global::VL.Core.SymbolSmell.Internal)]
        [VL.AppServices.CompilerServices.ElementAttribute(DocumentId = "OpwXTKxodpcLMuzoaGSQfF", PersistentId = "RQjC92hRUcpNDD47USPk8w", Name = "Create")]
        [VL.Core.CompilerServices.CreateNew]
        [VL.Core.CompilerServices.ShowCategory(true)]
        [return: VL.Core.Import.Pin(IsState = true)]
        public static FileVideo_P Create([VL.Core.Import.Pin(Visibility = VL.Model.PinVisibility.Hidden, Name = "Node Context")] VL.Core.NodeContext Node_Context)
        {
            Node_Context = Node_Context.WithDefinitionId("OpwXTKxodpcLMuzoaGSQfF", "IWHxp1HsClUOiMAxLe32Ll");
            var obj = new FileVideo_P(Node_Context, NewIdentity());
            return obj.__Create__(Node_Context);
        }

        /// <summary>
        /// Builds an instance under the current root context rather than a caller-supplied one. A
        /// thread-static marker catches re-entry while that instance is still being built.
        /// </summary>
        [VL.Core.Import.Smell(global::VL.Core.SymbolSmell.Hidden | global::VL.Core.SymbolSmell.Internal)]
        [VL.AppServices.CompilerServices.ElementAttribute(Name="CreateDefault")]
        [VL.Core.CompilerServices.CreateDefault]
        [VL.Core.CompilerServices.ShowCategory(true)]
        [return: VL.Core.Import.Pin(IsState = true)]
        public static FileVideo_P CreateDefault()
        {
           // A non-null marker means CreateDefault was re-entered on this thread before the outer
           // call finished, so the half-built instance goes to ReportRecursive instead of a second
           // one being constructed.
           if (__instanceBeingConstructed__ != null)
           {
               return VL.AppServices.CompilationHelper.ReportRecursive(__instanceBeingConstructed__);
           }
           try
           {
               // The marker is set before __CreateDefault__ runs, so any nested CreateDefault call
               // made during that step sees it.
               return (__instanceBeingConstructed__ = new FileVideo_P(NodeContext.CurrentRoot.WithDefinitionId("OpwXTKxodpcLMuzoaGSQfF", "IWHxp1HsClUOiMAxLe32Ll"), NewIdentity())).__CreateDefault__();
           }
           finally
           {
               // Clearing the marker in finally means an exception thrown during construction
               // cannot leave later CreateDefault calls on this thread reporting recursion.
               __instanceBeingConstructed__ = null;
           }
        }

        /// <summary>
        /// Runs once per evaluation. The cache is recomputed when forced or when Path changes, and
        /// the instance that now holds the cache is returned. Under an immutable context this is a
        /// copy whenever the cache reference changed, so callers must use the returned instance
        /// rather than this one.
        /// </summary>
        [VL.Core.Import.Smell(global::VL.Core.SymbolSmell.Hidden | global::VL.Core.SymbolSmell.Internal)]
        [VL.AppServices.CompilerServices.ElementAttribute(DocumentId = "OpwXTKxodpcLMuzoaGSQfF", PersistentId = "FCUp6IglN6vLthnXjfh2sp", Name = "Update")]
        [VL.Core.CompilerServices.ShowCategory(true)]
        [return: VL.Core.Import.Pin(IsState = true)]
        public FileVideo_P Update([VL.Core.Import.Pin( Name = "Path")] VL.Lib.IO.Path Path_In, [VL.Core.Import.Pin( Name = "Reload")] bool Reload_In, [VL.Core.Import.Pin( Name = "Already Loaded")] out bool Already_Loaded_Out)
        {
// The context is read once here and again further down. Its IsImmutable flag decides both how the
// cache updates and whether this instance is mutated or copied.
var __context__ = __GetContext__();
var __slot_D13Nf7G38DRMfu7y2AsqMQ = FileVideo_P.__slot_D13Nf7G38DRMfu7y2AsqMQ;
var __slot_Tdac8QHiGHdOMAxJFojJwI = FileVideo_P.__slot_Tdac8QHiGHdOMAxJFojJwI;
var Path = Path_In;
// The two OR calls fold Reload and both static slot flags into op1. If any one of the three is
// true, the recompute branch runs even when Path is unchanged.
_CoreLibBasics_.Primitive.Boolean._Operations_.OR(Reload_In, __slot_D13Nf7G38DRMfu7y2AsqMQ, out var op0);
_CoreLibBasics_.Primitive.Boolean._Operations_.OR(op0, __slot_Tdac8QHiGHdOMAxJFojJwI, out var op1);
var disposeOutputs = false;
// A null cache means this is the first Update after creation, so a new cache is made whose stored
// output starts as false.
var cache = __cache_STecWrepIF0QHBLDYPXwUn;
if (cache == null)
{
    cache = new VL.AppServices.CompilerServices.Intrinsics.CacheManager<ValueTuple<VL.Lib.IO.Path>, ValueTuple<bool>>(ValueTuple.Create<bool>(false));
}
// Path is the only cache key, so a recompute that is not forced happens only when the cache
// reports this one-element tuple as changed.
var inputs = ValueTuple.Create<VL.Lib.IO.Path>(Path);
var outputs = cache.Outputs;
// Example: with Reload false and both slots false, a Path equal to the cached one takes the else
// branch, while a different Path takes this branch.
if (op1 || cache.InputsChanged(inputs))
{
// disposeOutputs is always false here, so DisposeOutputs is never reached. The outputs are plain
// bools with nothing to release.
if (disposeOutputs)
{
    cache.DisposeOutputs();
}
_CoreLibBasics_.IO.Path._Operations_.ToString(Path, out var op2);
_CoreLibBasics_.Primitive.Object._Operations_.GetHashCode(op2, out var op3_out0, out var op3_out1);
_CoreLibBasics_.Primitive.Object._Operations_.ToString(op3_out1, out var op4);
// On recompute, the stored output is always replaced with false.
outputs = ValueTuple.Create<bool>(false);
// The reference returned by Update is kept here, and the immutability check further down compares
// it with the field to decide whether a copy is needed.
cache = cache.Update(inputs, __context__.IsImmutable, disposeOutputs, null, outputs);
}
else
{
    // The return value is dropped on this path, so cache keeps its current reference and the node
    // is not copied later.
    cache.Update(inputs, __context__.IsImmutable, disposeOutputs);
}
// On the else branch this is whatever the cache already held, and this method only ever stores
// false there.
Already_Loaded_Out = outputs.Item1;
var targetObj = this;
// Under an immutable context the current instance is never changed. A new cache reference goes
// into a copy, and an unchanged one lets this instance be returned as is.
if (__GetContext__().IsImmutable)
{
FileVideo_P newObj;
    // object.Equals here compares the new cache with the one in the field; on a match no copy is
    // needed.
    if (object.Equals(cache, __cache_STecWrepIF0QHBLDYPXwUn))
    {
        newObj = targetObj;
    }
    else
    {
        // The copy constructor carries over the old cache reference, which is then replaced on the
        // copy only.
        newObj = new FileVideo_P(this);
        newObj.__cache_STecWrepIF0QHBLDYPXwUn = cache;
    }
    targetObj = newObj;
}
else
{
    // In a mutable context the instance is updated in place and returned.
    __cache_STecWrepIF0QHBLDYPXwUn = cache;
}
return targetObj;
        }

        [VL.Core.Import.Smell(global::VL.Core.SymbolSmell.Hidden | global::VL.Core.SymbolSmell.Internal)]
        [return: VL.Core.Import.Pin(IsState = true)]
        public FileVideo_P __Create__([VL.Core.Import.Pin(Visibility = VL.Model.PinVisibility.Hidden, Name = "Node Context")] VL.Core.NodeContext Node_Context)
        {
            // Throws InsufficientExecutionStackException when the stack is nearly exhausted,
            // instead of letting deeply nested node creation overflow it.
            System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();

            var _this = this;

            // Clear caches
            __cache_STecWrepIF0QHBLDYPXwUn = null;

            return _this;
        }

        [VL.Core.Import.Smell(global::VL.Core.SymbolSmell.Hidden | global::VL.Core.SymbolSmell.Internal)]
        [return: VL.Core.Import.Pin(IsState = true)]
        public FileVideo_P __CreateDefault__()
        {
            var _this = this;

            // Clear caches
            __cache_STecWrepIF0QHBLDYPXwUn = null;

            return _this;
        }

        /// <summary>
        /// The empty try with the disposal in finally means the cache disposal call is not skipped
        /// by a thread abort.
        /// </summary>
        public void Dispose()
        {
           try
           {
           }
           finally
           {
           VL.AppServices.CompilationHelper.ShieldedDisposeForManagedFields(__cache_STecWrepIF0QHBLDYPXwUn);
           }
        }

        /// <summary>
        /// Makes the app host current for the duration of the call when no host is current, so the
        /// public Dispose runs with a host in place. The frame is disposed when the using block
        /// ends.
        /// </summary>
        void IDisposable.Dispose()
        {
            using (var frame = __GetAppHost__().MakeCurrentIfNone()) { Dispose(); }
        }
        
        ///<summary>Parameterless constructor required for deserialization.</summary>
        public FileVideo_P() { }
        
        ///<summary>Default constructor </summary>
        public FileVideo_P(VL.Core.NodeContext context, uint identity) : base(context, identity) { }
        
        ///<summary>Copy constructor </summary>
        public FileVideo_P(FileVideo_P other) : base(other) { __cache_STecWrepIF0QHBLDYPXwUn = other.__cache_STecWrepIF0QHBLDYPXwUn; }
        /// <summary>
        /// Looks up the cache field's name in the dictionary, passing the current field by ref, and
        /// routes the result through __WITH__ so copy-or-mutate follows the same rules as Update.
        /// </summary>
        protected override VL.Core.IVLObject __With__(System.Collections.Generic.IReadOnlyDictionary<string, object> values) 
        {
            return __WITH__(VL.AppServices.CompilationHelper.GetValueOrExisting(values, "__cache_STecWrepIF0QHBLDYPXwUn", ref __cache_STecWrepIF0QHBLDYPXwUn));
        }

        /// <summary>
        /// Uses the same immutable/mutable split as the end of Update. A changed cache reference
        /// under an immutable context yields a copy, and otherwise this instance is returned, after
        /// being updated in place when the context is mutable.
        /// </summary>
        internal FileVideo_P __WITH__(
            VL.AppServices.CompilerServices.Intrinsics.CacheManager<System.ValueTuple<VL.Lib.IO.Path>, System.ValueTuple<bool>> __cache_STecWrepIF0QHBLDYPXwUn)
        {
            var targetObj = this;
            if (__GetContext__().IsImmutable)
            {
                FileVideo_P newObj;
                if (object.Equals(__cache_STecWrepIF0QHBLDYPXwUn, this.__cache_STecWrepIF0QHBLDYPXwUn))
                {
                    newObj = targetObj;
                }
                else
                {
                    newObj = new FileVideo_P(this);
                    newObj.__cache_STecWrepIF0QHBLDYPXwUn = __cache_STecWrepIF0QHBLDYPXwUn;
                }
                targetObj = newObj;
            }
            else
            {
                this.__cache_STecWrepIF0QHBLDYPXwUn = __cache_STecWrepIF0QHBLDYPXwUn;
            }
            return targetObj;
        }

        /// <summary>
        /// Only the cache field's exact name is recognised, and any other key yields null.
        /// </summary>
        protected override object __ReadProperty__(string key)
        {
            if (key == "__cache_STecWrepIF0QHBLDYPXwUn") {
                return __cache_STecWrepIF0QHBLDYPXwUn;
            }
            else return null;
        }
        /// <summary>
        /// Null until the first Update, and reset to null by both creation paths.
        /// </summary>
        [VL.AppServices.CompilerServices.ElementAttribute(DocumentId = "OpwXTKxodpcLMuzoaGSQfF", PersistentId = "STecWrepIF0QHBLDYPXwUn", IsManaged = true, Name = "Cache", IsAutoGenerated = true)]
        public VL.AppServices.CompilerServices.Intrinsics.CacheManager<System.ValueTuple<VL.Lib.IO.Path>, System.ValueTuple<bool>> __cache_STecWrepIF0QHBLDYPXwUn;

        /// <summary>
        /// [ThreadStatic] gives each thread its own marker, so CreateDefault calls running on
        /// different threads do not trip each other's recursion check.
        /// </summary>
        [System.ThreadStatic]
        private static FileVideo_P __instanceBeingConstructed__;
        /// <summary>
        /// These static slot flags are shared by every FileVideo instance, so setting one forces a
        /// recompute in all of them on their next Update until it is cleared.
        /// </summary>
        [VL.AppServices.CompilerServices.ElementAttribute(DocumentId = "OpwXTKxodpcLMuzoaGSQfF", PersistentId = "D13Nf7G38DRMfu7y2AsqMQ", Name = "__slot_D13Nf7G38DRMfu7y2AsqMQ", IsAutoGenerated = true)]
        public static bool __slot_D13Nf7G38DRMfu7y2AsqMQ;
        [VL.AppServices.CompilerServices.ElementAttribute(DocumentId = "OpwXTKxodpcLMuzoaGSQfF", PersistentId = "Tdac8QHiGHdOMAxJFojJwI", Name = "__slot_Tdac8QHiGHdOMAxJFojJwI", IsAutoGenerated = true)]
        public static bool __slot_Tdac8QHiGHdOMAxJFojJwI;
    }

    /// <summary>
    /// Same cache and copy-on-immutable scheme as FileVideo, with separate static slot flags and an
    /// extra output that reports whether this evaluation recomputed.
    /// </summary>
    [System.Serializable]
    [VL.Core.CompilerServices.NameAttribute("FileSound")]
    [VL.AppServices.CompilerServices.ElementAttribute(DocumentId = "OpwXTKxodpcLMuzoaGSQfF", PersistentId = "SBDVy4ZFHcBM1ssvsC1ROJ", Name = "FileSound")]
    [global::VL.Core.Import.Smell(global::VL.Core.SymbolSmell.Hidden)]
    public sealed class FileSound_P : VL.Core.PatchedObject<FileSound_P>, System.IDisposable
    {
        [VL.Core.Import.Smell(global::VL.Core.SymbolSmell.Hidden | global::VL.Core.SymbolSmell.Internal)]
        [VL.AppServices.CompilerServices.ElementAttribute(DocumentId = "OpwXTKxodpcLMuzoaGSQfF", PersistentId = "EfvCZd0MAsbOSLzLNq59Wf", Name = "Create")]
        [VL.Core.CompilerServices.CreateNew]
        [VL.Core.CompilerServices.ShowCategory(true)]
        [return: VL.Core.Import.Pin(IsState = true)]
        public static FileSound_P Create([VL.Core.Import.Pin(Visibility = VL.Model.PinVisibility.Hidden, Name = "Node Context")] VL.Core.NodeContext Node_Context)
        {
            Node_Context = Node_Context.WithDefinitionId("OpwXTKxodpcLMuzoaGSQfF", "SBDVy4ZFHcBM1ssvsC1ROJ");
            var obj = new FileSound_P(Node_Context, NewIdentity());
            return obj.__Create__(Node_Context);
        }

        [VL.Core.Import.Smell(global::VL.Core.SymbolSmell.Hidden | global::VL.Core.SymbolSmell.Internal)]
        [VL.AppServices.CompilerServices.ElementAttribute(Name="CreateDefault")]
        [VL.Core.CompilerServices.CreateDefault]
        [VL.Core.CompilerServices.ShowCategory(true)]
        [return: VL.Core.Import.Pin(IsState = true)]
        public static FileSound_P CreateDefault()
        {
           if (__instanceBeingConstructed__ != null)
           {
               return VL.AppServices.CompilationHelper.ReportRecursive(__instanceBeingConstructed__);
           }
           try
           {
               return (__instanceBeingConstructed__ = new FileSound_P(NodeContext.CurrentRoot.WithDefinitionId("OpwXTKxodpcLMuzoaGSQfF", "SBDVy4ZFHcBM1ssvsC1ROJ"), NewIdentity())).__CreateDefault__();
           }
           finally
           {
               __instanceBeingConstructed__ = null;
           }
        }

        /// <summary>
        /// Like FileVideo's Update, but the forced-or-changed decision is kept in has_changed so it
        /// can also be output.
        /// </summary>
        [VL.Core.Import.Smell(global::VL.Core.SymbolSmell.Hidden | global::VL.Core.SymbolSmell.Internal)]
        [VL.AppServices.CompilerServices.ElementAttribute(DocumentId = "OpwXTKxodpcLMuzoaGSQfF", PersistentId = "GJ6b4HJrdxZOKouAxcsDJ5", Name = "Update")]
        [VL.Core.CompilerServices.ShowCategory(true)]
        [return: VL.Core.Import.Pin(IsState = true)]
        public FileSound_P Update([VL.Core.Import.Pin( Name = "Path")] VL.Lib.IO.Path Path_In, [VL.Core.Import.Pin( Name = "Reload")] bool Reload_In, [VL.Core.Import.Pin( Name = "Has Changed")] out bool Has_Changed_Out, [VL.Core.Import.Pin( Name = "Already Loaded")] out bool Already_Loaded_Out)
        {
var __context__ = __GetContext__();
// These two static flags belong to FileSound alone, so setting FileVideo's slots has no effect
// here.
var __slot_K2rpIbXBkl3ObygYK9Krzw = FileSound_P.__slot_K2rpIbXBkl3ObygYK9Krzw;
var __slot_FM2UZy4zz8PQWkHjgC4Rh3 = FileSound_P.__slot_FM2UZy4zz8PQWkHjgC4Rh3;
var Path = Path_In;
_CoreLibBasics_.Primitive.Boolean._Operations_.OR(Reload_In, __slot_K2rpIbXBkl3ObygYK9Krzw, out var op0);
_CoreLibBasics_.Primitive.Boolean._Operations_.OR(op0, __slot_FM2UZy4zz8PQWkHjgC4Rh3, out var op1);
var disposeOutputs = false;
var cache = __cache_AxpYmBkE9szO37wFQLGCfv;
if (cache == null)
{
    cache = new VL.AppServices.CompilerServices.Intrinsics.CacheManager<ValueTuple<VL.Lib.IO.Path>, ValueTuple<bool>>(ValueTuple.Create<bool>(false));
}
var inputs = ValueTuple.Create<VL.Lib.IO.Path>(Path);
var outputs = cache.Outputs;
// Example: Reload false, slots false, same Path as last time gives false; a new Path or Reload
// true gives true.
var has_changed = op1 || cache.InputsChanged(inputs);
if (has_changed)
{
// disposeOutputs is always false, so no outputs are disposed.
if (disposeOutputs)
{
    cache.DisposeOutputs();
}
_CoreLibBasics_.IO.Path._Operations_.ToString(Path, out var op2);
_CoreLibBasics_.Primitive.Object._Operations_.GetHashCode(op2, out var op3_out0, out var op3_out1);
_CoreLibBasics_.Primitive.Object._Operations_.ToString(op3_out1, out var op4);
outputs = ValueTuple.Create<bool>(false);
// The stored output is reset to false, and the returned cache reference decides below whether an
// immutable context needs a copy.
cache = cache.Update(inputs, __context__.IsImmutable, disposeOutputs, null, outputs);
}
else
{
    cache.Update(inputs, __context__.IsImmutable, disposeOutputs);
}
// Both outputs are assigned after the branch, so Has_Changed is true exactly when the recompute
// branch ran.
var already_loaded = outputs.Item1;
Has_Changed_Out = has_changed;
Already_Loaded_Out = already_loaded;
var targetObj = this;
// Same rule as FileVideo: under an immutable context a changed cache reference goes into a copy,
// and otherwise the field is updated in place.
if (__GetContext__().IsImmutable)
{
FileSound_P newObj;
    if (object.Equals(cache, __cache_AxpYmBkE9szO37wFQLGCfv))
    {
        newObj = targetObj;
    }
    else
    {
        newObj = new FileSound_P(this);
        newObj.__cache_AxpYmBkE9szO37wFQLGCfv = cache;
    }
    targetObj = newObj;
}
else
{
    __cache_AxpYmBkE9szO37wFQLGCfv = cache;
}
return targetObj;
        }

        [VL.Core.Import.Smell(global::VL.Core.SymbolSmell.Hidden | global::VL.Core.SymbolSmell.Internal)]
        [return: VL.Core.Import.Pin(IsState = true)]
        public FileSound_P __Create__([VL.Core.Import.Pin(Visibility = VL.Model.PinVisibility.Hidden, Name = "Node Context")] VL.Core.NodeContext Node_Context)
        {
            // Guards against stack overflow in deeply nested creation, as in FileVideo.
            System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();

            var _this = this;

            // Clear caches
            __cache_AxpYmBkE9szO37wFQLGCfv = null;

            return _this;
        }

        [VL.Core.Import.Smell(global::VL.Core.SymbolSmell.Hidden | global::VL.Core.SymbolSmell.Internal)]
        [return: VL.Core.Import.Pin(IsState = true)]
        public FileSound_P __CreateDefault__()
        {
            var _this = this;

            // Clear caches
            __cache_AxpYmBkE9szO37wFQLGCfv = null;

            return _this;
        }

        /// <summary>
        /// The cache is released in finally, the same way as in FileVideo.
        /// </summary>
        public void Dispose()
        {
           try
           {
           }
           finally
           {
           VL.AppServices.CompilationHelper.ShieldedDisposeForManagedFields(__cache_AxpYmBkE9szO37wFQLGCfv);
           }
        }

        void IDisposable.Dispose()
        {
            using (var frame = __GetAppHost__().MakeCurrentIfNone()) { Dispose(); }
        }
        
        ///<summary>Parameterless constructor required for deserialization.</summary>
        public FileSound_P() { }
        
        ///<summary>Default constructor </summary>
        public FileSound_P(VL.Core.NodeContext context, uint identity) : base(context, identity) { }
        
        ///<summary>Copy constructor </summary>
        public FileSound_P(FileSound_P other) : base(other) { __cache_AxpYmBkE9szO37wFQLGCfv = other.__cache_AxpYmBkE9szO37wFQLGCfv; }
        /// <summary>
        /// Replaces the cache from the dictionary entry under its field name, falling back to the
        /// current field, then applies the copy-or-mutate rule.
        /// </summary>
        protected override VL.Core.IVLObject __With__(System.Collections.Generic.IReadOnlyDictionary<string, object> values) 
        {
            return __WITH__(VL.AppServices.CompilationHelper.GetValueOrExisting(values, "__cache_AxpYmBkE9szO37wFQLGCfv", ref __cache_AxpYmBkE9szO37wFQLGCfv));
        }

        internal FileSound_P __WITH__(
            VL.AppServices.CompilerServices.Intrinsics.CacheManager<System.ValueTuple<VL.Lib.IO.Path>, System.ValueTuple<bool>> __cache_AxpYmBkE9szO37wFQLGCfv)
        {
            var targetObj = this;
            if (__GetContext__().IsImmutable)
            {
                FileSound_P newObj;
                if (object.Equals(__cache_AxpYmBkE9szO37wFQLGCfv, this.__cache_AxpYmBkE9szO37wFQLGCfv))
                {
                    newObj = targetObj;
                }
                else
                {
                    newObj = new FileSound_P(this);
                    newObj.__cache_AxpYmBkE9szO37wFQLGCfv = __cache_AxpYmBkE9szO37wFQLGCfv;
                }
                targetObj = newObj;
            }
            else
            {
                this.__cache_AxpYmBkE9szO37wFQLGCfv = __cache_AxpYmBkE9szO37wFQLGCfv;
            }
            return targetObj;
        }

        /// <summary>
        /// Returns the cache only for its exact field name and null for any other key.
        /// </summary>
        protected override object __ReadProperty__(string key)
        {
            if (key == "__cache_AxpYmBkE9szO37wFQLGCfv") {
                return __cache_AxpYmBkE9szO37wFQLGCfv;
            }
            else return null;
        }
        [VL.AppServices.CompilerServices.ElementAttribute(DocumentId = "OpwXTKxodpcLMuzoaGSQfF", PersistentId = "AxpYmBkE9szO37wFQLGCfv", IsManaged = true, Name = "Cache", IsAutoGenerated = true)]
        public VL.AppServices.CompilerServices.Intrinsics.CacheManager<System.ValueTuple<VL.Lib.IO.Path>, System.ValueTuple<bool>> __cache_AxpYmBkE9szO37wFQLGCfv;

        /// <summary>
        /// Per-thread recursion marker for CreateDefault, separate from the one in FileVideo.
        /// </summary>
        [System.ThreadStatic]
        private static FileSound_P __instanceBeingConstructed__;
        /// <summary>
        /// Static, so shared across all FileSound instances; either flag being true forces a
        /// recompute for each of them.
        /// </summary>
        [VL.AppServices.CompilerServices.ElementAttribute(DocumentId = "OpwXTKxodpcLMuzoaGSQfF", PersistentId = "K2rpIbXBkl3ObygYK9Krzw", Name = "__slot_K2rpIbXBkl3ObygYK9Krzw", IsAutoGenerated = true)]
        public static bool __slot_K2rpIbXBkl3ObygYK9Krzw;
        [VL.AppServices.CompilerServices.ElementAttribute(DocumentId = "OpwXTKxodpcLMuzoaGSQfF", PersistentId = "FM2UZy4zz8PQWkHjgC4Rh3", Name = "__slot_FM2UZy4zz8PQWkHjgC4Rh3", IsAutoGenerated = true)]
        public static bool __slot_FM2UZy4zz8PQWkHjgC4Rh3;
    }

    /// <summary>
    /// Holds one Stride Video in field v. Create builds it from the static slot string,
    /// CreateDefault leaves it null, and Update only reads it, so the instance never changes after
    /// creation.
    /// </summary>
    [System.Serializable]
    [VL.Core.CompilerServices.NameAttribute("VideoFromUrl")]
    [VL.AppServices.CompilerServices.ElementAttribute(DocumentId = "OpwXTKxodpcLMuzoaGSQfF", PersistentId = "Ib7QGYWs75PNeb5YI1PChl", Name = "VideoFromUrl")]
    [global::VL.Core.Import.Smell(global::VL.Core.SymbolSmell.Hidden)]
    public sealed class VideoFromUrl_P : VL.Core.PatchedObject<VideoFromUrl_P>, System.IDisposable
    {
        [VL.Core.Import.Smell(global::VL.Core.SymbolSmell.Hidden | global::VL.Core.SymbolSmell.Internal)]
        [VL.AppServices.CompilerServices.ElementAttribute(DocumentId = "OpwXTKxodpcLMuzoaGSQfF", PersistentId = "KStWksoZgS4P46mh6kaxQu", Name = "Create")]
        [VL.Core.CompilerServices.CreateNew]
        [VL.Core.CompilerServices.ShowCategory(true)]
        [return: VL.Core.Import.Pin(IsState = true)]
        public static VideoFromUrl_P Create([VL.Core.Import.Pin(Visibility = VL.Model.PinVisibility.Hidden, Name = "Node Context")] VL.Core.NodeContext Node_Context)
        {
            Node_Context = Node_Context.WithDefinitionId("OpwXTKxodpcLMuzoaGSQfF", "Ib7QGYWs75PNeb5YI1PChl");
            var obj = new VideoFromUrl_P(Node_Context, NewIdentity());
            return obj.__Create__(Node_Context);
        }

        [VL.Core.Import.Smell(global::VL.Core.SymbolSmell.Hidden | global::VL.Core.SymbolSmell.Internal)]
        [VL.AppServices.CompilerServices.ElementAttribute(Name="CreateDefault")]
        [VL.Core.CompilerServices.CreateDefault]
        [VL.Core.CompilerServices.ShowCategory(true)]
        [return: VL.Core.Import.Pin(IsState = true)]
        public static VideoFromUrl_P CreateDefault()
        {
           if (__instanceBeingConstructed__ != null)
           {
               return VL.AppServices.CompilationHelper.ReportRecursive(__instanceBeingConstructed__);
           }
           try
           {
               return (__instanceBeingConstructed__ = new VideoFromUrl_P(NodeContext.CurrentRoot.WithDefinitionId("OpwXTKxodpcLMuzoaGSQfF", "Ib7QGYWs75PNeb5YI1PChl"), NewIdentity())).__CreateDefault__();
           }
           finally
           {
               __instanceBeingConstructed__ = null;
           }
        }

        /// <summary>
        /// Makes no change and no copy. It outputs the video stored at creation, which is null for
        /// an instance made by CreateDefault.
        /// </summary>
        [VL.Core.Import.Smell(global::VL.Core.SymbolSmell.Hidden | global::VL.Core.SymbolSmell.Internal)]
        [VL.AppServices.CompilerServices.ElementAttribute(DocumentId = "OpwXTKxodpcLMuzoaGSQfF", PersistentId = "BN5odfDNUHWLpEucMon9J3", Name = "Update")]
        [VL.Core.CompilerServices.ShowCategory(true)]
        [return: VL.Core.Import.Pin(IsState = true)]
        public VideoFromUrl_P Update([VL.Core.Import.Pin( Name = "Video")] out global::Stride.Video.Video Video_Out)
        {
global::Stride.Video.Video video = this.v;
Video_Out = video;
return this;
        }

        [VL.Core.Import.Smell(global::VL.Core.SymbolSmell.Hidden | global::VL.Core.SymbolSmell.Internal)]
        [return: VL.Core.Import.Pin(IsState = true)]
        public VideoFromUrl_P __Create__([VL.Core.Import.Pin(Visibility = VL.Model.PinVisibility.Hidden, Name = "Node Context")] VL.Core.NodeContext Node_Context)
        {
            // Same stack-depth guard as the other Create paths.
            System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();

            // The URL is read from the static slot at creation time, so changing the slot later
            // affects only instances created after the change.
            var CompressedDataUrl = VideoFromUrl_P.__slot_G07TpXOLrdzNBvEg3HNwaP;

            // Prepare inputs
            var return_v = new global::Stride.Video.Video();
            // The new video gets only CompressedDataUrl set before it is stored.
            return_v.CompressedDataUrl = CompressedDataUrl;

            // Call constructor
            var _this = this;
            // The node owns this Video from here on; Update hands the same reference out on every
            // call.
            _this.v = return_v;
            return _this;
        }

        /// <summary>
        /// Leaves v null, so Update on a default instance outputs null.
        /// </summary>
        [VL.Core.Import.Smell(global::VL.Core.SymbolSmell.Hidden | global::VL.Core.SymbolSmell.Internal)]
        [return: VL.Core.Import.Pin(IsState = true)]
        public VideoFromUrl_P __CreateDefault__()
        {
            var _this = this;
            _this.v = null;

            return _this;
        }

        public void Dispose()
        {
        }

        void IDisposable.Dispose()
        {
            using (var frame = __GetAppHost__().MakeCurrentIfNone()) { Dispose(); }
        }
        
        ///<summary>Parameterless constructor required for deserialization.</summary>
        public VideoFromUrl_P() { }
        
        ///<summary>Default constructor </summary>
        public VideoFromUrl_P(VL.Core.NodeContext context, uint identity) : base(context, identity) { }
        
        ///<summary>Copy constructor </summary>
        public VideoFromUrl_P(VideoFromUrl_P other) : base(other) { v = other.v; }
        protected override VL.Core.IVLObject __With__(System.Collections.Generic.IReadOnlyDictionary<string, object> values) 
        {
            return __WITH__(VL.AppServices.CompilationHelper.GetValueOrExisting(values, "v", ref v));
        }

        /// <summary>
        /// Under an immutable context a different video reference produces a copy holding it, and
        /// otherwise v is set on this instance.
        /// </summary>
        internal VideoFromUrl_P __WITH__(global::Stride.Video.Video v)
        {
            var targetObj = this;
            if (__GetContext__().IsImmutable)
            {
                VideoFromUrl_P newObj;
                // Reference match via object.Equals means no copy is made and this instance is
                // returned.
                if (object.Equals(v, this.v))
                {
                    newObj = targetObj;
                }
                else
                {
                    newObj = new VideoFromUrl_P(this);
                    newObj.v = v;
                }
                targetObj = newObj;
            }
            else
            {
                this.v = v;
            }
            return targetObj;
        }

        /// <summary>
        /// Exposes only the field named "v"; other keys give null.
        /// </summary>
        protected override object __ReadProperty__(string key)
        {
            if (key == "v") {
                return v;
            }
            else return null;
        }
        /// <summary>
        /// Set once by __Create__ or __CreateDefault__ and changed only through __WITH__.
        /// </summary>
        [VL.AppServices.CompilerServices.ElementAttribute(DocumentId = "OpwXTKxodpcLMuzoaGSQfF", PersistentId = "ENySPDBA0QjO0EPwr7qLeU", Name = "v")]
        public global::Stride.Video.Video v;

        [System.ThreadStatic]
        private static VideoFromUrl_P __instanceBeingConstructed__;

        /// <summary>
        /// Static and shared by all VideoFromUrl instances, it supplies the CompressedDataUrl given
        /// to each video built in __Create__.
        /// </summary>
        [VL.AppServices.CompilerServices.ElementAttribute(DocumentId = "OpwXTKxodpcLMuzoaGSQfF", PersistentId = "G07TpXOLrdzNBvEg3HNwaP", Name = "__slot_G07TpXOLrdzNBvEg3HNwaP", IsAutoGenerated = true)]
        public static string __slot_G07TpXOLrdzNBvEg3HNwaP = "Birds_H264";
    }
}
#pragma warning restore 0169
