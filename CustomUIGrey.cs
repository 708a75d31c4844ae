using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// While isGray is set, its graphic and every graphic below it show in grey; clearing it gives
/// each graphic back its own colour, unless the graphic was given another colour meanwhile.
/// </summary>
public class CustomUIGrey : MonoBehaviour
{
    private bool m_bGray;

    // The colour each greyed graphic had and the grey it was given.
    private Dictionary<Graphic, Color> m_kOwnColor = new Dictionary<Graphic, Color>();
    private Dictionary<Graphic, Color> m_kGrayColor = new Dictionary<Graphic, Color>();

    public bool isGray
    {
        get { return m_bGray; }
        set
        {
            if (m_bGray == value)
            {
                return;
            }
            m_bGray = value;
            if (m_bGray)
            {
                foreach (Graphic kGraphic in GetComponentsInChildren<Graphic>(true))
                {
                    Color kColor = kGraphic.color;
                    float fGray = kColor.r * 0.299f + kColor.g * 0.587f + kColor.b * 0.114f;
                    Color kGray = new Color(fGray, fGray, fGray, kColor.a);
                    m_kOwnColor[kGraphic] = kColor;
                    m_kGrayColor[kGraphic] = kGray;
                    kGraphic.color = kGray;
                }
            }
            else
            {
                foreach (KeyValuePair<Graphic, Color> kv in m_kOwnColor)
                {
                    if (kv.Key != null && kv.Key.color == m_kGrayColor[kv.Key])
                    {
                        kv.Key.color = kv.Value;
                    }
                }
                m_kOwnColor.Clear();
                m_kGrayColor.Clear();
            }
        }
    }
}
