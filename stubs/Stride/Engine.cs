// Stand-in for the Stride engine (Stride.Games, Stride.Engine, Stride.Rendering): a game with content, services and scripts, and the objects content holds.
using System.Collections.Generic;
using Stride.Core;
using Stride.Core.Serialization.Contents;
using Stride.Engine.Processors;

namespace Stride.Games
{
    public partial interface IGame
    {
        ContentManager Content { get; }
        ServiceRegistry Services { get; }
    }
}

namespace Stride.Engine
{
    /// <summary>A game: its content (backed by a content folder when one is given), its services and the scripts it runs once per tick.</summary>
    public partial class Game : Games.IGame
    {
        public Game(string contentFolder = null)
        {
            Content = new ContentManager(contentFolder);
            Services = new ServiceRegistry();
            Script = new ScriptSystem(this);
            Services.AddService(Content);
            Services.AddService<Games.IGame>(this);
        }

        public ContentManager Content { get; }
        public ServiceRegistry Services { get; }
        public ScriptSystem Script { get; }

        /// <summary>Runs one frame: every script's update.</summary>
        public void Tick() => Script.Update();
    }

    public abstract partial class ScriptComponent
    {
        public Game Game { get; internal set; }
        public ServiceRegistry Services => Game?.Services;
        public ContentManager Content => Game?.Content;
    }

    /// <summary>A script whose Update runs once per frame.</summary>
    public abstract partial class SyncScript : ScriptComponent
    {
        public virtual void Start() { }
        public abstract void Update();
    }

    public partial class Scene : ComponentBase
    {
        public List<Entity> Entities { get; } = new List<Entity>();
    }
}

namespace Stride.Engine.Processors
{
    /// <summary>The scripts of a game; starts each once and updates each once per frame.</summary>
    public partial class ScriptSystem
    {
        readonly Game game;
        readonly List<SyncScript> scripts = new List<SyncScript>();
        readonly HashSet<SyncScript> started = new HashSet<SyncScript>();

        public ScriptSystem(Game game) => this.game = game;

        public IReadOnlyList<SyncScript> Scripts => scripts;

        public void Add(SyncScript script)
        {
            script.Game = game;
            scripts.Add(script);
        }

        public void Remove(SyncScript script) => scripts.Remove(script);

        public void Update()
        {
            foreach (var script in scripts.ToArray())
            {
                if (started.Add(script))
                    script.Start();
                script.Update();
            }
        }
    }
}

namespace Stride.Rendering
{
    public partial class Model : ComponentBase { }

    public partial class Material : ComponentBase { }
}
