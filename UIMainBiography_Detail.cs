/*
 * Shows one biography group. Init sets the header from the group's first entry and creates a
 * UIMainBiography_Detail_Item under "Content" for every entry in the list. End ends each item,
 * clears the list, then removes the return listener before the base End.
 */
using Common;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class UIMainBiography_Detail : UIBase
{
    private GameObject m_kButton_Return;
    private List<UIMainBiography_Detail_Item> m_kUIMainBiography_Detail_ItemList = new List<UIMainBiography_Detail_Item>();

    public override void Start(params object[] p)
    {
        base.Start(p);
        m_kButton_Return = m_kRcScript.Get("Button_Return");
        m_kButton_Return.GetComponent<Button>().onClick.AddListener(onClickButton_Return);
    }

    /// <summary>
    /// Expects a non-empty list, since the title is read from index 0 and an empty list throws.
    /// Calling it twice appends a second set of items rather than replacing the first.
    /// </summary>
    public void Init(List<Config_Biographies_Object> m_kObjectList)
    {
        m_kRcScript.Get("Text_Name").GetComponent<Text>().text = m_kObjectList[0].kTitle;

        foreach (var item in m_kObjectList)
        {
            UIMainBiography_Detail_Item kUIMainBiography_Detail_Item = new UIMainBiography_Detail_Item(item, m_kRcScript.Get("Content"));
            kUIMainBiography_Detail_Item.Creator("UIMainBiography_Detail_Item");
            kUIMainBiography_Detail_Item.Start();
            m_kUIMainBiography_Detail_ItemList.Add(kUIMainBiography_Detail_Item);
        }
    }

    private void onClickButton_Return()
    {
        End();
    }

    public override void Update(float dt)
    {
        base.Update(dt);
    }

    public override void End()
    {
        foreach (var item in m_kUIMainBiography_Detail_ItemList)
        {
            item.End();
        }
        m_kUIMainBiography_Detail_ItemList.Clear();
        m_kButton_Return.GetComponent<Button>().onClick.RemoveListener(onClickButton_Return);
        base.End();
    }
}
