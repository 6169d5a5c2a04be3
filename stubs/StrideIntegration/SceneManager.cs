// Stand-in for the host's engine integration (_VL_Stride_Engine_): the scene manager that keeps a scene in the running game.
using Stride.Engine;
using VL.Core;

namespace _VL_Stride_Engine_.Stride.Utils
{
    /// <summary>Keeps a scene managed until disposed and hands it on.</summary>
    public partial class SceneManager_C : PatchedObject, System.IDisposable
    {
        public SceneManager_C() { }
        public SceneManager_C(NodeContext context, uint identity) : base(context, identity) { }

        public Scene Scene { get; private set; }
        public bool IsDisposed { get; private set; }

        public static SceneManager_C Create(NodeContext Node_Context, Scene Scene_In, out Scene Scene_Out)
        {
            var manager = new SceneManager_C(Node_Context, NewIdentity()) { Scene = Scene_In };
            Scene_Out = Scene_In;
            return manager;
        }

        public static SceneManager_C CreateDefault() => new SceneManager_C(NodeContext.Default, NewIdentity());

        public void Dispose()
        {
            Scene = null;
            IsDisposed = true;
        }
    }
}
