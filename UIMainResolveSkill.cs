/*
 * Lets the player pick up to ten of their skill cards for resolving, previews the gold or diamond
 * cost and the pieces gained, sends the resolve request and animates the result. Start binds the
 * widgets and calls RefreshAllSkillItem, which builds a sorted copy of the user's skills and the
 * list of positions the virtual list shows. OnActiveItem binds a card wrapper to each visible row.
 * Clicks and auto-push both go through onClickButton_Select, which mirrors each selection into the
 * resolve tray and recomputes the preview. A server result event adds to the piece count and plays
 * PlayResolveAnim, which rebuilds everything from the user data.
 */
using UnityEngine.UI;
using UnityEngine;
using Protocol;
using AutoGen;
using System;
using System.Collections.Generic;
using Common;
using DG.Tweening;

public class UIMainResolveSkill : UIBase
{
    /// <summary>
    /// Upper limit on cards in the resolve tray; onClickButton_Select and
    /// onClickButton_Button_AutoPush stop adding once the tray holds this many.
    /// </summary>
    static readonly int MaxCount = 10;
    /// <summary>
    /// LogicID of a skill left out of the displayed list, taken from the first Start argument; it
    /// stays 0 when no argument is passed.
    /// </summary>
    long m_iExcludeLogicID;
    /// <summary>
    /// Maps a virtual list position to an index in m_kAllSkillList. For example, if the skill at
    /// sorted index 2 is excluded, positions 0, 1, 2 map to indices 0, 1, 3.
    /// </summary>
    private List<int> m_kCurrentDisSkillList = new List<int>();
    Text m_kText_ResolveCount;
    Text m_kText_SkillPieces;

    HorizontalLayoutGroup m_kContent_ResolveSkills;
    /// <summary>
    /// Layout spacing read at Start, restored after the collapse tween in PlayResolveAnim and on
    /// each selection.
    /// </summary>
    float m_kContent_ResolveSkillsSpacing;
    Text m_kText_Resolve_Diamond;
    Text m_kText_AddSkillPieces;
    Text m_kText_Resolve_Glod;
    GameObject m_kImage_AddSkill;
    GameObject m_kTextSkillPieces;
    Vector3 m_kTextSkillPiecesStdScale;
    GameObject m_kPanel_Asset;

    Button m_kButtonReturn;
    UISub_Common_Gold m_kUISub_Common_Gold;
    UISub_Common_Diamond m_kUISub_Common_Diamond;
    public Button m_kButton_ResolveExplain { get; private set; }
    /// <summary>
    /// Card wrappers for list rows, keyed by index in m_kAllSkillList. That index changes whenever
    /// the list is re-sorted, so this is cleared on every rebuild.
    /// </summary>
    Dictionary<int, UISub_Common_SkillCard> m_kSkillList = new Dictionary<int, UISub_Common_SkillCard>();
    /// <summary>
    /// Cards shown in the resolve tray, keyed like m_kSkillList; each owns its own GameObject, so
    /// it is destroyed rather than just ended.
    /// </summary>
    Dictionary<int, UISub_Common_SkillCard> m_kResolveSkillDic = new Dictionary<int, UISub_Common_SkillCard>();

    List<ST_ROLE_SKILL_ITEM> m_kAllSkillList;
    VirtualList m_kVirtualList;
    GameObject m_kContent_Skills;
    Dropdown m_kDropdown_Quality;
    Button m_kButton_AutoPush;
    FIGHT_SKILL_QUALITY m_kAutoPushQuality;
    Button m_kButton_Resolve_Glod;
    Button m_kButton_Resolve_Diamond;
    /// <summary>
    /// Pieces gained from result messages since the last animation finished; PlayResolveAnim shows
    /// it and then resets it to 0.
    /// </summary>
    int m_iAddCount;
    public override void Start(params object[] p)
    {
        m_kOpenAudioName = "Yinxiao_ui04";
        m_kCloseAudioName = "Yinxiao_ui04_1";
        base.Start(p);
        if (p.Length > 0)
        {
            // The cast unboxes, so the caller must pass a boxed long here or it throws
            // InvalidCastException.
            m_iExcludeLogicID = (long)p[0];
        }
        m_kText_ResolveCount = m_kRcScript.Get("Text_ResolveCount").GetComponent<Text>();
        m_kText_SkillPieces = m_kRcScript.Get("Text_SkillPieces").GetComponent<Text>();
        m_kImage_AddSkill = m_kRcScript.Get("Image_AddSkill");
        m_kTextSkillPieces = m_kRcScript.Get("Text_SkillPieces");
        // Base scale kept so each punch starts from it and repeated punches do not compound.
        m_kTextSkillPiecesStdScale = m_kTextSkillPieces.transform.localScale;
        m_kPanel_Asset = m_kRcScript.Get("Panel_Asset");
        m_kContent_ResolveSkills = m_kRcScript.Get("Content_ResolveSkills").GetComponent<HorizontalLayoutGroup>();
        m_kContent_ResolveSkillsSpacing = m_kContent_ResolveSkills.spacing;
        m_kText_Resolve_Glod = m_kRcScript.Get("Text_Resolve_Glod").GetComponent<Text>();
        m_kText_Resolve_Glod.text = "0";
        m_kText_Resolve_Diamond = m_kRcScript.Get("Text_Resolve_Diamond").GetComponent<Text>();
        m_kText_AddSkillPieces = m_kRcScript.Get("Text_AddSkillPieces").GetComponent<Text>();
        m_kText_AddSkillPieces.text = "";
        m_kText_Resolve_Diamond.text = "0";

        m_kButtonReturn = m_kRcScript.Get("Button_Return").GetComponent<Button>();
        m_kButtonReturn.onClick.AddListener(onClickButtonReturn);

        m_kButton_AutoPush = m_kRcScript.Get("Button_AutoPush").GetComponent<Button>();
        m_kButton_AutoPush.onClick.AddListener(onClickButton_Button_AutoPush);
        m_kButton_Resolve_Glod = m_kRcScript.Get("Button_Resolve_Glod").GetComponent<Button>();
        m_kButton_Resolve_Glod.onClick.AddListener(onClickButton_Button_Resolve_Glod);
        m_kButton_Resolve_Diamond = m_kRcScript.Get("Button_Resolve_Diamond").GetComponent<Button>();
        m_kButton_Resolve_Diamond.onClick.AddListener(onClickButton_Button_Resolve_Diamond);
        m_kButton_ResolveExplain = m_kRcScript.Get("Button_ResolveExplain").GetComponent<Button>();
        m_kButton_ResolveExplain.onClick.AddListener(onClickButton_Button_Resolve_ExplainBox);

        m_kContent_Skills = m_kRcScript.Get("Content_Skills");
        m_kDropdown_Quality = m_kRcScript.Get("Dropdown_Quality").GetComponent<Dropdown>();
        m_kDropdown_Quality.onValueChanged.AddListener(onDropdown_ValueChange);
        m_kDropdown_Quality.value = LocalSave.Instance.m_kSaveData.m_kUserSetting.m_iDefaultResoleveQuality;
        // Dropdown index plus 10 gives the quality cap for auto-push. It is computed here directly
        // from the saved value, not left to the value-change listener.
        m_kAutoPushQuality = (FIGHT_SKILL_QUALITY)(LocalSave.Instance.m_kSaveData.m_kUserSetting.m_iDefaultResoleveQuality + 10);
        m_kVirtualList = m_kContent_Skills.GetComponent<VirtualList>();
        m_kVirtualList.m_kActiveItem.AddListener(OnActiveItem);

        m_kUISub_Common_Gold = new UISub_Common_Gold();
        m_kUISub_Common_Gold.Creator(m_kRcScript.Get("UISub_Common_Gold"));
        m_kUISub_Common_Gold.Start(this);

        m_kUISub_Common_Diamond = new UISub_Common_Diamond();
        m_kUISub_Common_Diamond.Creator(m_kRcScript.Get("UISub_Common_Diamond"));
        m_kUISub_Common_Diamond.Start(this);
        EventLib.AddListener<MG_CG_RLT_RESOLVE_SKILL>(UserHelper_Event.RltResolveSkills, onEventCallBack_RltResolveSkills);
        RefreshAllParas();
    }

    /// <summary>
    /// Collapses the tray, rebuilds the list, flies a trail effect to the asset panel and then
    /// shows the gained pieces. Each step is a sequence stage, so they run in order.
    /// </summary>
    void PlayResolveAnim()
    {
        var seq = DOTween.Sequence();
        // Tweens the tray spacing to -210 over 0.2s so the tray cards pile together before the
        // effect plays.
        seq.Append(DOTween.To(() =>
        {
            return m_kContent_ResolveSkills.spacing;
        }, (float x) =>
        {
            m_kContent_ResolveSkills.spacing = x;
        }, -210, 0.2f));
        seq.AppendCallback(() =>
        {
            EffectManager.Instance.SpawnChildEffect("Fx_ui_Kapairanhsao", m_kImage_AddSkill.transform, 1);
            m_kContent_ResolveSkills.spacing = m_kContent_ResolveSkillsSpacing;
            // Rebuilding here clears the tray and drops the resolved skills, since the list is
            // read fresh from the user data.
            RefreshAllSkillItem();
        });
        float dur = 0.5f;
        seq.AppendCallback(() =>
        {
            var tmpObj = EffectManager.Instance.SpawnChildEffect("Fx_ui_Resolve_tuowei", m_kImage_AddSkill.transform, -1);
            tmpObj.transform.localPosition = Vector3.zero;
            tmpObj.transform.DOBlendableMoveBy(m_kPanel_Asset.transform.position - m_kImage_AddSkill.transform.position, dur).SetEase(Ease.InQuint);
            // Two opposite vertical offsets with different easings cancel out by the end, so the
            // trail still lands on the panel but bends by up to 50 units on the way.
            var offY = UnityEngine.Random.Range(-50, 50);
            tmpObj.transform.DOBlendableLocalMoveBy(new Vector3(0, -offY, 0), dur).SetEase(Ease.InOutQuart);
            tmpObj.transform.DOBlendableLocalMoveBy(new Vector3(0, offY, 0), dur).SetEase(Ease.OutQuart);
        });
        // Waits for the 0.5s trail before the landing effects.
        seq.AppendInterval(dur);
        seq.AppendCallback(() =>
        {
            EffectManager.Instance.ClearEffect("Fx_ui_Resolve_tuowei");
            EffectManager.Instance.SpawnChildEffect("Fx_ui_ZhuanHua", m_kPanel_Asset.transform, 2);
            var addNumEffect = EffectManager.Instance.SpawnChildEffect("Fx_ui_AssetGather", m_kRcScript.Get("Fx_ui_AssetGatherPoint").transform, 2);
            // Shows the accumulated total. If several results arrived before the animation ended,
            // their pieces are summed into one number.
            addNumEffect.GetComponent<ReferenceCollector>().Get("Text").GetComponent<Text>().text = string.Format("+{0}", m_iAddCount);
            m_kTextSkillPieces.transform.localScale = m_kTextSkillPiecesStdScale;
            m_kTextSkillPieces.transform.DOPunchScale(m_kTextSkillPiecesStdScale * 1.1f, 0.3f, 0, 1);
            m_iAddCount = 0;
            RefreshAssetInfo();
        });
    }
    void onClickButton_Button_Resolve_ExplainBox()
    {
        UIManager.Instance.CreateUI<UICommon_ExplainWindow>(UI_LAYOUT.Normal, Common_ExplainBoxType.SKILL_RESOLVE_EXPLAIN);
    }
    /// <summary>
    /// Handles the server's resolve result. The cost labels reset at once, while the tray and list
    /// are cleared later by the animation.
    /// </summary>
    void onEventCallBack_RltResolveSkills(MG_CG_RLT_RESOLVE_SKILL kMessage)
    {
        AudioManager.Instance.PlayAudioEffect("Yinxiao_xiaoyueju4");
        m_iAddCount += kMessage.SkillPieces;
        PlayResolveAnim();
        m_kText_Resolve_Diamond.text = "0";
        m_kText_Resolve_Glod.text = "0";
    }
    void onClickButton_Button_Resolve_Diamond()
    {
        ReqResolve(1);
    }
    void onClickButton_Button_Resolve_Glod()
    {
        ReqResolve(0);
    }
    /// <summary>
    /// iType is sent as AutoResolveType; the gold button passes 0 and the diamond button passes 1.
    /// Nothing is sent when the tray is empty or the asset check fails.
    /// </summary>
    void ReqResolve(int iType)
    {
        if (m_kResolveSkillDic.Count == 0)
        {
            LogTipsManager.Instance.AddTipsContent("请放入武学素材卡");
            return;
        }
        var tmpReq = new Client2GameServer_ReqResolveSkill_Sender();
        tmpReq.m_kMessage.AutoResolveType = iType;
        foreach (var pair in m_kResolveSkillDic)
        {
            // Tray keys are indices into m_kAllSkillList, so they resolve to the server LogicIDs
            // here.
            tmpReq.m_kMessage.SkillLogicID.Add(m_kAllSkillList[pair.Key].LogicID);
        }
        if (SkillItemsHelper.CheckResolveSkillItem(UserManager.Instance.m_kUserAsset, tmpReq.m_kMessage.SkillLogicID, iType) == false)
        {
            return;
        }
        tmpReq.Send(NetHelper.GetGameServerSession());
    }
    void onDropdown_ValueChange(int kValue)
    {
        // Same +10 mapping as in Start; the choice is also saved so the next opening restores it.
        m_kAutoPushQuality = (FIGHT_SKILL_QUALITY)((int)kValue + 10);
        LocalSave.Instance.m_kSaveData.m_kUserSetting.m_iDefaultResoleveQuality = kValue;
        LocalSave.Instance.DoThreadSave();
    }
    /// <summary>
    /// Selects displayed cards in list order whose quality is at or below the cap, skipping locked
    /// cards and those below the wood config id, until the tray is full.
    /// </summary>
    void onClickButton_Button_AutoPush()
    {
        if (m_kResolveSkillDic.Count < MaxCount)
        {
            for (var i = 0; i < m_kCurrentDisSkillList.Count; i++)
            {
                var tmpIndex = m_kCurrentDisSkillList[i];
                var stItem = m_kAllSkillList[tmpIndex];
                if (stItem.IsLock || stItem.ConfigID < SkillItemsHelper.m_iWoodSkillConfigId) continue;
                UISub_Common_SkillCard kSkillCard;
                // onClickButton_Select needs a wrapper in m_kSkillList, so one is made for rows
                // the virtual list has not shown yet.
                if (m_kSkillList.TryGetValue(tmpIndex, out kSkillCard) == false)
                {
                    kSkillCard = new UISub_Common_SkillCard();
                    kSkillCard.Start();
                    m_kSkillList.Add(tmpIndex, kSkillCard);
                }
                var kSkill = Config_Skill.Instance.Get(stItem.ConfigID);
                if (kSkill.iQuality <= (int)m_kAutoPushQuality)
                {
                    if (kSkillCard.m_bSelected == false)
                    {
                        // Passes i, the display position, because onClickButton_Select maps
                        // positions through m_kCurrentDisSkillList itself.
                        onClickButton_Select(i);
                    }
                    if (m_kResolveSkillDic.Count >= MaxCount)
                    {
                        return;
                    }
                }
            }
        }
        // The tip shows only when the tray is still empty after the scan, so already selected
        // cards prevent it.
        if(m_kResolveSkillDic.Count == 0)
        {
            LogTipsManager.Instance.AddTipsContent("没有可用的素材卡");
        }
    }

    void RefreshAllParas()
    {
        RefreshAllSkillItem();
        RefreshAssetInfo();
    }
    void RefreshAssetInfo()
    {
        // A missing asset entry is shown as 0.
        if (UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.AssetItemMap.TryGetValue(AssetItemsHelper.m_iSkillPieces, out var tmpCount) == false)
        {
            m_kText_SkillPieces.text = "0";
        }
        else
        {
            m_kText_SkillPieces.text = tmpCount.ToString();
        }
    }

    /// <summary>
    /// Rebuilds all display state from the user's skill map: clears the tray and the row wrappers,
    /// re-sorts, and recomputes the displayed positions.
    /// </summary>
    void RefreshAllSkillItem()
    {
        m_kAllSkillList = new List<ST_ROLE_SKILL_ITEM>(UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.SkillItemMap.Values);
        m_kText_ResolveCount.text = string.Format("0/{0}", MaxCount);
        foreach (var pair in m_kResolveSkillDic)
        {
            pair.Value.EndAndDestroy();
        }
        m_kResolveSkillDic.Clear();

        m_kText_AddSkillPieces.text = "";

        foreach (var pair in m_kSkillList)
        {
            // Row wrappers are only ended, since their GameObjects belong to the virtual list and
            // are reused.
            pair.Value.End();
        }
        m_kSkillList.Clear();
        m_kCurrentDisSkillList.Clear();
        // The weighted sum orders by stage, then quality, then id (descending), then name, then
        // level. With each comparison giving -1, 0 or 1, a higher field outweighs all lower ones:
        // lower stage but higher quality gives -10000 + 1000 = -9000, so stage decides.
        m_kAllSkillList.Sort((left, right) =>
        {
            var info1 = Config_Skill.Instance.Get(left.ConfigID);
            var info2 = Config_Skill.Instance.Get(right.ConfigID);
            return left.Stage.CompareTo(right.Stage) * 10000 +
            info1.iQuality.CompareTo(info2.iQuality) * 1000 +
            info2.iID.CompareTo(info1.iID) * 100+
            info1.kName.CompareTo(info2.kName) * 10 +
            left.Level.CompareTo(right.Level);
        });
        for (var i = 0; i < m_kAllSkillList.Count; ++i)
        {
            var kItem = m_kAllSkillList[i];
            if (kItem.LogicID != m_iExcludeLogicID)
            {
                m_kCurrentDisSkillList.Add(i);
            }
        }
        m_kVirtualList.InitData(m_kCurrentDisSkillList);
    }
    /// <summary>
    /// The virtual list reuses GameObjects, so each activation rebinds the row's wrapper to
    /// whatever object now shows that position.
    /// </summary>
    void OnActiveItem(GameObject go, int iGoIndex)
    {
        var iStIndex = m_kCurrentDisSkillList[iGoIndex];
        UISub_Common_SkillCard kSkillCard = null;
        if (m_kSkillList.TryGetValue(iStIndex, out kSkillCard) == false)
        {
            kSkillCard = new UISub_Common_SkillCard();
            kSkillCard.Start();
            m_kSkillList.Add(iStIndex, kSkillCard);
        }
        var iterSkill = m_kAllSkillList[iStIndex];
        kSkillCard.Creator(go);
        kSkillCard.SetBaseInfo(iterSkill, iGoIndex, onClickButton_Select, 3);
    }

    /// <summary>
    /// Toggles one card between the list and the tray, then recomputes the count, the costs and the
    /// pieces preview. The tray copy gets the same callback and position, so clicking it deselects
    /// through this same path.
    /// </summary>
    void onClickButton_Select(int iGoIndex)
    {
        // Undoes any collapse left by the resolve tween so new tray cards lay out normally.
        m_kContent_ResolveSkills.spacing = m_kContent_ResolveSkillsSpacing;
        var iStIndex = m_kCurrentDisSkillList[iGoIndex];
        var stItem = m_kAllSkillList[iStIndex];
        UISub_Common_SkillCard kSkillCard = null;
        if (m_kSkillList.TryGetValue(iStIndex, out kSkillCard) == false)
        {
            LoggerLib.Error(string.Format("not found iGoIndex {0}", iGoIndex));
            return;
        }
        // When the tray is full only deselection is allowed.
        if (m_kResolveSkillDic.Count >= MaxCount && kSkillCard.m_bSelected == false)
        {
            return;
        }
        // A true return is treated as the card becoming selected. A locked card calls Select again
        // to undo that toggle before returning.
        if (kSkillCard.Select())
        {
            if (stItem.IsLock)
            {
                LogTipsManager.Instance.AddTipsContent("上锁保护中");
                kSkillCard.Select();
                return;
            }
            var tmpRightSkill = new UISub_Common_SkillCard();
            tmpRightSkill.Creator("UISub_Common_SkillCard");
            tmpRightSkill.Start();
            tmpRightSkill.GetObject().transform.SetParent(m_kRcScript.Get("Content_ResolveSkills").transform, false);
            tmpRightSkill.SetBaseInfo(stItem, iGoIndex, onClickButton_Select, 3);
            m_kResolveSkillDic.Add(iStIndex, tmpRightSkill);
        }
        else
        {
            if (m_kResolveSkillDic.TryGetValue(iStIndex, out kSkillCard))
            {
                kSkillCard.EndAndDestroy();
                m_kResolveSkillDic.Remove(iStIndex);
            }
            else
            {
                LoggerLib.Error(string.Format("not found iGoIndex {0}", iGoIndex));
                return;
            }
        }
        m_kText_ResolveCount.text = string.Format("{0}/{1}", m_kResolveSkillDic.Count, MaxCount);
        // Costs are per card: each label is the per-card cost times the tray count.
        m_kText_Resolve_Diamond.text = string.Format("{0}", SkillItemsHelper.m_iSkillResolveCost_Diamond * m_kResolveSkillDic.Count);
        m_kText_Resolve_Glod.text = string.Format("{0}", SkillItemsHelper.m_iSkillResolveCost_Glod * m_kResolveSkillDic.Count);
        var tmpCount = 0;
        foreach (var pair in m_kResolveSkillDic)
        {
            // Pieces per card are a base amount plus the iMaxExp of every level below the card's
            // level. A level 3 card adds the entries for levels 2 and 1.
            tmpCount += SkillItemsHelper.GetResolveBaseCounts(m_kAllSkillList[pair.Key], 0);
            var iLevel = m_kAllSkillList[pair.Key].Level;
            while (iLevel > 1)
            {
                --iLevel;
                var kInfo = Config_SkillLevelUp.Instance.Get(iLevel);
                if(kInfo == null)
                {
                    // A missing level entry stops that card's sum, so the preview can come out
                    // lower than the real amount.
                    LoggerLib.Error(string.Format("配置缺失 Config_SkillLevelUp{0}", iLevel));
                    break;
                }
                tmpCount += kInfo.iMaxExp;
            }
        }
        // A positive total shows with a plus sign, for example "+25". Zero uses the empty third
        // section, so the label is blank.
        m_kText_AddSkillPieces.text = tmpCount.ToString("+#;#;#");
    }
    void onClickButtonReturn()
    {
        End();
    }
    public override void Update(float dt)
    {
        base.Update(dt);
    }

    /// <summary>
    /// Releases the tray and row cards, unhooks every listener added in Start, including the result
    /// event, and ends the currency sub-panels before the base teardown.
    /// </summary>
    public override void End()
    {
        foreach (var pair in m_kResolveSkillDic)
        {
            pair.Value.EndAndDestroy();
        }
        m_kResolveSkillDic.Clear();

        foreach (var pair in m_kSkillList)
        {
            pair.Value.End();
        }
        m_kSkillList.Clear();

        m_kButton_Resolve_Glod.onClick.RemoveListener(onClickButton_Button_Resolve_Glod);
        m_kButton_Resolve_Diamond.onClick.RemoveListener(onClickButton_Button_Resolve_Diamond);
        m_kDropdown_Quality.onValueChanged.RemoveListener(onDropdown_ValueChange);
        EventLib.RemoveListener<MG_CG_RLT_RESOLVE_SKILL>(UserHelper_Event.RltResolveSkills, onEventCallBack_RltResolveSkills);
        m_kButtonReturn.onClick.RemoveListener(onClickButtonReturn);
        m_kVirtualList.m_kActiveItem.RemoveListener(OnActiveItem);
        m_kButtonReturn.onClick.RemoveListener(onClickButtonReturn);
        m_kButton_AutoPush.onClick.RemoveListener(onClickButton_Button_AutoPush);
        m_kButton_ResolveExplain.onClick.RemoveListener(onClickButton_Button_Resolve_ExplainBox);
        m_kUISub_Common_Gold.End();
        m_kUISub_Common_Diamond.End();
        base.End();
    }
}
