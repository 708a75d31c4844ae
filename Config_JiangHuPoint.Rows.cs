/*
 * Builds a table of map points, each added under its own ID from a fixed list of constructor rows,
 * and serves lookups by ID through Get. The table is filled once in the constructor, and Get only
 * reads it. Each row's connected points name other rows, and every link here appears in both rows'
 * lists, so the points form an undirected road graph. Points 1, 2 and 3 form a triangle, and 3
 * leads into a single chain through the level-2, level-3 and level-4 rows. The other five born
 * points each hang off one level-2 point.
 */
using UnityEngine;
using System.Collections.Generic;

public partial class Config_JiangHuPoint
{
    /// <summary>
    /// Keyed by point ID, and each key matches the first constructor argument of its row.
    /// Dictionary.Add throws ArgumentException on a repeated key, so a duplicated ID in the rows
    /// below makes the constructor fail.
    /// </summary>
    public readonly Dictionary<int, Config_JiangHuPoint_Object> m_kAllObject = new Dictionary<int, Config_JiangHuPoint_Object>();

    /// <summary>
    /// Values by position: ID, name, icon, map position, connected points, description, battle
    /// skin, point score, born point, level, occupy NPCs, occupy strength, first and daily occupy
    /// reward ({asset, count} pairs), lord rows, difficult strength, difficult NPCs, first and
    /// daily difficult reward. Point 1 and 2 are born points; 2 and 3 have a difficult challenge. Point 2,
    /// the born point of the novice guide's first region, is the first row (the map's first marker);
    /// 17, 27, 40, 49 and 63, the born points of its other five regions, are each one road from a sect.
    /// The points after 3, one road on from it, are those the world trend's events name: the sects
    /// of event 1104, the places of 1107 and the peaks of 1108.
    /// </summary>
    public Config_JiangHuPoint()
    {
        // Point score is 10 × level, and the first and daily occupy rewards give asset 101 at 100
        // × level and 20 × level. For example, level 3 (point 8) gives score 30, a first reward of
        // {101, 300} and a daily reward of {101, 60}. Point 2 differs from the other born points:
        // its occupy NPCs are {1002}, its lord rows are only {1001}, and it has a difficult
        // challenge.
        m_kAllObject.Add(2, new Config_JiangHuPoint_Object(2, "茶肆", "", new List<int>() { 200, 0 }, new List<int>() { 1, 3 }, "", 1001, 10,
            true, 1, new List<int>() { 1002 }, 5, new List<int>() { 101, 100 }, new List<int>() { 101, 20 }, new List<int>() { 1001 },
            10, new List<int>() { 1101, 1102 }, new List<int>() { 101, 300 }, new List<int>() { 101, 60 }));
        // Points 1, 2 and 3 link to each other, forming the graph's only cycle. Point 1 has no
        // difficult challenge, so it passes strength 0, null NPCs, an empty first-reward list and
        // a null daily reward. Code reading these fields must therefore handle both null and empty
        // lists.
        m_kAllObject.Add(1, new Config_JiangHuPoint_Object(1, "村口", "", new List<int>() { 0, 0 }, new List<int>() { 2, 3 }, "", 1001, 10,
            true, 1, new List<int>() { 1001 }, 5, new List<int>() { 101, 100 }, new List<int>() { 101, 20 }, new List<int>() { 1001, 1002 },
            0, null, new List<int>() { }, null));
        // Each of these five born points lists one connected point, and its sect lists it back, so
        // that sect is its only way in or out. Each sits at y 150 under its sect's x coordinate;
        // for example, 17 is at x 550, as is point 6 at y 400.
        m_kAllObject.Add(17, new Config_JiangHuPoint_Object(17, "边关", "", new List<int>() { 550, 150 }, new List<int>() { 6 }, "", 1001, 10,
            true, 1, new List<int>() { 1001 }, 5, new List<int>() { 101, 100 }, new List<int>() { 101, 20 }, new List<int>() { 1001, 1002 },
            0, null, new List<int>() { }, null));
        m_kAllObject.Add(27, new Config_JiangHuPoint_Object(27, "客栈", "", new List<int>() { 1050, 150 }, new List<int>() { 25 }, "", 1001, 10,
            true, 1, new List<int>() { 1001 }, 5, new List<int>() { 101, 100 }, new List<int>() { 101, 20 }, new List<int>() { 1001, 1002 },
            0, null, new List<int>() { }, null));
        m_kAllObject.Add(40, new Config_JiangHuPoint_Object(40, "渡口", "", new List<int>() { 1550, 150 }, new List<int>() { 35 }, "", 1001, 10,
            true, 1, new List<int>() { 1001 }, 5, new List<int>() { 101, 100 }, new List<int>() { 101, 20 }, new List<int>() { 1001, 1002 },
            0, null, new List<int>() { }, null));
        m_kAllObject.Add(49, new Config_JiangHuPoint_Object(49, "集市", "", new List<int>() { 1800, 150 }, new List<int>() { 54 }, "", 1001, 10,
            true, 1, new List<int>() { 1001 }, 5, new List<int>() { 101, 100 }, new List<int>() { 101, 20 }, new List<int>() { 1001, 1002 },
            0, null, new List<int>() { }, null));
        m_kAllObject.Add(63, new Config_JiangHuPoint_Object(63, "栈道", "", new List<int>() { 2050, 150 }, new List<int>() { 59 }, "", 1001, 10,
            true, 1, new List<int>() { 1001 }, 5, new List<int>() { 101, 100 }, new List<int>() { 101, 20 }, new List<int>() { 1001, 1002 },
            0, null, new List<int>() { }, null));
        // Point 3 is the only non-born row with a difficult challenge and the only one linked to
        // points 1 and 2. Its difficult strength, NPCs and rewards equal point 2's rather than
        // following the level pattern.
        m_kAllObject.Add(3, new Config_JiangHuPoint_Object(3, "山寨", "", new List<int>() { 100, 200 }, new List<int>() { 1, 2, 5 }, "", 1001, 20,
            false, 2, new List<int>() { 1001, 1002 }, 5, new List<int>() { 101, 200 }, new List<int>() { 101, 40 }, new List<int>() { 1001 },
            10, new List<int>() { 1101, 1102 }, new List<int>() { 101, 300 }, new List<int>() { 101, 60 }));
        // The level-2 rows from 5 to 59 run at y 400 with x stepping by 250 (300, 550, … 2050),
        // and each links to its neighbours in that order. Row 59 then links to 8, which starts the
        // level-3 row back at x 300.
        m_kAllObject.Add(5, new Config_JiangHuPoint_Object(5, "青城派", "", new List<int>() { 300, 400 }, new List<int>() { 3, 6 }, "", 1001, 20,
            false, 2, new List<int>() { 1001, 1002 }, 5, new List<int>() { 101, 200 }, new List<int>() { 101, 40 }, new List<int>() { 1001 },
            0, null, new List<int>() { }, null));
        m_kAllObject.Add(6, new Config_JiangHuPoint_Object(6, "清河剑派", "", new List<int>() { 550, 400 }, new List<int>() { 5, 21, 17 }, "", 1001, 20,
            false, 2, new List<int>() { 1001, 1002 }, 5, new List<int>() { 101, 200 }, new List<int>() { 101, 40 }, new List<int>() { 1001 },
            0, null, new List<int>() { }, null));
        m_kAllObject.Add(21, new Config_JiangHuPoint_Object(21, "五虎断刀门", "", new List<int>() { 800, 400 }, new List<int>() { 6, 25 }, "", 1001, 20,
            false, 2, new List<int>() { 1001, 1002 }, 5, new List<int>() { 101, 200 }, new List<int>() { 101, 40 }, new List<int>() { 1001 },
            0, null, new List<int>() { }, null));
        m_kAllObject.Add(25, new Config_JiangHuPoint_Object(25, "苍云阁", "", new List<int>() { 1050, 400 }, new List<int>() { 21, 30, 27 }, "", 1001, 20,
            false, 2, new List<int>() { 1001, 1002 }, 5, new List<int>() { 101, 200 }, new List<int>() { 101, 40 }, new List<int>() { 1001 },
            0, null, new List<int>() { }, null));
        m_kAllObject.Add(30, new Config_JiangHuPoint_Object(30, "长枪帮", "", new List<int>() { 1300, 400 }, new List<int>() { 25, 35 }, "", 1001, 20,
            false, 2, new List<int>() { 1001, 1002 }, 5, new List<int>() { 101, 200 }, new List<int>() { 101, 40 }, new List<int>() { 1001 },
            0, null, new List<int>() { }, null));
        m_kAllObject.Add(35, new Config_JiangHuPoint_Object(35, "弄花派", "", new List<int>() { 1550, 400 }, new List<int>() { 30, 54, 40 }, "", 1001, 20,
            false, 2, new List<int>() { 1001, 1002 }, 5, new List<int>() { 101, 200 }, new List<int>() { 101, 40 }, new List<int>() { 1001 },
            0, null, new List<int>() { }, null));
        m_kAllObject.Add(54, new Config_JiangHuPoint_Object(54, "嵩山派", "", new List<int>() { 1800, 400 }, new List<int>() { 35, 59, 49 }, "", 1001, 20,
            false, 2, new List<int>() { 1001, 1002 }, 5, new List<int>() { 101, 200 }, new List<int>() { 101, 40 }, new List<int>() { 1001 },
            0, null, new List<int>() { }, null));
        m_kAllObject.Add(59, new Config_JiangHuPoint_Object(59, "昆仑派", "", new List<int>() { 2050, 400 }, new List<int>() { 54, 8, 63 }, "", 1001, 20,
            false, 2, new List<int>() { 1001, 1002 }, 5, new List<int>() { 101, 200 }, new List<int>() { 101, 40 }, new List<int>() { 1001 },
            0, null, new List<int>() { }, null));
        // The level-3 rows sit at y 700 with x from 300 to 1550, and they chain 8, 18, 31, 37, 50,
        // 58. Row 58 leads on to the first level-4 peak, 82.
        m_kAllObject.Add(8, new Config_JiangHuPoint_Object(8, "藏经阁", "", new List<int>() { 300, 700 }, new List<int>() { 59, 18 }, "", 1001, 30,
            false, 3, new List<int>() { 1001, 1002 }, 5, new List<int>() { 101, 300 }, new List<int>() { 101, 60 }, new List<int>() { 1001 },
            0, null, new List<int>() { }, null));
        m_kAllObject.Add(18, new Config_JiangHuPoint_Object(18, "书院", "", new List<int>() { 550, 700 }, new List<int>() { 8, 31 }, "", 1001, 30,
            false, 3, new List<int>() { 1001, 1002 }, 5, new List<int>() { 101, 300 }, new List<int>() { 101, 60 }, new List<int>() { 1001 },
            0, null, new List<int>() { }, null));
        m_kAllObject.Add(31, new Config_JiangHuPoint_Object(31, "武库", "", new List<int>() { 800, 700 }, new List<int>() { 18, 37 }, "", 1001, 30,
            false, 3, new List<int>() { 1001, 1002 }, 5, new List<int>() { 101, 300 }, new List<int>() { 101, 60 }, new List<int>() { 1001 },
            0, null, new List<int>() { }, null));
        m_kAllObject.Add(37, new Config_JiangHuPoint_Object(37, "剑冢", "", new List<int>() { 1050, 700 }, new List<int>() { 31, 50 }, "", 1001, 30,
            false, 3, new List<int>() { 1001, 1002 }, 5, new List<int>() { 101, 300 }, new List<int>() { 101, 60 }, new List<int>() { 1001 },
            0, null, new List<int>() { }, null));
        m_kAllObject.Add(50, new Config_JiangHuPoint_Object(50, "药王谷", "", new List<int>() { 1300, 700 }, new List<int>() { 37, 58 }, "", 1001, 30,
            false, 3, new List<int>() { 1001, 1002 }, 5, new List<int>() { 101, 300 }, new List<int>() { 101, 60 }, new List<int>() { 1001 },
            0, null, new List<int>() { }, null));
        m_kAllObject.Add(58, new Config_JiangHuPoint_Object(58, "听雨楼", "", new List<int>() { 1550, 700 }, new List<int>() { 50, 82 }, "", 1001, 30,
            false, 3, new List<int>() { 1001, 1002 }, 5, new List<int>() { 101, 300 }, new List<int>() { 101, 60 }, new List<int>() { 1001 },
            0, null, new List<int>() { }, null));
        // The level-4 peaks at y 1000 end the chain, and 85 links only back to 84, making it the
        // far end of the road graph.
        m_kAllObject.Add(82, new Config_JiangHuPoint_Object(82, "华山东峰", "", new List<int>() { 300, 1000 }, new List<int>() { 58, 83 }, "", 1001, 40,
            false, 4, new List<int>() { 1001, 1002 }, 5, new List<int>() { 101, 400 }, new List<int>() { 101, 80 }, new List<int>() { 1001 },
            0, null, new List<int>() { }, null));
        m_kAllObject.Add(83, new Config_JiangHuPoint_Object(83, "华山西峰", "", new List<int>() { 550, 1000 }, new List<int>() { 82, 84 }, "", 1001, 40,
            false, 4, new List<int>() { 1001, 1002 }, 5, new List<int>() { 101, 400 }, new List<int>() { 101, 80 }, new List<int>() { 1001 },
            0, null, new List<int>() { }, null));
        m_kAllObject.Add(84, new Config_JiangHuPoint_Object(84, "华山南峰", "", new List<int>() { 800, 1000 }, new List<int>() { 83, 85 }, "", 1001, 40,
            false, 4, new List<int>() { 1001, 1002 }, 5, new List<int>() { 101, 400 }, new List<int>() { 101, 80 }, new List<int>() { 1001 },
            0, null, new List<int>() { }, null));
        m_kAllObject.Add(85, new Config_JiangHuPoint_Object(85, "华山北峰", "", new List<int>() { 1050, 1000 }, new List<int>() { 84 }, "", 1001, 40,
            false, 4, new List<int>() { 1001, 1002 }, 5, new List<int>() { 101, 400 }, new List<int>() { 101, 80 }, new List<int>() { 1001 },
            0, null, new List<int>() { }, null));
    }

    /// <summary>
    /// Returns the row for kID, or null when no row has that ID. For example, Get(4) is null
    /// because the IDs skip numbers, so callers must check the result before use.
    /// </summary>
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
