// Stand-in for the Stride engine (Stride.Engine, Stride.Rendering): an entity's transform and components, and the renderer interface.
using System.Collections.Generic;
using System.Linq;
using Stride.Core.Mathematics;

namespace Stride.Engine
{
    public partial class Entity
    {
        public TransformComponent Transform { get; } = new TransformComponent();
        public List<EntityComponent> Components { get; } = new List<EntityComponent>();

        public T Get<T>() where T : EntityComponent => Components.OfType<T>().FirstOrDefault();
    }

    public abstract partial class EntityComponent
    {
    }

    public partial class TransformComponent : EntityComponent
    {
        public Matrix LocalMatrix { get; set; } = Matrix.Identity;
    }
}

namespace Stride.Rendering
{
    /// <summary>Something the renderer draws.</summary>
    public partial interface IGraphicsRendererBase
    {
    }
}
