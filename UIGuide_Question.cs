/*
 * Runs a quiz of guide questions, then sends guide-completion messages to the game server and
 * opens the next guide UI. Start wires the answer buttons and the two panel buttons. If the player
 * has finished UgtFirstEnterMainmenu but not UgtFirstFight, it goes straight to EndQuestion and
 * End; otherwise dialogue 210100 plays and its end callback calls Init(1). Picking an answer
 * colours the buttons and, after one second, Next loads the following question; the first index
 * with no config entry ends the quiz. onClickButton_Ques reads m_kCurrentObject, so Init must have
 * run before any answer button is clicked.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using AutoGen;
using Common;
using Protocol;

public class UIGuide_Question : UIBase
{
    private Text m_kText_Des;
    private Transform m_kPanel_SelectTrans;
    private Button m_kButton_DaShen;
    /// <summary>
    /// Key into Config_GuideQuestion.m_kAllObject. Next only adds one, so questions must be keyed
    /// consecutively from 1, and the first missing key ends the quiz.
    /// </summary>
    private int m_iCurrentQusIndex = 0;
    private Config_GuideQuestion_Object m_kCurrentObject;
    /// <summary>
    /// Set by Button_MengXin, by any wrong answer, or by the skip branch in Start, and never reset.
    /// EndQuestion uses it to choose between the dialogue chain and the rename path.
    /// </summary>
    private bool m_bNeedFightGuide = false;
    List<Button> m_kButtonList = new List<Button>();
    /// <summary>
    /// -1 means nothing is picked; Init resets it for each question.
    /// </summary>
    int m_iCurrentSelectToggleIndex = -1;

    private Button m_kButton_MengXin;
    private GameObject m_kPanel_QuestionSelect;
    private GameObject m_kPanel_Question;

    private Sprite m_kSprite_Right;//选项正确图片
    private Sprite m_kSprite_Error;//选项错误图片
    private Sprite m_kSprite_BG;//默认图片

    public override void Start(params object[] p)
    {
        base.Start(p);

        // Lets the buttons receive clicks. onClickButton_Ques turns this off during the answer
        // reveal, and Next turns it back on.
        m_kGraphicRaycaster.enabled = true;

        m_kPanel_QuestionSelect = m_kRcScript.Get("Panel_QuestionSelect");
        m_kPanel_QuestionSelect.SetActive(true);
        m_kPanel_Question = m_kRcScript.Get("Panel_Question");
        m_kPanel_Question.SetActive(false);

        m_kSprite_Right = m_kRcScript.Get("Image_Right").GetComponent<Image>().sprite;
        m_kSprite_Error = m_kRcScript.Get("Image_Error").GetComponent<Image>().sprite;
        m_kSprite_BG = m_kRcScript.Get("Image_Background").GetComponent<Image>().sprite;
        m_kText_Des = m_kRcScript.Get("Text_Des").GetComponent<Text>();

        m_kPanel_SelectTrans = m_kRcScript.Get("Panel_Select").transform;
        for (int i = 0; i < m_kPanel_SelectTrans.childCount; ++i)
        {
            // Each lambda needs its own copy of the index. Capturing the loop variable would hand
            // every listener the value after the loop ends.
            int iIndex = i;

            Button kButton = m_kPanel_SelectTrans.GetChild(i).GetComponent<Button>();
            kButton.image.sprite = m_kSprite_BG;
            kButton.onClick.AddListener(() => { onClickButton_Ques(iIndex); });
            // List order follows the child order of Panel_Select. Init indexes 0 to 3 directly, so
            // at least four children are needed.
            m_kButtonList.Add(kButton);
        }

        m_kButton_DaShen = m_kRcScript.Get("Button_DaShen").GetComponent<Button>();
        m_kButton_DaShen.onClick.AddListener(onClickButton_Button_DaShen);
        m_kButton_MengXin = m_kRcScript.Get("Button_MengXin").GetComponent<Button>();
        m_kButton_MengXin.onClick.AddListener(onClickButton_Button_MengXin);

        // 首次进入游戏
        if ( GuideHelper.CheckIsCompleteGuide(UserManager.Instance.m_kUserAsset, USER_GUIDE_TYPE.UgtFirstEnterMainmenu) == true &&
            GuideHelper.CheckIsCompleteGuide(UserManager.Instance.m_kUserAsset, USER_GUIDE_TYPE.UgtFirstFight) == false)
        {
            m_bNeedFightGuide = true;
            EndQuestion();
            this.End();
            return;
        }
        UIDialogue kUiDialogue = UIManager.Instance.CreateUI<UIDialogue>(UI_LAYOUT.Normal, 210100, DIALOGUE_TYPE.Guide);
        kUiDialogue.Action_DialogueEnd = () =>
        {
            Init(1);
        };
    }

    void onClickButton_Button_MengXin()
    {
        m_bNeedFightGuide = true;
        EndQuestion();
        this.End();
    }

    void onClickButton_Button_DaShen()
    {
        m_kPanel_QuestionSelect.SetActive(false);
        m_kPanel_Question.SetActive(true);
    }

    void Next()
    {
        m_kGraphicRaycaster.enabled = true;
        Init(m_iCurrentQusIndex + 1);
    }

    void onClickButton_Ques(int iIndex)
    {
        m_iCurrentSelectToggleIndex = iIndex;
        for (int i = 0; i < m_kButtonList.Count; ++i)
        {
            if (m_iCurrentSelectToggleIndex == i)
            {
                // iAnswerIndex is 1-based. For example, iAnswerIndex 3 matches the button at index
                // 2.
                if (m_iCurrentSelectToggleIndex == m_kCurrentObject.iAnswerIndex - 1)
                {
                    m_kButtonList[i].image.sprite = m_kSprite_Right;                 
                }
                else
                {
                    m_bNeedFightGuide = true;
                    m_kButtonList[i].image.sprite = m_kSprite_Error;
                }
            }
            // The correct button is always shown as right, even when another button was picked.
            // Picking 0 when the answer is 2 turns button 0 to the error sprite and button 1 to
            // the right sprite.
            if (i == m_kCurrentObject.iAnswerIndex - 1)
            {
                m_kButtonList[i].image.sprite = m_kSprite_Right;
            }
        }
        // Blocks further clicks until the delayed Next re-enables input. Without this, a second
        // click would queue a second Next and skip a question.
        m_kGraphicRaycaster.enabled = false;
        UtilsLib.InvokeDelay(Next, new WaitForSeconds(1.0f));

    }

    void Init(int iIndex)
    {
        // 清空按键配图
        m_iCurrentSelectToggleIndex = -1;
        for (int i = 0; i < m_kButtonList.Count; ++i)
        {
            m_kButtonList[i].image.sprite = m_kSprite_BG;
        }

        // 获取题干等数据
        m_iCurrentQusIndex = iIndex;
        // A missing key ends the quiz; this is the normal way it finishes after the last question.
        if(Config_GuideQuestion.Instance.m_kAllObject.TryGetValue(m_iCurrentQusIndex, out m_kCurrentObject) == false)
        {
            EndQuestion();
            this.End();
            return;
        }

        ///////////////界面显示///////////////
        // 显示题目
        m_kText_Des.text = m_kCurrentObject.kQuestion;
        // 显示答案1
        m_kButtonList[0].gameObject.SetActive(m_kCurrentObject.kAnswer1 != "null");
        // The literal config string "null" hides that answer button; its label text is still
        // assigned.
        m_kButtonList[0].transform.GetChild(0).GetComponent<Text>().text = m_kCurrentObject.kAnswer1;
        // 显示答案2
        m_kButtonList[1].gameObject.SetActive(m_kCurrentObject.kAnswer2 != "null");
        m_kButtonList[1].transform.GetChild(0).GetComponent<Text>().text = m_kCurrentObject.kAnswer2;
        // 显示答案3
        m_kButtonList[2].gameObject.SetActive(m_kCurrentObject.kAnswer3 != "null");
        m_kButtonList[2].transform.GetChild(0).GetComponent<Text>().text = m_kCurrentObject.kAnswer3;
        // 显示答案4
        m_kButtonList[3].gameObject.SetActive(m_kCurrentObject.kAnswer4 != "null");
        m_kButtonList[3].transform.GetChild(0).GetComponent<Text>().text = m_kCurrentObject.kAnswer4;
    }

    public override void Update(float dt)
    {
        base.Update(dt);
    }

    void EndQuestion()
    {
        // UgtFirstEnterMainmenu is reported only when the user asset does not already show it
        // complete.
        if (GuideHelper.CheckIsCompleteGuide(UserManager.Instance.m_kUserAsset, USER_GUIDE_TYPE.UgtFirstEnterMainmenu) == false)
        {
            // 服务器数据保存
            Client2GameServer_ReqCompleteGuide_Sender kSender = new Client2GameServer_ReqCompleteGuide_Sender();
            kSender.m_kMessage.GuideType = USER_GUIDE_TYPE.UgtFirstEnterMainmenu;
            kSender.Send(NetHelper.GetGameServerSession());
        }

        if (m_bNeedFightGuide == true)
        {
            // 首次进入游戏
            UIDialogue kUiDialogue = UIManager.Instance.CreateUI<UIDialogue>(UI_LAYOUT.Normal, 200124, DIALOGUE_TYPE.EndQuestion_FirstEnterGame);
            // Each dialogue is created in the previous dialogue's end callback, so the five play
            // one after another, ending with UIGuide_MainMenu_EnterGame. The early return means
            // UgtFirstFight is not reported on this path.
            kUiDialogue.Action_DialogueEnd = () =>
            {
                // 你需要先进入升龙斗技场
                UIDialogue kUiDialogue1 = UIManager.Instance.CreateUI<UIDialogue>(UI_LAYOUT.Normal, 210101, DIALOGUE_TYPE.Guide);
                kUiDialogue1.Action_DialogueEnd = () =>
                {
                    // 在这里使用武功
                    UIDialogue kUiDialogue2 = UIManager.Instance.CreateUI<UIDialogue>(UI_LAYOUT.Normal, 210102, DIALOGUE_TYPE.Guide, "Guide_bg_zhezhao_jingmai1");
                    kUiDialogue2.Action_DialogueEnd = () =>
                    {
                        UIDialogue kUiDialogue3 = UIManager.Instance.CreateUI<UIDialogue>(UI_LAYOUT.Normal, 210103, DIALOGUE_TYPE.Guide, "Guide_bg_zhezhao_jingmai2");
                        kUiDialogue3.Action_DialogueEnd = () =>
                        {
                            UIDialogue kUiDialogue4 = UIManager.Instance.CreateUI<UIDialogue>(UI_LAYOUT.Normal, 210104, DIALOGUE_TYPE.Guide, "Guide_bg_zhezhao_jingmai3");
                            kUiDialogue4.Action_DialogueEnd = () =>
                            {
                                // 选择升龙斗技场
                                UIManager.Instance.CreateUI<UIGuide_MainMenu_EnterGame>(UI_LAYOUT.Top);
                            };
                        };
                    };
                };
            };
            return;
        }

        // Reached only when no fight guide is needed. The rename UI opens together with its
        // dialogue if the name change is still pending.
        if (GuideHelper.CheckIsCompleteGuide(UserManager.Instance.m_kUserAsset, USER_GUIDE_TYPE.UgtFirstChangename) == false)
        {
            UIManager.Instance.CreateUI<UiMainRename>(UI_LAYOUT.Normal);
            UIManager.Instance.CreateUI<UIDialogue>(UI_LAYOUT.Normal, 200125, DIALOGUE_TYPE.EndQuestion_ChangeName);
        }

        Client2GameServer_ReqCompleteGuide_Sender kSender2 = new Client2GameServer_ReqCompleteGuide_Sender();
        kSender2.m_kMessage.GuideType = USER_GUIDE_TYPE.UgtFirstFight;
        kSender2.Send(NetHelper.GetGameServerSession());
    }

    /// <summary>
    /// Removes the listeners added in Start. It is reached from Start's skip branch, from
    /// Button_MengXin, and from Init when the questions run out.
    /// </summary>
    public override void End()
    {
        foreach (Button kButton in m_kButtonList)
        {
            kButton.onClick.RemoveAllListeners();
        }
        m_kButtonList.Clear();
        m_kButton_DaShen.onClick.RemoveListener(onClickButton_Button_DaShen);
        m_kButton_MengXin.onClick.RemoveListener(onClickButton_Button_MengXin);

        base.End();
    }
}
