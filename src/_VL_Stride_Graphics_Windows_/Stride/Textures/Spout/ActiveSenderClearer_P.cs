/*
 * Clears the shared active-sender name when it matches the given sender. On each Update,
 * ActiveSender is asked for a fresh read, and the name read is compared with Sender_Name_In. A
 * buffer of zeros as long as the shared name is then passed, together with that result, to
 * WriteSharedMemory_OK6ltAN4ZU8O1dfuWgbnmH for the ActiveSenderName memory. Both child nodes are
 * built in Create or CreateDefault, must exist before Update runs, and are disposed together.
 */
namespace _VL_Stride_Graphics_Windows_.Stride.Textures.Spout.SpoutSender_SharedTexture
{
    /// <summary>
    /// Clears the active Spout sender's name, by writing 256 zero bytes to "ActiveSenderName",
    /// when the active sender is the given sender.
    /// </summary>
    [System.Serializable]
    [VL.AppServices.CompilerServices.ElementAttribute(DocumentId="CWTbJ7dBwqtLwCqXKAv402", Name="ActiveSenderClearer")]
    [VL.Core.CompilerServices.NameAttribute("ActiveSenderClearer")]
    [VL.Core.Import.SmellAttribute(VL.Core.SymbolSmell.Internal)]
    public sealed class ActiveSenderClearer_P : VL.Core.PatchedObject<ActiveSenderClearer_P>, System.IDisposable
    {
        [VL.AppServices.CompilerServices.ElementAttribute(DocumentId="CWTbJ7dBwqtLwCqXKAv402", Name="ActiveSender", IsManaged = true)]
        public _VL_Stride_Graphics_Windows_.Stride.Textures.Spout.ActiveSender_P __p_ActiveSender;

        [VL.AppServices.CompilerServices.ElementAttribute(DocumentId="CWTbJ7dBwqtLwCqXKAv402", Name="WriteSharedMemory", IsManaged = true)]
        public _VL_Stride_Graphics_Windows_.Stride.Textures.Spout.WriteSharedMemory_OK6ltAN4ZU8O1dfuWgbnmH __p_WriteSharedMemory;

        [VL.Core.CompilerServices.CreateNewAttribute]
        [VL.AppServices.CompilerServices.ElementAttribute(DocumentId="CWTbJ7dBwqtLwCqXKAv402", Name="Create")]
        [VL.Core.Import.SmellAttribute(VL.Core.SymbolSmell.Internal)]
        [return: VL.Core.Import.PinAttribute(IsState=true)]
        public static ActiveSenderClearer_P Create([VL.Core.Import.PinAttribute(Name="Node Context", Visibility=VL.Model.PinVisibility.Hidden)] VL.Core.NodeContext Node_Context)
        {
            // Each child gets its own sub-context under this node's context, keyed by the child's
            // name.
            var result = new ActiveSenderClearer_P(Node_Context, VL.Core.PatchedObject.NewIdentity());
            result.__p_ActiveSender = _VL_Stride_Graphics_Windows_.Stride.Textures.Spout.ActiveSender_P.Create(Node_Context.CreateSubContext("CWTbJ7dBwqtLwCqXKAv402", "ActiveSenderClearer.ActiveSender"));
            result.__p_WriteSharedMemory = _VL_Stride_Graphics_Windows_.Stride.Textures.Spout.WriteSharedMemory_OK6ltAN4ZU8O1dfuWgbnmH.Create(Node_Context.CreateSubContext("CWTbJ7dBwqtLwCqXKAv402", "ActiveSenderClearer.WriteSharedMemory"));
            return result;
        }

        [VL.Core.CompilerServices.CreateDefaultAttribute]
        [VL.AppServices.CompilerServices.ElementAttribute(Name="CreateDefault")]
        [VL.Core.Import.SmellAttribute(VL.Core.SymbolSmell.Internal)]
        [return: VL.Core.Import.PinAttribute(IsState=true)]
        public static ActiveSenderClearer_P CreateDefault()
        {
            // With no node context given, the instance hangs off the current root context.
            var result = new ActiveSenderClearer_P(VL.Core.NodeContext.CurrentRoot, VL.Core.PatchedObject.NewIdentity());
            result.__p_ActiveSender = _VL_Stride_Graphics_Windows_.Stride.Textures.Spout.ActiveSender_P.CreateDefault();
            result.__p_WriteSharedMemory = _VL_Stride_Graphics_Windows_.Stride.Textures.Spout.WriteSharedMemory_OK6ltAN4ZU8O1dfuWgbnmH.CreateDefault();
            return result;
        }

        [VL.AppServices.CompilerServices.ElementAttribute(DocumentId="CWTbJ7dBwqtLwCqXKAv402", Name="Update")]
        [VL.Core.Import.SmellAttribute(VL.Core.SymbolSmell.Internal)]
        [return: VL.Core.Import.PinAttribute(IsState=true)]
        public ActiveSenderClearer_P Update([VL.Core.Import.PinAttribute(Name="Sender Name")] string Sender_Name_In)
        {
            // Passing true makes ActiveSender read the shared memory again on every call, so the
            // comparison never uses a stale name.
            __p_ActiveSender = __p_ActiveSender.Update(true, out var activeSenderName);
            // Ordinal string equality. If both the read name and Sender_Name_In are empty, they
            // count as equal.
            var isActive = activeSenderName == Sender_Name_In;
            // The buffer length comes from ActiveSender's constant, so the zeros cover exactly the
            // bytes the reader decodes: all 256 of them.
            var zeros = new byte[_VL_Stride_Graphics_Windows_.Stride.Textures.Spout.ActiveSender_P.ActiveSenderNameLength];
            // The write's success and error outputs are not used here.
            __p_WriteSharedMemory = __p_WriteSharedMemory.Update(isActive, _VL_Stride_Graphics_Windows_.Stride.Textures.Spout.ActiveSender_P.ActiveSenderName, zeros, out var success, out var error);
            return this;
        }

        public void Dispose()
        {
            // Both children are disposed, in the order they were created.
            VL.AppServices.CompilationHelper.ShieldedDisposeForManagedFields(__p_ActiveSender);
            VL.AppServices.CompilationHelper.ShieldedDisposeForManagedFields(__p_WriteSharedMemory);
        }

        public ActiveSenderClearer_P(VL.Core.NodeContext context, uint identity) : base(context, identity)
        {
        }
    }
}
