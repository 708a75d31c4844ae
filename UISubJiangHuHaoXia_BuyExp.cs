using Common;
using System.Collections.Generic;
using System.Linq;
using Protocol;
using AutoGen;
using UnityEngine.EventSystems;
using UnityEngine.UI;

#if UNITY_4001 || UNITY_2017_4_17f1 || UNITY_2018_3_5f1
using HotCode.Util;
using UICommon = UICommonHelper;
#elif UNITY_2019_3_14f1
using UICommon = HotCode.Util.UICommonHelper;
#endif


public class UISubJiangHuHaoXia_BuyExp : UIBase
{
    int m_iCurrentLevel;

    Button m_kButton_Return;

    Button m_kButton_EnterBuy;

    Button m_kButton_Sub;

    Button m_kButton_Add;

    Text m_kText_AssetsCount;

    Image m_kImage_AssetsIcon;

    Slider m_kSlider_Level;

    ST_SEASON_PASSPERMIT_INFO m_kSeasonPassPermitInfo;

    int m_iJiangHuSeasonIndex;

    int m_iMaxLevel;

    Text m_kText_UpdateAward;

    Text m_kText_LevelDesc;

    int iUpLevel;

    Dictionary<int, Config_TaskSeasonPassPermitReward_Object> m_kConfig_Rewarddic;

    int m_iBuyExp;

    public override void Start(params object[] p)
    {
        base.Start(p);

        m_iCurrentLevel = (int)p[0];

        Common.EventLib.AddListener<int>(SeasonPassPermitHelper_Event.RltBuySeasonPassPermitEXP, OnEventCallBack_RltBuySeasonPassPermitEXP);

        m_kButton_Return = m_kRcScript.Get("Button_Return").GetComponent<Button>();
        m_kButton_Return.onClick.AddListener(onClickButton_Return);

        m_kButton_EnterBuy = m_kRcScript.Get("Button_EnterBuy").GetComponent<Button>();
        m_kButton_EnterBuy.onClick.AddListener(onClickButton_EnterBuy);

        m_kButton_Sub = m_kRcScript.Get("Button_Sub").GetComponent<Button>();
        m_kButton_Sub.onClick.AddListener(onClickButton_Sub);

        m_kButton_Add = m_kRcScript.Get("Button_Add").GetComponent<Button>();
        m_kButton_Add.onClick.AddListener(onClickButton_Add);

        m_kText_UpdateAward = m_kRcScript.Get("Text_UpdateAward").GetComponent<Text>();

        m_kText_LevelDesc = m_kRcScript.Get("Text_LevelDesc").GetComponent<Text>();

        m_kText_AssetsCount = m_kRcScript.Get("Text_AssetsCount").GetComponent<Text>();

        m_kImage_AssetsIcon = m_kRcScript.Get("Image_AssetsIcon").GetComponent<Image>();

        m_kSlider_Level = m_kRcScript.Get("Slider_Level").GetComponent<Slider>();
        m_kSlider_Level.onValueChanged.AddListener(onValueChanged_Level);


        m_kSeasonPassPermitInfo = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.SeasonPassPermitInfo;

        m_iJiangHuSeasonIndex = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.JiangHuSeasonIndex;

        m_kConfig_Rewarddic = CSVHelper.GetAllObject(Config_TaskSeasonPassPermitReward.Instance, m_iJiangHuSeasonIndex);
        m_iMaxLevel = m_kConfig_Rewarddic.Count;

        m_kSlider_Level.maxValue = m_iMaxLevel - m_iCurrentLevel;
        m_kSlider_Level.minValue = 0;
        m_kSlider_Level.value = 0;

        onClickButton_Add();
    }

    private void OnEventCallBack_RltBuySeasonPassPermitEXP(int obj)
    {
        int iLevel = SeasonPassPermitHelper.GetSeasonPassPermitLevelByScore(UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.SeasonPassPermitInfo.TotalScore, UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.JiangHuSeasonIndex).Item1;

        UICommon_MessageBox comMessageInfo = UIManager.Instance.CreateUI<UICommon_MessageBox>(UI_LAYOUT.Tip);
        comMessageInfo.SetBaseInfo("提示",string.Format("购买成功，{0}等级达到{1}级",m_kSeasonPassPermitInfo.IsVip ? "豪侠令" : "侠客令", iLevel), HintUI_Option.OK);
        comMessageInfo.m_kEnterActionCallBack = () =>
        {
            End();
        };
    }
    private void onValueChanged_Level(float arg0)
    {
        iUpLevel = (int)arg0;
        RefreshAll();
    }

    void RefreshAll()
    {
        m_kButton_Add.interactable = m_iCurrentLevel + iUpLevel < m_iMaxLevel;

        m_kButton_Sub.interactable = iUpLevel > 0;

        m_kText_UpdateAward.gameObject.SetActive(iUpLevel > 0);


        List<Config_TaskSeasonPassPermitReward_Object> kAwardObjList = GetAwardItemList();

        int iTotalCount = 0;
        if (null != kAwardObjList)
        {
            Dictionary<int, int> kTotalDic = new Dictionary<int, int>();
            foreach (var obj in kAwardObjList)
            {
                if (null != obj.kReward)
                {
                    iTotalCount += obj.kReward.Count;

                    foreach (var item in obj.kReward)
                    {
                        if (kTotalDic.ContainsKey(item.Key))
                        {
                            kTotalDic[item.Key] += item.Value;
                        }
                        else
                        {
                            kTotalDic.Add(item.Key, item.Value);
                        }
                    }
                }

                if (m_kSeasonPassPermitInfo.IsVip)
                {
                    if (null != obj.kVIPReward)
                    {
                        iTotalCount += obj.kVIPReward.Count;

                        foreach (var item in obj.kVIPReward)
                        {
                            if (kTotalDic.ContainsKey(item.Key))
                            {
                                kTotalDic[item.Key] += item.Value;
                            }
                            else
                            {
                                kTotalDic.Add(item.Key, item.Value);
                            }
                        }
                    }
                }
            }
        }

        m_kText_LevelDesc.text = string.Format("购买<color=#fff68d>{0}</color>级，升至<color=#fff68d>{1}</color>级", iUpLevel, m_iCurrentLevel + iUpLevel);
        m_kText_UpdateAward.text = string.Format("升至<color=#fff68d>{0}</color>级，可立即解锁{1}件奖励", m_iCurrentLevel + iUpLevel, iTotalCount);

        m_kConfig_Rewarddic.TryGetValue((m_iJiangHuSeasonIndex <= 1 ? 0 : m_iJiangHuSeasonIndex * 10000) + m_iCurrentLevel + iUpLevel, out var kNewObj);
        m_kConfig_Rewarddic.TryGetValue((m_iJiangHuSeasonIndex <= 1 ? 0 : m_iJiangHuSeasonIndex * 10000) + m_iCurrentLevel, out var kCurrentObj);

        m_kText_AssetsCount.text = "0";

        if (null == kNewObj)
        {
            return;
        }

        m_iBuyExp = kNewObj.iScore - (kCurrentObj != null ? kCurrentObj.iScore : 0);

        Dictionary<int, int> cost = SeasonPassPermitHelper.PreviewBuySeasonPassPermitEXP(UserManager.Instance.m_kUserAsset, m_iBuyExp);

        bool bCostCheck = SeasonPassPermitHelper.CheckBuySeasonPassPermitEXP(UserManager.Instance.m_kUserAsset, m_iBuyExp);

        m_kText_AssetsCount.color = UILib.HexToColor(bCostCheck ? "FFF5A3" : "FF5C5C");

        if (null != cost && cost.Count > 0)
        {
            m_kText_AssetsCount.text = cost.First().Value.ToString();

            UILib.SetAssetItemIcon(m_kImage_AssetsIcon, cost.First().Key);
        }
    }

    List<Config_TaskSeasonPassPermitReward_Object> GetAwardItemList()
    {
        if (0 == iUpLevel)
        {
            return null;
        }

        List<Config_TaskSeasonPassPermitReward_Object> kBackList = new List<Config_TaskSeasonPassPermitReward_Object>();

        int iKeyOffset = m_iJiangHuSeasonIndex <= 1 ? 0 : m_iJiangHuSeasonIndex * 10000;
        foreach (var item in m_kConfig_Rewarddic)
        {
            if (item.Key > iKeyOffset + m_iCurrentLevel && item.Key <= (iKeyOffset + m_iCurrentLevel + iUpLevel))
            {
                kBackList.Add(item.Value);
            }
        }

        return kBackList;
    }

    void onClickButton_Add()
    {
        if (m_iCurrentLevel + iUpLevel == m_iMaxLevel)
        {
            return;
        }

        iUpLevel += 1;

        m_kSlider_Level.value = iUpLevel;
    }

    void onClickButton_Sub()
    {
        if (0 == iUpLevel)
        {
            return;
        }

        iUpLevel -= 1;

        m_kSlider_Level.value = iUpLevel;
    }

    void onClickButton_EnterBuy()
    {
        if (0 == iUpLevel)
        {
            return;
        }

        // 检查资产是否足够
        if (!SeasonPassPermitHelper.CheckBuySeasonPassPermitEXP(UserManager.Instance.m_kUserAsset, m_iBuyExp))
        {
            LogTipsManager.Instance.AddTipsContent("您的玉符不足");
            return;
        }

        var kSender = new Client2GameServer_ReqBuySeasonPassPermitEXP_Sender();
        kSender.m_kMessage.EXP = m_iBuyExp;
        kSender.Send(NetHelper.GetGameServerSession());
    }

    void onClickButton_Return()
    {
        End();
    }

    public override void End()
    {
        Common.EventLib.RemoveListener<int>(SeasonPassPermitHelper_Event.RltBuySeasonPassPermitEXP, OnEventCallBack_RltBuySeasonPassPermitEXP);

        m_kButton_Return.onClick.RemoveListener(onClickButton_Return);

        m_kButton_EnterBuy.onClick.RemoveListener(onClickButton_EnterBuy);

        m_kButton_Sub.onClick.RemoveListener(onClickButton_Sub);

        m_kButton_Add.onClick.RemoveListener(onClickButton_Add);

        m_kSlider_Level.onValueChanged.RemoveListener(onValueChanged_Level);

        base.End();
    }
}
