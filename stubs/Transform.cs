// Engine stand-in (Unity): Transform. World position = parent's world position + local position; no
// rotation or scale is composed.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;

        public Vector3 localPosition;
        public Vector3 localEulerAngles;

        public Vector3 position
        {
            get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
            set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
        }

        // Keeps the world position, so children follow when their parent moves afterwards.
        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                Vector3 world = position;
                if (!(parentTransform is null))
                    parentTransform.children.Remove(this);
                parentTransform = value;
                if (!(value is null))
                    value.children.Add(this);
                position = world;
            }
        }

        public int childCount
        {
            get { return children.Count; }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        /// <summary>
        /// Moves along world axes; Unity's default Space.Self turns the move by the rotation.
        /// </summary>
        public void Translate(Vector3 translation)
        {
            position = position + translation;
        }
    }
}
