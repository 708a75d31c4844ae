/*
 * Control bar for fight playback. Start wires up the speed, round-step and round-slider controls
 * and caches the playback game state, which must be the current game state. Init then sets the
 * round count and lays out the round tick labels. Every round change goes through RoundMinusOrAdd.
 * It keeps the round within 1 to max, moves the playback state to that round, reapplies the speed
 * and broadcasts the new round. End removes the listeners before the base teardown.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UIFight_PlayBack : UIBase
{
    private GameObject m_kPanel_SkipRound;

    private GameStateFightPlayBack m_kGameStateFightPlayBack;

    private Text m_kText_PlaySpeed;

    public List<long> m_kStateTickTimeList = new List<long>();

    private CustomSlider m_kSliderRound;

    private CustomSlider m_kSlider;

    /// <summary>
    /// Countdown in dt units; it is reloaded to 500 each time it runs out.
    /// </summary>
    private float kCutDown;

    private int m_iPlayRound;

    private int m_iMaxRound;

    private Text m_kTextPlayRound;

    /// <summary>
    /// Cycles 1, 2, 4 and back to 1.
    /// </summary>
    private float m_iPlaySpeed = 1f;

    public override void Start(params object[] p)
    {
        base.Start(p);
        m_kUIObject.SetActive(value: true);
        m_kRcScript.Get("Button_PlaySpeed").GetComponent<Button>().onClick.AddListener(onClickChangeSpeed);
        m_kRcScript.Get("Button_DisplayRoundSlider").GetComponent<Button>().onClick.AddListener(onClickButtonDisplayRoundSlider);
        // Minus and Add pass the neighbouring round. At round 1 or at the last round,
        // RoundMinusOrAdd ignores the out-of-range value.
        m_kRcScript.Get("Button_Minus").GetComponent<Button>().onClick.AddListener(delegate
        {
            RoundMinusOrAdd(m_iPlayRound - 1);
        });
        m_kRcScript.Get("Button_Add").GetComponent<Button>().onClick.AddListener(delegate
        {
            RoundMinusOrAdd(m_iPlayRound + 1);
        });
        // Repeat sends the current round to the playback state again.
        m_kRcScript.Get("Button_Repeat").GetComponent<Button>().onClick.AddListener(delegate
        {
            RoundMinusOrAdd(m_iPlayRound);
        });
        m_kRcScript.Get("Button_SkipRound").GetComponent<Button>().onClick.AddListener(delegate
        {
            RoundMinusOrAdd((int)m_kSliderRound.value);
        });
        m_kSliderRound = m_kRcScript.Get("Slider_Round").GetComponent<CustomSlider>();
        // Dragging updates only the label; the round itself changes when Skip is pressed. The
        // lambda reads m_kTextPlayRound, which Start assigns a few lines below.
        m_kSliderRound.onValueChanged.AddListener(delegate(float x)
        {
            m_kTextPlayRound.text = $"{m_kSliderRound.value,2} 轮";
        });
        m_kSliderRound.m_kOnPointerUp.AddListener(onValueChangedRound);
        m_kSlider = m_kRcScript.Get("Slider").GetComponent<CustomSlider>();
        m_kSlider.m_kOnPointerUp.AddListener(onValueChanged);
        m_kPanel_SkipRound = m_kRcScript.Get("Panel_SkipRound");
        m_kTextPlayRound = m_kRcScript.Get("Text_PlayRound").GetComponent<Text>();
        // A direct cast, so it throws if the current game state is of another type.
        m_kGameStateFightPlayBack = (GameStateFightPlayBack)GameManager.Instance.m_kGameState;
        m_kText_PlaySpeed = m_kRcScript.Get("Button_PlaySpeed").transform.GetChild(0).GetComponent<Text>();
        m_kText_PlaySpeed.text = "x1";
    }

    public void Init(int iMaxRound)
    {
        m_iPlayRound = 1;
        m_iMaxRound = iMaxRound;
        GameObject gameObject = m_kRcScript.Get("Background_Num");
        Vector3 localPosition = gameObject.transform.GetChild(0).localPosition;
        // Child 0 anchors round 1, and the children from 1 onward mark fifths of the match. With
        // 10 rounds, child 1 shows 2 at x offset 1008*1/9 = 112, and child 5 shows 10 at offset
        // 1008.
        for (int i = 1; i < gameObject.transform.childCount; i++)
        {
            int num = (int)((float)m_iMaxRound * ((float)i / 5f));
            // Hides marks at round 1 or below, which covers a one-round match where the divisor
            // below would be zero. It also hides marks other than the fifth that land on the last
            // round.
            if (num <= 1 || (num == m_iMaxRound && i != 5))
            {
                gameObject.transform.GetChild(i).gameObject.SetActive(value: false);
                continue;
            }
            float num2 = 1008f * (float)(num - 1) / (float)(m_iMaxRound - 1);
            gameObject.transform.GetChild(i).localPosition = localPosition + new Vector3(num2, 0f, 0f);
            gameObject.transform.GetChild(i).GetChild(0).GetComponent<Text>().text = num.ToString();
        }
        m_kSliderRound.maxValue = m_iMaxRound;
        m_kSliderRound.value = 1f;
        m_kTextPlayRound.text = $"{1,2} 轮";
    }

    private void onClickChangeSpeed()
    {
        m_iPlaySpeed = ((m_iPlaySpeed == 1f) ? 2f : ((m_iPlaySpeed == 2f) ? 4f : 1f));
        m_kGameStateFightPlayBack.PlaySpeed = m_iPlaySpeed;
        m_kText_PlaySpeed.text = "x" + m_iPlaySpeed.ToString();
    }

    private void onClickButtonDisplayRoundSlider()
    {
        m_kPanel_SkipRound.SetActive(!m_kPanel_SkipRound.activeSelf);
        m_kTextPlayRound.text = $"{m_iPlayRound,2} 轮";
        m_kSliderRound.value = m_iPlayRound;
    }

    /// <summary>
    /// Accepts only rounds 1 to m_iMaxRound; any other value does nothing.
    /// </summary>
    private void RoundMinusOrAdd(int iNum)
    {
        if (iNum <= m_iMaxRound && iNum >= 1)
        {
            m_iPlayRound = iNum;
            m_kTextPlayRound.text = $"{m_iPlayRound,2} 轮";
            m_kSliderRound.value = m_iPlayRound;
            m_kGameStateFightPlayBack.Step(m_iPlayRound);
            // Speed is set again after Step, so the chosen speed holds after the jump.
            m_kGameStateFightPlayBack.PlaySpeed = m_iPlaySpeed;
            Common.EventLib.Broadcast(FightEvent.FightPlayBackStepRound, m_iPlayRound);
        }
    }

    private void onValueChangedRound(float kValue)
    {
    }

    private void onClickButtonPause(bool bPause)
    {
        if (GameManager.Instance.m_kGameState is GameStateFightPlayBack gameStateFightPlayBack)
        {
            gameStateFightPlayBack.Pause = !gameStateFightPlayBack.Pause;
        }
    }

    public void SynPlayProgress(float kValue)
    {
        // Playback progress is pushed in from outside.
        m_kSlider.value = kValue;
    }

    private void onValueChanged(float kValue)
    {
    }

    private void SetTimeAndPer()
    {
    }

    public override void End()
    {
        m_kRcScript.Get("Button_PlaySpeed").GetComponent<Button>().onClick.RemoveAllListeners();
        m_kRcScript.Get("Button_DisplayRoundSlider").GetComponent<Button>().onClick.RemoveAllListeners();
        m_kRcScript.Get("Button_Minus").GetComponent<Button>().onClick.RemoveAllListeners();
        m_kRcScript.Get("Button_Add").GetComponent<Button>().onClick.RemoveAllListeners();
        m_kRcScript.Get("Button_Repeat").GetComponent<Button>().onClick.RemoveAllListeners();
        m_kRcScript.Get("Button_SkipRound").GetComponent<Button>().onClick.RemoveAllListeners();
        m_kSliderRound.onValueChanged.RemoveAllListeners();
        m_kSliderRound.m_kOnPointerUp.RemoveAllListeners();
        m_kSlider.onValueChanged.RemoveAllListeners();
        base.End();
    }

    public override void Update(float dt)
    {
        base.Update(dt);
        kCutDown -= dt;
        if (kCutDown <= 0f)
        {
            kCutDown = 500f;
            SetTimeAndPer();
        }
    }
}
