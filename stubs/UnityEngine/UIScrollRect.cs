// Stand-in for UnityEngine.UI.ScrollRect: the content's place in the viewport as normalized positions (computed from
// the rectangles as the engine does), onValueChanged when the content moves; no dragging happens.
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class ScrollRect : UIBehaviour, IInitializePotentialDragHandler, IBeginDragHandler, IEndDragHandler, IDragHandler, IScrollHandler
    {
        public enum MovementType { Unrestricted = 0, Elastic = 1, Clamped = 2 }
        public enum ScrollbarVisibility { Permanent = 0, AutoHide = 1, AutoHideAndExpandViewport = 2 }

        [Serializable] public class ScrollRectEvent : UnityEvent<Vector2> { }

        [SerializeField] private RectTransform m_Content;
        [SerializeField] private RectTransform m_Viewport;
        [SerializeField] private bool m_Horizontal = true;
        [SerializeField] private bool m_Vertical = true;
        [SerializeField] private ScrollRectEvent m_OnValueChanged = new ScrollRectEvent();
        [SerializeField] private Scrollbar m_HorizontalScrollbar;
        [SerializeField] private Scrollbar m_VerticalScrollbar;
        Vector2 m_kPrevPosition;
        bool m_bHasPrev;

        protected ScrollRect() { }

        public RectTransform content { get { return m_Content; } set { m_Content = value; } }
        public RectTransform viewport { get { return m_Viewport; } set { m_Viewport = value; } }
        public bool horizontal { get { return m_Horizontal; } set { m_Horizontal = value; } }
        public bool vertical { get { return m_Vertical; } set { m_Vertical = value; } }
        public MovementType movementType { get; set; } = MovementType.Elastic;
        public float elasticity { get; set; } = 0.1f;
        public bool inertia { get; set; } = true;
        public float decelerationRate { get; set; } = 0.135f;
        public float scrollSensitivity { get; set; } = 1f;
        public Scrollbar horizontalScrollbar { get { return m_HorizontalScrollbar; } set { m_HorizontalScrollbar = value; } }
        public Scrollbar verticalScrollbar { get { return m_VerticalScrollbar; } set { m_VerticalScrollbar = value; } }
        public ScrollbarVisibility horizontalScrollbarVisibility { get; set; }
        public ScrollbarVisibility verticalScrollbarVisibility { get; set; }
        public float horizontalScrollbarSpacing { get; set; }
        public float verticalScrollbarSpacing { get; set; }
        public ScrollRectEvent onValueChanged { get { return m_OnValueChanged; } set { m_OnValueChanged = value; } }
        public Vector2 velocity { get; set; }

        protected RectTransform viewRect { get { return m_Viewport != null ? m_Viewport : (RectTransform)transform; } }

        /// <summary>The content's rectangle in the view's space: min and size.</summary>
        void Bounds(out Vector2 contentMin, out Vector2 contentSize, out Vector2 viewMin, out Vector2 viewSize)
        {
            RectTransform view = viewRect;
            Rect vr = view.rect;
            viewMin = vr.min;
            viewSize = vr.size;
            if (m_Content == null) { contentMin = viewMin; contentSize = viewSize; return; }
            Rect cr = m_Content.rect;
            Vector3 a = view.InverseTransformPoint(m_Content.TransformPoint(new Vector3(cr.xMin, cr.yMin, 0f)));
            Vector3 b = view.InverseTransformPoint(m_Content.TransformPoint(new Vector3(cr.xMax, cr.yMax, 0f)));
            contentMin = new Vector2(Math.Min(a.x, b.x), Math.Min(a.y, b.y));
            contentSize = new Vector2(Math.Abs(b.x - a.x), Math.Abs(b.y - a.y));
        }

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

        float GetNormalizedPosition(int axis)
        {
            Vector2 cMin, cSize, vMin, vSize;
            Bounds(out cMin, out cSize, out vMin, out vSize);
            float hidden = cSize[axis] - vSize[axis];
            if (hidden <= 0f) return vMin[axis] > cMin[axis] ? 1f : 0f;
            return (vMin[axis] - cMin[axis]) / hidden;
        }

        protected virtual void SetNormalizedPosition(float value, int axis)
        {
            if (m_Content == null) return;
            Vector2 cMin, cSize, vMin, vSize;
            Bounds(out cMin, out cSize, out vMin, out vSize);
            float hidden = cSize[axis] - vSize[axis];
            float newMin = vMin[axis] - value * hidden;
            float delta = newMin - cMin[axis];
            if (Math.Abs(delta) <= 0.01f) return;
            Vector3 d = Vector3.zero;
            d[axis] = delta;
            Vector3 world = viewRect.TransformVector(d);
            m_Content.localPosition += m_Content.parent != null ? m_Content.parent.InverseTransformVector(world) : world;
            velocity = Vector2.zero;
            FireIfMoved();
        }

        protected virtual void SetContentAnchoredPosition(Vector2 position)
        {
            if (m_Content == null) return;
            if (!m_Horizontal) position.x = m_Content.anchoredPosition.x;
            if (!m_Vertical) position.y = m_Content.anchoredPosition.y;
            if (position != m_Content.anchoredPosition)
            {
                m_Content.anchoredPosition = position;
                FireIfMoved();
            }
        }

        void FireIfMoved()
        {
            if (m_Content == null) return;
            Vector2 p = m_Content.anchoredPosition;
            if (m_bHasPrev && p == m_kPrevPosition) return;
            m_bHasPrev = true;
            m_kPrevPosition = p;
            Vector2 n = normalizedPosition;
            if (m_HorizontalScrollbar != null) m_HorizontalScrollbar.SetValueWithoutNotify(n.x);
            if (m_VerticalScrollbar != null) m_VerticalScrollbar.SetValueWithoutNotify(n.y);
            m_OnValueChanged.Invoke(n);
        }

        public virtual void StopMovement() { velocity = Vector2.zero; }
        public virtual void Rebuild(CanvasUpdate executing) { }
        public virtual void LayoutComplete() { }
        public virtual void GraphicUpdateComplete() { }
        public virtual void CalculateLayoutInputHorizontal() { }
        public virtual void CalculateLayoutInputVertical() { }
        public virtual void SetLayoutHorizontal() { }
        public virtual void SetLayoutVertical() { }
        protected void UpdateBounds() { }
        protected void SetDirty() { }
        protected void SetDirtyCaching() { }

        public virtual void OnInitializePotentialDrag(PointerEventData eventData) { velocity = Vector2.zero; }
        public virtual void OnBeginDrag(PointerEventData eventData) { }
        public virtual void OnEndDrag(PointerEventData eventData) { }
        public virtual void OnDrag(PointerEventData eventData) { }
        public virtual void OnScroll(PointerEventData data) { }

        protected override void OnEnable()
        {
            base.OnEnable();
            if (m_Content != null) { m_kPrevPosition = m_Content.anchoredPosition; m_bHasPrev = true; }
        }

        internal override void EngineTick(float deltaTime, float unscaledDeltaTime)
        {
            if (m_Content == null) return;
            if (velocity != Vector2.zero && inertia)
            {
                Vector2 p = m_Content.anchoredPosition + velocity * unscaledDeltaTime;
                velocity *= (float)Math.Pow(decelerationRate, unscaledDeltaTime);
                if (velocity.magnitude < 1f) velocity = Vector2.zero;
                SetContentAnchoredPosition(p);
            }
            FireIfMoved();
        }
    }
}
