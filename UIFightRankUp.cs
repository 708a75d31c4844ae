/*
 * Shows a rank-up notice after a fight when the player's score-race big level went up. The Action
 * overload does the work. It finds the player's reward for their finishing rank and compares the
 * rank object for the current score with the one for the score before this fight's gain. It then
 * either completes at once or shows the new rank and waits for a click on the panel. Each
 * completing path runs the callback and then ends the panel.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class UIFightRankUp : UIBase
{
    private Action m_kOnComplete;

    /// <summary>
    /// Does only the base setup; the content is filled by the Action overload.
    /// </summary>
    public override void Start(params object[] p)
    {
        m_kOpenAudioName = "";
        base.Start(p);
    }

    public void Start(Action onActionCallBack_CheckFightRankUp)
    {
        m_kOnComplete = onActionCallBack_CheckFightRankUp;
        FightInstance kStruct = FightManager.Instance.m_kFightInstance;
        FightRoleItem fightRoleItem = FightManager.Instance.GetFightRoleItem(UserManager.Instance.RoleLogicID);
        if (fightRoleItem == null)
        {
            m_kOnComplete();
            End();
            return;
        }
        Config_BattleFields_Object config_BattleFields_Object = Config_BattleFields.Instance.Get(kStruct.m_iBattleID);
        if (config_BattleFields_Object == null)
        {
            Common.LoggerLib.Error($"配置缺失 Config_BattleFields:{kStruct.m_iBattleID}");
            return;
        }
        // Guards the index below: a rank larger than the reward list length would read past its
        // end.
        if (config_BattleFields_Object.kRankRewardList.Count < fightRoleItem.m_iRank)
        {
            Common.LoggerLib.Error($"配置错误 Config_BattleFields:{kStruct.m_iBattleID}奖励长度小于最大人数");
            return;
        }
        int key = config_BattleFields_Object.kRankRewardList[fightRoleItem.m_iRank - 1];
        Config_FightReward_Object config_FightReward_Object = Config_FightReward.Instance.Get(key);
        if (config_FightReward_Object == null)
        {
            Common.LoggerLib.Error($"配置缺失 Config_FightReward{key}");
            return;
        }
        UserAsset m_kUserAsset = UserManager.Instance.m_kUserAsset;
        // Compares the current score with the score before this fight. With 1050 now and an
        // iRankScore of 60, the earlier score is 990.
        Config_ScoreRaceRank_Object config_ScoreRaceRank_Object = ScoreRaceHelper.CalScoreRaceRankObj(m_kUserAsset.m_kRoleDetailedData.ScoreRaceRankScore);
        Config_ScoreRaceRank_Object config_ScoreRaceRank_Object2 = ScoreRaceHelper.CalScoreRaceRankObj(m_kUserAsset.m_kRoleDetailedData.ScoreRaceRankScore - config_FightReward_Object.iRankScore);
        if (config_ScoreRaceRank_Object2 == null || config_ScoreRaceRank_Object == null)
        {
            m_kOnComplete();
            End();
        }
        else if (config_ScoreRaceRank_Object.iBigLevel <= config_ScoreRaceRank_Object2.iBigLevel)
        {
            m_kOnComplete();
            End();
        }
        else
        {
            // The big level went up, so it shows the new rank's icon and large name.
            Sprite imageSprite = UIManager.Instance.GetImageSprite(config_ScoreRaceRank_Object.kAccountIcon, "DynUI_Common");
            m_kRcScript.Get("Image_Rank").GetComponent<Image>().sprite = imageSprite;
            m_kRcScript.Get("Text_Rank").GetComponent<Text>().text = config_ScoreRaceRank_Object.kLargeName;
            // The whole panel acts as the button, and a click completes and closes it.
            m_kUIObject.GetComponent<Button>().onClick.AddListener(delegate
            {
                m_kOnComplete();
                End();
            });
        }
    }

    public override void End()
    {
        // Clears every listener on the panel button, including the one added in Start.
        m_kUIObject.GetComponent<Button>().onClick.RemoveAllListeners();
        base.End();
    }
}
