/*
 * Shows a tooltip with a hero's skill icon, name and description, placed under a GameObject given
 * by the caller. Start expects the parent, the character id and a player flag in p[0] to p[2].
 * Player ids are read from Config_PlayerCharacter and all other ids from Config_JiangHuNPC. The
 * tip listens for touch-down and closes itself on any touch that does not include its own name.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using Common;

public class UITips_Common_JiangHu_HeroSkillDesc : UIBase
{
    private Text _Text_Desc;
    private Text _Text_HeroName;
    private Image _Image_Skill;
    private GameObject _Par;
    private int _CharacterId;
    private bool _bIsPlayer;

    public override void Start(params object[] p)
    {
        base.Start(p);
        _Par = (GameObject)p[0];
        _CharacterId = (int)p[1];
        _bIsPlayer = (bool)p[2];

        // Passing false keeps the tip's local layout values under the new parent.
        m_kUIObject.transform.SetParent(_Par.transform, false);

        //监听事件
        EventLib.AddListener<List<string>>(UIManager_Event.TouchInput_Down, onEventCallback_TouchInput_Down);

        _Text_Desc = m_kRcScript.Get("Text_Desc").GetComponent<Text>();
        _Text_HeroName = m_kRcScript.Get("Text_HeroName").GetComponent<Text>();
        string strHeroSkillDesc = "";
        string strHeroName = "";
        string strHeroSkillIcon = "";

        if (_bIsPlayer)
        {
            Config_PlayerCharacter_Object player = Config_PlayerCharacter.Instance.Get(_CharacterId);
            strHeroSkillDesc = player.kHeroSkillDesc;
            strHeroName = player.kName;
            strHeroSkillIcon = player.kHeroSkillIcon;
        }
        else
        {
            Config_JiangHuNPC_Object jianghu = Config_JiangHuNPC.Instance.Get(_CharacterId);
            // An NPC id that is not in the config leaves all three strings empty, so the tip shows
            // blank text and looks up an empty icon name.
            if (jianghu != null)
            {
                strHeroSkillDesc = jianghu.kHeroSkillDesc;
                strHeroName = jianghu.kJiangHuName;
                strHeroSkillIcon = jianghu.kHeroSkillIcon;
            }
        }

        _Text_Desc.text = strHeroSkillDesc;
        _Text_HeroName.text = strHeroName;
        _Image_Skill = m_kRcScript.Get("Image_Skill").GetComponent<Image>();
        // Both the player path and the NPC path load the icon from the "DynUI_PlayerPic" group.
        _Image_Skill.sprite = UIManager.Instance.GetImageSprite(strHeroSkillIcon, "DynUI_PlayerPic");
    }

    private void onEventCallback_TouchInput_Down(List<string> clickui)
    {
        //外面点到
        if (clickui == null)
        {
            // A null list means the touch hit no UI, so it counts as a touch outside the tip.
            End();
            return;
        }

        // A touch whose hit list contains this tip's name keeps it open. Any other touch closes
        // it.
        if (clickui.Contains("UITips_Common_JiangHu_HeroSkillDesc") == true)
        {
            return;
        }

        End();
    }
    public override void End()
    {
        //移除监听
        EventLib.RemoveListener<List<string>>(UIManager_Event.TouchInput_Down, onEventCallback_TouchInput_Down);

        // The touch listener is removed first, so a touch after close cannot call End again.
        base.End();
    }
}
