/*
 * Hosts a player profile with five tabs, each a Toggle whose value-changed handler shows or hides
 * one sub panel under Panel_Content. Start unpacks the role id, name and detailed data from a
 * tuple in p[0], wires the close button and all toggles, and then RefreshInit forces the
 * self-information tab on. A sub panel is created only the first time its tab turns on; after that
 * it is only shown or hidden through SetUIActive. End unhooks every listener and ends each sub
 * panel that was created.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIPlayerInformation : UIBase
{
    /// <summary>
    /// 按钮关闭界面
    /// </summary>
    private GameObject m_kButtonReturn;
    /// <summary>
    /// 子界面挂接父类
    /// </summary>
    private GameObject m_kPanelContent;

    /// <summary>
    /// 自己信息界面
    /// </summary>
    private UISubPlayerInformation_SelfInformation m_kUISub_SelfInformation;
    /// <summary>
    /// 已拥有英雄界面
    /// </summary>
    private UISubPlayerInformation_AllHeroRecord m_kUISub_AllHeroRecord;
    /// <summary>
    /// 历史战绩记录界面
    /// </summary>
    private UISubPlayerInformation_AllFightRecord m_kUISub_AllFightRecord;
    /// <summary>
    /// 缘分界面
    /// </summary>
    private UISubPlayerInformation_AllFateRecord m_kUISub_AllFateRecord;
    /// <summary>
    /// 成就界面
    /// </summary>
    private UISubPlayerInformation_AllAchievement m_kUISub_AllAchievement;
    /// <summary>
    /// 历史战绩按钮
    /// </summary>
    private GameObject m_kToggleAllFightRecord;
    /// <summary>
    /// 自己信息界面按钮
    /// </summary>
    private GameObject m_kToggleSelfInformation;
    /// <summary>
    /// 已拥有英雄界面按钮
    /// </summary>
    private GameObject m_kToggleAllHeroRecord;
    /// <summary>
    /// 缘分界面按钮
    /// </summary>
    private GameObject m_kToggleAllFateRecord;
    /// <summary>
    /// 成就界面按钮
    /// </summary>
    private GameObject m_kToggleAllAchievement;
    /// <summary>
    /// Last on-state seen by the fight-record tab. It starts false and is used only to play the tab
    /// sound when the state changes.
    /// </summary>
    private bool m_bIsOn;
    /// <summary>
    /// Role id, name and detailed data come from the start tuple and are handed to the
    /// self-information, fight-record and achievement panels.
    /// </summary>
    public long m_iRoleID;
    public string m_kRoleName;
    public Protocol.ST_ROLE_DETAILED_DATA m_kRoleDetailedData;
    /// <summary>
    /// 初始化
    /// </summary>
    public override void Start(params object[] p)
    {
        base.Start(p);
        (long iRoleID, string kRoleName, Protocol.ST_ROLE_DETAILED_DATA kRoleDetailedData) tupleValue = ((long iRoleID, string kRoleName, Protocol.ST_ROLE_DETAILED_DATA kRoleDetailedData))p[0];
        m_iRoleID = tupleValue.iRoleID;
        m_kRoleName = tupleValue.kRoleName;
        m_kRoleDetailedData = tupleValue.kRoleDetailedData;

        m_kPanelContent = m_kRcScript.Get("Panel_Content");
        m_kButtonReturn = m_kRcScript.Get("Button_Close");
        m_kButtonReturn.GetComponent<Button>().onClick.AddListener(onClickButtonReturn);

        m_kToggleSelfInformation = m_kRcScript.Get("Toggle_SelfInformation");
        m_kToggleSelfInformation.GetComponent<Toggle>().onValueChanged.AddListener(RefreshSelfInformation);
        m_kToggleAllFightRecord = m_kRcScript.Get("Toggle_AllFightRecord");
        m_kToggleAllFightRecord.GetComponent<Toggle>().onValueChanged.AddListener(RefreshAllFightRecord);

        m_kToggleAllHeroRecord = m_kRcScript.Get("Toggle_AllHeroRecord");
        m_kToggleAllHeroRecord.GetComponent<Toggle>().onValueChanged.AddListener(RefreshAllHeroRecord);

        m_kToggleAllFateRecord = m_kRcScript.Get("Toggle_AllFateRecord");
        m_kToggleAllFateRecord.GetComponent<Toggle>().onValueChanged.AddListener(RefreshAllFateRecord);

        m_kToggleAllAchievement = m_kRcScript.Get("Toggle_AllAchievement");
        m_kToggleAllAchievement.GetComponent<Toggle>().onValueChanged.AddListener(RefreshAllAchievement);

        RefreshInit();
    }

    public void RefreshInit()
    {
        // Unity's Toggle raises onValueChanged only when isOn actually changes, so if the toggle
        // is already on the handler is called directly; otherwise setting isOn raises it. Either
        // way, the self-information panel exists once Start returns.
        if (m_kToggleSelfInformation.GetComponent<Toggle>().isOn)
        {
            RefreshSelfInformation(true);
        }
        else
        {
            m_kToggleSelfInformation.GetComponent<Toggle>().isOn = true;
        }
    }

    /// <summary>
    /// 展示自己信息界面
    /// </summary>
    /// <param name="isOn"></param>
    private void RefreshSelfInformation(bool isOn)
    {
        // Child 1 of the toggle is switched with the tab state; the hero and fate tabs do not
        // touch it.
        m_kToggleSelfInformation.transform.GetChild(1).gameObject.SetActive(isOn);
        // This runs before the null check: on the first turn-on the panel does not exist yet, so
        // this is skipped and the block below creates it. Turning the tab off before the panel
        // exists does nothing.
        m_kUISub_SelfInformation?.SetUIActive(isOn);

        if (isOn && m_kUISub_SelfInformation == null)
        {
            m_kUISub_SelfInformation = new UISubPlayerInformation_SelfInformation(m_iRoleID, m_kRoleName, m_kRoleDetailedData);
            m_kUISub_SelfInformation.Creator("UISubPlayerInformation_SelfInformation");
            m_kUISub_SelfInformation.Start(m_kPanelContent);
        }
    }

    /// <summary>
    /// 展示战绩界面
    /// </summary>
    /// <param name="isOn"></param>
    private void RefreshAllFightRecord(bool isOn)
    {
        // Plays the tab sound each time the state flips, on or off, and stays silent if the
        // handler is called again with the same value.
        if (m_bIsOn != isOn)
        {
            m_bIsOn = isOn;
            AudioManager.Instance.PlayAudioEffect("Yinxiao_ui03", 10);
        }

        m_kToggleAllFightRecord.transform.GetChild(1).gameObject.SetActive(isOn);
        m_kUISub_AllFightRecord?.SetUIActive(isOn);

        if (isOn && m_kUISub_AllFightRecord == null)
        {
            m_kUISub_AllFightRecord = new UISubPlayerInformation_AllFightRecord(m_iRoleID, m_kRoleName, m_kRoleDetailedData);
            m_kUISub_AllFightRecord.Creator("UISubPlayerInformation_AllFightRecord");
            m_kUISub_AllFightRecord.Start(m_kPanelContent);
        }
    }

    /// <summary>
    /// 展示英雄版图界面
    /// </summary>
    /// <param name="isOn"></param>
    private void RefreshAllHeroRecord(bool isOn)
    {
        m_kUISub_AllHeroRecord?.SetUIActive(isOn);
        if (isOn && m_kUISub_AllHeroRecord == null)
        {
            // The hero and fate panels are built with no role data, unlike the three tabs that
            // take the role id, name and detailed data.
            m_kUISub_AllHeroRecord = new UISubPlayerInformation_AllHeroRecord();
            m_kUISub_AllHeroRecord.Creator("UISubPlayerInformation_AllHeroRecord");
            m_kUISub_AllHeroRecord.Start(m_kPanelContent);
        }
    }

    /// <summary>
    /// 展示缘分界面
    /// </summary>
    /// <param name="isOn"></param>
    private void RefreshAllFateRecord(bool isOn)
    {
        m_kUISub_AllFateRecord?.SetUIActive(isOn);
        if (isOn && m_kUISub_AllFateRecord == null)
        {
            m_kUISub_AllFateRecord = new UISubPlayerInformation_AllFateRecord();
            m_kUISub_AllFateRecord.Creator("UISubPlayerInformation_AllFateRecord");
            m_kUISub_AllFateRecord.Start(m_kPanelContent);
        }
    }

    /// <summary>
    /// 展示成就界面
    /// </summary>
    /// <param name="isOn"></param>
    private void RefreshAllAchievement(bool isOn)
    {
        m_kToggleAllAchievement.transform.GetChild(1).gameObject.SetActive(isOn);
        m_kUISub_AllAchievement?.SetUIActive(isOn);

        if (isOn && m_kUISub_AllAchievement == null)
        {
            m_kUISub_AllAchievement = new UISubPlayerInformation_AllAchievement(m_iRoleID, m_kRoleName, m_kRoleDetailedData);
            m_kUISub_AllAchievement.Creator("UISubPlayerInformation_AllAchievement");
            m_kUISub_AllAchievement.Start(m_kPanelContent);
        }
    }

    public override void Update(float dt)
    {
        base.Update(dt);
    }

    public override void End()
    {
        //关闭按钮
        m_kButtonReturn.GetComponent<Button>().onClick.RemoveListener(onClickButtonReturn);

        // The tab handlers are removed before the sub panels end, so later toggle changes cannot
        // recreate or reactivate them.
        m_kToggleSelfInformation.GetComponent<Toggle>().onValueChanged.RemoveAllListeners();
        m_kToggleAllFightRecord.GetComponent<Toggle>().onValueChanged.RemoveAllListeners();
        m_kToggleAllHeroRecord.GetComponent<Toggle>().onValueChanged.RemoveAllListeners();
        m_kToggleAllFateRecord.GetComponent<Toggle>().onValueChanged.RemoveAllListeners();
        m_kToggleAllAchievement.GetComponent<Toggle>().onValueChanged.RemoveAllListeners();

        // Only panels whose tab was turned on at some point exist; the null-conditional calls skip
        // the rest.
        m_kUISub_SelfInformation?.End();
        m_kUISub_AllFightRecord?.End();
        m_kUISub_AllFateRecord?.End();
        m_kUISub_AllHeroRecord?.End();
        m_kUISub_AllAchievement?.End();
        base.End();
    }

    /// <summary>
    /// 个人信息界面修改名称或称号
    /// </summary>
    /// <param name="iPlanelNum"></param>
    public void OnclickChangeNameOrFrame(int iPlanelNum)
    {
        // Forwards to the self-information panel, which RefreshInit creates during Start, so this
        // call has a target any time after Start.
        m_kUISub_SelfInformation.OnclickChangeNameOrFrame(iPlanelNum);
    }
    /// <summary>
    /// 点击关闭按钮响应
    /// </summary>
    private void onClickButtonReturn()
    {
        this.End();
    }
}
