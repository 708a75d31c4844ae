using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// A scroll view of items in a row (the hero's skins) that settles on one item: SetFocusItem
/// scrolls to the item at that index and reports it through onSelect, and letting go after a drag
/// focuses the nearest item. The items are the content's active children, spread evenly over the
/// scroll range, so the index reported may be that of a padding child after the last item.
/// </summary>
public class CustomScrollRect : ScrollRect
{
    public Action<int> onSelect;

    public void SetFocusItem(int iIndex)
    {
        int iCount = GetItemCount();
        float fPos = iCount > 1 ? (float)iIndex / (iCount - 1) : 0f;
        if (horizontal)
        {
            horizontalNormalizedPosition = fPos;
        }
        else
        {
            verticalNormalizedPosition = 1f - fPos;
        }
        onSelect?.Invoke(iIndex);
    }

    public override void OnEndDrag(PointerEventData eventData)
    {
        base.OnEndDrag(eventData);
        int iCount = GetItemCount();
        float fPos = horizontal ? horizontalNormalizedPosition : 1f - verticalNormalizedPosition;
        SetFocusItem(iCount > 1 ? Mathf.RoundToInt(Mathf.Clamp01(fPos) * (iCount - 1)) : 0);
    }

    private int GetItemCount()
    {
        int iCount = 0;
        for (int i = 0; i < content.childCount; i++)
        {
            if (content.GetChild(i).gameObject.activeSelf)
            {
                iCount++;
            }
        }
        return iCount;
    }
}
