using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// A scroll view of pages side by side inside another view (the player's mode pages): letting go
/// after a drag settles on the nearest page, and ResetTargetPos goes back to the first page.
/// </summary>
public class SubScrollRect : ScrollRect
{
    public override void OnEndDrag(PointerEventData eventData)
    {
        base.OnEndDrag(eventData);
        int iPageCount = content.childCount;
        if (iPageCount > 1)
        {
            horizontalNormalizedPosition = Mathf.Round(Mathf.Clamp01(horizontalNormalizedPosition) * (iPageCount - 1)) / (iPageCount - 1);
        }
    }

    public void ResetTargetPos()
    {
        horizontalNormalizedPosition = 0f;
    }
}
