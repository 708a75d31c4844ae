/*
 * Shows the title of one completed world-trend entry, found by the id given as the first Start
 * argument, and ends itself when its lifetime runs out.
 */
using Common;
using DG.Tweening;
using Google.Protobuf.Collections;
using Protocol;
using UnityEngine;
using UnityEngine.UI;

public class UIJiangHuWorldTrend_Complete : UIBase
{
    /// <summary>
    /// Counted down by dt in each Update; the panel ends once this reaches zero or below.
    /// </summary>
    private float m_iLifeTime = 3000f;

    private int m_iCompleteId;
    public override void Start(params object[] p)
    {
        base.Start(p);
        m_iCompleteId = (int)p[0];
        Config_JiangHuWorldTrend_Object obj = Config_JiangHuWorldTrend.Instance.Get(m_iCompleteId);
        // When the id has no config, an error is logged and the text is left as it was, but the
        // timer still closes the panel.
        if(obj == null)
        {
            LoggerLib.Error(string.Format("Config_JiangHuWorldTrend {0} 为空",m_iCompleteId));
            return;
        }

        m_kRcScript.Get("Text_Des").GetComponent<Text>().text = obj.kTitle;
    }


    public override void Update(float dt)
    {
        base.Update(dt);
        m_iLifeTime -= dt;
        if (m_iLifeTime <= 0)
        {
            End();
        }
    }

    public override void End()
    {
        base.End();
    }
}
