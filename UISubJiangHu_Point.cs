/*
 * Draws one map point of the JiangHu map under a given map container, and keeps its look in line
 * with the player's data held by UserManager. The point's colours come from the player's
 * point-item map. A glow effect shows whether the player's cached lord slots here are still held.
 * An adventure sub-UI appears when the point carries an adventure. Global EventLib events drive
 * all refreshes, and End must remove every listener that Start adds. A click sends give-up
 * requests for lord slots that were lost, then opens a fresh menu for this point.
 */
using Common;

using DG.Tweening;

using Google.Protobuf.Collections;

using Protocol;

using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;


public class UISubJiangHu_Point : UISubBase
{
	/// <summary>
	/// Static, so every point on the map shares it: opening a menu from one point ends the menu
	/// that any other point had open.
	/// </summary>
	static UISubJiangHu_Point_Menu m_kUISubJiangHu_Point_Menu;
	public Config_JiangHuPoint_Object m_kObject;
	GameObject m_kcontent_Map;
	Text m_kText_PositionName;
	Text m_kText_FightCountdown;
	Image m_kImage_State;
	Button m_kButtonMain;
	UISubJiangHu_Point_Adventure m_kUISubJiangHu_Point_Adventure;
	Image m_kImage_House;
	GameObject _Fx_jianghukuosan;
	GameObject _Fx_jianghukuosan_red;
	/// <summary>
	/// Filled only by SetLordState with this point's cached lord slots that this role no longer
	/// occupies. onClickButtonMain reads it, so it stays empty until the first point-dict event
	/// arrives.
	/// </summary>
	List<ST_ROLE_JIANGHU_LORD_ITEM_CACHE> _LoseLordList = new List<ST_ROLE_JIANGHU_LORD_ITEM_CACHE>();

	public UISubJiangHu_Point(GameObject content_Map, Config_JiangHuPoint_Object kObject)
	{
		m_kcontent_Map = content_Map;
		m_kObject = kObject;
	}

	/// <summary>
	/// Creator must run before the parent and the components are read, because it builds
	/// m_kUIObject. kPointPos[0] and kPointPos[1] are used as the x and y of the anchored position.
	/// </summary>
	public override void Start(params object[] p)
	{
		base.Start(p);

		Creator("UISubJiangHu_Point");
		m_kUIObject.transform.SetParent(m_kcontent_Map.transform, false);
		m_kUIObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(m_kObject.kPointPos[0], m_kObject.kPointPos[1]);
		// These four subscriptions are matched one for one by the RemoveListener calls in End.
		// Adding a handler here without removing it there leaves it firing after the point is
		// hidden.
		EventLib.AddListener<MapField<int, ST_GAME_SERVER_JIANGHU_POINT>>(UserManager_Event.JiangPointDictDirty, onEventCallBack_JiangPointDictDirty);
		EventLib.AddListener<int>(JiangHuHelper_Event.JiangHuPointItemMapDirty, onEventCallBack_JiangHuPointItemMapDirty);
		EventLib.AddListener<int, int>(JiangHuHelper_Event.RandomOccuptAdventurePoint, onEventCallBack_RandomOccuptAdventurePoint);
		EventLib.AddListener<MG_CG_RLT_CHOOSE_START_POINT>(JiangHuHelper_Event.RltChooseStartPoint, onEventCallBack_RltChooseStartPoint);

		m_kText_PositionName = m_kRcScript.Get("Text_PositionName").GetComponent<Text>();
		m_kText_PositionName.text = m_kObject.kName;

		m_kImage_House = m_kRcScript.Get("Image_House").GetComponent<Image>();
		m_kImage_House.sprite = UIManager.Instance.GetImageSprite(m_kObject.kIconImage, "DynUI_JiangHu");
		m_kImage_House.SetNativeSize();

		m_kImage_State = m_kRcScript.Get("Image_State").GetComponent<Image>();
		m_kImage_State.sprite = UIManager.Instance.GetImageSprite("pic_MiniIcon_lv" + m_kObject.iPointLevel.ToString(), "DynUI_JiangHu");

		m_kButtonMain = m_kUIObject.GetComponent<Button>();
		m_kButtonMain.onClick.AddListener(onClickButtonMain);

		// The state colours are set before any adventure sub-UI is attached. Both read the same
		// JiangHuPointItemMap.
		SetPointState();
		TrySetPointAdventure();

		CheckVisible(0.2f);
	}

	private void onEventCallBack_JiangPointDictDirty(MapField<int, ST_GAME_SERVER_JIANGHU_POINT> dirtyPoint)
	{
		// The payload holds only the points that changed, so other points ignore it and skip the
		// lord-cache scan.
		if (dirtyPoint.ContainsKey(m_kObject.iID) == false)
			return;

		SetLordState();
	}
	private void onEventCallBack_RltChooseStartPoint(MG_CG_RLT_CHOOSE_START_POINT kMessage)
	{
		// Only the other born points refresh, so that CheckCanBorn sees the updated item map. The
		// chosen point itself is left to its own item-map event.
		if (m_kObject.iID != kMessage.ConfigID)
		{
			if (m_kObject.bIsBorn)
			{
				SetPointState();
			}
		}
	}
	private void onEventCallBack_RandomOccuptAdventurePoint(int iPointId, int iEventID)
	{
		if (iPointId != m_kObject.iID)
			return;

		// Focus is moved to this point before its adventure sub-UI is rebuilt.
		EventLib.Broadcast(UIJIangHuMain_Map_Event.ChangeFocuse, m_kObject.iID, false);
		TrySetPointAdventure();
	}
	/// <summary>
	/// Returns without change when the point has no item or the item's Adventure is 0. Otherwise it
	/// builds a sub-UI for that adventure ID.
	/// </summary>
	void TrySetPointAdventure()
	{
		MapField<int, ST_ROLE_JIANGHU_POINT_ITEM> _JiangHuPointItemMap = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.JiangHuInfo.JiangHuPointItemMap;
		if (_JiangHuPointItemMap.ContainsKey(m_kObject.iID) == false
			|| _JiangHuPointItemMap[m_kObject.iID].Adventure == 0)
			return ;
		ST_ROLE_JIANGHU_POINT_ITEM kItem = _JiangHuPointItemMap[m_kObject.iID];
		// Any live earlier sub-UI is ended first, so a point never shows two adventure buttons at
		// once.
		if (m_kUISubJiangHu_Point_Adventure != null && !m_kUISubJiangHu_Point_Adventure.m_bDestroy)
			m_kUISubJiangHu_Point_Adventure.End();
		m_kUISubJiangHu_Point_Adventure = new UISubJiangHu_Point_Adventure(this, kItem.Adventure);
		m_kUISubJiangHu_Point_Adventure.Creator("UISubJiangHu_Point_Adventure");
		m_kUISubJiangHu_Point_Adventure.Start();
	}
	private void onEventCallBack_JiangHuPointItemMapDirty(int iPointID)
	{
		if (m_kObject.iID == iPointID)
			SetPointState();
	}


	/// <summary>
	/// True only while the player holds no point item at all and this point is flagged as a born
	/// point. A single entry in the map turns it off for every point.
	/// </summary>
	bool CheckCanBorn()
	{
		if (UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.JiangHuInfo.JiangHuPointItemMap.Count > 0)
			return false;

		return m_kObject.bIsBorn;
	}
	/// <summary>
	/// The house is reset to white first, because only the "not in map" branch tints it. For
	/// example, an item with IsOccupy on a level-0 point gets the 69FFCB tint, and on any other
	/// level it gets plain green. An item without IsOccupy gets yellow instead.
	/// </summary>
	void SetPointState()
	{
		m_kImage_House.color = Color.white;

		if (CheckCanBorn())
		{
			m_kImage_State.color = UILib.HexToColor("AEFFF6");
		}
		else
		{
			ST_ROLE_JIANGHU_POINT_ITEM kItem;
			if (UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.JiangHuInfo.JiangHuPointItemMap.TryGetValue(m_kObject.iID, out kItem) == true)
			{
				if (kItem.IsOccupy)
				{
					m_kImage_State.color = (m_kObject.iPointLevel == 0) ? UILib.HexToColor("69FFCB") : Color.green;
				}
				else
				{
					m_kImage_State.color = (m_kObject.iPointLevel == 0) ? UILib.HexToColor("FDBD00") : Color.yellow;
				}
			}
			else
			{
				m_kImage_State.color = (m_kObject.iPointLevel == 0) ? UILib.HexToColor("FFEFB8") : Color.white;
				// A point the player has no item for keeps a white or FFEFB8 state icon, and its
				// house is greyed.
				m_kImage_House.color = UILib.HexToColor("B4B4B4");
			}
		}
	}
	void SetLordState()
	{
		bool bMyself = false;
		bool bOther = false;
		_LoseLordList.Clear();
		// With no server point dict loaded, both glows are removed and the lost list stays empty.
		if (UserManager.Instance.m_kPointDict == null)
		{
			if (_Fx_jianghukuosan != null)
			{
				EffectManager.Instance.ClearEffect(_Fx_jianghukuosan);
			}
			_Fx_jianghukuosan = null;
			if (_Fx_jianghukuosan_red != null)
			{
				EffectManager.Instance.ClearEffect(_Fx_jianghukuosan_red);
			}
			_Fx_jianghukuosan_red = null;
			return;
		}
		foreach (var item in UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.JiangHuInfo.JianghuLordItemCacheList)
		{
			if (item.PointID != m_kObject.iID)
				continue;
			// Each cached slot for this point is looked up in the server dict by layer and index.
			// It counts as held only when the occupant's LogicID matches this role's.
			var lord = JiangHuHelper.SafeGetJiangHuPointLord(UserManager.Instance.m_kPointDict, item.PointID, item.LordLayer, item.LordIndex);
			if (lord.OccupyRoleItem != null && lord.OccupyRoleItem.LogicID == UserManager.Instance.RoleLogicID)
			{
				bMyself = true;
			}
			else
			{
				_LoseLordList.Add(item);
				bOther = true;
			}
		}

		// The red glow wins over the normal one. For example, with one held slot and one lost
		// slot, bOther is true, so only Fx_jianghukuosan_red is shown. Each effect is spawned only
		// when absent, so repeated events do not stack effects.
		if (bOther)
		{
			if (_Fx_jianghukuosan != null)
			{
				EffectManager.Instance.ClearEffect(_Fx_jianghukuosan);
			}
			_Fx_jianghukuosan = null;
			if (_Fx_jianghukuosan_red == null)
			{
				_Fx_jianghukuosan_red = EffectManager.Instance.SpawnChildEffect("Fx_jianghukuosan_red", m_kUIObject.transform, -1);
			}
		}
		else if (bMyself)
		{
			if (_Fx_jianghukuosan_red != null)
			{
				EffectManager.Instance.ClearEffect(_Fx_jianghukuosan_red);
			}
			_Fx_jianghukuosan_red = null;
			if (_Fx_jianghukuosan == null)
			{
				_Fx_jianghukuosan = EffectManager.Instance.SpawnChildEffect("Fx_jianghukuosan", m_kUIObject.transform, -1);
			}
		}
		else
		{
			if (_Fx_jianghukuosan != null)
			{
				EffectManager.Instance.ClearEffect(_Fx_jianghukuosan);
			}
			_Fx_jianghukuosan = null;
			if (_Fx_jianghukuosan_red != null)
			{
				EffectManager.Instance.ClearEffect(_Fx_jianghukuosan_red);
			}
			_Fx_jianghukuosan_red = null;
		}
	}

	public void onClickButtonMain()
	{
		// Sends one give-up request per lost slot on every click. The list is not cleared here, so
		// the same requests repeat until SetLordState rebuilds it.
		foreach (var item in _LoseLordList)
		{
			AutoGen.Client2GameServer_ReqGiveUpPointLord_Sender kSender = new AutoGen.Client2GameServer_ReqGiveUpPointLord_Sender();
			kSender.m_kMessage.ConfigID = item.PointID;
			kSender.m_kMessage.LordLayer = item.LordLayer;
			kSender.m_kMessage.LordIndex = item.LordIndex;
			kSender.Send(NetHelper.GetGameServerSession);
		}
		if (m_kUISubJiangHu_Point_Menu != null)
		{
			m_kUISubJiangHu_Point_Menu.End();
			m_kUISubJiangHu_Point_Menu = null;
		}
		m_kUISubJiangHu_Point_Menu = new UISubJiangHu_Point_Menu(this, m_kObject);
		m_kUISubJiangHu_Point_Menu.Creator("UISubJiangHu_Point_Menu");
		m_kUISubJiangHu_Point_Menu.Start();
	}
	/// <summary>
	/// Showing creates the UI only when none exists, and hiding ends it only when one does. This
	/// lets the map toggle points freely without double setup.
	/// </summary>
	public void Visibe(bool bVisibe)
	{
		if (bVisibe)
		{
			if (m_kUIObject == null)
				Start();
		}
		else
		{
			if (m_kUIObject != null)
				End();
		}
	}
	public override void End()
	{
		// A point that is already hidden returns here, so listeners are not removed twice.
		if (m_kUIObject == null)
			return;

		// Effects parented under this point are cleared first. The named glow fields are then
		// released one by one.
		EffectManager.Instance.ClearEffect(m_kUIObject);
		if (m_kUISubJiangHu_Point_Menu != null)
		{
			m_kUISubJiangHu_Point_Menu.End();
			m_kUISubJiangHu_Point_Menu = null;
		}
		if (m_kUISubJiangHu_Point_Adventure != null && !m_kUISubJiangHu_Point_Adventure.m_bDestroy)
			m_kUISubJiangHu_Point_Adventure.End();
		if (_Fx_jianghukuosan != null)
		{
			EffectManager.Instance.ClearEffect(_Fx_jianghukuosan);
		}
		if (_Fx_jianghukuosan_red != null)
		{
			EffectManager.Instance.ClearEffect(_Fx_jianghukuosan_red);
		}
		EventLib.RemoveListener<MapField<int, ST_GAME_SERVER_JIANGHU_POINT>>(UserManager_Event.JiangPointDictDirty, onEventCallBack_JiangPointDictDirty);
		EventLib.RemoveListener<MG_CG_RLT_CHOOSE_START_POINT>(JiangHuHelper_Event.RltChooseStartPoint, onEventCallBack_RltChooseStartPoint);
		EventLib.RemoveListener<int>(JiangHuHelper_Event.JiangHuPointItemMapDirty, onEventCallBack_JiangHuPointItemMapDirty);
		EventLib.RemoveListener<int, int>(JiangHuHelper_Event.RandomOccuptAdventurePoint, onEventCallBack_RandomOccuptAdventurePoint);

		m_kButtonMain.onClick.RemoveListener(onClickButtonMain);
		base.End();
	}
}
