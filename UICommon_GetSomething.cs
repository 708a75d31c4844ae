/*
 * Shows a popup for a single shop entry. Start reads the shop ID from the first parameter, looks
 * up its shop config and picks a preview by item kind: a hero-skin sub panel, a 120×120 head frame
 * or head icon image, or the item's own icon at native size. The Using button appears only for
 * hero, hero skin, head frame and head icon items. Its handler opens the screen where that item
 * can be applied and then closes the popup. End unhooks the buttons and ends every sub panel that
 * Start created.
 */
using Common;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UICommon_GetSomething : UIBase
{
    /// <summary>
    /// Sub panels created by Start; End ends and clears them, so anything added here is torn down
    /// with the popup.
    /// </summary>
    private List<UISubBase> m_kUISubBaseList = new List<UISubBase>();
    private int m_iShopID;
    private Button m_kButton_cloes;
    private Config_Shop_Object m_kConfigShopObject;
    private Image _Image_Base;
    private Button m_kButton_Enter;
    private Button m_kButton_Using;

    public override void Start(params object[] p)
    {
        base.Start(p);

        // The caller must pass the shop ID as an int in p[0]; a missing or differently typed
        // argument throws here.
        m_iShopID = (int)p[0];

        m_kButton_cloes = m_kRcScript.Get("Button_cloes").GetComponent<Button>();
        m_kButton_cloes.onClick.AddListener(onClickButton_cloes);

        m_kButton_Enter = m_kRcScript.Get("Button_Enter").GetComponent<Button>();
        m_kButton_Enter.onClick.AddListener(onClickButton_Enter);

        m_kButton_Using = m_kRcScript.Get("Button_Using").GetComponent<Button>();
        m_kButton_Using.onClick.AddListener(onClickButton_Using);

        _Image_Base = m_kRcScript.Get("Image_Base").GetComponent<Image>();

        // The image and the Using button start hidden, and each branch below turns on only the
        // pieces its item kind needs, so the final else leaves Using hidden.
        _Image_Base.gameObject.SetActive(false);
        m_kButton_Using.gameObject.SetActive(false);
        GameObject _Root_Content = m_kRcScript.Get("Root_Content");
        m_kConfigShopObject = Config_Shop.Instance.Get(m_iShopID);
        // Hero and hero-skin items share one preview: a UISubMainHero_Skin built from the
        // character skin config that iSkinId points at, placed under Root_Content.
        if (CSVHelper.IsSkin_HeroSkin(m_kConfigShopObject) || CSVHelper.IsSkin_Hero(m_kConfigShopObject))
        {

            UISubMainHero_Skin _uISubMainHero_Skin = new UISubMainHero_Skin(Config_PlayerCharacterSkin.Instance.Get(m_kConfigShopObject.iSkinId), 0);
            _uISubMainHero_Skin.Creator("UISubMainHero_Skin");
            _uISubMainHero_Skin.Start(_Root_Content);
            m_kUISubBaseList.Add(_uISubMainHero_Skin);

            m_kButton_Using.gameObject.SetActive(true);
        }
        else if (CSVHelper.IsSkin_HeadFrame(m_kConfigShopObject))
        {
            Config_PlayerCharacterAsset_Frame_Object _object_Head_Frame = Config_PlayerCharacterAsset_Frame.Instance.Get(m_kConfigShopObject.iSkinId);

            // A shop-specific icon wins when configured; otherwise the frame's own asset name is
            // loaded from the DynUI_PlayerPic group.
            if (string.IsNullOrEmpty(m_kConfigShopObject.iIcon))
            {
                _Image_Base.sprite = UIManager.Instance.GetImageSprite(_object_Head_Frame.kAssetName, "DynUI_PlayerPic");
            }
            else
            {
                _Image_Base.sprite = UIManager.Instance.GetImageSprite(m_kConfigShopObject.iIcon, "DynUI_Utility");
            }
            // Frames are forced to a fixed 120×120 size rather than their sprite size, unlike the
            // fallback branch below.
            _Image_Base.GetComponent<RectTransform>().sizeDelta = new Vector2(120f, 120f);
            _Image_Base.gameObject.SetActive(true);
            m_kButton_Using.gameObject.SetActive(true);
        }
        else if (CSVHelper.IsSkin_HeadIcon(m_kConfigShopObject))
        {
            // Same rules as the head frame branch, but the fallback asset name comes from the head
            // icon config.
            Config_PlayerCharacterAsset_HeadIcon_Object _object_Head_Icon = Config_PlayerCharacterAsset_HeadIcon.Instance.Get(m_kConfigShopObject.iSkinId);

            if (string.IsNullOrEmpty(m_kConfigShopObject.iIcon))
            {
                _Image_Base.sprite = UIManager.Instance.GetImageSprite(_object_Head_Icon.kAssetName, "DynUI_PlayerPic");
            }
            else
            {
                _Image_Base.sprite = UIManager.Instance.GetImageSprite(m_kConfigShopObject.iIcon, "DynUI_Utility");
            }
            _Image_Base.GetComponent<RectTransform>().sizeDelta = new Vector2(120f, 120f);
            _Image_Base.gameObject.SetActive(true);
            m_kButton_Using.gameObject.SetActive(true);
        }
        else
        {
            // Any other item kind just shows its shop icon at the sprite's native size, with no
            // Using button.
            _Image_Base.sprite = UIManager.Instance.GetImageSprite(m_kConfigShopObject.iIcon, "DynUI_Utility");
            _Image_Base.SetNativeSize();
            _Image_Base.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Opens the screen where the previewed item can be applied, then closes this popup. Hero items
    /// pass iSkinId straight to UIMainHero. Hero skins first map the skin ID to its character
    /// through SkinID_CharacterObjDict and pass that character's iID. Head frames and icons open
    /// UIChangeInformation on the matching tab, then ask the open instance to jump to the item.
    /// </summary>
    private void onClickButton_Using()
    {
        if (CSVHelper.IsSkin_Hero(m_kConfigShopObject))
        {
            UIManager.Instance.CreateUI<UIMainHero>(UI_LAYOUT.Normal, m_kConfigShopObject.iSkinId);
        }
        else if (CSVHelper.IsSkin_HeroSkin(m_kConfigShopObject))
        {
            CSVHelper.SkinID_CharacterObjDict.TryGetValue(m_kConfigShopObject.iSkinId, out Config_PlayerCharacter_Object _Config_PlayerCharacter_Object);
            UIManager.Instance.CreateUI<UIMainHero>(UI_LAYOUT.Normal, _Config_PlayerCharacter_Object.iID);
        }
        else if (CSVHelper.IsSkin_HeadFrame(m_kConfigShopObject))
        {
            UIManager.Instance.CreateUI<UIChangeInformation>(UI_LAYOUT.Normal, (int)UIChangeInformation.SelectType.EditFace);
            // The null-conditional call skips the jump if no UIChangeInformation instance is found
            // after creation.
            UIManager.Instance.GetSingleUI<UIChangeInformation>()?.MainStorSkipFrame(m_kConfigShopObject.iSkinId);
        }
        else if (CSVHelper.IsSkin_HeadIcon(m_kConfigShopObject))
        {
            UIManager.Instance.CreateUI<UIChangeInformation>(UI_LAYOUT.Normal, (int)UIChangeInformation.SelectType.EditHeadPicMaski);
            UIManager.Instance.GetSingleUI<UIChangeInformation>()?.MainStorSkipHeadPic(m_kConfigShopObject.iSkinId);
        }
        // Runs for every branch, including item kinds that match none of the checks above.
        End();
    }

    private void onClickButton_Enter()
    {
        End();
    }

    private void onClickButton_cloes()
    {
        End();
    }

    /// <summary>
    /// Removes the three button listeners added in Start and ends each sub panel before handing
    /// over to base.End.
    /// </summary>
    public override void End()
    {
        m_kButton_Using.onClick.RemoveListener(onClickButton_Using);
        m_kButton_Enter.onClick.RemoveListener(onClickButton_Enter);
        m_kButton_cloes.onClick.RemoveListener(onClickButton_cloes);

        for (int i = 0; i < m_kUISubBaseList.Count; i++)
        {
            m_kUISubBaseList[i].End();
        }
        m_kUISubBaseList.Clear();
        base.End();
    }
}
