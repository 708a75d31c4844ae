/*
 * Event name keys for EventLib; UserManager broadcasts JiangPointDictDirty when JiangHu points
 * change.
 */
using Common;
using UnityEngine;
using Protocol;

public static class UserManager_Event
{
    
    public static string CacheFightRecord = "UserManagerEvent_CacheFightRecord"; 
    public static string JiangPointDictDirty = "UserManagerEvent_JiangPointDictDirty"; 
}
