using Stride.Engine;

namespace VL.Stride.Assets
{
    /// <summary>What the host runs once for each game it starts: registers the asset builder's script in the game.</summary>
    public static class AssetsInitializer
    {
        public static AssetBuilderServiceScript InitializeGame(Game game)
        {
            var script = new AssetBuilderServiceScript();
            game.Services.AddService(script);
            game.Script.Add(script);
            return script;
        }
    }
}
