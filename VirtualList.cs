using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// Sits on the content of a scroll view and shows a long list with only as many item objects as
/// the view holds. The item objects are copies of the content's first child, laid out in lines
/// from the top (or the left), as many to a line as the view's width (height) takes. InitData sets
/// the number of entries; whenever an item object comes to show an entry, m_kCurrentActiveIndex
/// maps it to that entry's index and m_kActiveItem is called with both. Each entry has an object of
/// its own, made when it first comes into view: scrolling hides the objects whose entries leave the
/// view, and an entry that comes back is shown on its own object again.
/// </summary>
public class VirtualList : MonoBehaviour
{
    public class ActiveItemEvent : UnityEvent<GameObject, int> { }

    /// <summary>
    /// Lists scrolling left and right instead of up and down.
    /// </summary>
    public bool m_bHorizontal;
    public Vector2 m_kSpacing = Vector2.zero;

    public ActiveItemEvent m_kActiveItem = new ActiveItemEvent();

    /// <summary>
    /// The entry index each item object shows.
    /// </summary>
    public Dictionary<GameObject, int> m_kCurrentActiveIndex = new Dictionary<GameObject, int>();

    private GameObject m_kItemTemplate;
    private Dictionary<int, GameObject> m_kItemOfIndex = new Dictionary<int, GameObject>();
    private int m_iDataCount;
    private int m_iFirstIndex = -1;
    private int m_iEndIndex = -1;

    public void InitData<T>(IEnumerable<T> kData)
    {
        if (m_kItemTemplate == null)
        {
            m_kItemTemplate = transform.GetChild(0).gameObject;
            m_kItemTemplate.SetActive(false);
        }
        m_iDataCount = kData.Count();

        RectTransform kContent = (RectTransform)transform;
        int iPerLine = GetPerLine();
        int iLineCount = (m_iDataCount + iPerLine - 1) / iPerLine;
        float fLength = Mathf.Max(0f, iLineCount * GetLineLength() - (m_bHorizontal ? m_kSpacing.x : m_kSpacing.y));
        kContent.sizeDelta = m_bHorizontal ? new Vector2(fLength, kContent.sizeDelta.y) : new Vector2(kContent.sizeDelta.x, fLength);
        // Back to the start of the list.
        float fScrolled = GetScrolled();
        kContent.localPosition += m_bHorizontal ? new Vector3(fScrolled, 0f, 0f) : new Vector3(0f, -fScrolled, 0f);

        // Every entry is shown anew from the start of the list; the objects of the others are hidden.
        m_iFirstIndex = -1;
        m_iEndIndex = -1;
        Refresh();
    }

    void Update()
    {
        if (m_kItemTemplate != null)
        {
            Refresh();
        }
    }

    /// <summary>
    /// Shows the entries that the view holds at the content's present position.
    /// </summary>
    private void Refresh()
    {
        int iPerLine = GetPerLine();
        float fLineLength = GetLineLength();
        int iFirstLine = Mathf.Max(0, Mathf.FloorToInt(GetScrolled() / fLineLength));
        int iShowLines = Mathf.CeilToInt(GetViewSize(!m_bHorizontal) / fLineLength) + 1;
        int iFirstIndex = Mathf.Min(iFirstLine * iPerLine, m_iDataCount);
        int iEndIndex = Mathf.Min((iFirstLine + iShowLines) * iPerLine, m_iDataCount);
        if (iFirstIndex == m_iFirstIndex && iEndIndex == m_iEndIndex)
        {
            return;
        }
        int iShownFirst = m_iFirstIndex;
        int iShownEnd = m_iEndIndex;
        m_iFirstIndex = iFirstIndex;
        m_iEndIndex = iEndIndex;

        // The objects of entries that left the view are hidden; each keeps its entry.
        foreach (KeyValuePair<int, GameObject> kPair in m_kItemOfIndex)
        {
            if (kPair.Key < iFirstIndex || kPair.Key >= iEndIndex)
            {
                kPair.Value.SetActive(false);
            }
        }

        Vector2 kItemSize = GetItemSize();
        Rect kContentRect = ((RectTransform)transform).rect;
        for (int iIndex = iFirstIndex; iIndex < iEndIndex; iIndex++)
        {
            if (iIndex >= iShownFirst && iIndex < iShownEnd)
            {
                continue;
            }
            GameObject kItem;
            if (!m_kItemOfIndex.TryGetValue(iIndex, out kItem))
            {
                kItem = Instantiate(m_kItemTemplate, transform);
                m_kItemOfIndex.Add(iIndex, kItem);
            }
            int iLine = iIndex / iPerLine;
            int iPlace = iIndex % iPerLine;
            // Laid out from the content's top left corner.
            int iColumn = m_bHorizontal ? iLine : iPlace;
            int iRow = m_bHorizontal ? iPlace : iLine;
            Rect kItemRect = ((RectTransform)kItem.transform).rect;
            kItem.transform.localPosition = new Vector3(
                kContentRect.xMin + iColumn * (kItemSize.x + m_kSpacing.x) - kItemRect.xMin,
                kContentRect.yMax - iRow * (kItemSize.y + m_kSpacing.y) - kItemRect.yMax, 0f);
            kItem.SetActive(true);
            m_kCurrentActiveIndex[kItem] = iIndex;
            m_kActiveItem.Invoke(kItem, iIndex);
        }
    }

    // How far the content has been scrolled from its start: its top (left) edge beyond the view's.
    private float GetScrolled()
    {
        Transform kContent = transform;
        Rect kContentRect = ((RectTransform)kContent).rect;
        Rect kView = ((RectTransform)kContent.parent).rect;
        return m_bHorizontal
            ? kView.xMin - (kContent.localPosition.x + kContentRect.xMin)
            : (kContent.localPosition.y + kContentRect.yMax) - kView.yMax;
    }

    private Vector2 GetItemSize()
    {
        return ((RectTransform)m_kItemTemplate.transform).rect.size;
    }

    // The length one line of items takes along the scrolling direction.
    private float GetLineLength()
    {
        Vector2 kItemSize = GetItemSize();
        return Mathf.Max(1f, m_bHorizontal ? kItemSize.x + m_kSpacing.x : kItemSize.y + m_kSpacing.y);
    }

    // How many items stand side by side across the scrolling direction.
    private int GetPerLine()
    {
        Vector2 kItemSize = GetItemSize();
        float fAcross = GetViewSize(m_bHorizontal);
        float fItem = m_bHorizontal ? kItemSize.y + m_kSpacing.y : kItemSize.x + m_kSpacing.x;
        return Mathf.Max(1, Mathf.FloorToInt((fAcross + (m_bHorizontal ? m_kSpacing.y : m_kSpacing.x)) / Mathf.Max(1f, fItem)));
    }

    // The size of the view (the content's parent) up and down, or left and right.
    private float GetViewSize(bool bVertical)
    {
        Rect kView = ((RectTransform)transform.parent).rect;
        return bVertical ? kView.height : kView.width;
    }
}
