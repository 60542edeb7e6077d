// Engine stand-in (Unity): Renderer. Nothing is drawn; the scripts switch it and set its order.
namespace UnityEngine
{
    public abstract class Renderer : Component
    {
        public bool enabled = true;
        public int sortingOrder;

        public abstract Bounds bounds { get; }
    }
}
