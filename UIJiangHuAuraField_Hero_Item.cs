/*
 * Draws one character row in the hero picker with a body icon, HP bar and action buttons. A static
 * field shared by every row tracks the highlighted row. Use, Exchange and Cancel write a character
 * ID, skin and HP into the team panel's m_kJiangHuSkillPB and broadcast HeroDirty with refresh
 * set, which makes the picker rebuild all rows. The HP bar redraws on NotifyJiangHuHeroHPDirty.
 */
using UnityEngine;
using UnityEngine.UI;
using Protocol;
using Common;
using DG.Tweening;
using UnityEngine.Events;

public class UIJiangHuAuraField_Hero_Item : UISubBase
{
    /// <summary>
    /// Shared by all rows. SetState assigns it to each row that has a team entry, so the last one
    /// built wins, and ending any row clears it.
    /// </summary>
    private static UIJiangHuAuraField_Hero_Item s_kUIJiangHuAuraField_Hero_Item;

    Image m_kImage_Head;
    ST_CHARACTER_ITEM m_kCharItem;
    GameObject m_kPar;

    UIJiangHuAuraField_Team m_kUIJiangHuAuraField_Team;
    ST_JIANGHU_CHAR_ITEM m_kJiangHuItem;
    Text m_kText_TeamName;
    Image m_kImage_Hp;
    Button m_kButton_AddHP;
    Button m_kButton_Use;
    Button m_kButton_Cancel;
    Button m_kButton_Exchange;
    Button m_kButton_Detail;
    /// <summary>
    /// Only stores its inputs; the picker calls Creator and then Start to build the row.
    /// </summary>
    public UIJiangHuAuraField_Hero_Item(GameObject kUIObject, ST_CHARACTER_ITEM value, UIJiangHuAuraField_Team kUIJiangHuAuraField_Team, ST_JIANGHU_CHAR_ITEM jiangHuItem)
    {
        m_kCharItem = value;
        m_kPar = kUIObject;
        m_kUIJiangHuAuraField_Team = kUIJiangHuAuraField_Team;
        m_kJiangHuItem = jiangHuItem;
    }
    public override void Start(params object[] p)
    {
        base.Start(p);
        m_kUIObject.transform.SetParent(m_kPar.transform, false);
        m_kImage_Head = m_kRcScript.Get("Image_Head").GetComponent<Image>();
        UILib.SetHero_BodyIcon(m_kImage_Head, m_kCharItem.UseSkinID);
        m_kText_TeamName = m_kRcScript.Get("Text_TeamName").GetComponent<Text>();
        // The label is filled only when the character has a team entry.
        m_kText_TeamName.text = m_kJiangHuItem != null ? "队伍中" : "";
        m_kImage_Hp = m_kRcScript.Get("Image_Hp").GetComponent<Image>();
        m_kButton_AddHP = m_kRcScript.Get("Button_AddHP").GetComponent<Button>();
        m_kButton_AddHP.onClick.AddListener(onClickButton_AddHP);
        m_kButton_Use = m_kRcScript.Get("Button_Use").GetComponent<Button>();
        m_kButton_Use.onClick.AddListener(onClickButtonUse);
        m_kButton_Cancel = m_kRcScript.Get("Button_Cancel").GetComponent<Button>();
        m_kButton_Cancel.onClick.AddListener(onClickButton_Cancel);
        m_kButton_Exchange = m_kRcScript.Get("Button_Exchange").GetComponent<Button>();
        m_kButton_Exchange.onClick.AddListener(onClickButton_ExChange);
        m_kButton_Detail = m_kRcScript.gameObject.GetComponent<Button>();
        m_kButton_Detail.onClick.AddListener(onClickButton_Detail);
        EventLib.AddListener(JiangHuHelper_Event.NotifyJiangHuHeroHPDirty, onEventCallBack_NotifyJiangHuHeroHPDirty);
        EventLib.AddListener<ST_JIANGHU_CHAR_ITEM, bool>(UIJiangHuAuraField_Event.HeroDirty, onEventCallBackHeroDirty);
        SetState();
        RefreshInfo();
    }

    private void onClickButton_AddHP()
    {
        UITips_Common_JiangHu_Recover uiInfo = UIManager.Instance.CreateUI<UITips_Common_JiangHu_Recover>(UI_LAYOUT.UiModule, m_kRcScript.Get("UITIP"), m_kCharItem.CharID);
        Vector3 pos = UIManager.m_kUICamera.WorldToViewportPoint(m_kRcScript.Get("UITIP").transform.position);
        // Horizontal viewport position picks the offset: left of 0.15 gives x 0, right of 0.85
        // gives -330, otherwise -165; y is 365.
        uiInfo.m_kUIObject.GetComponent<RectTransform>().anchoredPosition = (pos.x > 0.85f || pos.x < 0.15f) ? new Vector2(pos.x < 0.15f ? 0 : -330, 365) : new Vector2(-165, 365);
        // Reparented to the main aura field UI so the tip belongs to it, not to this row.
        uiInfo.m_kUIObject.transform.SetParent(UIManager.Instance.GetSingleUI<UIJiangHuAuraField>().m_kUIObject.transform);
    }
    private void onEventCallBackHeroDirty(ST_JIANGHU_CHAR_ITEM jiangHuItem, bool isChange)
    {
    }
    private void onEventCallBack_NotifyJiangHuHeroHPDirty()
    {
        RefreshInfo();
    }
    void RefreshInfo()
    {
        var hp = JiangHuHelper.GetJiangHuHeroHP(UserManager.Instance.m_kUserAsset, m_kCharItem.CharID);
        float fullHp = JiangHuHelper.GetCurrentJiangHuPointScoreObject(UserManager.Instance.m_kUserAsset).iHeroHP;
        // fullHp is a float, so this is a real division; the add button hides only when HP exactly
        // equals full.
        m_kImage_Hp.fillAmount = hp / fullHp;
        m_kButton_AddHP.gameObject.SetActive(!(hp == fullHp));
    }
    private void onClickButton_Detail()
    {
        // Clears the previous row's highlight before marking this one.
        s_kUIJiangHuAuraField_Hero_Item?.SetSelect(false);
        s_kUIJiangHuAuraField_Hero_Item = this;
        s_kUIJiangHuAuraField_Hero_Item?.SetSelect(true);

        // Same placement as the HP tip, at height 280.
        UITips_Common_JiangHu_HeroSkillDesc uiInfo = UIManager.Instance.CreateUI<UITips_Common_JiangHu_HeroSkillDesc>(UI_LAYOUT.UiModule, m_kRcScript.Get("UITIP"), m_kCharItem.CharID, true);
        Vector3 pos = UIManager.m_kUICamera.WorldToViewportPoint(m_kRcScript.Get("UITIP").transform.position);
        uiInfo.m_kUIObject.GetComponent<RectTransform>().anchoredPosition = (pos.x > 0.85f || pos.x < 0.15f) ? new Vector2(pos.x < 0.15f ? 0 : -330, 280) : new Vector2(-165, 280);
        uiInfo.m_kUIObject.transform.SetParent(UIManager.Instance.GetSingleUI<UIJiangHuAuraField>().m_kUIObject.transform);
    }
    private void onClickButton_Cancel()
    {
        // Emptying the team slot and broadcasting with refresh set rebuilds the picker.
        m_kUIJiangHuAuraField_Team.m_kJiangHuSkillPB.ConfigID = 0;
        m_kUIJiangHuAuraField_Team.m_kJiangHuSkillPB.CharSkinID = 0;
        m_kUIJiangHuAuraField_Team.m_kJiangHuSkillPB.JiangHuHp = 0;
        EventLib.Broadcast(UIJiangHuAuraField_Event.HeroDirty, m_kUIJiangHuAuraField_Team.m_kJiangHuSkillPB, true);
    }

    /// <summary>
    /// Swaps heroes. This row's team entry takes the slot's current hero, then the slot takes this
    /// row's hero, with HP reread for each. The entry must be copied first because the slot is
    /// overwritten next.
    /// </summary>
    private void onClickButton_ExChange()
    {
        m_kJiangHuItem.ConfigID = m_kUIJiangHuAuraField_Team.m_kJiangHuSkillPB.ConfigID;
        m_kJiangHuItem.CharSkinID = m_kUIJiangHuAuraField_Team.m_kJiangHuSkillPB.CharSkinID;
        m_kJiangHuItem.JiangHuHp = JiangHuHelper.GetJiangHuHeroHP(UserManager.Instance.m_kUserAsset, m_kUIJiangHuAuraField_Team.m_kJiangHuSkillPB.ConfigID);

        m_kUIJiangHuAuraField_Team.m_kJiangHuSkillPB.ConfigID = m_kCharItem.CharID;
        m_kUIJiangHuAuraField_Team.m_kJiangHuSkillPB.CharSkinID = m_kCharItem.UseSkinID;
        m_kUIJiangHuAuraField_Team.m_kJiangHuSkillPB.JiangHuHp = JiangHuHelper.GetJiangHuHeroHP(UserManager.Instance.m_kUserAsset, m_kCharItem.CharID);

        // Sent without refresh, then the slot update is sent with refresh, so the picker rebuilds
        // once.
        EventLib.Broadcast(UIJiangHuAuraField_Event.HeroDirty, m_kJiangHuItem, false);
        EventLib.Broadcast(UIJiangHuAuraField_Event.HeroDirty, m_kUIJiangHuAuraField_Team.m_kJiangHuSkillPB, true);
    }
    private void onClickButtonUse()
    {
        // The skin is read from the live user asset. If the character is missing, an error is
        // logged and nothing changes.
        if (!UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.CharacterItemMap.TryGetValue(m_kCharItem.CharID, out var kItem))
        {
            LoggerLib.Error($"找不到对应角色资产{m_kCharItem.CharID}");
            return;
        }
        m_kUIJiangHuAuraField_Team.m_kJiangHuSkillPB.ConfigID = m_kCharItem.CharID;
        m_kUIJiangHuAuraField_Team.m_kJiangHuSkillPB.CharSkinID = kItem.UseSkinID;
        m_kUIJiangHuAuraField_Team.m_kJiangHuSkillPB.JiangHuHp = JiangHuHelper.GetJiangHuHeroHP(UserManager.Instance.m_kUserAsset, m_kCharItem.CharID);
        EventLib.Broadcast(UIJiangHuAuraField_Event.HeroDirty, m_kUIJiangHuAuraField_Team.m_kJiangHuSkillPB, true);
    }
    private void SetState()
    {
        // Without a team panel or slot, the buttons keep their prefab state.
        if (m_kUIJiangHuAuraField_Team?.m_kJiangHuSkillPB == null)
        {
            return;
        }
        // Use appears for characters not in the team. For team characters, Cancel and the fighting
        // image appear when the slot holds this character; otherwise Exchange appears. The plain
        // background shows unless fighting.
        m_kButton_Use.gameObject.SetActive(m_kJiangHuItem == null);
        m_kButton_Exchange.gameObject.SetActive(m_kJiangHuItem != null && !(m_kUIJiangHuAuraField_Team.m_kJiangHuSkillPB.ConfigID == m_kCharItem.CharID));
        m_kButton_Cancel.gameObject.SetActive(m_kJiangHuItem != null && m_kUIJiangHuAuraField_Team.m_kJiangHuSkillPB.ConfigID == m_kCharItem.CharID);
        m_kRcScript.Get("Image_Fighting").SetActive(m_kJiangHuItem != null && m_kUIJiangHuAuraField_Team.m_kJiangHuSkillPB.ConfigID == m_kCharItem.CharID);
        m_kRcScript.Get("Image_BG").SetActive(m_kJiangHuItem == null || !(m_kUIJiangHuAuraField_Team.m_kJiangHuSkillPB.ConfigID == m_kCharItem.CharID));

        SetSelect(m_kJiangHuItem != null);
        if (m_kJiangHuItem != null)
        {
            s_kUIJiangHuAuraField_Hero_Item = this;
        }
    }

    private void SetSelect(bool bActive)
    {
        m_kRcScript.Get("Image_SelectBG").SetActive(bActive);
        m_kRcScript.Get("Image_SelectFighting").SetActive(bActive);
    }

    public override void Update(float dt)
    {
        base.Update(dt);
    }
    public override void End()
    {
        UIJiangHuAuraField_Hero_Item.s_kUIJiangHuAuraField_Hero_Item = null;
        m_kButton_AddHP.onClick.RemoveListener(onClickButton_AddHP);
        m_kButton_Cancel.onClick.RemoveListener(onClickButton_Cancel);
        m_kButton_Exchange.onClick.RemoveListener(onClickButton_ExChange);
        m_kButton_Use.onClick.RemoveListener(onClickButtonUse);
        m_kButton_Detail.onClick.RemoveListener(onClickButton_Detail);
        EventLib.RemoveListener(JiangHuHelper_Event.NotifyJiangHuHeroHPDirty, onEventCallBack_NotifyJiangHuHeroHPDirty);
        EventLib.RemoveListener<ST_JIANGHU_CHAR_ITEM, bool>(UIJiangHuAuraField_Event.HeroDirty, onEventCallBackHeroDirty);
        base.End();
    }
}
