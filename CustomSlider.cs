using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// A slider that also reports its value when the pointer lets go of it (m_kOnPointerUp), so that
/// a caller can act on the value chosen rather than on every step of the drag.
/// </summary>
public class CustomSlider : Slider
{
    public SliderEvent m_kOnPointerUp = new SliderEvent();

    public override void OnPointerUp(PointerEventData eventData)
    {
        base.OnPointerUp(eventData);
        m_kOnPointerUp.Invoke(value);
    }
}
