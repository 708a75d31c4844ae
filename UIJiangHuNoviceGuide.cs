/*
 * Lets the player pick a starting region on a clickable map and confirm that choice with the
 * server. Start gives each map button a handler that carries its index, preselects index 0 and
 * spawns one mini point per configured point. onClickBirthplace records the choice and moves the
 * highlight. onClickButton_Enter turns the choice into a config ID and, once the player confirms,
 * sends it and closes. End unbinds everything and ends the mini points.
 */
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;
using Common;
using AutoGen;
using Protocol;

public class UIJiangHuNoviceGuide : UIBase
{
    /// <summary>
    /// Filled by SpawnJiangHuMiniPoint and emptied in End. Spawning a second time without End would
    /// make Add throw on the repeated key.
    /// </summary>
    private Dictionary<int, UISubJiangHu_MiniPoint> m_kMiniPointItemDict = new Dictionary<int, UISubJiangHu_MiniPoint>();
    private Button[] m_kButtons;
    private int m_iIndex = 0;
    public override void Start(params object[] p)
    {
        base.Start(p);
        m_kRcScript.Get("Button_Close").GetComponent<Button>().onClick.AddListener(onClickButton_Close);
        m_kRcScript.Get("Button_Enter").GetComponent<Button>().onClick.AddListener(onClickButton_Enter);
        m_kButton_MainMenu = m_kRcScript.Get("Button_MainMenu").GetComponent<Button>();
        m_kButton_MainMenu.onClick.AddListener(onClickButton_MainMenu);

        //初始化地图
        m_kButtons = m_kRcScript.Get("Image_Map").GetComponentsInChildren<Button>();
        for (int i = 0; i < m_kButtons.Length; i++)
        {
            // Copied on each pass because a for loop's i is shared, so lambdas that captured i
            // directly would all see its final value.
            int iIndex = i;
            // Taps only count on pixels with an alpha of at least 0.1, so transparent corners of a
            // region image don't catch clicks. Unity needs the sprite texture to be readable for
            // this to work.
            m_kButtons[i].GetComponent<Image>().alphaHitTestMinimumThreshold = 0.1f;
            m_kButtons[i].onClick.AddListener(() => onClickBirthplace(iIndex));
        }
        onClickBirthplace(0);
        SpawnJiangHuMiniPoint();
    }
    private Button m_kButton_MainMenu;
    private void onClickButton_MainMenu()
    {
        GameManager.Instance.m_kGameState.m_bDestroy = true;
    }
    private void onClickButton_Enter()
    {
        int iBirthPointID = 0;
        string strName = "";
        // Example: m_iIndex 2 gives ID 27 and the third name. An index outside 0–5 leaves the ID
        // at 0 and the name empty.
        switch (m_iIndex)
        {
            case 0:
                iBirthPointID = 2;
                strName = "西域";
                break;
            case 1:
                iBirthPointID = 17;
                strName = "塞北";
                break;
            case 2:
                iBirthPointID = 27;
                strName = "中原";
                break;
            case 3:
                iBirthPointID = 40;
                strName = "江南";
                break;
            case 4:
                iBirthPointID = 49;
                strName = "岭南";
                break;
            case 5:
                iBirthPointID = 63;
                strName = "巴蜀";
                break;
            default:
                break;
        }

        UICommon_MessageBox messageBox = UIManager.Instance.CreateUI<UICommon_MessageBox>(UI_LAYOUT.Tip);
        messageBox.SetBaseInfo("提示", "是否选择" + strName + "区域为出生点\n选择后本赛季不可更改！", 0);
        // Runs only on confirm. It captures iBirthPointID, so changing the selection while the box
        // is open does not change what is sent.
        messageBox.m_kEnterActionCallBack = () =>
        {
            Client2GameServer_ReqChooseStartPoint_Sender kSender = new Client2GameServer_ReqChooseStartPoint_Sender();
            kSender.m_kMessage.ConfigID = iBirthPointID;
            kSender.Send(NetHelper.GetGameServerSession());
            EventLib.Broadcast(UIJIangHuMain_Map_Event.ChangeFocuse, iBirthPointID, true);
            End();
        };


       
    }
   
    #region Spawn
    /// <summary>
    /// 生成Point节点
    /// </summary>
    private void SpawnJiangHuMiniPoint()
    {
        foreach (var kVP in Config_JiangHuPoint.Instance.m_kAllObject)
        {
            UISubJiangHu_MiniPoint newitem = new UISubJiangHu_MiniPoint(m_kRcScript.Get("Root_Place"), kVP.Value);

            newitem.Visibe(true);
            newitem.SetScale(0.1275f, true);
            m_kMiniPointItemDict.Add(kVP.Key, newitem);
        }
    }
    private void onClickBirthplace(int iIndex)
    {
        m_iIndex = iIndex;
        for (int i = 0; i < m_kButtons.Length; i++)
        {
            // Child 0 of each map button is its highlight, and only the button at iIndex keeps it
            // on.
            m_kButtons[i].transform.GetChild(0).gameObject.SetActive(iIndex == i);
        }
        Debug.Log("onClickBirthplace  " + iIndex.ToString());
    }
    #endregion
    #region Event
    private void onClickButton_Close()
    {
        End();
    }
    #endregion

    #region Override
    public override void End()
    {
        m_kRcScript.Get("Button_Enter").GetComponent<Button>().onClick.RemoveListener(onClickButton_Enter);
        m_kRcScript.Get("Button_Close").GetComponent<Button>().onClick.RemoveListener(onClickButton_Close);
        m_kButton_MainMenu.onClick.RemoveListener(onClickButton_MainMenu);
        for (int i = 0; i < m_kButtons.Length; i++)
        {
            // RemoveAllListeners is used because the index lambdas from Start have no stored
            // reference that could be removed.
            m_kButtons[i].onClick.RemoveAllListeners();
        }
        foreach (var kVP in m_kMiniPointItemDict)
        {
            kVP.Value.End();
        }
        m_kMiniPointItemDict.Clear();
        base.End();
    }
    #endregion

}
