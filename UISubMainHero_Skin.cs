/*
 * One selectable skin entry built from a skin config row, an index and an optional selection
 * callback. Start parents the UI object under the GameObject passed as the first argument, then
 * shows the skin's name and body icon. A lock overlay is shown when the player does not own the
 * skin. Clicking reports the index through the callback, and End removes the click listener and
 * drops the callback.
 */
using UnityEngine.UI;
using UnityEngine;
using Common;
using System;
using Protocol;

public class UISubMainHero_Skin : UISubBase
{
    public Config_PlayerCharacterSkin_Object m_kConfig_CharacterSkin;

    Action<int> m_kAction_Select;

    /// <summary>
    /// Value handed to the selection callback on click; defaults to 0 when the constructor is given
    /// none.
    /// </summary>
    int m_iIndex;

    /// 皮肤名称
    private Text m_kText_Name;

    /// 皮肤图片
    private Image m_kImage_Skin;

    public UISubMainHero_Skin(Config_PlayerCharacterSkin_Object config_PlayerCharacterSkin_Object, int index = 0, Action<int> action = null)
    {
        m_kConfig_CharacterSkin = config_PlayerCharacterSkin_Object;
        m_kAction_Select = action;
        m_iIndex = index;
    }

    public override void Start(params object[] p)
    {
        base.Start(p);

        GameObject kParent = p[0] as GameObject;
        m_kUIObject.transform.SetParent(kParent.transform, false);

        m_kUIObject.GetComponent<Button>().onClick.AddListener(onClickButton_Select);

        m_kText_Name = m_kRcScript.Get("Text_Name").GetComponent<Text>();

        m_kImage_Skin = m_kRcScript.Get("Image_Skin").GetComponent<Image>();

        bool bUnlock = IsHaveSkin(m_kConfig_CharacterSkin.iID);
        m_kRcScript.Get("Image_UnLock").SetActive(!bUnlock);
        m_kText_Name.text = m_kConfig_CharacterSkin.kName;
        m_kImage_Skin.sprite = UIManager.Instance.GetImageSprite(m_kConfig_CharacterSkin.kBodyIcon, "DynUI_PlayerPic");
    }

    /// <summary>
    /// 是否可解锁
    /// </summary>
    /// <param name="iSkinID"></param>
    /// <returns></returns>
    static bool IsCanUnLock(int iSkinID)
    {
        //注意：并不是所有皮肤都能解锁，有些皮肤是活动礼包，或者其他方式拿到的
        bool bIsCanUnLock;
        // Looks the skin up in the skin-to-shop map. A missing skin ID is logged as an error and
        // treated as not unlockable; otherwise the shop row's bCanUnLock flag decides.
        int iShopID;
        if (CSVHelper.SkinId_ShopId_HeroSkin.TryGetValue(iSkinID, out iShopID))
        {
            bIsCanUnLock = Config_Shop.Instance.Get(iShopID).bCanUnLock;
        }
        else
        {
            LoggerLib.Error($"不存在的皮肤ID:{iSkinID}");
            bIsCanUnLock = false;
        }

        return bIsCanUnLock;
    }

    /// <summary>
    /// 是否已经拥有
    /// </summary>
    /// <param name="iSkinID">皮肤的ID</param>
    /// <returns></returns>
    bool IsHaveSkin(int iSkinID)
    {
        bool bIsHave;

        // Ownership goes from skin ID to character config, then to the player's character item
        // keyed by that character's iID.
        Config_PlayerCharacter_Object kCharacterObj;
        CSVHelper.SkinID_CharacterObjDict.TryGetValue(iSkinID, out kCharacterObj);

        ST_CHARACTER_ITEM kItem;
        UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.CharacterItemMap.TryGetValue(kCharacterObj.iID, out kItem);

        // With no item for that character the skin counts as not owned. Otherwise the item's
        // SkinList must contain the skin ID.
        if (kItem == null)
        {//卡片还未转正
            bIsHave = false;
        }
        else
        {
            bIsHave = kItem.SkinList.Contains(iSkinID);
        }

        return bIsHave;
    }

    void onClickButton_Select()
    {
        m_kAction_Select?.Invoke(m_iIndex);
    }

    public override void End()
    {
        m_kUIObject.GetComponent<Button>().onClick.RemoveListener(onClickButton_Select);

        m_kAction_Select = null;

        base.End();
    }
}
