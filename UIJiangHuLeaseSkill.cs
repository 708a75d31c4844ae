/*
 * Drives a skill-sharing panel with two modes: listing the player's own skills so one can be set
 * as the shown skill, or listing skills shown by other roles so one can be borrowed. Start wires
 * buttons and filters, subscribes to three server-result events, applies the stored shown and
 * borrowed skills, and fills the list with the player's own skills. Either mode fills
 * m_kCurrentShowSkillDic and then calls DisplayShopItem, which filters that dictionary by sect,
 * way and quality into m_kCurrentDisSkillList and hands it to the virtual list. The virtual list
 * calls OnActiveItem for each visible row, which creates one item per skill ID and binds its click
 * to a show or borrow request according to m_bIsGetLeaseSkill. End removes listeners and ends the
 * created items.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Protocol;
using AutoGen;
using Common;
using UnityEngine.UI;
using UnityEngine.Events;

public class UIJiangHuLeaseSkill : UIBase
{
    /// <summary>
    /// Scrolling list that reuses row objects and reports each row it activates through
    /// m_kActiveItem.
    /// </summary>
    private VirtualList m_kContent_VirtualList;
    /// <summary>
    /// Mode flag: true after the server returns other roles' shown skills, false while listing the
    /// player's own skills. It picks the click handler given to new rows, the highlighted mode
    /// image and the tips text.
    /// </summary>
    private bool m_bIsGetLeaseSkill = false;
    private Text m_kText_Tips;
    private Button m_kButton_Return;
    private Button m_kButton_GetLeaseSkill;
    private Button m_kButton_ShowLeaseSkill;
    private Button m_kButton_CloseSkillPanel;
    /// <summary>
    /// Panel item for the player's current shown skill, created on the first valid shown skill and
    /// reused afterwards.
    /// </summary>
    private UIJiangHuAuraField_ShopItem m_kUIJiangHuLeaseSkill_ShowLeaseSkill;
    /// <summary>
    /// Panel item for the currently borrowed skill, created on the first valid borrowed skill and
    /// reused afterwards.
    /// </summary>
    private UIJiangHuAuraField_ShopItem m_kUIJiangHuLeaseSkill_GetLeaseSkill;

    private Dropdown m_kDropdownSect;
    private Dropdown m_kDropdownSkillType;

    private GameObject m_kButtonReset;

    /// <summary>
    /// Filter values: 0 means no filter; for sect and type they are dropdown indices, and for
    /// quality a quality-button index.
    /// </summary>
    private int m_iSelectedSect;
    private int m_iSelectedType;
    private int m_iSelectedQuality;

    /// <summary>
    /// Row items keyed by skill ID; they are ended and cleared on every redisplay, so rows are
    /// rebuilt against the new list.
    /// </summary>
    private Dictionary<long, UIJiangHuAuraField_ShopItem> m_kUiSubSkillDic = new Dictionary<long, UIJiangHuAuraField_ShopItem>();
    /// <summary>
    /// Every skill the current mode can list, keyed by skill ID; DisplayShopItem filters it and the
    /// click handlers read the chosen entry from it.
    /// </summary>
    private Dictionary<long, ST_ROLE_JIANGHU_SHOWSKILL_INFO> m_kCurrentShowSkillDic = new Dictionary<long, ST_ROLE_JIANGHU_SHOWSKILL_INFO>();
    /// <summary>
    /// Skill IDs that passed the filters, in display order; a row index from the virtual list is an
    /// index into this list.
    /// </summary>
    private List<long> m_kCurrentDisSkillList = new List<long>();
    /// <summary>
    /// Quality buttons in index order: index 0 means all qualities, indices 1 to 5 pick one
    /// quality.
    /// </summary>
    private List<GameObject> m_kButtonQuilityList = new List<GameObject>();

    private Button m_kButton_Help;
    private Text m_kText_LeaseCount;

    private ST_ROLE_JIANGHU_INFO m_kRoleJiangHuInfo;

    /// <summary>
    /// Order matters: the virtual list listener must exist before the first fill, and the dropdowns
    /// must be looked up before onClickButtonReset touches them. The final
    /// onClickButtonSelectQuility(0) selects all qualities and shows the first filtered list.
    /// </summary>
    public override void Start(params object[] p)
    {
        base.Start(p);

        m_kContent_VirtualList = m_kRcScript.Get("Content_Skill").GetComponent<VirtualList>();
        m_kContent_VirtualList.m_kActiveItem.AddListener(OnActiveItem);

        m_kText_Tips = m_kRcScript.Get("Text_Tips").GetComponent<Text>();
        m_kButton_Return = m_kRcScript.Get("Button_Return").GetComponent<Button>();
        m_kButton_Return.onClick.AddListener(onClickButton_Return);

        m_kButton_GetLeaseSkill = m_kRcScript.Get("Button_GetLeaseSkill").GetComponent<Button>();
        m_kButton_GetLeaseSkill.onClick.AddListener(onClickButton_GetLeaseSkill);
        m_kButton_ShowLeaseSkill = m_kRcScript.Get("Button_ShowLeaseSkill").GetComponent<Button>();
        m_kButton_ShowLeaseSkill.onClick.AddListener(onClickButton_ShowLeaseSkill);
        m_kButton_CloseSkillPanel = m_kRcScript.Get("Button_CloseShop").GetComponent<Button>();
        m_kButton_CloseSkillPanel.onClick.AddListener(onClickButton_CloseSkillPanel);
        m_kButton_Help = m_kRcScript.Get("Button_Help").GetComponent<Button>();
        m_kButton_Help.onClick.AddListener(onClickButton_Help);
        m_kText_LeaseCount = m_kRcScript.Get("Text_LeaseCount").GetComponent<Text>();
        // The count shown is read once here and is not refreshed by the events below.
        m_kRoleJiangHuInfo = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.JiangHuInfo.RoleJiangHuInfo;
        m_kText_LeaseCount.text = string.Format("今日可借用次数：{0} / {1}", m_kRoleJiangHuInfo.BorrowskillCount, 5);

        EventLib.AddListener<MG_CG_RLT_GET_SHOWSKILL_INFOS>(JiangHuHelper_Event.RltGetShowSkillInfos, onEventCallback_RltGetShowSkillInfos);

        EventLib.AddListener<ST_ROLE_JIANGHU_SHOWSKILL_INFO>(JiangHuHelper_Event.RltChangeShowSkill
            , onEventCallback_RltChangeShowSkill);

        EventLib.AddListener<ST_ROLE_JIANGHU_SHOWSKILL_INFO>(JiangHuHelper_Event.RltChangeBorrowSkill
            , onEventCallback_RltChangeBorrowSkill);

        // Applies the shown and borrowed skills already held in user data, using the same handlers
        // the server events use later.
        var tsetShowSkillInfo = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.JiangHuInfo.RoleJiangHuInfo.ShowskillInfo;
        onEventCallback_RltChangeShowSkill(tsetShowSkillInfo);

        var tsetBorrowSkillInfo = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.JiangHuInfo.RoleJiangHuInfo.BorrowskillInfo;
        onEventCallback_RltChangeBorrowSkill(tsetBorrowSkillInfo);

        // Fills the list with the player's own skills, so the panel opens in show mode.
        ShowLeaseSkill();

        m_kDropdownSect = m_kRcScript.Get("Dropdown_Sect").GetComponent<Dropdown>();
        var tSprite = m_kDropdownSect.options[0].image;
        // Options are appended only while the dropdown holds just its first entry, so a dropdown
        // that already has more options is left as is. Index 0 stays the "all" entry and each
        // config entry follows, reusing that entry's image.
        if (m_kDropdownSect.options.Count == 1)
        {
            foreach (var item in Config_Sects.Instance.m_kAllObject)
            {
                Dropdown.OptionData _data = new Dropdown.OptionData();
                _data.image = tSprite;
                _data.text = item.Value.kName;
                m_kDropdownSect.options.Add(_data);
            }
        }
        m_kDropdownSect.onValueChanged.AddListener((v) => { OnSelectSect(v); });

        m_kDropdownSkillType = m_kRcScript.Get("Dropdown_SkillType").GetComponent<Dropdown>();
        tSprite = m_kDropdownSkillType.options[0].image;
        if (m_kDropdownSkillType.options.Count == 1)
        {
            foreach (var item in Config_Ways.Instance.m_kAllObject)
            {
                Dropdown.OptionData _data = new Dropdown.OptionData();
                _data.image = tSprite;
                _data.text = item.Value.kName;
                m_kDropdownSkillType.options.Add(_data);
            }
        }
        m_kDropdownSkillType.onValueChanged.AddListener((v) => { OnSelectSkillType(v); });

        m_kButtonReset = m_kRcScript.Get("Button_Reset");
        m_kButtonReset.GetComponent<Button>().onClick.AddListener(onClickButtonReset);

        m_kButtonQuilityList.Add(m_kRcScript.Get("Button_QuilitySelectAll"));
        m_kButtonQuilityList.Add(m_kRcScript.Get("Button_QuilitySelect1"));
        m_kButtonQuilityList.Add(m_kRcScript.Get("Button_QuilitySelect2"));
        m_kButtonQuilityList.Add(m_kRcScript.Get("Button_QuilitySelect3"));
        m_kButtonQuilityList.Add(m_kRcScript.Get("Button_QuilitySelect4"));
        m_kButtonQuilityList.Add(m_kRcScript.Get("Button_QuilitySelect5"));
        for (int i = 0; i < m_kButtonQuilityList.Count; i++)
        {
            // Copies the loop index so each listener keeps its own button index instead of sharing
            // the final value of i.
            int j = i;
            m_kButtonQuilityList[i].GetComponent<Button>().onClick.AddListener(() =>
            {
                onClickButtonSelectQuility(j);
            });
        }

        onClickButtonReset();
        onClickButtonSelectQuility(0);
    }

    private void onClickButton_Help()
    {
        UIManager.Instance.CreateUI<UICommon_ExplainWindow>(UI_LAYOUT.Normal, Common_ExplainBoxType.JIANGHU_LEASE_SKILL);
    }

    /// <summary>
    /// Stores the index and mirrors it onto the dropdown, then redisplays with the new sect filter.
    /// </summary>
    public void OnSelectSect(int i)
    {
        m_iSelectedSect = i;
        m_kDropdownSect.GetComponent<Dropdown>().value = m_iSelectedSect;

        DisplayShopItem();
    }

    public void OnSelectSkillType(int i)
    {
        m_iSelectedType = i;
        m_kDropdownSkillType.GetComponent<Dropdown>().value = m_iSelectedType;

        DisplayShopItem();
    }

    /// <summary>
    /// Puts both dropdowns back on their "all" entry; it does not call DisplayShopItem itself.
    /// </summary>
    private void onClickButtonReset()
    {
        m_iSelectedSect = 0;
        m_iSelectedType = 0;
        m_kDropdownSect.GetComponent<Dropdown>().value = 0;
        m_kDropdownSkillType.GetComponent<Dropdown>().value = 0;
    }

    /// <summary>
    /// 点击筛选品质
    /// </summary>
    /// <param name="tiQuality"></param>
    private void onClickButtonSelectQuility(int tiQuality)
    {
        m_iSelectedQuality = tiQuality;
        // Six matches the six buttons added in Start; child 0 of each button serves as its
        // selection marker, active only on the chosen index.
        for (int i = 0; i < 6; i++)
        {
            m_kButtonQuilityList[i].transform.GetChild(0).gameObject.SetActive(i == m_iSelectedQuality);
        }

        DisplayShopItem();
    }

    /// <summary>
    /// Ignores a null skill or a ConfigID of 0 or less, so no item is shown until a real skill is
    /// borrowed. The item is passed index -1, unlike list rows, which get their row index.
    /// </summary>
    private void onEventCallback_RltChangeBorrowSkill(ST_ROLE_JIANGHU_SHOWSKILL_INFO kBorrowSkill)
    {
        if (kBorrowSkill == null || kBorrowSkill.ConfigID <= 0)
        {
            return;
        }

        if (m_kUIJiangHuLeaseSkill_GetLeaseSkill == null)
        {
            //创建技能界面
            m_kUIJiangHuLeaseSkill_GetLeaseSkill = new UIJiangHuAuraField_ShopItem(kBorrowSkill, -1);
            m_kUIJiangHuLeaseSkill_GetLeaseSkill.Creator(m_kRcScript.Get("UIJiangHuLeaseSkill_GetLeaseSkill"));
            m_kUIJiangHuLeaseSkill_GetLeaseSkill.Start();
            m_kUIJiangHuLeaseSkill_GetLeaseSkill.GetObject().SetActive(true);
        }

        // Refreshes the item with the new skill's ID, level, stage and owner name, whether the
        // item was just created or reused.
        m_kUIJiangHuLeaseSkill_GetLeaseSkill.SetBaseInfo((kBorrowSkill.ConfigID, kBorrowSkill.Level, kBorrowSkill.Stage, kBorrowSkill.Name));

        // Only plays a sound; it does not close any panel.
        onClickButton_CloseSkillPanel();
    }

    /// <summary>
    /// Same flow as the borrow handler, but for the player's own shown skill and its panel item.
    /// </summary>
    private void onEventCallback_RltChangeShowSkill(ST_ROLE_JIANGHU_SHOWSKILL_INFO kShowskillInfo)
    {
        if (kShowskillInfo == null || kShowskillInfo.ConfigID <= 0)
        {
            return;
        }

        if (m_kUIJiangHuLeaseSkill_ShowLeaseSkill == null)
        {
            //创建技能界面
            m_kUIJiangHuLeaseSkill_ShowLeaseSkill = new UIJiangHuAuraField_ShopItem(kShowskillInfo, -1);
            m_kUIJiangHuLeaseSkill_ShowLeaseSkill.Creator(m_kRcScript.Get("UIJiangHuLeaseSkill_ShowLeaseSkill"));
            m_kUIJiangHuLeaseSkill_ShowLeaseSkill.Start();
            m_kUIJiangHuLeaseSkill_ShowLeaseSkill.GetObject().SetActive(true);
        }

        m_kUIJiangHuLeaseSkill_ShowLeaseSkill.SetBaseInfo((kShowskillInfo.ConfigID, kShowskillInfo.Level, kShowskillInfo.Stage, kShowskillInfo.Name));

        onClickButton_CloseSkillPanel();
    }

    /// <summary>
    /// Returns early for indices past the end of the filtered list. An item is created only the
    /// first time a skill ID shows up after a redisplay; later activations of the same ID only
    /// refresh it.
    /// </summary>
    private void OnActiveItem(GameObject go, int kiGoIndex)
    {
        if (kiGoIndex >= this.m_kCurrentDisSkillList.Count)
        {
            return;
        }

        long kSkillID = this.m_kCurrentDisSkillList[kiGoIndex];

        UIJiangHuAuraField_ShopItem item = null;

        if (!m_kUiSubSkillDic.TryGetValue(kSkillID, out item))
        {
            //创建技能界面

            item = new UIJiangHuAuraField_ShopItem(this.m_kCurrentShowSkillDic[kSkillID], kiGoIndex);
            item.Creator(go);
            item.Start();
            // The handler is fixed at creation; since DisplayShopItem clears all items, rows
            // created after a mode switch pick up the new mode.
            if (m_bIsGetLeaseSkill)
            {
                item.onClickAction = this.onClickAction_GetLeaseSkill;
            }
            else
            {
                item.onClickAction = this.onClickAction_ShowSkill;
            }

            m_kUiSubSkillDic.Add(kSkillID, item);
        }

        item.SetBaseInfo();
    }

    /// <summary>
    /// Maps the row index back to the skill ID and its entry, then asks the server to borrow that
    /// entry. Entries with RoleID 0 send nothing.
    /// </summary>
    private void onClickAction_GetLeaseSkill(int configid, int iGoIndex)
    {
        var skillId = this.m_kCurrentDisSkillList[iGoIndex];

        var skillInfo = this.m_kCurrentShowSkillDic[skillId];
        if (skillInfo.RoleID == 0)
            return;

        Client2GameServer_ReqChangeBorrowSkill_Sender tAutoGenSender = new Client2GameServer_ReqChangeBorrowSkill_Sender
        {
            m_kMessage =
            {
                BorrowSkill = skillInfo
            }
        };
        
        tAutoGenSender.Send(NetHelper.GetGameServerSession);
    }

    /// <summary>
    /// Builds a new shown-skill record under the player's role ID and name, copying only ConfigID,
    /// Stage and Level from the chosen entry.
    /// </summary>
    private void onClickAction_ShowSkill(int configid, int iGoIndex)
    {
        var skillId = this.m_kCurrentDisSkillList[iGoIndex];

        var skillInfo = this.m_kCurrentShowSkillDic[skillId];

        Client2GameServer_ReqChangeShowSkill_Sender tAutoGenSender = new Client2GameServer_ReqChangeShowSkill_Sender();

        tAutoGenSender.m_kMessage.ShowSkill = new ST_ROLE_JIANGHU_SHOWSKILL_INFO();
        tAutoGenSender.m_kMessage.ShowSkill.RoleID = UserManager.Instance.m_kUserAsset.m_iRoleID;
        tAutoGenSender.m_kMessage.ShowSkill.Name = UserManager.Instance.m_kUserAsset.m_kRoleName;
        tAutoGenSender.m_kMessage.ShowSkill.ConfigID = skillInfo.ConfigID;
        tAutoGenSender.m_kMessage.ShowSkill.Stage = skillInfo.Stage;
        tAutoGenSender.m_kMessage.ShowSkill.Level = skillInfo.Level;

        tAutoGenSender.Send(NetHelper.GetGameServerSession);
    }


    /// <summary>
    /// Switches to borrow mode and replaces the whole dictionary with a copy of the server's map,
    /// so the own-skill entries are dropped.
    /// </summary>
    private void onEventCallback_RltGetShowSkillInfos(MG_CG_RLT_GET_SHOWSKILL_INFOS ShowSkillInfos)
    {
        this.m_bIsGetLeaseSkill = true;

        this.m_kCurrentShowSkillDic = ShowSkillInfos.ShowSkillInfosMap.ToDictionary(k => k.Key, v => v.Value);

        this.DisplayShopItem();

        AudioManager.Instance.PlayAudioEffect("Yinxiao_ui03", 0);
    }

    private void onClickButton_CloseSkillPanel()
    {
        AudioManager.Instance.PlayAudioEffect("Yinxiao_ui03_1", 0);
    }

    /// <summary>
    /// Sends the shown skill of every cached looked-up role except the player's own, keyed by that
    /// role's ID. A role with no shown skill is sent as an empty record. The reply arrives through
    /// onEventCallback_RltGetShowSkillInfos.
    /// </summary>
    private void onClickButton_GetLeaseSkill()
    {
        Client2GameServer_ReqGetShowSkillInfos_Sender tAutoGenSender = new Client2GameServer_ReqGetShowSkillInfos_Sender();

        foreach (var a_pair in UserManager.Instance.m_kChatAsset.kCacheLookRoleDict)
        {
            if (a_pair.Key != UserManager.Instance.RoleLogicID)
            {
                var tkShowskillInfo = a_pair.Value.DetailInfo.JiangHuInfo.RoleJiangHuInfo.ShowskillInfo;
                tAutoGenSender.m_kMessage.ShowSkillInfosMap.Add(a_pair.Key, tkShowskillInfo ?? new ST_ROLE_JIANGHU_SHOWSKILL_INFO());
            }
        }
        
        tAutoGenSender.Send(NetHelper.GetGameServerSession);
    }
    

    //显示自己设置的分享技能
    private void onClickButton_ShowLeaseSkill()
    {
        AudioManager.Instance.PlayAudioEffect("Yinxiao_ui03", 0);

        this.ShowLeaseSkill();
    }

    /// <summary>
    /// Switches to show mode and rebuilds the dictionary from the player's skills, sorted by
    /// quality from high to low. Wood skill cards are skipped, and every entry is stamped with the
    /// player's logical role ID and name.
    /// </summary>
    private void ShowLeaseSkill()
    {
        this.m_bIsGetLeaseSkill = false;

        this.m_kCurrentShowSkillDic.Clear();

        SkillItemsHelper.TryGetRoleSkillRoleMaxProp(UserManager.Instance.m_kUserAsset, out var roleAllSkills);
        roleAllSkills = roleAllSkills.OrderByDescending(p => Config_Skill.Instance.Get(p.Value.ConfigID).iQuality).ToDictionary(k => k.Key, v => v.Value);

        foreach (var kvp in roleAllSkills)
        {
            if (CSVHelper.IsWoodSkillCard(Config_Skill.Instance.Get(kvp.Value.ConfigID)))
            {
                continue;
            }
            
            ST_ROLE_JIANGHU_SHOWSKILL_INFO kStInfo = new ST_ROLE_JIANGHU_SHOWSKILL_INFO();

            kStInfo.RoleID = UserManager.Instance.RoleLogicID;
            kStInfo.ConfigID = kvp.Value.ConfigID;
            kStInfo.Level = kvp.Value.Level;
            kStInfo.Stage = kvp.Value.Stage;
            kStInfo.Name = UserManager.Instance.m_kUserAsset.m_kRoleName;

            this.m_kCurrentShowSkillDic.Add(kvp.Key, kStInfo);
        }

        this.DisplayShopItem();
    }

    /// <summary>
    /// 展示商店商品
    /// </summary>
    public void DisplayShopItem()
    {
        m_kRcScript.Get("Image_SelectShow").SetActive(!m_bIsGetLeaseSkill);
        m_kRcScript.Get("Image_SelectGet").SetActive(m_bIsGetLeaseSkill);

        foreach (KeyValuePair<long, UIJiangHuAuraField_ShopItem> kPair in m_kUiSubSkillDic)
        {
            kPair.Value.End();
        }

        m_kUiSubSkillDic.Clear();
        m_kCurrentDisSkillList.Clear();

        foreach (var kSkillInfo in m_kCurrentShowSkillDic)
        {
            // Entries with ConfigID 1000000 or above are never listed.
            if (kSkillInfo.Value.ConfigID < 1000000)
            {
                Config_Skill_Object m_kConfigSkillInfo = Config_Skill.Instance.Get(kSkillInfo.Value.ConfigID);
                if (m_iSelectedSect == m_kConfigSkillInfo.iSect || m_iSelectedSect == 0)
                {
                    if (m_iSelectedType == m_kConfigSkillInfo.iWay || m_iSelectedType == 0)
                    {
                        // Quality button index i matches config quality i + 10; for example,
                        // button 3 keeps only skills with iQuality 13, and button 0 keeps all of
                        // them.
                        if (m_iSelectedQuality + 10 == m_kConfigSkillInfo.iQuality || m_iSelectedQuality == 0)
                        {
                            m_kCurrentDisSkillList.Add(kSkillInfo.Key);
                        }
                    }
                }
            }
        }
        // The tips text depends on both the mode and whether any skill passed the filters.
        if (m_kCurrentDisSkillList.Count <= 0)
        {
            m_kText_Tips.text = m_bIsGetLeaseSkill
                ? "暂无好友分享武学卡"
                : "暂无武学可分享";
        }
        else
        {
            m_kText_Tips.text = m_bIsGetLeaseSkill
                ? "选择好友分享武学"
                : "选择武学分享给好友";
        }
        // Hands the filtered IDs to the virtual list, which then calls OnActiveItem for the rows
        // it shows.
        m_kContent_VirtualList.InitData(m_kCurrentDisSkillList);
    }


    private void onClickButton_Return()
    {
        this.End();
    }

    public override void Update(float dt)
    {
        base.Update(dt);
    }

    /// <summary>
    /// Removes the listeners and event subscriptions added in Start, ends both skill panel items
    /// and hides them, and ends and clears every list row before the base cleanup.
    /// </summary>
    public override void End()
    {
        m_kButton_Return.onClick.RemoveListener(onClickButton_Return);
        m_kButton_GetLeaseSkill.onClick.RemoveListener(onClickButton_GetLeaseSkill);
        m_kButton_ShowLeaseSkill.onClick.RemoveListener(onClickButton_ShowLeaseSkill);

        this.m_kContent_VirtualList.m_kActiveItem.RemoveListener(this.OnActiveItem);

        this.m_kButton_Help.onClick.RemoveListener(onClickButton_Help);

        m_kDropdownSect.onValueChanged.RemoveAllListeners();
        m_kDropdownSkillType.onValueChanged.RemoveAllListeners();

        EventLib.RemoveListener<MG_CG_RLT_GET_SHOWSKILL_INFOS>(JiangHuHelper_Event.RltGetShowSkillInfos, this.onEventCallback_RltGetShowSkillInfos);
        EventLib.RemoveListener<ST_ROLE_JIANGHU_SHOWSKILL_INFO>(JiangHuHelper_Event.RltChangeShowSkill
            , onEventCallback_RltChangeShowSkill);

        EventLib.RemoveListener<ST_ROLE_JIANGHU_SHOWSKILL_INFO>(JiangHuHelper_Event.RltChangeBorrowSkill
            , onEventCallback_RltChangeBorrowSkill);

        m_kUIJiangHuLeaseSkill_ShowLeaseSkill?.End();
        m_kUIJiangHuLeaseSkill_ShowLeaseSkill?.GetObject().SetActive(false);

        m_kUIJiangHuLeaseSkill_GetLeaseSkill?.End();
        m_kUIJiangHuLeaseSkill_GetLeaseSkill?.GetObject().SetActive(false);

        foreach (KeyValuePair<long, UIJiangHuAuraField_ShopItem> item in m_kUiSubSkillDic)
        {
            item.Value.End();
        }
        m_kUiSubSkillDic.Clear();

        m_kCurrentDisSkillList.Clear();

        base.End();
    }
}
