// Stand-in for UnityEngine.UI's graphics: Graphic, MaskableGraphic, Text, Image, RawImage and the VertexHelper a
// graphic fills with its mesh. They keep their state (colour, text, sprite, fill) for the flows and the dump; a graphic
// whose vertices are marked dirty builds its mesh again in the next frame, and nothing is drawn.
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class VertexHelper
    {
        readonly List<Vector3> m_kPositions = new List<Vector3>();
        readonly List<Color32> m_kColors = new List<Color32>();
        readonly List<Vector2> m_kUVs = new List<Vector2>();
        readonly List<int> m_kIndices = new List<int>();

        internal VertexHelper() { }

        public void Clear()
        {
            m_kPositions.Clear();
            m_kColors.Clear();
            m_kUVs.Clear();
            m_kIndices.Clear();
        }

        public void AddVert(Vector3 position, Color32 color, Vector2 uv0)
        {
            m_kPositions.Add(position);
            m_kColors.Add(color);
            m_kUVs.Add(uv0);
        }

        public void AddTriangle(int idx0, int idx1, int idx2)
        {
            m_kIndices.Add(idx0);
            m_kIndices.Add(idx1);
            m_kIndices.Add(idx2);
        }
    }

    public abstract class Graphic : UIBehaviour
    {
        [SerializeField] private Color m_Color = Color.white;
        [SerializeField] private bool m_RaycastTarget = true;
        [SerializeField] private Material m_Material;
        bool m_bVerticesDirty = true;

        public Color color { get { return m_Color; } set { m_Color = value; SetVerticesDirty(); } }
        public bool raycastTarget { get { return m_RaycastTarget; } set { m_RaycastTarget = value; } }
        public Material material { get { return m_Material; } set { m_Material = value; } }
        public RectTransform rectTransform { get { return (RectTransform)transform; } }

        /// <summary>Marks the mesh to be built again (in the next frame).</summary>
        public void SetVerticesDirty() { m_bVerticesDirty = true; }

        /// <summary>Sizes the rectangle to the graphic's own pixel size (a plain graphic has none).</summary>
        public virtual void SetNativeSize() { }

        /// <summary>Fills the mesh with the rectangle; subclasses build their own shapes.</summary>
        protected virtual void OnPopulateMesh(VertexHelper vh)
        {
            Rect r = rectTransform.rect;
            Color32 c = color;
            vh.Clear();
            vh.AddVert(new Vector2(r.xMin, r.yMin), c, new Vector2(0f, 0f));
            vh.AddVert(new Vector2(r.xMin, r.yMax), c, new Vector2(0f, 1f));
            vh.AddVert(new Vector2(r.xMax, r.yMax), c, new Vector2(1f, 1f));
            vh.AddVert(new Vector2(r.xMax, r.yMin), c, new Vector2(1f, 0f));
            vh.AddTriangle(0, 1, 2);
            vh.AddTriangle(2, 3, 0);
        }

        internal override void EngineTick(float deltaTime, float unscaledDeltaTime)
        {
            if (!m_bVerticesDirty) return;
            m_bVerticesDirty = false;
            OnPopulateMesh(new VertexHelper());
        }
    }

    public abstract class MaskableGraphic : Graphic { }

    public class Text : MaskableGraphic
    {
        [SerializeField] private string m_Text = "";

        protected Text() { }

        public virtual string text
        {
            get { return m_Text; }
            set { m_Text = value ?? ""; SetVerticesDirty(); }
        }
    }

    public class Image : MaskableGraphic
    {
        public enum Type { Simple = 0, Sliced = 1 }

        [SerializeField] private Sprite m_Sprite;
        [SerializeField] private Type m_Type = Type.Simple;
        [SerializeField] private float m_FillAmount = 1f;

        protected Image() { }

        public Sprite sprite { get { return m_Sprite; } set { m_Sprite = value; SetVerticesDirty(); } }
        public Type type { get { return m_Type; } set { m_Type = value; SetVerticesDirty(); } }
        public float fillAmount { get { return m_FillAmount; } set { m_FillAmount = Mathf.Clamp01(value); SetVerticesDirty(); } }
        public float alphaHitTestMinimumThreshold { get; set; }

        /// <summary>Sizes the rectangle to the sprite's pixel size.</summary>
        public override void SetNativeSize()
        {
            if (m_Sprite == null) return;
            rectTransform.anchorMax = rectTransform.anchorMin;
            rectTransform.sizeDelta = new Vector2(m_Sprite.rect.width, m_Sprite.rect.height);
        }
    }

    public class RawImage : MaskableGraphic
    {
        [SerializeField] private Texture m_Texture;

        protected RawImage() { }

        public Texture texture { get { return m_Texture; } set { m_Texture = value; SetVerticesDirty(); } }
    }
}
