// Stand-in for the host's engine integration (_VL_Stride_Games_, _VL_Stride_Rendering_): nodes handing out the app's running game.
using Stride.Engine;
using VL.Core;

namespace _VL_Stride_Games_.Stride.Utils
{
    /// <summary>Outputs the game the host registered in the app's services.</summary>
    public partial class Game_P : PatchedObject<Game_P>, System.IDisposable
    {
        public Game_P() { }
        public Game_P(NodeContext context, uint identity) : base(context, identity) { }

        public static Game_P Create(NodeContext Node_Context) => new Game_P(Node_Context, NewIdentity());
        public static Game_P CreateDefault() => new Game_P(NodeContext.Default, NewIdentity());

        public Game_P Update(out Game Game_Out)
        {
            Game_Out = __GetServiceRegistry__().GetService<Game>();
            return this;
        }

        public void Dispose() { }
    }
}

namespace _VL_Stride_Rendering_.Stride.Utils
{
    /// <summary>Hands out the game the host registered in the app's services, and its service registry.</summary>
    public partial class GameProvider_Pd38wXWKEIYP1l5KGR7wKt : PatchedObject, System.IDisposable
    {
        public GameProvider_Pd38wXWKEIYP1l5KGR7wKt() { }
        public GameProvider_Pd38wXWKEIYP1l5KGR7wKt(NodeContext context, uint identity) : base(context, identity) { }

        public static GameProvider_Pd38wXWKEIYP1l5KGR7wKt Create(NodeContext Node_Context) => new GameProvider_Pd38wXWKEIYP1l5KGR7wKt(Node_Context, NewIdentity());
        public static GameProvider_Pd38wXWKEIYP1l5KGR7wKt CreateDefault() => new GameProvider_Pd38wXWKEIYP1l5KGR7wKt(NodeContext.Default, NewIdentity());

        public GameProvider_Pd38wXWKEIYP1l5KGR7wKt GetGame(out Game Game_Out)
        {
            Game_Out = __GetServiceRegistry__().GetService<Game>();
            return this;
        }

        public GameProvider_Pd38wXWKEIYP1l5KGR7wKt GetServices(out global::Stride.Core.ServiceRegistry Services_Out)
        {
            Services_Out = __GetServiceRegistry__().GetService<Game>()?.Services;
            return this;
        }

        public void Dispose() { }
    }
}
