/*
 * Runs scripted tutorial steps inside a guide battle. Start records the battlefield ID and
 * subscribes to the ready-state and exit-fight events, and exiting the fight calls End, which
 * removes both listeners. When a round becomes ready, the handler waits until an aura field UI
 * exists. On round 1 it then asks the game server to pause the fight and opens a tutorial window
 * chosen by battlefield ID. CheckIsGuideBattleField only reads battlefield config and does not
 * depend on this state.
 */
using AutoGen;
using Common;
using UnityEngine;

/// <summary>
/// 战斗内的引导
/// </summary>
public class GuideFightManager
{
    private static GuideFightManager _instance;
    /// <summary>
    /// Holds DiffGuide until Start overwrites it with the real battle ID.
    /// </summary>
    private int m_kBattleFieldID = GuideFightConfig.DiffGuide;

    public static GuideFightManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new GuideFightManager();
            }
            return _instance;
        }
    }
    /// <summary>
    /// Each call adds both listeners again, so it should be paired with one End.
    /// </summary>
    public void Start(int battleID)
    {

        m_kBattleFieldID = battleID;
        EventLib.AddListener<int>(FightEvent.ReadlyState,onEventCall_ReadlyState);
        EventLib.AddListener<int>(FightEvent.ExitFight,onEventCallback_ExitFight);
    }

    public bool CheckIsGuideBattleField(int iBattleFieldID)
    {
        Config_BattleFields_Object kBattleData = Config_BattleFields.Instance.Get(iBattleFieldID);
        // A missing config entry is logged and treated as not a guide battle.
        if (kBattleData == null)
        {
            var strErrorInfo = string.Format("配置缺失 Config_BattleFields{0}", iBattleFieldID);
            LoggerLib.Error(strErrorInfo);
            return false;
        }
        if (kBattleData.iType == (int)FIGHT_TYPE.Guide)
        {
            return true;
        }
        return false;
    }

    // 退出引导模式
    public void End()
    {
        EventLib.RemoveListener<int>(FightEvent.ReadlyState, onEventCall_ReadlyState);
        EventLib.RemoveListener<int>(FightEvent.ExitFight, onEventCallback_ExitFight);
    }

    /// <param name="iBattleID"></param>
    private void onEventCallback_ExitFight(int iBattleID)
    {
        // Ends guide mode whatever battle ID the event carries.
        End();
    }
    private void onEventCall_ReadlyState(int iRound)
    {
        // Deferred because WaitWhile keeps waiting while GetSingleUI returns null for UIAuraField.
        UtilsLib.InvokeDelay(() =>
        {
            switch (iRound)
            {
                // 第一回合
                case 1:
                    {
                        // 暫停戰鬥
                        Client2GameServer_ReqPauseFight_Sender kSender = new Client2GameServer_ReqPauseFight_Sender();
                        // The pause is sent for any battlefield, even one that matches neither
                        // guide ID and so opens no window.
                        kSender.m_kMessage.IsPause = true;
                        kSender.Send(NetHelper.GetGameServerSession());
                        
                        // fight 1
                        if ( m_kBattleFieldID == GuideFightConfig.DiffGuide)
                        {
                            UIManager.Instance.CreateUI<UIGuide_Fight_01_PaySkill>();
                        }
                        else if ( m_kBattleFieldID == GuideFightConfig.SimpleGuide)
                        {
                            UIManager.Instance.CreateUI<UIGuide_SimpleFight_01_Welcome>();
                        }
                    }
                    break;
                // 第二回合
                case 2:
                    {
                    }
                    // Rounds 2 to 4 and any other round value do nothing.
                    break;
                // 第三回合
                case 3:
                    {

                    }
                    break;
                // 第四回合
                case 4:
                    {
                    }
                    break;
            }
        }, new WaitWhile(() => UIManager.Instance.GetSingleUI<UIAuraField>() == null));
    }
}
