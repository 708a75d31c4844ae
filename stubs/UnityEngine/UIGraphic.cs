// Stand-in for UnityEngine.UI's graphics: Graphic, MaskableGraphic, Text, Image, RawImage, CanvasRenderer, VertexHelper,
// UIVertex. They keep their state (text, sprite, colour, fill) for the flows and the dump; nothing is drawn.
using System;
using System.Collections.Generic;
using UnityEngine.EventSystems;
using UnityEngine.Events;

namespace UnityEngine
{
    public enum FontStyle { Normal = 0, Bold = 1, Italic = 2, BoldAndItalic = 3 }
    public enum TextAnchor { UpperLeft = 0, UpperCenter = 1, UpperRight = 2, MiddleLeft = 3, MiddleCenter = 4, MiddleRight = 5, LowerLeft = 6, LowerCenter = 7, LowerRight = 8 }
    public enum HorizontalWrapMode { Wrap = 0, Overflow = 1 }
    public enum VerticalWrapMode { Truncate = 0, Overflow = 1 }

    public sealed class CanvasRenderer : Component
    {
        float m_fAlpha = 1f;
        public Color color { get; set; } = Color.white;
        public bool cull { get; set; }
        public int absoluteDepth { get { return 0; } }
        public bool cullTransparentMesh { get; set; }
        public float GetAlpha() { return m_fAlpha; }
        public void SetAlpha(float alpha) { m_fAlpha = alpha; }
        public Color GetColor() { return color; }
        public void SetColor(Color c) { color = c; }
        public void Clear() { }
    }

    [Serializable]
    public struct UIVertex
    {
        public Vector3 position;
        public Vector3 normal;
        public Vector4 tangent;
        public Color32 color;
        public Vector4 uv0;
        public Vector4 uv1;
        public Vector4 uv2;
        public Vector4 uv3;

        public static UIVertex simpleVert
        {
            get { return new UIVertex { position = Vector3.zero, normal = Vector3.back, tangent = new Vector4(1f, 0f, 0f, -1f), color = new Color32(255, 255, 255, 255) }; }
        }
    }
}

namespace UnityEngine.UI
{
    public class VertexHelper : IDisposable
    {
        readonly List<UIVertex> m_kVerts = new List<UIVertex>();
        readonly List<int> m_kIndices = new List<int>();

        public VertexHelper() { }

        public int currentVertCount { get { return m_kVerts.Count; } }
        public int currentIndexCount { get { return m_kIndices.Count; } }

        public void Clear() { m_kVerts.Clear(); m_kIndices.Clear(); }
        public void PopulateUIVertex(ref UIVertex vertex, int i) { vertex = m_kVerts[i]; }
        public void SetUIVertex(UIVertex vertex, int i) { m_kVerts[i] = vertex; }
        public void AddVert(Vector3 position, Color32 color, Vector2 uv0) { m_kVerts.Add(new UIVertex { position = position, color = color, uv0 = uv0, normal = Vector3.back, tangent = new Vector4(1f, 0f, 0f, -1f) }); }
        public void AddVert(Vector3 position, Color32 color, Vector4 uv0, Vector4 uv1, Vector3 normal, Vector4 tangent) { m_kVerts.Add(new UIVertex { position = position, color = color, uv0 = uv0, uv1 = uv1, normal = normal, tangent = tangent }); }
        public void AddVert(UIVertex v) { m_kVerts.Add(v); }
        public void AddTriangle(int idx0, int idx1, int idx2) { m_kIndices.Add(idx0); m_kIndices.Add(idx1); m_kIndices.Add(idx2); }

        public void AddUIVertexQuad(UIVertex[] verts)
        {
            int start = m_kVerts.Count;
            for (int i = 0; i < 4; i++) m_kVerts.Add(verts[i]);
            AddTriangle(start, start + 1, start + 2);
            AddTriangle(start + 2, start + 3, start);
        }

        public void AddUIVertexStream(List<UIVertex> verts, List<int> indices)
        {
            int start = m_kVerts.Count;
            m_kVerts.AddRange(verts);
            if (indices != null) foreach (int i in indices) m_kIndices.Add(start + i);
        }

        public void AddUIVertexTriangleStream(List<UIVertex> verts)
        {
            int start = m_kVerts.Count;
            m_kVerts.AddRange(verts);
            for (int i = 0; i < verts.Count; i++) m_kIndices.Add(start + i);
        }

        public void GetUIVertexStream(List<UIVertex> stream)
        {
            stream.Clear();
            foreach (int i in m_kIndices) stream.Add(m_kVerts[i]);
        }

        public void Dispose() { Clear(); }
    }

    public interface IMaskable { void RecalculateMasking(); }
    public interface IClippable { GameObject gameObject { get; } void RecalculateClipping(); }
    public interface IMaterialModifier { Material GetModifiedMaterial(Material baseMaterial); }
    public interface IMeshModifier { void ModifyMesh(VertexHelper verts); }
    public interface ICanvasElement { void Rebuild(CanvasUpdate executing); Transform transform { get; } }
    public enum CanvasUpdate { Prelayout = 0, Layout = 1, PostLayout = 2, PreRender = 3, LatePreRender = 4, MaxUpdateValue = 5 }

    [RequireComponent(typeof(CanvasRenderer))]
    public abstract class Graphic : UIBehaviour, ICanvasElement
    {
        [SerializeField] private Color m_Color = Color.white;
        [SerializeField] private bool m_RaycastTarget = true;
        [SerializeField] protected Material m_Material;

        public static Material defaultGraphicMaterial { get { return new Material(Shader.Find("UI/Default")); } }

        public virtual Color color { get { return m_Color; } set { m_Color = value; SetVerticesDirty(); } }
        public virtual bool raycastTarget { get { return m_RaycastTarget; } set { m_RaycastTarget = value; } }
        public Vector4 raycastPadding { get; set; }
        public virtual Material material { get { return m_Material != null ? m_Material : defaultMaterial; } set { m_Material = value; SetMaterialDirty(); } }
        public virtual Material defaultMaterial { get { return defaultGraphicMaterial; } }
        public virtual Material materialForRendering { get { return material; } }
        public virtual Texture mainTexture { get { return null; } }
        public RectTransform rectTransform { get { return (RectTransform)transform; } }
        public Canvas canvas { get { return GetComponentInParent<Canvas>(); } }
        public CanvasRenderer canvasRenderer { get { return gameObject.FindComponent(typeof(CanvasRenderer)) as CanvasRenderer ?? gameObject.AddComponent<CanvasRenderer>(); } }
        public int depth { get { return transform.GetSiblingIndex(); } }
        public UnityEvent onCullStateChanged { get; } = new UnityEvent();

        public virtual void SetAllDirty() { SetLayoutDirty(); SetVerticesDirty(); SetMaterialDirty(); }
        public virtual void SetLayoutDirty() { }
        public virtual void SetVerticesDirty() { }
        public virtual void SetMaterialDirty() { }
        public virtual void Rebuild(CanvasUpdate update) { }
        public virtual void SetNativeSize() { }
        public virtual void LayoutComplete() { }
        public virtual void GraphicUpdateComplete() { }
        protected virtual void UpdateGeometry()
        {
            using (VertexHelper vh = new VertexHelper()) OnPopulateMesh(vh);
        }
        protected virtual void UpdateMaterial() { }

        /// <summary>Fills the mesh with the rectangle (for subclasses that build their own shapes); nothing is drawn.</summary>
        protected virtual void OnPopulateMesh(VertexHelper vh)
        {
            Rect r = rectTransform.rect;
            Color32 c = color;
            vh.Clear();
            vh.AddVert(new Vector3(r.xMin, r.yMin), c, new Vector2(0f, 0f));
            vh.AddVert(new Vector3(r.xMin, r.yMax), c, new Vector2(0f, 1f));
            vh.AddVert(new Vector3(r.xMax, r.yMax), c, new Vector2(1f, 1f));
            vh.AddVert(new Vector3(r.xMax, r.yMin), c, new Vector2(1f, 0f));
            vh.AddTriangle(0, 1, 2);
            vh.AddTriangle(2, 3, 0);
        }

        public virtual bool Raycast(Vector2 sp, Camera eventCamera) { return isActiveAndEnabled && raycastTarget; }
        public Vector2 PixelAdjustPoint(Vector2 point) { return point; }
        public Rect GetPixelAdjustedRect() { return rectTransform.rect; }

        public virtual void CrossFadeColor(Color targetColor, float duration, bool ignoreTimeScale, bool useAlpha) { canvasRenderer.SetColor(targetColor); }
        public virtual void CrossFadeColor(Color targetColor, float duration, bool ignoreTimeScale, bool useAlpha, bool useRGB) { canvasRenderer.SetColor(targetColor); }
        public virtual void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale) { canvasRenderer.SetAlpha(alpha); }
    }

    public abstract class MaskableGraphic : Graphic, IMaskable, IClippable, IMaterialModifier
    {
        public bool maskable { get; set; } = true;
        public bool isMaskingGraphic { get; set; }
        public virtual void RecalculateMasking() { }
        public virtual void RecalculateClipping() { }
        public virtual Material GetModifiedMaterial(Material baseMaterial) { return baseMaterial; }
        public virtual void Cull(Rect clipRect, bool validRect) { }
        public virtual void SetClipRect(Rect clipRect, bool validRect) { }
    }

    public class Text : MaskableGraphic
    {
        [SerializeField] protected string m_Text = "";
        [SerializeField] private Font m_Font;
        [SerializeField] private int m_FontSize = 14;

        protected Text() { }

        public virtual string text
        {
            get { return m_Text; }
            set { m_Text = value ?? ""; SetVerticesDirty(); }
        }

        public Font font { get { return m_Font; } set { m_Font = value; } }
        public int fontSize { get { return m_FontSize; } set { m_FontSize = value; } }
        public FontStyle fontStyle { get; set; }
        public TextAnchor alignment { get; set; }
        public bool alignByGeometry { get; set; }
        public bool supportRichText { get; set; } = true;
        public bool resizeTextForBestFit { get; set; }
        public int resizeTextMinSize { get; set; } = 10;
        public int resizeTextMaxSize { get; set; } = 40;
        public float lineSpacing { get; set; } = 1f;
        public HorizontalWrapMode horizontalOverflow { get; set; }
        public VerticalWrapMode verticalOverflow { get; set; }
        public float pixelsPerUnit { get { return 1f; } }

        /// <summary>An estimate of the laid-out width: one em a CJK character, half an em otherwise, rich-text tags left out.</summary>
        public virtual float preferredWidth
        {
            get
            {
                float w = 0f, best = 0f;
                foreach (char c in StripTags(m_Text))
                {
                    if (c == '\n') { best = Math.Max(best, w); w = 0f; continue; }
                    w += c > 0x2E80 ? m_FontSize : m_FontSize * 0.5f;
                }
                return Math.Max(best, w);
            }
        }

        public virtual float preferredHeight
        {
            get
            {
                float width = rectTransform.rect.width;
                int lines = 1;
                float w = 0f;
                foreach (char c in StripTags(m_Text))
                {
                    if (c == '\n') { lines++; w = 0f; continue; }
                    float cw = c > 0x2E80 ? m_FontSize : m_FontSize * 0.5f;
                    if (horizontalOverflow == HorizontalWrapMode.Wrap && width > 0f && w + cw > width) { lines++; w = 0f; }
                    w += cw;
                }
                return lines * m_FontSize * lineSpacing * 1.15f;
            }
        }

        internal string StripTags(string s)
        {
            if (!supportRichText || s == null || s.IndexOf('<') < 0) return s ?? "";
            return System.Text.RegularExpressions.Regex.Replace(s, "</?(b|i|size|color|material|quad)[^>]*>", "");
        }

        public override Texture mainTexture { get { return null; } }
    }

    public class Image : MaskableGraphic
    {
        public enum Type { Simple = 0, Sliced = 1, Tiled = 2, Filled = 3 }
        public enum FillMethod { Horizontal = 0, Vertical = 1, Radial90 = 2, Radial180 = 3, Radial360 = 4 }
        public enum OriginHorizontal { Left = 0, Right = 1 }
        public enum OriginVertical { Bottom = 0, Top = 1 }
        public enum Origin90 { BottomLeft = 0, TopLeft = 1, TopRight = 2, BottomRight = 3 }
        public enum Origin180 { Bottom = 0, Left = 1, Top = 2, Right = 3 }
        public enum Origin360 { Bottom = 0, Right = 1, Top = 2, Left = 3 }

        [SerializeField] private Sprite m_Sprite;
        [SerializeField] private Type m_Type = Type.Simple;
        [SerializeField] private float m_FillAmount = 1f;
        [SerializeField] private FillMethod m_FillMethod = FillMethod.Radial360;
        Sprite m_kOverrideSprite;

        protected Image() { }

        public Sprite sprite { get { return m_Sprite; } set { m_Sprite = value; SetAllDirty(); } }
        public Sprite overrideSprite { get { return m_kOverrideSprite != null ? m_kOverrideSprite : m_Sprite; } set { m_kOverrideSprite = value; } }
        public Type type { get { return m_Type; } set { m_Type = value; } }
        public FillMethod fillMethod { get { return m_FillMethod; } set { m_FillMethod = value; } }
        public float fillAmount { get { return m_FillAmount; } set { m_FillAmount = Mathf.Clamp01(value); SetVerticesDirty(); } }
        public int fillOrigin { get; set; }
        public bool fillClockwise { get; set; } = true;
        public bool fillCenter { get; set; } = true;
        public bool preserveAspect { get; set; }
        public bool useSpriteMesh { get; set; }
        public float alphaHitTestMinimumThreshold { get; set; }
        public float pixelsPerUnitMultiplier { get; set; } = 1f;
        public bool hasBorder { get { return m_Sprite != null && m_Sprite.border.sqrMagnitude > 0f; } }
        public float preferredWidth { get { return m_Sprite == null ? 0f : m_Sprite.rect.width; } }
        public float preferredHeight { get { return m_Sprite == null ? 0f : m_Sprite.rect.height; } }
        public override Texture mainTexture { get { return m_Sprite == null ? null : m_Sprite.texture; } }

        /// <summary>Sizes the rectangle to the sprite's pixel size.</summary>
        public override void SetNativeSize()
        {
            Sprite s = overrideSprite;
            if (s == null) return;
            rectTransform.anchorMax = rectTransform.anchorMin;
            rectTransform.sizeDelta = new Vector2(s.rect.width, s.rect.height);
        }
    }

    public class RawImage : MaskableGraphic
    {
        [SerializeField] private Texture m_Texture;
        [SerializeField] private Rect m_UVRect = new Rect(0f, 0f, 1f, 1f);

        protected RawImage() { }

        public Texture texture { get { return m_Texture; } set { m_Texture = value; SetVerticesDirty(); } }
        public Rect uvRect { get { return m_UVRect; } set { m_UVRect = value; } }
        public override Texture mainTexture { get { return m_Texture; } }

        public override void SetNativeSize()
        {
            if (m_Texture == null) return;
            rectTransform.anchorMax = rectTransform.anchorMin;
            rectTransform.sizeDelta = new Vector2(m_Texture.width * m_UVRect.width, m_Texture.height * m_UVRect.height);
        }
    }
}
