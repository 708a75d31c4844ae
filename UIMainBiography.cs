/*
 * Builds the biography menu screen. On start it groups every biography config entry by its iType,
 * then creates one UIMainBiography_Menu under the "Content" object for each group. Each menu
 * receives its whole group list, so the group's first entry supplies the title. Ending the screen
 * ends each menu, then unhooks the return button before calling the base End.
 */
using Common;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class UIMainBiography : UIBase
{
    private GameObject m_kButton_Return;
    /// <summary>
    /// Keyed by iType. Each list holds at least one entry, because a key is only added together
    /// with its first object, and entries keep the order in which m_kAllObject enumerates them.
    /// </summary>
    private Dictionary<int, List<Config_Biographies_Object>> m_kCsvObjectDict = new Dictionary<int, List<Config_Biographies_Object>>();
    private List<UIMainBiography_Menu> m_kUIMainBiography_MenuList = new List<UIMainBiography_Menu>();

    public override void Start(params object[] p)
    {
        base.Start(p);
        m_kButton_Return = m_kRcScript.Get("Button_Return");
        m_kButton_Return.GetComponent<Button>().onClick.AddListener(onClickButton_Return);

        foreach (var kConfig in Config_Biographies.Instance.m_kAllObject)
        {
            if (!m_kCsvObjectDict.ContainsKey(kConfig.Value.iType))
            {
                m_kCsvObjectDict[kConfig.Value.iType] = new List<Config_Biographies_Object>();
            }
            m_kCsvObjectDict[kConfig.Value.iType].Add(kConfig.Value);
        }

        SpawnItem();
    }

    private void onClickButton_Return()
    {
        End();
    }

    /// <summary>
    /// Ends and drops any existing menus first, so a second call rebuilds the list instead of
    /// duplicating it.
    /// </summary>
    private void SpawnItem()
    {
        foreach(var Item in m_kUIMainBiography_MenuList)
        {
            Item.End();
        }
        m_kUIMainBiography_MenuList.Clear();

        foreach (var kConfig in m_kCsvObjectDict)
        {
            UIMainBiography_Menu kUIMainBiography_Menu = new UIMainBiography_Menu(kConfig.Value, m_kRcScript.Get("Content"));
            kUIMainBiography_Menu.Creator("UIMainBiography_Menu");
            kUIMainBiography_Menu.Start();
            m_kUIMainBiography_MenuList.Add(kUIMainBiography_Menu);
        }
    }

    public override void Update(float dt)
    {
        base.Update(dt);
    }

    public override void End()
    {
        foreach (var Item in m_kUIMainBiography_MenuList)
        {
            Item.End();
        }
        m_kUIMainBiography_MenuList.Clear();

        m_kButton_Return.GetComponent<Button>().onClick.RemoveListener(onClickButton_Return);
        base.End();
    }
}
