/*
 * Runs the screen for raising the stage of one chosen skill by spending other copies of the same
 * skill as material. Init sets the main skill and rebuilds everything. RefreshAllSkillItem fills a
 * virtual list with indexes into a sorted snapshot of the player's skills, and OnActiveItem binds
 * a cached card to each visible row. onClickButton_Select moves clone cards into the material row,
 * and RefreshText previews the stat gain. The stage-up button sends a request. The SkillStageUp
 * event then plays a tween and effects, refreshes the screen and closes it after a delay. Init
 * uses widgets and the virtual list looked up in Start, so Start runs first.
 */
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using Protocol;
using UnityEngine.UI;
using Random = UnityEngine.Random;
using UnityEngine;
using System;
using AutoGen;
using Common;

/// <summary>
/// 主界面 -> 武学 -> 武学升阶
/// </summary>
public class UIMainSkillStageUp : UIBase
{
    //选择的武学
    private ST_ROLE_SKILL_ITEM m_kMainSkillInfo;
    /// <summary>
    /// Star level from 1 to 3, set by the level buttons. RefreshText uses it as m_iMainLevel-1 to
    /// index iStarAttribute, so it must stay within that array.
    /// </summary>
    private int m_iMainLevel;//星级
    /// <summary>
    /// Filled in order Level1, Level2, Level3, so list index ii stands for star ii+1.
    /// </summary>
    private List<GameObject> m_kLevelButtonList = new List<GameObject>();

    //当前展示的武学列表
    private List<int> m_kCurrentDisSkillList = new List<int>();
    //可选武学卡片
    private Dictionary<int, UISub_Common_SkillCard> m_kSkillList = new Dictionary<int, UISub_Common_SkillCard>();
    //消耗的武学列表
    private Dictionary<int, UISub_Common_SkillCard> m_kStageSkillDic = new Dictionary<int, UISub_Common_SkillCard>();

    /// <summary>
    /// Created lazily in RefreshMainSkillInfo, so it is null until Init runs, which is why
    /// onClickLevel checks it before using it.
    /// </summary>
    private UISub_Common_SkillCard m_kUISub_Common_SkillCard;//武学大卡

    private GameObject m_kImage_AddSkill;//添加武学的提示卡标
    private HorizontalLayoutGroup m_kContent_ResolveSkills;//消耗武学容器
    private Text m_kText_StageCount;//升阶
    private Text m_kText_Damage;//攻击
    private Text m_kText_OuterDefend;//防御
    private Text m_kText_InnerDefend;//防御
    private Text m_kText_Speed;//速度
    private Text m_kText_Hp;//生命
    private Text m_kText_DamageLable;

    private Button m_kButtonReturn;
    private Button m_kButton_StageUpExplain;

    private VirtualList m_kVirtualList;

    private GameObject m_kContent_Skills;//可选武学

    private Button m_kButton_StageUp;//提交按钮

    /// <summary>
    /// Every index held in m_kCurrentDisSkillList, m_kSkillList and m_kStageSkillDic points into
    /// this list. Rebuilding it is therefore paired with clearing those collections in
    /// RefreshAllSkillItem.
    /// </summary>
    private List<ST_ROLE_SKILL_ITEM> m_kAllSkillList;//全部武学
    /// <summary>
    /// Static, so it is shared by every instance of this screen. It is set to the skill max stage
    /// minus the main skill's stage, e.g. 5 - 2 = 3.
    /// </summary>
    private static int MaxCount;//最大可升阶数量

    /// <summary>
    /// Set when a request is sent and cleared on the stage-up result or on a failed local check, so
    /// a second click cannot send a duplicate request.
    /// </summary>
    private bool m_bStageUpLock = false;

    public override void Start(params System.Object[] p)
    {
        //可选音效
        m_kOpenAudioName = "Yinxiao_ui04"; 
        m_kCloseAudioName = "Yinxiao_ui04_1";

        base.Start(p);
        m_bStageUpLock = false;
        // These three listeners are removed again in End.
        EventLib.AddListener<MG_CG_RLT_RESOLVE_SKILL>(UserHelper_Event.RltResolveSkills, onEventCallBack_RltResolveSkills);
        EventLib.AddListener<MG_CG_RLT_LOCK_SKILL>(UserHelper_Event.RltLockSkill, onEventCallBack_RltLockSkill);
        EventLib.AddListener<long, int>(SkillItemsHelper_Event.SkillStageUp, onEventCallBack_SkillStageUp);

        m_kImage_AddSkill = m_kRcScript.Get("Image_AddSkill");
        m_kContent_ResolveSkills = m_kRcScript.Get("Content_ResolveSkills").GetComponent<HorizontalLayoutGroup>();
        m_kText_StageCount = m_kRcScript.Get("Text_StageCount").GetComponent<Text>();
        m_kText_Damage = m_kRcScript.Get("Text_Damage").GetComponent<Text>();
        // The attack label is the first child of Text_Damage. RefreshText switches it between
        // external and internal attack.
        m_kText_DamageLable = m_kRcScript.Get("Text_Damage").transform.GetChild(0).GetComponent<Text>();
        m_kText_OuterDefend = m_kRcScript.Get("Text_OuterDefend").GetComponent<Text>();
        m_kText_InnerDefend = m_kRcScript.Get("Text_InnerDefend").GetComponent<Text>();
        m_kText_Speed = m_kRcScript.Get("Text_Speed").GetComponent<Text>();
        m_kText_Hp = m_kRcScript.Get("Text_Hp").GetComponent<Text>();

        m_kButtonReturn = m_kRcScript.Get("Button_Return").GetComponent<Button>();
        m_kButtonReturn.onClick.AddListener(onClickButtonReturn);
        m_kButton_StageUp = m_kRcScript.Get("Button_StageUp").GetComponent<Button>();
        m_kButton_StageUp.onClick.AddListener(onClickButton_Button_StageUp);

        m_kButton_StageUpExplain = m_kRcScript.Get("Button_StageUpExplain").GetComponent<Button>();
        m_kButton_StageUpExplain.onClick.AddListener(onClickButton_StageUpExplain);

        m_kContent_Skills = m_kRcScript.Get("Content_Skills");
        m_kVirtualList = m_kContent_Skills.GetComponent<VirtualList>();
        m_kVirtualList.m_kActiveItem.AddListener(OnActiveItem);

        m_kLevelButtonList.Add(m_kRcScript.Get("Button_Level1"));
        m_kLevelButtonList.Add(m_kRcScript.Get("Button_Level2"));
        m_kLevelButtonList.Add(m_kRcScript.Get("Button_Level3"));

        for (int ii = 0; ii < m_kLevelButtonList.Count; ++ii)
        {
            // Copied to a local so each lambda captures its own star. Capturing ii would hand
            // every button the final loop value.
            int iLevelCount = ii + 1;
            m_kLevelButtonList[ii].GetComponent<Button>().onClick.AddListener(() => { onClickLevel(iLevelCount); });
        }
        // Defaults to one star. The main card is still null here, so only the button highlights
        // change.
        onClickLevel(1);
    }

    void onEventCallBack_RltLockSkill(MG_CG_RLT_LOCK_SKILL obj)
    {
        // -1 means this screen is not waiting on an unlock, so lock results it did not start are
        // ignored.
        if (this._iLockSkillIndex == -1)
            return;
        // Replays the row click saved by the unlock confirmation callback, then clears the pending
        // row.
        this.onClickButton_Select(_iLockSkillIndex);
        _iLockSkillIndex = -1;
    }

    void onClickLevel(int ilevel)
    {
        m_iMainLevel = ilevel;
        for (int ii = 0; ii < m_kLevelButtonList.Count; ++ii)
        {
            // Child 0 is lit for each button below the chosen level. For example, level 2 lights
            // buttons 0 and 1.
            m_kLevelButtonList[ii].transform.GetChild(0).gameObject.SetActive(m_iMainLevel > ii);
        }

        if (m_kUISub_Common_SkillCard != null)
        {
            //刷新主武学信息
            m_kUISub_Common_SkillCard.InitSpine(m_iMainLevel);
            RefreshText();
        }
    }

    /// <summary>
    /// 点击界面左上角说明按钮回调
    /// </summary>
    void onClickButton_StageUpExplain()
    {
        UIManager.Instance.CreateUI<UICommon_ExplainWindow>(UI_LAYOUT.Normal, Common_ExplainBoxType.SKILL_STAGEUP_EXPLAIN);
    }

    /// <summary>
    /// 点击升阶回调
    /// </summary>
    void onEventCallBack_SkillStageUp(long iLogicID, int iStage)
    {
        m_bStageUpLock = false;

        AudioManager.Instance.PlayAudioEffect("Yinxiao_xiaoyueju2", 0);

        Sequence seq = DOTween.Sequence();
        float fCurSpacing = m_kContent_ResolveSkills.spacing;
        // Tweens spacing to -210 over 0.2 s so the material cards slide together before they are
        // destroyed.
        seq.Append(DOTween.To(() => { return m_kContent_ResolveSkills.spacing; }, x => { m_kContent_ResolveSkills.spacing = x; }, -210, 0.2f));
        //播放特效与挪动消耗武学
        seq.AppendCallback(() =>
        {
            // Restores the spacing captured before the tween so the emptied row lays out normally
            // next time.
            m_kContent_ResolveSkills.spacing = fCurSpacing;
            // Destroys the material clones and rebuilds the candidate list from the user's current
            // skill data.
            RefreshAllSkillItem();
            EffectManager.Instance.SpawnChildEffect("Fx_ui_Kapairanhsao", m_kImage_AddSkill.transform, 1.0f);
            EffectManager.Instance.SpawnChildEffect("Fx_UI_hecheng", m_kRcScript.Get("UISub_Common_SkillCard").transform, 1.5f);
        });

        seq.AppendInterval(0.5f);
        //播放特效与动画与刷新文字
        seq.AppendCallback(() =>
        {
            // After the card's stage animation, refreshes the card and the stats, then closes the
            // screen one second later.
            m_kUISub_Common_SkillCard.PlayAnim_StageUp(iStage, () =>
            {
                RefreshMainSkillInfo();
                RefreshText();
                UtilsLib.InvokeDelay(() =>
                {
                    // Skips End if the screen was already destroyed during the delay, for example
                    // by the return button.
                    if (!m_bDestory)
                        End();
                }, new WaitForSeconds(1));
            });

        });


    }

    /// <summary>
    /// Entry point after Start; the screen shows nothing useful until this sets the main skill.
    /// </summary>
    public void Init(ST_ROLE_SKILL_ITEM kSkillInfo)
    {
        m_kMainSkillInfo = kSkillInfo;
        RefreshAllParas();
    }

    /// <summary>
    /// Any resolve result rebuilds the main card, the candidate list and the stats.
    /// </summary>
    void onEventCallBack_RltResolveSkills(MG_CG_RLT_RESOLVE_SKILL kMessage)
    {
        RefreshAllParas();
    }

    void RefreshMainSkillInfo()
    {
        //武学信息
        if (m_kUISub_Common_SkillCard == null)
        {
            // Only the first call resets the star level to 1; later refreshes keep the chosen
            // level.
            m_iMainLevel = 1;
            m_kUISub_Common_SkillCard = new UISub_Common_SkillCard();
            m_kUISub_Common_SkillCard.Start();
            m_kUISub_Common_SkillCard.Creator(m_kRcScript.Get("UISub_Common_SkillCard"));
        }

        Sequence seq = DOTween.Sequence();

        m_kUISub_Common_SkillCard.SetBaseInfo(m_kMainSkillInfo, 0,null, m_iMainLevel);
        // Reapplies the level so highlights, spine and stat text follow the new base info.
        onClickLevel(m_iMainLevel);

    }


    void onClickButton_Button_StageUp()
    {
        // With no material chosen, shows a tip and sends nothing.
        if (m_kStageSkillDic.Count == 0)
        {
            LogTipsManager.Instance.AddTipsContent("请放入武学素材卡");
            return;
        }

        // Ignores clicks while a request is still awaiting its stage-up result.
        if(m_bStageUpLock)
            return;
        m_bStageUpLock = true;
        Client2GameServer_ReqUpdateSKillStage_Sender _tmp = new Client2GameServer_ReqUpdateSKillStage_Sender(){
            m_kMessage =
            {
                SkillLogicID = m_kMainSkillInfo.LogicID
            }
        };
        // Keys are indexes into m_kAllSkillList, turned into LogicIDs for the request.
        foreach (var iter in m_kStageSkillDic.Keys)
        {
            _tmp.m_kMessage.MatSkillLogicID.Add(m_kAllSkillList[iter].LogicID);
        }
        // If the local check fails, no reply will come, so the lock is released here.
        if (!SkillItemsHelper.CheckUpdateSkillItemStage(UserManager.Instance.m_kUserAsset, m_kMainSkillInfo.LogicID, _tmp.m_kMessage.MatSkillLogicID))
        {
            m_bStageUpLock = false;
            return;
        }

        _tmp.Send(NetHelper.GetGameServerSession());
    }


    #region 

    void RefreshAllParas()
    {
        RefreshMainSkillInfo();
        RefreshAllSkillItem();
        RefreshText();
    }

    //筛选可选武功列表
    void RefreshAllSkillItem()
    {
        // Takes a fresh copy of the skill map values on every refresh, so the indexes start over.
        m_kAllSkillList = new List<ST_ROLE_SKILL_ITEM>(UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.SkillItemMap.Values);
        MaxCount = SkillItemsHelper.m_iSkillMaxStage - m_kMainSkillInfo.Stage;

        //1.清除
        foreach (var iter in m_kStageSkillDic)
        {
            // Material clones are owned here and destroyed. List cards are only ended because
            // their objects belong to the virtual list rows.
            iter.Value.EndAndDestroy();
        }
        m_kStageSkillDic.Clear();

        foreach (var iter in m_kSkillList)
        {
            iter.Value.End();
        }
        m_kSkillList.Clear();

        //2.筛选添加
        m_kCurrentDisSkillList.Clear();
        //排序 依次按阶数、品质、名称、等级升序
        m_kAllSkillList.Sort((left, right) =>
        {
            Config_Skill_Object L = Config_Skill.Instance.Get(left.ConfigID);
            Config_Skill_Object R = Config_Skill.Instance.Get(right.ConfigID);
            // Each CompareTo gives -1, 0 or 1, so the weights let earlier keys dominate. For
            // example, a lower stage gives -1000, which outweighs higher quality, name and level
            // (+111 at most).
            return left.Stage.CompareTo(right.Stage) * 1000 +
                   L.iQuality.CompareTo(R.iQuality) * 100 +
                   L.kName.CompareTo(R.kName) * 10 +
                   left.Level.CompareTo(right.Level);
        });
        for (int i = 0; i < m_kAllSkillList.Count; ++i)
        {
            // Keeps only other copies of the main skill's config and excludes the main skill
            // itself by LogicID.
            if (m_kAllSkillList[i].ConfigID == m_kMainSkillInfo.ConfigID && m_kAllSkillList[i].LogicID != m_kMainSkillInfo.LogicID)
            {
                m_kCurrentDisSkillList.Add(i);
            }
        }

        // The virtual list receives sorted-list indexes. Its row positions reach OnActiveItem as
        // iGoIndex.
        m_kVirtualList.InitData(m_kCurrentDisSkillList);
    }

    void OnActiveItem(GameObject go, int iGoIndex)
    {
        // iGoIndex is the row position and iIndex the position in m_kAllSkillList. The cache and
        // the material dictionary key on iIndex.
        int iIndex = m_kCurrentDisSkillList[iGoIndex];

        UISub_Common_SkillCard card = null;
        // Cards are cached per skill so a row scrolling back in reuses its card and keeps the
        // selection state.
        if (!m_kSkillList.TryGetValue(iIndex, out card))
        {
            card = new UISub_Common_SkillCard();
            card.Start();
            m_kSkillList.Add(iIndex, card);
        }

        ST_ROLE_SKILL_ITEM kSkillItemInfo = m_kAllSkillList[iIndex];

        // Rebinds the cached card to whichever row object the virtual list is showing now.
        card.Creator(go);
        card.SetBaseInfo(kSkillItemInfo, iGoIndex,onClickButton_Select);
    }

    /// <summary>
    /// Row index waiting for the unlock reply, -1 when none.
    /// </summary>
    private int _iLockSkillIndex = -1;
    void onClickButton_Select(int iGoIndex)
    {
        //根据索引查找对应的武学卡
        int iBiographyIndex = m_kCurrentDisSkillList[iGoIndex];

        ST_ROLE_SKILL_ITEM kSkillItemInfo = m_kAllSkillList[iBiographyIndex];

        UISub_Common_SkillCard card = null;
        if (!m_kSkillList.TryGetValue(iBiographyIndex, out card))
        {
            LoggerLib.Error($"not found iGoIndex {iGoIndex}");
            return;
        }

        //如果选择的数量超过最大值 并且选的武学还不是选中状态 则不判定点击
        if (!card.m_bSelected && m_kStageSkillDic.Count + m_kStageSkillDic.Keys.Sum(k => m_kAllSkillList[k].Stage) + 1 + kSkillItemInfo.Stage > MaxCount)
        {
            return;
        }

        // Select toggles the card and returns its new state, so true means it just became
        // selected.
        if (card.Select())
        {
            //已锁定武学需先确认解锁
            if (kSkillItemInfo.IsLock)
            {
                // On confirm, sends an unlock request and records the row.
                // onEventCallBack_RltLockSkill then replays this click.
                var _tmp = UIManager.Instance.CreateUI<UICommon_MessageBox>(UI_LAYOUT.Tip);
                _tmp.SetBaseInfo("提示", "该卡已保护，确定解锁并使用此卡作为素材卡吗？");
                _tmp.m_kEnterActionCallBack = () =>
                {
                    //先解锁武学
                    var _request = new Client2GameServer_ReqLockSkill_Sender
                    {
                        m_kMessage =
                        {
                            SkillLogicID = kSkillItemInfo.LogicID,
                            IsLock = false
                        }
                    };
                    _request.Send(NetHelper.GetGameServerSession());
                    _iLockSkillIndex = iGoIndex;
                };
                // The second Select toggles the card back, so it stays unselected until the unlock
                // reply arrives.
                card.Select();//恢复未选择
                return;
            }

            //选中
            UISub_Common_SkillCard cloneCard = new UISub_Common_SkillCard();
            cloneCard.Creator("UISub_Common_SkillCard");
            cloneCard.Start();
            // Parenting with worldPositionStays false lets the horizontal layout place the clone.
            cloneCard.GetObject().transform.SetParent(m_kContent_ResolveSkills.transform, false);
            // The clone reuses the same row index, so clicking it goes through the deselect branch
            // below.
            cloneCard.SetBaseInfo(kSkillItemInfo, iGoIndex, onClickButton_Select);
            m_kStageSkillDic.Add(iBiographyIndex, cloneCard);
        }
        else
        {
            //取消
            if (m_kStageSkillDic.TryGetValue(iBiographyIndex, out card))
            {
                card.EndAndDestroy();
                m_kStageSkillDic.Remove(iBiographyIndex);
            }
            else
            {
                LoggerLib.Error($"not found iGoIndex {iGoIndex}");
                return;
            }
        }
        RefreshText();
    }

    void RefreshText()
    {
        Config_Skill_Object kConfig = Config_Skill.Instance.Get(m_kMainSkillInfo.ConfigID);
        // Star level picks the attribute row. Level 1 uses iStarAttribute[0].
        int iAttributeID = kConfig.iStarAttribute[m_iMainLevel-1];
        Config_SkillAttribute_Object baseObj = Config_SkillAttribute.Instance.Get(iAttributeID);

        // Each stat is base + per-stage × stage + per-level × level.
        float fDamage = baseObj.iExternalAttack + baseObj.iStageExternalAttack * m_kMainSkillInfo.Stage + baseObj.iLevelExternalAttack * m_kMainSkillInfo.Level;
        float fInnerDamage = baseObj.iInternalAttack + baseObj.iStageInternalAttack * m_kMainSkillInfo.Stage + baseObj.iLevelInternalAttack * m_kMainSkillInfo.Level;

        // Same cost rule as the selection limit. Two materials of stage 0 and 1 give 2 + 0 + 1 = 3
        // stages gained.
        int iCount = m_kStageSkillDic.Count;

        foreach (var iter in m_kStageSkillDic)
        {
            iCount += m_kAllSkillList[iter.Key].Stage;
        }

        m_kText_StageCount.text = $"{iCount}/{MaxCount}";

        string sAdd = "";
        // Shows whichever attack is larger. A tie falls to internal attack.
        if (fDamage > fInnerDamage)
        {
            m_kText_DamageLable.text = "攻击(招式)";
            // The green bonus is the per-stage gain times the stages gained, hidden when nothing
            // is selected.
            sAdd = $"<color=#33ff00>(+{(baseObj.iStageExternalAttack) * iCount})</color>";
            m_kText_Damage.text = $"{fDamage}" + (iCount == 0 ? "" : sAdd);
        }
        else
        { 
            m_kText_DamageLable.text = "攻击(内功)";
            sAdd = $"<color=#33ff00>(+{(baseObj.iStageInternalAttack) * iCount})</color>";
            m_kText_Damage.text = $"{fInnerDamage}" + (iCount == 0 ? "" : sAdd);
        }

        float fOuterDefend = baseObj.iExternalDefense + baseObj.iStageExternalDefense * m_kMainSkillInfo.Stage + baseObj.iLevelExternalDefense * m_kMainSkillInfo.Level;
        sAdd = $"<color=#33ff00>(+{(baseObj.iStageExternalDefense) * iCount})</color>";
        m_kText_OuterDefend.text = $"{fOuterDefend}" + (iCount == 0 ? "" : sAdd);

        float fInnerDefend = baseObj.iInternalDefense + baseObj.iStageInternalDefense * m_kMainSkillInfo.Stage + baseObj.iLevelInternalDefense * m_kMainSkillInfo.Level;
        sAdd = $"<color=#33ff00>(+{(baseObj.iStageInternalDefense) * iCount})</color>";
        m_kText_InnerDefend.text = $"{fInnerDefend}" + (iCount == 0 ? "" : sAdd);

        float fSpeed = baseObj.iReleaseSpeed + baseObj.iStageReleaseSpeed * m_kMainSkillInfo.Stage + baseObj.iLevelReleaseSpeed * m_kMainSkillInfo.Level;
        sAdd = $"<color=#33ff00>(+{(baseObj.iStageReleaseSpeed) * iCount})</color>";
        m_kText_Speed.text = $"{fSpeed}" + (iCount == 0 ? "" : sAdd);

        float fHp = baseObj.iMaxHP + baseObj.iStageMaxHP * m_kMainSkillInfo.Stage + baseObj.iLevelMaxHP * m_kMainSkillInfo.Level;
        sAdd = $"<color=#33ff00>(+{(baseObj.iStageMaxHP) * iCount})</color>";
        m_kText_Hp.text = $"{fHp}" + (iCount == 0 ? "" : sAdd);
    }

    #endregion

    void onClickButtonReturn()
    {
        End();
    }

    public override void Update(float dt)
    {
        base.Update(dt);
    }

    /// <summary>
    /// Destroys the clones, ends the cached cards and the main card, and removes every listener
    /// added in Start before the base teardown.
    /// </summary>
    public override void End()
    {
        foreach (var iter in m_kStageSkillDic)
        {
            iter.Value.EndAndDestroy();
        }
        m_kStageSkillDic.Clear();

        foreach (var iter in m_kSkillList)
        {
            iter.Value.End();
        }
        m_kSkillList.Clear();

        m_kButton_StageUp.onClick.RemoveListener(onClickButton_Button_StageUp);
        EventLib.RemoveListener<MG_CG_RLT_RESOLVE_SKILL>(UserHelper_Event.RltResolveSkills, onEventCallBack_RltResolveSkills);
        EventLib.RemoveListener<MG_CG_RLT_LOCK_SKILL>(UserHelper_Event.RltLockSkill, onEventCallBack_RltLockSkill);
        EventLib.RemoveListener<long, int>(SkillItemsHelper_Event.SkillStageUp, onEventCallBack_SkillStageUp);
        m_kButtonReturn.onClick.RemoveListener(onClickButtonReturn);

        m_kVirtualList.m_kActiveItem.RemoveListener(OnActiveItem);

        m_kButtonReturn.onClick.RemoveListener(onClickButtonReturn);

        // Null-conditional because the main card exists only after Init.
        m_kUISub_Common_SkillCard?.End();
        m_kButton_StageUpExplain.onClick.RemoveListener(onClickButton_StageUpExplain);

        base.End();
    }
}
