// Stand-in for UnityEngine.UI's layout groups: LayoutGroup, HorizontalLayoutGroup and GridLayoutGroup place their
// active children from the top left each frame (a row with spacing; a grid of constraintCount columns, the fixed-column
// grids the screens set up). Also Shadow (a text effect with nothing to draw) and GraphicRaycaster, whose enabled
// state decides whether a pointer reaches its screen (EngineHost.Click).
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public abstract class LayoutGroup : UIBehaviour
    {
        [SerializeField] private RectOffset m_Padding = new RectOffset(0, 0, 0, 0);

        public RectOffset padding { get { return m_Padding; } set { m_Padding = value; } }

        protected List<RectTransform> ActiveChildren()
        {
            List<RectTransform> k = new List<RectTransform>();
            foreach (Transform c in transform.m_kChildren)
                if (!c.m_bDestroyed && c.gameObject.activeSelf) k.Add((RectTransform)c);
            return k;
        }

        /// <summary>Puts the child at inset pos from the left (axis 0) or top (axis 1) edge with that size.</summary>
        protected static void Place(RectTransform child, int axis, float pos, float size)
        {
            child.SetInsetAndSizeFromParentEdge(axis == 0 ? RectTransform.Edge.Left : RectTransform.Edge.Top, pos, size);
        }

        internal abstract void Arrange();

        internal override void EngineTick(float deltaTime, float unscaledDeltaTime) { Arrange(); }
    }

    public abstract class HorizontalOrVerticalLayoutGroup : LayoutGroup
    {
        [SerializeField] private float m_Spacing;

        public float spacing { get { return m_Spacing; } set { m_Spacing = value; } }

        internal override void Arrange()
        {
            float x = padding.left;
            foreach (RectTransform c in ActiveChildren())
            {
                Rect r = c.rect;
                Place(c, 0, x, r.width);
                Place(c, 1, padding.top, r.height);
                x += r.width + m_Spacing;
            }
        }
    }

    public class HorizontalLayoutGroup : HorizontalOrVerticalLayoutGroup
    {
        protected HorizontalLayoutGroup() { }
    }

    public class GridLayoutGroup : LayoutGroup
    {
        [SerializeField] private Vector2 m_CellSize = new Vector2(100f, 100f);
        [SerializeField] private Vector2 m_Spacing = Vector2.zero;
        [SerializeField] private int m_ConstraintCount = 2;

        protected GridLayoutGroup() { }

        public Vector2 cellSize { get { return m_CellSize; } set { m_CellSize = value; } }
        public Vector2 spacing { get { return m_Spacing; } set { m_Spacing = value; } }
        public int constraintCount { get { return m_ConstraintCount; } set { m_ConstraintCount = value < 1 ? 1 : value; } }

        internal override void Arrange()
        {
            List<RectTransform> k = ActiveChildren();
            for (int i = 0; i < k.Count; i++)
            {
                int col = i % m_ConstraintCount, row = i / m_ConstraintCount;
                Place(k[i], 0, padding.left + col * (m_CellSize.x + m_Spacing.x), m_CellSize.x);
                Place(k[i], 1, padding.top + row * (m_CellSize.y + m_Spacing.y), m_CellSize.y);
            }
        }
    }

    public class Shadow : UIBehaviour
    {
        protected Shadow() { }
    }

    public class GraphicRaycaster : UIBehaviour
    {
        protected GraphicRaycaster() { }
    }
}
