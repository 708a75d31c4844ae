/*
 * Leads the player to where a task of a given type can be done. ExecuteGuide maps the TaskType to
 * a private guide routine. Each routine first moves the game to the main or Jianghu state if it is
 * elsewhere, then finds or opens a panel. It then either plays the "Fx_ui_zhiyin" effect over the
 * button to press or clicks a button on the player's behalf. The routines read UI panels through
 * UIManager straight after the state change, so each lookup expects its panel to exist once
 * ChangeGameState returns.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Runtime.CompilerServices;
using Protocol;
using Google.Protobuf;
using Google.Protobuf.Collections;
using Common;

public static class TaskGuidHelper
{
    /// <summary>
    /// Read afresh on every access, so each guide compares against the state at the moment of the
    /// call.
    /// </summary>
    private static GAME_STATE CurretnState => GameManager.Instance.m_kGameState.m_kCurrentState;

    /// <summary>
    /// 引导执行特定任务类型的操作。
    /// 根据传入的任务类型参数，调用相应的方法执行进程跳转。
    /// </summary>
    /// <param name="type">要执行的任务类型</param>
    public static void ExecuteGuide(TaskType type)
    {
        // break and return act the same here because nothing follows the switch. None and
        // LoginGame do nothing.
        switch (type)
        {
            case TaskType.None:
            case TaskType.LoginGame:
                break;
            case TaskType.MatchFight_StartFight:
            case TaskType.MatchFight_ComposeStarSkill:
            case TaskType.MatchFight_UseTargetFate_Level:
            case TaskType.MatchFight_UseTargetFate_FateId:
            case TaskType.MatchFight_WinTargetRank:
            case TaskType.MatchFight_UseTargetSkill:
                Guide_MatchFight();
                break;
            // Team fight points at the add-teammate button rather than the start button.
            case TaskType.MatchFight_TeamFight: 
                Guide_MatchTeamFight(); 
                break;
            case TaskType.SkillCardDrawLottery:
            case TaskType.SkillCardGet:
            case TaskType.SkillCardUnlockGet:
            case TaskType.SkillCardListUnlockGet:
                Guide_LotterySkill();
                break;
            case TaskType.SkillCardLevel:
            case TaskType.SkillCardUpdate:
            case TaskType.SkillCardStage:
                Guide_OwnerSkill();
                break;
            // Both resolve types open the same resolve panel.
            case TaskType.SkillCardResolveGet:
                Guide_ResolveSkill();
                break;
            case TaskType.SkillCardResolve:
                Guide_ResolveSkill();
                return;
            case TaskType.JiangHuAura:
                Guide_EnterJiangHuAura();
                break;
            // First-occupy tasks target a point whose IsOccupy is false; the other occupy and
            // challenge types below target one whose IsOccupy is true.
            case TaskType.JianghuOccupyFirst_Level:
            case TaskType.JianghuOccupyFirst_Point:
                Guide_EnterJiangHu(false);
                break;
            case TaskType.JianghuOccupy_Level:
            case TaskType.JianghuChallengeFirst_Level:
            case TaskType.JianghuChallengeFirst_Point:
            case TaskType.JianghuChallenge_Level:
            case TaskType.JianghuOccupy_Point:
            case TaskType.JianghuChallenge_Point:
                Guide_EnterJiangHu(true);
                break;
            // JianghuUseJiTui shares the aura-field guide.
            case TaskType.JianghuUseJiTui:
                Guide_EnterJiangHuAura();
                return;
            case TaskType.JianghuLordRewardGetSpeed:
            case TaskType.JianghuLordRewardGet:
            case TaskType.JianghuLordGet:
            case TaskType.JianghuOccupyScores:
                Guide_JiangHuLord();
                return;
            case TaskType.JianghuBugStrength:
                Guide_JiangBugStrength();
                return;
            case TaskType.CompleteJiangHuAdventure:
                Guide_JiangHuAdventure();
                return;
            case TaskType.JianghuBorrowSkillFight:
                Guide_JiangHuLeaseSkill(true);
                break;
            case TaskType.JianghuShowJiangHuSkill:
                Guide_JiangHuLeaseSkill(false);
                break;

            // Unmapped types only log a warning, so a new TaskType needs its own case here to get
            // a guide.
            default: LoggerLib.Warn($"{type} 未设置！"); break;
        }
    }

    //确保面前没有窗口，然后切换到主城，选择匹配赛然后引导点击开始
    private static void Guide_MatchFight()
    {
        if (CurretnState != GAME_STATE.Main)
        {
            GameManager.Instance.ChangeGameState(GAME_STATE.Main);
        }
        // TryClear is given the panel this guide then reads. UIMainMenu is fetched with
        // GetSingleUI, not created.
        UIManager.Instance.TryClear(nameof(UIMainMenu));

        var ui = UIManager.Instance.GetSingleUI<UIMainMenu>();
        // The start button is found by name through the menu's RC, so the name must match the
        // object in the panel.
        GameObject trans = ui.RC.Get("Button_Start");
        EffectManager.Instance.SpawnEffectHere("Fx_ui_zhiyin", trans.transform, 2, false);
    }

    private static void Guide_MatchTeamFight()
    {
        if (CurretnState != GAME_STATE.Main)
        {
            GameManager.Instance.ChangeGameState(GAME_STATE.Main);
        }
        UIManager.Instance.TryClear(nameof(UIMainMenu));

        var ui = UIManager.Instance.GetSingleUI<UIMainMenu>();
        GameObject trans = ui.RC.Get("Button_AddMate1");
        EffectManager.Instance.SpawnEffectHere("Fx_ui_zhiyin", trans.transform, 2, false);
    }

    private static void Guide_LotterySkill()
    {
        if (CurretnState != GAME_STATE.Main)
        {
            GameManager.Instance.ChangeGameState(GAME_STATE.Main);
        }
        // Both the menu and the lottery panel are named, so an already open lottery panel can be
        // reused on the next line.
        UIManager.Instance.TryClear(nameof(UIMainMenu), nameof(UIMainLotterySkill));

        //找到现有的UI界面，如果没有则新建
        var ui = UIManager.Instance.GetSingleUI<UIMainLotterySkill>() ?? UIManager.Instance.CreateSingleUI<UIMainLotterySkill>(UI_LAYOUT.Normal);
        // With no pools listed, the guide stops with no effect; otherwise it points at the first
        // pool.
        if (ui.m_kUILotterySkill_PoolList.Count == 0) { return; }

        EffectManager.Instance.SpawnEffectHere("Fx_ui_zhiyin", ui.m_kUILotterySkill_PoolList[0].GetObject().transform, 2, false);


    }

    private static void Guide_OwnerSkill()
    {
        if (CurretnState != GAME_STATE.Main)
        {
            GameManager.Instance.ChangeGameState(GAME_STATE.Main);
        }
        UIManager.Instance.TryClear(nameof(UIMainMenu));

        var ui = UIManager.Instance.GetSingleUI<UIMainMenu>();
        // Clicking the owner-skill button opens UIMainOwnerSkill through the button's own handler.
        // The GetSingleUI call below depends on that panel existing afterwards.
        ui.RC.Get("Button_OwnerSkill").GetComponent<Button>().onClick.Invoke();

        var skillUI = UIManager.Instance.GetSingleUI<UIMainOwnerSkill>();
        var skillList = skillUI.SkillList;
        if (skillList.Count == 0) { return; }
        // Selecting the first skill fills the detail sub-panel, whose level-up button is then
        // highlighted.
        skillList[0].onClickButton_BK();

        EffectManager.Instance.SpawnEffectHere("Fx_ui_zhiyin", skillUI.m_kUISub_Common_DetailSkill.m_kButton_LevelUp.transform, 2, false);
    }

    private static void Guide_ResolveSkill()
    {
        if (CurretnState != GAME_STATE.Main)
        {
            GameManager.Instance.ChangeGameState(GAME_STATE.Main);
        }
        UIManager.Instance.TryClear(nameof(UIMainMenu));

        // Only opens the resolve panel; this guide spawns no effect.
        UIMainResolveSkill skillUI = UIManager.Instance.CreateUI<UIMainResolveSkill>(UI_LAYOUT.Normal);
    }

    private static void Guide_EnterJiangHu(bool IsOccupy)
    {
        if (CurretnState != GAME_STATE.Jianghu)
        {
            GameManager.Instance.ChangeGameState(GAME_STATE.Jianghu);
        }

        var pointDic = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.JiangHuInfo.JiangHuPointItemMap;
        // Point ID 1 is the fallback when no point's IsOccupy matches the flag. Otherwise the
        // first match in the map's enumeration order wins.
        int iPointID = 1;
        UISubJiangHu_Point jiangHuPoint;
        foreach (var item in pointDic)
        {
            if(item.Value.IsOccupy == IsOccupy)
            {
                iPointID = item.Key;
                break;
            }
        }

        // The point's UI object comes from UIJIangHuMain_Map's static lookup, so the map must hold
        // an item for that ID.
        jiangHuPoint = UIJIangHuMain_Map.GetPointItem(iPointID);
        EffectManager.Instance.SpawnEffectHere("Fx_ui_zhiyin", jiangHuPoint.GetObject().transform, 2, false);
    }

    private static void Guide_EnterJiangHuAura()
    {
        if (CurretnState != GAME_STATE.Jianghu)
        {
            GameManager.Instance.ChangeGameState(GAME_STATE.Jianghu);
        }

        var ui = UIManager.Instance.GetSingleUI<UIJiangHuMain>();
        // Invokes the aura-field button's click directly, opening its panel instead of only
        // highlighting it.
        ui.RC.Get("Button_AuraField").GetComponent<Button>().onClick.Invoke();
    }

    private static void Guide_JiangHuLord()
    {
        if (CurretnState != GAME_STATE.Jianghu)
        {
            GameManager.Instance.ChangeGameState(GAME_STATE.Jianghu);
        }

        var ui = UIManager.Instance.GetSingleUI<UIJiangHuMain>();
        // Invokes the lord button's click in the same way, so the lord panel opens without a
        // highlight.
        ui.RC.Get("Button_Lord").GetComponent<Button>().onClick.Invoke();
    }

    private static void Guide_JiangBugStrength()
    {
        if(CurretnState != GAME_STATE.Jianghu)
        {
            GameManager.Instance.ChangeGameState(GAME_STATE.Jianghu);
        }

        // Uses CreateSingleUI, unlike the GetSingleUI lookups elsewhere, so the guide opens the
        // strength detail panel itself before highlighting its buy button.
        var ui = UIManager.Instance.CreateSingleUI<Common_JiangHu_Strength_Detail>(UI_LAYOUT.Normal);
        EffectManager.Instance.SpawnEffectHere("Fx_ui_zhiyin", ui.RC.Get("Button_Buy").transform, 2, false);

    }

    private static void Guide_JiangHuAdventure()
    {
        if (CurretnState != GAME_STATE.Jianghu)
        {
            GameManager.Instance.ChangeGameState(GAME_STATE.Jianghu);
        }

        var ui = UIManager.Instance.GetSingleUI<UIJiangHuMain>();
        // Only highlights the adventure button on the Jianghu main panel; nothing is clicked.
        var step = ui.RC.Get("Button_Adventure");
        EffectManager.Instance.SpawnEffectHere("Fx_ui_zhiyin", step.transform, 2, false);
    }

    private static void Guide_JiangHuLeaseSkill(bool bBorrow)
    {
        if (CurretnState != GAME_STATE.Jianghu)
        {
            GameManager.Instance.ChangeGameState(GAME_STATE.Jianghu);
        }

        var ui = UIManager.Instance.CreateUI<UIJiangHuLeaseSkill>(UI_LAYOUT.Normal);
        // bBorrow picks which lease button gets the effect: the borrow button for
        // JianghuBorrowSkillFight, the show button for JianghuShowJiangHuSkill.
        string btnName = bBorrow ? "Button_GetLeaseSkill" : "Button_ShowLeaseSkill";
        EffectManager.Instance.SpawnEffectHere("Fx_ui_zhiyin", ui.RC.Get(btnName).transform, 2, false);
    }
}
