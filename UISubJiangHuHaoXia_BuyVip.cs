using AutoGen;
using UnityEngine.UI;
using Common;

#if UNITY_4001 || UNITY_2017_4_17f1 || UNITY_2018_3_5f1
using HotCode.Util;
using UICommon = UICommonHelper;
#elif UNITY_2019_3_14f1
using UICommon = HotCode.Util.UICommonHelper;
#endif

class UISubJiangHuHaoXia_BuyVip : UIBase { 

    Button m_kButton_Return;

    Button m_kButton_EnterBuySVip;

    Button m_kButton_EnterBuyVip;

    Config_TaskSeasonPassPermitVIP_Object m_kObject;

    public override void Start(params object[] p)
    {
        base.Start(p);

        m_kButton_Return = m_kRcScript.Get("Button_Return").GetComponent<Button>();
        m_kButton_Return.onClick.AddListener(onClickButton_Return);

        m_kButton_EnterBuySVip = m_kRcScript.Get("Button_EnterBuySVip").GetComponent<Button>();
        m_kButton_EnterBuySVip.onClick.AddListener(onClickButton_EnterBuySVip);

        m_kButton_EnterBuyVip = m_kRcScript.Get("Button_EnterBuyVip").GetComponent<Button>();
        m_kButton_EnterBuyVip.onClick.AddListener(onClickButton_EnterBuyVip);

        Common.EventLib.AddListener<int>(SeasonPassPermitHelper_Event.RltBuySeasonPassPermitVIP, onEventCallBack_RltBuySeasonPassPermitVIP);

        m_kObject = Config_TaskSeasonPassPermitVIP.Instance.Get(UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.JiangHuSeasonIndex);
    }

    private void onEventCallBack_RltBuySeasonPassPermitVIP(int iType)
    {
        LogTipsManager.Instance.AddTipsContent("购买" + (iType == 1 ? "侠客令" : "豪侠令") + "成功");

        End();
    }

    void onClickButton_EnterBuyVip()
    {
        // 检查资产是否足够
        if (!SeasonPassPermitHelper.CheckBuySeasonPassPermitVIP(UserManager.Instance.m_kUserAsset, 1))
        {
            LogTipsManager.Instance.AddTipsContent("您的玉符不足");
            return;
        }

        UICommon_MessageBox comMessageInfo = UIManager.Instance.CreateUI<UICommon_MessageBox>(UI_LAYOUT.Tip);
        comMessageInfo.SetBaseInfo("提示", string.Format("确定花费{0}玉符购买豪侠令吗？两种豪侠令只能选择一种购买~（典藏版立刻提升30级并获得专属头像框）",
            m_kObject.kPrices_NormalVIP[1]), HintUI_Option.OK);
        comMessageInfo.m_kEnterActionCallBack = () =>
        {
            var kSender = new Client2GameServer_ReqBuySeasonPassPermitVIP_Sender();
            kSender.m_kMessage.Type = 1;
            kSender.Send(NetHelper.GetGameServerSession());
        };
    }

    void onClickButton_EnterBuySVip()
    {
        // 检查资产是否足够
        if (!SeasonPassPermitHelper.CheckBuySeasonPassPermitVIP(UserManager.Instance.m_kUserAsset, 2))
        {
            LogTipsManager.Instance.AddTipsContent("您的玉符不足");
            return;
        }

        UICommon_MessageBox comMessageInfo = UIManager.Instance.CreateUI<UICommon_MessageBox>(UI_LAYOUT.Tip);
        comMessageInfo.SetBaseInfo("提示", string.Format("确定花费{0}玉符购买豪侠令吗？两种豪侠令只能选择一种购买~（典藏版立刻提升30级并获得专属头像框）",
            m_kObject.kPrices_SupperVIP[1]), HintUI_Option.OK);
        comMessageInfo.m_kEnterActionCallBack = () =>
        {
            var kSender = new Client2GameServer_ReqBuySeasonPassPermitVIP_Sender();
            kSender.m_kMessage.Type = 2;
            kSender.Send(NetHelper.GetGameServerSession());
        };
    }

    void onClickButton_Return()
    {
        End();
    }

    public override void End()
    {
        Common.EventLib.RemoveListener<int>(SeasonPassPermitHelper_Event.RltBuySeasonPassPermitVIP, onEventCallBack_RltBuySeasonPassPermitVIP);

        m_kButton_EnterBuyVip.onClick.RemoveListener(onClickButton_EnterBuyVip);

        m_kButton_EnterBuySVip.onClick.RemoveListener(onClickButton_EnterBuySVip);

        m_kButton_Return.onClick.RemoveListener(onClickButton_Return);

        base.End();
    }
}
