/*
 * Shows the text passed as p[0] and closes on the confirm button; End removes the listener added
 * in Start before calling base.End.
 */
using UnityEngine.UI;

/// <summary>
/// 信息窗口：显示一段提示文字（p[0]），点确定关闭
/// </summary>
public class UIInfoWindow : UIBase
{
    private Text m_kText_Content;
    private Button m_kButton_Enter;

    public override void Start(params object[] p)
    {
        base.Start(p);
        m_kText_Content = m_kRcScript.Get("Text_Content").GetComponent<Text>();
        m_kText_Content.text = (string)p[0];
        m_kButton_Enter = m_kRcScript.Get("Button_Enter").GetComponent<Button>();
        m_kButton_Enter.onClick.AddListener(onClickButton_Enter);
    }

    private void onClickButton_Enter()
    {
        End();
    }

    public override void End()
    {
        m_kButton_Enter.onClick.RemoveListener(onClickButton_Enter);
        base.End();
    }
}
