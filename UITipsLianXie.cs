/*
 * Shows the tip for a sect or way fate of one role. Start reads the parent, config id, fate type
 * and role logic id, and closes at once for any other fate type. It then highlights the fate's
 * auras and collects candidate skills and the role's skill record, taken differently in JiangHu
 * and in battle. Refresh writes the tier descriptions, each coloured by whether the role has
 * enough effective skills for it. It then creates one UISubTipsLianXie per candidate skill of this
 * fate. A touch outside the panel calls End, which ends the children, removes the highlights and
 * unregisters the touch handler.
 */
using Common;
using Protocol;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;


public class UITipsLianXie : UIBase {
    /// <summary>
    /// Candidate skills gathered in Start; Refresh sorts them and keeps those of this fate.
    /// </summary>
    private List<Config_Skill_Object> m_kCardList = new List<Config_Skill_Object>();
    /// <summary>
    /// Child icons created by Refresh; End ends each and clears the list.
    /// </summary>
    private List<UISubTipsLianXie> m_kSubTipsLianXieList = new List<UISubTipsLianXie>();

    private GameObject m_kPar;
    private int m_iConfigId;
    private FIGHT_FATE_TYPE m_iFateType;
    private bool m_bGameStateFightPlayBack;
    private long m_iRoleLogicID;

    /// <summary>
    /// The role's skill record, filled by Init in Start. Refresh reads its take-effect
    /// dictionaries, and each child reads its lineup items.
    /// </summary>
    SkillInfoAdapter m_kRoleSkillRecordInfo = new SkillInfoAdapter();

    public override void Start ( params object[] p ) {
        m_kOpenAudioName = "Yinxiao_ui04";
        m_kCloseAudioName = "Yinxiao_ui04_1";
        base.Start ( p );

        m_kPar = ( GameObject ) p[ 0 ];
        m_iConfigId = ( int ) p[ 1 ];
        m_iFateType = ( FIGHT_FATE_TYPE ) p[ 2 ];
        m_iRoleLogicID = ( long ) p[ 3 ];

        // Only SECT and WAY fates have tips. Any other type closes before the touch listener,
        // highlights or children exist.
        if ( m_iFateType != FIGHT_FATE_TYPE.SECT && m_iFateType != FIGHT_FATE_TYPE.WAY ) {
            End();
            return;
        }

        // In playback the role is read from the fight record instead of the live fight.
        m_bGameStateFightPlayBack = GameManager.Instance.m_kGameState is GameStateFightPlayBack;

        // Paired with RemoveListener in End.
        EventLib.AddListener < List<string> > ( UIManager_Event.TouchInput_Down, onEventCallback_TouchInput_Down );

        m_kUIObject.transform.SetParent ( m_kPar.transform, false );

        // Highlights this fate's auras in whichever aura field is open; End calls the same with
        // false to undo it.
        UIAuraField kSelectAura = UIManager.Instance.GetSingleUI < UIAuraField > ();
        if ( kSelectAura != null ) {
            kSelectAura.SelectAllSubAura ( true, m_iFateType == FIGHT_FATE_TYPE.SECT, m_iConfigId );
        }

        UIJiangHuAuraField kSelectAuraJH = UIManager.Instance.GetSingleUI < UIJiangHuAuraField > ();
        if ( kSelectAuraJH != null ) {
            kSelectAuraJH.SelectAllSubAura ( true, m_iFateType == FIGHT_FATE_TYPE.SECT, m_iConfigId );
        }

        FightRecordRoleItem kRoleItem = null;
        // In JiangHu every skill except wood cards is a candidate. The record comes from the hero
        // selected in the JiangHu aura field, and then from the fight UI's role item; when both
        // UIs exist, Init runs twice.
        if ( GameManager.Instance.m_kGameState is GameStateJiangHu ) {
            foreach ( Config_Skill_Object _obj in Config_Skill.Instance.m_kAllObject.Values ) {
                if ( CSVHelper.IsWoodSkillCard ( _obj ) ) {
                    continue;
                }
                m_kCardList.Add ( _obj );
            }

            UIJiangHuAuraField kUI = UIManager.Instance.GetSingleUI < UIJiangHuAuraField > ();
            if ( kUI != null ) {
                ST_JIANGHU_CHAR_ITEM kPB = kUI.m_kCurrentSelectHeroUI.m_kJiangHuSkillPB;
                m_kRoleSkillRecordInfo.Init ( kPB.SkillItemMap );
            }

            UIJiangHuFight kJiangHuFight = UIManager.Instance.GetSingleUI < UIJiangHuFight > ();
            if ( kJiangHuFight != null ) {
                FightRecordRoleItem kRoleFightItem = kJiangHuFight.GetCurrenRoleItem ( m_iRoleLogicID );
                m_kRoleSkillRecordInfo.Init ( kRoleFightItem.m_kLineUpRecordSkillDic.Values.ToList () );
            }
        } else {
            // In a normal fight the candidates are the skills listed for the current battle id.
            Config_BattleFields_Object battleInfo = Config_BattleFields.Instance.Get ( FightManager.Instance.m_kFightInstance.m_iBattleID );
            for ( int i = 0; i < battleInfo.kSkillList.Count; i++ ) {
                var temp = Config_Skill.Instance.Get ( battleInfo.kSkillList[ i ] );
                m_kCardList.Add ( temp );
            }
            // Playback uses the recorded role. A live fight wraps the live role item with null as
            // the second argument.
            kRoleItem = m_bGameStateFightPlayBack
                ? FightManager.Instance.GetFightRoleItem_ByRecord ( m_iRoleLogicID )
                : new FightRecordRoleItem ( FightManager.Instance.GetFightRoleItem ( m_iRoleLogicID ), null );
            // Returning here skips Refresh, so the panel stays open with no text or icons while
            // still listening for touches.
            if ( kRoleItem == null ) {
                LoggerLib.Error ( string.Format ( "战斗中找不到对应角色{0}", m_iRoleLogicID ) );
                return;
            }
            m_kRoleSkillRecordInfo.Init ( kRoleItem.m_kLineUpRecordSkillDic.Values.ToList () );
        }


        Refresh ();
    }

    public void Init () {

    }

    /// <summary>
    /// Called once from Start, after the record and candidates are ready.
    /// </summary>
    private void Refresh () {
        GameObject realpar = m_kRcScript.Get ( "Panel_SkillIcon" );

        if ( m_iFateType == FIGHT_FATE_TYPE.SECT ) {
            List<int> take;
            int num = 0;
            // num counts this fate's effective entries; a fate missing from the dictionary gives
            // 0.
            if ( m_kRoleSkillRecordInfo.m_kSectFateTakeEffectDict.TryGetValue ( m_iConfigId, out take ) ) {
                num = take.Count;
            }

            Config_Sects_Object m_Resource = Config_Sects.Instance.Get ( m_iConfigId );

            if ( m_Resource == null ) {
                LoggerLib.Error ( string.Format ( "配置缺失Config_Sects:{0}", m_iConfigId ) );
                return;
            }

            string m_sDis = "当我方经脉激活<Color=#f8e9b2>" + m_Resource.kName + "</Color>时";
            // A sect tier is shown only if kRequired has an entry for it, green when kRequired[i]
            // <= num and grey otherwise. With kRequired {2,4,6} and num 4, the first two are green
            // and the third is grey.
            if ( m_Resource.kRequired.Count >= 1 ) {
                if ( m_Resource.kRequired[ 0 ] <= num ) {
                    m_sDis += "\n<Color=#20bc0f>" + m_Resource.kSkillDis1 + "</Color>";
                } else {
                    m_sDis += "\n<Color=#9A9C9C>" + m_Resource.kSkillDis1 + "</Color>";
                }
            }
            if ( m_Resource.kRequired.Count >= 2 ) {
                if ( m_Resource.kRequired[ 1 ] <= num ) {
                    m_sDis += "\n<Color=#20bc0f>" + m_Resource.kSkillDis2 + "</Color>";
                } else {
                    m_sDis += "\n<Color=#9A9C9C>" + m_Resource.kSkillDis2 + "</Color>";
                }
            }
            if ( m_Resource.kRequired.Count >= 3 ) {
                if ( m_Resource.kRequired[ 2 ] <= num ) {
                    m_sDis += "\n<Color=#20bc0f>" + m_Resource.kSkillDis3 + "</Color>";
                } else {
                    m_sDis += "\n<Color=#9A9C9C>" + m_Resource.kSkillDis3 + "</Color>";
                }
            }

            m_kRcScript.Get ( "Text_Dis" ).GetComponent < Text > ().text = m_sDis;
        } else {
            List<int> take;
            int num = 0;
            if ( m_kRoleSkillRecordInfo.m_kWayFateTakeEffectDict.TryGetValue ( m_iConfigId, out take ) ) {
                num = take.Count;
            }

            Config_Ways_Object m_Resource = Config_Ways.Instance.Get ( m_iConfigId );

            if ( m_Resource == null ) {
                LoggerLib.Error ( string.Format ( "配置缺失Config_Sects:{0}", m_iConfigId ) );
                return;
            }

            string m_sDis = "当我方经脉激活<Color=#f8e9b2>" + m_Resource.kName + "</Color>时";
            // Unlike the sect branch, all three way descriptions are always appended. The count
            // check only picks the colour, so a way with one requirement shows its second and
            // third lines in grey.
            if ( m_Resource.kRequired.Count >= 1 && m_Resource.kRequired[ 0 ] <= num ) {
                m_sDis += "\n<Color=#20bc0f>" + m_Resource.kWayDis1 + "</Color>";
            } else {
                m_sDis += "\n<Color=#9A9C9C>" + m_Resource.kWayDis1 + "</Color>";
            }
            if ( m_Resource.kRequired.Count >= 2 && m_Resource.kRequired[ 1 ] <= num ) {
                m_sDis += "\n<Color=#20bc0f>" + m_Resource.kWayDis2 + "</Color>";
            } else {
                m_sDis += "\n<Color=#9A9C9C>" + m_Resource.kWayDis2 + "</Color>";
            }
            if ( m_Resource.kRequired.Count >= 3 && m_Resource.kRequired[ 2 ] <= num ) {
                m_sDis += "\n<Color=#20bc0f>" + m_Resource.kWayDis3 + "</Color>";
            } else {
                m_sDis += "\n<Color=#9A9C9C>" + m_Resource.kWayDis3 + "</Color>";
            }

            m_kRcScript.Get ( "Text_Dis" ).GetComponent < Text > ().text = m_sDis;
        }

        // Ascending quality, so lower-quality icons are created first. List.Sort is unstable, so
        // skills of equal quality may come in any order.
        m_kCardList.Sort ( ( Config_Skill_Object left, Config_Skill_Object right ) => {
            return left.iQuality.CompareTo ( right.iQuality );
        } );

        foreach ( Config_Skill_Object _temp in m_kCardList ) {
            // Compares the skill's sect or way id, chosen by fate type, with the config id.
            if ( ( m_iFateType == FIGHT_FATE_TYPE.SECT ? _temp.iSect : _temp.iWay ) == m_iConfigId ) {
                UISubTipsLianXie _class = new UISubTipsLianXie ();
                _class.Creator ( "UISubTipsLianXie" );
                // Argument order must match UISubTipsLianXie.Start: container, skill, popup
                // parent, record.
                _class.Start ( realpar, _temp, m_kPar, m_kRoleSkillRecordInfo );
                m_kSubTipsLianXieList.Add ( _class );
            }
        }
    }

    public override void Update ( float dt ) {

    }

    /// <summary>
    /// Touches on a skill icon or on this panel keep it open; a touch anywhere else closes it.
    /// </summary>
    private void onEventCallback_TouchInput_Down ( List<string> clickui ) {
        if ( clickui.Contains ( "Button_TipsLianXieIcon" ) ) {
            return;
        }
        if ( clickui.Contains ( "UITipsLianXie" ) ) {
            return;
        }

        End();
    }

    public override void End() {

        // Children are ended before the list is cleared so that each removes its click listener.
        foreach ( var _temp in m_kSubTipsLianXieList ) {
            _temp.End();
        }

        UIAuraField kSelectAura = UIManager.Instance.GetSingleUI < UIAuraField > ();
        if ( kSelectAura != null ) {
            kSelectAura.SelectAllSubAura ( false, m_iFateType == FIGHT_FATE_TYPE.SECT, m_iConfigId );
        }

        UIJiangHuAuraField kSelectAuraJH = UIManager.Instance.GetSingleUI < UIJiangHuAuraField > ();
        if ( kSelectAuraJH != null ) {
            kSelectAuraJH.SelectAllSubAura ( false, m_iFateType == FIGHT_FATE_TYPE.SECT, m_iConfigId );
        }

        m_kSubTipsLianXieList.Clear ();
        EventLib.RemoveListener < List<string> > ( UIManager_Event.TouchInput_Down, onEventCallback_TouchInput_Down );

        base.End();
    }
}
