/*
 * Pops up an action menu above one map point and routes each choice either to a server request or
 * to another window. Start parents the menu beside the point and raises it by 100 units. It then
 * subscribes to touch-down and lord-info events, binds five buttons and shows the born button only
 * when the player holds no points and the config allows it. CheckDisplayButton then chooses the
 * other buttons from the player's record for this point and lays out whichever children of Panel
 * are active. Occupy and Challenge open a pre-fight window whose fight callback checks the team,
 * closes that window and sends the request. Fight asks the server for lord info, and the reply
 * opens the peerage window.
 */
using System.Collections.Generic;
using UnityEngine;
using Common;
using System;
using UnityEngine.UI;
using AutoGen;
using Protocol;
public class UISubJiangHu_Point_Menu : UISubBase
{
    private Config_JiangHuPoint_Object m_kObject;

    private Button m_kButton_Detail;
    private Button m_kButton_Occupy;
    private Button m_kButton_Fight;
    private Button m_kButton_Challenge;
    private Button m_kButton_Born;

    /// <summary>
    /// The point this menu belongs to. Start uses it only for the parent transform and the
    /// position.
    /// </summary>
    private UISubJiangHu_Point m_kUISubJiangHu_Point;
    public UISubJiangHu_Point_Menu(UISubJiangHu_Point uISubJiangHu_Point, Config_JiangHuPoint_Object kObject)
    {
        m_kUISubJiangHu_Point = uISubJiangHu_Point;
        m_kObject = kObject;
    }
    #region Override
    public override void Start(params object[] p)
    {
        base.Start(p);

        AudioManager.Instance.PlayAudioEffect("Yinxiao_ui04");

        // Passing false keeps the local position instead of the world position, so the next line's
        // offset is applied in the parent's space.
        m_kUIObject.transform.SetParent(m_kUISubJiangHu_Point.GetObject().transform.parent, false);
        m_kUIObject.transform.localPosition = m_kUISubJiangHu_Point.GetObject().transform.localPosition + new Vector3(0, 100, 0);
        // Both subscriptions are removed again in End.
        EventLib.AddListener<List<string>>(UIManager_Event.TouchInput_Down, onEventCallback_TouchInput_Down);
        EventLib.AddListener<ST_GAME_SERVER_JIANGHU_POINT>(JiangHuHelper_Event.RltLookPointLordInfo, onEventCallback_RltLookPointLordInfo);

        m_kButton_Detail = m_kRcScript.Get("Button_Detail").GetComponent<Button>();
        m_kButton_Detail.onClick.AddListener(onClickButton_Detail);

        m_kButton_Born = m_kRcScript.Get("Button_Born").GetComponent<Button>();
        m_kButton_Born.gameObject.SetActive(CheckCanBorn());
        m_kButton_Born.onClick.AddListener(onClickButton_Born);

        m_kButton_Occupy = m_kRcScript.Get("Button_Occupy").GetComponent<Button>();
        m_kButton_Occupy.onClick.AddListener(onClickButton_Occupy);

        m_kButton_Fight = m_kRcScript.Get("Button_Fight").GetComponent<Button>();
        m_kButton_Fight.onClick.AddListener(onClickButton_Lord);

        m_kButton_Challenge = m_kRcScript.Get("Button_Challenge").GetComponent<Button>();
        m_kButton_Challenge.onClick.AddListener(onClickButton_Challenge);

        CheckDisplayButton();
    }
    /// <summary>
    /// A player who already has any point record is never offered the born button. Otherwise the
    /// point's bIsBorn config flag decides.
    /// </summary>
    bool CheckCanBorn()
    {
        if (UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.JiangHuInfo.JiangHuPointItemMap.Count != 0)
            return false;
        return m_kObject.bIsBorn;
    }
    private void CheckDisplayButton()
    {
        // With a record for this point, Occupy always shows and its label depends on IsOccupy.
        // Fight also needs the point occupied and a lord list in the config, and Challenge needs
        // it occupied plus the global unlock flag. Without a record, all three are hidden.
        if (UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.JiangHuInfo.JiangHuPointItemMap.TryGetValue(m_kObject.iID, out ST_ROLE_JIANGHU_POINT_ITEM kItem))
        {
            m_kButton_Fight.gameObject.SetActive(kItem.IsOccupy && m_kObject.kLordInfoList != null);
            m_kButton_Occupy.gameObject.SetActive(true);
            // Child 1 of the occupy button holds its label text.
            m_kButton_Occupy.transform.GetChild(1).GetComponent<Text>().text = kItem.IsOccupy ? "再战" : "占领";
            m_kButton_Challenge.gameObject.SetActive(JiangHuHelper.m_bIsUnLockDiffcultNpc && kItem.IsOccupy);
        }
        else
        {
            m_kButton_Fight.gameObject.SetActive(false);
            m_kButton_Occupy.gameObject.SetActive(false);
            m_kButton_Challenge.gameObject.SetActive(false);
        }
        // Collects the active children of Panel in sibling order, so the layout below assigns
        // slots in that order.
        List<Transform> activeSelfs = new List<Transform>();
        for (int i = 0; i < m_kRcScript.Get("Panel").transform.childCount; i++)
        {
            Transform child = m_kRcScript.Get("Panel").transform.GetChild(i);
            if (child.gameObject.activeSelf)
            {
                activeSelfs.Add(child);
            }
        }
        // Slots form an arc above the point. One button sits at (0, 60). Three sit at x −90, 0 and
        // 90, with the middle one raised to 60 and the outer two at 35. With none active or more
        // than four active, positions stay as authored.
        if (activeSelfs.Count == 1)
        {
            activeSelfs[0].transform.localPosition = new Vector2(0f, 60);
        }
        else if (activeSelfs.Count == 2)
        {
            activeSelfs[0].transform.localPosition = new Vector2(-55f, 50);
            activeSelfs[1].transform.localPosition = new Vector2(55f, 50);
        }
        else if (activeSelfs.Count == 3)
        {
            activeSelfs[0].transform.localPosition = new Vector2(-90f, 35f);
            activeSelfs[1].transform.localPosition = new Vector2(0f, 60f);
            activeSelfs[2].transform.localPosition = new Vector2(90f, 35f);
        }
        else if (activeSelfs.Count == 4)
        {
            activeSelfs[0].transform.localPosition = new Vector2(-125f, 18f);
            activeSelfs[1].transform.localPosition = new Vector2(-42f, 60f);
            activeSelfs[2].transform.localPosition = new Vector2(42f, 60f);
            activeSelfs[3].transform.localPosition = new Vector2(125f, 18f);
        }
    }
    /// <summary>
    /// Handles any lord-info reply while the menu is open. The menu ends first, and a null reply
    /// opens nothing.
    /// </summary>
    private void onEventCallback_RltLookPointLordInfo(ST_GAME_SERVER_JIANGHU_POINT kPointPeerage)
    {
        End();
        if (kPointPeerage == null)
            return;
        // Passes the server data first and the config second, the order in which
        // UIJiangHuPeerage.Start reads p.
        UIManager.Instance.CreateUI<UIJiangHuPeerage>(UI_LAYOUT.Normal, kPointPeerage, m_kObject);
    }
    private void onClickButton_Lord()
    {
        // Refuses with a tip while an attack animation is running, the same guard that Occupy and
        // Challenge use.
        if (JiangHuManager.Instance.Anim_IsAttack())
        {
            LogTipsManager.Instance.AddTipsContent("当前正在挑战");
            return;
        }
        // The menu stays open after the request. The reply handler above closes it, or a touch
        // elsewhere does.
        Client2GameServer_ReqLookPointLordInfo_Sender kSender = new Client2GameServer_ReqLookPointLordInfo_Sender();
        kSender.m_kMessage.ConfigID = m_kObject.iID;
        kSender.Send(NetHelper.GetGameServerSession());
    }
    private void onClickButton_Born()
    {
        Client2GameServer_ReqChooseStartPoint_Sender kSender = new Client2GameServer_ReqChooseStartPoint_Sender();
        kSender.m_kMessage.ConfigID = m_kObject.iID;
        kSender.Send(NetHelper.GetGameServerSession());
        // Sends the choice and closes without waiting for the server's answer.
        End();
    }
    private void onClickButton_Occupy()
    {
        if (JiangHuManager.Instance.Anim_IsAttack())
        {
            LogTipsManager.Instance.AddTipsContent("当前正在挑战");
            return;
        }
        // Nothing happens unless the player already has a record for this point.
        if (UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.JiangHuInfo.JiangHuPointItemMap.ContainsKey(m_kObject.iID))
        {
            UIJiangHuPreFight kUIJiangHuPreFight = UIManager.Instance.CreateUI<UIJiangHuPreFight>(UI_LAYOUT.Normal);
            // The attacker is built from the current user: role ID, name, and the fight characters
            // that PushFightCharList appends to its list.
            ST_JIANGHU_ROLE_ITEM kAttackRoleItem = new ST_JIANGHU_ROLE_ITEM();
            UserAsset kUserAsset = UserManager.Instance.m_kUserAsset;
            kAttackRoleItem.LogicID = kUserAsset.m_iRoleID;
            kAttackRoleItem.RoleName = kUserAsset.m_kRoleName;
            JiangHuHelper.PushFightCharList(kAttackRoleItem.FightCharItemList, kUserAsset);

            ST_JIANGHU_ROLE_ITEM kDefenceRoleItem = JiangHuHelper.GetGateOccupyNpcRoleItem(m_kObject.iID);
            kUIJiangHuPreFight.Init(kAttackRoleItem, kDefenceRoleItem, m_kObject);
            // Runs when the pre-fight window's fight button is pressed, which is after this menu
            // has already ended. It closes over kUserAsset, kAttackRoleItem and m_kObject.
            kUIJiangHuPreFight.onClickFightAction = () =>
            {
                // When the check fails, the pre-fight window stays open and nothing is sent.
                if (!JiangHuHelper.CheckCanOccupyPoint(kUserAsset, kAttackRoleItem.FightCharItemList, m_kObject.iID))
                {
                    return;
                }
                kUIJiangHuPreFight.End();
                kUIJiangHuPreFight.EndParUI();
                Client2GameServer_ReqOccupyPoint_Sender kSender = new Client2GameServer_ReqOccupyPoint_Sender();
                kSender.m_kMessage.ConfigID = m_kObject.iID;
                // The whole attacking team list goes into the request in a single Add.
                kSender.m_kMessage.FightCharItemList.Add(kAttackRoleItem.FightCharItemList);
                kSender.Send(NetHelper.GetGameServerSession);
            };

            // The menu closes as soon as the pre-fight window opens, and that window keeps the
            // callback alive.
            End();
        }
    }
    private void onClickButton_Challenge()
    {
        if (JiangHuManager.Instance.Anim_IsAttack())
        {
            LogTipsManager.Instance.AddTipsContent("当前正在挑战");
            return;
        }
        UIJiangHuPreFight kUIJiangHuPreFight = UIManager.Instance.CreateUI<UIJiangHuPreFight>(UI_LAYOUT.Normal);
        ST_JIANGHU_ROLE_ITEM kAttackRoleItem = new ST_JIANGHU_ROLE_ITEM();
        UserAsset kUserAsset = UserManager.Instance.m_kUserAsset;
        kAttackRoleItem.LogicID = kUserAsset.m_iRoleID;
        kAttackRoleItem.RoleName = kUserAsset.m_kRoleName;
        JiangHuHelper.PushFightCharList(kAttackRoleItem.FightCharItemList, kUserAsset);

        // Same flow as Occupy, but the defender comes from GetChallengeNpcRoleItem and both the
        // check and the request are the difficult-point versions. No point-record check is made
        // here; only the button's visibility gates it.
        ST_JIANGHU_ROLE_ITEM kDefenceRoleItem = JiangHuHelper.GetChallengeNpcRoleItem(m_kObject.iID);
        kUIJiangHuPreFight.Init(kAttackRoleItem, kDefenceRoleItem, m_kObject);
        kUIJiangHuPreFight.onClickFightAction = () =>
        {
            if (!JiangHuHelper.CheckCanChallengeDiffPoint(kUserAsset, kAttackRoleItem.FightCharItemList, m_kObject.iID))
            {
                return;
            }
            kUIJiangHuPreFight.End();
            kUIJiangHuPreFight.EndParUI();
            Client2GameServer_ReqChallengeDiffcultPoint_Sender kSender = new Client2GameServer_ReqChallengeDiffcultPoint_Sender();
            kSender.m_kMessage.ConfigID = m_kObject.iID;
            kSender.m_kMessage.FightCharItemList.Add(kAttackRoleItem.FightCharItemList);
            kSender.Send(NetHelper.GetGameServerSession);
        };

        End();
    }
    private void onClickButton_Detail()
    {
        UIManager.Instance.CreateUI<UIJiangHuDetailBox>(UI_LAYOUT.Normal, m_kObject);
        End();
    }
    /// <summary>
    /// Touch-down events carry the names of the UI elements hit. A list that contains this menu's
    /// name keeps it open, and anything else, including a null list, closes it.
    /// </summary>
    private void onEventCallback_TouchInput_Down(List<string> clickui)
    {
        if (clickui != null && clickui.Contains("UISubJiangHu_Point_Menu"))
            return;
        End();
    }
    public override void Update(float dt)
    {
        base.Update(dt);
    }
    /// <summary>
    /// Dereferences every button field, so it assumes Start has already run.
    /// </summary>
    public override void End()
    {
        EventLib.RemoveListener<ST_GAME_SERVER_JIANGHU_POINT>(JiangHuHelper_Event.RltLookPointLordInfo, onEventCallback_RltLookPointLordInfo);
        EventLib.RemoveListener<List<string>>(UIManager_Event.TouchInput_Down, onEventCallback_TouchInput_Down);
        m_kButton_Detail.onClick.RemoveListener(onClickButton_Detail);
        m_kButton_Occupy.onClick.RemoveListener(onClickButton_Occupy);
        m_kButton_Fight.onClick.RemoveListener(onClickButton_Lord);
        m_kButton_Challenge.onClick.RemoveListener(onClickButton_Challenge);
        m_kButton_Born.onClick.RemoveListener(onClickButton_Born);
        base.End();
    }
    #endregion
}
