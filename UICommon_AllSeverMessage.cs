/*
 * Scrolls queued broadcast messages right to left across a banner, reusing the Text objects found
 * under Image_BG as a pool. AddNotify queues messages, and Update starts the next one whenever
 * GetOne frees a Text. Each finished tween resets its Text and returns it to the pool, and the
 * panel closes when nothing is left to show.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using Common;

//hotfix_ignore
public class UICommon_AllSeverMessage : UIBase
{
    private LinkedList<Text> m_kTextPoolList;
    private Text _Current;
    private Queue<(long, string)> m_kQueue = new Queue<(long, string)>();

    public override void Start(params object[] p)
    {
        base.Start(p);
        var textList = m_kRcScript.Get("Image_BG").GetComponentsInChildren<Text>();
        for (int i = 0; i < textList.Length; i++)
        {
            textList[i].text = "";
            // Every Text waits at x 500, where each tween starts.
            textList[i].transform.localPosition = new Vector3(500, 0, 0);
        }
        m_kTextPoolList = new LinkedList<Text>(textList);
    }
    private Text GetOne()
    {
        if (m_kTextPoolList.Count != 0)
        {
            Text cText;
            if (_Current != null)
            {
                RectTransform rectTransform = _Current.GetComponent<RectTransform>();
                // Right edge of the last launched message: a width of 300 at scale 1 at x 500
                // gives 800, so the next message waits until that one reaches x 180.
                if (rectTransform.sizeDelta.x * rectTransform.localScale.x + _Current.transform.localPosition.x > 480)
                {
                    return null;
                }
            }
            cText = m_kTextPoolList.First.Value;
            m_kTextPoolList.RemoveFirst();
            _Current = cText;
            return cText;
        }
        return null;
    }

    private void Recycle(Text kText)
    {
        if (kText == null)
            return;
        m_kTextPoolList.AddLast(kText);
    }
    public override void Update(float dt)
    {
        base.Update(dt);
        if (m_kQueue.Count > 0)
        {
            SetPlayContent();
        }

    }

    public override void End()
    {
        base.End();
    }

    internal void AddNotify(long tickTime, string content)
    {
        m_kQueue.Enqueue((tickTime, content));
    }

    private void SetPlayContent()
    {
        var kText = GetOne();
        if (kText != null)
        {
            var endValue = m_kQueue.Dequeue();
            kText.text = endValue.Item2;
            RectTransform rectTransform = kText.GetComponent<RectTransform>();
            float length = rectTransform.sizeDelta.x;
            length *= rectTransform.localScale.x;
            // Moves to minus (width plus 500) over 7 seconds at constant speed, so a width of 300
            // ends at -800.
            kText.transform.DOLocalMoveX((length + 500) * -1, 7).SetEase(Ease.Linear).onComplete = () =>
            {
                kText.text = "";
                kText.transform.localPosition = new Vector3(500, 0, 0);
                Recycle(kText);
                // Only the most recently launched Text may close the panel, so earlier messages
                // finishing never end it early.
                if (m_kQueue.Count == 0 && _Current == kText)
                {
                    End();
                }
            };
        }
    }
}
