// Stand-in for UnityEngine.UI's layout: LayoutGroup, HorizontalLayoutGroup, VerticalLayoutGroup, GridLayoutGroup,
// LayoutElement, ContentSizeFitter, AspectRatioFitter, LayoutRebuilder, LayoutUtility. Groups place their active
// children one after another (or in a grid) from the top left each frame and on ForceRebuildLayoutImmediate; fitters
// size a rectangle to its preferred size. Also Mask, RectMask2D, the mesh effects (Shadow, Outline), CanvasScaler and
// GraphicRaycaster, which keep their settings.
using System;
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public interface ILayoutElement
    {
        void CalculateLayoutInputHorizontal();
        void CalculateLayoutInputVertical();
        float minWidth { get; }
        float preferredWidth { get; }
        float flexibleWidth { get; }
        float minHeight { get; }
        float preferredHeight { get; }
        float flexibleHeight { get; }
        int layoutPriority { get; }
    }

    public interface ILayoutController { void SetLayoutHorizontal(); void SetLayoutVertical(); }
    public interface ILayoutGroup : ILayoutController { }
    public interface ILayoutSelfController : ILayoutController { }
    public interface ILayoutIgnorer { bool ignoreLayout { get; } }

    public static class LayoutUtility
    {
        static LayoutElement Element(RectTransform rect) { return rect.gameObject.FindComponent(typeof(LayoutElement)) as LayoutElement; }

        public static float GetPreferredWidth(RectTransform rect)
        {
            LayoutElement e = Element(rect);
            if (e != null && e.enabled && e.preferredWidth >= 0f) return e.preferredWidth;
            LayoutGroup g = rect.gameObject.FindComponent(typeof(LayoutGroup)) as LayoutGroup;
            if (g != null && g.enabled) return g.preferredWidth;
            Text t = rect.gameObject.FindComponent(typeof(Text)) as Text;
            if (t != null && t.enabled) return t.preferredWidth;
            Image i = rect.gameObject.FindComponent(typeof(Image)) as Image;
            if (i != null && i.enabled && i.sprite != null) return i.preferredWidth;
            return rect.rect.width;
        }

        public static float GetPreferredHeight(RectTransform rect)
        {
            LayoutElement e = Element(rect);
            if (e != null && e.enabled && e.preferredHeight >= 0f) return e.preferredHeight;
            LayoutGroup g = rect.gameObject.FindComponent(typeof(LayoutGroup)) as LayoutGroup;
            if (g != null && g.enabled) return g.preferredHeight;
            Text t = rect.gameObject.FindComponent(typeof(Text)) as Text;
            if (t != null && t.enabled) return t.preferredHeight;
            Image i = rect.gameObject.FindComponent(typeof(Image)) as Image;
            if (i != null && i.enabled && i.sprite != null) return i.preferredHeight;
            return rect.rect.height;
        }

        public static float GetPreferredSize(RectTransform rect, int axis) { return axis == 0 ? GetPreferredWidth(rect) : GetPreferredHeight(rect); }
        public static float GetMinWidth(RectTransform rect) { LayoutElement e = Element(rect); return e != null && e.minWidth >= 0f ? e.minWidth : 0f; }
        public static float GetMinHeight(RectTransform rect) { LayoutElement e = Element(rect); return e != null && e.minHeight >= 0f ? e.minHeight : 0f; }
        public static float GetFlexibleWidth(RectTransform rect) { LayoutElement e = Element(rect); return e != null && e.flexibleWidth >= 0f ? e.flexibleWidth : 0f; }
        public static float GetFlexibleHeight(RectTransform rect) { LayoutElement e = Element(rect); return e != null && e.flexibleHeight >= 0f ? e.flexibleHeight : 0f; }
    }

    public static class LayoutRebuilder
    {
        /// <summary>Lays out the rectangle's subtree now, children first.</summary>
        public static void ForceRebuildLayoutImmediate(RectTransform layoutRoot)
        {
            if (layoutRoot == null) return;
            foreach (Transform c in layoutRoot.m_kChildren.ToArray())
                if (c.gameObject.activeSelf) ForceRebuildLayoutImmediate((RectTransform)c);
            foreach (Component c in layoutRoot.gameObject.m_kComponents.ToArray())
            {
                if (c is Behaviour && !((Behaviour)c).enabled) continue;
                if (c is LayoutGroup) ((LayoutGroup)c).Arrange();
            }
            foreach (Component c in layoutRoot.gameObject.m_kComponents.ToArray())
            {
                if (c is Behaviour && !((Behaviour)c).enabled) continue;
                if (c is ContentSizeFitter) ((ContentSizeFitter)c).Fit();
            }
        }

        public static void MarkLayoutForRebuild(RectTransform rect) { }
    }

    public class LayoutElement : UIBehaviour, ILayoutElement, ILayoutIgnorer
    {
        public virtual bool ignoreLayout { get; set; }
        public virtual float minWidth { get; set; } = -1f;
        public virtual float minHeight { get; set; } = -1f;
        public virtual float preferredWidth { get; set; } = -1f;
        public virtual float preferredHeight { get; set; } = -1f;
        public virtual float flexibleWidth { get; set; } = -1f;
        public virtual float flexibleHeight { get; set; } = -1f;
        public virtual int layoutPriority { get; set; } = 1;
        public virtual void CalculateLayoutInputHorizontal() { }
        public virtual void CalculateLayoutInputVertical() { }
    }

    public abstract class LayoutGroup : UIBehaviour, ILayoutElement, ILayoutGroup
    {
        [SerializeField] protected RectOffset m_Padding = new RectOffset();
        [SerializeField] protected TextAnchor m_ChildAlignment = TextAnchor.UpperLeft;

        public RectOffset padding { get { return m_Padding; } set { m_Padding = value; } }
        public TextAnchor childAlignment { get { return m_ChildAlignment; } set { m_ChildAlignment = value; } }
        protected RectTransform rectTransform { get { return (RectTransform)transform; } }

        protected List<RectTransform> rectChildren
        {
            get
            {
                List<RectTransform> k = new List<RectTransform>();
                foreach (Transform c in transform.m_kChildren)
                {
                    if (c.m_bDestroyed || !c.gameObject.activeSelf) continue;
                    LayoutElement e = c.gameObject.FindComponent(typeof(LayoutElement)) as LayoutElement;
                    if (e != null && e.enabled && e.ignoreLayout) continue;
                    k.Add((RectTransform)c);
                }
                return k;
            }
        }

        public virtual float minWidth { get { return m_Padding.horizontal; } }
        public virtual float minHeight { get { return m_Padding.vertical; } }
        public abstract float preferredWidth { get; }
        public abstract float preferredHeight { get; }
        public virtual float flexibleWidth { get { return -1f; } }
        public virtual float flexibleHeight { get { return -1f; } }
        public virtual int layoutPriority { get { return 0; } }
        public virtual void CalculateLayoutInputHorizontal() { }
        public virtual void CalculateLayoutInputVertical() { }
        public virtual void SetLayoutHorizontal() { Arrange(); }
        public virtual void SetLayoutVertical() { Arrange(); }

        /// <summary>Places the active children.</summary>
        internal abstract void Arrange();

        protected void SetChildAlongAxis(RectTransform rect, int axis, float pos, float size)
        {
            rect.SetInsetAndSizeFromParentEdge(axis == 0 ? RectTransform.Edge.Left : RectTransform.Edge.Top, pos, size);
        }

        protected void SetChildAlongAxis(RectTransform rect, int axis, float pos)
        {
            SetChildAlongAxis(rect, axis, pos, rect.rect.size[axis]);
        }

        internal override void EngineTick(float deltaTime, float unscaledDeltaTime) { Arrange(); }
    }

    public abstract class HorizontalOrVerticalLayoutGroup : LayoutGroup
    {
        [SerializeField] protected float m_Spacing;

        public float spacing { get { return m_Spacing; } set { m_Spacing = value; } }
        public bool childForceExpandWidth { get; set; } = true;
        public bool childForceExpandHeight { get; set; } = true;
        public bool childControlWidth { get; set; } = true;
        public bool childControlHeight { get; set; } = true;
        public bool childScaleWidth { get; set; }
        public bool childScaleHeight { get; set; }
        public bool reverseArrangement { get; set; }

        internal abstract bool IsVertical { get; }

        float Along(int axis)
        {
            List<RectTransform> k = rectChildren;
            float total = axis == 0 ? m_Padding.horizontal : m_Padding.vertical;
            bool along = (axis == 1) == IsVertical;
            float best = 0f;
            for (int i = 0; i < k.Count; i++)
            {
                float s = LayoutUtility.GetPreferredSize(k[i], axis);
                if (along) total += s + (i > 0 ? m_Spacing : 0f);
                else best = Math.Max(best, s);
            }
            return along ? total : total + best;
        }

        public override float preferredWidth { get { return Along(0); } }
        public override float preferredHeight { get { return Along(1); } }

        internal override void Arrange()
        {
            List<RectTransform> k = rectChildren;
            if (reverseArrangement) k.Reverse();
            int main = IsVertical ? 1 : 0, cross = 1 - main;
            float pos = main == 0 ? m_Padding.left : m_Padding.top;
            float crossPos = cross == 0 ? m_Padding.left : m_Padding.top;
            foreach (RectTransform c in k)
            {
                float size = c.rect.size[main];
                SetChildAlongAxis(c, main, pos, size);
                SetChildAlongAxis(c, cross, crossPos, c.rect.size[cross]);
                pos += size + m_Spacing;
            }
        }
    }

    public class HorizontalLayoutGroup : HorizontalOrVerticalLayoutGroup
    {
        protected HorizontalLayoutGroup() { }
        internal override bool IsVertical { get { return false; } }
    }

    public class VerticalLayoutGroup : HorizontalOrVerticalLayoutGroup
    {
        protected VerticalLayoutGroup() { }
        internal override bool IsVertical { get { return true; } }
    }

    public class GridLayoutGroup : LayoutGroup
    {
        public enum Corner { UpperLeft = 0, UpperRight = 1, LowerLeft = 2, LowerRight = 3 }
        public enum Axis { Horizontal = 0, Vertical = 1 }
        public enum Constraint { Flexible = 0, FixedColumnCount = 1, FixedRowCount = 2 }

        [SerializeField] protected Vector2 m_CellSize = new Vector2(100f, 100f);
        [SerializeField] protected Vector2 m_Spacing = Vector2.zero;
        [SerializeField] protected Constraint m_Constraint = Constraint.Flexible;
        [SerializeField] protected int m_ConstraintCount = 2;

        protected GridLayoutGroup() { }

        public Corner startCorner { get; set; }
        public Axis startAxis { get; set; }
        public Vector2 cellSize { get { return m_CellSize; } set { m_CellSize = value; } }
        public Vector2 spacing { get { return m_Spacing; } set { m_Spacing = value; } }
        public Constraint constraint { get { return m_Constraint; } set { m_Constraint = value; } }
        public int constraintCount { get { return m_ConstraintCount; } set { m_ConstraintCount = Math.Max(1, value); } }

        void Grid(int count, out int cols, out int rows)
        {
            if (m_Constraint == Constraint.FixedColumnCount)
            {
                cols = m_ConstraintCount;
                rows = Math.Max(1, (count + cols - 1) / cols);
            }
            else if (m_Constraint == Constraint.FixedRowCount)
            {
                rows = m_ConstraintCount;
                cols = Math.Max(1, (count + rows - 1) / rows);
            }
            else
            {
                float width = rectTransform.rect.width - m_Padding.horizontal;
                cols = Math.Max(1, (int)Math.Floor((width + m_Spacing.x + 0.001f) / (m_CellSize.x + m_Spacing.x)));
                rows = Math.Max(1, (count + cols - 1) / cols);
            }
        }

        public override float preferredWidth
        {
            get
            {
                int cols, rows;
                Grid(rectChildren.Count, out cols, out rows);
                return m_Padding.horizontal + cols * m_CellSize.x + (cols - 1) * m_Spacing.x;
            }
        }

        public override float preferredHeight
        {
            get
            {
                int cols, rows;
                Grid(rectChildren.Count, out cols, out rows);
                return m_Padding.vertical + rows * m_CellSize.y + (rows - 1) * m_Spacing.y;
            }
        }

        internal override void Arrange()
        {
            List<RectTransform> k = rectChildren;
            int cols, rows;
            Grid(k.Count, out cols, out rows);
            for (int i = 0; i < k.Count; i++)
            {
                int col, row;
                if (startAxis == Axis.Horizontal) { col = i % cols; row = i / cols; }
                else { row = i % rows; col = i / rows; }
                SetChildAlongAxis(k[i], 0, m_Padding.left + col * (m_CellSize.x + m_Spacing.x), m_CellSize.x);
                SetChildAlongAxis(k[i], 1, m_Padding.top + row * (m_CellSize.y + m_Spacing.y), m_CellSize.y);
            }
        }
    }

    public class ContentSizeFitter : UIBehaviour, ILayoutSelfController
    {
        public enum FitMode { Unconstrained = 0, MinSize = 1, PreferredSize = 2 }

        [SerializeField] protected FitMode m_HorizontalFit = FitMode.Unconstrained;
        [SerializeField] protected FitMode m_VerticalFit = FitMode.Unconstrained;

        protected ContentSizeFitter() { }

        public FitMode horizontalFit { get { return m_HorizontalFit; } set { m_HorizontalFit = value; } }
        public FitMode verticalFit { get { return m_VerticalFit; } set { m_VerticalFit = value; } }

        internal void Fit()
        {
            RectTransform rt = (RectTransform)transform;
            if (m_HorizontalFit != FitMode.Unconstrained)
                rt.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, m_HorizontalFit == FitMode.MinSize ? LayoutUtility.GetMinWidth(rt) : LayoutUtility.GetPreferredWidth(rt));
            if (m_VerticalFit != FitMode.Unconstrained)
                rt.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, m_VerticalFit == FitMode.MinSize ? LayoutUtility.GetMinHeight(rt) : LayoutUtility.GetPreferredHeight(rt));
        }

        public virtual void SetLayoutHorizontal() { Fit(); }
        public virtual void SetLayoutVertical() { Fit(); }

        internal override void EngineTick(float deltaTime, float unscaledDeltaTime) { Fit(); }
    }

    public class AspectRatioFitter : UIBehaviour, ILayoutSelfController
    {
        public enum AspectMode { None = 0, WidthControlsHeight = 1, HeightControlsWidth = 2, FitInParent = 3, EnvelopeParent = 4 }
        public AspectMode aspectMode { get; set; }
        public float aspectRatio { get; set; } = 1f;
        public virtual void SetLayoutHorizontal() { }
        public virtual void SetLayoutVertical() { }
    }

    public class Mask : UIBehaviour
    {
        public bool showMaskGraphic { get; set; } = true;
        public RectTransform rectTransform { get { return (RectTransform)transform; } }
        public Graphic graphic { get { return GetComponent<Graphic>(); } }
        public virtual bool MaskEnabled() { return IsActive(); }
    }

    public class RectMask2D : UIBehaviour
    {
        public Vector4 padding { get; set; }
        public Vector2Int softness { get; set; }
        public RectTransform rectTransform { get { return (RectTransform)transform; } }
        public Rect canvasRect { get { return rectTransform.rect; } }
    }

    public abstract class BaseMeshEffect : UIBehaviour, IMeshModifier
    {
        protected Graphic graphic { get { return GetComponent<Graphic>(); } }
        public virtual void ModifyMesh(Mesh mesh) { }
        public abstract void ModifyMesh(VertexHelper vh);
    }

    public class Shadow : BaseMeshEffect
    {
        [SerializeField] private Color m_EffectColor = new Color(0f, 0f, 0f, 0.5f);
        [SerializeField] private Vector2 m_EffectDistance = new Vector2(1f, -1f);

        protected Shadow() { }

        public Color effectColor { get { return m_EffectColor; } set { m_EffectColor = value; } }
        public Vector2 effectDistance { get { return m_EffectDistance; } set { m_EffectDistance = value; } }
        public bool useGraphicAlpha { get; set; } = true;
        public override void ModifyMesh(VertexHelper vh) { }
    }

    public class Outline : Shadow
    {
        protected Outline() { }
    }

    public class PositionAsUV1 : BaseMeshEffect
    {
        protected PositionAsUV1() { }
        public override void ModifyMesh(VertexHelper vh) { }
    }

    public class CanvasScaler : UIBehaviour
    {
        public enum ScaleMode { ConstantPixelSize = 0, ScaleWithScreenSize = 1, ConstantPhysicalSize = 2 }
        public enum ScreenMatchMode { MatchWidthOrHeight = 0, Expand = 1, Shrink = 2 }
        public enum Unit { Centimeters = 0, Millimeters = 1, Inches = 2, Points = 3, Picas = 4 }

        public ScaleMode uiScaleMode { get; set; }
        public Vector2 referenceResolution { get; set; } = new Vector2(800f, 600f);
        public ScreenMatchMode screenMatchMode { get; set; }
        public float matchWidthOrHeight { get; set; }
        public float scaleFactor { get; set; } = 1f;
        public float referencePixelsPerUnit { get; set; } = 100f;
        public Unit physicalUnit { get; set; } = Unit.Points;
        public float fallbackScreenDPI { get; set; } = 96f;
        public float defaultSpriteDPI { get; set; } = 96f;
        public float dynamicPixelsPerUnit { get; set; } = 1f;
    }

    public class GraphicRaycaster : BaseRaycaster
    {
        public enum BlockingObjects { None = 0, TwoD = 1, ThreeD = 2, All = 3 }
        public bool ignoreReversedGraphics { get; set; } = true;
        public BlockingObjects blockingObjects { get; set; }
        public override Camera eventCamera { get { return null; } }
        public override void Raycast(PointerEventData eventData, List<RaycastResult> resultAppendList) { }
    }
}

namespace UnityEngine.EventSystems
{
    public abstract class BaseRaycaster : UIBehaviour
    {
        public abstract Camera eventCamera { get; }
        public virtual int sortOrderPriority { get { return int.MinValue; } }
        public virtual int renderOrderPriority { get { return int.MinValue; } }
        public abstract void Raycast(PointerEventData eventData, List<RaycastResult> resultAppendList);
    }
}

namespace UnityEngine
{
    public sealed class Mesh : Object
    {
        public Vector3[] vertices { get; set; } = new Vector3[0];
        public int[] triangles { get; set; } = new int[0];
        public Color[] colors { get; set; } = new Color[0];
        public Vector2[] uv { get; set; } = new Vector2[0];
        public void Clear() { vertices = new Vector3[0]; triangles = new int[0]; colors = new Color[0]; uv = new Vector2[0]; }
    }
}
