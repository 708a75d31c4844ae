using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A way (skill type) icon of the handbook's link tab; a click shows that way's skills and link effects.
/// </summary>
public class UISubSkillTypeIconDIs : UISubBase
{
    Config_Ways_Object m_kWayObject;
    Button m_kButton_Icon;

    /// <summary> p[0]: parent GameObject, p[1]: the way's Config_Ways_Object. </summary>
    public override void Start(params object[] p)
    {
        base.Start(p);
        GameObject kPar = (GameObject)p[0];
        m_kWayObject = (Config_Ways_Object)p[1];
        m_kUIObject.transform.SetParent(kPar.transform, false);

        m_kRcScript.Get("Text_Name").GetComponent<Text>().text = m_kWayObject.kName;
        m_kRcScript.Get("Button_Icon").GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(m_kWayObject.kFateIcon, "DynUI_Utility");
        m_kButton_Icon = m_kRcScript.Get("Button_Icon").GetComponent<Button>();
        m_kButton_Icon.onClick.AddListener(onClickButton_Icon);
    }

    void onClickButton_Icon()
    {
        UIHandBook kHandBook = UIManager.Instance.GetSingleUI<UIHandBook>();
        if (kHandBook != null)
        {
            kHandBook.OnLianXieSelectWay(m_kWayObject.iID);
        }
    }

    public override void End()
    {
        if (m_kButton_Icon != null)
        {
            m_kButton_Icon.onClick.RemoveListener(onClickButton_Icon);
        }
        base.End();
    }
}
