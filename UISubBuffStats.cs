/*
 * Small sub-widget showing a way or sect bond icon with its member count and up to three tier
 * pips. Start parents it under p[0] and reads the config for the id in p[1]. It compares the count
 * in p[2] with the config's kRequired thresholds to light the pips, swap the grey icon for the
 * coloured one and add to m_iGrade. Clicks forward to an action set through RegisterButtonFun.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class UISubBuffStats : UISubBase
{
    private GameObject m_kRoot;

    public int m_iConfigId;

    private int m_iCount;

    public bool m_bIsSect;

    private Vector3 m_kScale;

    public int m_iGrade;

    private GameObject m_kEffect;
    /// <summary>
    /// isSect picks Config_Sects over Config_Ways, and kScale becomes a uniform local scale.
    /// </summary>
    public UISubBuffStats(bool isSect, float kScale)
    {
        m_bIsSect = isSect;
        m_kScale = Vector3.one * kScale;
    }

    public override void Start(params object[] p)
    {
        base.Start(p);
        m_kRoot = (GameObject)p[0];
        m_iConfigId = (int)p[1];
        m_iCount = (int)p[2];
        m_kUIObject.transform.SetParent(m_kRoot.transform, worldPositionStays: false);
        RectTransform component = m_kUIObject.GetComponent<RectTransform>();
        component.localScale = m_kScale;
        component.sizeDelta = new Vector2(70f, 70f);
        string icon = ((!m_bIsSect) ? Config_Ways.Instance.Get(m_iConfigId).kFateIcon : Config_Sects.Instance.Get(m_iConfigId).kFateIcon);
        Sprite imageSprite = UIManager.Instance.GetImageSprite(icon + "_grey", "DynUI_Utility");
        GameObject gameObject = m_kRcScript.Get("Button_Icon");
        gameObject.GetComponent<Image>().sprite = imageSprite;
        // Clears the listeners first, so a repeated Start leaves a single click handler.
        gameObject.GetComponent<Button>().onClick.RemoveAllListeners();
        gameObject.GetComponent<Button>().onClick.AddListener(onClickButton_Icon);
        m_kRcScript.Get("Text_num").GetComponent<Text>().text = m_iCount.ToString();
        var list = ((!m_bIsSect) ? Config_Ways.Instance.Get(m_iConfigId).kRequired : Config_Sects.Instance.Get(m_iConfigId).kRequired);
        // Adds to the field's current value: the count, plus 10 for a sect, plus 100 per tier
        // reached.
        m_iGrade += m_iCount;
        m_iGrade += (m_bIsSect ? 10 : 0);
        // Checks the highest threshold first. With kRequired [2,4,6] and a count of 5, 6 fails and
        // 4 passes at index 1. The grade then gains 200 (205 in total, or 215 for a sect) and pips
        // 0 and 1 light up.
        for (int num = list.Count - 1; num >= 0; num--)
        {
            if (m_iCount >= list[num])
            {
                m_iGrade += (num + 1) * 100;
                DispExp(num, list.Count);
                gameObject.GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(icon, "DynUI_Utility");
                return;
            }
        }
        // No threshold was met, so every pip is off and the icon stays grey.
        DispExp(-1, list.Count);
    }

    public void RegisterButtonFun(Action action)
    {
        onOverRideButtonAction = action;
    }

    private Action onOverRideButtonAction;

    private void DispExp(int num, int max)
    {
        // Three slots are toggled; those at index max or beyond are hidden.
        for (int i = 0; i < 3; i++)
        {
            m_kRcScript.Get("Image_Exp").transform.GetChild(i).gameObject.SetActive(i < max);
        }
        for (int j = 0; j < max; j++)
        {
            // Lights the pips up to index num; a num of -1 lights none.
            m_kRcScript.Get("Image_Exp").transform.GetChild(j).GetChild(0).gameObject.SetActive(j <= num);
        }
    }

    public override void Update(float dt)
    {
    }

    public void PopUI()
    {
        m_kUIObject.transform.SetAsFirstSibling();
    }

    public void onClickButton_Icon()
    {
        onOverRideButtonAction?.Invoke();
    }

    public override void End()
    {
        EffectManager.Instance.ClearEffect(m_kEffect);
        base.End();
    }

    public void PlayGatherEffect(int ilevel)
    {
        m_kEffect = EffectManager.Instance.SpawnChildEffect("Fx_ui_lianxiejihuo", m_kUIObject.transform);
    }
}
