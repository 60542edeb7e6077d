// Engine stand-in (Unity): Rigidbody2D, whose settings the scripts set; there is no physics.
namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        public float gravityScale = 1;
        public bool isKinematic;
    }
}
