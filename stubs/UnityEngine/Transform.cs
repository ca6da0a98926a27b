// Stand-in for Unity's Transform and RectTransform. Positions are translation only: a child's
// position is its parent's position plus its localPosition (rotation and scale do not compose).
// Every GameObject here carries a RectTransform, so UI and scene objects share one kind.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        internal Transform parentLink;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localEulerAngles;
        public Vector3 localScale = Vector3.one;

        public Transform parent
        {
            get { return parentLink; }
        }

        public Transform root
        {
            get { return parentLink == null ? this : parentLink.root; }
        }

        public Vector3 position
        {
            get { return parentLink == null ? localPosition : parentLink.position + localPosition; }
            set { localPosition = parentLink == null ? value : value - parentLink.position; }
        }

        public void SetParent(Transform newParent, bool worldPositionStays = true)
        {
            var go = gameObject;
            bool was = go.activeInHierarchy;
            bool wasPrefab = go.IsPrefab;
            Vector3 world = position;
            if (parentLink != null) parentLink.children.Remove(this);
            parentLink = newParent;
            if (newParent != null) newParent.children.Add(this);
            if (worldPositionStays) position = world;
            if (!wasPrefab && !go.IsPrefab) Engine.ActiveChanged(go, was);
        }

        public void Rotate(Vector3 eulers)
        {
            var e = localEulerAngles + eulers;
            localEulerAngles = new Vector3(e.x % 360f, e.y % 360f, e.z % 360f);
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta = new Vector2(100, 100);
    }
}
