// Stand-in for UnityEngine.RectTransform: anchors, pivot, size and anchored position of a UI node; its rect is
// computed from the parent's rect the way the engine lays out a rectangle (no drawing).
using System;

namespace UnityEngine
{
    public sealed class RectTransform : Transform
    {
        public enum Edge { Left = 0, Right = 1, Top = 2, Bottom = 3 }

        [SerializeField] internal Vector2 m_kAnchorMin = new Vector2(0.5f, 0.5f);
        [SerializeField] internal Vector2 m_kAnchorMax = new Vector2(0.5f, 0.5f);
        [SerializeField] internal Vector2 m_kPivot = new Vector2(0.5f, 0.5f);
        [SerializeField] internal Vector2 m_kSizeDelta = new Vector2(100f, 100f);

        internal RectTransform() { }

        Rect ParentRect
        {
            get
            {
                RectTransform p = m_kParent as RectTransform;
                // With no RectTransform parent, a screen-sized rect centred on the origin acts as
                // the parent. Unity's own size helpers take such a parent's size as zero.
                if (p == null) return new Rect(-Screen.width * 0.5f, -Screen.height * 0.5f, Screen.width, Screen.height);
                return p.rect;
            }
        }

        Vector2 AnchorReference
        {
            get
            {
                Rect pr = ParentRect;
                Vector2 a = new Vector2(Mathf.Lerp(m_kAnchorMin.x, m_kAnchorMax.x, m_kPivot.x), Mathf.Lerp(m_kAnchorMin.y, m_kAnchorMax.y, m_kPivot.y));
                return new Vector2(pr.x + a.x * pr.width, pr.y + a.y * pr.height);
            }
        }

        // m_kLocalPosition holds the anchored position (x, y) and z; the local position follows the parent's rect.
        internal override Vector3 LocalPos
        {
            get
            {
                Vector2 r = m_kParent == null ? Vector2.zero : AnchorReference;
                return new Vector3(m_kLocalPosition.x + r.x, m_kLocalPosition.y + r.y, m_kLocalPosition.z);
            }
            set
            {
                Vector2 r = m_kParent == null ? Vector2.zero : AnchorReference;
                m_kLocalPosition = new Vector3(value.x - r.x, value.y - r.y, value.z);
            }
        }

        public Vector2 anchoredPosition
        {
            get { return new Vector2(m_kLocalPosition.x, m_kLocalPosition.y); }
            set { m_kLocalPosition = new Vector3(value.x, value.y, m_kLocalPosition.z); }
        }

        public Vector2 anchorMin { get { return m_kAnchorMin; } set { m_kAnchorMin = value; } }
        public Vector2 anchorMax { get { return m_kAnchorMax; } set { m_kAnchorMax = value; } }
        public Vector2 pivot { get { return m_kPivot; } set { m_kPivot = value; } }
        public Vector2 sizeDelta { get { return m_kSizeDelta; } set { m_kSizeDelta = value; } }

        public Rect rect
        {
            get
            {
                Rect pr = ParentRect;
                float w = m_kSizeDelta.x + (m_kAnchorMax.x - m_kAnchorMin.x) * pr.width;
                float h = m_kSizeDelta.y + (m_kAnchorMax.y - m_kAnchorMin.y) * pr.height;
                return new Rect(-m_kPivot.x * w, -m_kPivot.y * h, w, h);
            }
        }

        public Vector2 offsetMin
        {
            get { Vector2 a = anchoredPosition; return new Vector2(a.x - m_kSizeDelta.x * m_kPivot.x, a.y - m_kSizeDelta.y * m_kPivot.y); }
            set
            {
                Vector2 d = value - offsetMin;
                m_kSizeDelta -= d;
                anchoredPosition += Vector2.Scale(d, Vector2.one - m_kPivot);
            }
        }

        public Vector2 offsetMax
        {
            get { Vector2 a = anchoredPosition; return new Vector2(a.x + m_kSizeDelta.x * (1f - m_kPivot.x), a.y + m_kSizeDelta.y * (1f - m_kPivot.y)); }
            set
            {
                Vector2 d = value - offsetMax;
                m_kSizeDelta += d;
                anchoredPosition += Vector2.Scale(d, m_kPivot);
            }
        }

        public void SetInsetAndSizeFromParentEdge(Edge edge, float inset, float size)
        {
            int axis = (edge == Edge.Top || edge == Edge.Bottom) ? 1 : 0;
            bool bEnd = edge == Edge.Top || edge == Edge.Right;
            float anchor = bEnd ? 1f : 0f;
            Vector2 amin = m_kAnchorMin, amax = m_kAnchorMax;
            amin[axis] = anchor; amax[axis] = anchor;
            m_kAnchorMin = amin; m_kAnchorMax = amax;
            Vector2 sd = m_kSizeDelta; sd[axis] = size; m_kSizeDelta = sd;
            Vector2 ap = anchoredPosition;
            ap[axis] = bEnd ? -inset - size * (1f - m_kPivot[axis]) : inset + size * m_kPivot[axis];
            anchoredPosition = ap;
        }
    }
}
