// Stand-in for the host's engine integration (_VL_Stride_Graphics_.Stride.Utils.GraphicsDevice): hands out the app's graphics device.
using System;
using Stride.Graphics;
using VL.Core;

namespace _VL_Stride_Graphics_.Stride.Utils
{
    /// <summary>Hands out the graphics device registered in the app's services (none when the app has none).</summary>
    public sealed partial class GraphicsDevice_P : IDisposable
    {
        readonly NodeContext context;

        GraphicsDevice_P(NodeContext context) => this.context = context;

        public static GraphicsDevice_P Create(NodeContext Node_Context) => new GraphicsDevice_P(Node_Context);

        public GraphicsDevice_P Update(out GraphicsDevice Output)
        {
            Output = context.AppHost.Services.GetService<GraphicsDevice>();
            return this;
        }

        public void Dispose() { }
    }
}
