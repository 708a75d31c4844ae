/*
 * Plays one biography entry's text as a typewriter effect while scrolling the view to the bottom,
 * with both tweens linear and equally long. Touching the scroll view while typing is unfinished
 * stops both tweens and shows the whole text at once. Closing stops the tweens, clears the text
 * and ends the screen. End unhooks the close button and the touch listener, and returns at once
 * when m_bDestory is set, so a repeated call does nothing.
 */
using Common;
using DG.Tweening;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class UIMainBiography_Explain : UIBase
{
    private Text m_kText_Content;
    private ScrollRect m_kScroll_Content;
    private Tweener m_kDotween;
    private string m_kUnLockStory;
    private Config_Biographies_Object m_kCsvObject;

    public override void Start(params object[] p)
    {
        base.Start(p);
        m_kCsvObject = (Config_Biographies_Object)p[0];
        m_kUIObject.SetActive(false);
        m_kRcScript.Get("Button_Close").GetComponent<Button>().onClick.AddListener(onClickButton_Close);
        m_kText_Content = m_kRcScript.Get("Text_Content").GetComponent<Text>();
        m_kScroll_Content = m_kRcScript.Get("ScrollView_Explain").GetComponent<ScrollRect>();

        EventLib.AddListener<List<string>>(UIManager_Event.TouchInput_Down, onEventCallback_TouchInput_Down);

        DisPlayExplain();
    }

    private void onEventCallback_TouchInput_Down(List<string> kuiGoList)
    {
        // Acts only while typing is unfinished: shown text shorter than the full story means the
        // tween is still running.
        if (kuiGoList.Contains("ScrollView_Explain") && !string.IsNullOrEmpty(m_kUnLockStory) && m_kText_Content.text.Length < m_kUnLockStory.Length)
        {
            m_kText_Content.DOKill();
            m_kDotween?.Kill();

            m_kText_Content.text = m_kUnLockStory;
        }
    }

    private void onClickButton_Close()
    {
        m_kUIObject.SetActive(false);
        m_kText_Content.DOKill();
        m_kDotween?.Kill();

        m_kText_Content.text = "";
        End();
    }

    public override void Update(float dt)
    {
        base.Update(dt);
    }

    public override void End()
    {
        if (m_bDestory)
        {
            return;
        }
        m_kUIObject.SetActive(false);
        m_kRcScript.Get("Button_Close").GetComponent<Button>().onClick.RemoveListener(onClickButton_Close);
        EventLib.RemoveListener<List<string>>(UIManager_Event.TouchInput_Down, onEventCallback_TouchInput_Down);
        base.End();
    }

    internal void DisPlayExplain()
    {
        m_kUnLockStory = m_kCsvObject.kContent;
        m_kUIObject.SetActive(true);
        // Duration grows with text length: a 200-character story at a deltaTime of 0.02 takes 200
        // × 0.02 × 5 = 20 seconds.
        m_kText_Content.DOText(m_kUnLockStory, m_kUnLockStory.Length * Time.deltaTime * 5f).SetEase(Ease.Linear);

        // A verticalNormalizedPosition of 0 is the bottom of a ScrollRect, so the view follows the
        // text as it grows, over the same duration.
        m_kDotween = DOTween.To(() => m_kScroll_Content.verticalNormalizedPosition,
                                x => m_kScroll_Content.verticalNormalizedPosition = x,
                                0, m_kUnLockStory.Length * Time.deltaTime * 5f).SetEase(Ease.Linear);
    }
}
