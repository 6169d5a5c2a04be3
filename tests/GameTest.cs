using System;
using System.IO;
using Stride.Engine;
using VL.Core;

namespace Tests
{
    /// <summary>What the host does before the asset nodes run: an app, a game on a temporary folder, the project's initializer.</summary>
    public abstract class GameTest : IDisposable
    {
        protected readonly string folder;
        protected readonly Game game;
        readonly IDisposable app = new AppHost().MakeCurrent();

        protected GameTest(string name, bool contentInFolder = false)
        {
            folder = Directory.CreateTempSubdirectory(name).FullName;
            game = contentInFolder ? new Game(folder) : new Game();
            NodeContext.CurrentRoot.AppHost.Services.RegisterService(game);
            VL.Stride.Assets.AssetsInitializer.InitializeGame(game);
        }

        public void Dispose()
        {
            app.Dispose();
            Directory.Delete(folder, true);
        }
    }
}
