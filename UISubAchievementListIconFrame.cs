/*
 * Shows one achievement as an icon frame under a parent passed to Start, with its name, a progress
 * fill and a count. Start takes three arguments in order: the parent GameObject, the
 * Config_Achievement_Object, and whether to show the progress background. A null config hides
 * Image_BK and skips the icon. The icon child is fetched from ObjectPool by style type and
 * recycled in End. A click clears any guide-mark effect and hands the index given at construction
 * to the callback.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class UISubAchievementListIconFrame : UISubBase
{
    private Action<int> m_kAction;
    private int m_iNum;

    private GameObject m_kPar;
    private Config_Achievement_Object m_kInfo;
    private bool m_bShowPro;

    private GameObject m_kChild;
    private GameObject m_kEffect;

    /// <summary>
    /// ipos is returned unchanged to the action on click; UISubAchievement_SelectShow passes the
    /// achievement ID here.
    /// </summary>
    public UISubAchievementListIconFrame(Action<int> action, int ipos = 0)
    {
        m_kAction = action;
        m_iNum = ipos;
    }

    public override void Start(params object[] p)
    {
        base.Start(p);

        m_kPar = (GameObject)p[0];
        m_kInfo = (Config_Achievement_Object)p[1];
        m_bShowPro = (bool)p[2];

        m_kUIObject.transform.SetParent(m_kPar.transform, false);

        if (m_kInfo != null)
        {
            Refresh();
            m_kRcScript.Get("Image_BK").SetActive(true);
        }
        else
        {
            m_kRcScript.Get("Image_BK").SetActive(false);
        }

        m_kRcScript.Get("Image_ProBG").SetActive(m_bShowPro);
        m_kRcScript.Get("Button_BK").GetComponent<Button>().onClick.AddListener(OnClickIcon);
    }

    private void Refresh()
    {
        // Style 1 uses the normal icon prefab and every other value uses the sect prefab. Only
        // style 2 also sets Image_Icon.
        if (m_kInfo.iStyleType == 1)
        {
            m_kChild = ObjectPool.Instance.Fetch("UISubAchievementNormalIcon", "uiprefab");
        }
        else
        {
            m_kChild = ObjectPool.Instance.Fetch("UISubAchievementSectIcon", "uiprefab");
        }

        m_kChild.transform.SetParent(m_kRcScript.Get("Image_BK").transform, false);
        m_kChild.transform.SetAsFirstSibling();
        m_kChild.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;

        ReferenceCollector tempRc = m_kChild.GetComponent<ReferenceCollector>();

        m_kRcScript.Get("Text_Name").GetComponent<Text>().text = m_kInfo.kName;

        if (m_kInfo.iStyleType == 2)
        {
            tempRc.Get("Image_Icon").GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(m_kInfo.kImageIcon, "DynUI_Achievement");
        }

        tempRc.Get("Image_BK").GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(m_kInfo.kImageBK, "DynUI_Achievement");

        float cur_pro = AchievementManager.Instance.GetAchieProgress(m_kInfo.kAchieveChild);

        m_kRcScript.Get("Image_Pro").GetComponent<Image>().fillAmount = cur_pro;

        // The count is the child total scaled by the progress fraction: with 4 children at 0.5
        // progress it reads "2/4".
        m_kRcScript.Get("Text_Count").GetComponent<Text>().text = string.Format("{0}/{1}", m_kInfo.kAchieveChild.Count * cur_pro, m_kInfo.kAchieveChild.Count);
        // The light appears only when progress is exactly 1.
        m_kRcScript.Get("Image_Light").SetActive(cur_pro == 1);
    }

    private void OnClickIcon()
    {
        CheckDirty(false);

        m_kAction?.Invoke(m_iNum);
    }

    public override void Update(float dt)
    {

    }

    public override void End()
    {
        m_kAction = null;
        m_kRcScript.Get("Button_BK").GetComponent<Button>().onClick.RemoveListener(OnClickIcon);


        if (m_kChild != null)
        {
            ObjectPool.Instance.Recycle(m_kChild);
        }
        base.End();

        CheckDirty(false);
    }

    /// <summary>
    /// true spawns a guide-mark effect on this frame with a blank label, offset by (-20, -20).
    /// false clears the last spawned effect, if there is one.
    /// </summary>
    public void CheckDirty(bool bDirty)
    {
        if (bDirty)
        {
            m_kEffect = EffectManager.Instance.SpawnChildEffect("FX_UI_Guide_Mark", m_kUIObject.transform, -1);
            m_kEffect.transform.GetChild(0).GetChild(0).GetComponent<Text>().text = " ";
            m_kEffect.GetComponent<RectTransform>().anchoredPosition = new Vector2(-20, -20);
        }
        else
        {
            if (m_kEffect != null)
            {
                EffectManager.Instance.ClearEffect(m_kEffect);
            }
        }
    }
}
