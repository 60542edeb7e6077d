// Engine stand-in (Unity): an orthographic Camera with an aspect of 16:9 on a 1280 x 720 screen.
namespace UnityEngine
{
    public class Camera : Behaviour
    {
        internal const float aspect = 16f / 9f;
        const float screenWidth = 1280, screenHeight = 720;

        public float orthographicSize = 5;

        public static Camera main
        {
            get
            {
                foreach (GameObject go in Engine.objects)
                {
                    Camera camera = go.GetComponent<Camera>();
                    if (camera != null && camera.enabled && go.activeInHierarchy && go.tag == "MainCamera")
                        return camera;
                }
                return null;
            }
        }

        // The screen centre maps to the camera's x, y; the screen's height spans the view height.
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            Vector3 c = transform.position;
            float unitsPerPixel = 2 * orthographicSize / screenHeight;
            return new Vector3(c.x + (position.x - screenWidth / 2) * unitsPerPixel, c.y + (position.y - screenHeight / 2) * unitsPerPixel, c.z + position.z);
        }
    }
}
