using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A sect icon of the handbook's link tab; a click shows that sect's skills and link effects.
/// </summary>
public class UISubSectIconDis : UISubBase
{
    Config_Sects_Object m_kSectObject;
    Button m_kButton_Icon;

    /// <summary> p[0]: parent GameObject, p[1]: the sect's Config_Sects_Object. </summary>
    public override void Start(params object[] p)
    {
        base.Start(p);
        GameObject kPar = (GameObject)p[0];
        m_kSectObject = (Config_Sects_Object)p[1];
        m_kUIObject.transform.SetParent(kPar.transform, false);

        m_kRcScript.Get("Text_Name").GetComponent<Text>().text = m_kSectObject.kName;
        m_kRcScript.Get("Button_Icon").GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(m_kSectObject.kFateIcon, "DynUI_Utility");
        m_kButton_Icon = m_kRcScript.Get("Button_Icon").GetComponent<Button>();
        m_kButton_Icon.onClick.AddListener(onClickButton_Icon);
    }

    void onClickButton_Icon()
    {
        UIHandBook kHandBook = UIManager.Instance.GetSingleUI<UIHandBook>();
        if (kHandBook != null)
        {
            kHandBook.OnLianXieSelectSect(m_kSectObject.iID);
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
