/*
 * Shows one lord slot of a point, with its occupant, hourly output and challenge cost. It lets the
 * player challenge the occupant, or give up the slot if they hold it. The constructor picks the
 * occupant, Start binds widgets and subscribes to give-up results, and Refresh draws the panel;
 * Update then enables the buttons once the protection time has run out. A challenge opens the
 * pre-fight screen, whose fight callback validates and sends the attack request with the attacking
 * list in the order that screen saved.
 */
using Protocol;
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Common;
using AutoGen;

//有主挑战界面
class UISubJiangHuPeerage_Challenge : UISubBase
{
    Protocol.ST_GAME_SERVER_JIANGHU_POINT m_kPointPeerageInfo;
    ST_GAME_SERVER_JIANGHU_POINT_LORD m_kJianghuPointLord;
    ST_JIANGHU_ROLE_ITEM m_kOccupyRoleItem;

    Config_JiangHuPoint_Object m_kPointObject;
    /// <summary>
    /// Layer of the lord slot; indexes the point's lord list and is shown one-based in the give-up
    /// prompt.
    /// </summary>
    int m_iLordLayout;
    int m_iLordIndex;


    Text m_kText_Name;
    Image m_kImage_HeadFrame;
    Image m_kImage_HeadIcon;
    Image m_kImage_Rank;
    Image m_kImage_Asset;
    Text m_kText_Rank;
    Text m_kText_AssetsCount;

    Image m_kImage_ChallengeAsset;
    Text m_kText_ChallengeAssetsCount;
    Image m_kImage_ChallengeAsset2;
    Text m_kText_ChallengeAssetsCount2;

    Text m_kText_Challenge;
    Button m_kButton_Challenge;

    /// <summary>
    /// Countdown for the protection-time check; it starts at 0, so the first Update runs the check
    /// at once.
    /// </summary>
    private float m_kCutDown;

    Text m_kText_Cancel;
    Button m_kButton_Cancel;


    /// <summary>
    /// Uses the server-sent occupant when there is one; otherwise builds the slot's NPC occupant
    /// from the point ID and layer.
    /// </summary>
    public UISubJiangHuPeerage_Challenge(
        ST_GAME_SERVER_JIANGHU_POINT kPointPeerageInfo
        , ST_GAME_SERVER_JIANGHU_POINT_LORD kJianghuPointLord
        , Config_JiangHuPoint_Object kPointObject
        , int lordLayout
        ,int iLordIndex)
    {
        m_kPointPeerageInfo = kPointPeerageInfo;
        m_kJianghuPointLord = kJianghuPointLord;

        m_kPointObject = kPointObject;
        m_iLordLayout = lordLayout;
        m_iLordIndex = iLordIndex;

        //假如现在的持有者是空的，新建一个角色
        if (m_kJianghuPointLord.OccupyRoleItem == null)
        {
            m_kOccupyRoleItem = JiangHuHelper.GetGateLordNpcRoleItem(kPointObject.iID, lordLayout);
        }
        else
        {
            m_kOccupyRoleItem = m_kJianghuPointLord.OccupyRoleItem;
        }
    }

    /// <summary>
    /// Expects p[0] to be the GameObject to attach under; both buttons stay disabled until Update
    /// sees that the protection time has ended.
    /// </summary>
    public override void Start(params object[] p)
    {
        base.Start(p);
        //原来使用的父节点
        GameObject kParent_org = (GameObject)p[0];
        m_kUIObject.transform.SetParent(kParent_org.transform, false);

        m_kText_Name = m_kRcScript.Get("Text_Name").GetComponent<Text>();
        m_kImage_HeadFrame = m_kRcScript.Get("Image_HeadFrame").GetComponent<Image>();
        m_kImage_HeadIcon = m_kRcScript.Get("Image_HeadIcon").GetComponent<Image>();

        m_kImage_Rank = m_kRcScript.Get("Image_Rank").GetComponent<Image>();
        m_kText_Rank = m_kRcScript.Get("Text_Rank").GetComponent<Text>();
        m_kImage_Asset = m_kRcScript.Get("Image_Asset").GetComponent<Image>();
        m_kText_AssetsCount = m_kRcScript.Get("Text_AssetsCount").GetComponent<Text>();

        m_kImage_ChallengeAsset = m_kRcScript.Get("Image_ChallengeAsset").GetComponent<Image>();
        m_kText_ChallengeAssetsCount = m_kRcScript.Get("Text_ChallengeAssetsCount").GetComponent<Text>();
        m_kImage_ChallengeAsset2 = m_kRcScript.Get("Image_ChallengeAsset2").GetComponent<Image>();
        m_kText_ChallengeAssetsCount2 = m_kRcScript.Get("Text_ChallengeAssetsCount2").GetComponent<Text>();

        m_kText_Challenge = m_kRcScript.Get("Text_Challenge").GetComponent<Text>();
        m_kButton_Challenge = m_kRcScript.Get("Button_Challenge").GetComponent<Button>();
        m_kButton_Challenge.interactable = false;
        m_kButton_Challenge.onClick.AddListener(this.onClickButton_Challenge);

        m_kText_Cancel = m_kRcScript.Get("Text_Cancel").GetComponent<Text>();
        m_kButton_Cancel = m_kRcScript.Get("Button_Cancel").GetComponent<Button>();
        m_kButton_Cancel.interactable = false;
        m_kButton_Cancel.onClick.AddListener(this.onClickButton_Cancel);



        EventLib.AddListener<MG_CG_RLT_GIVEUP_POINT_LORD>(JiangHuHelper_Event.RltGiveUpPointLord, this.onEventCallBack_RltGiveUpPointLord);


        Refresh();
    }

    /// <summary>
    /// Reacts only when the result names this point, layer and index; the slot then falls back to
    /// its NPC occupant and is redrawn.
    /// </summary>
    private void onEventCallBack_RltGiveUpPointLord(MG_CG_RLT_GIVEUP_POINT_LORD kMessage)
    {
        if(kMessage.ConfigID == m_kPointObject.iID
            && kMessage.LordLayer == m_iLordLayout
            && kMessage.LordIndex == m_iLordIndex)
        {
            m_kOccupyRoleItem = JiangHuHelper.GetGateLordNpcRoleItem(m_kPointObject.iID, m_iLordLayout);
            Refresh();
        }
    }

    /// <summary>
    /// Asks for confirmation first, showing the layer one-based, so layer 0 reads as level one. The
    /// request goes out only on confirm, and the panel changes only when the result event arrives.
    /// </summary>
    void onClickButton_Cancel()
    {
        UICommon_MessageBox kUICommon_MessageBox = UIManager.Instance.CreateUI<UICommon_MessageBox>(UI_LAYOUT.Tip);
        kUICommon_MessageBox.SetBaseInfo(
            "放弃职位"
            , "是否放弃" + m_kPointObject.kName + UILib.NumberToChinese(m_iLordLayout + 1) + "级职位"
            , 0);
        kUICommon_MessageBox.m_kEnterActionCallBack = () =>
        {
            new Client2GameServer_ReqGiveUpPointLord_Sender
            {
                m_kMessage =
                {
                    ConfigID = m_kPointObject.iID,
                    LordLayer = m_iLordLayout,
                    LordIndex = m_iLordIndex
                }
            }.Send(NetHelper.GetGameServerSession);
        };
    }

    void onClickButton_Challenge()
    {
        // The peerage UI is passed as the owner, so launching a fight can close both screens.
        UIJiangHuPreFight kUIJiangHuPreFight = UIManager.Instance.CreateUI<UIJiangHuPreFight>(UI_LAYOUT.Normal,UIManager.Instance.GetSingleUI<UIJiangHuPeerage>());

        //生成进攻方队伍
        ST_JIANGHU_ROLE_ITEM kAttackRoleItem = new ST_JIANGHU_ROLE_ITEM();
        UserAsset kAttackRoleAsset = UserManager.Instance.m_kUserAsset;
        kAttackRoleItem.LogicID = kAttackRoleAsset.m_iRoleID;
        kAttackRoleItem.RoleName = kAttackRoleAsset.m_kRoleName;
        JiangHuHelper.PushFightCharList(kAttackRoleItem.FightCharItemList, kAttackRoleAsset);

        //初始化战斗预览界面
        kUIJiangHuPreFight.Init(kAttackRoleItem, m_kOccupyRoleItem, m_kPointObject);

        //点击战斗按钮，发送战斗请求
        kUIJiangHuPreFight.onClickFightAction = () =>
        {
            // A failed check returns early and leaves the pre-fight screen open.
            if (!JiangHuHelper.CheckCanAttackPointLord(UserManager.Instance.m_kUserAsset, kAttackRoleItem.FightCharItemList, m_kPointObject.iID, m_iLordLayout, m_iLordIndex))
            {
                return;
            }
            kUIJiangHuPreFight.End();
            kUIJiangHuPreFight.EndParUI();

            var msg = new Client2GameServer_ReqAttackPointLord_Sender
            {
                m_kMessage =
                {
                    ConfigID = m_kPointObject.iID,
                    DefenseRoleItem = m_kOccupyRoleItem
                }
            };
            msg.m_kMessage.FightCharItemList.Add(kAttackRoleItem.FightCharItemList);
            msg.m_kMessage.LordLayer = m_iLordLayout;
            msg.m_kMessage.LordIndex = m_iLordIndex;
            msg.Send(NetHelper.GetGameServerSession());
        };
    }

    /// <summary>
    /// Redraws from the current occupant; called from Start and after a matching give-up result.
    /// </summary>
    void Refresh()
    {
        Config_JiangHuPoint_Lord_Object kConfig_JiangHuPoint_Lord_Object =
            Config_JiangHuPoint_Lord.Instance.Get(m_kPointObject.kLordInfoList[m_iLordLayout]);

        m_kText_Name.text = m_kOccupyRoleItem.RoleName;

        //产出物品显示
        var kvAsset_Out = JiangHuHelper.PreviewLordReward(
            3600000L,
            m_kPointObject.iID,
            m_iLordLayout,
            m_iLordIndex).First();

        UILib.SetAssetItemIcon(m_kImage_Asset, kvAsset_Out.Key);
        m_kText_AssetsCount.text = kvAsset_Out.Value.ToString() + "/小时";

        //挑战消耗物品
        int kconunt = 0;
        // Shows at most two cost entries in enumeration order; further entries are ignored, and
        // with only one entry the second pair of widgets keeps its prior content.
        foreach (var kv in kConfig_JiangHuPoint_Lord_Object.kCostAsset)
        {
            if (kconunt == 0)
            {
                UILib.SetAssetItemIcon(m_kImage_ChallengeAsset, kv.Key);
                m_kText_ChallengeAssetsCount.text = kv.Value.ToString();
            }
            else if (kconunt == 1)
            {
                UILib.SetAssetItemIcon(m_kImage_ChallengeAsset2, kv.Key);
                m_kText_ChallengeAssetsCount2.text = kv.Value.ToString();
            }
            kconunt++;
        }

        //如果是自己，显示自己的标记
        m_kRcScript.Get("Image_Self").SetActive(m_kOccupyRoleItem.LogicID == UserManager.Instance.RoleLogicID);

        m_kButton_Cancel.gameObject.SetActive(m_kOccupyRoleItem.LogicID == UserManager.Instance.RoleLogicID);
        m_kButton_Challenge.gameObject.SetActive(!(m_kOccupyRoleItem.LogicID == UserManager.Instance.RoleLogicID));

        m_kImage_Rank.gameObject.SetActive(false);

        // The head icon changes only when a config with an asset name exists; otherwise the
        // previous sprite stays.
        var config_head_icon = Config_PlayerCharacterAsset_HeadIcon.Instance.Get(m_kOccupyRoleItem.PlayerHeadIconID);
        var icon_file_name = config_head_icon?.kAssetName;
        if (icon_file_name != null)
        {
            var spr = UIManager.Instance.GetImageSprite(icon_file_name, "DynUI_PlayerPic");
            m_kImage_HeadIcon.sprite = spr;
        }
    }


    /// <summary>
    /// Returns a zero span once the current tick is past the protection end, which Update reads as
    /// open to action.
    /// </summary>
    TimeSpan GetAttackRemainTime()
    {
        if (TimerManager.Instance.Tick > m_kJianghuPointLord.ProtectAttackTime)
        {
            return new TimeSpan();
        }
        return TimerManager.TickDeltaToTimeSpan(m_kJianghuPointLord.ProtectAttackTime, TimerManager.Instance.Tick);
    }

    /// <summary>
    /// Subtracts dt and, once the counter drops below zero, updates both buttons and resets it to
    /// 1000, so the check runs once per 1000 units of dt.
    /// </summary>
    public override void Update(float dt)
    {
        base.Update(dt);
        m_kCutDown -= dt;
        if (m_kCutDown < 0)
        {
            m_kCutDown = 1000f;
            TimeSpan kProtectAttackReaminTimeSpan = this.GetAttackRemainTime();
            if (kProtectAttackReaminTimeSpan.Ticks == 0)
            {
                m_kText_Challenge.text = "挑战";
                m_kButton_Challenge.interactable = true;


                m_kText_Cancel.text = "放弃";
                m_kButton_Cancel.interactable = true;
            }
            else
            {
                // While protected, both buttons show the remaining hours, minutes and seconds
                // without zero padding, so a span of 1 hour 5 minutes 9 seconds reads 1:5:9.
                m_kText_Challenge.text = string.Format("{0}:{1}:{2}", kProtectAttackReaminTimeSpan.Hours, kProtectAttackReaminTimeSpan.Minutes, kProtectAttackReaminTimeSpan.Seconds);
                m_kButton_Challenge.interactable = false;


                m_kText_Cancel.text = string.Format("{0}:{1}:{2}", kProtectAttackReaminTimeSpan.Hours, kProtectAttackReaminTimeSpan.Minutes, kProtectAttackReaminTimeSpan.Seconds);
                m_kButton_Cancel.interactable = false;
            }
        }
    }



    /// <summary>
    /// Unregisters the give-up event and both button listeners before the base teardown.
    /// </summary>
    public override void End()
    {
        EventLib.RemoveListener<MG_CG_RLT_GIVEUP_POINT_LORD>(JiangHuHelper_Event.RltGiveUpPointLord, this.onEventCallBack_RltGiveUpPointLord);

        m_kButton_Cancel.onClick.RemoveListener(this.onClickButton_Cancel);
        m_kButton_Challenge.onClick.RemoveListener(this.onClickButton_Challenge);
        base.End();
    }
}
