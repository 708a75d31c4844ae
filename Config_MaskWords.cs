/*
 * Exposes one shared instance of this partial class, created lazily on first access.
 */
using UnityEngine;

/// <summary>
/// 词汇屏蔽
/// </summary>
public partial class Config_MaskWords
{
    static Config_MaskWords m_kInstance;
    public static Config_MaskWords Instance {
        get
        {
            // Later reads reuse the stored object instead of constructing another.
            return m_kInstance ?? (m_kInstance = new Config_MaskWords());
        }
    }
}
