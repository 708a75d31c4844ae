/*
 * Simple dialog with a title, content text and Enter, Cancel and Return buttons. Callers set the
 * title and content through SetBaseInfo and can assign the two internal callbacks. Enter and
 * Cancel run their callback before closing, while Return closes without running either callback.
 */
using System;
using UnityEngine;


/// <summary>
/// 显示一个简易的对话框UIMessageBox
/// </summary>

//hotfix_ignore
public class UICommon_MessageBox : UIBase
{
    private UnityEngine.UI.Text m_kText_Title;
    private UnityEngine.UI.Text m_kText_Content;
    internal Action m_kEnterActionCallBack;
    internal Action m_kCancelActionCallBack;
    private UnityEngine.UI.Button m_kButton_Return;
    private UnityEngine.UI.Button m_kButton_Enter;
    private UnityEngine.UI.Button m_kButton_Cancel;

    public override void Start(params object[] p)
    {
        base.Start(p);
        m_kButton_Return = m_kRcScript.Get("Button_Return").GetComponent<UnityEngine.UI.Button>();
        m_kButton_Return.onClick.AddListener(onClickButton_Return);
        m_kButton_Enter = m_kRcScript.Get("Button_Enter").GetComponent<UnityEngine.UI.Button>();
        m_kButton_Enter.onClick.AddListener(onClickButton_Enter);
        m_kButton_Cancel = m_kRcScript.Get("Button_Cancel").GetComponent<UnityEngine.UI.Button>();
        m_kButton_Cancel.onClick.AddListener(onClickButton_Cancel);
        m_kText_Title = m_kRcScript.Get("Text_Title").GetComponent<UnityEngine.UI.Text>();
        m_kText_Content = m_kRcScript.Get("Text_Content").GetComponent<UnityEngine.UI.Text>();
        // Both optional buttons start visible, so callers must call EnableCancelButton(false)
        // after Start to hide them.
        EnableCancelButton(true);
    }

    public void EnableCancelButton(bool enable)
    {
        // Return is grouped with Cancel here, so this call shows or hides both buttons together.
        m_kButton_Return.gameObject.SetActive(enable);
        m_kButton_Cancel.gameObject.SetActive(enable);
    }

    private void onClickButton_Cancel()
    {
        m_kCancelActionCallBack?.Invoke();
        End();
    }

    private void onClickButton_Enter()
    {
        m_kEnterActionCallBack?.Invoke();
        End();
    }

    public void SetBaseInfo(string kTitle, string content, int itype = 0)
    {
        m_kText_Title.text = kTitle;
        m_kText_Content.text = content;
    }

    private void onClickButton_Return()
    {
        End();
    }

    public override void Update(float dt)
    {
        base.Update(dt);
    }

    public override void End()
    {
        // Listeners are removed before base.End, while the buttons are still reachable through
        // these fields.
        m_kButton_Return.onClick.RemoveListener(onClickButton_Return);
        m_kButton_Enter.onClick.RemoveListener(onClickButton_Enter);
        m_kButton_Cancel.onClick.RemoveListener(onClickButton_Cancel);
        base.End();
    }
}
