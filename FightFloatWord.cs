/*
 * Shows the local player's fight text while a fight runs, with all work triggered by global
 * events. Start sets m_bEnable and subscribes four handlers, and End unsubscribes them. The
 * constructor records once whether the game is in fight playback, and the round banner is shown
 * only outside playback. When an animation ends for the local role, the handler reads a fight
 * record and shows a win-streak banner and a win/lose logo. Float-word events for the local role
 * go to the tips log.
 */
using UnityEngine;

public class FightFloatWord
{
    #region 成员ALL
    public bool m_bEnable = false;
    private bool m_bGameStateFightPlayBack = false;
    #endregion

    #region FTime成员业务方法
    public FightFloatWord()
    {
        // This is read only at construction, so a later change of game state is not seen.
        m_bGameStateFightPlayBack = GameManager.Instance.m_kGameState is GameStateFightPlayBack;
    }

    public void Start()
    {
        m_bEnable = true;
        Common.EventLib.AddListener<int>(FightEvent.ReadlyState, onEventCallbackReadlyState);
        Common.EventLib.AddListener<long>(FightEvent.FinishState, onEventCallbackFightFinish);
        Common.EventLib.AddListener<long>(FightAnimManager_Event.AnimEnd, onEventCallbackFightAnimEnd);
        Common.EventLib.AddListener<long, string>(FightEvent.FightFloatWord, onEventCallbackFightFloatWord);
    }

    /// <summary>
    /// m_bEnable stays true here. Unsubscribing is what stops the handlers.
    /// </summary>
    public void End()
    {
        Common.EventLib.RemoveListener<int>(FightEvent.ReadlyState, onEventCallbackReadlyState);
        Common.EventLib.RemoveListener<long>(FightEvent.FinishState, onEventCallbackFightFinish);
        Common.EventLib.RemoveListener<long>(FightAnimManager_Event.AnimEnd, onEventCallbackFightAnimEnd);
        Common.EventLib.RemoveListener<long, string>(FightEvent.FightFloatWord, onEventCallbackFightFloatWord);
    }

    public void Update(float dt)
    {

    }

    /// <summary>
    /// 进入准备状态
    /// </summary>
    private void onEventCallbackReadlyState(int fightRound)
    {
        if (!m_bEnable)
            return;

        //回放不会触发
        if (!m_bGameStateFightPlayBack)
        {
            var szRoundCn = UILib.NumberToChinese(fightRound);
            // The round number is passed through UILib.NumberToChinese and wrapped as 第…轮.
            UIManager.Instance.CreateUI<UIFightRoundFloatWord>(UI_LAYOUT.Tip, "第" + szRoundCn + "轮");
        }
    }

    /// <summary>
    /// 动画播放完成
    /// </summary>
    private void onEventCallbackFightAnimEnd(long iRoleID)
    {
        if (!m_bEnable)
            return;

        // Results from other roles' animations are ignored.
        if (iRoleID != UserManager.Instance.RoleLogicID)
            return;


        var kMRRecordItem = FightManager.Instance.m_kFightRecord.GetFightRecordItem(int.MaxValue);
        var recordItem = kMRRecordItem.GetFightRecordRoleItem(iRoleID);
        if (recordItem == null)
            return;

        if (recordItem.m_kResultState == FIGHT_RESULT_STATE.Win)
        {
            var iWin = recordItem.m_iWinningStreak;
            // The streak banner shows only at exactly 3, 5 or 10 wins. A streak of 4 or 6 gets no
            // banner.
            if (iWin == 10 || iWin == 5 || iWin == 3)
            {
                UIManager.Instance.CreateUI<UIFightWinsFloatWord>(UI_LAYOUT.Tip, iWin);
            }
        }

        // The logo is shown for every result, and its flag is true only for Win.
        UIManager.Instance.CreateUI<UIFightReportLogo>(UI_LAYOUT.Tip, recordItem.m_kResultState == FIGHT_RESULT_STATE.Win);
    }

    /// <summary>
    /// 战斗结束
    /// </summary>
    private void onEventCallbackFightFinish(long iWinRoldLogicID)
    {
        // Beyond the guard, this handler does nothing.
        if (!m_bEnable)
            return;
    }

    /// <summary>
    /// 飘字
    /// </summary>
    private void onEventCallbackFightFloatWord(long iRoleID, string kContent)
    {
        if (!m_bEnable)
            return;

        //角色必须是玩家
        if (iRoleID != UserManager.Instance.RoleLogicID)
            return;

        // The text is passed on unchanged.
        LogTipsManager.Instance.AddTipsContent(kContent);
    }
    #endregion
}
