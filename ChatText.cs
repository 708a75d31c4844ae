using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// A chat line. Its text may hold links, &lt;href data="name=[点击加入] color=green id=12" /&gt;,
/// shown as the coloured name, and emojis, &lt;quad name=N size=100 width=1 /&gt;, whose sprites
/// are asked of onGetSprite by name (see UILib.ReceveChangeMessage). The text it keeps is the one
/// shown, with the links replaced. A click on it follows its link with an id (the others only
/// colour a name; UILib.ReceveChangeMessage makes one at most), told to onHrefClick with its data.
/// </summary>
public class ChatText : Text, IPointerClickHandler
{
    private static readonly Regex s_kHrefRegex = new Regex("<href data=\"([^\"]*)\"\\s*/>");
    private static readonly Regex s_kQuadRegex = new Regex("<quad name=(\\S+)[^>]*/>");

    public event Func<string, Sprite> onGetSprite;

    public event Action<string> onHrefClick;

    /// <summary>
    /// The data of the link with an id, or null.
    /// </summary>
    private string m_kHrefData;

    /// <summary>
    /// The sprites of the emojis, in order; null where onGetSprite has none.
    /// </summary>
    private List<Sprite> m_kSpriteList = new List<Sprite>();

    public override string text
    {
        get { return base.text; }
        set
        {
            m_kSpriteList.Clear();
            m_kHrefData = null;
            string kShown = s_kHrefRegex.Replace(value ?? "", kMatch =>
            {
                HyperlinkInfo kInfo = new HyperlinkInfo(kMatch.Groups[1].Value);
                if (kInfo.GetHrefAttribute("id") != null)
                {
                    m_kHrefData = kMatch.Groups[1].Value;
                }
                string kName = kInfo.GetHrefAttribute("name") ?? "";
                string kColor = kInfo.GetHrefAttribute("color");
                return kColor == null ? kName : "<color=" + kColor + ">" + kName + "</color>";
            });
            foreach (Match kMatch in s_kQuadRegex.Matches(kShown))
            {
                m_kSpriteList.Add(onGetSprite?.Invoke(kMatch.Groups[1].Value));
            }
            base.text = kShown;
        }
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        if (m_kHrefData != null)
        {
            onHrefClick?.Invoke(m_kHrefData);
        }
    }

    /// <summary>
    /// The attributes of one link, read from its data ("name=X color=Y id=Z") or from a text
    /// holding the link.
    /// </summary>
    public class HyperlinkInfo
    {
        private static readonly Regex s_kAttributeRegex = new Regex("(\\w+)=([^\\s\"]+)");

        private Dictionary<string, string> m_kAttributeDict = new Dictionary<string, string>();

        public HyperlinkInfo(string kData)
        {
            foreach (Match kMatch in s_kAttributeRegex.Matches(kData ?? ""))
            {
                m_kAttributeDict[kMatch.Groups[1].Value] = kMatch.Groups[2].Value;
            }
        }

        /// <summary>
        /// The value of the attribute, or null when the link has none.
        /// </summary>
        public string GetHrefAttribute(string kKey)
        {
            m_kAttributeDict.TryGetValue(kKey, out string kValue);
            return kValue;
        }
    }
}
