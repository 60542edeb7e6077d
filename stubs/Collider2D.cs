// Engine stand-in (Unity): a 2D collider; the host delivers its collisions as messages.
namespace UnityEngine
{
    public class Collider2D : Behaviour
    {
    }
}
