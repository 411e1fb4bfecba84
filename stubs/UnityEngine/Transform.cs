// Stand-in of the Unity engine (not the engine): Transform and RectTransform. Positions are plain
// offsets: a child's world position is its parent's plus its local one (no parent rotation or scale).
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;

        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;
        public Quaternion localRotation = Quaternion.identity;

        public Vector3 position
        {
            get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
            set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
        }

        public Transform parent { get { return parentTransform; } set { SetParent(value); } }

        public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }

        public int childCount { get { return children.Count; } }

        public Transform GetChild(int index) { return children[index]; }

        /// <summary>Keeps the world position, as Unity does.</summary>
        public void SetParent(Transform newParent) { SetParent(newParent, true); }

        internal void SetParent(Transform newParent, bool keepWorld)
        {
            Vector3 world = position;
            if (parentTransform != null) parentTransform.children.Remove(this);
            parentTransform = newParent;
            if (newParent != null) newParent.children.Add(this);
            if (keepWorld) position = world;
        }

        public void SetSiblingIndex(int index)
        {
            // A root object has no sibling list here, so this does nothing and GetSiblingIndex
            // gives 0. Unity orders root objects within their scene.
            if (parentTransform == null) return;
            List<Transform> list = parentTransform.children;
            list.Remove(this);
            list.Insert(System.Math.Min(System.Math.Max(index, 0), list.Count), this);
        }

        public int GetSiblingIndex() { return parentTransform == null ? 0 : parentTransform.children.IndexOf(this); }

        public void Rotate(Vector3 eulers) { Rotate(eulers.x, eulers.y, eulers.z); }

        /// <summary>
        /// Angles are added axis by axis, so this agrees with Unity's local-space rotation only for
        /// a turn about a single axis.
        /// </summary>
        public void Rotate(float x, float y, float z)
        {
            Vector3 e = localRotation.eulerAngles;
            localRotation = Quaternion.Euler(e.x + x, e.y + y, e.z + z);
        }

        internal void CopyFrom(Transform t)
        {
            localPosition = t.localPosition;
            localScale = t.localScale;
            localRotation = t.localRotation;
            if (this is RectTransform r && t is RectTransform s) r.sizeDelta = s.sizeDelta;
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;

        public Vector2 anchoredPosition
        {
            get { return localPosition; }
            set { localPosition = new Vector3(value.x, value.y, localPosition.z); }
        }
    }
}
