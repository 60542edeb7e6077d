// Engine stand-in (Unity): Plane, with its normal pointing into the view.
namespace UnityEngine
{
    public struct Plane
    {
        internal Vector3 normal;
        internal float distance;

        internal Plane(Vector3 normal, Vector3 point)
        {
            this.normal = normal;
            distance = -(normal.x * point.x + normal.y * point.y + normal.z * point.z);
        }
    }
}
