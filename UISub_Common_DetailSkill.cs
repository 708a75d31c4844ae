/*
 * Shows a detail panel for one skill card: name, sect, way, type, five-element marks, a
 * level-dependent Spine model, description and computed stats, plus level-up, stage-up and lock
 * controls for owned cards. It can be driven by a plain list of config IDs, which shows config
 * values only, or by a server list of owned cards reached through an index list, which also fills
 * the level, stage and lock section. Last and Next step through whichever list was set. Each
 * display entry point runs SetBaseInfo, which calls onClickLevel and then RefershValues. It then
 * runs DisplaySkillDetail_LevelStage, which sets m_bEnable that the server level and stage events
 * check before redrawing.
 */
using UnityEngine;
using UnityEngine.UI;
using Protocol;
using AutoGen;
using Common;
using System;
using System.Collections.Generic;
using Spine.Unity;

public class UISub_Common_DetailSkill : UISubBase
{
    private ReferenceCollector m_kKongFuItemRc;
    private Text m_kText_Level;
    private Text m_kText_LevelExpNeed;
    //星级父物体
    private GameObject m_kPanel_StarFg;
    private GameObject m_kImage_Down;
    private Text m_kText_Ownerskill;
    private Button m_kButton_Return;
    /// <summary>
    /// Filled in Start in order, so index i stands for display level i + 1.
    /// </summary>
    private List<GameObject> m_kLevelButtonList = new List<GameObject>();
    //当前武学选择的等级
    private Int32 m_iLevel = 1;
    //检视数据   
    private Config_Skill_Object m_kSelectSkillInfo;
    //界面显示数据
    public ST_ROLE_SKILL_ITEM m_kSkillInfo;
    /// <summary>
    /// Position in the list being browsed; Last and Next pass this value minus or plus one.
    /// </summary>
    private Int32 m_iGoIndex;
    private List<ST_ROLE_SKILL_ITEM> m_kCurrentDisSkillList;
    /// <summary>
    /// Maps a browse position to a position in m_kCurrentDisSkillList, so the browse order can
    /// differ from the stored order.
    /// </summary>
    private List<Int32> m_kCurrentDisSkillIndexList;
    private List<Int32> m_kConfigIdList;
    //升级按钮
    public Button m_kButton_LevelUp;
    //突破按钮
    private Button m_kButton_StageUp;
    //上一个按钮
    private GameObject m_kButton_Last;
    //下一个按钮
    private GameObject m_kButton_Next;
    private UISub_Common_SkillPieces m_kUISub_Common_SkillPieces;

    /// <summary>
    /// True while the owned-card section is shown. The event callbacks return early when it is
    /// false, and RefershValues falls back to it when no card is set.
    /// </summary>
    private Boolean m_bEnable;
    private Text m_kText_Lock;
    private Toggle m_kToggle_Lock;
    
    public override void Start(params System.Object[] p)
    {
        base.Start(p);
        m_kKongFuItemRc = m_kRcScript.Get("KongFuItem").GetComponent<ReferenceCollector>();
        m_kText_Level = m_kRcScript.Get("Text_Level").GetComponent<Text>();
        m_kText_LevelExpNeed = m_kRcScript.Get("Text_LevelExpNeed").GetComponent<Text>();
        m_kPanel_StarFg = m_kRcScript.Get("Panel_StarFg");
        m_kImage_Down = m_kRcScript.Get("Image_Down");
        m_kText_Ownerskill = m_kRcScript.Get("Text_Ownerskill").GetComponent<Text>();
        m_kUISub_Common_SkillPieces = new UISub_Common_SkillPieces(this);
        m_kUISub_Common_SkillPieces.Creator(m_kRcScript.Get("UISub_Common_SkillPieces"));
        m_kUISub_Common_SkillPieces.Start(this);

        //离开按键
        m_kButton_Return = m_kRcScript.Get("Button_Return").GetComponent<Button>();
        m_kButton_Return.onClick.AddListener(() =>
        {
            AudioManager.Instance.PlayAudioEffect("Yinxiao_ui03_1");
            m_kUIObject.SetActive(false);
            EffectManager.Instance.ClearEffect("fx_ui_KapaiLevelUp");
        });
        // The panel starts hidden and appears only when a Display method is called.
        m_kRcScript.gameObject.SetActive(false);
        //上一个按键
        m_kButton_Last = m_kRcScript.Get("Button_Last");
        // The lambdas read m_iGoIndex at click time, so they step from whichever entry is
        // currently shown.
        m_kButton_Last.GetComponent<Button>().onClick.AddListener(() => { OnClickButton_Next(m_iGoIndex - 1); });
        //下一个按键
        m_kButton_Next = m_kRcScript.Get("Button_Next");
        m_kButton_Next.GetComponent<Button>().onClick.AddListener(() => { OnClickButton_Next(m_iGoIndex + 1); });
        //升级按键
        m_kButton_LevelUp = m_kRcScript.Get("Button_LevelUp").GetComponent<Button>();
        m_kButton_LevelUp.onClick.AddListener(onClickButton_ReqLevelUp);
        //突破按键
        m_kButton_StageUp = m_kRcScript.Get("Button_StageUp").GetComponent<Button>();
        m_kButton_StageUp.onClick.AddListener(onClickButton_ReqStageUp);

        m_kLevelButtonList.Add(m_kKongFuItemRc.Get("Button_Level1"));
        m_kLevelButtonList.Add(m_kKongFuItemRc.Get("Button_Level2"));
        m_kLevelButtonList.Add(m_kKongFuItemRc.Get("Button_Level3"));

        for (int i = 0; i < m_kLevelButtonList.Count; i++)
        {
            // Copied into a loop-local so each delegate captures its own level; a C# for-loop
            // variable is shared across iterations, so capturing i directly would give every
            // button the final value.
            Int32 iTmpLevel = i + 1;
            m_kLevelButtonList[i].GetComponent<Button>().onClick.AddListener(delegate () { onClickLevel(iTmpLevel); });
        }
        m_kText_Lock = m_kRcScript.Get("Text_Lock").GetComponent<Text>();
        m_kToggle_Lock = m_kRcScript.Get("Toggle_Lock").GetComponent<Toggle>();
        m_kToggle_Lock.onValueChanged.AddListener(onValueChangedToggle_LockSkillItem);        

        // The dirty-mark callback reports CheckCanStageUp's 0 or 1 for the stage-up button object;
        // the same object is passed to RemoveListener_DirtyMark in End.
        AssetDirtyManager.Instance.AddListener_DirtyMark(m_kRcScript.Get("Button_StageUp"), () => { return (false, CheckCanStageUp()); });
        EventLib.AddListener<long, int, int>(SkillItemsHelper_Event.SkillLevelUp, onEventCallBack_SkillLevelUp);
        EventLib.AddListener<long, int>(SkillItemsHelper_Event.SkillStageUp, onEventCallBack_SkillStageUp);
        
    }
  
    /// <summary>
    /// Stores references, not copies. The two lists must stay in step, because each index-list
    /// value is used as a position in the skill list.
    /// </summary>
    public void SetSkillInfos(List<ST_ROLE_SKILL_ITEM> kCurrentDisSkillList, List<Int32> kCurrentDisSkillIndexList) 
    {
        m_kCurrentDisSkillList = kCurrentDisSkillList;
        m_kCurrentDisSkillIndexList = kCurrentDisSkillIndexList;
    }
    /// <summary>
    /// Neither overload clears the other source, so if both are set a Last or Next click runs both
    /// display paths.
    /// </summary>
    public void SetSkillInfos(List<Int32> kConfigIdList) 
    {
        m_kConfigIdList = kConfigIdList;
    }

    /// <summary>
    /// Serves both Last and Next; out-of-range indexes are rejected inside the display methods, so
    /// nothing changes at either end.
    /// </summary>
    private void OnClickButton_Next(Int32 iIndex) 
    {
        //客户端表结构
        if (m_kConfigIdList != null)
        {
            DisplaySkillDetail_ByConfigIndex(iIndex);
        }
        //服务器表结构
        if (m_kCurrentDisSkillList != null)
        {
            DisplaySkillDetail(iIndex);
        }        
    }

    //客户端表结构
    public void DisplaySkillDetail_ByConfigIndex(Int32 iIndex, Int32 iLevel = -1)
    {
        // Config-only path: an out-of-range index returns before anything changes, the card is
        // cleared and the owned-card section is hidden.
        if (iIndex < 0 || iIndex >= m_kConfigIdList.Count) 
        {
            return;
        }

        AudioManager.Instance.PlayAudioEffect("Yinxiao_ui04");
        m_bEnable = false;
        m_kUIObject.SetActive(true);
        // A non-positive level keeps the previous one, e.g. iLevel -1 with m_iLevel 3 stays at 3,
        // while iLevel 2 switches to 2.
        m_iLevel = iLevel > 0 ? iLevel : m_iLevel;
        m_iGoIndex = iIndex;
        m_kButton_Last.SetActive(m_iGoIndex > 0);
        m_kButton_Next.SetActive(m_iGoIndex < m_kConfigIdList.Count - 1);
        // Cleared before SetBaseInfo, so the stats it draws use stage and level 0.
        m_kSkillInfo = null;
        SetBaseInfo(m_kConfigIdList[iIndex]);
        DisplaySkillDetail_LevelStage(false);
    }    
    //服务器表结构
    public void DisplaySkillDetail(Int32 iGoIndex, Int32 iLevel = -1)
    {
        // Server path: the browse index goes through m_kCurrentDisSkillIndexList to reach the
        // card, and the owned-card section is shown only for a nonzero LogicID.
        if (iGoIndex < 0 || iGoIndex >= m_kCurrentDisSkillIndexList.Count)
        {
            return;
        }
        AudioManager.Instance.PlayAudioEffect("Yinxiao_ui04");

        m_bEnable = true;
        m_kUIObject.SetActive(true);
        m_iLevel = iLevel > 0 ? iLevel : m_iLevel;
        m_iGoIndex = iGoIndex;
        
        // For example, with index list [4, 1] and iGoIndex 1, m_kCurrentDisSkillList[1] is shown
        // and Next is hidden because 1 equals Count - 1.
        Int32 iFormDataIndex = m_kCurrentDisSkillIndexList[iGoIndex];
        m_kSkillInfo = m_kCurrentDisSkillList[iFormDataIndex];
        m_kButton_Last.SetActive(m_iGoIndex > 0);
        m_kButton_Next.SetActive(m_iGoIndex < m_kCurrentDisSkillIndexList.Count - 1);
        SetBaseInfo(m_kSkillInfo.ConfigID);
        DisplaySkillDetail_LevelStage(m_kSkillInfo.LogicID != 0);
    }
    //服务器表结构
    public void DisplaySkillDetail(ST_ROLE_SKILL_ITEM kSkillInfo, Int32 iLevel = -1, Boolean bResolve = false)
    {
        // Single-card path with browsing hidden. Passing bResolve as true keeps the owned-card
        // section hidden even for a card with a LogicID. This path neither range-checks nor
        // updates m_iGoIndex.
        AudioManager.Instance.PlayAudioEffect("Yinxiao_ui04");

        m_iLevel = iLevel > 0 ? iLevel : m_iLevel;
        m_kSkillInfo = kSkillInfo;
        m_bEnable = true;
        m_kUIObject.SetActive(true);
        m_kButton_Last.SetActive(false);
        m_kButton_Next.SetActive(false); 
        SetBaseInfo(m_kSkillInfo.ConfigID);
        DisplaySkillDetail_LevelStage(m_kSkillInfo.LogicID != 0 && !bResolve);
    }
    //通用方法
    private void SetBaseInfo(Int32 iConfigId)
    {
        // Must run before onClickLevel and RefershValues, since both read m_kSelectSkillInfo.
        m_kSelectSkillInfo = Config_Skill.Instance.Get(iConfigId);
        //武学名称
        m_kKongFuItemRc.Get("Text_Name").GetComponent<Text>().text = m_kSelectSkillInfo.kName;
        m_kKongFuItemRc.Get("Text_Name").GetComponent<Text>().color = UILib.GetCorlorById(m_kSelectSkillInfo.iQuality);
        //门派信息
        var kSectConfig = Config_Sects.Instance.Get(m_kSelectSkillInfo.iSect);
        m_kKongFuItemRc.Get("Button_Sect").GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(kSectConfig.kFateIcon, "DynUI_Utility");
        var kWayConfig = Config_Ways.Instance.Get(m_kSelectSkillInfo.iWay);
        m_kKongFuItemRc.Get("Button_Way").GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(kWayConfig.kFateIcon, "DynUI_Utility");

        //武学类型信息
        m_kKongFuItemRc.Get("Button_SkillType").GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite("pic_skilltype_" + m_kSelectSkillInfo.kSkillType.ToString(), "DynUI_Utility");
        //武学五行信息
        var kWuXingTrans = m_kRcScript.Get("Panel_WuXing").transform;
        // Child i gets the background sprite with suffix i and a mark for element i + 1, so the
        // children count from 0 while GetWuXingMarkSprite counts from 1.
        for (Int32 i = 0; i < kWuXingTrans.childCount; i++)
        {
            kWuXingTrans.GetChild(i).GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite("pic_WuXing_Small" + i.ToString(), "DynUI_Utility");
            kWuXingTrans.GetChild(i).GetChild(0).GetComponent<Image>().sprite = UILib.GetWuXingMarkSprite(iConfigId, (i + 1));
        }
        // Re-applies the carried-over level to the new card, which also redraws the model,
        // description and stats.
        onClickLevel(m_iLevel);
    }

    private void onClickLevel(Int32 level)
    {
        m_iLevel = level;
        //重置按键显示
        for (Int32 i = 0; i < m_kLevelButtonList.Count; i++)
        {
            // Button i's first child is active when level > i, so level 2 lights the first two
            // buttons.
            m_kLevelButtonList[i].transform.GetChild(0).gameObject.SetActive(level > i);
        }

        var kKongFuSpine = m_kKongFuItemRc.Get("Spine_KongFu").GetComponent<SkeletonGraphic>();
        // Only levels 1 to 3 set a skin; any other value leaves the previous skin name.
        switch (level)
        {
            case 1:
                kKongFuSpine.initialSkinName = "wood";
                break;
            case 2:
                kKongFuSpine.initialSkinName = "iron";
                break;
            case 3:
                kKongFuSpine.initialSkinName = "gold";
                break;
            default:
                break;
        }
        // The skin name is set first so that Initialize(true), which rebuilds the graphic with the
        // new skeleton data, applies it.
        kKongFuSpine.skeletonDataAsset = UILib.GetSkeletonDataAsset(m_kSelectSkillInfo.kModel + "_z_SkeletonData");
        kKongFuSpine.Initialize(true);
        m_kKongFuItemRc.Get("Image_SmallIcon").GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite( m_kSelectSkillInfo.kSmallModel + "_Level" + level.ToString(), "DynUI_Utility");

        m_kRcScript.Get("Text_FullDisc").GetComponent<Text>().text = UILib.SkillDetailDescibe(m_kSelectSkillInfo, m_iLevel);

        m_kRcScript.Get("Text_SKillIntroduce").GetComponent<Text>().text = m_kSelectSkillInfo.kBackstory;
        RefershValues();
    }

    //数值计算部分
    private void RefershValues()
    {
        // Decides whether each stat shows the green "(+n)" per-level growth. With a card it shows
        // unless the card is at max level, taken as the number of level-up config rows. Without a
        // card it follows m_bEnable, which the config-only path sets false.
        Boolean bInitial = m_bEnable;
        if (m_kSkillInfo != null)
        {
            Int32 iMaxLevel = Config_SkillLevelUp.Instance.m_kAllObject.Count;
            bInitial = m_kSkillInfo.Level != iMaxLevel;
        }

        // The attribute row follows the display level: level 1 reads iStarAttribute[0].
        var data = Config_SkillAttribute.Instance.Get(m_kSelectSkillInfo.iStarAttribute[m_iLevel - 1]);
        //内功
        var fXValue = GetValue(data.iInternalAttack, data.iStageInternalAttack, data.iLevelInternalAttack);
        var sAdd = bInitial ? string.Format("<color=#afff9f>(+{0})</color>", data.iLevelInternalAttack) : "";
        m_kRcScript.Get("Text_NeiPu").GetComponent<Text>().text = fXValue.ToString() + sAdd;
        // Both attack rows are filled but each is hidden when its base is 0; the label names
        // internal attack when its base is positive, otherwise external.
        m_kRcScript.Get("Text_NeiPu").SetActive(data.iInternalAttack > 0);

        //招式
        fXValue = GetValue(data.iExternalAttack, data.iStageExternalAttack, data.iLevelExternalAttack);
        sAdd = bInitial ? string.Format("<color=#afff9f>(+{0})</color>", data.iLevelExternalAttack) : "";
        m_kRcScript.Get("Text_ZhaoPu").GetComponent<Text>().text = fXValue.ToString() + sAdd;
        m_kRcScript.Get("Text_ZhaoPu").SetActive(data.iExternalAttack > 0);
        m_kRcScript.Get("Text_AttackLabel").GetComponent<Text>().text = "攻击(" + (data.iInternalAttack > 0 ? "内功" : "招式") + ")";
        //招式防御
        fXValue = GetValue(data.iExternalDefense, data.iStageExternalDefense, data.iLevelExternalDefense);
        sAdd = bInitial ? string.Format("<color=#afff9f>(+{0})</color>", data.iLevelExternalDefense) : "";
        m_kRcScript.Get("Text_ZhaoFang").GetComponent<Text>().text = fXValue.ToString() + sAdd;
        //内功防御
        fXValue = GetValue(data.iInternalDefense, data.iStageInternalDefense, data.iLevelInternalDefense);
        sAdd = bInitial ? string.Format("<color=#afff9f>(+{0})</color>", data.iLevelInternalDefense) : "";
        m_kRcScript.Get("Text_NeiFang").GetComponent<Text>().text = fXValue.ToString() + sAdd;
        //速度
        fXValue = GetValue(data.iReleaseSpeed, data.iStageReleaseSpeed, data.iLevelReleaseSpeed);
        sAdd = bInitial ? string.Format("<color=#afff9f>(+{0})</color>", data.iLevelReleaseSpeed) : "";
        m_kRcScript.Get("Text_SuDu").GetComponent<Text>().text = fXValue.ToString() + sAdd;
        //气血
        fXValue = GetValue(data.iMaxHP, data.iStageMaxHP, data.iLevelMaxHP);
        sAdd = bInitial ? string.Format("<color=#afff9f>(+{0})</color>", data.iLevelMaxHP) : "";
        m_kRcScript.Get("Text_QiLiang").GetComponent<Text>().text = fXValue.ToString() + sAdd;
    }

    /// <summary>
    /// Result is base + stage × per-stage + level × per-level. For example, base 100, stage 2 at 10
    /// and level 5 at 3 gives 100 + 20 + 15 = 135. With no card, both multipliers are 0 and the
    /// base is returned.
    /// </summary>
    private float GetValue(float ibase, float istage, float level)
    {
        Int32 iStage = m_kSkillInfo == null ? 0 : m_kSkillInfo.Stage;
        Int32 iLevel = m_kSkillInfo == null ? 0 : m_kSkillInfo.Level;
        return ibase + iStage * istage + iLevel * level;
    }

    //等级提升回调
    private void onEventCallBack_SkillLevelUp(Int64 iSkillLogicId, Int32 iLevel, Int32 iExp)
    {
        // The event's skill ID is not compared with the shown card; any level-up while an owned
        // card is displayed redraws this panel from m_kSkillInfo.
        if (m_kSkillInfo == null || !m_bEnable)
        {
            return;
        }
        AudioManager.Instance.PlayAudioEffect("Yinxiao_xiaoyueju1");
        //特效
        EffectManager.Instance.SpawnChildEffect("fx_ui_KapaiLevelUp", m_kKongFuItemRc.Get("Spine_KongFu").transform, 2);

        // The section is redrawn first, then the stats, since the new level and stage feed
        // GetValue.
        DisplaySkillDetail_LevelStage(true);
        RefershValues();
    }

    private void onEventCallBack_SkillStageUp(Int64 iLogicID, Int32 iStage) 
    {
        if (m_kSkillInfo == null || !m_bEnable)
        {
            return;
        }
        DisplaySkillDetail_LevelStage(true);
        RefershValues();
    }

    //请求提升武学卡等级
    private void onClickButton_ReqLevelUp()
    {
        // A failed local check sends nothing. The panel is updated only through the SkillLevelUp
        // event, not here.
        if (!SkillItemsHelper.CheckUpdateSkillItemLevel(UserManager.Instance.m_kUserAsset, m_kSkillInfo.LogicID))
        {
            return;
        }

        var kReqUpdateSkillLevelCode = new Client2GameServer_ReqUpdateSkillLevel_Sender();
        kReqUpdateSkillLevelCode.m_kMessage.SkillLogicID = m_kSkillInfo.LogicID;
        kReqUpdateSkillLevelCode.Send(NetHelper.GetGameServerSession());
    }

    //请求武学卡的提升品阶
    private void onClickButton_ReqStageUp()
    {
        //打开武学界面
        UIMainSkillStageUp kUISkillUpUI = UIManager.Instance.CreateUI<UIMainSkillStageUp>(UI_LAYOUT.Normal);
        // Hands the current card to a separate stage-up UI; this panel is refreshed later through
        // the SkillStageUp event.
        kUISkillUpUI.Init(m_kSkillInfo);
    }

    private void onValueChangedToggle_LockSkillItem(Boolean bIsLock)
    {
        // When the check fails, nothing is sent and the label keeps its old text.
        if (!SkillItemsHelper.CheckLockSkillItem(UserManager.Instance.m_kUserAsset, m_kSkillInfo.LogicID ,bIsLock))
        {
            return;
        }
        m_kText_Lock.text = bIsLock ? "已保护" : "未保护";

        var kReqLockSkillCode = new Client2GameServer_ReqLockSkill_Sender();
        kReqLockSkillCode.m_kMessage.SkillLogicID = m_kSkillInfo.LogicID;
        kReqLockSkillCode.m_kMessage.IsLock = bIsLock;
        kReqLockSkillCode.Send(NetHelper.GetGameServerSession());
    }

    private void DisplaySkillDetail_LevelStage(Boolean bEnable)
    {
        // Shows or hides every owned-card widget together. With false it returns before touching
        // m_kSkillInfo, which is why config-only entries may leave it null.
        m_bEnable = bEnable;
        m_kPanel_StarFg.SetActive(bEnable);
        m_kButton_LevelUp.gameObject.SetActive(bEnable); 
        m_kButton_StageUp.gameObject.SetActive(bEnable); 
        m_kText_Level.gameObject.SetActive(bEnable);
        m_kText_LevelExpNeed.gameObject.SetActive(bEnable);        
        m_kImage_Down.SetActive(bEnable);
        m_kRcScript.Get("Toggle_Lock").SetActive(bEnable);

        if (!bEnable) 
        {
            return;
        }

        m_kToggle_Lock.isOn = m_kSkillInfo.IsLock;
        m_kText_Lock.text = m_kSkillInfo.IsLock ? "已保护" : "未保护";
        // Number of owned skill items over the helper's maximum.
        m_kText_Ownerskill.text = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.SkillItemMap.Count.ToString() + "/" + SkillItemsHelper.m_iMaxSkillList.ToString();

        m_kText_Level.text = string.Format("等级:<color=#a0d6ff>{0}</color>", m_kSkillInfo.Level);

        //星级刷新显示
        for (Int32 i = 0; i < m_kPanel_StarFg.transform.childCount; i++)
        {
            // Star i is filled when i < Stage, so stage 2 fills the first two stars.
            m_kPanel_StarFg.transform.GetChild(i).GetChild(0).gameObject.SetActive(i < m_kSkillInfo.Stage); 
        }
        //是否为最大等级
        Int32 iMaxLevel = Config_SkillLevelUp.Instance.m_kAllObject.Count;
        // The max level is the number of level-up config rows; at that level, the level-up button
        // and exp text are hidden.
        m_kButton_LevelUp.gameObject.SetActive(m_kSkillInfo.Level != iMaxLevel); 
        m_kText_LevelExpNeed.transform.gameObject.SetActive(m_kSkillInfo.Level != iMaxLevel);
        //是否最大星级
        m_kButton_StageUp.gameObject.SetActive(m_kSkillInfo.Stage != 5);
        Config_SkillLevelUp_Object kNeedExpConfig = Config_SkillLevelUp.Instance.Get(m_kSkillInfo.Level);
        // With no config row for the current level, the previous exp text is left as it was.
        if (kNeedExpConfig == null) 
        {
            return;
        }
        m_kText_LevelExpNeed.text = kNeedExpConfig.iMaxExp.ToString();
    }    

    /// <summary>
    /// Groups the server list by ConfigID and returns 1 when another copy of the shown card can be
    /// absorbed. It returns 0 when there is no card or list, when the card is the only copy, or
    /// when it is already at max stage. For example, with max 5 and the card at stage 2, a copy at
    /// stage 2 gives 2 + 2 + 1 = 5, which is allowed, while a copy at stage 3 gives 6, which is
    /// not.
    /// </summary>
    public Int32 CheckCanStageUp()
    {
        if (m_kSkillInfo == null)
        {
            return 0;
        }
        if (m_kCurrentDisSkillList == null) 
        {
            return 0;
        }
        Dictionary<Int32, List<ST_ROLE_SKILL_ITEM>> kCurrentDisSkillConfigIDMap = new Dictionary<Int32, List<ST_ROLE_SKILL_ITEM>>();
        for (Int32 i = 0; i < m_kCurrentDisSkillList.Count; i++)
        {
            if (!kCurrentDisSkillConfigIDMap.ContainsKey(m_kCurrentDisSkillList[i].ConfigID))
            {
                kCurrentDisSkillConfigIDMap[m_kCurrentDisSkillList[i].ConfigID] = new List<ST_ROLE_SKILL_ITEM>();
            }
            kCurrentDisSkillConfigIDMap[m_kCurrentDisSkillList[i].ConfigID].Add(m_kCurrentDisSkillList[i]);
        }
        //地图为空直接返回
        if (kCurrentDisSkillConfigIDMap.Count == 0)
        {
            return 0;
        }
        //是否有同名武学
        if (!kCurrentDisSkillConfigIDMap.ContainsKey(m_kSkillInfo.ConfigID))
        {
            return 0;
        }
        if (kCurrentDisSkillConfigIDMap[m_kSkillInfo.ConfigID].Count == 1)
        {
            return 0;
        }
        //是否最大星级
        if (m_kSkillInfo.Stage >= SkillItemsHelper.m_iSkillMaxStage)
        {
            return 0;
        }
        //判断是不是最大星级以及能否吞噬
        for (int i = 0; i < kCurrentDisSkillConfigIDMap[m_kSkillInfo.ConfigID].Count; i++)
        {
            var kTmpSkill = kCurrentDisSkillConfigIDMap[m_kSkillInfo.ConfigID][i];
            if (kTmpSkill.LogicID != m_kSkillInfo.LogicID && m_kSkillInfo.Stage + kTmpSkill.Stage + 1 <= SkillItemsHelper.m_iSkillMaxStage)
            {
                // Switched on as a side effect of the check; the null-conditional skips it when
                // the object is absent.
                m_kRcScript.Get("FX_UI_Guide_Mark")?.SetActive(true);
                return 1;
            }
        }
        return 0;
    }

    public override void Update(float dt)
    {
    }

    public override void End()
    {
        //武学等级按键
        for (Int32 i = 0; i < m_kLevelButtonList.Count; i++) 
        {
            // The level-button lambdas cannot be removed by reference, so all listeners are
            // cleared; clearing the list also lets a later Start rebuild it.
            m_kLevelButtonList[i].GetComponent<Button>().onClick.RemoveAllListeners();
        }
        m_kLevelButtonList.Clear();

        m_kButton_Return.GetComponent<Button>().onClick.RemoveAllListeners();
        //上一个按键
        m_kRcScript.Get("Button_Last").GetComponent<Button>().onClick.RemoveAllListeners();
        //下一个按键
        m_kRcScript.Get("Button_Next").GetComponent<Button>().onClick.RemoveAllListeners();
        //升级按键
        m_kButton_LevelUp.onClick.RemoveListener(onClickButton_ReqLevelUp);
        //突破按键
        m_kButton_StageUp.onClick.RemoveListener(onClickButton_ReqStageUp);

        m_kToggle_Lock.onValueChanged.RemoveListener(onValueChangedToggle_LockSkillItem);

        EventLib.RemoveListener<long, int, int>(SkillItemsHelper_Event.SkillLevelUp, onEventCallBack_SkillLevelUp);
        EventLib.RemoveListener<long, int>(SkillItemsHelper_Event.SkillStageUp, onEventCallBack_SkillStageUp);    
        AssetDirtyManager.Instance.RemoveListener_DirtyMark(m_kRcScript.Get("Button_StageUp"));

        // The pieces sub-panel created in Start is ended together with this one.
        m_kUISub_Common_SkillPieces.End();
    }
}
