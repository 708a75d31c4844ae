/*
 * Draws the connecting line between two map points under a line container. The line is anchored at
 * the first point, and its "End" child is placed at the second point's offset. Its curve offset
 * shrinks as the points get farther apart. Its end colours follow each point's item in the
 * player's JiangHuPointItemMap, and they refresh on start-point and occupy results that involve
 * either point.
 */
using Common;
using Protocol;
using System;

using UnityEngine;
using UnityEngine.UI;


public class UISubJiangHu_PointLine : UISubBase
{
	GameObject _par;
	UISubJiangHu_Point _uISubJiangHu_Point1;
	UISubJiangHu_Point _uISubJiangHu_Point2;
	LineRenderer _lineRenderer;
	public UISubJiangHu_PointLine(GameObject content_Map_Line, UISubJiangHu_Point uISubJiangHu_Point1, UISubJiangHu_Point uISubJiangHu_Point2)
	{
		_par = content_Map_Line;
		_uISubJiangHu_Point1 = uISubJiangHu_Point1;
		_uISubJiangHu_Point2 = uISubJiangHu_Point2;
	}

	public override void Start(params object[] p)
	{
		base.Start(p);

		Creator("UISubJiangHu_PointLine");
		m_kUIObject.transform.SetParent(_par.transform, false);

		// Both points must already be started, since their local positions and objects are read
		// here.
		float fDistance = Vector2.Distance(_uISubJiangHu_Point1.GetLocalPosition(), _uISubJiangHu_Point2.GetLocalPosition());
		var kLineRender = m_kUIObject.GetComponent<CustomLineRender>();
		kLineRender.Reset = false;
		// Above 500 units the offset falls by 0.2 per 500 units and is clamped at 0.1. For
		// example, 750 gives 0.2, and 1500 would give -0.1, which is clamped to 0.1. At 500 or
		// below it stays 0.5.
		if (fDistance > 500)
		{
			kLineRender.Offset2 = 0.5f - fDistance / 500f * 0.2f;
			kLineRender.Offset2 = Math.Max(kLineRender.Offset2, 0.1f);
		}
		else
		{
			kLineRender.Offset2 = 0.5f;
		}
		_lineRenderer = m_kUIObject.GetComponent<LineRenderer>();
		Vector2 v1 = _uISubJiangHu_Point1.GetObject().GetComponent<RectTransform>().anchoredPosition;
		m_kUIObject.GetComponent<RectTransform>().anchoredPosition = v1;

		// "End" is a child of the line object, so its position is the second point's position
		// minus the first point's.
		Vector2 v2 = _uISubJiangHu_Point2.GetObject().GetComponent<RectTransform>().anchoredPosition- v1;
		m_kRcScript.Get("End").GetComponent<RectTransform>().anchoredPosition = v2;

		EventLib.AddListener<MG_CG_RLT_CHOOSE_START_POINT>(JiangHuHelper_Event.RltChooseStartPoint, onEventCallBack_RltChooseStartPoint);
		EventLib.AddListener<MG_CG_RLT_OCCUPY_POINT>(JiangHuHelper_Event.RltOccupyPoint, onEventCallbackRltOccupyPoint);
		SetPointState();

		CheckVisible(0.2f);
	}

	private void onEventCallbackRltOccupyPoint(MG_CG_RLT_OCCUPY_POINT kMessage)
	{
		// Either end of the line may be the point in the message.
		if (_uISubJiangHu_Point1.m_kObject.iID == kMessage.JiangHuReportItem.PointID
			|| _uISubJiangHu_Point2.m_kObject.iID == kMessage.JiangHuReportItem.PointID)
		{
			SetPointState();
		}
	}
	private void onEventCallBack_RltChooseStartPoint(MG_CG_RLT_CHOOSE_START_POINT kMessage)
	{
		if (_uISubJiangHu_Point1.m_kObject.iID == kMessage.ConfigID
			|| _uISubJiangHu_Point2.m_kObject.iID == kMessage.ConfigID)
		{
			SetPointState();
		}
	}
	void SetPointState()
	{
		ST_ROLE_JIANGHU_POINT_ITEM kItem1;
		UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.JiangHuInfo.JiangHuPointItemMap.TryGetValue(_uISubJiangHu_Point1.m_kObject.iID, out kItem1);
		ST_ROLE_JIANGHU_POINT_ITEM kItem2;
		UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.JiangHuInfo.JiangHuPointItemMap.TryGetValue(_uISubJiangHu_Point2.m_kObject.iID, out kItem2);
		// White unless both points have items. Otherwise each end is green when its point is
		// occupied and yellow when it is not.
		if (kItem1 == null || kItem2 == null)
		{
			_lineRenderer.startColor = Color.white;
			_lineRenderer.endColor = Color.white;
		}
		else
		{
			_lineRenderer.startColor = kItem1.IsOccupy ? Color.green : Color.yellow;
			_lineRenderer.endColor = kItem2.IsOccupy ? Color.green : Color.yellow;
		}
	}
	/// <summary>
	/// Removes the same two handlers that Start added.
	/// </summary>
	public override void End()
	{
		EventLib.RemoveListener<MG_CG_RLT_CHOOSE_START_POINT>(JiangHuHelper_Event.RltChooseStartPoint, onEventCallBack_RltChooseStartPoint);
		EventLib.RemoveListener<MG_CG_RLT_OCCUPY_POINT>(JiangHuHelper_Event.RltOccupyPoint, onEventCallbackRltOccupyPoint);
		base.End();
	}
}
