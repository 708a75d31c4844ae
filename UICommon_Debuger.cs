/*
 * Simple debug window that rewrites its text every frame with the current FPS followed by a line
 * of dashes, until the close button ends it.
 */
using System;
using UnityEngine;

/// <summary>
/// 一个简易的调试窗口
/// </summary>

//hotfix_ignore
public class UICommon_Debuger : UIBase
{
    private UnityEngine.UI.Button m_kButton_Close;
    private UnityEngine.UI.Text m_kContent;

    public override void Start(params object[] p)
    {
        // Cleared before base.Start so that opening and closing this window play no sound.
        m_kOpenAudioName = "";
        m_kCloseAudioName = "";
        base.Start(p);
        m_kButton_Close = m_kRcScript.Get("Button_Close").GetComponent<UnityEngine.UI.Button>();
        m_kButton_Close.onClick.AddListener(onClickButton_Close);
        m_kContent = m_kRcScript.Get("Content").GetComponent<UnityEngine.UI.Text>();
    }

    public void SetInfo(String str)
    {
        // Instant rate from the last frame only, so a 0.02 s frame shows 50.
        float cFPS = 1.0f / Time.deltaTime; 
        m_kContent.text = $"FPS:{cFPS}\n{str}";
    }

    public override void End()
    {
        base.End();
        m_kButton_Close.onClick.RemoveListener(onClickButton_Close);
    }

    private void onClickButton_Close()
    {
        End();
    }

    public override void Update(float dt)
    {
        base.Update(dt);
        SetInfo("---");
    }
}
