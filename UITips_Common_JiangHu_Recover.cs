/*
 * Shows a tooltip that restores a hero's JiangHu HP with an item. Start takes the parent and the
 * character id, binds the slider and subscribes to the hero-HP-dirty push and to touch-down, then
 * calls RefreshInfo. The slider's maximum is the missing HP, and onValueChanged also caps it at
 * the number of items the player owns. OK checks the request with JiangHuHelper, sends the
 * character id and the count, and closes at once. Later HP changes arrive through the dirty event.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using AutoGen;
using Common;


public class UITips_Common_JiangHu_Recover : UIBase  {

    private int _CharacterId;

    private Button _Button_OK;
    private Text _Text_HP;
    private Text _Text_MainHP;
    private Text _Text_UseAsset;
    private Text _Text_HeroName;
    private Slider _Slider_JiTui;

    private UserAsset _UserAsset;
    private GameObject _Par;

    public override void Start(params object[] p)
    {
        base.Start(p);
        _Par = (GameObject)p[0];
        _CharacterId = (int)p[1];

        m_kUIObject.transform.SetParent(_Par.transform, false);
        _Button_OK = m_kRcScript.Get("Button_OK").GetComponent<Button>();
        _Button_OK.onClick.AddListener(onClickButton_OK);
        _Text_HP = m_kRcScript.Get("Text_HP").GetComponent<Text>();
        _Text_MainHP = m_kRcScript.Get("Text_MainHP").GetComponent<Text>();
        _Text_UseAsset = m_kRcScript.Get("Text_UseAsset").GetComponent<Text>();
        _Text_HeroName = m_kRcScript.Get("Text_HeroName").GetComponent<Text>();
        Config_PlayerCharacter_Object config = Config_PlayerCharacter.Instance.Get(_CharacterId);
        _Text_HeroName.text = config.kName;
        _Slider_JiTui = m_kRcScript.Get("Slider_JiTui").GetComponent<Slider>();
        // Starting at zero means no item is preselected for use.
        _Slider_JiTui.value = 0;
        _Slider_JiTui.onValueChanged.AddListener(onValueChanged);
        _UserAsset = UserManager.Instance.m_kUserAsset;

        EventLib.AddListener(JiangHuHelper_Event.NotifyJiangHuHeroHPDirty, onEventCallBack_NotifyJiangHuHeroHPDirty);
        EventLib.AddListener<List<string>>(UIManager_Event.TouchInput_Down, onEventCallback_TouchInput_Down);
        RefreshInfo();
    }
    private void onValueChanged(float value)
    {
        long mItemCount = AssetItemsHelper.GetAssetItemCount(UserManager.Instance.m_kUserAsset, AssetItemsHelper.m_iJiTui);
        // For example, owning 3 items and dragging to 7 sets the value to 3. That assignment fires
        // onValueChanged again with 3, which passes the check and refreshes the display.
        if (value > mItemCount)
        {
            _Slider_JiTui.value = mItemCount;
            return;
        }

        RefreshInfo();
    }
    private void onEventCallback_TouchInput_Down(List<string> clickui)
    {
        //外面点到
        if(clickui == null)
        {
            End();
            return;
        }

        if(clickui.Contains("UITips_Common_JiangHu_Recover") == true)
        {
            return;
        }

        End();
    }

    private void RefreshInfo()
    {
        //英雄当前HP
        int iCurrHp = JiangHuHelper.GetJiangHuHeroHP(_UserAsset, _CharacterId);
        //英雄满血HP
        int iMaxHp = JiangHuHelper.GetCurrentJiangHuPointScoreObject(_UserAsset).iHeroHP;
        // For example, current HP 60 and full HP 100 give a slider maximum of 40.
        _Slider_JiTui.maxValue = iMaxHp - iCurrHp;
        _Text_MainHP.text = iCurrHp.ToString();
        // The same slider value is shown as the HP to restore, in the rich-text colour before
        // "/max", and as the items used.
        _Text_HP.text = string.Format("<color=#bcf8ff>{0}</color>/{1}", _Slider_JiTui.value, _Slider_JiTui.maxValue);
        _Text_UseAsset.text = _Slider_JiTui.value.ToString();
    }
    private void onClickButton_OK()
    {
        // The (int) cast drops any fractional slider value. A failed check sends nothing and keeps
        // the tip open.
        if(!JiangHuHelper.CheckRecoverHeroHp(UserManager.Instance.m_kUserAsset, _CharacterId, (int)_Slider_JiTui.value))
        {
            return;
        }
        Client2GameServer_ReqRecoverHeroHp_Sender sender = new Client2GameServer_ReqRecoverHeroHp_Sender();
        sender.m_kMessage.CharacterID = _CharacterId;
        sender.m_kMessage.UserCount = (int)_Slider_JiTui.value;
        sender.Send(NetHelper.GetGameServerSession);
        // The tip closes right after sending, without waiting for the server's reply.
        End();
    }

    //服务器推送当前英雄血量改变
    private void onEventCallBack_NotifyJiangHuHeroHPDirty()
    {
        // Called when the server reports an HP change. It recomputes the slider maximum and the
        // texts.
        RefreshInfo();
    }

    /// <summary>
    /// Removes the click, event, touch and slider listeners that Start added before base.End runs.
    /// </summary>
    public override void End()
    {
        _Button_OK.onClick.RemoveListener(onClickButton_OK);
        EventLib.RemoveListener(JiangHuHelper_Event.NotifyJiangHuHeroHPDirty, onEventCallBack_NotifyJiangHuHeroHPDirty);
        EventLib.RemoveListener<List<string>>(UIManager_Event.TouchInput_Down, onEventCallback_TouchInput_Down);
        _Slider_JiTui.onValueChanged.RemoveListener(onValueChanged);
        base.End();
    }
}
