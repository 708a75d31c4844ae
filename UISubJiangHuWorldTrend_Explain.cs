/*
 * Shows an unlock story in a panel that stays hidden until DisPlayExplain. The text is revealed
 * character by character while the scroll view moves to the bottom over the same duration.
 * DisPlayExplain also subscribes to touch input. A touch on the scroll view while typing is
 * unfinished jumps straight to the full text. onClickButton_Close hides the panel, stops both
 * tweens, clears the text and unsubscribes.
 */
using System.Collections.Generic;
using Common;
using DG.Tweening;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;
using UnityEngine;
using UnityEngine.UI;

public class UISubJiangHuWorldTrend_Explain : UISubBase
{
    private Text m_kText_Content;
    private ScrollRect m_kScroll_Content;
    /// <summary>
    /// Holds the scroll tween so it can be stopped; the typing tween is stopped through the text
    /// component instead.
    /// </summary>
    private TweenerCore<float, float, FloatOptions> m_kDotween;
    private string m_kUnLockStory;

    public override void Start(params object[] p)
    {
        base.Start(p);
        m_kUIObject.SetActive(false);
        m_kRcScript.Get("Button_Close").GetComponent<Button>().onClick.AddListener(onClickButton_Close);
        m_kText_Content = m_kRcScript.Get("Text_Content").GetComponent<Text>();
        m_kScroll_Content = m_kRcScript.Get("ScrollView_Explain").GetComponent<ScrollRect>();
    }

    private void onEventCallback_TouchInput_Down(List<string> kuiGoList)
    {
        // If the text is still shorter than the story, typing is still running.
        if (kuiGoList.Contains("ScrollView_Explain") && !string.IsNullOrEmpty(m_kUnLockStory) && m_kText_Content.text.Length < m_kUnLockStory.Length)
        {
            m_kText_Content.DOKill();
            m_kDotween.Kill();
            m_kText_Content.text = m_kUnLockStory;
        }
    }

    private void onClickButton_Close()
    {
        AudioManager.Instance.PlayAudioEffect("Yinxiao_ui03_1");
        m_kUIObject.SetActive(false);
        m_kText_Content.DOKill();
        m_kDotween.Kill();
        m_kText_Content.text = "";
        // Unsubscribes here because DisPlayExplain subscribes again each time it opens the panel.
        EventLib.RemoveListener<List<string>>(UIManager_Event.TouchInput_Down, onEventCallback_TouchInput_Down);
    }

    public override void Update(float dt)
    {
        base.Update(dt);
    }

    public override void End()
    {
        m_kUIObject.SetActive(false);
        m_kRcScript.Get("Button_Close").GetComponent<Button>().onClick.RemoveListener(onClickButton_Close);
    }

    internal void DisPlayExplain(string kUnLockStory)
    {
        AudioManager.Instance.PlayAudioEffect("Yinxiao_ui03");
        m_kUnLockStory = kUnLockStory;
        m_kUIObject.SetActive(true);
        EventLib.AddListener<List<string>>(UIManager_Event.TouchInput_Down, onEventCallback_TouchInput_Down);
        // The duration grows with length and frame time: 100 characters at a deltaTime of 0.02
        // take 10 seconds.
        m_kText_Content.DOText(kUnLockStory, kUnLockStory.Length * Time.deltaTime * 5).SetEase(Ease.Linear);
        m_kDotween = DOTween.To(() => m_kScroll_Content.verticalNormalizedPosition, x => m_kScroll_Content.verticalNormalizedPosition = x, 0, kUnLockStory.Length * Time.deltaTime * 5).SetEase(Ease.Linear);
    }
}
