/*
 * Shows a win or lose banner, chosen by the bool in p[0], and closes itself after 1.5 seconds on a
 * win or 2 seconds on a loss, counted with Time.deltaTime.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIFightReportLogo : UIBase
{
    private float m_iActionTime;

    public override void Start(params object[] p)
    {
        m_kOpenAudioName = "";
        base.Start(p);
        bool flag = (bool)p[0];
        m_iActionTime = (flag ? 1.5f : 2f);
        m_kRcScript.Get("UIFightReporwin").SetActive(flag);
        m_kRcScript.Get("UIFightReportlose").SetActive(!flag);
    }

    public override void Update(float dt)
    {
        m_iActionTime -= Time.deltaTime;
        if (m_iActionTime <= 0f)
        {
            End();
        }
    }

    public override void End()
    {
        base.End();
    }
}
