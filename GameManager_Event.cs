/// <summary>
/// Keys for the events that the message handlers broadcast to the screens. The string is the key,
/// so a listener and its broadcaster must use the same member.
/// </summary>
public static class GameManager_Event
{
    /// <summary>
    /// Each value is "GameManager_Event_" followed by the member's own name, so no two members here
    /// share a key.
    /// </summary>
    public static string LoginServer2Client_RltLogin = "GameManager_Event_LoginServer2Client_RltLogin";
    public static string LoginServer2Client_RltRegister = "GameManager_Event_LoginServer2Client_RltRegister";
    public static string LoginServer2Client_NotifyGameGatewayChange = "GameManager_Event_LoginServer2Client_NotifyGameGatewayChange";

    /// <summary>
    /// Keys for the game server's messages, named like the login server's above, with the sending
    /// side first in the name.
    /// </summary>
    public static string GameServer2Client_RltLogin = "GameManager_Event_GameServer2Client_RltLogin";
    public static string GameServer2Client_RltCreatorRole = "GameManager_Event_GameServer2Client_RltCreatorRole";
    public static string GameServer2Client_RltReconnectFight = "GameManager_Event_GameServer2Client_RltReconnectFight";
    public static string GameServer2Client_RltMatchingFight = "GameManager_Event_GameServer2Client_RltMatchingFight";
    public static string GameServer2Client_RltCancelMatchingFight = "GameManager_Event_GameServer2Client_RltCancelMatchingFight";

    /// <summary>
    /// This key and the score race room keys below carry no server name, but their strings still
    /// start with the class prefix.
    /// </summary>
    public static string RltRealNameAuthentication = "GameManager_Event_RltRealNameAuthentication";

    /// <summary>
    /// The score race room keys are matched by the exact string, so any renamed member keeps its
    /// old key until its value is changed as well.
    /// </summary>
    public static string RltCreatorScoreRaceRoom = "GameManager_Event_RltCreatorScoreRaceRoom";
    public static string RltJoinScoreRaceRoom = "GameManager_Event_RltJoinScoreRaceRoom";
    public static string NotifyJoinScoreRaceRoom = "GameManager_Event_NotifyJoinScoreRaceRoom";
    public static string NotifyExitScoreRaceRoom = "GameManager_Event_NotifyExitScoreRaceRoom";
    public static string NotifyKickScoreRaceRoom = "GameManager_Event_NotifyKickScoreRaceRoom";
    public static string NotifyChangeScoreraceRoomState = "GameManager_Event_NotifyChangeScoreraceRoomState";
    public static string NotifyMatchingScoreRace = "GameManager_Event_NotifyMatchingScoreRace";
    public static string NotifyExitMatchingScoreRace = "GameManager_Event_NotifyExitMatchingScoreRace";
}
