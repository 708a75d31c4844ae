/*
 * Drives the lord screen, which has a totals panel and a detail list of the lord posts the role
 * holds. Start wires the buttons and events, zeroes the totals, and builds one UIJiangHuLord_Item
 * row per cached post. It then asks the server for world info on every cached point. Each row adds
 * its level and hourly yield to the totals through onCallBack_Refresh_Panel_Total_AddItem. Update
 * periodically refreshes the collect-all button and ticks each row. End tears down the rows and
 * listeners, and the Return button or any row's focus broadcast calls it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AutoGen;
using Common;
using Protocol;
using UnityEngine;
using UnityEngine.UI;

public class UIJiangHuLord : UIBase
{
	/// <summary>
	/// Refresh_Panel_Detail builds these rows, one per cached lord post. Update ticks them, and
	/// CanReceiveRewards reads their elapsed reward times.
	/// </summary>
	private List<UIJiangHuLord_Item> m_kUIJiangHuLord_ItemList = new List<UIJiangHuLord_Item>();

	private GameObject m_kContent_Lord;

	private Text m_kText_LordCount;

	private Button m_kButton_Help;

	private Button m_kButton_Return;

	private Button m_kButton_AutoReceiveRewards;

	private Text m_kText_AutoReceiveRewards;

	/// <summary>
	/// Counts down in dt units. It starts at 0, so the first Update refreshes the collect-all
	/// button at once, and after that once every 1000 units.
	/// </summary>
	private float _CutDown;

	private Button m_kButton_Detail;

	private Button m_kButton_Total;

	/// <summary>
	/// Counters for point levels 1 to 5, stored at index level minus one. The texts hold plain
	/// integers that the row callback parses and increments.
	/// </summary>
	private Text[] m_kText_LordArray = new Text[5];

	public override void Start(params object[] p)
	{
		base.Start(p);
		AudioManager.Instance.PlayBKMusic("Yinyue_denglu", false);
		m_kContent_Lord = m_kRcScript.Get("Content_Lord");
		m_kText_LordCount = m_kRcScript.Get("Text_LordCount").GetComponent<Text>();
		// Text_Lord1..Text_Lord5 fill indices 0..4, and each number is read from the object's
		// first child.
		for (int i = 1; i < 6; i++)
		{
			m_kText_LordArray[i - 1] = m_kRcScript.Get($"Text_Lord{i}").transform.GetChild(0).GetComponent<Text>();
		}
		m_kButton_Help = m_kRcScript.Get("Button_Help").GetComponent<Button>();
		m_kButton_Help.onClick.AddListener(onClickButton_Help);
		m_kButton_Return = m_kRcScript.Get("Button_Return").GetComponent<Button>();
		m_kButton_Return.onClick.AddListener(onClickButton_Return);
		m_kButton_AutoReceiveRewards = m_kRcScript.Get("Button_AutoReceiveRewards").GetComponent<Button>();
		m_kButton_AutoReceiveRewards.onClick.AddListener(onClickButton_AutoReceiveRewards);
		// Stays disabled until CanReceiveRewards finds a row past the hour threshold.
		m_kButton_AutoReceiveRewards.interactable = false;
		m_kText_AutoReceiveRewards = m_kButton_AutoReceiveRewards.transform.GetChild(0).GetComponent<Text>();
		m_kButton_Total = m_kRcScript.Get("Button_Total").GetComponent<Button>();
		// The tab handlers are anonymous delegates, so End removes them with RemoveAllListeners
		// instead of by reference.
		m_kButton_Total.onClick.AddListener(delegate
		{
			AudioManager.Instance.PlayAudioEffect("Yinxiao_ui03");
			Select(0);
		});
		m_kButton_Detail = m_kRcScript.Get("Button_Detail").GetComponent<Button>();
		m_kButton_Detail.onClick.AddListener(delegate
		{
			AudioManager.Instance.PlayAudioEffect("Yinxiao_ui03");
			Select(1);
		});
		// Registers a dirty-mark provider on the detail tab that returns false paired with the
		// manager's m_iHaveJiangHuLordAsset value.
		AssetDirtyManager.Instance.AddListener_DirtyMark(m_kButton_Detail.gameObject, delegate
		{
			(bool, int) tuple = default((bool, int));
			tuple.Item1 = false;
			tuple.Item2 = AssetDirtyManager.Instance.m_iHaveJiangHuLordAsset;
			return tuple;
		});
		Select(0);
		Common.EventLib.AddListener<int, bool>(UIJIangHuMain_Map_Event.ChangeFocuse, onEventCallBack_ChangeFocuse);
		Common.EventLib.AddListener<MG_CG_RLT_ACCEPT_ALL_POINT_LORD_REWARD>(JiangHuHelper_Event.RltAcceptAllPointLordReward, onEventCallBack_RltAcceptAllPointLordReward);
		Common.EventLib.AddListener<MG_CG_RLT_GIVEUP_POINT_LORD>(JiangHuHelper_Event.RltGiveUpPointLord, onEventCallBack_RltGiveUpPointLord);
		// Totals must be zeroed before rows are built, because rows only add onto the numbers
		// already in the texts.
		Refresh_Panel_Total();
		Refresh_Panel_Detail();
		RefreshLordCount();
		// Rows stay hidden until a JiangPointDictDirty event naming their point arrives. This
		// request carries every cached point ID and also asks for the world trend.
		Client2GameServer_ReqJiangHuWorldInfo_Sender client2GameServer_ReqJiangHuWorldInfo_Sender = new Client2GameServer_ReqJiangHuWorldInfo_Sender();
		client2GameServer_ReqJiangHuWorldInfo_Sender.m_kMessage.IsNeedWordTrend = true;
		foreach (ST_ROLE_JIANGHU_LORD_ITEM_CACHE jianghuLordItemCache in UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.JiangHuInfo.JianghuLordItemCacheList)
		{
			client2GameServer_ReqJiangHuWorldInfo_Sender.m_kMessage.PointInfoList.Add(jianghuLordItemCache.PointID);
		}
		client2GameServer_ReqJiangHuWorldInfo_Sender.Send(NetHelper.GetGameServerSession);
	}

	/// <summary>
	/// Resets the five level counters and the gold and JiTui asset texts to "0", so later row
	/// callbacks can parse and add to them.
	/// </summary>
	private void Refresh_Panel_Total()
	{
		int currentJiangHuPointsScore = JiangHuHelper.GetCurrentJiangHuPointsScore(UserManager.Instance.m_kUserAsset.m_kRoleDetailedData);
		Config_JiangHuPointScore_Object config_JiangHuPointScore_Object = null;
		_ = Config_JiangHuPointScore.Instance.m_kAllObject.Last().Value;
		foreach (KeyValuePair<int, Config_JiangHuPointScore_Object> kItem in Config_JiangHuPointScore.Instance.m_kAllObject)
		{
			if (currentJiangHuPointsScore < kItem.Value.iLowScore)
			{
				config_JiangHuPointScore_Object = kItem.Value;
				break;
			}
			_ = kItem.Value;
		}
		Text[] array = m_kText_LordArray;
		foreach (Text obj in array)
		{
			obj.text = "0";
		}
		// Only these two asset IDs are reset here. A reward of another ID is added only if a
		// Text_Asset object for it exists and already holds a number.
		List<int> list = new List<int>();
		list.Add(AssetItemsHelper.m_iGold);
		list.Add(AssetItemsHelper.m_iJiTui);
		foreach (int item in list)
		{
			GameObject gameObject = m_kRcScript.Get($"Text_Asset{item}");
			if (null != gameObject)
			{
				gameObject.transform.GetChild(0).GetComponent<Text>().text = "0";
			}
		}
	}

	/// <summary>
	/// Row callback that counts one held post of level iPointLevel and adds each reward amount to
	/// its Text_Asset{id} text. Example: level 3 with a reward of 120 under gold's ID turns
	/// Text_Lord3 from "1" to "2" and the gold text from "0" to "120".
	/// </summary>
	private void onCallBack_Refresh_Panel_Total_AddItem(Dictionary<int, int> kRewardMap, int iPointLevel)
	{
		// Levels below 1 have no counter, so they are logged and ignored.
		if (iPointLevel <= 0)
		{
			Debug.LogError("onCallBack_Refresh_Panel_Total_AddItem");
			return;
		}
		int num = int.Parse(m_kText_LordArray[iPointLevel - 1].text) + 1;
		m_kText_LordArray[iPointLevel - 1].text = num.ToString();
		foreach (KeyValuePair<int, int> item in kRewardMap)
		{
			GameObject gameObject = m_kRcScript.Get($"Text_Asset{item.Key}");
			if (null != gameObject)
			{
				Text component = gameObject.transform.GetChild(0).GetComponent<Text>();
				component.text = (int.Parse(component.text) + item.Value).ToString();
			}
		}
	}

	/// <summary>
	/// Index 0 shows the totals panel and 1 the detail panel. Each tab's second child marks it as
	/// selected, and any other index hides both panels.
	/// </summary>
	private void Select(int index)
	{
		m_kRcScript.Get("Panel_Total").SetActive(index == 0);
		m_kRcScript.Get("Panel_Detail").SetActive(index == 1);
		m_kButton_Total.transform.GetChild(1).gameObject.SetActive(index == 0);
		m_kButton_Detail.transform.GetChild(1).gameObject.SetActive(index == 1);
	}

	private void onClickButton_Help()
	{
		UIManager.Instance.CreateUI<UICommon_ExplainWindow>(UI_LAYOUT.Normal, Common_ExplainBoxType.JIANGHU_LORD);
	}

	/// <summary>
	/// Shows how many lord posts the role's cache holds against the limit
	/// JiangHuHelper.m_iLordCount.
	/// </summary>
	private void RefreshLordCount()
	{
		m_kText_LordCount.text = string.Format("当前职位数量：<b><color=#b3feff>{0}/{1}</color></b>", UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.JiangHuInfo.JianghuLordItemCacheList.Count, JiangHuHelper.m_iLordCount);
	}

	private void onEventCallBack_RltGiveUpPointLord(MG_CG_RLT_GIVEUP_POINT_LORD kMessage)
	{
		RefreshLordCount();
	}

	private void onClickButton_AutoReceiveRewards()
	{
		Client2GameServer_ReqAcceptAllPointLordReward_Sender client2GameServer_ReqAcceptAllPointLordReward_Sender = new Client2GameServer_ReqAcceptAllPointLordReward_Sender();
		client2GameServer_ReqAcceptAllPointLordReward_Sender.Send(NetHelper.GetGameServerSession);
	}

	/// <summary>
	/// Uses the longest elapsed reward time among the rows. Once any row exceeds
	/// TimerManager.HOURTICK the collect-all button is enabled; otherwise it shows the time left
	/// for that row. With no rows the maximum stays 0.
	/// </summary>
	private void CanReceiveRewards()
	{
		long num = 0L;
		foreach (UIJiangHuLord_Item uIJiangHuLord_Item in m_kUIJiangHuLord_ItemList)
		{
			num = Math.Max(num, uIJiangHuLord_Item.RewardDetltaTime);
		}
		if (num > TimerManager.HOURTICK)
		{
			m_kButton_AutoReceiveRewards.interactable = true;
			m_kText_AutoReceiveRewards.text = "领取资源";
			return;
		}
		m_kButton_AutoReceiveRewards.interactable = false;
		// Treats the difference as milliseconds, since multiplying by 10000 gives TimeSpan's
		// 100-nanosecond ticks. Only minutes and seconds are shown, unpadded, so 5 min 7 s reads
		// "5:7".
		TimeSpan timeSpan = new TimeSpan((TimerManager.HOURTICK - num) * 10000);
		m_kText_AutoReceiveRewards.text = $"{timeSpan.Minutes}:{timeSpan.Seconds}";
	}

	private void onEventCallBack_RltAcceptAllPointLordReward(MG_CG_RLT_ACCEPT_ALL_POINT_LORD_REWARD kMessage)
	{
		// Disabled as soon as the server result arrives; the next CanReceiveRewards pass sets it
		// again from the rows' reward times.
		m_kButton_AutoReceiveRewards.interactable = false;
	}

	/// <summary>
	/// Any row's focus broadcast closes this screen; the point and the flag are not used.
	/// </summary>
	private void onEventCallBack_ChangeFocuse(int iPoint, bool bSelect)
	{
		End();
	}

	/// <summary>
	/// Ends the old rows first so their event and button listeners are removed before the new rows
	/// subscribe.
	/// </summary>
	private void Refresh_Panel_Detail()
	{
		foreach (UIJiangHuLord_Item uIJiangHuLord_Item in m_kUIJiangHuLord_ItemList)
		{
			uIJiangHuLord_Item.End();
		}
		m_kUIJiangHuLord_ItemList.Clear();
		foreach (ST_ROLE_JIANGHU_LORD_ITEM_CACHE jianghuLordItemCache in UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.JiangHuInfo.JianghuLordItemCacheList)
		{
			UIJiangHuLord_Item uIJiangHuLord_Item2 = new UIJiangHuLord_Item(m_kContent_Lord, jianghuLordItemCache, onCallBack_Refresh_Panel_Total_AddItem);
			uIJiangHuLord_Item2.Creator("UIJiangHuLord_Item");
			uIJiangHuLord_Item2.Start();
			m_kUIJiangHuLord_ItemList.Add(uIJiangHuLord_Item2);
		}
		// With no rows the collect-all button is hidden and the warning text is shown.
		m_kButton_AutoReceiveRewards.gameObject.SetActive(m_kUIJiangHuLord_ItemList.Count != 0);
		m_kRcScript.Get("Text_Warning").SetActive(UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.JiangHuInfo.JianghuLordItemCacheList.Count == 0);
	}

	private void onClickButton_Return()
	{
		End();
	}

	public override void Update(float dt)
	{
		base.Update(dt);
		_CutDown -= dt;
		if (_CutDown <= 0f)
		{
			_CutDown = 1000f;
			CanReceiveRewards();
		}
		// Each row runs its own countdown every frame.
		foreach (UIJiangHuLord_Item uIJiangHuLord_Item in m_kUIJiangHuLord_ItemList)
		{
			uIJiangHuLord_Item.Update(dt);
		}
	}

	/// <summary>
	/// Ends the rows, then removes every listener added in Start, and only then calls base.End.
	/// </summary>
	public override void End()
	{
		foreach (UIJiangHuLord_Item uIJiangHuLord_Item in m_kUIJiangHuLord_ItemList)
		{
			uIJiangHuLord_Item.End();
		}
		m_kUIJiangHuLord_ItemList.Clear();
		m_kButton_Total.onClick.RemoveAllListeners();
		m_kButton_Detail.onClick.RemoveAllListeners();
		m_kButton_AutoReceiveRewards.onClick.RemoveListener(onClickButton_AutoReceiveRewards);
		m_kButton_Return.onClick.RemoveListener(onClickButton_Return);
		m_kButton_Help.onClick.RemoveListener(onClickButton_Help);
		AssetDirtyManager.Instance.RemoveListener_DirtyMark(m_kButton_Detail.gameObject);
		Common.EventLib.RemoveListener<int, bool>(UIJIangHuMain_Map_Event.ChangeFocuse, onEventCallBack_ChangeFocuse);
		Common.EventLib.RemoveListener<MG_CG_RLT_ACCEPT_ALL_POINT_LORD_REWARD>(JiangHuHelper_Event.RltAcceptAllPointLordReward, onEventCallBack_RltAcceptAllPointLordReward);
		Common.EventLib.RemoveListener<MG_CG_RLT_GIVEUP_POINT_LORD>(JiangHuHelper_Event.RltGiveUpPointLord, onEventCallBack_RltGiveUpPointLord);
		base.End();
	}
}
