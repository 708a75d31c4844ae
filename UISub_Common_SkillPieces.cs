/*
 * Shows the player's skill piece count from the role's asset map, plus a button that opens the
 * skill resolve screen, passing the owning detail panel's skill ID when one was given. An add
 * event for skill pieces only accumulates the gain. The label is refreshed and the gain shown when
 * PlayAnim_Gaher is called, while any reduce event refreshes the label at once. Start registers
 * both asset events and the button, and End removes them.
 */
using AutoGen;
using Common;
using DG.Tweening;
using System.Dynamic;
using UnityEngine;
using UnityEngine.UI;

/*
* @file UISub_Common_SkillPieces
* @brief 技能片数量显示
*/
public class UISub_Common_SkillPieces : UISubBase
{
    private Text m_kTextSkillPieces;
    /// <summary>
    /// Scale captured in Start, so each punch starts from the original size.
    /// </summary>
    private Vector3 m_kTextSkillPiecesStdScale;
    private Button m_kButton_AddSkillPieces;
    /// <summary>
    /// Sum of skill piece additions not yet shown. PlayAnim_Gaher resets it to 0.
    /// </summary>
    private long m_iAddCount = 0;
    /// <summary>
    /// Null when built with the parameterless constructor; the add button then passes skill ID 0.
    /// </summary>
    private UISub_Common_DetailSkill m_kUISubDetailSkill;
    public UISub_Common_SkillPieces()
    {

    }
    public UISub_Common_SkillPieces(UISub_Common_DetailSkill ui)
    {
        m_kUISubDetailSkill = ui;
    }

    public override void Start(params object[] p)
    {
        base.Start(p);

        EventLib.AddListener<int, long>(UserHelper_Event.AddAssetItem, onEventCallBack_AddAssetItem);
        EventLib.AddListener<int, long>(UserHelper_Event.ReduceAssetItem, onEventCallBack_ReduceAssetItem);
        m_kTextSkillPieces   = m_kRcScript.Get("Text_SkillPieces").GetComponent<Text>();
        m_kTextSkillPiecesStdScale = m_kTextSkillPieces.transform.localScale;
        m_kButton_AddSkillPieces = m_kRcScript.Get("Button_AddSkillPieces").GetComponent<Button>();
        m_kButton_AddSkillPieces.onClick.AddListener(onClickButton_AddSkillPieces);
        RefreshAsset();
    }

    public void PlayAnim_Gaher()
    {
        // Does nothing while no gain is pending. Example: two adds of 3 and 5 make one call show
        // "+8".
        if (m_iAddCount == 0)
        {
            return;
        }
        GameObject kEffectInfo = EffectManager.Instance.SpawnChildEffect("Fx_ui_AssetGather", m_kUIObject.transform, 2f);
        kEffectInfo.GetComponent<ReferenceCollector>().Get("Text").GetComponent<Text>().text = string.Format("+{0}", m_iAddCount);
        m_iAddCount = 0;
        // The scale is reset before punching, so repeated calls do not start from a half-scaled
        // label.
        m_kTextSkillPieces.transform.localScale = m_kTextSkillPiecesStdScale;
        m_kTextSkillPieces.transform.DOPunchScale(m_kTextSkillPiecesStdScale * 1.1f, 0.3f,0,1);
        RefreshAsset();
    }

    private void onClickButton_AddSkillPieces()
    {
        long iSkillID = 0;
        if (m_kUISubDetailSkill != null)
        {
            iSkillID = m_kUISubDetailSkill.m_kSkillInfo.LogicID;
        }
        UIManager.Instance.CreateUI<UIMainResolveSkill>(UI_LAYOUT.Normal, iSkillID);
    }

    private void onEventCallBack_ReduceAssetItem(int iCondigId, long iReduceCount)
    {
        RefreshAsset();
    }

    private void onEventCallBack_AddAssetItem(int iCondigId, long iAddCount)
    {
        // Only skill pieces are counted. Other asset IDs are ignored here.
        if (iCondigId == AssetItemsHelper.m_iSkillPieces)
        {
            m_iAddCount += iAddCount;
        }
    }

    private void RefreshAsset()
    {
        // An asset missing from the map shows "0"; otherwise the count is shortened by
        // NumberToSimple.
        if (!UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.AssetItemMap.TryGetValue(AssetItemsHelper.m_iSkillPieces, out long iCount))
        {
            m_kTextSkillPieces.text = "0";
            return;
        }
        m_kTextSkillPieces.text = UILib.NumberToSimple(iCount);
    }

    public override void Update(float dt)
    {

    }

    public override void End()
    {
        EventLib.RemoveListener<int, long>(UserHelper_Event.AddAssetItem, onEventCallBack_AddAssetItem);
        EventLib.RemoveListener<int, long>(UserHelper_Event.ReduceAssetItem, onEventCallBack_ReduceAssetItem);
        m_kButton_AddSkillPieces.onClick.RemoveListener(onClickButton_AddSkillPieces);
    }

    
}
