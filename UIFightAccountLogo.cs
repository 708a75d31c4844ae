/*
 * Shows the end-of-fight result banner for the local player. Start reads the player's finishing
 * rank and the battle's reward table. It then picks the background music, fills in the rank image,
 * score, experience and an optional asset reward, and plays the animation. After two seconds
 * Update fires m_kOnComplete and closes the banner. When the player has no fight entry, both
 * happen at once inside Start.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class UIFightAccountLogo : UIBase
{
    /// <summary>
    /// Fired on completion; a listener added after Start misses the immediate firing that happens
    /// when the player has no fight entry.
    /// </summary>
    public UnityEvent m_kOnComplete = new UnityEvent();

    private float m_iActionTime;

    public override void Start(params object[] p)
    {
        m_kOpenAudioName = "";
        base.Start(p);
        m_iActionTime = 2f;
        Animation component = m_kRcScript.Get("UIFightAccountLogo").GetComponent<Animation>();
        FightRoleItem fightRoleItem = FightManager.Instance.GetFightRoleItem(UserManager.Instance.RoleLogicID);
        if (fightRoleItem == null)
        {
            m_kOnComplete.Invoke();
            End();
            return;
        }
        Config_BattleFields_Object config_BattleFields_Object = Config_BattleFields.Instance.Get(FightManager.Instance.m_kFightInstance.m_iBattleID);
        // A missing battle config logs and returns, but the 2-second timer set above still fires
        // completion and closes in Update.
        if (config_BattleFields_Object == null)
        {
            Common.LoggerLib.Error($"配置缺失 Config_BattleFields_Object{FightManager.Instance.m_kFightInstance.m_iBattleID}");
            return;
        }
        // Uses integer half of the field size. With iRoleCount 8, ranks 1 to 4 get the first track
        // and rank 5 and below get the other; with 7, only ranks 1 to 3 get the first.
        if (config_BattleFields_Object.iRoleCount / 2 >= fightRoleItem.m_iRank)
        {
            AudioManager.Instance.PlayBKMusic("Yinyue_zhunbei2");
        }
        else
        {
            AudioManager.Instance.PlayBKMusic("Yinyue_lose");
        }
        // m_iRank is 1-based, so rank 1 reads reward list entry 0.
        Config_FightReward_Object config_FightReward_Object = Config_FightReward.Instance.Get(config_BattleFields_Object.kRankRewardList[fightRoleItem.m_iRank - 1]);
        GameObject gameObject = m_kRcScript.Get("Image_Num");
        gameObject.GetComponent<ChooseSourceImageComponent>().ChooseImageSourceSprite(gameObject.GetComponent<Image>(), fightRoleItem.m_iRank - 1);
        Config_ScoreRaceRank.Instance.Get(fightRoleItem.RoleRaceRank);
        // The format shows +30 for 30, -15 for -15 and 0 for zero.
        m_kRcScript.Get("Text_RankExpCount").GetComponent<Text>().text = $"{config_FightReward_Object.iRankScore:+#;-#;0}";
        m_kRcScript.Get("Text_PlayerExpCount").GetComponent<Text>().text = config_FightReward_Object.iExp.ToString();
        Image component2 = m_kRcScript.Get("Image_AssetsIcon").GetComponent<Image>();
        Text component3 = m_kRcScript.Get("Text_AssetsCount").GetComponent<Text>();
        // The asset reward is a pair: element 0 sets the icon and element 1 is the count shown.
        m_kRcScript.Get("Text_AwardAssets").SetActive(config_FightReward_Object.kAssetReward != null);
        if (config_FightReward_Object.kAssetReward != null)
        {
            UILib.SetAssetItemIcon(component2, config_FightReward_Object.kAssetReward[0]);
            component3.text = config_FightReward_Object.kAssetReward[1].ToString();
        }
        component.Play();
    }

    public override void Update(float dt)
    {
        m_iActionTime -= Time.deltaTime;
        if (m_iActionTime <= 0f)
        {
            m_kOnComplete.Invoke();
            End();
        }
    }

    public override void End()
    {
        base.End();
    }
}
