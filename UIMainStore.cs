/*
 * Builds the store screen: a left column of six category buttons, a content area that shows one
 * category panel at a time, and gold, diamond and YuFu currency widgets. Clicking a category
 * highlights it, creates that category's content panel under Panel_Content on first use, refreshes
 * it and hides whichever panel was shown before. Start picks the starting category from p[0]. End
 * tears down every listener, panel and button the screen created.
 */
using System;
using System.Collections.Generic;
using Common;
using UnityEngine;
using UnityEngine.UI;
public class UIMainStore : UIBase
{
    private List<UISub_Button_Option> m_kUILeftOptionList = new List<UISub_Button_Option>();
    private Button m_kButton_Return;

    /// <summary>
    /// Values are used as indexes into m_kUILeftOptionList, so their order must match the order of
    /// the CreateLeftOption calls in Start; for example HEADICON is 4, the fifth button, which runs
    /// Refresh_HeadIcon.
    /// </summary>
    public enum LeftOption
    {
        HERO,
        HEROSKIN,
        FIGHTSCENE,
        MAINSCENE,
        HEADICON,
        HEADFRAME,
    }

    /// <summary>
    /// Static, so it is shared by every UIMainStore instance. The option click handler deselects it
    /// before selecting the new one, and End sets it back to null.
    /// </summary>
    public static UISub_Button_Option m_kCurrentSelectButton;

    private UISubMainStore_Content_HeroOrSkin m_kUISubMainStore_HeroSkin;
    /// <summary>
    /// The panel currently visible in Panel_Content; ShowUISub hides it before showing the next
    /// one.
    /// </summary>
    private UISubBase m_kCurrentShowUISub;
    private UISubMainStore_Content_SceneSkin m_kUISubMainStore_FightScene;
    private UISubMainStore_Content_SceneSkin m_kUISubMainStore_MainScene;
    private UISubMainStore_Content_HeroOrSkin m_kUISubMainStore_Hero;
    private UISubMainStore_Content_Square m_kUISubMainStore_HeadIcon;
    private UISubMainStore_Content_Square m_kUISubMainStore_HeadFrame;
    private UISub_Common_Gold m_kUISub_Common_Gold;
    private UISub_Common_Diamond m_kUISub_Common_Diamond;
    private UISub_Common_YuFu m_kUISub_Common_YuFu;

    public override void Start(params object[] p)
    {
        base.Start(p);

        // The caller must pass a LeftOption in p[0]; it picks which category is opened first.
        LeftOption _LeftOption = (LeftOption)p[0];

        m_kButton_Return = m_kRcScript.Get("Button_Return").GetComponent<Button>();
        m_kButton_Return.onClick.AddListener(onClickButton_Return);
        // All six unlock results go to one shared handler, and End removes the same six
        // registrations.
        EventLib.AddListener<int, int>(UIMainStore_Event.RltUnLockCharacterHeadIconID, onEventCallBack_RltUnLockSkin);
        EventLib.AddListener<int, int>(UIMainStore_Event.RltUnLockCharacterFrameID, onEventCallBack_RltUnLockSkin);
        EventLib.AddListener<int, int>(UIMainStore_Event.RltUnLockCharacter, onEventCallBack_RltUnLockSkin);
        EventLib.AddListener<int, int>(UIMainStore_Event.RltUnLockCharacterSkin, onEventCallBack_RltUnLockSkin);
        EventLib.AddListener<int, int>(UIMainStore_Event.RltUnLockBattleFieldSkin, onEventCallBack_RltUnLockSkin);
        EventLib.AddListener<int, int>(UIMainStore_Event.RltUnLockMainSceneSkin, onEventCallBack_RltUnLockSkin);

        // Each currency widget is bound to its object in the layout and started with this screen
        // as its argument.
        m_kUISub_Common_Gold = new UISub_Common_Gold();
        m_kUISub_Common_Gold.Creator(m_kRcScript.Get("UISub_Common_Gold"));
        m_kUISub_Common_Gold.Start(this);

        m_kUISub_Common_Diamond = new UISub_Common_Diamond();
        m_kUISub_Common_Diamond.Creator(m_kRcScript.Get("UISub_Common_Diamond"));
        m_kUISub_Common_Diamond.Start(this);

        m_kUISub_Common_YuFu = new UISub_Common_YuFu();
        m_kUISub_Common_YuFu.Creator(m_kRcScript.Get("UISub_Common_YuFu"));
        m_kUISub_Common_YuFu.Start(this);

        CreateLeftOption("侠客", Refresh_Hero);
        CreateLeftOption("侠客皮肤", Refresh_HeroSkin);
        CreateLeftOption("战斗场景", Refresh_FightScene);
        CreateLeftOption("主界面", Refresh_MainScene);
        CreateLeftOption("头像", Refresh_HeadIcon);
        CreateLeftOption("头像框", Refresh_HeadFrame);
        // Calls OptionButton on the button for the starting category. The enum value is used
        // directly as the list index, so a value outside 0–5 throws.
        m_kUILeftOptionList[(int)_LeftOption].OptionButton();
    }

    private void onEventCallBack_RltUnLockSkin(int iCharacterConfigID, int iAssetID)
    {}

    /// <summary>
    /// The first call creates the hero panel from CSVHelper.SkinId_ShopId_Hero and
    /// AssetItemsHelper.m_iDebris_Hero, and later calls reuse it. Every call runs RefreshAll before
    /// showing the panel, so reopening a category shows current data. The other Refresh_ methods
    /// follow the same pattern with their own map.
    /// </summary>
    private void Refresh_Hero()
    {
        if (m_kUISubMainStore_Hero == null)
        {
            m_kUISubMainStore_Hero = new UISubMainStore_Content_HeroOrSkin(CSVHelper.SkinId_ShopId_Hero, AssetItemsHelper.m_iDebris_Hero);
            m_kUISubMainStore_Hero.Creator("UISubMainStore_Content");
            m_kUISubMainStore_Hero.Start(m_kRcScript.Get("Panel_Content"));
        }
        m_kUISubMainStore_Hero.RefreshAll();
        ShowUISub(m_kUISubMainStore_Hero);
    }

    private void Refresh_HeadFrame()
    {
        if (m_kUISubMainStore_HeadFrame == null)
        {
            m_kUISubMainStore_HeadFrame = new UISubMainStore_Content_Square(CSVHelper.SkinId_ShopId_HeadFrame, AssetItemsHelper.m_iDebris_HeadFrame);
            m_kUISubMainStore_HeadFrame.Creator("UISubMainStore_Content");
            m_kUISubMainStore_HeadFrame.Start(m_kRcScript.Get("Panel_Content"));
        }
        m_kUISubMainStore_HeadFrame.RefreshAll();
        ShowUISub(m_kUISubMainStore_HeadFrame);
    }

    private void Refresh_HeadIcon()
    {
        if (m_kUISubMainStore_HeadIcon == null)
        {
            m_kUISubMainStore_HeadIcon = new UISubMainStore_Content_Square(CSVHelper.SkinId_ShopId_HeadIcon, AssetItemsHelper.m_iDebris_HeadIcon);
            m_kUISubMainStore_HeadIcon.Creator("UISubMainStore_Content");
            m_kUISubMainStore_HeadIcon.Start(m_kRcScript.Get("Panel_Content"));
        }
        m_kUISubMainStore_HeadIcon.RefreshAll();
        ShowUISub(m_kUISubMainStore_HeadIcon);
    }

    /// <summary>
    /// Scene panels take only the skin-to-shop map; unlike the hero and square panels, they get no
    /// m_iDebris asset ID.
    /// </summary>
    private void Refresh_MainScene()
    {
        if (m_kUISubMainStore_MainScene == null)
        {
            m_kUISubMainStore_MainScene = new UISubMainStore_Content_SceneSkin(CSVHelper.SkinId_ShopId_MainScene);
            m_kUISubMainStore_MainScene.Creator("UISubMainStore_Content");
            m_kUISubMainStore_MainScene.Start(m_kRcScript.Get("Panel_Content"));
        }
        m_kUISubMainStore_MainScene.RefreshAll();
        ShowUISub(m_kUISubMainStore_MainScene);
    }

    private void Refresh_FightScene()
    {
        if (m_kUISubMainStore_FightScene == null)
        {
            m_kUISubMainStore_FightScene = new UISubMainStore_Content_SceneSkin(CSVHelper.SkinId_ShopId_BattleScene);
            m_kUISubMainStore_FightScene.Creator("UISubMainStore_Content");
            m_kUISubMainStore_FightScene.Start(m_kRcScript.Get("Panel_Content"));

        }
        m_kUISubMainStore_FightScene.RefreshAll();
        ShowUISub(m_kUISubMainStore_FightScene);


    }

    private void Refresh_HeroSkin()
    {
        if (m_kUISubMainStore_HeroSkin == null)
        {
            m_kUISubMainStore_HeroSkin = new UISubMainStore_Content_HeroOrSkin(CSVHelper.SkinId_ShopId_HeroSkin, AssetItemsHelper.m_iDebris_HeroSkin);
            m_kUISubMainStore_HeroSkin.Creator("UISubMainStore_Content");
            m_kUISubMainStore_HeroSkin.Start(m_kRcScript.Get("Panel_Content"));
        }
        m_kUISubMainStore_HeroSkin.RefreshAll();
        ShowUISub(m_kUISubMainStore_HeroSkin);
    }

    /// <summary>
    /// Hides the previous panel and shows the new one. The null checks cover the first call, when
    /// nothing is shown yet, and a null argument.
    /// </summary>
    private void ShowUISub(UISubBase uISubBase)
    {
        m_kCurrentShowUISub?.GetObject().SetActive(false);
        m_kCurrentShowUISub = uISubBase;
        m_kCurrentShowUISub?.GetObject().SetActive(true);
    }

    /// <summary>
    /// Creates one category button under Root_Left and appends it to m_kUILeftOptionList. Its click
    /// handler receives the clicked button, clears the highlight on the previous selection,
    /// highlights the clicked one and then runs the given refresh action.
    /// </summary>
    private void CreateLeftOption(string strname, Action onClickButton_Option)
    {
        UISub_Button_Option uISub_Button_OptionCur = new UISub_Button_Option(strname, (UISub_Button_Option onClickCurrent) =>
        {
            m_kCurrentSelectButton?.SetSelect(false);
            m_kCurrentSelectButton = onClickCurrent;
            m_kCurrentSelectButton.SetSelect(true);
            onClickButton_Option();
        });
        uISub_Button_OptionCur.Creator("UISub_Button_Option");
        uISub_Button_OptionCur.Start(m_kRcScript.Get("Root_Left").transform);
        m_kUILeftOptionList.Add(uISub_Button_OptionCur);
    }

    private void onClickButton_Return()
    {
        End();
    }

    /// <summary>
    /// Calls base.End first, then removes the six event listeners. It ends each category panel that
    /// was created (null ones were never opened), the three currency widgets and all option
    /// buttons. It clears the shared static selection so a later store screen starts with none.
    /// </summary>
    public override void End()
    {
        base.End();

        EventLib.RemoveListener<int, int>(UIMainStore_Event.RltUnLockCharacterHeadIconID, onEventCallBack_RltUnLockSkin);
        EventLib.RemoveListener<int, int>(UIMainStore_Event.RltUnLockCharacterFrameID, onEventCallBack_RltUnLockSkin);
        EventLib.RemoveListener<int, int>(UIMainStore_Event.RltUnLockCharacter, onEventCallBack_RltUnLockSkin);
        EventLib.RemoveListener<int, int>(UIMainStore_Event.RltUnLockCharacterSkin, onEventCallBack_RltUnLockSkin);
        EventLib.RemoveListener<int, int>(UIMainStore_Event.RltUnLockBattleFieldSkin, onEventCallBack_RltUnLockSkin);
        EventLib.RemoveListener<int, int>(UIMainStore_Event.RltUnLockMainSceneSkin, onEventCallBack_RltUnLockSkin);
        m_kUISubMainStore_HeroSkin?.End();
        m_kUISubMainStore_Hero?.End();
        m_kUISubMainStore_FightScene?.End();
        m_kUISubMainStore_MainScene?.End();
        m_kUISubMainStore_HeadIcon?.End();
        m_kUISubMainStore_HeadFrame?.End();

        m_kUISub_Common_Gold.End();
        m_kUISub_Common_Diamond.End();
        m_kUISub_Common_YuFu.End();

        m_kCurrentShowUISub = null;
        for (int i = 0; i < m_kUILeftOptionList.Count; i++)
        {
            m_kUILeftOptionList[i].End();
        }
        m_kUILeftOptionList.Clear();

        m_kCurrentSelectButton = null;
    }
}
