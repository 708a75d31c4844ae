/*
 * A popup that shows a reward icon and its description. SetBase fills both, and the close button
 * ends the popup after removing its own listener.
 */
using UnityEngine;
using UnityEngine.UI;

public class UISubJiangHuWorldTrend_RewardTips : UIBase
{
    private Button m_kButton_Close;
    private Sprite _kRewardIcon;
    private string _kRewardDesc;

    /// <summary>
    /// Looks up its widgets directly, so it does not rely on the button field set in Start.
    /// </summary>
    public void SetBase(Sprite kRewardIcon, string kRewardDesc)
    {
        _kRewardIcon = kRewardIcon;
        _kRewardDesc = kRewardDesc;
        m_kRcScript.Get("Image_RewardIcon").GetComponent<Image>().sprite = _kRewardIcon;
        m_kRcScript.Get("Text_RewardDesc").GetComponent<Text>().text = _kRewardDesc;
    }

    public override void Start(params object[] p)
    {
        base.Start(p);
        m_kButton_Close = m_kRcScript.Get("Button_Close").GetComponent<Button>();
        m_kButton_Close.onClick.AddListener(onClickButton_Close);
    }

    private void onClickButton_Close()
    {
        End();
    }

    public override void End()
    {
        m_kButton_Close.onClick.RemoveListener(onClickButton_Close);
        base.End();
    }
}
