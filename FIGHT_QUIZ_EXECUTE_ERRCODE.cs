/// <summary>
/// 战斗竞猜检查结果 (FightInstance.UI_CheckFightQuiz returns it as an int; the player list reads 1
/// as "already backing this player")
/// </summary>
public enum FIGHT_QUIZ_EXECUTE_ERRCODE
{
    /// <summary> 可以竞猜 </summary>
    FqeSuceess = 0,
    /// <summary> 已经竞猜了这名玩家 </summary>
    FqeSameRole = 1,
    /// <summary> 玩家不存在或战斗已结束 </summary>
    FqeRoleNotExist = 2,
}
