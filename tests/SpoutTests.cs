/*
 * Runs the Spout example and single Spout nodes, each under a fresh AppHost made current. The
 * first test checks the lines written by the example for each frame, and the others check node
 * outputs and errors for a shared-memory name that does not exist, a handle with no device behind
 * it, and child-node fields.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using VL.Core;
using _VL_Stride_Graphics_Windows_.Stride.Graphics.Texture;
using _VL_Stride_Graphics_Windows_.Stride.Textures.Spout;
using Xunit;

namespace Tests
{
    public class SpoutTests
    {
        [Fact]
        public void SenderAndReceiverRunUpToTheNamedSharedMemory()
        {
            var output = new StringWriter();
            using (new AppHost().MakeCurrent())
                Assert.Equal(0, Example.Spout.Run("SpoutTests Sender", output));
            var text = output.ToString();
            // Named shared memory exists only on Windows; elsewhere the sender's Initialize raises.
            Assert.Contains(OperatingSystem.IsWindows() ? "frame 0: sender Success True" : "frame 0: sender raised PlatformNotSupportedException", text);
            // The device has no native device, so no texture opens from the handle.
            Assert.Contains("frame 2: receiver Output none", text);
        }

        [Fact]
        public void ReadAndWriteReportFailureForANameThatCannotBeOpened()
        {
            using var app = new AppHost().MakeCurrent();
            var context = NodeContext.CurrentRoot;
            // A Guid in the name keeps it from matching any existing shared memory.
            var name = "SpoutTests " + Guid.NewGuid();

            ReadSharedMemory_P.Create(context).Update(true, name, 8, false, out var bytes, out var readSuccess, out var readError);
            Assert.False(readSuccess);
            Assert.NotEmpty(readError);
            // On failure the read output is still the requested size: 8 zero bytes.
            Assert.Equal(new byte[8], bytes);

            // The first argument asks for a write on this frame.
            var write = WriteSharedMemory_OK6ltAN4ZU8O1dfuWgbnmH.Create(context).Update(true, name, new byte[] { 1, 2 }, out var writeSuccess, out var writeError);
            Assert.False(writeSuccess);
            Assert.NotEmpty(writeError);
            // A frame that does not write reports no error.
            write.Update(false, name, new byte[] { 1, 2 }, out writeSuccess, out writeError);
            Assert.False(writeSuccess);
            Assert.Equal("", writeError);
        }

        [Fact]
        public void FromSharedHandleWithNoDeviceGivesNoTexture()
        {
            using var app = new AppHost().MakeCurrent();
            FromSharedHandle_P.Create(NodeContext.CurrentRoot).Update((IntPtr)1234, out var texture);
            Assert.Null(texture);
        }

        [Fact]
        public void NodesReadAndReplaceTheirChildNodesUnderTheFieldNames()
        {
            using var app = new AppHost().MakeCurrent();
            var context = NodeContext.CurrentRoot;
            foreach (PatchedObject node in new PatchedObject[] { SpoutReceiver_P.Create(context), SpoutSender_SharedTexture_P.Create(context), SetActiveSender_P.Create(context) })
            {
                // Each public field named with the "__p_" prefix holds a child node. ReadProperty
                // is expected to return that same instance, and With setting it to null is
                // expected to clear the field on the same node.
                foreach (var field in node.GetType().GetFields().Where(f => f.Name.StartsWith("__p_")))
                {
                    Assert.Same(field.GetValue(node), node.ReadProperty(field.Name));
                    node.With(new Dictionary<string, object> { [field.Name] = null });
                    Assert.Null(field.GetValue(node));
                }
            }
        }
    }
}
