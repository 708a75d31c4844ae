/*
 * Shows a single skill's tip, opened from a fate tip icon. p gives the parent, skill id and star
 * level. Start sets the Spine skin by star level, loads the skeleton from the skill's model, and
 * fills the name coloured by quality, the description, and the sect and way icons. Any touch
 * closes it.
 */
using Common;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class UITipsSimpleSkill : UIBase {
    private GameObject m_kPar;
    private int m_iConfigId;
    private int m_iStarLevel;

    public override void Start ( params object[] p ) {
        m_kOpenAudioName = "Yinxiao_ui04";
        m_kCloseAudioName = "Yinxiao_ui04_1";
        base.Start ( p );
        m_kPar = ( GameObject ) p[ 0 ];
        m_iConfigId = ( int ) p[ 1 ];
        m_iStarLevel = ( int ) p[ 2 ];

        EventLib.AddListener < List<string> > ( UIManager_Event.TouchInput_Down, onEventCallback_TouchInput_Down );

        // With a null parent the object stays wherever creation put it.
        if ( m_kPar != null ) {
            m_kUIObject.transform.SetParent ( m_kPar.transform, false );
        }

        var m_Resource = Config_Skill.Instance.Get ( m_iConfigId );
        var spineSkeleton = m_kRcScript.Get ( "Spine_SkillIcon" ).GetComponent < Spine.Unity.SkeletonGraphic > ();
        // Stars 1 to 3 map to the wood, iron and gold skins. Any other level leaves the
        // component's existing initialSkinName.
        switch ( m_iStarLevel ) {
            case 1:
                spineSkeleton.initialSkinName = "wood";
                break;
            case 2:
                spineSkeleton.initialSkinName = "iron";
                break;
            case 3:
                spineSkeleton.initialSkinName = "gold";
                break;
        }
        spineSkeleton.skeletonDataAsset = UILib.GetSkeletonDataAsset ( m_Resource.kModel + "_z_SkeletonData" );
        // Skin and data asset must be set first, since Initialize(true) rebuilds the graphic from
        // them.
        spineSkeleton.Initialize ( true );
        m_kRcScript.Get ( "Text_SkillName" ).GetComponent < Text > ().text = m_Resource.kName;
        m_kRcScript.Get ( "Text_SkillName" ).GetComponent < Text > ().color = UILib.GetCorlorById ( m_Resource.iQuality );
        m_kRcScript.Get ( "Text_SkillDis" ).GetComponent < Text > ().text = m_Resource.kDescribe;

        // Sect and way icons come from the skill's own iSect and iWay ids.
        Config_Sects_Object sectBean = Config_Sects.Instance.Get ( m_Resource.iSect );
        m_kRcScript.Get ( "Image_SectIcon" ).GetComponent < Image > ()
            .sprite = UIManager.Instance.GetImageSprite ( sectBean.kFateIcon, "DynUI_Utility" );

        Config_Ways_Object wayBean = Config_Ways.Instance.Get ( m_Resource.iWay );
        m_kRcScript.Get ( "Image_WayIcon" ).GetComponent < Image > ()
            .sprite = UIManager.Instance.GetImageSprite ( wayBean.kFateIcon, "DynUI_Utility" );
    }

    public override void Update ( float dt ) {

    }

    /// <summary>
    /// Every touch closes this tip, including one on the tip itself.
    /// </summary>
    private void onEventCallback_TouchInput_Down ( List<string> clickui ) {
        End();
    }

    public override void End() {

        EventLib.RemoveListener < List<string> > ( UIManager_Event.TouchInput_Down, onEventCallback_TouchInput_Down );

        base.End();
    }
}
