/*
 * Shows one team slot in the aura field: either an empty slot marked with a plus sign, or the
 * deployed character's name and head icon. Start parents the slot under the given object, hooks
 * the click and the HeroDirty event, and draws it. A click passes the slot itself to
 * onActionClick, and Enable toggles its selection highlight.
 */
using Protocol;
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class UIJiangHuAuraField_Team : UISubBase
{
    /// <summary>
    /// The slot index given by the caller, kept so click handlers can tell slots apart.
    /// </summary>
    public int m_iIndex;
    /// <summary>
    /// The character item this slot shows. HeroDirty events are matched against it with ==.
    /// </summary>
    public ST_JIANGHU_CHAR_ITEM m_kJiangHuSkillPB;

    private GameObject m_kPar;

    private Image m_kImage_Head;
    private Text m_kText_Name;

    public Action<UIJiangHuAuraField_Team> onActionClick;

    private GameObject m_kImage_Select;

    public UIJiangHuAuraField_Team(int index, ST_JIANGHU_CHAR_ITEM value, GameObject kPar)
    {
        m_iIndex = index;
        m_kJiangHuSkillPB = value;
        m_kPar = kPar;
    }

    public override void Start(params object[] p)
    {
        base.Start(p);

        // Passing false keeps the prefab's local layout rather than its world position.
        m_kUIObject.transform.SetParent(m_kPar.transform, false);
        m_kImage_Select = m_kRcScript.Get("Image_Select");
        // The highlight stays off until Enable(true) is called.
        m_kImage_Select.SetActive(false);
        m_kImage_Head = m_kRcScript.Get("Image_Head").GetComponent<Image>();
        m_kText_Name = m_kRcScript.Get("Text_Name").GetComponent<Text>();

        m_kUIObject.GetComponent<Button>().onClick.AddListener(onClickButtonMain);

        Common.EventLib.AddListener<ST_JIANGHU_CHAR_ITEM, bool>(UIJiangHuAuraField_Event.HeroDirty, onEventCallBack_HeroDirty);

        RefreshInfo();
    }

    private void RefreshInfo()
    {
        // A ConfigID of 0 means no character is deployed, so the slot shows the plus sign and the
        // undeployed text instead of a head.
        if (m_kJiangHuSkillPB.ConfigID == 0)
        {
            m_kRcScript.Get("Image_+").SetActive(true);
            m_kImage_Head.gameObject.SetActive(false);
            m_kText_Name.text = "未部署";
            return;
        }

        m_kRcScript.Get("Image_+").SetActive(false);
        m_kImage_Head.gameObject.SetActive(true);
        Config_PlayerCharacter_Object cObject = Config_PlayerCharacter.Instance.Get(m_kJiangHuSkillPB.ConfigID);
        m_kText_Name.text = cObject.kName;
        // The head icon comes from the character's skin ID, not its config ID.
        int headIconID = UserHelper.GetCharacterRoleHeadIcon(m_kJiangHuSkillPB.CharSkinID);
        Config_PlayerCharacterAsset_HeadIcon_Object headIconObject = Config_PlayerCharacterAsset_HeadIcon.Instance.Get(headIconID);
        m_kImage_Head.sprite = UIManager.Instance.GetImageSprite(headIconObject.kAssetName, "DynUI_PlayerPic");
    }

    #region 事件回调

    private void onEventCallBack_HeroDirty(ST_JIANGHU_CHAR_ITEM jiangHuItem, bool bNeedRefresh)
    {
        // Redraws only for an event about this slot's own item. The bool argument is not used
        // here.
        if (m_kJiangHuSkillPB == jiangHuItem)
        {
            RefreshInfo();
        }
    }

    #endregion

    #region 按钮事件处理

    private void onClickButtonMain()
    {
        onActionClick?.Invoke(this);
    }

    #endregion

    public override void Update(float dt)
    {
        base.Update(dt);
    }

    /// <summary>
    /// Unhooks the click and the event before base.End, so an ended slot no longer responds.
    /// </summary>
    public override void End()
    {
        onActionClick = null;
        m_kUIObject.GetComponent<Button>().onClick.RemoveListener(onClickButtonMain);
        Common.EventLib.RemoveListener<ST_JIANGHU_CHAR_ITEM, bool>(UIJiangHuAuraField_Event.HeroDirty, onEventCallBack_HeroDirty);

        base.End();
    }

    public void Enable(bool bEnable)
    {
        m_kImage_Select.SetActive(bEnable);
    }
}
