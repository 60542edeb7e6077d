// Engine stand-in (Unity): a box collider; the host delivers its collisions as messages.
namespace UnityEngine
{
    public class BoxCollider2D : Collider2D
    {
    }
}
