/*
 * Represents one floating danmaku line. It holds a ChatText that shows rich text with inline emoji
 * sprites, an optional big image placed after the text, and a RectTransform that the owning panel
 * slides left each frame. The panel creates it, calls Creator then Start, may add a big image, and
 * sets its start tick; Moving then advances it and ends it once it passes the left edge.
 */
using System;
using Common;
using Protocol;
using UnityEngine;
using UnityEngine.UI;

public class UIFight_FloatChat_Item : UISubBase
{
    /// <summary>
    /// Birth index from the panel; its value modulo the lane count picks the row.
    /// </summary>
    public int m_kBornPosIndex;

    private ChatText m_kText_ChatContent;

    private RectTransform m_kTrans;
    private GameObject m_kPar;
    private string m_kContent;
    private GameObject m_kImage_BigEmoji;
    /// <summary>
    /// Tick after which the panel starts moving this item; PushItem sets it.
    /// </summary>
    public long m_kStartTick;

    public UIFight_FloatChat_Item(GameObject gameObject, string kContent, int kBornPosIndex)
    {
        m_kPar = gameObject;
        m_kContent = kContent;
        m_kBornPosIndex = kBornPosIndex;
    }

    public override void Start(params object[] p)
    {
        base.Start(p);

        m_kUIObject.transform.SetParent(m_kPar.transform, false);

        m_kImage_BigEmoji = m_kRcScript.Get("Image_BigEmoji");
        m_kImage_BigEmoji.SetActive(false);
        m_kText_ChatContent = m_kRcScript.Get("Text_ChatContent").GetComponent<ChatText>();
        m_kText_ChatContent.onGetSprite += onGetSprite;
        m_kText_ChatContent.text = m_kContent;
        m_kTrans = m_kUIObject.GetComponent<RectTransform>();
        // The row offset is 60 per lane plus up to 20 of jitter, downward: e.g. index 8 is lane 2,
        // giving y between -139 and -100.
        m_kTrans.anchoredPosition = new Vector2(0, -(UnityEngine.Random.Range(-20, 20) + 60 * (m_kBornPosIndex % UIFight_FloatChat.iChanelCount)));
    }

    /// <summary>
    /// Resolves inline sprite names in the text from the DynUI_ChatEmoji atlas.
    /// </summary>
    private Sprite onGetSprite(string arg)
    {
        return UIManager.Instance.GetImageSprite(arg, "DynUI_ChatEmoji");
    }

    public void AddBigEmoji(int iEmojiId, float kScale)
    {
        Config_ChatBigEmoji_Object kConfig_ChatBigEmoji_Object = Config_ChatBigEmoji.Instance.Get(iEmojiId);
        // A missing config logs an error and leaves the image hidden.
        if (kConfig_ChatBigEmoji_Object == null)
        {
            LoggerLib.Error(string.Format("配置缺失 Config_ChatBigEmoji iEmojiId {0}", iEmojiId));
            return;
        }

        Sprite kSpriteBp = UIManager.Instance.GetImageSprite(kConfig_ChatBigEmoji_Object.kAssetName, "DynUI_ChatEmoji");
        AddBigImage(kSpriteBp, kScale);
    }

    public void AddBigImage(Sprite sp, float kScale)
    {
        m_kImage_BigEmoji.SetActive(true);
        m_kImage_BigEmoji.GetComponent<Image>().sprite = sp;
        RectTransform kTrans = m_kImage_BigEmoji.GetComponent<RectTransform>();
        UILib.SetRectTransformSize(kTrans, new Vector2(100, 100) * kScale);

        // The text panel width is read when the delayed call runs rather than at once; the image
        // then sits just after the text, 15 up.
        UtilsLib.InvokeDelay(()=>
        {
            float kTextLenth = m_kRcScript.Get("Panel_ChatText").GetComponent<RectTransform>().sizeDelta.x;
            kTrans.anchoredPosition = new Vector2(kTextLenth, 15);
        }, null);
    }

    //返回是否超出屏幕范围(即销毁)
    public bool Moving(float dt)
    {
        // Shifts left by 150 × dt / 1000; a dt of 20 moves it 3 units.
        m_kTrans.anchoredPosition = m_kTrans.anchoredPosition + new Vector2(-150, 0) * dt / 1000;
        // Ends once the item is past the left edge, more than 500 beyond the screen width.
        if (m_kTrans.anchoredPosition.x < -(CameraAdaper.RealWidth + 500))
        {
            End();
            return true;
        }

        return false;
    }

    public override void End()
    {
        // Removes the handler that Start added.
        m_kText_ChatContent.onGetSprite -= onGetSprite;
        base.End();
    }
}
