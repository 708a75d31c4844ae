/*
 * Shows a hero picker panel. It starts hidden; Init shows it, stores the team panel and the team's
 * character entries, and builds one row per unlocked character in the user's character map,
 * handing each row its matching team entry or null. A HeroDirty event with its refresh flag set
 * rebuilds every row, and clicking the panel itself ends the rows and hides it.
 */
using UnityEngine;
using UnityEngine.UI;
using Protocol;
using Common;
using DG.Tweening;
using UnityEngine.Events;
using System.Collections.Generic;
using Google.Protobuf.Collections;

public class UIJiangHuAuraField_Hero : UISubBase
{
    Button m_kButton_Main;
    List<UIJiangHuAuraField_Hero_Item> m_kUIJiangHuAuraField_Hero_ItemList = new List<UIJiangHuAuraField_Hero_Item>();
    RepeatedField<ST_JIANGHU_CHAR_ITEM> m_kJiangHuCharItemList;
    UIJiangHuAuraField_Team m_kUIJiangHuAuraField_Team;
    public override void Start(params object[] p)
    {
        base.Start(p);
        // Hidden until Init is called.
        m_kUIObject.SetActive(false);
        m_kButton_Main = m_kUIObject.GetComponent<Button>();
        m_kButton_Main.onClick.AddListener(onClickClose);
        EventLib.AddListener<ST_JIANGHU_CHAR_ITEM, bool>(UIJiangHuAuraField_Event.HeroDirty, onEventCallBackHeroDirty);

    }
    private void onEventCallBackHeroDirty(ST_JIANGHU_CHAR_ITEM jiangHuItem, bool bNeedRefresh)
    {
        // Only refreshing events rebuild, so an exchange, which broadcasts false then true,
        // rebuilds once.
        if (bNeedRefresh)
            Reset();
    }
    private void Reset()
    {
        // Old rows are ended and cleared first so a rebuild never stacks duplicates; before Init
        // sets the team, the list is left empty.
        foreach (var skillItem in m_kUIJiangHuAuraField_Hero_ItemList)
        {
            skillItem.End();
        }
        m_kUIJiangHuAuraField_Hero_ItemList.Clear();
        if (m_kUIJiangHuAuraField_Team == null)
        {
            return;
        }
        foreach (var kItem in UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.CharacterItemMap)
        {
            if (kItem.Value.IsUnLock == false) continue;
            // Null when the character is not in the team list, which the row uses to pick its
            // buttons.
            ST_JIANGHU_CHAR_ITEM jiangHuItem = GetJiangHuChatItem(kItem.Key);
            UIJiangHuAuraField_Hero_Item heroItem = new UIJiangHuAuraField_Hero_Item(m_kRcScript.Get("ContentHero"), kItem.Value, m_kUIJiangHuAuraField_Team, jiangHuItem);
            heroItem.Creator("UIJiangHuAuraField_Hero_Item");
            heroItem.Start();
            m_kUIJiangHuAuraField_Hero_ItemList.Add(heroItem);
        }

    }
    void onClickClose()
    {
        foreach (var item in m_kUIJiangHuAuraField_Hero_ItemList)
        {
            item.End();
        }
        m_kUIJiangHuAuraField_Hero_ItemList.Clear();
        m_kUIObject.SetActive(false);
        AudioManager.Instance.PlayAudioEffect("Yinxiao_ui03_1");
    }
    /// <summary>
    /// Linear search returning the first entry whose ConfigID equals the character key, or null;
    /// Init sets the list together with the team, so Reset only reaches this after Init.
    /// </summary>
    ST_JIANGHU_CHAR_ITEM GetJiangHuChatItem(int iConfigId)
    {
        for (int i = 0; i < m_kJiangHuCharItemList.Count; i++)
        {
            if (m_kJiangHuCharItemList[i].ConfigID == iConfigId)
                return m_kJiangHuCharItemList[i];
        }
        return null;
    }
    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="kJiangHuCharItemList"></param>
    public void Init(UIJiangHuAuraField_Team kUIJiangHuAuraField_Team, RepeatedField<ST_JIANGHU_CHAR_ITEM> kJiangHuCharItemList)
    {
        AudioManager.Instance.PlayAudioEffect("Yinxiao_ui03");
        m_kUIObject.SetActive(true);
        m_kJiangHuCharItemList = kJiangHuCharItemList;
        m_kUIJiangHuAuraField_Team = kUIJiangHuAuraField_Team;
        Reset();
    }

    public override void Update(float dt)
    {
        base.Update(dt);
    }
    public override void End()
    {
        foreach (var item in m_kUIJiangHuAuraField_Hero_ItemList)
        {
            item.End();
        }
        m_kUIJiangHuAuraField_Hero_ItemList.Clear();
        m_kButton_Main.onClick.RemoveListener(onClickClose);
        EventLib.RemoveListener<ST_JIANGHU_CHAR_ITEM, bool>(UIJiangHuAuraField_Event.HeroDirty, onEventCallBackHeroDirty);
    }
}
