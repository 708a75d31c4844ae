/*
 * Keeps a fixed masked-word table keyed by integer ID, filled once in the constructor, and answers
 * lookups through Get, which returns null for any ID that was not added.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 屏蔽词
/// </summary>

public partial class Config_MaskWords
{
    //所有对象
    public readonly Dictionary<int, Config_MaskWords_Object> m_kAllObject = new Dictionary<int, Config_MaskWords_Object>();

    public Config_MaskWords()
    {
        // ID 1 is the only key added, so Get(2) returns null.
        m_kAllObject.Add(1, new Config_MaskWords_Object(1, new List<string>() { "笨蛋", "傻瓜", "混蛋", "垃圾", "外挂" }));
    }

    /// <summary>
    /// 通过ID获取对象
    /// </summary>
    public Config_MaskWords_Object Get(Int32 kID)
    {
        Config_MaskWords_Object kObject = null;
        if (!this.m_kAllObject.TryGetValue(kID, out kObject))
        {
            return null;
        }
        return kObject;
    }
}
