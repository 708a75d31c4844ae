/*
 * Shows a fight countdown under a given parent object. Each Update subtracts dt from the stored
 * time and writes the whole seconds left to a text. When the time reaches zero, the next Update
 * calls End, which fires the supplied callback once.
 */
using UnityEngine;
using UnityEngine.UI;
using AutoGen;
using Protocol;
using System;

// 剩余战斗倒计时
public class Common_JiangHu_Battle : UISubBase
{
    Action  m_kActon;
    GameObject  m_kPar;
    float       m_kTime;
    Text        m_kText_FightCountdown;
    
    public Common_JiangHu_Battle(GameObject kPar, float kTime, Action kActon)
    {
        m_kPar   = kPar;
        // The time is stored multiplied by 1000, so dt is subtracted in that same unit and Update
        // divides by 1000 again for display. For example, 30 becomes 30000, and after 500 has been
        // subtracted it shows 29.
        m_kTime  = kTime*1000;
        m_kActon = kActon;
    }

    public override void Start(params object[] p)
    {
        base.Start(p);
        m_kUIObject.transform.SetParent(m_kPar.transform, false);
        m_kText_FightCountdown   = m_kRcScript.Get("Text_FightCountdown").GetComponent<Text>();
    }

    public override void Update(float dt)
    {
        base.Update(dt);
        // The zero check runs before the subtraction, so End fires on the Update after the time is
        // clamped to zero.
        if (m_kTime <= 0)
        {
            End();
            return;
        }
        m_kTime -= dt;
        // The clamp keeps the shown value from going negative when dt overshoots the remaining
        // time.
        m_kTime = Math.Max(m_kTime, 0);
        m_kText_FightCountdown.text = UILib.IntToTime((int)(m_kTime/1000));
    }
    public override void End()
    {
        m_kActon?.Invoke();
        // The callback is cleared after the call, so a second End does not invoke it again.
        m_kActon = null;
        base.End();        
    }
}
