using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// An image drawn as a four-cornered polygon, the chart of four attributes: corner i lies on its
/// axis from the centre (up, right, down, left) at weight i (0..1) of the way to the edge.
/// </summary>
public class PolygonImage : Image
{
    private static readonly Vector2[] s_kAxes = { Vector2.up, Vector2.right, Vector2.down, Vector2.left };

    private float[] m_kWeights = { 1f, 1f, 1f, 1f };

    public void RefreshWeights(float fWeight0, float fWeight1, float fWeight2, float fWeight3)
    {
        m_kWeights[0] = fWeight0;
        m_kWeights[1] = fWeight1;
        m_kWeights[2] = fWeight2;
        m_kWeights[3] = fWeight3;
        SetVerticesDirty();
    }

    protected override void OnPopulateMesh(VertexHelper vh)
    {
        Rect kRect = rectTransform.rect;
        Color32 kColor = color;
        vh.Clear();
        vh.AddVert(kRect.center, kColor, new Vector2(0.5f, 0.5f));
        for (int i = 0; i < s_kAxes.Length; i++)
        {
            Vector2 kUV = new Vector2(0.5f, 0.5f) + s_kAxes[i] * (0.5f * m_kWeights[i]);
            Vector2 kPos = new Vector2(kRect.xMin + kUV.x * kRect.width, kRect.yMin + kUV.y * kRect.height);
            vh.AddVert(kPos, kColor, kUV);
        }
        for (int i = 0; i < s_kAxes.Length; i++)
        {
            vh.AddTriangle(0, i + 1, (i + 1) % s_kAxes.Length + 1);
        }
    }
}
