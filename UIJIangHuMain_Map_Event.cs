/// <summary>
/// Holds event-name strings for Common.EventLib; lord rows broadcast ChangeFocuse, and the lord
/// screen closes when it hears it.
/// </summary>
public static class UIJIangHuMain_Map_Event
{
	public static string ChangeFocuse = "UIJIangHuMain_Map_ChangeFocuse";

	public static string MoveFocuse = "UIJIangHuMain_Map_MoveFocuse";
}
