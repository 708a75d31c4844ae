using UnityEngine;
using System.Collections.Generic;

public partial class Config_JiangHuPoint
{
    public readonly Dictionary<int, Config_JiangHuPoint_Object> m_kAllObject = new Dictionary<int, Config_JiangHuPoint_Object>();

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
