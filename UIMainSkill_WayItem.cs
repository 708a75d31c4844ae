/*
 * Shows one way entry as an icon and a name on a clickable root. The constructor stores the
 * parent, the Config_Ways_Object and a callback. Start parents the entry, fills the icon and name,
 * and hooks the root Button so that a click passes the way's iID to the callback. Select and
 * SetKongFuItemTransparent use the image and text found in Start, so they must only be called
 * after it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using DG.Tweening;
using Protocol;
using AutoGen;
using Common;
using System;

/// <summary>
/// 流派条目
/// </summary>
public class UIMainSkill_WayItem : UISubBase
{
    /// <summary>
    /// 父节点
    /// </summary>
    private GameObject m_kPar;

    /// <summary>
    /// 数据
    /// </summary>
    private Config_Ways_Object m_kObject;

    private Action<int> m_kAction;

    /// <summary>
    /// 流派icon
    /// </summary>
    private Image m_kImage_Way;

    /// <summary>
    /// 名称
    /// </summary>
    private Text m_kText_Name;

    private Button m_kButton;

    /// <summary>
    /// 项位置
    /// </summary>
    private Vector2 m_kAnchorPos = Vector2.zero;

    public UIMainSkill_WayItem(GameObject kPar, Config_Ways_Object kVars, Action<int> kAction)
    {
        m_kPar = kPar;
        m_kObject = kVars;
        m_kAction = kAction;
    }

    public Vector2 AnchorPos
    {
        get
        {
            // m_kAnchorPos is never assigned in this class, so this always reads the live
            // RectTransform position.
            if (m_kAnchorPos != Vector2.zero)
            {
                return m_kAnchorPos;
            }

            return this.m_kUIObject.GetComponent<RectTransform>().anchoredPosition;
        }
    }

    /// <summary>
    /// 执行
    /// </summary>
    public override void Start(params object[] p)
    {
        base.Start(p);
        m_kUIObject.transform.SetParent(m_kPar.transform, false);
        m_kImage_Way = m_kRcScript.Get("Image_Way").GetComponent<Image>();
        m_kImage_Way.sprite = UIManager.Instance.GetImageSprite(m_kObject.kFateIcon, "DynUI_Utility");
        m_kText_Name = m_kRcScript.Get("Text_Name").GetComponent<Text>();
        m_kText_Name.text = m_kObject.kName;

        m_kButton = m_kUIObject.GetComponent<Button>();
        m_kButton.onClick.AddListener(OnClickButton);
    }

    /// <summary>
    /// 选择
    /// </summary>
    public void Select(bool bEnable)
    {
        // Gray marks an entry that is not selected. SetKongFuItemTransparent keeps this tint and
        // changes only alpha.
        m_kImage_Way.color = bEnable ? Color.white : Color.gray;
        m_kText_Name.color = bEnable ? Color.white : Color.gray;
    }

    private void OnClickButton()
    {
        m_kAction?.Invoke(m_kObject.iID);
    }

    /// <summary>
    /// 刷新
    /// </summary>
    public override void Update(float dt)
    {
    }

    public void SetKongFuItemTransparent(float offset)
    {
        offset = Mathf.Clamp(offset, 0f, 1);
        // Keeps the current RGB so a grayed or white state from Select survives the fade, and
        // changes only alpha, clamped to 0 through 1.
        m_kImage_Way.color = new Color(m_kImage_Way.color.r, m_kImage_Way.color.g, m_kImage_Way.color.b, offset);
        m_kText_Name.color = new Color(m_kText_Name.color.r, m_kText_Name.color.g, m_kText_Name.color.b, offset);
    }

    /// <summary>
    /// 结束
    /// </summary>
    public override void End()
    {
        // Removes only the handler Start added, then lets the base class finish the teardown.
        m_kButton.onClick.RemoveListener(OnClickButton);
        base.End();
    }
}
