// Stand-in for the host's engine integration (_VL_Stride_Rendering_, _VL_Stride_Engine_, VL.Stride.Rendering, _VL_Stride_Runtime_TypeForwards_): plain renderers and render entity that keep what they are given.
using System;
using System.Runtime.CompilerServices;
using Stride.Core.Mathematics;
using Stride.Graphics;
using VL.Core;
using VL.Lib.Mathematics;

namespace VL.Stride.Rendering
{
    /// <summary>The render stage an entity's renderer draws in.</summary>
    public enum DrawerRenderStage { Opaque, Transparent }

    /// <summary>The component through which an entity carries a renderer.</summary>
    public sealed partial class RendererComponent : global::Stride.Engine.EntityComponent
    {
        public global::Stride.Rendering.IGraphicsRendererBase Renderer { get; set; }
        public DrawerRenderStage Stage { get; set; }
        public bool SingleCallPerFrame { get; set; }
        public bool Enabled { get; set; } = true;
    }

    /// <summary>The host's engine integration registers its nodes that are created by name.</summary>
    static class NodeRegistration
    {
        [ModuleInitializer]
        internal static void Register()
        {
            // Makes the full mip chain of the input texture (no GPU here: the chain is counted, the pixels stay the top level's).
            NodeFactories.Register("MipMap", "Stride.Textures.Experimental.Utils", context => new FunctionNode(new object[] { null }, 1, inputs =>
            {
                var texture = (Texture)inputs[0];
                if (texture == null)
                    return new object[] { null };
                var levels = 1 + (int)Math.Floor(Math.Log2(Math.Max(texture.Width, texture.Height)));
                return new object[] { new Texture(texture.Width, texture.Height, texture.Format) { Pixels = texture.Pixels, MipLevels = levels } };
            }));
            // Inputs: Depth Buffer Enable, Depth Buffer Write Enable.
            NodeFactories.Register("DepthStencilStateDescription", "Stride.Graphics.Advanced", context => new FunctionNode(new object[] { true, true }, 1, inputs =>
                new object[] { new DepthStencilStateDescription { DepthBufferEnable = (bool)inputs[0], DepthBufferWriteEnable = (bool)inputs[1] } }));
        }
    }
}

namespace _VL_Stride_Rendering_.Stride.Rendering
{
    /// <summary>Draws a mesh with a texture; here it keeps what it would draw with.</summary>
    public sealed partial class MeshRenderer_C : global::Stride.Rendering.IGraphicsRendererBase, IDisposable
    {
        public static MeshRenderer_C CreateDefault() => new MeshRenderer_C();

        public Matrix Transformation { get; set; } = Matrix.Identity;
        public Texture Texture { get; set; }
        public Color4 Color { get; set; } = Color4.White;
        public BlendStateDescription BlendState { get; set; }
        public RasterizerStateDescription RasterizerState { get; set; }
        public DepthStencilStateDescription DepthStencilState { get; set; }
        public bool IsDisposed { get; private set; }

        public void Dispose() => IsDisposed = true;
    }
}

namespace _VL_Stride_Rendering_.Stride.Models.Meshes
{
    /// <summary>A unit quad in the XY plane, sized by the aspect ratio correction mode, placed by the anchor, then transformed.</summary>
    public sealed partial class QuadRenderer_THN6uQm7kG3OaRum91XHwL : PatchedObject, IDisposable
    {
        readonly _VL_Stride_Rendering_.Stride.Rendering.MeshRenderer_C renderer = new _VL_Stride_Rendering_.Stride.Rendering.MeshRenderer_C();

        QuadRenderer_THN6uQm7kG3OaRum91XHwL(NodeContext context) : base(context, NewIdentity()) { }

        public static QuadRenderer_THN6uQm7kG3OaRum91XHwL Create(NodeContext Node_Context) => new QuadRenderer_THN6uQm7kG3OaRum91XHwL(Node_Context);

        public QuadRenderer_THN6uQm7kG3OaRum91XHwL Update(Matrix Transformation, Texture Texture, Color4 Color, BlendStateDescription Blend_State, RasterizerStateDescription Rasterizer_State, DepthStencilStateDescription Depth_Stencil_State, SizeMode Aspect_Ratio_Correction_Mode, RectangleAnchor Anchor, out _VL_Stride_Rendering_.Stride.Rendering.MeshRenderer_C Output)
        {
            // OriginalSize: one unit per texture pixel. The anchor's point of the quad goes to the origin (Y points up).
            var size = Texture != null ? new Vector2(Texture.Width, Texture.Height) : Vector2.Zero;
            var anchor = Anchor.Factors();
            var offset = new Vector3((0.5f - anchor.X) * size.X, (anchor.Y - 0.5f) * size.Y, 0);
            renderer.Transformation = Matrix.Scaling(size.X, size.Y, 1) * Matrix.Translation(offset) * Transformation;
            renderer.Texture = Texture;
            renderer.Color = Color;
            renderer.BlendState = Blend_State;
            renderer.RasterizerState = Rasterizer_State;
            renderer.DepthStencilState = Depth_Stencil_State;
            Output = renderer;
            return this;
        }

        public void Dispose() => renderer.Dispose();
    }
}

namespace _VL_Stride_Engine_.Stride.Rendering
{
    /// <summary>An entity that draws a renderer in a render stage.</summary>
    public sealed partial class RenderEntity_HYRtmvUkSb6PheJUi3kp3r : IDisposable
    {
        readonly global::Stride.Engine.Entity entity = new global::Stride.Engine.Entity("RenderEntity");
        readonly VL.Stride.Rendering.RendererComponent component = new VL.Stride.Rendering.RendererComponent();

        RenderEntity_HYRtmvUkSb6PheJUi3kp3r() => entity.Components.Add(component);

        public static RenderEntity_HYRtmvUkSb6PheJUi3kp3r Create(NodeContext Node_Context) => new RenderEntity_HYRtmvUkSb6PheJUi3kp3r();
        public static RenderEntity_HYRtmvUkSb6PheJUi3kp3r CreateDefault() => new RenderEntity_HYRtmvUkSb6PheJUi3kp3r();

        public RenderEntity_HYRtmvUkSb6PheJUi3kp3r SetTransformation(Matrix Transformation)
        {
            entity.Transform.LocalMatrix = Transformation;
            return this;
        }

        public RenderEntity_HYRtmvUkSb6PheJUi3kp3r SetupRendering(global::Stride.Rendering.IGraphicsRendererBase Renderer, VL.Stride.Rendering.DrawerRenderStage Render_Stage, bool Single_Call_Per_Frame)
        {
            component.Renderer = Renderer;
            component.Stage = Render_Stage;
            component.SingleCallPerFrame = Single_Call_Per_Frame;
            return this;
        }

        public RenderEntity_HYRtmvUkSb6PheJUi3kp3r SetEnabled(bool Enabled)
        {
            component.Enabled = Enabled;
            return this;
        }

        public RenderEntity_HYRtmvUkSb6PheJUi3kp3r Update(out global::Stride.Engine.Entity Entity)
        {
            Entity = entity;
            return this;
        }

        public void Dispose() => entity.Components.Remove(component);
    }
}

namespace _VL_Stride_Runtime_TypeForwards_.Stride.API.Graphics.BlendStateDescription
{
    public static partial class _Operations_
    {
        /// <summary>Blends premultiplied colours over what is there.</summary>
        public static void AlphaBlend(out global::Stride.Graphics.BlendStateDescription Output) => Output = new global::Stride.Graphics.BlendStateDescription
        {
            BlendEnable = true,
            ColorSourceBlend = Blend.One,
            ColorDestinationBlend = Blend.InverseSourceAlpha,
        };
    }
}

namespace _VL_Stride_Runtime_TypeForwards_.Stride.API.Graphics.RasterizerStateDescription
{
    public static partial class _Operations_
    {
        public static global::Stride.Graphics.RasterizerStateDescription CreateDefault_H() => new global::Stride.Graphics.RasterizerStateDescription { CullMode = CullMode.Back };
    }
}
