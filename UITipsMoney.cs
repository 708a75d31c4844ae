/*
 * Shows a coin breakdown tip for the selected player. Start finds the player's fight role item by
 * id, reads that role's cached UI data by logic id, and fills the lose and win streaks, win bonus,
 * interest, base round coin, and current coins with the expected gain. Any touch, including one
 * inside the tip, closes it.
 */
using Common;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class UITipsMoney : UIBase {
    private GameObject m_kPar;
    private FightRoleItem m_kRoleItem;
    private long m_kSelectedPlayerId;

    public override void Start ( params object[] p ) {
        m_kOpenAudioName = "Yinxiao_ui04";
        m_kCloseAudioName = "Yinxiao_ui04_1";
        base.Start ( p );

        m_kPar = ( GameObject ) p[ 0 ];
        m_kSelectedPlayerId = ( long ) p[ 1 ];
        m_kRoleItem = FightManager.Instance.GetFightRoleItem ( m_kSelectedPlayerId );

        EventLib.AddListener < List<string> > ( UIManager_Event.TouchInput_Down, onEventCallback_TouchInput_Down );

        UIFight_CacheData uiData = UIFight.m_kPlayerCacheData[ m_kRoleItem.m_iLogicID ];

        m_kRcScript.Get ( "Text_Lianbai" ).GetComponent < Text > ().text = uiData.CoinLoseStreak.ToString ();
        m_kRcScript.Get ( "Text_Liansheng" ).GetComponent < Text > ().text = uiData.CoinWinStreak.ToString ();
        m_kRcScript.Get ( "Text_Shengli" ).GetComponent < Text > ().text = m_kRoleItem.m_iWinAddCoin.ToString ();
        // Interest is computed from the role's current coins.
        m_kRcScript.Get ( "Text_Lixi" ).GetComponent < Text > ().text = uiData.CoinInterest ( m_kRoleItem.m_iCoin ).ToString ();
        m_kRcScript.Get ( "Text_Jichu" ).GetComponent < Text > ().text = uiData.m_iRoundAddCoin.ToString ();
        // Prints coins and gain as "20 +7" for 20 coins and a total of 7, with the gain in green.
        m_kRcScript.Get ( "Text_Money" ).GetComponent < Text > ().text = string.Format ( "{0} <color=#00C800>+{1}</color>",
            m_kRoleItem.m_iCoin, uiData.TotalCoin ( m_kRoleItem.m_iCoin ) );
    }

    public override void Update ( float dt ) {

    }

    /// <summary>
    /// No check of clickui: every touch closes the tip.
    /// </summary>
    private void onEventCallback_TouchInput_Down ( List<string> clickui ) {
        End ();
    }

    public override void End() {
        EventLib.RemoveListener < List<string> > ( UIManager_Event.TouchInput_Down, onEventCallback_TouchInput_Down );

        base.End();
    }
}
