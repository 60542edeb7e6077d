// Engine stand-in (Unity): Input. There is no real input: the host sets the pointer's position.
namespace UnityEngine
{
    public static class Input
    {
        public static Vector3 mousePosition;
    }
}
