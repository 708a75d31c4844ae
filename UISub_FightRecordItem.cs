/*
 * Builds one row of the round list from a recorded fight round: both fighters' names, portraits,
 * frames, health bars and the round label, plus a highlight for the selected row. Clicking a row
 * broadcasts its zero-based index on SelectFightRecordRound; the parent screen plays that round
 * and every started row turns its own highlight on or off. Start needs the parent object in p[0]
 * and adds the listener that End removes, so each started row must be ended or it keeps reacting
 * to selections.
 */
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// One row in the round list; it shows both fighters' health and whether the left fighter won.
/// </summary>
public class UISub_FightRecordItem : UISubBase
{
    private UIJiangHuFight m_kUIJiangHuFight;
    private FightRecordRoundItem m_kFightRecordRoundItem;
    /// <summary>
    /// Zero-based position in the record list; it is the value broadcast and compared, and m_index
    /// + 1 is shown as the round number, e.g. index 0 is labelled round 1.
    /// </summary>
    private int m_index;
    private Image m_kImage_HeadIcon_Right;
    private Image m_kImage_HeadIcon_Left;
    private Image m_kImage_HeadFrame_Right;
    private Image m_kImage_HeadFrame_Left;
    private Text m_kText_Name_Right;
    private Text m_kText_Name_Left;
    private Text m_kText_HP_Right;
    private Text m_kText_HP_Left;
    public UISub_FightRecordItem(UIJiangHuFight uIJiangHuFight, FightRecordRoundItem kFightRecordRoundItem, int index)
    {
        m_kUIJiangHuFight = uIJiangHuFight;
        m_kFightRecordRoundItem = kFightRecordRoundItem;
        m_index = index;
    }
    public override void Start(params object[] p)
    {
        base.Start(p);
        // p[0] must be a GameObject or the cast throws; passing false to SetParent keeps the row's
        // local layout instead of its world position.
        var _prent = (GameObject)p[0];
        m_kUIObject.transform.SetParent(_prent.transform, false);

        m_kUIObject.GetComponent<Button>().onClick.AddListener(onClickPlayAnim_actionFight);

        m_kImage_HeadIcon_Right = m_kRcScript.Get("Image_HeadIcon_Right").GetComponent<Image>();
        m_kImage_HeadIcon_Left = m_kRcScript.Get("Image_HeadIcon_Left").GetComponent<Image>();
        m_kImage_HeadFrame_Right = m_kRcScript.Get("Image_HeadFrame_Right").GetComponent<Image>();
        m_kImage_HeadFrame_Left = m_kRcScript.Get("Image_HeadFrame_Left").GetComponent<Image>();
        m_kText_Name_Right = m_kRcScript.Get("Text_Name_Right").GetComponent<Text>();
        m_kText_HP_Right = m_kRcScript.Get("Text_HP_Right").GetComponent<Text>();
        m_kText_HP_Left = m_kRcScript.Get("Text_HP_Left").GetComponent<Text>();
        m_kText_Name_Left = m_kRcScript.Get("Text_Name_Left").GetComponent<Text>();


        // Every row listens, so selecting any round moves the highlight to the matching row only.
        Common.EventLib.AddListener<int>(JiangHuFightRecord_Event.SelectFightRecordRound, onEventCallBack_SelectRound);

        Refresh();
    }

    private void onEventCallBack_SelectRound(int index)
    {
        // Each row compares the broadcast index with its own, so only one row ends up highlighted.
        m_kRcScript.Get("Image_Select").SetActive(index == m_index);
    }

    private void Refresh()
    {
        // Rows whose round does not have exactly two fighters stay unfilled.
        if (m_kFightRecordRoundItem.m_kRoleItemDic.Count != 2)
        {
            return;
        }
        // Left is the first value the dictionary enumerates and right the second; this is the same
        // order the parent screen uses for its left and right buff grids. The count check above
        // ensures both end up non-null.
        FightRecordRoleItem _kLeftInfo = null;
        FightRecordRoleItem _kRightInfo = null;
        foreach (var _roletem in m_kFightRecordRoundItem.m_kRoleItemDic.Values)
        {
            if (_kLeftInfo == null)
            {
                _kLeftInfo = _roletem;
            }
            else
            {
                _kRightInfo = _roletem;
            }
        }
        // 轮次数
        m_kRcScript.Get("Text_RoundCount").GetComponent<Text>().text = "第" + UILib.NumberToChinese(m_index + 1) + "轮";
        // 是否胜利
        m_kRcScript.Get("Image_Win").SetActive(_kLeftInfo.m_kResultState == FIGHT_RESULT_STATE.Win);
        // The result is read from the left fighter only, since the row shows a single win or lose
        // mark.
        m_kRcScript.Get("Image_Lose").SetActive(_kLeftInfo.m_kResultState == FIGHT_RESULT_STATE.Lose);
        // 血条
        m_kRcScript.Get("Image_HPPer_Left").GetComponent<Image>().fillAmount = (float)_kLeftInfo.m_kRemainHp / _kLeftInfo.RoleMaxHP;
        m_kRcScript.Get("Image_HPPer_Right").GetComponent<Image>().fillAmount = (float)_kRightInfo.m_kRemainHp / _kRightInfo.RoleMaxHP;

        m_kText_Name_Left.text = _kLeftInfo.RoleName;
        m_kText_Name_Right.text = _kRightInfo.RoleName;
        // Health text shows the same two numbers as the bar, e.g. "300/1200".
        m_kText_HP_Left.text = $"{_kLeftInfo.m_kRemainHp}/{_kLeftInfo.RoleMaxHP}";
        m_kText_HP_Right.text = $"{_kRightInfo.m_kRemainHp}/{_kRightInfo.RoleMaxHP}";

        m_kImage_HeadFrame_Left.sprite = UIManager.Instance.GetImageSprite(_kLeftInfo.PlayerFrame, "DynUI_PlayerPic");
        m_kImage_HeadFrame_Right.sprite = UIManager.Instance.GetImageSprite(_kRightInfo.PlayerFrame, "DynUI_PlayerPic");
        // Logo
        m_kImage_HeadIcon_Left.sprite = UIManager.Instance.GetImageSprite(_kLeftInfo.PlayerHeadIcon, "DynUI_PlayerPic");
        m_kImage_HeadIcon_Right.sprite = UIManager.Instance.GetImageSprite(_kRightInfo.PlayerHeadIcon, "DynUI_PlayerPic");
    }

    public void onClickPlayAnim_actionFight()
    {
        // Broadcast rather than a direct call, so both the parent screen and all rows react.
        Common.EventLib.Broadcast(JiangHuFightRecord_Event.SelectFightRecordRound, m_index);

    }
    public override void End()
    {
        // Both the button handler and the event listener are removed before base.End, so an ended
        // row no longer broadcasts or changes its highlight.
        m_kUIObject.GetComponent<Button>().onClick.RemoveListener(onClickPlayAnim_actionFight);
        Common.EventLib.RemoveListener<int>(JiangHuFightRecord_Event.SelectFightRecordRound, onEventCallBack_SelectRound);
        base.End();
    }
}
