/*
 * Defines a serializable dialogue-line record built from a seven-item object list in a fixed
 * order: int ID, two bools, then four strings.
 */
using System;

[Serializable]
public class Config_DialogueDetail_Object
{
    public int iID;
    public bool bIsMainPlayer;
    public bool bIsBubble;
    public string kNPCName = string.Empty;
    public string kBodyIcon = string.Empty;
    public string kContent = string.Empty;
    public string kContent1 = string.Empty;

    public Config_DialogueDetail_Object()
    {

    }

    /// <summary>
    /// Both bool items must be boxed bools; an int 0 or 1 throws, is logged, and leaves later
    /// fields at their defaults.
    /// </summary>
    public Config_DialogueDetail_Object(params object[] kList)
    {
        try
        {
            iID = (int)kList[0];
            bIsMainPlayer = (bool)kList[1];
            bIsBubble = (bool)kList[2];
            kNPCName = kList[3] as string;
            kBodyIcon = kList[4] as string;
            kContent = kList[5] as string;
            kContent1 = kList[6] as string;
        }
        catch (System.Exception e)
        {
            Common.LoggerLib.Error("Logic Error:" + e);
        }
    }
}
