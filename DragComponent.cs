using System;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Makes its object (a skill card, or the guide's hand) report a press, the drag and the release
/// with the pointer's screen position. A Register call adds a handler to those already there;
/// ClearRegisterCallback removes them all.
/// </summary>
public class DragComponent : MonoBehaviour, IPointerDownHandler, IDragHandler, IPointerUpHandler
{
    private Action<Vector2> m_kDownCallback;
    private Action<Vector2> m_kDragCallback;
    private Action<Vector2> m_kUpCallback;

    public void RegisterDownCallback(Action<Vector2> kCallback)
    {
        m_kDownCallback += kCallback;
    }

    public void RegisterDragCallback(Action<Vector2> kCallback)
    {
        m_kDragCallback += kCallback;
    }

    public void RegisterUpCallback(Action<Vector2> kCallback)
    {
        m_kUpCallback += kCallback;
    }

    public void ClearRegisterCallback()
    {
        m_kDownCallback = null;
        m_kDragCallback = null;
        m_kUpCallback = null;
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        m_kDownCallback?.Invoke(eventData.position);
    }

    public void OnDrag(PointerEventData eventData)
    {
        m_kDragCallback?.Invoke(eventData.position);
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        m_kUpCallback?.Invoke(eventData.position);
    }
}
