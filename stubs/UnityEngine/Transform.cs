// Stand-in for UnityEngine.Transform: parent, ordered children (sibling index), local and world position, rotation
// and scale, Find by path and GetChild (made blank on demand on a placeholder; there a name it lacks is first looked
// up among the nodes its layout put further down).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        internal Transform m_kParent;
        internal readonly List<Transform> m_kChildren = new List<Transform>();
        [SerializeField] internal Vector3 m_kLocalPosition = Vector3.zero;
        [SerializeField] internal Quaternion m_kLocalRotation = Quaternion.identity;
        [SerializeField] internal Vector3 m_kLocalScale = Vector3.one;

        internal Transform() { }

        public Transform parent
        {
            get { return m_kParent; }
            set { SetParent(value, true); }
        }

        public Transform root
        {
            get
            {
                Transform t = this;
                while (t.m_kParent != null) t = t.m_kParent;
                return t;
            }
        }

        public int childCount { get { return m_kChildren.Count; } }

        public void SetParent(Transform parent) { SetParent(parent, true); }

        public void SetParent(Transform p, bool worldPositionStays)
        {
            // Only the transform itself is refused as its own parent. A parent taken from below
            // this transform is not checked, whereas Unity refuses a parent that would form a
            // loop.
            if (p == this) return;
            Vector3 kPos = position;
            Quaternion kRot = rotation;
            Vector3 kScale = lossyScale;
            bool bWasActive = m_kGameObject.activeInHierarchy;
            bool bWasInScene = m_kGameObject.isInScene;
            if (m_kParent != null) m_kParent.m_kChildren.Remove(this);
            else SceneRunner.RemoveRoot(m_kGameObject);
            m_kParent = p;
            if (p != null)
            {
                if (!p.root.m_kGameObject.m_bAsset) m_kGameObject.m_bAsset = false;
                p.m_kChildren.Add(this);
            }
            else
            {
                if (bWasInScene) m_kGameObject.m_bAsset = false;
                SceneRunner.AddRoot(m_kGameObject);
            }
            if (worldPositionStays)
            {
                position = kPos;
                rotation = kRot;
                Vector3 ps = p == null ? Vector3.one : p.lossyScale;
                m_kLocalScale = new Vector3(Div(kScale.x, ps.x), Div(kScale.y, ps.y), Div(kScale.z, ps.z));
            }
            bool bNowActive = m_kGameObject.activeInHierarchy;
            if (bWasActive != bNowActive) SceneRunner.ActivationChanged(m_kGameObject);
        }

        static float Div(float a, float b) { return b == 0f ? a : a / b; }

        public Transform GetChild(int index)
        {
            // On a placeholder object, an index past the end adds blank children named "Child"
            // plus their index until that index exists; Unity would throw instead. On any other
            // object, a bad index throws as in Unity.
            if (index >= 0 && m_kGameObject.m_bPlaceholder)
                while (m_kChildren.Count <= index)
                    MakePlaceholderChild("Child" + m_kChildren.Count);
            if (index < 0 || index >= m_kChildren.Count) throw new UnityException("Transform child out of bounds");
            return m_kChildren[index];
        }

        internal Transform MakePlaceholderChild(string childName)
        {
            GameObject go = new GameObject(childName, true, true);
            go.transform.m_kParent = this;
            m_kChildren.Add(go.transform);
            if (!root.m_kGameObject.m_bAsset) go.m_bAsset = false;
            return go.transform;
        }

        internal Transform FindDirect(string childName)
        {
            foreach (Transform c in m_kChildren)
                if (!c.m_bDestroyed && c.m_kGameObject.name == childName) return c;
            return null;
        }

        /// <summary>The node of that name that the placeholder's layout put further down (nearest first), or null.</summary>
        Transform FindLaidOut(string childName)
        {
            List<Transform> kLevel = m_kChildren;
            while (kLevel.Count > 0)
            {
                List<Transform> kNext = new List<Transform>();
                foreach (Transform c in kLevel)
                {
                    if (c.m_bDestroyed || !c.m_kGameObject.m_bLaidOut) continue;
                    if (c.m_kGameObject.name == childName) return c;
                    kNext.AddRange(c.m_kChildren);
                }
                kLevel = kNext;
            }
            return null;
        }

        public Transform Find(string n)
        {
            if (n == null) return null;
            Transform t = this;
            string[] parts = n.Split('/');
            foreach (string part in parts)
            {
                if (part.Length == 0) continue;
                Transform next = t.FindDirect(part);
                if (next == null)
                {
                    // A missing part gives null as in Unity, except under a placeholder. There the
                    // part is first looked up among laid-out nodes further down, and if none
                    // matches it is made as a blank child.
                    if (!t.m_kGameObject.m_bPlaceholder) return null;
                    next = t.FindLaidOut(part) ?? t.MakePlaceholderChild(part);
                }
                t = next;
            }
            return t;
        }

        List<Transform> Siblings { get { return m_kParent != null ? m_kParent.m_kChildren : SceneRunner.RootTransforms(); } }

        public int GetSiblingIndex() { return Siblings.IndexOf(this); }

        public void SetSiblingIndex(int index)
        {
            if (m_kParent == null) { SceneRunner.SetRootIndex(m_kGameObject, index); return; }
            List<Transform> s = m_kParent.m_kChildren;
            s.Remove(this);
            if (index < 0) index = 0;
            if (index > s.Count) index = s.Count;
            s.Insert(index, this);
        }

        public void SetAsFirstSibling() { SetSiblingIndex(0); }

        public void SetAsLastSibling() { SetSiblingIndex(int.MaxValue); }

        public IEnumerator GetEnumerator() { return m_kChildren.ToArray().GetEnumerator(); }

        // ---- local and world placement ----
        /// <summary>The position in the parent's space (a RectTransform keeps its anchored position and derives this).</summary>
        internal virtual Vector3 LocalPos
        {
            get { return m_kLocalPosition; }
            set { m_kLocalPosition = value; }
        }

        public Vector3 localPosition
        {
            get { return LocalPos; }
            set { LocalPos = value; }
        }

        public Quaternion localRotation
        {
            get { return m_kLocalRotation; }
            set { m_kLocalRotation = value; }
        }

        public Vector3 localScale
        {
            get { return m_kLocalScale; }
            set { m_kLocalScale = value; }
        }

        public Vector3 position
        {
            get { return m_kParent == null ? LocalPos : m_kParent.TransformPoint(LocalPos); }
            set { localPosition = m_kParent == null ? value : m_kParent.InverseTransformPoint(value); }
        }

        public Quaternion rotation
        {
            get { return m_kParent == null ? m_kLocalRotation : m_kParent.rotation * m_kLocalRotation; }
            set { localRotation = m_kParent == null ? value : Quaternion.Inverse(m_kParent.rotation) * value; }
        }

        public Vector3 lossyScale
        {
            get { return m_kParent == null ? m_kLocalScale : Vector3.Scale(m_kParent.lossyScale, m_kLocalScale); }
        }

        public Vector3 TransformPoint(Vector3 p)
        {
            Vector3 local = m_kLocalRotation * Vector3.Scale(m_kLocalScale, p) + LocalPos;
            return m_kParent == null ? local : m_kParent.TransformPoint(local);
        }

        public Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 inParent = m_kParent == null ? p : m_kParent.InverseTransformPoint(p);
            Vector3 v = Quaternion.Inverse(m_kLocalRotation) * (inParent - LocalPos);
            return new Vector3(Div(v.x, m_kLocalScale.x), Div(v.y, m_kLocalScale.y), Div(v.z, m_kLocalScale.z));
        }
        public Vector3 TransformVector(Vector3 v) { return TransformPoint(v) - TransformPoint(Vector3.zero); }
        public Vector3 InverseTransformVector(Vector3 v) { return InverseTransformPoint(v) - InverseTransformPoint(Vector3.zero); }

        /// <summary>Turns the transform by the Euler angles about its own axes.</summary>
        public void Rotate(Vector3 eulers) { localRotation = localRotation * Quaternion.Euler(eulers); }
    }

    public class UnityException : Exception
    {
        public UnityException(string message) : base(message) { }
    }
}
