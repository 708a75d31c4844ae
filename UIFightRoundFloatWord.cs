/*
 * Floats a line of text during a fight: p[0] is turned into a string, shown and animated, and the
 * popup closes itself after two seconds, counted with Time.deltaTime.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIFightRoundFloatWord : UIBase
{
    private float m_iActionTime;

    public override void Start(params object[] p)
    {
        m_kOpenAudioName = "";
        base.Start(p);
        m_iActionTime = 2f;
        string text = p[0].ToString();
        m_kRcScript.Get("Text").GetComponent<Text>().text = text;
        m_kRcScript.Get("UIFightRoundFloatWord").GetComponent<Animation>().Play();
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
