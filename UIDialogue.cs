/*
 * Plays a configured dialogue as a sequence of lines, showing the main player on the right and
 * other speakers on the left. Start takes the dialogue id as an int in p[0], a DIALOGUE_TYPE in
 * p[1], and optionally a background name or an array of names in p[2]. initDialogue turns the
 * configured id list into m_kDialogueItemList. Each touch that lands on UI moves to the next line
 * through playNextDialogueItemContent. After the last line, Action_DialogueEnd runs and the panel
 * ends. For each line, updateDialogueContent shows the speaker, dims the other side and swaps the
 * background for that line.
 */
using System;
using System.Collections.Generic;
using UnityEngine.Rendering;
using UnityEngine;
using UnityEngine.UI;
using Common;

public class UIDialogue : UIBase
{
    public Action Action_DialogueEnd;
    private GameObject m_kGameObjectLeft;
    private Image m_kContentLeft;
    private Text m_kTextLeft;
    private Image m_kRoleLeft;
    private Image m_kImageBubbleLeft;
    private Text m_kTextBubbleLeft;

    private GameObject m_kGameObjectRight;
    private Image m_kContentRight;
    private Text m_kTextRight;
    private Image m_kRoleRight;
    private Image m_kImageBubbleRight;
    private Text m_kTextBubbleRight;

    private DIALOGUE_TYPE m_kType;
    /// <summary>
    /// Background sprite names, one per line index; null hides the background.
    /// </summary>
    private string[] kImage_BK_NameArray;
    private Image m_kImage_BK;
    /// <summary>
    /// Position in m_kDialogueItemList of the line currently shown.
    /// </summary>
    private int m_iCurrrntIndex = 0;
    private List<int> m_kDialogueItemList;
    private bool bInited = false;
    /// <summary>
    /// Sibling index given to the side that speaks next. It grows by one per line, so the newest
    /// speaker is placed after the other side in drawing order.
    /// </summary>
    private int m_iZIndex = 10;

    public override void Start(params object[] p)
    {
        m_kOpenAudioName = "";
        base.Start(p);
        int dialogueID = (int)p[0];
        m_kType = (DIALOGUE_TYPE)p[1];
        if (p.Length >= 3)
        {
            string tempstr = p[2] as string;
            if (tempstr != null)
            {
                kImage_BK_NameArray = new string[] { tempstr };
            }
            else
            {
                // A null third argument ends up here as a null array, and that hides the
                // background.
                kImage_BK_NameArray = (string[])p[2];
            }
        }
        else
        {
            kImage_BK_NameArray = new string[] { "Dialogue_bg_duihuabeijing" };
        }



        m_kImage_BK = m_kRcScript.Get("Image_BK").GetComponent<Image>();

        m_kGameObjectLeft = m_kRcScript.Get("GameObject_Left");
        m_kGameObjectLeft.SetActive(false);
        m_kContentLeft = m_kRcScript.Get("Content_Left").GetComponent<Image>();
        m_kTextLeft = m_kRcScript.Get("Text_Left").GetComponent<Text>();
        m_kRoleLeft = m_kRcScript.Get("Role_Left").GetComponent<Image>();
        m_kImageBubbleLeft = m_kRcScript.Get("Image_BubbleLeft").GetComponent<Image>();
        m_kTextBubbleLeft = m_kRcScript.Get("Text_BubbleLeft").GetComponent<Text>();

        m_kGameObjectRight = m_kRcScript.Get("GameObject_Right");
        m_kGameObjectRight.SetActive(false);
        m_kContentRight = m_kRcScript.Get("Content_Right").GetComponent<Image>();
        m_kTextRight = m_kRcScript.Get("Text_Right").GetComponent<Text>();
        m_kRoleRight = m_kRcScript.Get("Role_Right").GetComponent<Image>();
        m_kImageBubbleRight = m_kRcScript.Get("Image_BubbleRight").GetComponent<Image>();
        m_kTextBubbleRight = m_kRcScript.Get("Text_BubbleRight").GetComponent<Text>();

        m_iZIndex = 10;
        initDialogue(dialogueID);
        if (BaseDefine.IsILRuntime)
        {
            UtilsLib.InvokeDelay(() =>
            {
                Common.EventLib.AddListener<List<string>>(UIManager_Event.TouchInput_Down, onEventCallback_TouchInput_Down);
            }, null);
        }
        else
        {
            Common.EventLib.AddListener<List<string>>(UIManager_Event.TouchInput_Down, onEventCallback_TouchInput_Down);
        }
    }
    private void onEventCallback_TouchInput_Down(List<string> clickui)
    {
        // Touches that hit no UI element are ignored.
        if (clickui.Count == 0)
            return;
        playNextDialogueItemContent();
    }

    private void playNextDialogueItemContent()
    {
        m_iCurrrntIndex++;
        // Also ends the dialogue when the list is empty: after a config error, the first touch
        // moves the index to 1, which is past the end.
        if (m_iCurrrntIndex >= m_kDialogueItemList.Count)
        {
            //播放完成直接关闭界面
            if (Action_DialogueEnd != null)
            {
                Action_DialogueEnd();
            }
            this.End();
            return;
        }
        updateDialogueContent();
    }

    public override void Update(float dt)
    {
        base.Update(dt);
    }

    public override void End()
    {
        Common.EventLib.RemoveListener<List<string>>(UIManager_Event.TouchInput_Down, onEventCallback_TouchInput_Down);
        base.End();
    }

    private void initDialogue(int dialogueID)
    {
        m_kGameObjectLeft.SetActive(false);
        m_kGameObjectRight.SetActive(false);
        m_iCurrrntIndex = 0;
        // Rebuilt on every call, so the list never keeps ids from an earlier dialogue.
        m_kDialogueItemList = new List<int>();
        Config_Dialogue_Object cConfig_Dialogue_Object = Config_Dialogue.Instance.Get(dialogueID);
        if (cConfig_Dialogue_Object == null)
        {
            LoggerLib.Error(string.Format("配置缺失 Config_Dialogue_Object: {0}", dialogueID));
            return;
        }
        string[] contentArray = cConfig_Dialogue_Object.kContent.Split(new char[] { '|' });
        // kContent holds either a single line id or "begin|end". On any other shape the error is
        // logged and the list stays empty.
        if (contentArray.Length != 1 && contentArray.Length != 2)
        {
            Common.LoggerLib.Error(string.Format("配置错误 kContent 长度大于2 Config_Dialogue_Object: {0}", dialogueID));
            return;
        }
        if (contentArray.Length == 1)
        {
            m_kDialogueItemList.Add(Convert.ToInt32(contentArray[0]));
        }
        else
        {
            int tempBegin = Convert.ToInt32(contentArray[0]);
            int tempEnd = Convert.ToInt32(contentArray[1]);
            // The range includes both ends, so "1001|1005" gives five lines, 1001 to 1005.
            for (int i = tempBegin; i <= tempEnd; i++)
            {
                m_kDialogueItemList.Add(i);
            }
        }
        updateDialogueContent();
    }

    private void updateDialogueContent()
    {
        // Both bubbles are hidden first, and a line shows its own side's bubble only when it is a
        // bubble line.
        m_kImageBubbleLeft.gameObject.SetActive(false);
        m_kImageBubbleRight.gameObject.SetActive(false);
        int iD = m_kDialogueItemList[m_iCurrrntIndex];
        Config_DialogueDetail_Object cConfigDialogueDetail = Config_DialogueDetail.Instance.Get(iD);
        if (cConfigDialogueDetail == null)
        {
            // A line id missing from the config is skipped by moving straight on. A run of missing
            // ids is skipped in turn, and if the missing ids reach the end of the list, the
            // dialogue ends.
            playNextDialogueItemContent();
            return;
        }
        string content = cConfigDialogueDetail.kContent;
        // Range(0, 100) gives 0 to 99, and only 51 to 99 pass, so the alternative text is chosen
        // 49 times in 100 when it is set.
        if(cConfigDialogueDetail.kContent1 != null && UnityEngine.Random.Range(0, 100) > 50)
        {
            content = cConfigDialogueDetail.kContent1; 
        }
        if (cConfigDialogueDetail.bIsMainPlayer)
        {   string kBodyIcon = cConfigDialogueDetail.kBodyIcon;
            // A main-player line with no configured icon falls back to the player's own talk icon.
            if (string.IsNullOrEmpty(cConfigDialogueDetail.kBodyIcon))
            {
                kBodyIcon = UserManager.Instance.TalkBodyIcon;
            }
            m_kRoleRight.sprite = UIManager.Instance.GetImageSprite(kBodyIcon, "DynUI_PlayerPic");
            m_kRoleRight.SetNativeSize();
            m_kGameObjectRight.SetActive(true);
            m_kGameObjectRight.transform.SetSiblingIndex(m_iZIndex);
            // The side that is not speaking is faded to about 40% alpha, and the speaking side is
            // drawn at full alpha.
            m_kContentLeft.color = new Color(1f, 1f, 1f, 0.39f);
            m_kTextLeft.color = new Color(0.66f, 0.85f, 0.91f, 0.4f);
            m_kRoleLeft.color = new Color(1f, 1f, 1f, 0.39f);
            m_kContentRight.color = new Color(1f, 1f, 1f, 1f);
            m_kTextRight.color = new Color(0.66f, 0.85f, 0.91f, 1f);
            m_kRoleRight.color = new Color(1f, 1f, 1f, 1f);
            if (cConfigDialogueDetail.bIsBubble)
            {
                m_kImageBubbleRight.gameObject.SetActive(true);
                m_kTextBubbleRight.text = content;
            }
            else
            {
                m_kTextRight.text = content;
            }
        }
        else
        {
            m_kRoleLeft.sprite = UIManager.Instance.GetImageSprite(cConfigDialogueDetail.kBodyIcon, "DynUI_PlayerPic");
            m_kRoleLeft.SetNativeSize();
            m_kGameObjectLeft.SetActive(true);
            m_kGameObjectLeft.transform.SetSiblingIndex(m_iZIndex);
            m_kContentLeft.color = new Color(1f, 1f, 1f, 1f);
            m_kTextLeft.color = new Color(0.66f, 0.85f, 0.91f, 1f);
            m_kRoleLeft.color = new Color(1f, 1f, 1f, 1f);
            m_kContentRight.color = new Color(1f, 1f, 1f, 0.39f);
            m_kTextRight.color = new Color(0.66f, 0.85f, 0.91f, 0.4f);
            m_kRoleRight.color = new Color(1f, 1f, 1f, 0.39f);
            if (cConfigDialogueDetail.bIsBubble)
            {
                m_kImageBubbleLeft.gameObject.SetActive(true);
                m_kTextBubbleLeft.text = content;
            }
            else
            {
                m_kTextLeft.text = content;
            }
        }
        m_iZIndex++;
        UpdateImageBk();
    }

    private void UpdateImageBk()
    {
        if (kImage_BK_NameArray == null)
        {
            m_kImage_BK.gameObject.SetActive(false);
            return;
        }
        RectTransform kRectTransform = m_kImage_BK.GetComponent<RectTransform>();
        Sprite cSprite = null;
        // Only lines with their own entry change the background: with one name, only the first
        // line sets it, and later lines keep it.
        if (m_iCurrrntIndex < kImage_BK_NameArray.Length)
        {
            cSprite = UIManager.Instance.GetImageSprite(kImage_BK_NameArray[m_iCurrrntIndex], "DynUI_Common");
        }
        else
        {
            return;
        }

        if (cSprite == null)
        {
            m_kImage_BK.gameObject.SetActive(false);
            return;
        }
        // A sprite with a border is sliced and stretched over the parent. A sprite without one is
        // centred at a fixed 1600 by 750.
        if (cSprite.border != Vector4.zero)
        {
            m_kImage_BK.type = Image.Type.Sliced;
            kRectTransform.anchorMax = Vector2.one;
            kRectTransform.anchorMin = Vector2.zero;
            UILib.SetRectTransformStretch(kRectTransform, -133, 0, -133, 0);
        }
        else
        {
            m_kImage_BK.type = Image.Type.Simple;
            kRectTransform.anchorMax = new Vector2(0.5f,0.5f);
            kRectTransform.anchorMin = new Vector2(0.5f, 0.5f);
            UILib.SetRectTransformSize(kRectTransform, new Vector2(1600, 750));
        }
        m_kImage_BK.gameObject.SetActive(true);
        m_kImage_BK.sprite = cSprite;
    }
}
