// Engine stand-in (Unity): GeometryUtility, the planes of an orthographic camera's view box and the
// test of a box against them.
namespace UnityEngine
{
    public static class GeometryUtility
    {
        public static Plane[] CalculateFrustumPlanes(Camera camera)
        {
            Vector3 c = camera.transform.position;
            float h = camera.orthographicSize;
            float w = h * Camera.aspect;
            return new[]
            {
                new Plane(new Vector3(1, 0, 0), new Vector3(c.x - w, c.y, c.z)),
                new Plane(new Vector3(-1, 0, 0), new Vector3(c.x + w, c.y, c.z)),
                new Plane(new Vector3(0, 1, 0), new Vector3(c.x, c.y - h, c.z)),
                new Plane(new Vector3(0, -1, 0), new Vector3(c.x, c.y + h, c.z)),
            };
        }

        // False when the box lies wholly outside one plane: even its corner farthest along the normal.
        public static bool TestPlanesAABB(Plane[] planes, Bounds bounds)
        {
            foreach (Plane p in planes)
            {
                Vector3 n = p.normal;
                Vector3 far = new Vector3(n.x >= 0 ? bounds.max.x : bounds.min.x, n.y >= 0 ? bounds.max.y : bounds.min.y, n.z >= 0 ? bounds.max.z : bounds.min.z);
                if (n.x * far.x + n.y * far.y + n.z * far.z + p.distance < 0)
                    return false;
            }
            return true;
        }
    }
}
