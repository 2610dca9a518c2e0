// Plain stand-in for Unity's engine: UnityEngine.Transform. Positions are world positions; a parent
// only groups its children.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// In this stub, == on vectors and positions is exact, while Unity's is approximate.
    /// </summary>
    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Quaternion rotation = new Quaternion(0, 0, 0, 1);
        readonly List<Transform> children = new List<Transform>();

        public Transform parent { get; private set; }
        public int childCount => children.Count;

        public Transform GetChild(int index) => children[index];

        /// <summary>
        /// worldPositionStays is ignored; in Unity, false keeps the local position instead.
        /// </summary>
        public void SetParent(Transform parent, bool worldPositionStays)
        {
            this.parent?.children.Remove(this);
            this.parent = parent;
            parent?.children.Add(this);
        }

        public void Translate(Vector3 translation, Space relativeTo)
        {
            position += translation;
        }
    }
}
