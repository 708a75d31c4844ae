/*
 * Runs a level-mode picker that is parented under a caller's object and reports the chosen mode
 * back to the calling UIMainMenu. Start expects p[0] to be the parent GameObject and p[1] to be
 * the menu. Each of the two wired buttons calls SelectMode with a fixed mode and then closes the
 * picker. Any touch that does not land on one of the four mode buttons closes it too.
 */
using System;
using System.Collections.Generic;
using Protocol;
using UnityEngine;
using UnityEngine.UI;
using Common;
using Vector3 = UnityEngine.Vector3;

public class UITipsMainLevelSelect : UIBase
{
    private GameObject m_kPar;
    private UIMainMenu m_kParObject;

    public override void Start(params object[] p)
    {
        // The open sound is cleared before base.Start runs.
        m_kOpenAudioName = "";

        base.Start(p);

        m_kPar = (GameObject)p[0];
        m_kParObject = (UIMainMenu)p[1];

        EventLib.AddListener<List<string>>(UIManager_Event.TouchInput_Down, onEventCallback_TouchInput_Down);

        // Passing false keeps the picker's local layout relative to the new parent instead of
        // keeping its world position.
        m_kUIObject.transform.SetParent(m_kPar.transform, false);
        m_kRcScript.Get("Button_JianDan").GetComponent<Button>().onClick.AddListener(()=> { OnSelectMode(FIGHT_Mode.Net_8); });
        m_kRcScript.Get("Button_YiBan").GetComponent<Button>().onClick.AddListener(()=> { OnSelectMode(FIGHT_Mode.Single_8); });
    }

    /// <summary>
    /// The empty override does nothing each frame and does not call base.Update.
    /// </summary>
    public override void Update(float dt)
    {
    }

    private void OnSelectMode(FIGHT_Mode i)
    {
        m_kParObject.SelectMode(i);
        End();
    }

    private void onEventCallback_TouchInput_Down(List<string> clickui)
    {
        // A touch on any of these four buttons keeps the picker open, so the click handler can
        // make the choice. Every other touch falls through and closes it.
        if (clickui.Contains("Button_JianDan"))
        {
            return;
        }
        if (clickui.Contains("Button_YiBan"))
        {
            return;
        }
        if (clickui.Contains("Button_KunNan"))
        {
            return;
        }
        if (clickui.Contains("Button_JiNan"))
        {
            return;
        }
        End();
    }

    public override void End()
    {
        // RemoveAllListeners is needed here because the listeners are lambdas that Start keeps no
        // reference to.
        m_kRcScript.Get("Button_JianDan").GetComponent<Button>().onClick.RemoveAllListeners();
        m_kRcScript.Get("Button_YiBan").GetComponent<Button>().onClick.RemoveAllListeners();

        EventLib.RemoveListener<List<string>>(UIManager_Event.TouchInput_Down, onEventCallback_TouchInput_Down);

        base.End();
    }
}
