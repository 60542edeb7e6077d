// Engine stand-in (Unity): SpriteRenderer. A sprite has no art here: its bounds are a box of a size
// the host can set (1 x 1 by default) centred on its transform's position.
namespace UnityEngine
{
    public class SpriteRenderer : Renderer
    {
        public Vector3 size = new Vector3(1, 1, 0);

        public override Bounds bounds
        {
            get { return new Bounds(transform.position, size); }
        }
    }
}
