// Stand-in for UnityEngine.UI.ScrollRect: the content's place in the view as normalized positions, computed from the
// rectangles as the engine does, and onValueChanged whenever the content moves. A drag moves the content with the finger
// along the axes the view scrolls, kept within its bounds (the content covers the view; one no longer than the view
// stays), and it rests where the finger lifts (no inertia). A placeholder scroll view's content is the first child of
// its child "Viewport" ("Content" if it has none), made blank on demand like any child of a placeholder.
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class ScrollRect : UIBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
    {
        [Serializable] public class ScrollRectEvent : UnityEvent<Vector2> { }

        [SerializeField] private RectTransform m_Content;
        [SerializeField] private RectTransform m_Viewport;
        [SerializeField] private bool m_Horizontal = true;
        [SerializeField] private bool m_Vertical = true;
        [SerializeField] private ScrollRectEvent m_OnValueChanged = new ScrollRectEvent();
        Vector2 m_kPrevPosition;
        Vector2 m_kPointerStartLocalCursor;
        Vector3 m_kContentStartPosition;

        protected ScrollRect() { }

        public RectTransform content
        {
            get
            {
                if (m_Content == null && gameObject.m_bPlaceholder)
                {
                    m_Viewport = (RectTransform)transform.Find("Viewport");
                    m_Content = (RectTransform)(m_Viewport.childCount > 0 ? m_Viewport.GetChild(0) : m_Viewport.Find("Content"));
                    m_kPrevPosition = m_Content.anchoredPosition;
                }
                return m_Content;
            }
            set { m_Content = value; }
        }

        public bool horizontal { get { return m_Horizontal; } set { m_Horizontal = value; } }
        public bool vertical { get { return m_Vertical; } set { m_Vertical = value; } }
        public ScrollRectEvent onValueChanged { get { return m_OnValueChanged; } }

        RectTransform viewRect { get { return m_Viewport != null ? m_Viewport : (RectTransform)transform; } }

        public Vector2 normalizedPosition
        {
            get { return new Vector2(horizontalNormalizedPosition, verticalNormalizedPosition); }
            set { SetNormalizedPosition(value.x, 0); SetNormalizedPosition(value.y, 1); }
        }

        public float horizontalNormalizedPosition
        {
            get { return GetNormalizedPosition(0); }
            set { SetNormalizedPosition(value, 0); }
        }

        public float verticalNormalizedPosition
        {
            get { return GetNormalizedPosition(1); }
            set { SetNormalizedPosition(value, 1); }
        }

        /// <summary>The content's rectangle in the view's space (min and size), and the view's.</summary>
        void Bounds(out Vector2 contentMin, out Vector2 contentSize, out Vector2 viewMin, out Vector2 viewSize)
        {
            RectTransform view = viewRect;
            Rect vr = view.rect;
            viewMin = vr.min;
            viewSize = vr.size;
            RectTransform c = content;
            if (c == null) { contentMin = viewMin; contentSize = viewSize; return; }
            Rect cr = c.rect;
            Vector3 a = view.InverseTransformPoint(c.TransformPoint(new Vector3(cr.xMin, cr.yMin, 0f)));
            Vector3 b = view.InverseTransformPoint(c.TransformPoint(new Vector3(cr.xMax, cr.yMax, 0f)));
            contentMin = new Vector2(Math.Min(a.x, b.x), Math.Min(a.y, b.y));
            contentSize = new Vector2(Math.Abs(b.x - a.x), Math.Abs(b.y - a.y));
        }

        /// <summary>0 at the left (bottom) end, 1 at the right (top) end of the content's travel.</summary>
        float GetNormalizedPosition(int axis)
        {
            Vector2 cMin, cSize, vMin, vSize;
            Bounds(out cMin, out cSize, out vMin, out vSize);
            float hidden = cSize[axis] - vSize[axis];
            if (hidden <= 0f) return vMin[axis] > cMin[axis] ? 1f : 0f;
            return (vMin[axis] - cMin[axis]) / hidden;
        }

        void SetNormalizedPosition(float value, int axis)
        {
            RectTransform c = content;
            if (c == null) return;
            Vector2 cMin, cSize, vMin, vSize;
            Bounds(out cMin, out cSize, out vMin, out vSize);
            float hidden = cSize[axis] - vSize[axis];
            float delta = vMin[axis] - value * hidden - cMin[axis];
            if (Math.Abs(delta) <= 0.01f) return;
            Vector3 d = Vector3.zero;
            d[axis] = delta;
            Vector3 world = viewRect.TransformVector(d);
            c.localPosition += c.parent != null ? c.parent.InverseTransformVector(world) : world;
            FireIfMoved();
        }

        void FireIfMoved()
        {
            if (m_Content == null || m_Content.anchoredPosition == m_kPrevPosition) return;
            m_kPrevPosition = m_Content.anchoredPosition;
            m_OnValueChanged.Invoke(normalizedPosition);
        }

        public virtual void OnBeginDrag(PointerEventData eventData)
        {
            if (content == null) return;
            m_kPointerStartLocalCursor = viewRect.InverseTransformPoint(eventData.position);
            m_kContentStartPosition = m_Content.localPosition;
        }

        /// <summary>The content follows the finger from where the drag began, as far as its bounds let it.</summary>
        public virtual void OnDrag(PointerEventData eventData)
        {
            if (content == null) return;
            m_Content.localPosition = m_kContentStartPosition;
            Vector2 d = (Vector2)viewRect.InverseTransformPoint(eventData.position) - m_kPointerStartLocalCursor;
            Vector2 cMin, cSize, vMin, vSize;
            Bounds(out cMin, out cSize, out vMin, out vSize);
            for (int axis = 0; axis < 2; axis++)
            {
                if (!(axis == 0 ? m_Horizontal : m_Vertical) || cSize[axis] <= vSize[axis]) d[axis] = 0f;
                else d[axis] = Mathf.Clamp(d[axis], vMin[axis] + vSize[axis] - cMin[axis] - cSize[axis], vMin[axis] - cMin[axis]);
            }
            Vector3 world = viewRect.TransformVector(new Vector3(d.x, d.y, 0f));
            m_Content.localPosition += m_Content.parent != null ? m_Content.parent.InverseTransformVector(world) : world;
            FireIfMoved();
        }

        public virtual void OnEndDrag(PointerEventData eventData) { }

        protected override void OnEnable()
        {
            if (m_Content != null) m_kPrevPosition = m_Content.anchoredPosition;
        }

        /// <summary>Content moved by other code (a tween, a layout) reports its new place too.</summary>
        internal override void EngineTick(float deltaTime, float unscaledDeltaTime) { FireIfMoved(); }
    }
}
