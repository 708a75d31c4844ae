/*
 * Renders one hero slot of the pre-fight screen. The slot is either the player's own side (left),
 * the opposing side (right), or an empty placeholder when no character item is given. Start picks
 * the left or right panel's ReferenceCollector and binds its widgets and buttons. It then fills in
 * the portrait, name, element icon, line-up skills and active fates through RefreshInfo, and the
 * health through RefreshHPInfo. Health is re-read each time NotifyJiangHuHeroHPDirty fires. The
 * left side can move itself among its siblings with the up and down buttons, and it reports each
 * move through OnSiblingIndexChange.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Protocol;
public class UIJiangHuPreFight_Hero : UISubBase
{
    /// <summary>
    /// The character shown; null makes this an empty slot, and Start then returns after showing
    /// Panel_None, leaving all per-hero widget fields unset.
    /// </summary>
    public ST_JIANGHU_CHAR_ITEM m_kCharItem;
    /// <summary>
    /// True for the player's own side, which gets reordering handlers, the add-health button and
    /// the current/maximum health text.
    /// </summary>
    public bool m_bIsLeft;
    GameObject m_kPar;
    GameObject m_kContent_Skill;
    GameObject m_kContent_Fate;

    Image m_kImage_BodyIcon;
    Text m_kText_RoleName;
    Text m_kText_hp;
    Image m_kImage_hp;
    Image m_kImage_WuXing;
    Button m_kButton_AddHP;
    GameObject m_kPanel_Left;
    GameObject m_kPanel_Right;
    GameObject m_kPanel_None;
    Button _Button_Up;
    Button _Button_Down;
    /// <summary>
    /// Collector of whichever of the left or right panels is in use; every per-hero widget is
    /// looked up through it rather than through the root collector.
    /// </summary>
    ReferenceCollector m_kSubRcScript = null;
    Button m_kButton_GoAuraField;
    public Func<int> OnClickFunc = null;
    /// <summary>
    /// Invoked after this slot has moved among its siblings.
    /// </summary>
    public Action OnSiblingIndexChange = null;
    /// <summary>
    /// Initialised from the character's skill map in RefreshInfo; supplies the sorted line-up
    /// skills and the sect and way fate groups read by the display methods.
    /// </summary>
    SkillInfoAdapter m_kRoleSkillRecordInfo = new SkillInfoAdapter();

    public UIJiangHuPreFight_Hero(ST_JIANGHU_CHAR_ITEM kCharItem, bool isLeft = true)
    {
        m_kCharItem = kCharItem;
        m_bIsLeft = isLeft;
    }

    public override void Start(params object[] p)
    {
        base.Start(p);
        m_kPar = (GameObject)p[0];
        m_kUIObject.transform.SetParent(m_kPar.transform, false);

        m_kPanel_Left = m_kRcScript.Get<GameObject>("Panel_Left");
        m_kPanel_Right = m_kRcScript.Get<GameObject>("Panel_Right");
        m_kPanel_None = m_kRcScript.Get<GameObject>("Panel_None");
        // These flags only separate empty from filled; for a filled slot, Start later hides the
        // panel of the unused side.
        m_kPanel_None.SetActive(m_kCharItem == null);
        m_kPanel_Left.SetActive(m_kCharItem != null);
        m_kPanel_Right.SetActive(m_kCharItem != null);
        m_kRcScript.Get<GameObject>("Button_Up").SetActive(m_kCharItem != null);
        m_kRcScript.Get<GameObject>("Button_Down").SetActive(m_kCharItem != null);

        m_kButton_GoAuraField = m_kRcScript.Get<GameObject>("Button_GoAuraField").GetComponent<Button>();
        // Registered before the empty-slot return, so an empty slot still has this listener, and
        // End removes it without checking the item.
        m_kButton_GoAuraField.onClick.AddListener(onClickButton_GoAuraField);
        if (m_kCharItem == null)
        {
            // Nothing below is bound for an empty slot, which is why End guards the rest of its
            // cleanup on m_kCharItem.
            return;
        }

        _Button_Up = m_kRcScript.Get<GameObject>("Button_Up").GetComponent<Button>();
        _Button_Down = m_kRcScript.Get<GameObject>("Button_Down").GetComponent<Button>();
        m_kSubRcScript = m_bIsLeft ? m_kPanel_Left.GetComponent<ReferenceCollector>() : m_kPanel_Right.GetComponent<ReferenceCollector>();
        // Only the player's side gets reordering handlers; each handler moves the slot by one
        // position.
        if (m_bIsLeft)
        {
            _Button_Up.onClick.AddListener(() => { SetSiblingIndex(-1); });
            _Button_Down.onClick.AddListener(() => { SetSiblingIndex(1); });
        }

        m_kSubRcScript.GetComponent<Button>().onClick.AddListener(onClickButton_OpenDetail);

        m_kPanel_Left.SetActive(m_bIsLeft);
        m_kPanel_Right.SetActive(!m_bIsLeft);

        m_kContent_Skill    =   m_kSubRcScript.Get<GameObject>("Content_Skill");
        m_kContent_Fate     =   m_kSubRcScript.Get<GameObject>("Content_Fate");

        m_kImage_BodyIcon = m_kSubRcScript.Get<GameObject>("Image_HeadIcon").GetComponent<Image>();
        m_kText_RoleName = m_kSubRcScript.Get<GameObject>("Text_RoleName").GetComponent<Text>();
        m_kText_hp = m_kSubRcScript.Get<GameObject>("Text_hp").GetComponent<Text>();
        m_kImage_hp = m_kSubRcScript.Get<GameObject>("Image_hp").GetComponent<Image>();
        m_kImage_WuXing = m_kSubRcScript.Get<GameObject>("Image_WuXing").GetComponent<Image>();
        m_kButton_AddHP = m_kSubRcScript.Get<GameObject>("Button_AddHP").GetComponent<Button>();

        m_kButton_AddHP.onClick.AddListener(onClickButton_AddHP);
        // RefreshHPInfo below narrows this for the left side by hiding the button again when
        // health is already full.
        m_kButton_AddHP.gameObject.SetActive(m_bIsLeft);

        m_kPanel_Left.GetComponent<Button>().onClick.AddListener(onClickButton_Select);

        // Runs only after every widget field above is bound, since it writes into them.
        RefreshInfo();

        RefreshHPInfo();
        // Health can change after the slot is built, so the display is refreshed on each
        // notification until End removes this listener.
        Common.EventLib.AddListener(JiangHuHelper_Event.NotifyJiangHuHeroHPDirty, onEventCallBack_NotifyJiangHuHeroHPDirty);
    }

    void onClickButton_GoAuraField()
    {
        UIManager.Instance.CreateUI<UIJiangHuAuraField>(UI_LAYOUT.Normal);
    }

    void onClickButton_AddHP()
    {
        //买血
        var uiWidget_Common_JiangHu_Recover = UIManager.Instance.CreateUI<UITips_Common_JiangHu_Recover>(UI_LAYOUT.UiModule, m_kRcScript.Get<GameObject>("UITIP"), m_kCharItem.ConfigID);
        // The tip anchor is converted to viewport coordinates; if it lies in the upper half (y
        // above 0.5) the popup keeps offset 0, otherwise it is raised by 150.
        Vector3 canvasPos = UIManager.m_kUICamera.WorldToViewportPoint(m_kRcScript.Get<GameObject>("UITIP").transform.position);
        uiWidget_Common_JiangHu_Recover.m_kUIObject.GetComponent<RectTransform>().anchoredPosition = canvasPos.y > 0.5f
            ? new Vector2(0, 0)
            : new Vector2(0, 150);
        // The popup is then moved three levels above this slot's root object.
        uiWidget_Common_JiangHu_Recover.m_kUIObject.transform.SetParent(this.m_kRcScript.transform.parent.parent.parent);
    }

    private void onEventCallBack_NotifyJiangHuHeroHPDirty()
    {
        RefreshHPInfo();
    }

    void onClickButton_OpenDetail()
    {
        // The anchor is UITIP for the left side and UITIP_Right for the right side, and the side
        // flag is also passed on to the popup.
        UITips_Common_JiangHu_HeroSkillDesc uiWidget_Common_JiangHu_HeroSkillDesc = UIManager.Instance.CreateUI<UITips_Common_JiangHu_HeroSkillDesc>(UI_LAYOUT.UiModule, m_kRcScript.Get<GameObject>(m_bIsLeft ? "UITIP" : "UITIP_Right"), m_kCharItem.ConfigID, m_bIsLeft);
        Vector3 canvasPos = UIManager.m_kUICamera.WorldToViewportPoint(m_kRcScript.Get<GameObject>("UITIP").transform.position);
        uiWidget_Common_JiangHu_HeroSkillDesc.m_kUIObject.GetComponent<RectTransform>().anchoredPosition = canvasPos.y > 0.5f
            ? new Vector2(0, 0)
            : new Vector2(0, 150);
        // The popup is placed under the root object of the UIJiangHuPreFight window.
        var content = UIManager.Instance.GetSingleUI<UIJiangHuPreFight>().m_kUIObject.transform;
        uiWidget_Common_JiangHu_HeroSkillDesc.m_kUIObject.transform.SetParent(content);
    }

    void RefreshHPInfo()
    {
        if (m_bIsLeft)
        {
            // Maximum health comes from the current point's score object, and the current value is
            // re-read from the user's assets and written back into the item. For example, 300 of
            // 1000 shows "300/1000", fills the bar to 0.3 and shows the add-health button; at 1000
            // the button is hidden.
            var kScoreObject = JiangHuHelper.GetCurrentJiangHuPointScoreObject(UserManager.Instance.m_kUserAsset);
            float maxHP = kScoreObject.iHeroHP;

            m_kCharItem.JiangHuHp = JiangHuHelper.GetJiangHuHeroHP(UserManager.Instance.m_kUserAsset, m_kCharItem.ConfigID);
            m_kText_hp.text = string.Format("{0}/{1}", m_kCharItem.JiangHuHp, maxHP);
            m_kImage_hp.fillAmount = m_kCharItem.JiangHuHp / maxHP;
            m_kButton_AddHP.gameObject.SetActive(m_kCharItem.JiangHuHp != maxHP);
        }
        else
        {
            // The opposing side shows only the value carried on the item, with a full bar.
            m_kText_hp.text = string.Format("{0}", m_kCharItem.JiangHuHp);
            m_kImage_hp.fillAmount = 1;
        }
    }

    void SetSiblingIndex(int delta)
    {
        // The index shifts by delta (-1 up, +1 down) and is kept from going below 0.
        int idx = m_kUIObject.transform.GetSiblingIndex();
        idx += delta;
        idx = Math.Max(0, idx);
        m_kUIObject.transform.SetSiblingIndex(idx);
        var cnt = m_kUIObject.transform.parent.childCount;
        OnSiblingIndexChange?.Invoke();
    }

    public void RefreshUpDownButton()
    {
        if (!m_bIsLeft)
        {
            return;
        }
        if (m_kCharItem == null)
        {
            return;
        }

        // Up is hidden on the first child and Down on the last; with three children, index 0 hides
        // Up and index 2 hides Down.
        int idx = m_kUIObject.transform.GetSiblingIndex();
        int cnt = m_kUIObject.transform.parent.childCount;
        _Button_Up.gameObject.SetActive(idx != 0);
        _Button_Down.gameObject.SetActive(cnt != idx + 1);
    }

    void onClickButton_Select()
    {
    }

    void RefreshInfo()
    {
        // Must run before the two display calls, which read the lists and dictionaries this fills.
        m_kRoleSkillRecordInfo.Init(m_kCharItem.SkillItemMap);

        DisplayLineUpSkill();
        DisplayFate();

        Config_PlayerCharacterSkin_Object kPlayerCharacterSkin_Object = Config_PlayerCharacterSkin.Instance.Get(m_kCharItem.CharSkinID);
        if(kPlayerCharacterSkin_Object != null)
        {
            // Without a skin config the portrait is left unchanged, and the left side falls back
            // to the item's own name.
            m_kImage_BodyIcon.sprite = UIManager.Instance.GetImageSprite(kPlayerCharacterSkin_Object.kBodyIcon, AtlasName.DynUI_PlayerPic);
        }
        if (m_bIsLeft)
        {
            m_kText_RoleName.text = kPlayerCharacterSkin_Object != null ? kPlayerCharacterSkin_Object.kName : m_kCharItem.Name;
        }
        else
        {
            m_kText_RoleName.text = m_kCharItem.Name;
        }

        // WuXing is treated as 1-based here, so WuXing 1 selects pic_shoujun_0.
        m_kImage_WuXing.sprite = UIManager.Instance.GetImageSprite($"pic_shoujun_{m_kCharItem.WuXing - 1}", AtlasName.DynUI_Utility);
    }

    void DisplayLineUpSkill()
    {
        // Old skill widgets are cleared and pooled ones fetched again on every call, after the
        // skills are sorted.
        UIManager.ClearChildren(m_kContent_Skill);
        m_kRoleSkillRecordInfo.SkillItemSort();
        foreach (var item in m_kRoleSkillRecordInfo.m_kLineUpSkillItemList)
        {
            var uiobj = ObjectPool.Instance.Fetch(UIDefine.UISubCommonSkillItem, AssetBundleTags.UIPrefab);
            uiobj.transform.SetParent(m_kContent_Skill.transform, false);
            var rc_uiobj = uiobj.GetComponent<ReferenceCollector>();

            // The icon name joins the skill model, "_Level" and StartLevel, while the label shows
            // SkillLevel.
            rc_uiobj.Get<GameObject>("Image_SkillIcon").GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(item.SkillSmallModel + "_Level" + item.StartLevel, AtlasName.DynUI_Utility);
            rc_uiobj.Get<GameObject>("Text_Level").GetComponent<Text>().text = string.Format("{0}级", item.SkillLevel);

            var color = UILib.GetSkillStarColorByQuality(item.m_kSkillObject.iQuality);
            var star = rc_uiobj.Get<GameObject>("Panel_Star").transform;
            // Child 0 is shown only at stage 0; child i from 1 on is shown while i ≤ stage. Stage
            // 2 on four children shows children 1 and 2 and hides 0 and 3, all tinted by quality.
            star.GetChild(0).gameObject.SetActive(item.SkillStage == 0);
            star.GetChild(0).GetComponent<Image>().color = color;
            for (int i = 1; i < star.childCount; i++)
            {
                star.GetChild(i).gameObject.SetActive(i <= item.SkillStage);
                star.GetChild(i).GetComponent<Image>().color = color;
            }
        }
    }

    void DisplayFate()
    {
        UIManager.ClearChildren(m_kContent_Fate);

        // Sect fates are added first, then way fates; a group appears only once its member count
        // reaches kRequired[0], so 1 member against a requirement of 2 is skipped.
        foreach (var item in m_kRoleSkillRecordInfo.m_kSectFateTakeEffectDict)
        {
            var config = Config_Sects.Instance.Get(item.Key);
            if (item.Value.Count < config.kRequired[0])
            {
                continue;
            }

            // The first constructor argument is true for sect fates and false for way fates.
            UISubBuffStats uiItem = new UISubBuffStats(true, 1f);
            uiItem.Creator(UIDefine.UISubBuffStats);
            uiItem.Start(new object[] { m_kContent_Fate, item.Key, item.Value.Count });
        }

        foreach (var item in m_kRoleSkillRecordInfo.m_kWayFateTakeEffectDict)
        {
            var config = Config_Ways.Instance.Get(item.Key);
            if (item.Value.Count < config.kRequired[0])
            {
                continue;
            }

            UISubBuffStats uiItem = new UISubBuffStats(false, 1f);
            uiItem.Creator(UIDefine.UISubBuffStats);
            uiItem.Start(new object[] { m_kContent_Fate, item.Key, item.Value.Count });
        }
    }

    public override void End()
    {
        // Removed without checking the item, because Start adds this listener even for empty
        // slots.
        m_kButton_GoAuraField.onClick.RemoveListener(onClickButton_GoAuraField);

        if (m_kCharItem != null)
        {
            if (m_bIsLeft)
            {
                // RemoveAllListeners is used because the up and down handlers are lambdas with no
                // stored reference.
                _Button_Up.onClick.RemoveAllListeners();
                _Button_Down.onClick.RemoveAllListeners();
            }
            m_kSubRcScript.GetComponent<Button>().onClick.RemoveListener(onClickButton_OpenDetail);
            m_kButton_AddHP.onClick.RemoveListener(onClickButton_AddHP);
            m_kPanel_Left.GetComponent<Button>().onClick.RemoveListener(onClickButton_Select);

            Common.EventLib.RemoveListener(JiangHuHelper_Event.NotifyJiangHuHeroHPDirty, onEventCallBack_NotifyJiangHuHeroHPDirty);
            OnClickFunc = null;
            OnSiblingIndexChange = null;
        }

        base.End();
    }
}
