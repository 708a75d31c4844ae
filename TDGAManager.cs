/*
 * Reports gameplay analytics to the TalkingDataGA SDK. Start initializes the SDK and subscribes
 * handlers to name, experience, asset and fight events on Common.EventLib. End shuts the SDK down
 * and removes the same handlers. Init registers the player's account once, taking its ID, name,
 * level and game server from user and save data. The fight and asset handlers send named custom
 * events with a small key-value map, while the name and experience handlers update the stored
 * account, so they rely on Init having set it first.
 */
using UnityEngine;
using System.Collections.Generic;

public class TDGAManager
{
    /// <summary>
    /// Created lazily on the first read of Instance; it holds the account that Init sets.
    /// </summary>
    private static TDGAManager _instance;
    public TDGAAccount m_kTDGAAccount;

    public static TDGAManager Instance { 
        get 
        { 
            if (_instance == null)
            {
                _instance = new TDGAManager();
            }
            return _instance; 
        } 
    }
    public void Start()
    {
        Debug.Log("Unity SDK  init begin ");
        //api
        TalkingDataGA.OnStart("YOUR_TALKINGDATA_APP_ID", NetWorkConfig.PublishDataItem.Name);

        Debug.Log("Unity SDK  init completed ");
  
        // Each AddListener here is paired with a RemoveListener in End using the same type
        // arguments and handler, so the two lists must be edited together.
        Common.EventLib.AddListener<string>(UserHelper_Event.ChangeRoleName, onEventCallBack_ChangeRoleName);
        Common.EventLib.AddListener<int,int,int>(UserAsset_Event.ExpChange, onEventCallBack_ExpChange);
        Common.EventLib.AddListener<int, long>(UserHelper_Event.AddAssetItem, onEventCallBack_AddAssetItem);
        Common.EventLib.AddListener<int, long>(UserHelper_Event.ReduceAssetItem, onEventCallBack_ReduceAssetItem);
        Common.EventLib.AddListener<Protocol.MG_CG_NOTIFY_FIGHT_START>(FightEvent.EnterFight, onEventCallback_EnterFight);
        Common.EventLib.AddListener<int>(FightEvent.ExitFight, onEventCallback_ExitFight);

    }
    public void End()
    {
        TalkingDataGA.OnEnd();

        Common.EventLib.RemoveListener<string>(UserHelper_Event.ChangeRoleName, onEventCallBack_ChangeRoleName);
        Common.EventLib.RemoveListener<int, int, int>(UserAsset_Event.ExpChange, onEventCallBack_ExpChange);
        Common.EventLib.RemoveListener<int, long>(UserHelper_Event.AddAssetItem, onEventCallBack_AddAssetItem);
        Common.EventLib.RemoveListener<int, long>(UserHelper_Event.ReduceAssetItem, onEventCallBack_ReduceAssetItem);
        Common.EventLib.RemoveListener<Protocol.MG_CG_NOTIFY_FIGHT_START>(FightEvent.EnterFight, onEventCallback_EnterFight);
        Common.EventLib.RemoveListener<int>(FightEvent.ExitFight, onEventCallback_ExitFight);
    }

    public void Init()
    {
        // Guards against registering twice: once the account is set, later calls keep the first
        // account even if the role has changed.
        if (m_kTDGAAccount != null)
            return;
        //注册账户
        m_kTDGAAccount = TDGAAccount.SetAccount(UserManager.Instance.RoleLogicID.ToString());
        //设置账户名称
        m_kTDGAAccount.SetAccountName(UserManager.Instance.m_kUserAsset.m_kRoleName);
        //设置账户类型
        m_kTDGAAccount.SetAccountType(AccountType.REGISTERED);
        //设置账户等级
        m_kTDGAAccount.SetLevel(UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.Level);
        //设置账户年龄
        m_kTDGAAccount.SetAge(1);
        //设置账户性别
        m_kTDGAAccount.SetGender(Gender.UNKNOWN);
        //设置游戏服
        m_kTDGAAccount.SetGameServer(LocalSave.Instance.m_kSaveData.m_kUser.m_iDefaultGatewayID.ToString());
    }

    private void onEventCallback_ExitFight(int iBattleID)
    {

        // The battle ID is the only property sent, under the same key used when entering a fight.
        var kMap = new Dictionary<string, object>
        {
            { "BattleID", iBattleID },
        };

        TalkingDataGA.OnEvent("退出战斗", kMap);
    }

    private void onEventCallback_EnterFight(Protocol.MG_CG_NOTIFY_FIGHT_START kMessage)
    {

        var kMap = new Dictionary<string, object>
        {
            { "BattleID", kMessage.BattleID },
        };

        TalkingDataGA.OnEvent("进入战斗", kMap);
    }

    private void onEventCallBack_ReduceAssetItem(int iConfigID, long iReduceCount)
    {
        var pkItem = Config_AssetItem.Instance.Get(iConfigID);
        // Unknown config IDs are logged and the event is dropped instead of being sent without an
        // asset name.
        if (pkItem == null)
        {
            Common.LoggerLib.Error(string.Format("配置缺失 Config_AssetItem:{0}", iConfigID));
            return;
        }

        var kMap = new Dictionary<string, object>
        {
            { "AssetName", pkItem.kName },
            { "ReduceCount", iReduceCount }
        };

        TalkingDataGA.OnEvent("消耗资源", kMap);
    }

    private void onEventCallBack_AddAssetItem(int iConfigID, long iAddCount)
    {
        // Uses the same lookup and failure handling as the reduce handler; only the count key and
        // event name differ.
        var pkItem = Config_AssetItem.Instance.Get(iConfigID);
        if (pkItem == null)
        {
            Common.LoggerLib.Error(string.Format("配置缺失 Config_AssetItem:{0}", iConfigID));
            return;
        }

        var kMap = new Dictionary<string, object>
        {
            { "AssetName", pkItem.kName },
            { "AddCount", iAddCount }
        };

        TalkingDataGA.OnEvent("获得资源", kMap);
    }

    private void onEventCallBack_ExpChange(int iUpdateExp, int iCurrentLevel, int iUpdateLevel)
    {
        // Only level-ups are reported. An event with iUpdateLevel 0 (experience gained, no new
        // level) returns here, while iUpdateLevel 1 with iCurrentLevel 12 sets the account level
        // to 12.
        if (iUpdateLevel <= 0)
            return;

        m_kTDGAAccount.SetLevel(iCurrentLevel);
    }

    private void onEventCallBack_ChangeRoleName(string kRoleName)
    {
        // Keeps the analytics account name in step with in-game renames after Init has recorded
        // the original name.
        m_kTDGAAccount.SetAccountName(kRoleName);
    }

}
