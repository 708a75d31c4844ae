/*
 * Shows one skill icon inside the fate tip. Start takes the icon's container, the skill config,
 * the popup parent and the role's skill info from p. It scans the role's lineup skills for this
 * skill to set the icon's brightness and star level, then picks the icon sprite by that level. A
 * click opens a simple skill tip placed relative to the container's parent, and End removes that
 * click listener.
 */
using System.Collections.Generic;
using Protocol;
using UnityEngine;
using UnityEngine.UI;

public class UISubTipsLianXie : UISubBase {

    int m_iStarLevel = 1;

    private GameObject m_kObject;
    private Config_Skill_Object m_kInfo;
    private GameObject m_kRealpar;

    public override void Start ( params object[] p ) {
        base.Start ( p );

        m_kObject = ( GameObject ) p[ 0 ];
        m_kInfo = ( Config_Skill_Object ) p[ 1 ];
        m_kRealpar = ( GameObject ) p[ 2 ];

        SkillInfoAdapter m_kSkillInfo = ( SkillInfoAdapter ) p[ 3 ];

        // Level 1 is the floor, so a skill not in the lineup still finds a "_Level1" sprite.
        m_iStarLevel = 1;
        m_kUIObject.transform.SetParent ( m_kObject.transform, false );

        var roleID = UIFight.m_iSelectedRolelogicID;

        List < SkillInfoAdapter_Item > kSkillIDList = m_kSkillInfo.m_kLineUpSkillItemList;

        bool isActive = false;
        for ( int i = 0; i < kSkillIDList.Count; i++ ) {
            if ( kSkillIDList[ i ].m_kSkillObject.iID == m_kInfo.iID ) {
                isActive = true;
                // Duplicate lineup entries keep the highest star: items at levels 2 and 3 give 3.
                if ( kSkillIDList[ i ].StartLevel > m_iStarLevel ) {
                    m_iStarLevel = kSkillIDList[ i ].StartLevel;
                }
            }
        }

        GameObject obj = m_kRcScript.Get ( "Button_TipsLianXieIcon" );
        obj.GetComponent < Image > ().sprite = UIManager.Instance.GetImageSprite ( m_kInfo.kSmallModel + "_Level" + m_iStarLevel.ToString (), "DynUI_Utility" );
        // A skill not in the lineup is drawn dark grey.
        obj.GetComponent < Image > ().color = isActive ? UILib.HexToColor ( "FFFFFF" ) : UILib.HexToColor ( "4e4e4e" );
        obj.GetComponent < Button > ().onClick.AddListener ( onClickButton_Skill );
    }

    public override void Update ( float dt ) {

    }

    private void onClickButton_Skill() {
        var parEvent = m_kObject.transform.parent.GetComponent < RectTransform > ().anchoredPosition;
        var ui = UIManager.Instance.CreateUI < UITipsSimpleSkill > ( UI_LAYOUT.UiModule, m_kRealpar, m_kInfo.iID, m_iStarLevel );
        // Tips near the right edge open to the left. For x = 600 (> 570) the tip goes to 457, for
        // x = 300 it goes to 912, and y is lowered by 32.
        ui.m_kUIObject.GetComponent < RectTransform > ().anchoredPosition = new Vector2 ( parEvent.x + ( parEvent.x > 570 ? -143 : 612 ), parEvent.y - 32 );
    }

    public override void End() {

        GameObject obj = m_kRcScript.Get ( "Button_TipsLianXieIcon" );
        obj.GetComponent < Button > ().onClick.RemoveListener ( onClickButton_Skill );

        base.End();
    }
}
