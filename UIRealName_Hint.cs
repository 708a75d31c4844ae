/*
 * Runs a hint panel that sits between the real-name form and the caller. Its Enter button reopens
 * UIRealName and hands it any pending EndAction. Its Exit button just ends the panel, which
 * invokes and clears EndAction, so the caller's continuation runs. The close sound is muted
 * whenever a follow-up is still pending.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Vector3 = UnityEngine.Vector3;

public class UIRealName_Hint : UIBase
{
    private Button m_kButtonRegister;
    private Button m_kButtonReturn;

    public Action EndAction;

    public override void Start(params object[] p)
    {
        base.Start(p);

        m_kButtonRegister = m_kRcScript.Get("Button_Enter").GetComponent<Button>();
        m_kButtonRegister.interactable = true;
        m_kButtonRegister.onClick.AddListener(onClickRegister);

        m_kButtonReturn = m_kRcScript.Get("Button_Exit").GetComponent<Button>();
        m_kButtonReturn.onClick.AddListener(onClickReturn);
    }

    private void onClickRegister()
    {
        // Handing EndAction over and nulling it keeps End from firing it here. The reopened form
        // now owns it.
        var pRealName = UIManager.Instance.CreateUI<UIRealName>(UI_LAYOUT.Normal);
        if (EndAction != null)
        {
            pRealName.EndAction = EndAction;
            EndAction = null;
        }
        m_kCloseAudioName = "";
        End();
    }

    public override void End()
    {
        if (EndAction != null)
        {
            m_kCloseAudioName = "";
        }

        m_kButtonRegister.onClick.RemoveListener(onClickRegister);
        m_kButtonReturn.onClick.RemoveListener(onClickReturn);

        // When End is reached without a handoff, as from the Exit button, the caller's
        // continuation runs now.
        EndAction?.Invoke();
        EndAction = null;
        base.End();
    }

    private void onClickReturn()
    {
        End();
    }
}
