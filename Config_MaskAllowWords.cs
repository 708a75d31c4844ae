/*
 * Keeps one lazily created table whose only row, ID 1, is the list of allowed chat words; Get
 * returns null for any other ID.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 允许词汇: the words chat may carry (MaskedWordHelper stars everything else); row 1 is the list.
/// </summary>
public class Config_MaskAllowWords
{
    static Config_MaskAllowWords m_kInstance;
    public static Config_MaskAllowWords Instance
    {
        get
        {
            return m_kInstance ?? (m_kInstance = new Config_MaskAllowWords());
        }
    }

    //所有对象
    public readonly Dictionary<int, Config_MaskAllowWords_Object> m_kAllObject = new Dictionary<int, Config_MaskAllowWords_Object>();

    public Config_MaskAllowWords()
    {
        // Entries range from single digits and punctuation, in both full-width and ASCII forms
        // such as "。" and ".", to whole words; overlapping entries like "大家好", "大家" and "好" are
        // each listed separately.
        m_kAllObject.Add(1, new Config_MaskAllowWords_Object(1, new List<string>()
        {
            "0", "1", "2", "3", "4", "5", "6", "7", "8", "9",
            ".", "。", "[", "]", "！", "!", "/", "\\", "，", ",", "#",
            "你好", "大家好", "大家", "一起", "组队", "来", "打", "战斗", "江湖", "少侠", "哈哈", "谢谢", "好的",
            "我", "你", "他", "们", "的", "了", "是", "不", "在", "有", "这", "个", "吗", "吧", "啊", "好",
            "加", "好友", "门派", "武功", "比赛", "排位", "赢", "输", "厉害", "加油", "开始", "快",
        }));
    }

    /// <summary>
    /// 通过ID获取对象
    /// </summary>
    public Config_MaskAllowWords_Object Get(Int32 kID)
    {
        // Stays null when TryGetValue misses, which is what the caller receives.
        Config_MaskAllowWords_Object kObject = null;
        if (!m_kAllObject.TryGetValue(kID, out kObject))
            return null;
        return kObject;
    }
}
