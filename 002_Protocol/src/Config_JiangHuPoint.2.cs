using UnityEngine;
using System.Collections.Generic;

public partial class Config_JiangHuPoint
{
    /// <summary>
    /// Declared here without an initializer, so it stays null unless another part of this partial
    /// class assigns it; Get would then throw instead of returning null.
    /// </summary>
    public readonly Dictionary<int, Config_JiangHuPoint_Object> m_kAllObject;

    public Config_JiangHuPoint_Object Get(int kID)
    {
        Config_JiangHuPoint_Object kChild = null;
        if (!m_kAllObject.TryGetValue(kID, out kChild))
        {
            return null;
        }

        return kChild;
    }
}
