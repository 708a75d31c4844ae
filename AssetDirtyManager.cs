using Google.Protobuf.Collections;
using Protocol;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class AssetDirtyManager
{
    private static AssetDirtyManager _instance;
    public static AssetDirtyManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new AssetDirtyManager();
            }
            return _instance;
        }
    }

    public Func<(bool, int)> Fun_CheckIsDirtyList;
    private float m_bDirtyCutDown;

    public int m_iNeedAcceptReward_Normal;
    public int m_iNeedAcceptReward_JiangHu;
    public List<int> m_kDirtyAchieveList;
    private Dictionary<GameObject, AssetDirtyManager_Item> m_kDirtyMarkDic;
    public int m_iUnreadEmail_System;
    public int m_iUnreadEmail_Friend;
    public int m_iHaveFriendRequst;
    public int m_iUnreadPrivateChat;
    public int m_iHaveTaskReward;
    public int m_iHaveJiangHuAccount;
    public int m_iHaveJiangHuLordAsset;
    public int m_iHaveJiangHuAdventure;
    public int m_iHaveFreeLottery;
    public Dictionary<int, int> m_iHaveFreeLotteryDict;
    public void Start()
    {
        m_kDirtyAchieveList = new List<int>();
        m_kDirtyMarkDic = new Dictionary<GameObject, AssetDirtyManager_Item>();
        this.m_iNeedAcceptReward_Normal = 0;
        this.m_iNeedAcceptReward_JiangHu = 0;
        this.m_iUnreadEmail_System = 0;
        this.m_iUnreadEmail_Friend = 0;
        this.m_iHaveFriendRequst = 0;
        this.m_iUnreadPrivateChat = 0;
        this.m_iHaveTaskReward = 0;
        this.m_iHaveJiangHuAccount = 0;
        this.m_iHaveJiangHuLordAsset = 0;
        this.m_bDirtyCutDown = 0;
        this.m_iHaveJiangHuAdventure = 0;
        this.m_iHaveFreeLottery = 0;
        this.m_iHaveFreeLotteryDict = new Dictionary<int, int>();
    }
    public void End()
    {
    }
    public GameObject AddListener_DirtyMark(GameObject kPar,
        Func<(bool, int)> function)
    {
        var kDirtyMarkItem = new AssetDirtyManager_Item();
        kDirtyMarkItem.Fun_GetDirtyCount = function;

        var (bSure, kCount) = function();
        if (kCount > 0)
        {
            kDirtyMarkItem.m_kEffect =
                 EffectManager.Instance.SpawnChildEffect("FX_UI_Guide_Mark", kPar.transform, -1, "");
            kDirtyMarkItem.m_kEffect.transform.GetChild(0).GetChild(0).GetComponent<Text>().text = bSure ? kCount.ToString() : " ";
        }
        Fun_CheckIsDirtyList += function;
        m_kDirtyMarkDic.Add(kPar, kDirtyMarkItem);
        return kDirtyMarkItem.m_kEffect;
    }
    public void RemoveListener_DirtyMark(GameObject kPar)
    {
        if (m_kDirtyMarkDic.TryGetValue(kPar, out var kDirtyMarkItem))
        {
            EffectManager.Instance.ClearEffect(kDirtyMarkItem.m_kEffect);
            Fun_CheckIsDirtyList -= kDirtyMarkItem.Fun_GetDirtyCount;
            kDirtyMarkItem.Fun_GetDirtyCount = null;
            this.m_kDirtyMarkDic.Remove(kPar);
        }
    }

    public void Update(float dt)
    {
        m_bDirtyCutDown -= dt;
        if (m_bDirtyCutDown <= 0)
        {
            m_bDirtyCutDown = 1000;
            this.UpdateAchievement();
            this.UpdateEmail();
            this.UpdateFriend();
            this.UpdateTask();
            this.UpdateLotterySkill();
            this.UpdateJiangHuAccount();
            this.UpdateJiangHuLord();
            this.UpdateJiangHuAdventure();

            foreach (var kDirtyKV in this.m_kDirtyMarkDic)
            {
                var(bSure, kCount) = kDirtyKV.Value.Fun_GetDirtyCount();
                if (kCount > 0)
                {
                    if (kDirtyKV.Value.m_kEffect == null)
                    {
                        kDirtyKV.Value.m_kEffect =
                            EffectManager.Instance.SpawnChildEffect("FX_UI_Guide_Mark", kDirtyKV.Key.transform, -1, "");
                    }

                    kDirtyKV.Value.m_kEffect.transform.GetChild(0).GetChild(0).GetComponent<Text>().text = bSure ? kCount.ToString() : " ";

                }
                else
                {
                    EffectManager.Instance.ClearEffect(kDirtyKV.Value.m_kEffect);
                    kDirtyKV.Value.m_kEffect = null;
                }
            }
        }
    }
    private void UpdateJiangHuAdventure()
    {
        this.m_iHaveJiangHuAdventure = 0;
        this.m_iHaveJiangHuAdventure = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.JiangHuInfo.AdventureInfo.RisidueCount;
    }
    private void UpdateLotterySkill()
    {
        m_iHaveFreeLotteryDict.Clear();
        m_iHaveFreeLottery = 0;
        if (LotterySkillPool.m_kJiangHuUnLockSkillPool == null)
        {
            return;
        }
        List<Config_LotterySkillPool_Object> kAllLotterySkillPool = new List<Config_LotterySkillPool_Object>();
        foreach (var v in LotterySkillPool.m_kJiangHuUnLockSkillPool)
        {
            Config_LotterySkillPool_Object kObject = Config_LotterySkillPool.Instance.Get(v.Key);
            kAllLotterySkillPool.Add(kObject);
        }
        foreach (var v in Config_LotterySkillPool.Instance.m_kAllObject)
        {
            if (v.Key > 100000)
            {
                break;
            }
            kAllLotterySkillPool.Add(v.Value);
        }
        for (int i = 0; i < kAllLotterySkillPool.Count; i++)
        {
            Config_LotterySkillPool_Object kObject = kAllLotterySkillPool[i];
            if (kObject.kDiscountRatio != null)
            {
                if (LotterySkillPool.CheckLotterySkillItem(UserManager.Instance.m_kUserAsset, kObject.iID))
                {
                    LotterySkillPool.TryGetLotterySkillItem(UserManager.Instance.m_kUserAsset, kObject.iID, out ST_LOTTERY_SKILL_ITEM kLotterySkillItem);
                    for (int ii = kLotterySkillItem.DiscountCount; ii < kObject.kDiscountRatio.Count; ii++)
                    {
                        if (kObject.kDiscountRatio[ii] == 0)
                        {
                            if (!m_iHaveFreeLotteryDict.ContainsKey(kObject.iID))
                            {
                                m_iHaveFreeLotteryDict[kObject.iID] = 0;
                            }
                            m_iHaveFreeLotteryDict[kObject.iID]++;
                            m_iHaveFreeLottery++;
                        }
                    }
                }
            }


        }
    }
    private void UpdateTask()
    {
        this.m_iHaveTaskReward = 0;
        foreach (var v in UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.DailyTaskInfo.DailyTaskMap.Values)
        {
            if (v.IsComplete == true && v.IsAccept == false)
            {
                this.m_iHaveTaskReward++;
            }
        }
        foreach (int id in Config_TaskDailyReward.Instance.m_kAllObject.Keys)
        {
            if (DailyTaskHelper.CheckAcceptDailyTaskScoreReward(UserManager.Instance.m_kUserAsset, id, false))
            {
                this.m_iHaveTaskReward++;
            }
        }
    }
    private void UpdateJiangHuAccount()
    {
        this.m_iHaveJiangHuAccount = 0;
        RepeatedField<ST_JIANGHU_REPORT_ITEM> list = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.JiangHuInfo.JiangHuReportItemList;
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].IsRead == false)
            {
                this.m_iHaveJiangHuAccount++;
            }
        }
    }
    private void UpdateJiangHuLord()
    {
        this.m_iHaveJiangHuLordAsset = 0;
        if (UserManager.Instance.m_kPointDict == null)
        {
            return;
        }

        foreach (ST_ROLE_JIANGHU_LORD_ITEM_CACHE v in UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.JiangHuInfo.JianghuLordItemCacheList)
        {
            var kPointLord = JiangHuHelper.SafeGetJiangHuPointLord(UserManager.Instance.m_kPointDict,
                v.PointID, v.LordLayer, v.LordIndex);

            if (kPointLord?.OccupyRoleItem != null)
            {
                if (kPointLord.OccupyRoleItem.LogicID == UserManager.Instance.RoleLogicID)
                {
                    if (Common.TimerManager.Instance.Tick - kPointLord.RewardTime > 1000 * 60 * 60)
                    {
                        this.m_iHaveJiangHuLordAsset++;
                        break;
                    }
                }
            }
        }
    }
    private void UpdateFriend()
    {
        this.m_iHaveFriendRequst = 0;
        this.m_iUnreadPrivateChat = 0;
        foreach (var v in UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.RelationShipItemMap)
        {
            if (v.Value.CurrentType == RELATIONSHIP_TYPE.RtStranger)
            {
                for (int i = 0; i < v.Value.ContentList.Count; i++)
                {
                    if (v.Value.ContentList[i].OpearType == PRIVATE_CHAT_OPEAR_TYPE.PcotAddFriend &&
                        v.Value.ContentList[i].SenderID != UserManager.Instance.RoleLogicID)
                    {
                        this.m_iHaveFriendRequst++;
                    }
                }
            }
            if (v.Value.CurrentType == RELATIONSHIP_TYPE.RtFriend)
            {
                this.m_iUnreadPrivateChat += v.Value.MessageUnreadCount;
            }
        }
    }
    private void UpdateEmail()
    {
        this.m_iUnreadEmail_System = 0;
        this.m_iUnreadEmail_Friend = 0;
        RepeatedField<ST_EMAIL_ITEM> emailList = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.EmailItemList;
        for (int i = 0; i < emailList.Count; i++)
        {
            if (emailList[i].IsRead == false)
            {
                if (emailList[i].SenderID == 0)
                {
                    this.m_iUnreadEmail_System++;
                }
                else
                {
                    m_iUnreadEmail_Friend++;
                }
            }
        }
    }

    private void UpdateAchievement()
    {
        this.m_iNeedAcceptReward_Normal = 0;
        this.m_iNeedAcceptReward_JiangHu = 0;
        m_kDirtyAchieveList.Clear();
        if (AchievementManager.Instance.m_kAchiItemDict == null)
        {
            return;
        }
        foreach (var v in AchievementManager.Instance.m_kAchiItemDict)
        {
            if (v.Value.CheckComplete == true && v.Value.IsAcceptReward == false)
            {
                m_kDirtyAchieveList.Add(v.Value.kObject.iID);
                if (v.Value.kObject.iID > 100000)
                {
                    this.m_iNeedAcceptReward_JiangHu++;
                }
                else
                {
                    this.m_iNeedAcceptReward_Normal++;
                }
            }
        }
    }
}
