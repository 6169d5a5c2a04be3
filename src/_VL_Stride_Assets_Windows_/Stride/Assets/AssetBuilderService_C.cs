/*
 * Holds the asset building parts of an app: an incremental builder, a runtime package and a
 * session created around that package. Create builds the builder on a mutable sub-context, while
 * CreateDefault uses the builder's default. The getters pass the builder's content loader and
 * logger, or the package and session, out through pins and return the service so calls can chain.
 * BuildAsync puts items with no package into the runtime package, then hands all of them to the
 * builder. Dispose releases the builder alone.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using VL.AppServices;
using VL.AppServices.CompilerServices;
using VL.Core;
using VL.Core.CompilerServices;
using VL.Model;
using VL.Stride.Assets;
using Stride.Core.Assets;
using Stride.Core.Diagnostics;

namespace _VL_Stride_Assets_Windows_.Stride.Assets
{
    /// <summary>
    /// The asset builder service of an app (GetAssetBuilderService hands out one per app): the incremental builder with
    /// its content loader and logger, and the runtime package, in its session, that runtime assets are added to.
    /// </summary>
    [Serializable]
    [Element(DocumentId = "OpwXTKxodpcLMuzoaGSQfF", PersistentId = "CCi3edGK81TL0vKYck5fXA", Name = "AssetBuilderService")]
    [Name("AssetBuilderService")]
    [Smell(SymbolSmell.Hidden)]
    public sealed class AssetBuilderService_C : PatchedObject, IDisposable
    {
        /// <summary>
        /// Marked as managed, which is the field Dispose below releases through the compilation
        /// helper.
        /// </summary>
        [Element(DocumentId = "OpwXTKxodpcLMuzoaGSQfF", PersistentId = "CCi3edGK81TL0vKYck5fXA", Name = "Incremental Builder", IsManaged = true)]
        public IncrementalAssetBuilder_C Incremental_Builder;

        /// <summary>
        /// BuildAsync adds any item that has no package of its own here.
        /// </summary>
        [Element(DocumentId = "OpwXTKxodpcLMuzoaGSQfF", PersistentId = "CCi3edGK81TL0vKYck5fXA", Name = "Runtime Package")]
        public Package Runtime_Package;

        [Element(DocumentId = "OpwXTKxodpcLMuzoaGSQfF", PersistentId = "CCi3edGK81TL0vKYck5fXA", Name = "Session")]
        public PackageSession Session;

        [CreateNew]
        [Smell(SymbolSmell.Hidden)]
        [return: Pin("Output", PinVisibility.Visible, true, PinGroupKind.None, 0)]
        public static AssetBuilderService_C Create([Pin("Node Context", PinVisibility.Hidden, false, PinGroupKind.None, 0)] NodeContext Node_Context)
        {
            // Mutable like the builder it owns: its fields change in place.
            Node_Context = Node_Context.WithIsImmutable(false);
            // Gives the new instance its identity; __Create__ then fills the fields and returns
            // that same object.
            var result = new AssetBuilderService_C(Node_Context, NewIdentity());
            return result.__Create__(Node_Context);
        }

        [CreateDefault]
        [Smell(SymbolSmell.Internal | SymbolSmell.Hidden)]
        [return: Pin("Output", PinVisibility.Visible, true, PinGroupKind.None, 0)]
        public static AssetBuilderService_C CreateDefault()
        {
            // The default instance also gets a mutable context, like the one made by Create.
            var result = new AssetBuilderService_C(NodeContext.Default.WithIsImmutable(false), NewIdentity());
            return result.__CreateDefault__();
        }

        [Smell(SymbolSmell.Hidden)]
        [return: Pin("Output", PinVisibility.Visible, true, PinGroupKind.None, 0)]
        public AssetBuilderService_C __Create__([Pin("Node Context", PinVisibility.Hidden, false, PinGroupKind.None, 0)] NodeContext Node_Context)
        {
            // Throws InsufficientExecutionStackException instead of overflowing the stack when
            // creation nests too deeply.
            RuntimeHelpers.EnsureSufficientExecutionStack();
            // The builder gets its own sub-context under this document rather than the service's
            // context.
            Incremental_Builder = IncrementalAssetBuilder_C.Create(Node_Context.CreateSubContext("OpwXTKxodpcLMuzoaGSQfF", "S05QiWhSMYPQAKlrBTDI5O"));
            Runtime_Package = new Package();
            // The session is created around the same package object that BuildAsync adds items to.
            Session = new PackageSession(Runtime_Package);
            return this;
        }

        [Smell(SymbolSmell.Internal | SymbolSmell.Hidden)]
        [return: Pin("Output", PinVisibility.Visible, true, PinGroupKind.None, 0)]
        public AssetBuilderService_C __CreateDefault__()
        {
            // The default service has no builder behind it: it hands out no content loader and builds nothing.
            Incremental_Builder = IncrementalAssetBuilder_C.CreateDefault();
            Runtime_Package = new Package();
            Session = new PackageSession(Runtime_Package);
            return this;
        }

        [Smell(SymbolSmell.Hidden)]
        [return: Pin("Output", PinVisibility.Visible, true, PinGroupKind.None, 0)]
        public AssetBuilderService_C GetContentLoader([Pin("Content Loader", PinVisibility.Visible, false, PinGroupKind.None, 0)] out RuntimeContentLoader Content_Loader_Out)
        {
            // Passes the builder's loader straight through; the service keeps no loader of its
            // own.
            Incremental_Builder.GetContentLoader(out Content_Loader_Out);
            return this;
        }

        [Smell(SymbolSmell.Hidden)]
        [return: Pin("Output", PinVisibility.Visible, true, PinGroupKind.None, 0)]
        public AssetBuilderService_C GetRuntimePackage([Pin("Package", PinVisibility.Visible, false, PinGroupKind.None, 0)] out Package Package_Out, [Pin("Session", PinVisibility.Visible, false, PinGroupKind.None, 0)] out PackageSession Session_Out)
        {
            // Hands out the held package and session objects themselves, so anything added through
            // them lands in this service's package and session.
            Package_Out = Runtime_Package;
            Session_Out = Session;
            return this;
        }

        [Smell(SymbolSmell.Hidden)]
        [return: Pin("Output", PinVisibility.Visible, true, PinGroupKind.None, 0)]
        public AssetBuilderService_C GetLogger([Pin("Logger", PinVisibility.Visible, false, PinGroupKind.None, 0)] out Logger Logger_Out)
        {
            Incremental_Builder.GetLogger(out Logger_Out);
            return this;
        }

        /// <summary>
        /// Queues the items for building in the game's next frame; items of no package join the runtime package.
        /// Recursive asks for the items' dependencies too; the items handed in here carry none of their own, so they
        /// are queued as they are.
        /// </summary>
        [Smell(SymbolSmell.Hidden)]
        [return: Pin("Output", PinVisibility.Visible, true, PinGroupKind.None, 0)]
        public AssetBuilderService_C BuildAsync([Pin("Recursive", PinVisibility.Visible, false, PinGroupKind.None, 0)] bool Recursive_In, [Pin("Assets To Build", PinVisibility.Visible, false, PinGroupKind.None, 0)] IEnumerable<AssetItem> Assets_To_Build_In)
        {
            // The sequence is enumerated here and again by the builder, so it must yield the same
            // items both times. Items that already belong to a package stay where they are.
            foreach (var item in Assets_To_Build_In)
                if (item.Package == null)
                    Runtime_Package.Assets.Add(item);
            // Every item goes to the builder, including those already in another package.
            Incremental_Builder.BuildAsync(Assets_To_Build_In);
            return this;
        }

        public void Dispose()
        {
            // Only the builder is released here; the package and session are not disposed.
            CompilationHelper.ShieldedDisposeForManagedFields(Incremental_Builder);
        }

        /// <summary>
        /// Leaves every field null; only Create or CreateDefault fills them.
        /// </summary>
        public AssetBuilderService_C()
        {
        }

        public AssetBuilderService_C(NodeContext context, uint identity) : base(context, identity)
        {
        }
    }
}

namespace _VL_Stride_Assets_Windows_.Stride.Assets.AssetBuilderService
{
    public static partial class _Operations_
    {
        /// <summary>
        /// Returns the default service, which has no node context and no builder behind it.
        /// </summary>
        public static AssetBuilderService_C CreateDefault() => AssetBuilderService_C.CreateDefault();
    }
}
