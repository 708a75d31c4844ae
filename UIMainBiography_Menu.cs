/*
 * Renders one biography group as a menu row. The row shows the title from the group's first entry
 * and an unlocked-count label. A click opens UIMainBiography_Detail initialised with the whole
 * group.
 */
using Common;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class UIMainBiography_Menu : UISubBase
{
    private GameObject m_kParent;
    private int m_iType;

    private List<Config_Biographies_Object> m_kObjectList;
    private Button m_kButton_Main;

    public UIMainBiography_Menu(List<Config_Biographies_Object> kObjectList, GameObject gameObject)
    {
        m_kParent = gameObject;
        m_kObjectList = kObjectList;
    }

    public override void Start(params object[] p)
    {
        base.Start(p);
        m_kUIObject.transform.SetParent(m_kParent.transform, false);

        m_kRcScript.Get("Text_Name").GetComponent<Text>().text = m_kObjectList[0].kTitle;

        var kUnLockBiographiesList = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.UnLockBiographiesList;
        // Counts the group entries whose ID is in the user's unlocked list. With 5 entries of
        // which 2 are unlocked, the label reads "2/5". The count is taken only once, in Start.
        int iCount = 0;
        for (int i = 0; i < m_kObjectList.Count; i++)
        {
            if (kUnLockBiographiesList.Contains(m_kObjectList[i].iID))
            {
                iCount++;
            }
        }
        m_kRcScript.Get("Text_Count").GetComponent<Text>().text = $"{iCount}/{m_kObjectList.Count}";

        m_kButton_Main = m_kUIObject.GetComponent<Button>();
        m_kButton_Main.onClick.AddListener(onClickButton_Main);

    }

    private void onClickButton_Main()
    {
        // Each click creates a fresh detail screen and passes it the same list reference that the
        // biography screen grouped.
        UIManager.Instance.CreateUI<UIMainBiography_Detail>(UI_LAYOUT.Normal).Init(m_kObjectList);
    }

    public override void Update(float dt)
    {
        base.Update(dt);
    }

    public override void End()
    {
        m_kButton_Main.onClick.RemoveListener(onClickButton_Main);
        base.End();
    }
}
