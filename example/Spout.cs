using System;
using System.IO;
using Stride.Graphics;
using VL.Core;
using _VL_Stride_Graphics_Windows_.Stride.Textures.Spout;

namespace Example
{
    /// <summary>A sender publishes a texture under a name and a receiver on the same name opens it, for a few frames.</summary>
    public static class Spout
    {
        public const int Frames = 3;

        public static int Run(string senderName, TextWriter output)
        {
            var context = NodeContext.CurrentRoot;
            // The game's graphics device; it has no native device behind it.
            context.AppHost.Services.RegisterService(new GraphicsDevice());
            // Not shared yet, so the sender copies it into a shared texture first.
            var texture = new Texture(64, 64, PixelFormat.R8G8B8A8_UNorm) { Pixels = new byte[64 * 64 * 4] };
            var sender = SpoutSender_P.Create(context);
            var receiver = SpoutReceiver_P.Create(context);
            for (int frame = 0; frame < Frames; frame++)
            {
                try
                {
                    sender = sender.Update(texture, senderName, true, false, true, out var success);
                    output.WriteLine($"frame {frame}: sender Success {success}");
                }
                catch (Exception e)
                {
                    output.WriteLine($"frame {frame}: sender raised {e.GetType().Name}: {e.Message}");
                }
                receiver = receiver.Update(false, senderName, true, false, out var received);
                output.WriteLine($"frame {frame}: receiver Output {received?.ToString() ?? "none"}");
            }
            ((IDisposable)sender).Dispose();
            ((IDisposable)receiver).Dispose();
            texture.Dispose();
            return 0;
        }
    }
}
