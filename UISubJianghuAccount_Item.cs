/*
 * Shows one fight report as a list entry. It displays the point name, whether the user attacked or
 * defended, the time and the result, plus a reward button, an unread mask and five portraits for
 * each side. Start finds the widgets and subscribes to report events, and SetBaseInfo must come
 * after it to bind a report, rewire the buttons and draw everything. Read and accept result events
 * re-check the stored report's IsRead and IsAccept flags to toggle the mask and the reward button.
 * End drops the same subscriptions and button handlers.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Protocol;
using AutoGen;
using Common;
using DG.Tweening;

public class UISubJianghuAccount_Item : UISubBase
{
    /// <summary>
    /// Refresh fills exactly this many slots per side, so each team panel needs at least five
    /// children.
    /// </summary>
    private readonly int _iMaxTeamNum = 5;

    //////////////////////////////////////////////////////////////////////////
    //成员变量
    UIJiangHuAccount m_kUIJiangHuAccount;
    Config_JiangHuPoint_Object m_kObject = null;   
    Protocol.ST_JIANGHU_REPORT_ITEM m_kRolePointItem;
    /// <summary>
    /// This is both the index sent to the server and the value compared against event arguments, so
    /// this item ignores results meant for other reports.
    /// </summary>
    int m_iReportIndex;
    //////////////////////////////////////////////////////////////////////////
    //部件变量
    Text m_kText_OccupyPointName = null;
    Text m_kText_FightType = null;
    Text m_kText_FightTimeTick = null;
    Text m_kText_FightHint = null;
    Text m_kText_RoleName_Right = null;
    Text m_kText_RoleName_Left = null;
    Button m_kButton_ReceiveAssers = null;
    GameObject m_kPanel_RoleTeamInfo_Left = null;
    GameObject m_kPanel_RoleTeamInfo_Right = null;
    Button m_kButton_GotoPoint = null;

    /// <summary>
    /// Finds widgets by name and subscribes to five events. It must run before SetBaseInfo, because
    /// ButtonAddEvent uses the button fields set here.
    /// </summary>
    public override void Start(params object[] p)
    {
        base.Start(p);

        m_kText_OccupyPointName = m_kRcScript.Get("Text_OccupyPointName").GetComponent<Text>();
        m_kText_FightType = m_kRcScript.Get("Text_FightType").GetComponent<Text>();
        m_kText_FightTimeTick = m_kRcScript.Get("Text_FightTimeTick").GetComponent<Text>();
        m_kText_FightHint = m_kRcScript.Get("Text_FightHint").GetComponent<Text>();
        m_kText_RoleName_Right = m_kRcScript.Get("Text_RoleName_Right").GetComponent<Text>();
        m_kText_RoleName_Left = m_kRcScript.Get("Text_RoleName_Left").GetComponent<Text>();
        m_kButton_ReceiveAssers = m_kRcScript.Get("Button_ReceiveAssers").GetComponent<Button>();
        m_kButton_GotoPoint = m_kRcScript.Get("Button_GotoPoint").GetComponent<Button>();
        m_kPanel_RoleTeamInfo_Left = m_kRcScript.Get("Panel_RoleTeamInfo_Left");
        m_kPanel_RoleTeamInfo_Right = m_kRcScript.Get("Panel_RoleTeamInfo_Right");

        //监听用户发生奖励物品事件，领取奖励时发生
        EventLib.AddListener<int, long>(UserHelper_Event.AddAssetItem, onEventCallback_AddAssetItem);
        EventLib.AddListener(JiangHuReportHelper_Event.RltAutoReadJiangHuReport, onEventCallback_RltAutoReadJiangHuReport);
        EventLib.AddListener<int>(JiangHuReportHelper_Event.RltReadJiangHuReport, onEventCallback_RltReadJiangHuReport);
        EventLib.AddListener(JiangHuReportHelper_Event.RltAutoAcceptJiangHuReport, onEventCallback_RltAcceptJiangHuReport);
        EventLib.AddListener<int>(JiangHuReportHelper_Event.RltAcceptJiangHuReport, onEventCallback_RltAcceptJiangHuReport);
    }

    /// <summary>
    /// Acts only on its own report index. The mask stays visible until the report's IsRead becomes
    /// true.
    /// </summary>
    private void onEventCallback_RltReadJiangHuReport(int JiangHuReportIndex)
    {
        if (JiangHuReportIndex == m_iReportIndex)
        {            
            m_kRcScript.Get("Image_Mask").SetActive(!m_kRolePointItem.IsRead);           
        }       
    }

    /// <summary>
    /// Asks the map to focus the point by its config ID (the true flag goes with it), then closes
    /// the owning account window.
    /// </summary>
    private void onClickButton_GotoPoint()
    {
        EventLib.Broadcast(UIJIangHuMain_Map_Event.ChangeFocuse, new object[] {m_kObject.iID, true});
        m_kUIJiangHuAccount.End();
    }

    /// <summary>
    /// The parameterless overload serves the auto-accept event, so it updates every item without an
    /// index check. The button shows only when there are rewards and they are not yet accepted. For
    /// example, two reward entries with IsAccept false make it visible.
    /// </summary>
    private void onEventCallback_RltAcceptJiangHuReport()
    {        
        //领取状态
        m_kButton_ReceiveAssers.gameObject.SetActive(m_kRolePointItem.RewardItemMap.Count > 0 && !m_kRolePointItem.IsAccept);        
    }

    /// <summary>
    /// The auto-read result has no index, so every item re-checks its own mask.
    /// </summary>
    private void onEventCallback_RltAutoReadJiangHuReport()
    {
        m_kRcScript.Get("Image_Mask").SetActive(!m_kRolePointItem.IsRead);
    }

    private void onEventCallback_AddAssetItem(int iConfigID, long iAddCount)
    {
       
    }

    /// <summary>
    /// The indexed overload serves the single-report accept result and filters by index, unlike the
    /// parameterless one.
    /// </summary>
    private void onEventCallback_RltAcceptJiangHuReport(int iReportIndex)
    {
        if (iReportIndex == m_iReportIndex)
        {
            //领取状态
            m_kButton_ReceiveAssers.gameObject.SetActive(m_kRolePointItem.RewardItemMap.Count > 0 && !m_kRolePointItem.IsAccept);
        }
    }

    /// <summary>
    /// Stores the point config, owner, report and index before ButtonAddEvent and Refresh, because
    /// Refresh reads all of them. The config is looked up by the report's PointID.
    /// </summary>
    internal void SetBaseInfo(UIJiangHuAccount uIJiangHuAccount, ST_JIANGHU_REPORT_ITEM kFightBaseRecord,int iRecordIndex)
    {
        m_kObject = Config_JiangHuPoint.Instance.Get(kFightBaseRecord.PointID);
        m_kUIJiangHuAccount = uIJiangHuAccount;
        m_kRolePointItem = kFightBaseRecord;
        m_iReportIndex = iRecordIndex;
        ButtonAddEvent();
        Refresh();
    }

    private void ButtonAddEvent()
    {
        // Clearing first means calling SetBaseInfo again on the same item still leaves exactly one
        // handler per button.
        m_kButton_ReceiveAssers.onClick.RemoveAllListeners();
        m_kButton_GotoPoint.onClick.RemoveAllListeners();
        // The item's own root Button opens the replay, separate from the two inner buttons.
        m_kUIObject.GetComponent<Button>().onClick.RemoveAllListeners();

        m_kButton_ReceiveAssers.onClick.AddListener(onClickButton_ReceiveAssers);
        m_kButton_GotoPoint.onClick.AddListener(onClickButton_GotoPoint);
        m_kUIObject.GetComponent<Button>().onClick.AddListener(onClickOpenJiangHuFight);
    }

    /// <summary>
    /// Only sends the accept request. The button is hidden later, when the RltAcceptJiangHuReport
    /// result event arrives for this index.
    /// </summary>
    private void onClickButton_ReceiveAssers()
    {
        Client2GameServer_ReqAcceptJiangHuReport_Sender kSender = new Client2GameServer_ReqAcceptJiangHuReport_Sender();
        kSender.m_kMessage.JiangHuReportIndex = m_iReportIndex;
        kSender.Send(NetHelper.GetGameServerSession());

    }

    /// <summary>
    /// Sends the read request, then replays the fight from both role items and the stored
    /// RandomSeed, opens the fight UI for the point and disables the account window. The mask is
    /// updated only by the read result event.
    /// </summary>
    private void onClickOpenJiangHuFight()
    {
        //发送已读请求
        Client2GameServer_ReqReadJiangHuReport_Sender kSender = new Client2GameServer_ReqReadJiangHuReport_Sender();
        kSender.m_kMessage.JiangHuReportIndex = m_iReportIndex;
        kSender.Send(NetHelper.GetGameServerSession());

        JiangHuManager.Instance.StartPlayRecord(m_kRolePointItem.AttackRoleItem, m_kRolePointItem.DefenseRoleItem, m_kRolePointItem.RandomSeed);
        UIManager.Instance.CreateUI<UIJiangHuFight>(UI_LAYOUT.Normal, m_kRolePointItem.PointID);
        m_kUIJiangHuAccount.Enable(false);
    }

    private void Refresh()
    {
        // The user counts as attacker only when the attack role's logic ID matches their own;
        // otherwise they are treated as defender. IsVictory is from the attacker's view, so it is
        // flipped for a defender. For example, if the attacker won, a defending user sees a loss.
        bool bIsAttack = (m_kRolePointItem.AttackRoleItem.LogicID == UserManager.Instance.RoleLogicID);
        bool bIsVictory = bIsAttack ? m_kRolePointItem.IsVictory : !m_kRolePointItem.IsVictory;

        // The user's own team always goes on the left and the opponent on the right, whichever
        // side each actually played.
        ST_JIANGHU_ROLE_ITEM kMyTeamInfo = bIsAttack ? m_kRolePointItem.AttackRoleItem : m_kRolePointItem.DefenseRoleItem;
        ST_JIANGHU_ROLE_ITEM kOtherTeamInfo = !bIsAttack ? m_kRolePointItem.AttackRoleItem : m_kRolePointItem.DefenseRoleItem;

        m_kText_OccupyPointName.text = m_kObject.kName;
        m_kText_FightHint.text = m_kRolePointItem.Content;
        m_kText_FightHint.color = UILib.HexToColor(bIsVictory ? "CC9A7C" : "ABB8BF");
        m_kText_FightType.text = bIsAttack ? "进攻" : "防守";

        // The first child is shown when the user defended and the second when they attacked.
        m_kText_FightType.transform.GetChild(0).gameObject.SetActive(!bIsAttack);
        m_kText_FightType.transform.GetChild(1).gameObject.SetActive(bIsAttack);

        m_kText_FightTimeTick.text = TimerManager.TickTimeToString(m_kRolePointItem.TimeTick, "yyyy.MM.dd HH:mm:ss");

        m_kRcScript.Get("Image_win").SetActive(bIsVictory);
        m_kRcScript.Get("Image_Lose").SetActive(!bIsVictory);

        //领取状态
        m_kButton_ReceiveAssers.gameObject.SetActive(m_kRolePointItem.RewardItemMap.Count>0 && !m_kRolePointItem.IsAccept);
        
        //已读状态
        m_kRcScript.Get("Image_Mask").SetActive(!m_kRolePointItem.IsRead);

        //名称
        m_kText_RoleName_Left.text = kMyTeamInfo.RoleName;
        // The left name's markers follow the user's role, and the right name's markers use the
        // opposite setting.
        m_kText_RoleName_Left.transform.GetChild(0).gameObject.SetActive(!bIsAttack);
        m_kText_RoleName_Left.transform.GetChild(1).gameObject.SetActive(bIsAttack);

        m_kText_RoleName_Right.text = kOtherTeamInfo.RoleName;
        m_kText_RoleName_Right.transform.GetChild(0).gameObject.SetActive(bIsAttack);
        m_kText_RoleName_Right.transform.GetChild(1).gameObject.SetActive(!bIsAttack);

        //队伍信息
        for ( int Index=0;Index<_iMaxTeamNum; Index++)
        {
            // Each of the five slots per side takes a body icon from the hero's skin config. Slots
            // past the list count get the "HalfBody_HeiYing" sprite, so three heroes leave slots 3
            // and 4 with it. If the skin config is not found, the slot's sprite is left as it was.
            Config_PlayerCharacterSkin_Object kPlayerCharacterSkinObject = null;

            // The portrait image is the first grandchild under slot Index of the panel.
            Transform kImage = m_kPanel_RoleTeamInfo_Left.transform.GetChild(Index).GetChild(0).GetChild(0);
            if (Index < kMyTeamInfo.FightCharItemList.Count)
            {
                int iSkinID = kMyTeamInfo.FightCharItemList[Index].CharSkinID;
                kPlayerCharacterSkinObject = Config_PlayerCharacterSkin.Instance.Get(iSkinID);
                if (kPlayerCharacterSkinObject != null)
                {
                    kImage.GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(kPlayerCharacterSkinObject.kBodyIcon, "DynUI_PlayerPic");                   
                }
            }
            else
            {
                kImage.GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite("HalfBody_HeiYing", "DynUI_PlayerPic");
            }
           
            // This repeats the lookup for the opponent's panel, with the same placeholder rule.
            kImage = m_kPanel_RoleTeamInfo_Right.transform.GetChild(Index).GetChild(0).GetChild(0);
            if (Index < kOtherTeamInfo.FightCharItemList.Count)
            {
                int iSkinID = kOtherTeamInfo.FightCharItemList[Index].CharSkinID;
                kPlayerCharacterSkinObject = Config_PlayerCharacterSkin.Instance.Get(iSkinID);
                if (kPlayerCharacterSkinObject != null)
                {
                    kImage.GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(kPlayerCharacterSkinObject.kBodyIcon, "DynUI_PlayerPic");
                }
            }
            else
            {
                kImage.GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite("HalfBody_HeiYing", "DynUI_PlayerPic");
            }
        }
    }

    

    /// <summary>
    /// There is no per-frame work beyond the base update.
    /// </summary>
    public override void Update(float dt)
    {
        base.Update(dt);
    }

    /// <summary>
    /// Removes the same delegates added in Start and ButtonAddEvent. The button removals drop only
    /// these handlers.
    /// </summary>
    public override void End()
    {
        EventLib.RemoveListener<int>(JiangHuReportHelper_Event.RltReadJiangHuReport, onEventCallback_RltReadJiangHuReport);
        EventLib.RemoveListener<int>(JiangHuReportHelper_Event.RltAcceptJiangHuReport, onEventCallback_RltAcceptJiangHuReport);
        EventLib.RemoveListener<int, long>(UserHelper_Event.AddAssetItem, onEventCallback_AddAssetItem);
        EventLib.RemoveListener(JiangHuReportHelper_Event.RltAutoReadJiangHuReport, onEventCallback_RltAutoReadJiangHuReport);
        EventLib.RemoveListener(JiangHuReportHelper_Event.RltAutoAcceptJiangHuReport, onEventCallback_RltAcceptJiangHuReport);
        m_kButton_GotoPoint.onClick.RemoveListener(onClickButton_GotoPoint);
        m_kButton_ReceiveAssers.onClick.RemoveListener(onClickButton_ReceiveAssers);
        m_kUIObject.GetComponent<Button>().onClick.RemoveListener(onClickOpenJiangHuFight);
    }

  
    
}
