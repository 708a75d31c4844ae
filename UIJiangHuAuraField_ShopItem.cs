/*
 * Shows one skill card in the aura field. The card displays config-table data (name, quality
 * colour, sect and way icons, skill type, cost, level, stars and a spine animation) and, in shop
 * mode, how many uses remain. Start must run before any Set* call, because it resolves the widgets
 * and the config object that Refresh reads. A click reports the config ID and go index through
 * onClickAction. A use-count event refreshes the counter only when this card's go index is among
 * the caller's active indices, and End detaches both the button and the event.
 */
using System;
using System.Collections.Generic;
using Protocol;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class UIJiangHuAuraField_ShopItem : UISubBase
{
    private int m_iConfigID;
    private int m_iLevel;

    private int m_iStage;

    private string m_kPlayerName;

    private Button m_kButton_BK;
    private Text m_kText_Count;
    private Text m_kText_Name;
    private Config_Skill_Object m_kObject;
    private Text m_kText_FromRoleName;
    private Text m_kText_Money;
    private Image m_kImage_SmallIcon;
    private Spine.Unity.SkeletonGraphic kSpine_KongFu;

    /// <summary>
    /// Maps config ID to the number of times that skill has been used. It is set only by the second
    /// constructor, so SetShopBaseInfo is meant for cards built that way.
    /// </summary>
    Dictionary<int, int> m_kSkillUsedDict;
    /// <summary>
    /// Maps a UI object to the go index currently active for it. RefreshMoneyColor looks up this
    /// card's own object, and the event handler scans its values.
    /// </summary>
    Dictionary<GameObject, int> m_kCurrentActiveIndex;
    int m_iGoIndex;
    private bool m_bIsLeaseSkill;
    private bool m_bUseShow;

    //配置表ID, 目标goindex
    internal Action<int, int> onClickAction;
    /// <summary>
    /// Builds a leased card. The player name feeds the lease banner and the name text, and
    /// m_bUseShow stays false, so Panel_Borrow is hidden.
    /// </summary>
    public UIJiangHuAuraField_ShopItem(ST_ROLE_JIANGHU_SHOWSKILL_INFO value, int iGoIndex = -1)
    {
        m_iConfigID = value.ConfigID;
        m_iLevel = value.Level;
        m_iStage = value.Stage;
        m_kPlayerName = value.Name;
        m_iGoIndex = iGoIndex;
        m_bIsLeaseSkill = true;
    }

    /// <summary>
    /// Both dictionaries are held by reference, so later changes the caller makes are seen on the
    /// next refresh or event.
    /// </summary>
    public UIJiangHuAuraField_ShopItem(ST_ROLE_SKILL_ITEM value, Dictionary<int, int> kSkillUsedDict, Dictionary<GameObject, int> kCurrentActiveIndex, int iGoIndex, bool bUseShow)
    {
        m_iConfigID = value.ConfigID;
        m_iLevel = value.Level;
        m_iStage = value.Stage;
        m_kSkillUsedDict = kSkillUsedDict;
        m_kCurrentActiveIndex = kCurrentActiveIndex;
        m_iGoIndex = iGoIndex;
        m_bUseShow = bUseShow;
    }

    public override void Start(params object[] p)
    {
        base.Start(p);
        m_kButton_BK = m_kRcScript.Get("Button_BK").GetComponent<Button>();
        m_kText_Count = m_kRcScript.Get("Text_Count").GetComponent<Text>();
        m_kText_Name = m_kRcScript.Get("Text_Name").GetComponent<Text>();
        // The lease banner starts hidden, and Refresh decides whether it shows.
        m_kRcScript.Get("Image_LeaseSkill").SetActive(false);
        m_kText_FromRoleName = m_kRcScript.Get("Text_FromRoleName").GetComponent<Text>();
        m_kText_Money = m_kRcScript.Get("Text_Money").GetComponent<Text>();
        m_kImage_SmallIcon = m_kRcScript.Get("Image_SmallIcon").GetComponent<Image>();
        kSpine_KongFu = m_kRcScript.Get("Spine_KongFu").GetComponent<Spine.Unity.SkeletonGraphic>();

        // Refresh dereferences m_kObject, so the config must be resolved here first.
        m_kObject = Config_Skill.Instance.Get(m_iConfigID);

        // This subscription is paired with the removal in End, so a card that is not ended keeps
        // receiving events.
        Common.EventLib.AddListener<int, int>(UIJiangHuAuraField_Event.UseSkillCountDirty, onEventCallback_UseSkillCountDirty);
    }

    // 设置商店基本界面
    public void SetShopBaseInfo()
    {
        Refresh();
        RefreshUserCount();
    }

    // 设置基本信息
    public void SetBaseInfo()
    {
        Refresh();
    }

    /// <summary>
    /// Swaps the card to another skill and re-resolves the config. The lease flag, go index and
    /// dictionaries are left unchanged.
    /// </summary>
    public void SetBaseInfo((int configID, int level, int stage, string name) value)
    {
        m_iConfigID = value.configID;
        m_iLevel = value.level;
        m_iStage = value.stage;
        this.m_kPlayerName = value.name;

        m_kObject = Config_Skill.Instance.Get(m_iConfigID);

        Refresh();
    }

    // 刷新
    private void Refresh()
    {
        m_kRcScript.Get("Panel_Borrow")?.SetActive(m_bUseShow);
        // Clearing listeners before adding one keeps repeated Refresh calls from stacking handlers
        // that would fire onClickAction more than once.
        m_kButton_BK.onClick.RemoveAllListeners();
        m_kButton_BK.onClick.AddListener(onClickButton_BK);
        m_kRcScript.Get("Image_Count").SetActive(!m_bIsLeaseSkill);
        // 黄条显示问题
        m_kRcScript.Get("Image_LeaseSkill").SetActive(m_bIsLeaseSkill && m_iGoIndex >= 0 && m_kPlayerName != UserManager.Instance.m_kUserAsset.m_kRoleName);
        // A null player name shows as empty text.
        m_kText_FromRoleName.text = m_kPlayerName ?? "";

        // The skeleton asset name is the model name plus a fixed suffix. Initialize(true) rebuilds
        // the skeleton so a reused card drops the previous skill's animation.
        kSpine_KongFu.skeletonDataAsset = UILib.GetSkeletonDataAsset(m_kObject.kModel + "_z_SkeletonData");
        kSpine_KongFu.Initialize(true);
        Config_Sects_Object kSectObject = Config_Sects.Instance.Get(m_kObject.iSect);
        m_kRcScript.Get("Button_Sect").GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(kSectObject.kFateIcon, "DynUI_Utility");
        Config_Ways_Object kWaysObject = Config_Ways.Instance.Get(m_kObject.iWay);
        m_kRcScript.Get("Button_Way").GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(kWaysObject.kFateIcon, "DynUI_Utility");
        m_kRcScript.Get("Image_SkillType").GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite("pic_skilltype_" + m_kObject.kSkillType.ToString(), "DynUI_Utility");
        m_kText_Money.text = m_kObject.iCost.ToString();
        // Resets the cost colour to white. RefreshMoneyColor may then recolour it when this card
        // is the active one.
        m_kText_Money.color = Color.white;
        UILib.SetSmallSkillIcon(m_kImage_SmallIcon, m_iConfigID, 1);
        m_kText_Name.text = m_kObject.kName;
        m_kText_Name.color = UILib.GetCorlorById(m_kObject.iQuality);
        m_kRcScript.Get("Image_BGLayer1").GetComponent<Image>().sprite = UILib.GetSkillCardLayerSpriteByQuality(m_kObject.iQuality);
        m_kRcScript.Get("Text_Level").GetComponent<Text>().text = $"{m_iLevel}<size=40>级</size>";
        var kStars = m_kRcScript.Get("Panel_Star").transform;
        // Activates the first m_iStage star children. For example, stage 2 with 5 stars shows
        // children 0 and 1, and a stage of 0 or less hides them all.
        for (int i = 0; i < kStars.childCount; ++i)
        {
            kStars.GetChild(i).gameObject.SetActive(i < m_iStage);
        }
        RefreshMoneyColor();
    }

    /// <summary>
    /// Outside the aura field screen, it hides the shadow and leaves the cost white. Inside, it
    /// acts only when this card is the active one for its object: with 3 left and a cost of 5, the
    /// cost turns red and the shadow shows; with 5 left, the cost turns gold and the shadow hides.
    /// </summary>
    public void RefreshMoneyColor()
    {
        if (UIManager.Instance.GetSingleUI<UIJiangHuAuraField>() == null)
        {
            m_kRcScript.Get("Image_Shadow").SetActive(false);
            return;
        }
        if (m_kCurrentActiveIndex == null || m_kCurrentActiveIndex[this.m_kUIObject] != m_iGoIndex)
        {
            return;
        }

        // Reads the remaining currency from a static field shared across the whole aura field
        // screen.
        int remainGouyu = UIJiangHuAuraField._remainGouyu;
        m_kText_Money.color = remainGouyu < m_kObject.iCost ? Color.red : UILib.HexToColor("FFE899");
        m_kRcScript.Get("Image_Shadow").SetActive(remainGouyu < m_kObject.iCost);
    }

    // 更新使用上限的次数
    private void RefreshUserCount()
    {
        // Each skill has 9 uses, and a missing key counts as 0 used. For example, 3 used shows
        // "6/9" in white, while 9 used shows the sold-out text in red.
        int iCount = 0;
        if (m_kSkillUsedDict.ContainsKey(m_iConfigID))
        {
            iCount = m_kSkillUsedDict[m_iConfigID];
        }
        m_kText_Count.text = iCount == 9 ? "售罄" : $"{9 - iCount}/9";
        m_kText_Count.color = iCount == 9 ? Color.red : Color.white;
    }

    #region 事件处理

    /// <summary>
    /// Ignores other skills and cards with no active index map. It refreshes once if any active
    /// value equals this card's go index.
    /// </summary>
    private void onEventCallback_UseSkillCountDirty(int iConfigId, int iDelta)
    {
        if (m_iConfigID != iConfigId || m_kCurrentActiveIndex == null)
            return;

        foreach (var iConfigIdValue in m_kCurrentActiveIndex.Values)
        {
            if (iConfigIdValue == this.m_iGoIndex)
            {
                RefreshUserCount();
                return;
            }
        }
    }
    #endregion

    #region 按键处理
    private void onClickButton_BK()
    {
        // Does nothing when no listener is attached.
        onClickAction?.Invoke(m_iConfigID, m_iGoIndex);
    }
    #endregion

    public override void Update(float dt)
    {
        base.Update(dt);
    }

    /// <summary>
    /// Clears the callback and removes the button and event listeners, so a pooled card stops
    /// reacting after it ends.
    /// </summary>
    public override void End()
    {
        onClickAction = null;
        m_kButton_BK.onClick.RemoveListener(onClickButton_BK);

        Common.EventLib.RemoveListener<int, int>(UIJiangHuAuraField_Event.UseSkillCountDirty, onEventCallback_UseSkillCountDirty);
    }
}
