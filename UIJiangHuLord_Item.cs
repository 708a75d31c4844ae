/*
 * Builds one row of the lord list for a single cached post, identified by point ID, lord layer and
 * lord index. The constructor resolves the point config. Start parents the row under the list,
 * hides it, wires its buttons and subscribes to JiangPointDictDirty. When that event includes the
 * row's point, RefreshAll reads the live lord record from UserManager's point dictionary and shows
 * the row. It fills in the name and hourly yield, greys the row if another role holds the post,
 * and the first time the post is seen as held by this role it reports the yield to the parent's
 * totals. Update then refreshes the timers through RefreshTimeInfo. The buttons send receive or
 * give-up requests, or broadcast a focus change.
 */
using System;
using System.Collections.Generic;
using AutoGen;
using Common;
using Google.Protobuf.Collections;
using Protocol;
using UnityEngine;
using UnityEngine.UI;

public class UIJiangHuLord_Item : UISubBase
{
	private Config_JiangHuPoint_Object _CsvObject;

	private GameObject m_kContent_Lord;

	private int m_iPoint;

	private ST_ROLE_JIANGHU_LORD_ITEM_CACHE m_kRoleLordItemCache;

	private Text m_kText_Name;

	private Text m_kText_Earning;

	private Text m_kText_CurrentEarning;

	private Image m_kImage_AssetIcon;

	private Text m_kText_GiveUp;

	private Button m_kButton_GiveUp;

	private Button m_kButton_Focus;

	/// <summary>
	/// The parent's totals callback, invoked at most once per row because m_bAddedToTotal guards
	/// it.
	/// </summary>
	private Action<Dictionary<int, int>, int> _onCallBack_Refresh_Panel_Total_AddItem;

	/// <summary>
	/// Starts at 0, so the first Update after the row is shown refreshes the times at once.
	/// </summary>
	private float m_kCutDown;

	/// <summary>
	/// Live lord record for this post from UserManager.m_kPointDict; it stays null until RefreshAll
	/// finds it.
	/// </summary>
	private ST_GAME_SERVER_JIANGHU_POINT_LORD m_kPointLord;

	private Button m_kButton_Receive;

	private Text m_kText_Receive;

	private bool m_bAddedToTotal;

	/// <summary>
	/// Time elapsed since the post's last reward time, in TimerManager ticks. It is 0 while no
	/// record is loaded, so a row that has not been refreshed never enables collection.
	/// </summary>
	public long RewardDetltaTime
	{
		get
		{
			if (m_kPointLord == null)
			{
				return 0L;
			}
			return TimerManager.Instance.Tick - m_kPointLord.RewardTime;
		}
	}

	public UIJiangHuLord_Item(GameObject kContent_Lord, ST_ROLE_JIANGHU_LORD_ITEM_CACHE kRoleLordItemCache, Action<Dictionary<int, int>, int> onCallBack_Refresh_Panel_Total_AddItem)
	{
		m_kContent_Lord = kContent_Lord;
		m_kRoleLordItemCache = kRoleLordItemCache;
		// A missing config is logged but the row is still built; RefreshAll then returns early and
		// never shows it.
		_CsvObject = Config_JiangHuPoint.Instance.Get(kRoleLordItemCache.PointID);
		if (_CsvObject == null)
		{
			LoggerLib.Error($"配置丢失 Config_JiangHuPoint {kRoleLordItemCache.PointID} ");
		}
		_onCallBack_Refresh_Panel_Total_AddItem = onCallBack_Refresh_Panel_Total_AddItem;
	}

	public override void Start(params object[] p)
	{
		base.Start(p);
		// Parents the row under the list content and keeps its local layout values. The row stays
		// hidden until RefreshAll has data.
		m_kUIObject.transform.SetParent(m_kContent_Lord.transform, false);
		m_kUIObject.SetActive(false);
		m_kText_Name = m_kRcScript.Get("Text_Name").GetComponent<Text>();
		m_kText_Earning = m_kRcScript.Get("Text_Earning").GetComponent<Text>();
		m_kText_CurrentEarning = m_kRcScript.Get("Text_CurrentEarning").GetComponent<Text>();
		m_kImage_AssetIcon = m_kRcScript.Get("Image_AssetIcon").GetComponent<Image>();
		m_kText_GiveUp = m_kRcScript.Get("Text_GiveUp").GetComponent<Text>();
		m_kButton_GiveUp = m_kRcScript.Get("Button_GiveUp").GetComponent<Button>();
		m_kButton_GiveUp.gameObject.SetActive(value: true);
		// Give-up stays disabled until RefreshTimeInfo has checked the attack protection time.
		m_kButton_GiveUp.interactable = false;
		m_kButton_GiveUp.onClick.AddListener(onClickButton_GiveUp);
		m_kButton_Focus = m_kRcScript.Get("Button_Focus").GetComponent<Button>();
		m_kButton_Focus.onClick.AddListener(onClickButton_Focus);
		m_kButton_Receive = m_kRcScript.Get("Button_Receive").GetComponent<Button>();
		m_kText_Receive = m_kButton_Receive.GetComponentInChildren<Text>();
		m_kButton_Receive.onClick.AddListener(onClickButton_Receive);
		Common.EventLib.AddListener<MapField<int, ST_GAME_SERVER_JIANGHU_POINT>>(UserManager_Event.JiangPointDictDirty, onEventCallBack_JiangPointDictDirty);
	}

	/// <summary>
	/// Identifies the post by point ID, lord index and layer, the same triple RefreshAll uses for
	/// its lookups.
	/// </summary>
	private void onClickButton_Receive()
	{
		Client2GameServer_ReqAcceptPointLordReward_Sender client2GameServer_ReqAcceptPointLordReward_Sender = new Client2GameServer_ReqAcceptPointLordReward_Sender();
		client2GameServer_ReqAcceptPointLordReward_Sender.m_kMessage.ConfigID = m_kRoleLordItemCache.PointID;
		client2GameServer_ReqAcceptPointLordReward_Sender.m_kMessage.LordIndex = m_kRoleLordItemCache.LordIndex;
		client2GameServer_ReqAcceptPointLordReward_Sender.m_kMessage.LordLayer = m_kRoleLordItemCache.LordLayer;
		client2GameServer_ReqAcceptPointLordReward_Sender.Send(NetHelper.GetGameServerSession);
	}

	/// <summary>
	/// Refreshes only when the dirty map contains this row's point ID.
	/// </summary>
	private void onEventCallBack_JiangPointDictDirty(MapField<int, ST_GAME_SERVER_JIANGHU_POINT> dirtyPoint)
	{
		if (dirtyPoint.ContainsKey(_CsvObject.iID))
		{
			RefreshAll();
		}
	}

	private void onClickButton_Focus()
	{
		// The parent lord screen listens for this broadcast and closes itself.
		Common.EventLib.Broadcast(UIJIangHuMain_Map_Event.ChangeFocuse, _CsvObject.iID, true);
	}

	private void onClickButton_GiveUp()
	{
		UICommon_MessageBox uICommon_MessageBox = UIManager.Instance.CreateUI<UICommon_MessageBox>(UI_LAYOUT.Tip);
		// Layers are zero-based, so layer 0 is shown as level one.
		uICommon_MessageBox.SetBaseInfo("提示", "是否放弃" + _CsvObject.kName + UILib.NumberToChinese(m_kRoleLordItemCache.LordLayer + 1) + "级职位");
		// Only confirming sends the request, and the row ends itself right after sending it.
		uICommon_MessageBox.m_kEnterActionCallBack = delegate
		{
			Client2GameServer_ReqGiveUpPointLord_Sender client2GameServer_ReqGiveUpPointLord_Sender = new Client2GameServer_ReqGiveUpPointLord_Sender();
			client2GameServer_ReqGiveUpPointLord_Sender.m_kMessage.ConfigID = m_kRoleLordItemCache.PointID;
			client2GameServer_ReqGiveUpPointLord_Sender.m_kMessage.LordLayer = m_kRoleLordItemCache.LordLayer;
			client2GameServer_ReqGiveUpPointLord_Sender.m_kMessage.LordIndex = m_kRoleLordItemCache.LordIndex;
			client2GameServer_ReqGiveUpPointLord_Sender.Send(NetHelper.GetGameServerSession);
			End();
		};
	}

	/// <summary>
	/// Looks up the lord record and returns early if it or the config is missing.
	/// </summary>
	private void RefreshAll()
	{
		m_kPointLord = JiangHuHelper.SafeGetJiangHuPointLord(UserManager.Instance.m_kPointDict, m_kRoleLordItemCache.PointID, m_kRoleLordItemCache.LordLayer, m_kRoleLordItemCache.LordIndex);
		if (m_kPointLord == null || _CsvObject == null)
		{
			return;
		}
		m_kUIObject.SetActive(value: true);
		m_kText_Name.text = _CsvObject.kName + "  " + UILib.NumberToChinese(m_kRoleLordItemCache.LordLayer + 1) + "级职位";
		string text = "产物:";
		// 3600000 ms is one hour, so these amounts are per-hour yields.
		Dictionary<int, int> dictionary = JiangHuHelper.PreviewLordReward(3600000L, m_kRoleLordItemCache.PointID, m_kRoleLordItemCache.LordLayer, m_kRoleLordItemCache.LordIndex);
		foreach (KeyValuePair<int, int> item in dictionary)
		{
			// Every reward sets the same icon, so with several rewards the last one's icon is the
			// one shown.
			UILib.SetAssetItemIcon(m_kImage_AssetIcon, item.Key);
			text += string.Format("      产量：<color=#dafdff>{0}/小时</color>", item.Value);
		}
		m_kText_Earning.text = text;
		// With no occupant, or another role as occupant, the row is greyed and a warning shown,
		// and nothing is added to the totals.
		if (m_kPointLord.OccupyRoleItem == null || m_kPointLord.OccupyRoleItem.LogicID != UserManager.Instance.RoleLogicID)
		{
			m_kRcScript.Get("Image_off").SetActive(value: false);
			m_kRcScript.Get("Image_on").SetActive(value: true);
			m_kRcScript.Get("Image_Warning").SetActive(value: true);
			m_kRcScript.Get("GreyRoot").GetComponent<CustomUIGrey>().isGray = true;
		}
		else
		{
			m_kRcScript.Get("Image_off").SetActive(value: true);
			m_kRcScript.Get("Image_on").SetActive(value: false);
			m_kRcScript.Get("GreyRoot").GetComponent<CustomUIGrey>().isGray = false;
			m_kRcScript.Get("Image_Warning").SetActive(value: false);
			// A post held by this role needs a lord config for its layer. Without it the error is
			// logged and the time info is not refreshed.
			int key = _CsvObject.kLordInfoList[m_kRoleLordItemCache.LordLayer];
			if (Config_JiangHuPoint_Lord.Instance.Get(key) == null)
			{
				LoggerLib.Error($"配置缺失 Config_JiangHuPoint_Lord_Object{key}");
				return;
			}
			else if (!m_bAddedToTotal)
			{
				// Added to the parent totals once: they are only cleared by Refresh_Panel_Total, when
				// the screen opens, and later updates of the point refresh this row again.
				m_bAddedToTotal = true;
				_onCallBack_Refresh_Panel_Total_AddItem?.Invoke(dictionary, _CsvObject.iPointLevel);
			}
		}
		RefreshTimeInfo();
	}

	/// <summary>
	/// Updates the accumulated yield, the receive button and the give-up button from the current
	/// clock.
	/// </summary>
	private void RefreshTimeInfo()
	{
		string text = "累积产出:";
		Dictionary<int, int> dictionary = JiangHuHelper.PreviewLordReward(RewardDetltaTime, m_kRoleLordItemCache.PointID, m_kRoleLordItemCache.LordLayer, m_kRoleLordItemCache.LordIndex);
		if (dictionary.Count == 0)
		{
			text += "0";
		}
		else
		{
			foreach (KeyValuePair<int, int> item in dictionary)
			{
				// Amounts are joined with no separator, so a single reward of 30 shows the label
				// followed directly by 30.
				text += $"{item.Value}";
			}
		}
		m_kText_CurrentEarning.text = text;
		// Example: 3000000 ms elapsed leaves 600000 ms, which shows as "10:0". Past one hour the
		// receive button is enabled.
		if (RewardDetltaTime > 3600000L)
		{
			m_kButton_Receive.interactable = true;
			m_kText_Receive.text = "领取资源";
		}
		else
		{
			m_kButton_Receive.interactable = false;
			TimeSpan timeSpan = new TimeSpan((3600000 - RewardDetltaTime) * 10000);
			m_kText_Receive.text = $"{timeSpan.Minutes}:{timeSpan.Seconds}";
		}
		TimeSpan attackRemainTime = GetAttackRemainTime();
		// Give-up is allowed when no protection time remains or the post is not held by this role.
		// Otherwise the remaining protection is shown as H:M:S, unpadded.
		if (attackRemainTime.Ticks == 0L || m_kPointLord.OccupyRoleItem == null || m_kPointLord.OccupyRoleItem.LogicID != UserManager.Instance.RoleLogicID)
		{
			m_kText_GiveUp.text = "放弃";
			m_kButton_GiveUp.interactable = true;
		}
		else
		{
			m_kText_GiveUp.text = $"{attackRemainTime.Hours}:{attackRemainTime.Minutes}:{attackRemainTime.Seconds}";
			m_kButton_GiveUp.interactable = false;
		}
	}

	/// <summary>
	/// Returns zero when there is no record or the clock has passed ProtectAttackTime, and the
	/// caller reads zero as no protection left.
	/// </summary>
	private TimeSpan GetAttackRemainTime()
	{
		if (m_kPointLord == null)
		{
			return default(TimeSpan);
		}
		if (TimerManager.Instance.Tick > m_kPointLord.ProtectAttackTime)
		{
			return default(TimeSpan);
		}
		return TimerManager.TickDeltaToTimeSpan(m_kPointLord.ProtectAttackTime, TimerManager.Instance.Tick);
	}

	public override void Update(float dt)
	{
		base.Update(dt);
		// Hidden or destroyed rows skip the countdown, so the times only refresh once RefreshAll
		// has shown the row.
		if (!m_bDestroy && m_kUIObject.activeSelf)
		{
			m_kCutDown -= dt;
			if (m_kCutDown <= 0f)
			{
				m_kCutDown = 1000f;
				RefreshTimeInfo();
			}
		}
	}

	public override void End()
	{
		// Removes the dirty-point listener and all the button listeners added in Start.
		Common.EventLib.RemoveListener<MapField<int, ST_GAME_SERVER_JIANGHU_POINT>>(UserManager_Event.JiangPointDictDirty, onEventCallBack_JiangPointDictDirty);
		m_kButton_GiveUp.onClick.RemoveListener(onClickButton_GiveUp);
		m_kButton_Focus.onClick.RemoveListener(onClickButton_Focus);
		m_kButton_Receive.onClick.RemoveListener(onClickButton_Receive);
		base.End();
	}
}
