using UnityEngine;

/// <summary>
/// Draws the LineRenderer of its object as an arc from the object to its child "End": a curve
/// whose middle stands off the straight line by a quarter of Offset2 times the line's length (a
/// bigger Offset2 bends it more). With Reset set the arc is drawn anew every frame, following its
/// ends; without, once, on the first frame.
/// </summary>
[RequireComponent(typeof(LineRenderer))]
public class CustomLineRender : MonoBehaviour
{
    private const int SegmentCount = 20;

    public bool Reset = true;
    public float Offset2 = 0.5f;

    private bool m_bDrawn;

    void LateUpdate()
    {
        if (m_bDrawn && !Reset)
        {
            return;
        }
        m_bDrawn = true;

        Vector2 kEnd = transform.Find("End").localPosition;
        // The control point of the curve: the middle, pushed sideways so that the curve itself
        // passes a quarter of Offset2 of the length off the straight line.
        Vector2 kSide = new Vector2(-kEnd.y, kEnd.x);
        Vector2 kControl = kEnd * 0.5f + kSide * Offset2 * 0.5f;

        LineRenderer kLine = GetComponent<LineRenderer>();
        kLine.useWorldSpace = false;
        kLine.positionCount = SegmentCount + 1;
        for (int i = 0; i <= SegmentCount; i++)
        {
            float t = (float)i / SegmentCount;
            kLine.SetPosition(i, 2f * (1f - t) * t * kControl + t * t * kEnd);
        }
    }
}
