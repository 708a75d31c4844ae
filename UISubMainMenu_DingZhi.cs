/*
 * A collapsible menu button on the main screen. Button_Main toggles the panel between an expanded
 * 200x65 size and a collapsed 88x65 size, swapping which of its first two children is visible. The
 * other two buttons open a store preview for the player's current main-scene skin or battle-field
 * skin. Any touch whose hit list lacks this panel's name collapses it.
 */
using System.Collections.Generic;
using Common;
using UnityEngine.UI;
using UnityEngine;
using Protocol;
using DG.Tweening;

public class UISubMainMenu_DingZhi : UISubBase
{

    /// <summary>
    /// Expanded state; Button_Main flips it through SwitchPanel, and outside touches set it false.
    /// </summary>
    bool bOpen = false;

    RectTransform m_kRect;

    public override void Start(params object[] p)
    {
        base.Start(p);

        m_kRect = m_kUIObject.GetComponent<RectTransform>();

        //登录界面改变背景图
        m_kRcScript.Get("Button_MainScene").GetComponent<Button>().onClick.AddListener(() =>
        {
            // Resolves the shop entry for the currently equipped skin and passes its iID to the
            // preview window; the battle-field button below does the same with its own skin ID.
            var item = CSVHelper.GetShop_Object(Config_MainSceneSkin.Instance,UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.MainSceneSkinID);
            UIManager.Instance.CreateUI<UIMainStorePreview>(UI_LAYOUT.Normal, item.iID);
        });

        //战斗场景切换
        m_kRcScript.Get("Button_FightScene").GetComponent<Button>().onClick.AddListener(() =>
        {
            Config_Shop_Object shop = CSVHelper.GetShop_Object(Config_BattleSkin.Instance, UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.BattleFieldSkinID);
            UIManager.Instance.CreateUI<UIMainStorePreview>(UI_LAYOUT.Normal, shop.iID);
        });

        //主按钮界面打开
        m_kRcScript.Get("Button_Main").GetComponent<Button>().onClick.AddListener(() =>
        {
            SwitchPanel(!bOpen);
        });

        // Starts collapsed without animation, so the first show is already at 88x65.
        SwitchPanel(false, false);
        EventLib.AddListener<List<string>>(UIManager_Event.TouchInput_Down, onEventCallback_TouchInput_Down);
    }

    private void onEventCallback_TouchInput_Down(List<string> clickui)
    {
        if(clickui.Contains("UISubMainMenu_DingZhi"))
        {
            return;
        }

        SwitchPanel(false);
    }

    private void SwitchPanel(bool enable, bool bPlayAnim = true)
    {
        bOpen = enable;
        m_kRcScript.Get("Button_Main").transform.GetChild(0).gameObject.SetActive(!bOpen);
        m_kRcScript.Get("Button_Main").transform.GetChild(1).gameObject.SetActive(bOpen);

        Vector2 vSizeDelta = enable ? new Vector2(200, 65) : new Vector2(88, 65);

        // Kills any running size tween first, so a quick second click does not leave two tweens
        // competing. The instant path needs this too, or an unfinished tween would overwrite the
        // size just set.
        m_kRect.DOKill();
        if (bPlayAnim)
            m_kRect.DOSizeDelta(vSizeDelta, 0.3f);
        else
            m_kRect.sizeDelta = vSizeDelta;
    }

    public override void Update(float dt)
    {
        base.Update(dt);
    }

    public override void End()
    {
        m_kRcScript.Get("Button_MainScene").GetComponent<Button>().onClick.RemoveAllListeners();
        m_kRcScript.Get("Button_FightScene").GetComponent<Button>().onClick.RemoveAllListeners();
        m_kRcScript.Get("Button_Main").GetComponent<Button>().onClick.RemoveAllListeners();
        EventLib.RemoveListener<List<string>>(UIManager_Event.TouchInput_Down, onEventCallback_TouchInput_Down);
    }
}
