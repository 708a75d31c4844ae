/*
 * Holds a fixed table of 36 rows keyed 1 through 36. The rows are built once in the constructor
 * and reached through a shared instance that is created on first use. Callers go through Instance
 * and then Get, which looks a row up by key and returns null when the key is absent. The
 * dictionary is also public, so it can be enumerated directly. Every row is hard-coded, so
 * changing the data means editing the constructor.
 */
using System.Collections.Generic;

/// <summary>
/// 武将图鉴配置表
/// </summary>
public class Config_HeroHandBook
{
    private static Config_HeroHandBook m_kInstance = null;
    public static Config_HeroHandBook Instance
    {
        get
        {
            // The first read of Instance runs the constructor and stores the result, so later
            // reads return the same object without rebuilding the dictionary.
            return m_kInstance ?? (m_kInstance = new Config_HeroHandBook());
        }
    }

    /// <summary>
    /// readonly only fixes which dictionary the field points to; any caller can still add or remove
    /// entries, and Get sees those changes.
    /// </summary>
    public readonly Dictionary<int, Config_HeroHandBook_Object> m_kAllObject = new Dictionary<int, Config_HeroHandBook_Object>();

    /// <summary>
    /// Dictionary.Add throws ArgumentException on a repeated key, so a duplicate below makes the
    /// first access to Instance throw. m_kInstance then stays null, so the next access runs the
    /// constructor again.
    /// </summary>
    public Config_HeroHandBook()
    {
        // Each row repeats its key as the first constructor argument, followed by an int, a
        // two-element list and a final value of 1, 2 or 3. Get finds rows only by the dictionary
        // key, so the key and the first argument agree only because each row writes both.
        m_kAllObject.Add(1, new Config_HeroHandBook_Object(1, 1001, new List<int>(){930, 240}, 2));
        m_kAllObject.Add(2, new Config_HeroHandBook_Object(2, 1002, new List<int>(){758, 156}, 2));
        m_kAllObject.Add(3, new Config_HeroHandBook_Object(3, 1003, new List<int>(){717, 362}, 2));
        m_kAllObject.Add(4, new Config_HeroHandBook_Object(4, 1004, new List<int>(){751, 266}, 2));
        m_kAllObject.Add(5, new Config_HeroHandBook_Object(5, 1005, new List<int>(){758, 501}, 2));
        m_kAllObject.Add(6, new Config_HeroHandBook_Object(6, 1006, new List<int>(){978, 352}, 2));
        m_kAllObject.Add(7, new Config_HeroHandBook_Object(7, 2001, new List<int>(){28, 646}, 1));
        m_kAllObject.Add(8, new Config_HeroHandBook_Object(8, 2002, new List<int>(){977, 732}, 3));
        m_kAllObject.Add(9, new Config_HeroHandBook_Object(9, 2003, new List<int>(){233, 669}, 1));
        m_kAllObject.Add(10, new Config_HeroHandBook_Object(10, 2004, new List<int>(){1059, 878}, 3));
        m_kAllObject.Add(11, new Config_HeroHandBook_Object(11, 2005, new List<int>(){842, 816}, 3));
        m_kAllObject.Add(12, new Config_HeroHandBook_Object(12, 2006, new List<int>(){317, 555}, 1));
        m_kAllObject.Add(13, new Config_HeroHandBook_Object(13, 2007, new List<int>(){506, 59}, 2));
        m_kAllObject.Add(14, new Config_HeroHandBook_Object(14, 3001, new List<int>(){1103, 292}, 2));
        m_kAllObject.Add(15, new Config_HeroHandBook_Object(15, 3002, new List<int>(){375, 700}, 1));
        m_kAllObject.Add(16, new Config_HeroHandBook_Object(16, 3003, new List<int>(){839, 419}, 2));
        m_kAllObject.Add(17, new Config_HeroHandBook_Object(17, 3004, new List<int>(){1000, 457}, 2));
        m_kAllObject.Add(18, new Config_HeroHandBook_Object(18, 3005, new List<int>(){381, 823}, 1));
        m_kAllObject.Add(19, new Config_HeroHandBook_Object(19, 3006, new List<int>(){327, 956}, 1));
        m_kAllObject.Add(20, new Config_HeroHandBook_Object(20, 3007, new List<int>(){838, 78}, 2));
        m_kAllObject.Add(21, new Config_HeroHandBook_Object(21, 4001, new List<int>(){236, 163}, 2));
        m_kAllObject.Add(22, new Config_HeroHandBook_Object(22, 4002, new List<int>(){442, 303}, 2));
        m_kAllObject.Add(23, new Config_HeroHandBook_Object(23, 4003, new List<int>(){526, 871}, 1));
        m_kAllObject.Add(24, new Config_HeroHandBook_Object(24, 4004, new List<int>(){535, 1039}, 1));
        m_kAllObject.Add(25, new Config_HeroHandBook_Object(25, 4005, new List<int>(){603, 384}, 2));
        m_kAllObject.Add(26, new Config_HeroHandBook_Object(26, 4006, new List<int>(){280, 340}, 2));
        m_kAllObject.Add(27, new Config_HeroHandBook_Object(27, 4007, new List<int>(){450, 461}, 2));
        m_kAllObject.Add(28, new Config_HeroHandBook_Object(28, 5001, new List<int>(){646, 200}, 2));
        m_kAllObject.Add(29, new Config_HeroHandBook_Object(29, 5002, new List<int>(){672, 821}, 3));
        m_kAllObject.Add(30, new Config_HeroHandBook_Object(30, 5003, new List<int>(){215, 827}, 1));
        m_kAllObject.Add(31, new Config_HeroHandBook_Object(31, 5004, new List<int>(){780, 954}, 3));
        m_kAllObject.Add(32, new Config_HeroHandBook_Object(32, 5005, new List<int>(){438, 175}, 2));
        m_kAllObject.Add(33, new Config_HeroHandBook_Object(33, 5006, new List<int>(){83, 880}, 1));
        m_kAllObject.Add(34, new Config_HeroHandBook_Object(34, 6001, new List<int>(){930, 545}, 2));
        m_kAllObject.Add(35, new Config_HeroHandBook_Object(35, 6002, new List<int>(){1136, 468}, 2));
        m_kAllObject.Add(36, new Config_HeroHandBook_Object(36, 6003, new List<int>(){164, 505}, 1));
    }

    public Config_HeroHandBook_Object Get(int kID)
    {
        Config_HeroHandBook_Object kCSVObject = null;
        // TryGetValue leaves kCSVObject null when the key is missing, so an unknown or zero ID
        // returns null rather than throwing; callers must check the result.
        m_kAllObject.TryGetValue(kID, out kCSVObject);
        return kCSVObject;
    }
}
