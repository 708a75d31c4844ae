/*
 * Fills one player card in the results list: name, head icon and frame, level with an animated
 * experience bar, skill count, coins and a rank badge. Start takes the parent panel and the
 * player's fight record from p[0] and p[1], attaches the card, wires the info button and calls
 * RefreshAll. For players whose placing is settled, RefreshAll adds the battle's rank-reward
 * experience to the record and animates any level-up.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 玩家头像控件
/// </summary>
public class UISubPlayerFightAccount_Left : UISubBase
{
    /// <summary>
    /// 玩家头像背景
    /// </summary>
    private GameObject m_kPanel_PlayerTitle;
    /// <summary>
    /// 玩家战斗数据
    /// </summary>
    private PlayerFightHistoryAdapter m_kPlayerRecordInfo;
    private Button m_kButton_PlayerInfo;

    /// <summary>
    /// 战斗id
    /// </summary>
    private int m_iBattleId;

    /// <summary>
    /// The battle id selects the Config_BattleFields entry whose rank reward list supplies the
    /// experience reward.
    /// </summary>
    public UISubPlayerFightAccount_Left(int iBattleId)
    {
        m_iBattleId = iBattleId;
    }

    /// <summary>
    /// 初始化
    /// </summary>
    public override void Start(params object[] p)
    {
        base.Start(p);
        m_kPanel_PlayerTitle = (GameObject)p[0];
        m_kPlayerRecordInfo = (PlayerFightHistoryAdapter)p[1];
        // Passing worldPositionStays as false keeps the prefab's local layout under the panel.
        this.m_kUIObject.transform.SetParent(m_kPanel_PlayerTitle.transform, false);
        m_kButton_PlayerInfo = m_kRcScript.Get("Button_PlayerInfo").GetComponent<Button>();
        m_kButton_PlayerInfo.onClick.AddListener(onClickButton_PlayerInfo);
        RefreshAll();
    }

    /// <summary>
    /// 参战记录玩家点击出菜单
    /// </summary>
    private void onClickButton_PlayerInfo()
    {
        // Logic ids below this threshold open no menu. For any other id, the chat mini menu opens
        // from the info button with the role's logic id.
        if (m_kPlayerRecordInfo.m_iLogicID < 10000000L)  return;
        object[] kdata = new object[]
        {
            m_kButton_PlayerInfo.gameObject,
            m_kPlayerRecordInfo.m_iLogicID,
            0L,
            UITips_Common_MiniMenu.MiniMenu_Type.UI_Chat
        };
        UIManager.Instance.CreateUI<UITips_Common_MiniMenu>(UI_LAYOUT.Tip, kdata);
    }

    /// <summary>
    /// 初始化动态数据
    /// </summary>
    public void RefreshAll()
    {
        m_kRcScript.Get("Text_PlayerName").GetComponent<Text>().text = m_kPlayerRecordInfo.m_kName;
        Sprite ksprite = null;

        //玩家头像
        string asset = Config_PlayerCharacterAsset_HeadIcon.Instance.Get(m_kPlayerRecordInfo.m_iHeadIconID)?.kAssetName;
        // A missing icon or frame config leaves the prefab's sprite in place.
        if (asset != null)
        {
            ksprite = UIManager.Instance.GetImageSprite(asset, "DynUI_PlayerPic");
            m_kRcScript.Get("Image_PlayerIcon").GetComponent<Image>().sprite = ksprite;
        }
        //玩家框
        asset = Config_PlayerCharacterAsset_Frame.Instance.Get(m_kPlayerRecordInfo.m_iFrameID)?.kAssetName;
        if (asset != null)
        {
            ksprite = UIManager.Instance.GetImageSprite(asset, "DynUI_PlayerPic");
            m_kRcScript.Get("Image_PlayerFrame").GetComponent<Image>().sprite = ksprite;
        }

        var kText_PlayerLevel = m_kRcScript.Get("Text_PlayerLevel").GetComponent<Text>();
        kText_PlayerLevel.text = m_kPlayerRecordInfo.m_iRoleLevel.ToString();
        // 经验条
        var kImage_FG_Exp = m_kRcScript.Get("Image_FG_Exp").GetComponent<Image>();
        Config_PlayerCharacterLevel_Object config_Level = Config_PlayerCharacterLevel.Instance.Get(m_kPlayerRecordInfo.m_iRoleLevel);
        if (config_Level != null)
        {
            //获取积分变化
            Config_BattleFields_Object kBattleFieldObject = Config_BattleFields.Instance.Get(m_iBattleId);
            // Either early return below leaves the skill count, coins and ranking unset on the
            // card.
            if (kBattleFieldObject == null)
            {
                Common.LoggerLib.Error($"配置缺失 Config_BattleFields_Object{m_iBattleId}");
                return;
            }
            if (m_kPlayerRecordInfo.m_iRank > kBattleFieldObject.kRankRewardList.Count)
            {
                Common.LoggerLib.Error($"配置错误 Config_BattleFields_Object{m_iBattleId} kBattleFieldObject.kRankRewardList.Count");
                return;
            }
            // The reward list is indexed by rank minus one, so rank 1 reads the first entry.
            Config_FightReward_Object kReward = Config_FightReward.Instance.Get(kBattleFieldObject.kRankRewardList[m_kPlayerRecordInfo.m_iRank - 1]);
            float fCurrent = (float)m_kPlayerRecordInfo.m_iRoleExp / (float)config_Level.iMaxExp;
            kImage_FG_Exp.fillAmount = (float)m_kPlayerRecordInfo.m_iRoleExp / (float)config_Level.iMaxExp;
            //死完当输家
            if (m_kPlayerRecordInfo.m_iCurrentHP <= 0 || m_kPlayerRecordInfo.m_iRank == 1)
            {
                m_kPlayerRecordInfo.m_iRoleExp += kReward.iExp;
                if (m_kPlayerRecordInfo.m_iRoleExp > config_Level.iMaxExp)
                {
                    m_kPlayerRecordInfo.m_iRoleExp -= config_Level.iMaxExp;
                    m_kPlayerRecordInfo.m_iRoleLevel++;
                    config_Level = Config_PlayerCharacterLevel.Instance.Get(m_kPlayerRecordInfo.m_iRoleLevel);
                    // With no config for the new level, the bar only fills to 1 and the level text
                    // keeps its old value.
                    if (config_Level == null)
                    {
                        kImage_FG_Exp.DOFillAmount(1, 0.4f);
                    }
                    else
                    {
                        fCurrent = (float)m_kPlayerRecordInfo.m_iRoleExp / (float)config_Level.iMaxExp;
                        kImage_FG_Exp.DOFillAmount(1, 0.4f).onComplete = () =>
                        {
                            kText_PlayerLevel.text = m_kPlayerRecordInfo.m_iRoleLevel.ToString();
                            kImage_FG_Exp.fillAmount = 0;
                            kImage_FG_Exp.DOFillAmount(fCurrent, 0.4f);
                        };
                    }
                }
                else
                {
                    fCurrent = (float)m_kPlayerRecordInfo.m_iRoleExp / (float)config_Level.iMaxExp;
                    kImage_FG_Exp.DOFillAmount(fCurrent, 0.4f);
                }
            }
        }
        else
        {
            //满级状态
            kImage_FG_Exp.fillAmount = 1f;
        }
        //技能数量
        m_kRcScript.Get("Text_Count").GetComponent<Text>().text = m_kPlayerRecordInfo.m_kRoleSkillRecordInfo.m_kLineUpSkillItemList.Count.ToString();
        //金币
        m_kRcScript.Get("Text_Money").GetComponent<Text>().text = m_kPlayerRecordInfo.m_iCoin.ToString();
        //排行榜
        string ranking = m_kPlayerRecordInfo.m_iRank.ToString();

        // A living player other than the one in first place has no final place yet, so "?" is
        // shown; the string compare against "1" matches rank 1.
        if (m_kPlayerRecordInfo.m_iCurrentHP > 0 && ranking != "1")
        {
            ranking = "?";
        }

        GameObject kImageRankingOBJ = m_kRcScript.Get("Image_Ranking");
        GameObject kTextRankingOBJ = m_kRcScript.Get("Text_Ranking");
        kImageRankingOBJ.SetActive(false);
        kTextRankingOBJ.SetActive(false);
        // Ranks 1 to 3 use sprites named rankNum1 to rankNum3; anything else, including "?", goes
        // to the text label.
        if (ranking == "1" || ranking == "2" || ranking=="3")
        {
            kImageRankingOBJ.SetActive(true);
            kImageRankingOBJ.GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite("rankNum" + ranking, "DynUI_Utility");
        }
        else
        {
            m_kRcScript.Get("Text_Ranking").SetActive(true);
            m_kRcScript.Get("Text_Ranking").GetComponent<Text>().text = ranking;
        }
    }

	public override void Update(float dt)
    {
        base.Update(dt);
    }

    /// <summary>
    /// 组件卸载
    /// </summary>
    public override void End()
    {
        m_kButton_PlayerInfo.onClick.RemoveListener(onClickButton_PlayerInfo);
        base.End();
    }

}
