/*
 * Holds the latest name of the active Spout sender, read from shared memory. Update with Update_In
 * true reads the 256-byte block through ReadSharedMemory_P, stops the text at the first zero byte
 * and decodes it as ASCII. The result is stored in __slot_Name, which is output unchanged on calls
 * that do not ask for a read. The two constants are shared with ActiveSenderClearer_P, so both
 * work on the same memory name and size.
 */
namespace _VL_Stride_Graphics_Windows_.Stride.Textures.Spout
{
    /// <summary>
    /// Reads the name of the active Spout sender from the 256-byte "ActiveSenderName" shared
    /// memory: the ASCII text before the first zero byte. The last answer is kept between updates
    /// that do not ask for a new read.
    /// </summary>
    [System.Serializable]
    [VL.AppServices.CompilerServices.ElementAttribute(DocumentId="CWTbJ7dBwqtLwCqXKAv402", Name="ActiveSender")]
    [VL.Core.CompilerServices.NameAttribute("ActiveSender")]
    [VL.Core.Import.SmellAttribute(VL.Core.SymbolSmell.Internal)]
    public sealed class ActiveSender_P : VL.Core.PatchedObject<ActiveSender_P>, System.IDisposable
    {
        public const string ActiveSenderName = "ActiveSenderName";
        /// <summary>
        /// The reader requests this many bytes and the clearer writes this many zeros, so the two
        /// must agree.
        /// </summary>
        public const int ActiveSenderNameLength = 256;

        [VL.AppServices.CompilerServices.ElementAttribute(DocumentId="CWTbJ7dBwqtLwCqXKAv402", Name="ReadSharedMemory", IsManaged = true)]
        public _VL_Stride_Graphics_Windows_.Stride.Textures.Spout.ReadSharedMemory_P __p_ReadSharedMemory;

        /// <summary>
        /// The last name decoded; it survives updates that skip the read.
        /// </summary>
        [VL.AppServices.CompilerServices.ElementAttribute(DocumentId="CWTbJ7dBwqtLwCqXKAv402", Name="__slot_Name")]
        public string __slot_Name;

        [VL.Core.CompilerServices.CreateNewAttribute]
        [VL.AppServices.CompilerServices.ElementAttribute(DocumentId="CWTbJ7dBwqtLwCqXKAv402", Name="Create")]
        [VL.Core.Import.SmellAttribute(VL.Core.SymbolSmell.Internal)]
        [return: VL.Core.Import.PinAttribute(IsState=true)]
        public static ActiveSender_P Create([VL.Core.Import.PinAttribute(Name="Node Context", Visibility=VL.Model.PinVisibility.Hidden)] VL.Core.NodeContext Node_Context)
        {
            var result = new ActiveSender_P(Node_Context, VL.Core.PatchedObject.NewIdentity());
            result.__p_ReadSharedMemory = _VL_Stride_Graphics_Windows_.Stride.Textures.Spout.ReadSharedMemory_P.Create(Node_Context.CreateSubContext("CWTbJ7dBwqtLwCqXKAv402", "ActiveSender.ReadSharedMemory"));
            // Starts from CoreLib's string default, so Output has a value before the first read.
            result.__slot_Name = _CoreLibBasics_.Primitive.String._Operations_.CreateDefault();
            return result;
        }

        [VL.Core.CompilerServices.CreateDefaultAttribute]
        [VL.AppServices.CompilerServices.ElementAttribute(Name="CreateDefault")]
        [VL.Core.Import.SmellAttribute(VL.Core.SymbolSmell.Internal)]
        [return: VL.Core.Import.PinAttribute(IsState=true)]
        public static ActiveSender_P CreateDefault()
        {
            var result = new ActiveSender_P(VL.Core.NodeContext.CurrentRoot, VL.Core.PatchedObject.NewIdentity());
            result.__p_ReadSharedMemory = _VL_Stride_Graphics_Windows_.Stride.Textures.Spout.ReadSharedMemory_P.CreateDefault();
            result.__slot_Name = _CoreLibBasics_.Primitive.String._Operations_.CreateDefault();
            return result;
        }

        [VL.AppServices.CompilerServices.ElementAttribute(DocumentId="CWTbJ7dBwqtLwCqXKAv402", Name="Update")]
        [VL.Core.Import.SmellAttribute(VL.Core.SymbolSmell.Internal)]
        [return: VL.Core.Import.PinAttribute(IsState=true)]
        public ActiveSender_P Update([VL.Core.Import.PinAttribute(Name="Update")] bool Update_In, [VL.Core.Import.PinAttribute(Name="Output")] out string Output_Out)
        {
            if (Update_In)
            {
                // A failed read hands back the zero-filled buffer, so the name reads as empty.
                __p_ReadSharedMemory = __p_ReadSharedMemory.Update(true, ActiveSenderName, ActiveSenderNameLength, false, out var bytes, out var success, out var error);
                // IndexOf gives -1 when no byte is zero; then all 256 bytes are decoded.
                var length = System.Array.IndexOf(bytes, (byte)0);
                // Example: the bytes 'C','a','m',0,… give length 3 and the name "Cam". Bytes above
                // 127 decode as '?' in ASCII.
                __slot_Name = System.Text.Encoding.ASCII.GetString(bytes, 0, length < 0 ? bytes.Length : length);
            }
            // When no read happens, the earlier name is returned as it is.
            Output_Out = __slot_Name;
            return this;
        }

        public void Dispose()
        {
            // Disposes the shared-memory reader; the cached name needs no cleanup.
            VL.AppServices.CompilationHelper.ShieldedDisposeForManagedFields(__p_ReadSharedMemory);
        }

        public ActiveSender_P(VL.Core.NodeContext context, uint identity) : base(context, identity)
        {
        }
    }
}
