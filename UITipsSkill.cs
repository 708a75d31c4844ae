/*
 * Shows a popup card for one skill at a given star, stage and level, filling its icons, texts,
 * stars and attribute numbers from the skill, sect, way and skill-attribute config tables. Start
 * reads its arguments, subscribes to touch and five-element events, fills the fixed parts and then
 * calls SetMainWuXingInfo. Each five-element event calls SetMainWuXingInfo again to rescale the
 * element icons and recompute the attack and defense numbers. Buttons on the card open child tips,
 * and touch-down and touch-up events decide whether the card closes. End removes every listener
 * Start added and announces the close under the class name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using Google.Protobuf.Collections;
using UnityEngine;
using UnityEngine.UI;

public class UITipsSkill : UIBase
{
    /// <summary>
    /// Parent object the card is attached to; the detail, description, sect and way tips opened
    /// from its buttons are created under the same parent.
    /// </summary>
    private GameObject m_kPar;

    /// <summary>
    /// Skill identity copied from the Start arguments; the star level indexes iStarAttribute as
    /// star minus one, so it must be at least 1 and within that array.
    /// </summary>
    private int m_iConfigId;
    private int m_iStarLevel;
    private int m_iSkillStage;
    private int m_iSkillLevel;

    /// <summary>
    /// Role handed to the sect and way tips; when Start gets only five arguments it falls back to
    /// the fight UI's selected role at open time.
    /// </summary>
    private long m_iRoleLogicID;

    /// <summary>
    /// Set on a touch-down over the element selector so that the following touch-up does not close
    /// the card; cleared by that touch-up or by the next touch-down.
    /// </summary>
    private bool m_bNotMark;

    /// <summary>
    /// Expects p[0] as the parent GameObject, p[1] to p[4] as boxed ints (config id, star level,
    /// stage, level) and optionally p[5] as a boxed long; a boxed int in p[5] would throw on the
    /// unboxing cast.
    /// </summary>
    public override void Start(params object[] p)
    {
        m_kOpenAudioName = AudioDefine.Yinxiao_wugong2;
        m_kCloseAudioName = AudioDefine.Yinxiao_ui04_1;
        base.Start(p);
        m_kPar = (GameObject) p[0];
        m_iConfigId = (int) p[1];
        m_iStarLevel = (int) p[2];
        m_iSkillStage = (int) p[3];
        m_iSkillLevel = (int) p[4];
        if(p.Length>5)
        {
            m_iRoleLogicID = (long)p[5];
        }
        else
        {
            m_iRoleLogicID = UIFight.m_iSelectedRolelogicID;
        }

        EventLib.AddListener<List<string>>(UIManager_Event.TouchInput_Up, onEventCallback_TouchInput_Up);
        EventLib.AddListener<List<string>>(UIManager_Event.TouchInput_Down, onEventCallback_TouchInput_Down);
        EventLib.AddListener<long, int>(FightEvent.SwitchWuXing, onEventCallbackSwitchWuXing);
        EventLib.AddListener<int,int>(UIJiangHuAuraField_Event.TeamWuXingChange, onEventCallback_TeamWuXingChange);
        // Passing false keeps the card's local layout values instead of preserving its world
        // position under the new parent.
        m_kUIObject.transform.SetParent(m_kPar.transform, false);

        var config = Config_Skill.Instance.Get(m_iConfigId);
        m_kRcScript.Get("Image_WuXing").GetComponent<Image>().sprite =
            UIManager.Instance.GetImageSprite("pic_skilltype_" + config.kSkillType, "DynUI_Utility");
        m_kRcScript.Get("Image_SkillIcon").GetComponent<Image>().sprite =
            UIManager.Instance.GetImageSprite(config.kSmallModel + "_Level" + m_iStarLevel, "DynUI_Utility");
        m_kRcScript.Get("Text_SkillName").GetComponent<Text>().text = config.kName;
        m_kRcScript.Get("Text_SkillName").GetComponent<Text>().color = UILib.GetCorlorById(config.iQuality);
        m_kRcScript.Get("Text_SkillDis").GetComponent<Text>().text = config.kDescribe;
        var panelStar = m_kRcScript.Get("Panel_Star").transform;
        // Lights the mark under each star child whose index is below the stage; for example, stage
        // 3 with five star children shows the first three marks and hides the last two.
        for (var i = 0; i < panelStar.childCount; i++)
        {
            panelStar.GetChild(i).GetChild(0).gameObject.SetActive(i < m_iSkillStage);
        }

        // The level number is followed by a suffix character drawn at size 40, so level 12 renders
        // as a large 12 with a smaller suffix.
        m_kRcScript.Get("Text_Level").GetComponent<Text>().text = string.Format("{0}<size=40>级</size>", m_iSkillLevel);

        var config_Sects_Object = Config_Sects.Instance.Get(config.iSect);
        m_kRcScript.Get("Button_SectIcon").GetComponent<Image>().sprite =
            UIManager.Instance.GetImageSprite(config_Sects_Object.kFateIcon, "DynUI_Utility");
        m_kRcScript.Get("Button_SectIcon").GetComponent<Button>().onClick.AddListener(onClickButton_SectIcon);
        m_kRcScript.Get("Text_SectName").GetComponent<Text>().text = config_Sects_Object.kName;
        m_kRcScript.Get("Text_SectNickName").GetComponent<Text>().text = config_Sects_Object.kNickName;
        var config_Ways_Object = Config_Ways.Instance.Get(config.iWay);
        m_kRcScript.Get("Button_WayIcon").GetComponent<Image>().sprite =
            UIManager.Instance.GetImageSprite(config_Ways_Object.kFateIcon, "DynUI_Utility");
        m_kRcScript.Get("Button_WayIcon").GetComponent<Button>().onClick.AddListener(onClickButton_WayIcon);
        m_kRcScript.Get("Text_WayName").GetComponent<Text>().text = config_Ways_Object.kName;
        m_kRcScript.Get("Text_WayNickName").GetComponent<Text>().text = config_Ways_Object.kNickName;

        m_kRcScript.Get("Button_DetailData").GetComponent<Button>().onClick.AddListener(onClickButton_DetailData);
        m_kRcScript.Get("Button_SkillDis").GetComponent<Button>().onClick.AddListener(onClickButton_SkillDis);
        m_kRcScript.Get("Button_SkillRecommend ").GetComponent<Button>().onClick.AddListener(onClickButton_SkillRecommend);
        //通用的点击关闭，之后的UI需要注意加到这个列表里，不然点击某个关闭
        EventLib.Broadcast(UIManager_Event.Creator_OneTipsUI, new object[] {this.GetType().Name});

        // Starts with no element chosen, so the values use whatever multiplier FightRoleSkillItem
        // returns for None.
        SetMainWuXingInfo(WuXingType.None);
    }

    void onClickButton_SkillRecommend()
    {
        UIManager.Instance.CreateSingleUI<UITipsSkillRecommend>(UI_LAYOUT.Tip, m_iConfigId);
    }

    /// <summary>
    /// The config id argument is ignored; any team element change refreshes this card.
    /// </summary>
    void onEventCallback_TeamWuXingChange(int configID, int iWuXing)
    {
        SetMainWuXingInfo((WuXingType)iWuXing);
    }

    void onEventCallbackSwitchWuXing(long iRoleID,int iWuXing)
    {
        // Only events for the role currently selected in the fight UI, read when the event
        // arrives, refresh the card.
        if(iRoleID!=UIFight.m_iSelectedRolelogicID)
        {
            return;
        }
        SetMainWuXingInfo((WuXingType)iWuXing);
    }

    /// <summary>
    /// Child i of Panel_WuXing stands for WuXingType i+1. The matching icon gets scale 1.5 and
    /// white, and the rest get scale 1 and the fixed hex tint, so a type that none of the casts
    /// produce leaves all five at normal size.
    /// </summary>
    public void SetMainWuXingInfo(WuXingType wuXingType)
    {
        for (int i = 0; i < 5; i++)
        {
            Image compont = m_kRcScript.Get("Panel_WuXing").transform.GetChild(i).GetComponent<Image>();
            WuXingType current = (WuXingType)(i + 1);
            compont.transform.localScale = current == wuXingType ? Vector3.one * 1.5f : Vector3.one;
            compont.color = current == wuXingType ? Color.white : UILib.HexToColor("858585");
        }

        // Star level picks the attribute row: star 1 reads index 0, star 3 reads index 2.
        var skillId = Config_Skill.Instance.Get(m_iConfigId).iStarAttribute[m_iStarLevel-1];
        var config_SkillAttribute_Object = Config_SkillAttribute.Instance.Get(skillId);
        // The element multiplier scales only the two attack and two defense values; speed and HP
        // below are shown unscaled.
        var per = FightRoleSkillItem.GetWuXingPer(config_SkillAttribute_Object, wuXingType);

        // Worked example: base 100, stage increment 10 and level increment 3 at stage 2 and level
        // 5 give 135; with a multiplier of 1.2 that is 162, printed with no decimals by the f0
        // format.
        var value = GetValue(config_SkillAttribute_Object.iInternalAttack, config_SkillAttribute_Object.iStageInternalAttack, config_SkillAttribute_Object.iLevelInternalAttack) * per;
        m_kRcScript.Get("Text_NeiPu").GetComponent<Text>().text = value.ToString("f0");
        // Attack rows are hidden when the value is zero or less, which covers any attribute whose
        // base is not positive; the defense rows stay visible and show 0.
        m_kRcScript.Get("Text_NeiPu").transform.parent.gameObject.SetActive(value > 0);

        value = GetValue(config_SkillAttribute_Object.iExternalAttack, config_SkillAttribute_Object.iStageExternalAttack, config_SkillAttribute_Object.iLevelExternalAttack) * per;
        m_kRcScript.Get("Text_ZhaoPu").GetComponent<Text>().text = value.ToString("f0");
        m_kRcScript.Get("Text_ZhaoPu").transform.parent.gameObject.SetActive(value > 0);
        value = GetValue(config_SkillAttribute_Object.iExternalDefense, config_SkillAttribute_Object.iStageExternalDefense, config_SkillAttribute_Object.iLevelExternalDefense) * per;
        m_kRcScript.Get("Text_ZhaoFang").GetComponent<Text>().text = value.ToString("f0");

        value = GetValue(config_SkillAttribute_Object.iInternalDefense, config_SkillAttribute_Object.iStageInternalDefense, config_SkillAttribute_Object.iLevelInternalDefense) * per;
        m_kRcScript.Get("Text_NeiFang").GetComponent<Text>().text = value.ToString("f0");

        value = GetValue(config_SkillAttribute_Object.iReleaseSpeed, config_SkillAttribute_Object.iStageReleaseSpeed, config_SkillAttribute_Object.iLevelReleaseSpeed);
        m_kRcScript.Get("Text_SuDu").GetComponent<Text>().text = value.ToString("f0");

        value = GetValue(config_SkillAttribute_Object.iMaxHP, config_SkillAttribute_Object.iStageMaxHP, config_SkillAttribute_Object.iLevelMaxHP);
        m_kRcScript.Get("Text_QiLiang").GetComponent<Text>().text = value.ToString("f0");

        //五行标记
        var children = m_kRcScript.Get("Panel_Mark").GetComponentsInChildren<Image>();
        // One mark sprite is set per entry in kWuXingInfos, numbered from 1, into the Panel_Mark
        // images in hierarchy order.
        for (int i = 0; i < config_SkillAttribute_Object.kWuXingInfos.Count; i++)
        {
            children[i].sprite = UILib.GetWuXingMarkSprite(m_iConfigId, i + 1);
        }
    }

    /// <summary>
    /// Linear growth of one attribute: base plus stage times its stage increment plus level times
    /// its level increment. A base of zero or below returns 0 whatever the increments are, so an
    /// attribute the skill lacks never picks up growth.
    /// </summary>
    float GetValue(float ibase, float istageIncre, float levelIncre)
    {
        if (ibase <= 0)
        {
            return 0;
        }
        var stage = m_iSkillStage;
        var level = m_iSkillLevel;
        return ibase + stage * istageIncre + level * levelIncre;
    }

    public override void Update(float dt)
    {
    }

    private void onClickButton_WayIcon()
    {
        var config_skill = Config_Skill.Instance.Get(m_iConfigId);
        var item = UIManager.Instance.CreateUI<UITipsLianXie>(UI_LAYOUT.UiModule, m_kPar, config_skill.iWay, FIGHT_FATE_TYPE.WAY, m_iRoleLogicID);
        // The link tip is pinned to a fixed anchored position inside the shared parent; the sect
        // handler below uses the same position.
        item.m_kUIObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(571, 55.2f);
    }

    private void onClickButton_SectIcon()
    {
        var config_skill = Config_Skill.Instance.Get(m_iConfigId);
        var item = UIManager.Instance.CreateUI<UITipsLianXie>(UI_LAYOUT.UiModule, m_kPar, config_skill.iSect, FIGHT_FATE_TYPE.SECT, m_iRoleLogicID);
        item.m_kUIObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(571, 55.2f);
    }

    void onClickButton_DetailData()
    {
        // Opens the raw-number tip with the same four values and no element multiplier; that tip
        // closes itself on the next touch-down.
        UIManager.Instance.CreateUI<UITipsSkillData>(UI_LAYOUT.UiModule, m_kPar, m_iConfigId, m_iStarLevel, m_iSkillStage, m_iSkillLevel);
    }

    void onClickButton_SkillDis()
    {
        UIManager.Instance.CreateUI<UITipsSkillDis>(UI_LAYOUT.UiModule, m_kPar, m_iConfigId, m_iStarLevel);

    }

    /// <summary>
    /// A touch-down that hits no named UI closes the card at once. Otherwise the flag is recomputed
    /// on every press, so only a press on the current-element button or the element selection panel
    /// protects the next release.
    /// </summary>
    private void onEventCallback_TouchInput_Down(List<string> clickui)
    {
        if (clickui.Count == 0)
        {
            End();
            return;
        }

        m_bNotMark = false;
        if (clickui.Contains("Button_CurrentWuXing") || clickui.Contains("Panel_SelectWuXing"))
        {
            m_bNotMark = true;
        }
    }

    /// <summary>
    /// The card closes on release unless the hit list names this card, its info button, one of the
    /// related tips or panels, or the press was flagged on touch-down. The three checks before the
    /// flag return without clearing it, so a flagged press released over this card keeps the flag
    /// until the next touch-down resets it.
    /// </summary>
    private void onEventCallback_TouchInput_Up(List<string> clickui)
    {
        if (clickui.Contains("Button_Info"))
        {
            return;
        }

        if(clickui.Contains("UITipsSkill"))
        {
            return;
        }

        if(clickui.Contains("UITipsSkillRecommend"))
        {
            return;
        }

        if (m_bNotMark)
        {
            m_bNotMark = false;
            return;
        }

        if (clickui.Contains("UIFight_PlayerInfo_SkillInfo"))
        {
            return;
        }

        if (clickui.Contains("UISubAuraKongFu"))
        {
            return;
        }

        if (clickui.Contains("UITipsLianXie"))
        {
            return;
        }

        End();
    }

    public override void End()
    {
        // Announces the close with the same class name that Start broadcast on open, then detaches
        // every event and button listener Start added before handing over to base.End.
        EventLib.Broadcast(UIManager_Event.Close_OneTipsUI, new object[] { this.GetType().Name });
        EventLib.RemoveListener<int, int>(UIJiangHuAuraField_Event.TeamWuXingChange, onEventCallback_TeamWuXingChange);
        m_kRcScript.Get("Button_DetailData").GetComponent<Button>().onClick.RemoveListener(onClickButton_DetailData);
        m_kRcScript.Get("Button_SkillDis").GetComponent<Button>().onClick.RemoveListener(onClickButton_SkillDis);
        m_kRcScript.Get("Button_SectIcon").GetComponent<Button>().onClick.RemoveListener(onClickButton_SectIcon);
        m_kRcScript.Get("Button_WayIcon").GetComponent<Button>().onClick.RemoveListener(onClickButton_WayIcon);
        m_kRcScript.Get("Button_SkillRecommend ").GetComponent<Button>().onClick.RemoveListener(onClickButton_SkillRecommend);
        EventLib.RemoveListener<List<string>>(UIManager_Event.TouchInput_Up, onEventCallback_TouchInput_Up);
        EventLib.RemoveListener<List<string>>(UIManager_Event.TouchInput_Down, onEventCallback_TouchInput_Down);
        EventLib.RemoveListener<long, int>(FightEvent.SwitchWuXing, onEventCallbackSwitchWuXing);
        base.End();
    }
}
