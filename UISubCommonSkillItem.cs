/*
 * Sub-widget that parents its object under p[0], records the config id in p[1] and the count in
 * p[2], and sizes its rect to the Vector2 given at construction. Clicks forward to an action set
 * through RegisterButtonFun. An optional gather effect is spawned under it and cleared in End.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class UISubCommonSkillItem : UISubBase
{
    private GameObject m_kRoot;

    public int m_iConfigId;

    private int m_iCount;

    public bool m_bIsSect;

    private Vector2 m_kScale;

    public int m_iGrade;

    private GameObject m_kEffect;
    public UISubCommonSkillItem(bool isSect, Vector2 kScale)
    {
        m_bIsSect = isSect;
        m_kScale = kScale;
    }

    public override void Start(params object[] p)
    {
        base.Start(p);
        m_kRoot = (GameObject)p[0];
        m_iConfigId = (int)p[1];
        m_iCount = (int)p[2];
        m_kUIObject.transform.SetParent(m_kRoot.transform, worldPositionStays: false);
        RectTransform component = m_kUIObject.GetComponent<RectTransform>();
        // The constructor's vector sets the rect size, not a scale.
        component.sizeDelta = m_kScale;
    }

    public void RegisterButtonFun(Action action)
    {
        onOverRideButtonAction = action;
    }

    private Action onOverRideButtonAction;


    public override void Update(float dt)
    {
    }

    public void PopUI()
    {
        // Moves it first among its siblings, so it draws beneath them.
        m_kUIObject.transform.SetAsFirstSibling();
    }

    public void onClickButton_Icon()
    {
        // This class adds no click listener itself. Nothing happens here until an action is
        // registered.
        onOverRideButtonAction?.Invoke();
    }

    public override void End()
    {
        EffectManager.Instance.ClearEffect(m_kEffect);
        base.End();
    }

    public void PlayGatherEffect()
    {
        m_kEffect = EffectManager.Instance.SpawnChildEffect("Fx_ui_lianxiejihuo", m_kUIObject.transform);
    }
}
