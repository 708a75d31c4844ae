/*
 * Start reads the section from p[0] and collects that section's entries sorted by iID. It then
 * fetches one pooled list item per entry and selects the first entry. SelectEntry marks the chosen
 * item and shows page 0, and ShowPage clamps the page and sets the picture, the counter and the
 * arrows. End unhooks every listener and returns the items to the pool. m_kEntryList and
 * m_kItemList are filled in the same loop, so index i of one matches index i of the other.
 */
using System.Collections.Generic;
using Common;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Help handbook: the entries of one help section (Config_HelpHandBook, the leading digit of the
/// entry ID is the section) on the left, the pages of the selected entry on the right.
/// </summary>
public class UIHelpHandbook : UIBase
{
    // 客栈(主界面) / 匹配(战斗) / 江湖
    public static readonly int s_UIType_Kezhan = 1;
    public static readonly int s_UIType_PiPei = 2;
    public static readonly int s_UIType_JiangHu = 3;

    int m_iUIType;
    GameObject m_kContent_Item;
    Image m_kImage_Picture;
    Text m_kText_Title;
    Text m_kText_Page;
    Button m_kButton_Return;
    Button m_kButton_Left;
    Button m_kButton_Right;

    List<Config_HelpHandBook_Object> m_kEntryList = new List<Config_HelpHandBook_Object>();
    List<GameObject> m_kItemList = new List<GameObject>();
    Config_HelpHandBook_Object m_kSelectEntry;
    int m_iPage;

    /// <summary> p[0]: the section, one of s_UIType_*. </summary>
    public override void Start(params object[] p)
    {
        base.Start(p);
        m_iUIType = (int)p[0];

        m_kContent_Item = m_kRcScript.Get("Content_Item");
        m_kImage_Picture = m_kRcScript.Get("Image_Picture").GetComponent<Image>();
        m_kText_Title = m_kRcScript.Get("Text_Title").GetComponent<Text>();
        m_kText_Page = m_kRcScript.Get("Text_Page").GetComponent<Text>();
        m_kButton_Return = m_kRcScript.Get("Button_Return").GetComponent<Button>();
        m_kButton_Return.onClick.AddListener(onClickButton_Return);
        m_kButton_Left = m_kRcScript.Get("Button_Left").GetComponent<Button>();
        m_kButton_Left.onClick.AddListener(onClickButton_Left);
        m_kButton_Right = m_kRcScript.Get("Button_Right").GetComponent<Button>();
        m_kButton_Right.onClick.AddListener(onClickButton_Right);

        m_kEntryList.Clear();
        foreach (var kPair in Config_HelpHandBook.Instance.m_kAllObject)
        {
            // The dictionary key is divided by 1000 with integer division, so key 2013 gives 2 and
            // lands in the PiPei section.
            if (kPair.Key / 1000 == m_iUIType)
            {
                m_kEntryList.Add(kPair.Value);
            }
        }
        // The entries are sorted by iID so the list order does not depend on the dictionary's
        // enumeration order.
        m_kEntryList.Sort((x, y) => x.iID.CompareTo(y.iID));

        foreach (var kEntry in m_kEntryList)
        {
            GameObject go = ObjectPool.Instance.Fetch("UISubHelpHandbook_Item", "uiprefab");
            go.transform.SetParent(m_kContent_Item.transform, false);
            ReferenceCollector rc = go.GetComponent<ReferenceCollector>();
            rc.Get("Text_Name").GetComponent<Text>().text = kEntry.kName;
            rc.Get("Image_Icon").GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(kEntry.kSmallIcon, "DynUI_Common");
            rc.Get("Image_StarMark").SetActive(kEntry.bStarMark);
            // Each lambda captures its own local copy of the entry.
            var kSelect = kEntry;
            // A pooled item may still carry a listener from earlier use, so its listeners are
            // cleared before the new one is added.
            rc.Get("Button_Item").GetComponent<Button>().onClick.RemoveAllListeners();
            rc.Get("Button_Item").GetComponent<Button>().onClick.AddListener(() => { SelectEntry(kSelect); });
            m_kItemList.Add(go);
        }

        // With no entry in the section, nothing is selected and only an error is logged.
        if (m_kEntryList.Count > 0)
        {
            SelectEntry(m_kEntryList[0]);
        }
        else
        {
            LoggerLib.Error(string.Format("配置缺失 Config_HelpHandBook:{0}", m_iUIType));
        }
    }

    void SelectEntry(Config_HelpHandBook_Object kEntry)
    {
        m_kSelectEntry = kEntry;
        for (int i = 0; i < m_kItemList.Count; i++)
        {
            // This relies on the two lists sharing indices, and entries are compared by reference.
            m_kItemList[i].GetComponent<ReferenceCollector>().Get("Image_Selected").SetActive(m_kEntryList[i] == kEntry);
        }
        m_kText_Title.text = kEntry.kName;
        ShowPage(0);
    }

    void ShowPage(int iPage)
    {
        int iCount = m_kSelectEntry.kPictureList == null ? 0 : m_kSelectEntry.kPictureList.Count;
        // The page is clamped to the pictures that exist: with 3 pictures, page 5 becomes 2 and
        // page -1 becomes 0; with none, it becomes 0.
        m_iPage = Mathf.Clamp(iPage, 0, Mathf.Max(0, iCount - 1));
        m_kImage_Picture.sprite = iCount > 0 ? UIManager.Instance.GetImageSprite(m_kSelectEntry.kPictureList[m_iPage], "DynUI_Common") : null;
        // The counter reads "2/3" on the second of three pictures and "0/0" when there are none.
        m_kText_Page.text = string.Format("{0}/{1}", iCount > 0 ? m_iPage + 1 : 0, iCount);
        m_kButton_Left.gameObject.SetActive(m_iPage > 0);
        // Each arrow is hidden at its end, so with a single picture both arrows are hidden.
        m_kButton_Right.gameObject.SetActive(m_iPage < iCount - 1);
    }

    void onClickButton_Left()
    {
        ShowPage(m_iPage - 1);
    }

    void onClickButton_Right()
    {
        ShowPage(m_iPage + 1);
    }

    void onClickButton_Return()
    {
        End();
    }

    public override void End()
    {
        m_kButton_Return.onClick.RemoveListener(onClickButton_Return);
        m_kButton_Left.onClick.RemoveListener(onClickButton_Left);
        m_kButton_Right.onClick.RemoveListener(onClickButton_Right);
        foreach (var go in m_kItemList)
        {
            // The item's listeners are cleared before recycling, so a reused item no longer calls
            // SelectEntry on this closed screen.
            go.GetComponent<ReferenceCollector>().Get("Button_Item").GetComponent<Button>().onClick.RemoveAllListeners();
            ObjectPool.Instance.Recycle(go);
        }
        m_kItemList.Clear();
        base.End();
    }
}
