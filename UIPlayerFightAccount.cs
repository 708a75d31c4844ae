/*
 * Shows the end-of-fight results screen: it builds one left and one right sub view for each
 * combatant, ordered by rank, and on close ends the game state and may open a win or lose
 * dialogue. Start picks the data source, either the live fight held by FightManager or a detailed
 * record passed in. It fills the role list and battle id, finds its panels and calls RefreshAll.
 * End clears both panels and resets the watched-fight id, so the watch state does not carry into
 * later screens.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class UIPlayerFightAccount : UIBase
{
    /// <summary>
    /// 关闭按钮
    /// </summary>
    private GameObject m_kButtonClose;
    /// <summary>
    /// 右侧队伍列表背景
    /// </summary>
    private GameObject m_kPanel_InfoContent;
    /// <summary>
    /// 左侧玩家列表背景
    /// </summary>
    private GameObject m_kPanel_PlayerTitle;
    /// <summary>
    /// 战斗结算界面显示数据  结算界面和战斗结束逻辑是独立的
    /// </summary>
    private List<PlayerFightHistoryAdapter> m_kRoleItemList = new List<PlayerFightHistoryAdapter>();
    /// <summary>
    /// 结算用数据
    /// </summary>
    private Protocol.ST_FIGHT_RECORD_DETAILED_DATA m_kFightDetailRecord;
    /// <summary>
    /// 当前战斗id
    /// </summary>
    private int m_iBattleId;
    /// <summary>
    /// 排名背景
    /// </summary>
    private Transform m_kImage_BG2;
    /// <summary>
    /// 初始化
    /// </summary>
    public override void Start(params object[] p)
    {
        //播放开启音效
        m_kOpenAudioName = "Yinxiao_ui03";
        //播放关闭音效效
        m_kCloseAudioName = "Yinxiao_ui03_1";
		base.Start(p);
        // A null argument array means the live fight has just ended; otherwise p[0] must be an
        // ST_FIGHT_RECORD_DETAILED_DATA, and its role records and battle id are used instead.
        if (p == null)
        {
            for (int i = 0; i < FightManager.Instance.FightRoleItemList.Count; i++)
            {
                m_kRoleItemList.Add((PlayerFightHistoryAdapter)FightManager.Instance.FightRoleItemList[i]);
            }
            m_iBattleId = FightManager.Instance.m_kFightInstance.m_iBattleID;
		}
        else
        {
            m_kFightDetailRecord = (Protocol.ST_FIGHT_RECORD_DETAILED_DATA)p[0];
            for (int i = 0; i < m_kFightDetailRecord.RoleRecordList.Count; i++)
            {
                m_kRoleItemList.Add((PlayerFightHistoryAdapter)m_kFightDetailRecord.RoleRecordList[i]);
            }
            m_iBattleId = m_kFightDetailRecord.BattleId;
        }

        m_kButtonClose = m_kRcScript.Get("Button_Close");
        m_kButtonClose.GetComponent<Button>().onClick.AddListener(onClickButtonClose);
        m_kPanel_InfoContent = m_kRcScript.Get("Panel_InfoContent");
        m_kPanel_PlayerTitle = m_kRcScript.Get("Panel_PlayerTitle");
        // The player scroll view is reset to its left edge each time the screen opens.
        m_kRcScript.Get("Panel_PlayerDetail").GetComponent<ScrollRect>().horizontalNormalizedPosition = 0f;
        m_kImage_BG2 = m_kRcScript.Get("Image_BG2").transform;
        RefreshAll();
    }

    private void RefreshAll()
    {
        // Sorting ascending by m_iRank puts first place at the top of both columns, since the sub
        // views are added in list order.
        m_kRoleItemList.Sort((left, right) => left.m_iRank.CompareTo(right.m_iRank));
        UIManager.ClearChildren(this.m_kPanel_InfoContent, 1);
        UIManager.ClearChildren(this.m_kPanel_PlayerTitle, 1);
        // Hides the marker under rank slots 1 to 8 of the rank background; child index equals
        // rank, so the loop below can show the local player's marker with GetChild(m_iRank).
        for (int i = 1; i < 9; i++)
        {
            m_kImage_BG2.GetChild(i).GetChild(1).gameObject.SetActive(false);
        }
        foreach (var item in m_kRoleItemList)
        {
            // Mirror roles get no row; every other role gets a paired left (player card) and right
            // (lineup and score) sub view built for the same battle id.
            if (item.m_iLogicID == FightConfig.MIRROR_ROLE_ID) continue;
            if (item.m_iLogicID == UserManager.Instance.RoleLogicID)
            {
                m_kImage_BG2.GetChild(item.m_iRank).GetChild(1).gameObject.SetActive(true);
            }
            UISubPlayerFightAccount_Left m_kUISub_Left = new UISubPlayerFightAccount_Left(m_iBattleId);
            m_kUISub_Left.Creator("UISubPlayerFightAccount_Left");
            m_kUISub_Left.Start(m_kPanel_PlayerTitle, item);
            UISubPlayerFightAccount_Right m_kUISub_Right = new UISubPlayerFightAccount_Right(m_iBattleId);
            m_kUISub_Right.Creator("UISubPlayerFightAccount_Right");
            m_kUISub_Right.Start(m_kPanel_InfoContent, item);
        }
    }
    
    /// <summary>
    /// 点击关闭按钮响应
    /// </summary>
    private void onClickButtonClose()
    {
        // 切换场景
        //根据排名弹出输赢对白
        if (UserManager.Instance.m_kUserAsset.m_iFightWatchLogicID == 0 && FightManager.Instance.m_kFightInstance != null && FightManager.Instance.m_kFightInstance.m_iFightLogicID != 0)
        {
            // Rank and fight type are read into locals before EndGameState runs, so the dialogue
            // choice does not depend on what EndGameState leaves behind.
            int iRank = FightManager.Instance.FightPlayerRoleItem.m_iRank;
            FIGHT_TYPE type = FightManager.Instance.m_kFightInstance.m_kFightType;
            GameManager.Instance.EndGameState(true);
            AudioManager.Instance.PlayBKMusic("Yinyue_zhujiemian", false);
            if (type != FIGHT_TYPE.Guide)
            {
                // The integer half of the cached player count decides the outcome: with 8 players
                // ranks 1 to 4 win, and with 7 players only ranks 1 to 3 win. Guide fights show no
                // dialogue.
                if (iRank <= UIFight.m_kPlayerCacheData.Count / 2)
                {
                    UIManager.Instance.CreateUI<UIDialogue>(UI_LAYOUT.Normal, UserManager.Instance.WinDialogue, DIALOGUE_TYPE.BattleWin);
                }
                else
                {
                    UIManager.Instance.CreateUI<UIDialogue>(UI_LAYOUT.Normal, UserManager.Instance.LoseDialogue, DIALOGUE_TYPE.BattleFaild);
                }
            }
        }
        else if (UserManager.Instance.m_kUserAsset.m_iFightWatchLogicID != 0 && FightManager.Instance.m_kFightInstance != null)
        {
            GameManager.Instance.EndGameState(true);
        }
        this.End();
    }

	public override void Update(float dt)
    {
        base.Update(dt);
    }

    /// <summary>
    /// 组件销毁
    /// </summary>
    public override void End()
    {
        m_kButtonClose.GetComponent<Button>().onClick.RemoveListener(onClickButtonClose);
        UIManager.ClearChildren(this.m_kPanel_InfoContent, 1);
        UIManager.ClearChildren(this.m_kPanel_PlayerTitle, 1);
        //清空观战ID
        UserManager.Instance.m_kUserAsset.m_iFightWatchLogicID = 0;
        base.End();
    }
}
