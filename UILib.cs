/*
 * Static helpers for the UI: they map screen points onto a 1334x750 reference canvas, turn hex
 * strings and quality ids into colors, and format numbers, times and chat text into rich-text
 * markup. Others resize RectTransforms and load sprites and Spine skeleton data by config id
 * through UIManager and BundleManager. Most methods stand alone and keep no state between calls.
 * The exception is m_bConWifi, which RefreshPhoneStatus reads and writes, so the last known
 * connection type carries over between refreshes.
 */
using UnityEngine;
using UnityEngine.Video;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using System.Linq;
using Common;
using Spine.Unity;

public static class UILib
{
    /// <summary>
    /// Last known connection type, kept across RefreshPhoneStatus calls; while no LAN reading has
    /// arrived, the cellular icons are used.
    /// </summary>
    static bool m_bConWifi = false;
    /// <summary>
    /// Maps onto a 1334x750 reference canvas: when the screen is narrower than that ratio the width
    /// spans 1334 and y scales by the same factor, otherwise the height spans 750; e.g. on a
    /// 1024x768 screen the top edge maps to y = 768*1334/1024 ≈ 1000.5.
    /// </summary>
    public static Vector2 ScreenToUiPoint(Vector2 pos)
    {
        // Viewport coordinates run 0..1 from the bottom-left of Camera.main, so the scaling below
        // yields canvas units.
        pos = Camera.main.ScreenToViewportPoint(pos);
        if ((float)Screen.width / Screen.height < (1334f / 750f))
        {
            pos.x *= 1334;
            pos.y *= Screen.height * 1334;
            pos.y /= Screen.width;
        }
        else
        {
            pos.x *= Screen.width * 750;
            pos.x /= Screen.height;
            pos.y *= 750;
        }
        return pos;
    }
    /// <summary>
    /// Expects at least six hex digits with no leading '#'; extra characters are ignored and alpha
    /// is always 1, e.g. "FF8000" gives (1, about 0.502, 0, 1).
    /// </summary>
    public static Color HexToColor(this string hex)
    {
        byte r = byte.Parse(hex.Substring(0, 2), NumberStyles.HexNumber);
        byte g = byte.Parse(hex.Substring(2, 2), NumberStyles.HexNumber);
        byte b = byte.Parse(hex.Substring(4, 2), NumberStyles.HexNumber);
        float fR = ((float)r) / 255;
        float fG = ((float)g) / 255;
        float fB = ((float)b) / 255;
        return new Color(fR, fG, fB, 1);
    }

    /// <summary>
    /// Replaces each "{digit}" placeholder, in order of appearance (the digit itself is not read),
    /// with three values kDetailProb[3i..3i+2] joined by "/". The value at position iStarLevel-1 is
    /// wrapped in kDetailProbColor[i]; e.g. star level 2 with "10","20","30" gives
    /// "10/&lt;color=#..&gt;20&lt;/color&gt;/30". A star level outside 1..3 highlights nothing.
    /// </summary>
    internal static string SkillDetailDescibe(Config_Skill_Object info, int iStarLevel)
    {
        if (info == null)
            return "";

        StringBuilder desc = new StringBuilder();
        int start = 0;
        int i = 0;
        foreach (System.Text.RegularExpressions.Match match in System.Text.RegularExpressions.Regex.Matches(info.kDetailDescribe, "{\\d}"))
        {
            desc.Append(info.kDetailDescribe.Substring(start, match.Index - start));
            for(int j = i*3; j < (i+1)*3; j++)
            {
                if (iStarLevel - 1 == j % 3)
                {
                    desc.Append("<color=#" + info.kDetailProbColor[i] + ">" + info.kDetailProb[j] + "</color>");
                }
                else
                {
                    desc.Append(info.kDetailProb[j]);
                }
                if (j % 3 != 2)
                {
                    desc.Append("/");
                }
            }
            i++;
            start = match.Index + match.Length;
        }
        // Text after the last placeholder, or the whole string when there is none, is copied
        // through unchanged.
        if (start < info.kDetailDescribe.Length)
        {
            desc.Append(info.kDetailDescribe.Substring(start, info.kDetailDescribe.Length - start));
        }
        return desc.ToString();
    }

    public static Color GetCorlorById(int qua)
    {
        return UILib.HexToColor(GetCorlorStrById(qua));
    }
    /// <summary>
    /// Only ids 11 to 15 have their own color string; every other id, including 0 and negatives,
    /// falls back to the default.
    /// </summary>
    public static string GetCorlorStrById(int qua)
    {
        string color = null;
        switch (qua)
        {
            case 11:
                color = "FFFFFF";
                break;
            case 12:
                color = "4CE962";
                break;
            case 13:
                color = "96C0FF";
                break;
            case 14:
                color = "E675FB";
                break;
            case 15:
                color = "FFB400";
                break;
            default:
                color = "C3C3C3";
                break;
        }
        return color;
    }
    /// <summary>
    /// Writes each digit followed by the unit for its position, so input is expected to be
    /// non-negative with at most nine digits, as the unit table has nine entries; e.g. 15 builds
    /// "一十五".
    /// </summary>
    public static string NumberToChinese(this int inputNum)
    {
        // 单位, 拆分位数定义
        string[] chinaLetter = { "", "一", "二", "三", "四", "五", "六", "七", "八", "九" };
        string[] chinaNumLetter = { "", "十", "百", "千", "万", "十", "百", "千", "亿" };

        char[] charNum = inputNum.ToString().ToCharArray();
        string returnValue = "";

        for (int i = 0; i < charNum.Length; i++)
        {
            // -48是因为char[]强转int获取Ascii码，chinaLetter[0]从48开始，所以要减去48
            returnValue += chinaLetter[charNum[i] - 48];
            returnValue += chinaNumLetter[charNum.Length - 1 - i];
        }

        // Drops the leading "一" so 10 to 19 read as "十", "十五" and so on.
        if (inputNum >= 10 && inputNum <= 19)
        {
            returnValue = returnValue.Substring(1);
        }

        return returnValue;
    }
    /// <summary>
    /// Values are shown to one decimal in units of a million or ten thousand; e.g. 25300 gives
    /// "2.5万", 1234567 gives "1.2百万", and anything below 10000, including negatives, is printed as
    /// is.
    /// </summary>
    public static string NumberToSimple(long inputNum)
    {
        float tmpNum = inputNum;
        if (tmpNum >= 1000000)
        {
            return (tmpNum / 1000000f).ToString("0.0") + "百万";
        }
        else if (tmpNum >= 10000)
        {
            return (tmpNum / 10000f).ToString("0.0") + "万";
        }
        return string.Format("{0}", inputNum);
    }
    /// <summary>
    /// Greedy subtraction over the descending table; e.g. 1994 takes M, CM, XC, IV to give
    /// "MCMXCIV", and zero or negative input returns an empty string.
    /// </summary>
    public static string IntToRoman(int num)
    {
        string rm = string.Empty;

        //罗马数字的结构为逆序
        List<int> values = new List<int>() { 1000, 900, 500, 400, 100, 90, 50, 40, 10, 9, 5, 4, 1 };
        List<string> res = new List<string>() { "M", "CM", "D", "CD", "C", "XC", "L", "XL", "X", "IX", "V", "IV", "I" };

        for (int i = 0; i < values.Count; i++)
        {
            while (num >= values[i])
            {
                num -= values[i];
                rm += res[i];
            }
        }

        return rm;
    }
    public static string ReceveChangeMessage(string kContent)
    {
        // Every ASCII space becomes a full-width ideographic space.
        kContent = System.Text.RegularExpressions.Regex.Replace(kContent, @"[ ]", "　");

        StringBuilder desc = new StringBuilder();
        // Only the first "[$digits]" tag becomes a join link; Substring(2, Length-3) strips "[$"
        // and "]", so "[$42]" gives key "42".
        System.Text.RegularExpressions.Match match = System.Text.RegularExpressions.Regex.Match(kContent, @"\[\$\d*\]");
        if (!string.IsNullOrEmpty(match.Value))
        {
            desc.Append(kContent.Substring(0, match.Index));
            string key = match.Value.Substring(2, match.Length - 3);
            desc.Append("<href data=\"name=[点击加入] color=green id=" + key + "\" />");
            desc.Append(kContent.Substring(match.Index + match.Length));

            kContent = desc.ToString();
            // The builder is reset because the emoji pass below reuses it on the rewritten text.
            desc = new StringBuilder();
        }

        int start = 0;
        // Each "[#digits]" tag is replaced by a quad sized for the emoji asset named in
        // Config_ChatEmoji.
        var regex = System.Text.RegularExpressions.Regex.Matches(kContent, @"\[#\d*\]");
        foreach (Match match1 in regex)
        {
            desc.Append(kContent.Substring(start, match1.Index - start));
            // A key that is empty or does not parse as an int is left as it is.
            string key = match1.Value.Substring(2, match1.Length - 3);
            int iEmojiId;
            var kEmojiObj = int.TryParse(key, out iEmojiId) ? Config_ChatEmoji.Instance.Get(iEmojiId) : null;
            if (null == kEmojiObj)
            {
                // Appending the Match writes its matched text, so an unknown emoji tag stays in
                // the output as typed.
                desc.Append(match1);
            }
            else
            {
                desc.Append("<quad name=" + kEmojiObj.kAssetName + " size=100 width=1 />");
            }
            start = match1.Index + match1.Length;
        }
        if (start < kContent.Length)
        {
            desc.Append(kContent.Substring(start, kContent.Length - start));
        }
        return desc.ToString();
    }

    /// <summary>
    /// Treats num as seconds and gives zero-padded mm:ss, e.g. 125 gives "02:05"; minutes above 99
    /// print with more digits.
    /// </summary>
    public static string IntToTime(int num)
    {
        string res = ((int)(num / 60)).ToString("D2") + ":" + (num % 60).ToString("D2");
        return res;
    }
    //自动排版
    public static string AutoLineFeed(string text, int iCount = 18)
    {
        int iCurWordCount = 0;
        for (int i = 0; i < text.Length; i++)
        {
            //检测是否为中文和制表符，
            if ((text[i] >= 0x4E00 && text[i] <= 0x9FA5) || (text[i] == 0xFF0C || text[i] == 0x3002 || text[i] == 0xFF09 || text[i] == 0xFF08 || text[i] == '%'))
            {
                iCurWordCount++;
                if ((iCurWordCount % iCount) == 0 && iCurWordCount != 0)
                {
                    //插入换行符(UGUI中换行为\n)
                    text = text.Insert(i, "\n\u3000\u3000");
                }
            }
        }
        return text;
    }
    /// <summary>
    /// Splits the size change between the two offsets by pivot so the pivot stays put; e.g. pivot
    /// 0.5 and width 100 to 140 moves offsetMin.x by -20 and offsetMax.x by +20.
    /// </summary>
    public static void SetRectTransformSize(this RectTransform trans, Vector2 newSize)
    {
        Vector2 oldSize = trans.rect.size;
        Vector2 deltaSize = newSize - oldSize;
        trans.offsetMin = trans.offsetMin - new Vector2(deltaSize.x * trans.pivot.x, deltaSize.y * trans.pivot.y);
        trans.offsetMax = trans.offsetMax + new Vector2(deltaSize.x * (1f - trans.pivot.x), deltaSize.y * (1f - trans.pivot.y));
    }
    /// <summary>
    /// Left and bottom go into offsetMin, with bottom negated; right is negated and top kept as
    /// given in offsetMax, so each value is measured from the matching anchor edge.
    /// </summary>
    public static void SetRectTransformStretch(this RectTransform kImage_BKRect, int left, int top, int right, int bottom)
    {
        kImage_BKRect.offsetMin = new Vector2(left, -bottom);//左下
        kImage_BKRect.offsetMax = new Vector2(-right, top);//右上
    }
    /// <summary>
    /// None, Gray and any value not listed keep the white default.
    /// </summary>
    public static Color GetSkillStarColorByQuality(int iQuality)
    {
        Color kColor = Color.white;
        switch ((FIGHT_SKILL_QUALITY)iQuality)
        {
            case FIGHT_SKILL_QUALITY.White:
                kColor = Color.white;
                break;
            case FIGHT_SKILL_QUALITY.Green:
                kColor = HexToColor("57FF77");
                break;
            case FIGHT_SKILL_QUALITY.Blue:
                kColor = HexToColor("57CEFF");
                break;
            case FIGHT_SKILL_QUALITY.Purple:
                kColor = HexToColor("F55AFF");
                break;
            case FIGHT_SKILL_QUALITY.Orange:
                kColor = HexToColor("FF8C5A");
                break;
            case FIGHT_SKILL_QUALITY.None:
                break;
            case FIGHT_SKILL_QUALITY.Gray:
                break;
        }
        return kColor;
    }
    /// <summary>
    /// iWuXing is 1-based into the first star attribute's kWuXingInfos; the value is graded C below
    /// 80, B below 90, A below 105 and S otherwise, e.g. 95 gives MarkA. Returns null when the
    /// attribute config is missing or iWuXing is below 1.
    /// </summary>
    public static Sprite GetWuXingMarkSprite(int iSkillConfigID, int iWuXing)
    {
        var kSkillObject = Config_Skill.Instance.Get(iSkillConfigID);
        var kObject = Config_SkillAttribute.Instance.Get(kSkillObject.iStarAttribute[0]);
        if (null == kObject || iWuXing < 1)
        {
            return null;
        }

        int iWuXingApt = kObject.kWuXingInfos[iWuXing - 1];
        string path = "";
        if (iWuXingApt < 80)
        {
            path = "pic_WuXing_MarkC";
        }
        else if (iWuXingApt < 90)
        {
            path = "pic_WuXing_MarkB";
        }
        else if (iWuXingApt < 105)
        {
            path = "pic_WuXing_MarkA";
        }
        else
        {
            path = "pic_WuXing_MarkS";
        }
        return UIManager.Instance.GetImageSprite(path, "DynUI_Utility");
    }

    public static SkeletonDataAsset GetSkeletonDataAsset(string skeletonDataName)
    {
        // The "as" cast yields null when the loaded asset is not a SkeletonDataAsset.
        return BundleManager.Instance.LoadAsset("spineassets", skeletonDataName)
            as SkeletonDataAsset;
    }

    /// <summary>
    /// A missing skin config is logged and the graphic is left unchanged; otherwise only the data
    /// asset is swapped.
    /// </summary>
    public static void SetBattleField_Skin(this SkeletonGraphic kSkeletonGraphic, int iSkinID)
    {
        var kObject = Config_BattleSkin.Instance.Get(iSkinID);
        if (null == kObject)
        {
            LoggerLib.Error(string.Format("Config_BattleSkin 未能找到configId {0}", iSkinID));
            return;
        }
        SkeletonDataAsset kSkeletonDataAsset = BundleManager.Instance.LoadAsset("spineassets", kObject.kModel)
            as SkeletonDataAsset;
        kSkeletonGraphic.skeletonDataAsset = kSkeletonDataAsset;
    }

    /// <summary>
    /// Shows exactly one of the six signal images, WiFi or cellular by m_bConWifi and high, middle
    /// or low by delay, plus one battery image. Each named child must exist under its parent, since
    /// Find results are used without a null check.
    /// </summary>
    public static void RefreshPhoneStatus(ReferenceCollector rc)
    {
        var kObj_Image_Wifi = rc.Get("Image_Wifi");
        if (null != kObj_Image_Wifi)
        {
            long iNetDelay = NetManager.Instance.NetWorkDelay;
            // A delay over 1000, or no reachability at all, forces the low icon whatever the delay
            // level.
            bool bIsContinue = iNetDelay > 1000;
            //当前已连接WiFi
            if (UtilsLib.GetNetWorkSignal() == NetworkReachability.ReachableViaLocalAreaNetwork)
            {
                m_bConWifi = true;
            }
            else if (UtilsLib.GetNetWorkSignal() == NetworkReachability.ReachableViaCarrierDataNetwork)
            {
                m_bConWifi = false;
            }

            // When the network is unreachable, m_bConWifi keeps its previous value, so the icon
            // family stays as it was.
            if (UtilsLib.GetNetWorkSignal() == NetworkReachability.NotReachable)
                bIsContinue = true;

            // Delay below 60 is level 1, below 120 is level 2, and anything else, including very
            // large values, is level 3.
            int iLevel = 0;
            if (iNetDelay < 60)
            {
                iLevel = 1;
            }
            else if (iNetDelay < 120)
            {
                iLevel = 2;
            }
            else
            {
                iLevel = 3;
            }
            kObj_Image_Wifi.transform.Find("Image_WifiHigh").gameObject.SetActive(m_bConWifi && !bIsContinue && (iLevel == 1));
            kObj_Image_Wifi.transform.Find("Image_WifiMiddle").gameObject.SetActive(m_bConWifi && !bIsContinue && (iLevel == 2));
            // The low icon is also the fallback whenever bIsContinue is set, so high, middle and
            // low never show together.
            kObj_Image_Wifi.transform.Find("Image_WifiLow").gameObject.SetActive(m_bConWifi && (bIsContinue || (iLevel == 3)));

            kObj_Image_Wifi.transform.Find("Image_High").gameObject.SetActive(!m_bConWifi && !bIsContinue && (iLevel == 1));
            kObj_Image_Wifi.transform.Find("Image_Middle").gameObject.SetActive(!m_bConWifi && !bIsContinue && (iLevel == 2));
            kObj_Image_Wifi.transform.Find("Image_Low").gameObject.SetActive(!m_bConWifi && (bIsContinue || (iLevel == 3)));
        }

        var kObj_Image_Electricity = rc.Get("Image_Electricity");
        if (null != kObj_Image_Electricity)
        {
            // A negative reading falls into the Max image, so an unknown battery level shows as
            // full; e.g. 0.45 shows Middle.
            float fBatteryLevel = UtilsLib.GetBatteryLevel();
            kObj_Image_Electricity.transform.Find("Image_Max").gameObject.SetActive(fBatteryLevel >= 1 || fBatteryLevel < 0);
            kObj_Image_Electricity.transform.Find("Image_High").gameObject.SetActive(fBatteryLevel >= 0.6f && fBatteryLevel < 1);
            kObj_Image_Electricity.transform.Find("Image_Middle").gameObject.SetActive(fBatteryLevel >= 0.2f && fBatteryLevel < 0.6f);
            kObj_Image_Electricity.transform.Find("Image_Low").gameObject.SetActive(fBatteryLevel >= 0f && fBatteryLevel < 0.2f);
        }
    }

    //关卡技能模型底图 花瓣
    public static Sprite GetSkillCardLayerSpriteByQuality(int iQuality)
    {
        return UIManager.Instance.GetImageSprite(string.Format("pic_Quality{0}", iQuality), "DynUI_Utility");
    }

    /// <summary>
    /// Sprite names take the form kSmallModel + "_Level" + level, e.g. level 3 appends "_Level3".
    /// </summary>
    public static void SetSmallSkillIcon(this Image image, int configId, int level)
    {
        Config_Skill_Object kObject = Config_Skill.Instance.Get(configId);
        if (null == kObject)
        {
            LoggerLib.Error(string.Format("Config_Skill 未能找到configId {0}", configId));
            return;
        }
        string spriteName = kObject.kSmallModel + "_Level" + level.ToString();
        // The lookup result is assigned even when null, so a missing sprite leaves the image empty
        // as well as logged.
        image.sprite = UIManager.Instance.GetImageSprite(spriteName, "DynUI_Utility");
        if (null == image.sprite)
        {
            LoggerLib.Error(string.Format("Config_Skill iConfigId {0} 未能找到 kObject.kSmallModel {1}", configId, kObject.kSmallModel));
        }
    }

    public static string GetAssetItemName(int iConfigId)
    {
        var kObject = Config_AssetItem.Instance.Get(iConfigId);
        if (null == kObject)
        {
            LoggerLib.Error(string.Format("Config_AssetItem 未能找到iConfigId {0}", iConfigId));
            // Callers get null for an unknown id.
            return null;
        }
        return kObject.kName;
    }

    public static void SetAssetItemIcon(this Image image, int iConfigId)
    {
        var kObject = Config_AssetItem.Instance.Get(iConfigId);
        if (null == kObject)
        {
            LoggerLib.Error(string.Format("Config_AssetItem 未能找到iConfigId {0}", iConfigId));
            return;
        }

        string spriteName = kObject.kIcon;
        // Item icons come from the "DynUI_Common" atlas, unlike the skill icons.
        image.sprite = UIManager.Instance.GetImageSprite(spriteName, "DynUI_Common");
        if (null == image.sprite)
        {
            LoggerLib.Error(string.Format("Config_AssetItem iConfigId {0} 未能找到 kObject.kIcon {1}", iConfigId, kObject.kIcon));
        }
    }

    public static void SetHero_BodyIcon(this Image image, int iSkinID)
    {
        var kObject = Config_PlayerCharacterSkin.Instance.Get(iSkinID);
        if (null == kObject)
        {
            LoggerLib.Error(string.Format("Config_AssetItem 未能找到iConfigId {0}", iSkinID));
            return;
        }

        string spriteName = kObject.kBodyIcon;
        // Body icons are looked up in the "DynUI_PlayerPic" atlas.
        image.sprite = UIManager.Instance.GetImageSprite(spriteName, "DynUI_PlayerPic");
        if (null == image.sprite)
        {
            LoggerLib.Error(string.Format("Config_AssetItem iConfigId {0} 未能找到 kObject.kIcon {1}", iSkinID, kObject.kBodyIcon));
        }
    }

    public static void SetSkin_MainScene(this Image image, int iSkinID)
    {
        var kObject = Config_MainSceneSkin.Instance.Get(iSkinID);
        if (null == kObject)
        {
            LoggerLib.Error(string.Format("Config_AssetItem 未能找到iConfigId {0}", iSkinID));
            return;
        }

        string spriteName = kObject.kModel;
        // Main-scene skins use kModel as the sprite name in "DynUI_Utility".
        image.sprite = UIManager.Instance.GetImageSprite(spriteName, "DynUI_Utility");
        if (null == image.sprite)
        {
            LoggerLib.Error(string.Format("Config_MainSceneSkin iConfigId {0} 未能找到 kObject.kIcon {1}", iSkinID, kObject.kModel));
        }
    }

    public static void SetHero_HalfBodySpine(this SkeletonGraphic heroSpineGraphic, int iCharSkinID)
    {
        var config = Config_PlayerCharacterSkin.Instance.Get(iCharSkinID);
        if (config == null)
        {
            LoggerLib.Error("配置缺失 Config_PlayerCharacterSkin：" + iCharSkinID);
            return;
        }

        heroSpineGraphic.skeletonDataAsset = UILib.GetSkeletonDataAsset(config.kMainMenuModel);
        // Initialize(true) rebuilds the skeleton from the new asset so that AnimationState exists
        // before the idle loop is set on track 0.
        heroSpineGraphic.Initialize(true);
        heroSpineGraphic.AnimationState.SetAnimation(0, "ditou_idle_Anim", true);
    }
}
