/*
 * Builds a fixed lookup table of rows keyed by integer ID and answers single-row lookups from it.
 * The shared instance is created on first access to Instance, and its constructor fills the
 * dictionary once by handing each row, as a fifteen-element object array, to the
 * Config_SkillAction_Object constructor. After that, Get only reads the dictionary and returns
 * null for any ID that was never added. The data lives entirely in code, so changing or adding a
 * row means editing the constructor. No setup call is needed before use, because Instance builds
 * the object on demand.
 */
using System.Collections.Generic;

/// <summary>
/// Holds the whole table in one dictionary and offers both a shared instance and a public
/// constructor. Because the constructor is public, code that calls new gets a separate, fully
/// populated table rather than the shared one.
/// </summary>
public class Config_SkillAction
{
    /// <summary>
    /// Backing field for Instance; it stays null until the first read of Instance, so the table
    /// costs nothing until something asks for it.
    /// </summary>
    private static Config_SkillAction m_kInstance = null;

    /// <summary>
    /// Shared access point, so callers do not each build their own copy of the roughly one hundred
    /// and twenty rows.
    /// </summary>
    public static Config_SkillAction Instance
    {
        // The null-coalescing assignment builds the table on the first call and returns the stored
        // object on every later call, so the constructor's rows are added only once for this
        // instance.
        get { return m_kInstance ?? (m_kInstance = new Config_SkillAction()); }
    }

    /// <summary>
    /// Maps each ID to its row object. The readonly modifier only stops the field from being
    /// pointed at another dictionary; callers can still add, replace or remove entries, and such
    /// changes are seen by everyone using Instance.
    /// </summary>
    public readonly Dictionary<int, Config_SkillAction_Object> m_kAllObject = new Dictionary<int, Config_SkillAction_Object>();

    /// <summary>
    /// Adds every row in ascending key order, using Add rather than the indexer, so a repeated key
    /// throws an ArgumentException at construction instead of silently replacing an earlier row.
    /// Each array's first element repeats the dictionary key, and its last three slots are each
    /// either null or a List&lt;int&gt;. Lookups must not depend on this insertion order, because
    /// Dictionary does not promise any enumeration order.
    /// </summary>
    public Config_SkillAction()
    {
        // Rows come in groups of three that share a key prefix and end in 1, 2 and 3, and within a
        // group usually only one or two columns change. Here 10011, 10012 and 10013 match
        // everywhere except the tenth element, which rises from 1500 to 3000 to 4800.
        m_kAllObject.Add(10011, new Config_SkillAction_Object(new object[] { 10011, 2, 3000, 0, 2, 7, 1, 4, 4, 1500, 0, 0, null, null, null }));
        m_kAllObject.Add(10012, new Config_SkillAction_Object(new object[] { 10012, 2, 3000, 0, 2, 7, 1, 4, 4, 3000, 0, 0, null, null, null }));
        m_kAllObject.Add(10013, new Config_SkillAction_Object(new object[] { 10013, 2, 3000, 0, 2, 7, 1, 4, 4, 4800, 0, 0, null, null, null }));
        m_kAllObject.Add(10021, new Config_SkillAction_Object(new object[] { 10021, 2, 4000, 1, 2, 8, 2, 9, 1, 5000, 0, 0, null, null, null }));
        m_kAllObject.Add(10022, new Config_SkillAction_Object(new object[] { 10022, 2, 4000, 1, 2, 8, 2, 9, 1, 10000, 0, 0, null, null, null }));
        m_kAllObject.Add(10023, new Config_SkillAction_Object(new object[] { 10023, 2, 4000, 1, 2, 8, 2, 9, 1, 18300, 0, 0, null, null, null }));
        // In this group the third element grows from 2500 to 3500 to 5000 while the tenth stays 0.
        // The list in the fourteenth slot is the same {10031, 10032} for all three rows, and both
        // of those IDs are keys in this table.
        m_kAllObject.Add(10031, new Config_SkillAction_Object(new object[] { 10031, 2, 2500, 1, 2, 7, 2, 7, 1, 0, 0, 0, null, new List<int> { 10031, 10032 }, null }));
        m_kAllObject.Add(10032, new Config_SkillAction_Object(new object[] { 10032, 2, 3500, 1, 2, 7, 2, 7, 1, 0, 0, 0, null, new List<int> { 10031, 10032 }, null }));
        m_kAllObject.Add(10033, new Config_SkillAction_Object(new object[] { 10033, 2, 5000, 1, 2, 7, 2, 7, 1, 0, 0, 0, null, new List<int> { 10031, 10032 }, null }));
        // Here two columns move together: the tenth and eleventh elements are equal in each row,
        // 2700, 5200 and 8500, so a change to one of them in this group usually needs the same
        // change to the other.
        m_kAllObject.Add(10041, new Config_SkillAction_Object(new object[] { 10041, 2, 4000, 0, 2, 6, 2, 4, 1, 2700, 2700, 0, null, null, null }));
        m_kAllObject.Add(10042, new Config_SkillAction_Object(new object[] { 10042, 2, 4000, 0, 2, 6, 2, 4, 1, 5200, 5200, 0, null, null, null }));
        m_kAllObject.Add(10043, new Config_SkillAction_Object(new object[] { 10043, 2, 4000, 0, 2, 6, 2, 4, 1, 8500, 8500, 0, null, null, null }));
        m_kAllObject.Add(10051, new Config_SkillAction_Object(new object[] { 10051, 2, 4000, 1, 2, 7, 2, 7, 1, 2200, 0, 0, null, new List<int> { 10051 }, null }));
        m_kAllObject.Add(10052, new Config_SkillAction_Object(new object[] { 10052, 2, 4000, 1, 2, 7, 2, 7, 1, 4000, 0, 0, null, new List<int> { 10051 }, null }));
        m_kAllObject.Add(10053, new Config_SkillAction_Object(new object[] { 10053, 2, 4000, 1, 2, 7, 2, 7, 1, 8000, 0, 0, null, new List<int> { 10051 }, null }));
        m_kAllObject.Add(10061, new Config_SkillAction_Object(new object[] { 10061, 2, 4000, 1, 2, 8, 2, 9, 1, 2400, 0, 0, null, new List<int> { 10061 }, null }));
        m_kAllObject.Add(10062, new Config_SkillAction_Object(new object[] { 10062, 2, 4000, 1, 2, 8, 2, 9, 1, 4700, 0, 0, null, new List<int> { 10062 }, null }));
        m_kAllObject.Add(10063, new Config_SkillAction_Object(new object[] { 10063, 2, 4000, 1, 2, 8, 2, 9, 1, 8700, 0, 0, null, new List<int> { 10063 }, null }));
        // These rows leave the fourteenth slot null and use the fifteenth instead, and each list
        // holds only the row's own ID. For example, 20012 carries {20012}.
        m_kAllObject.Add(20011, new Config_SkillAction_Object(new object[] { 20011, 1, 10000, 0, 1, 7, 2, 7, 0, 0, 0, 0, null, null, new List<int> { 20011 } }));
        m_kAllObject.Add(20012, new Config_SkillAction_Object(new object[] { 20012, 1, 10000, 0, 1, 7, 2, 7, 0, 0, 0, 0, null, null, new List<int> { 20012 } }));
        m_kAllObject.Add(20013, new Config_SkillAction_Object(new object[] { 20013, 1, 10000, 0, 1, 7, 2, 7, 0, 0, 0, 0, null, null, new List<int> { 20013 } }));
        m_kAllObject.Add(20021, new Config_SkillAction_Object(new object[] { 20021, 3, 3500, 0, 2, 8, 1, 5, 5, 0, 2200, 0, null, null, null }));
        m_kAllObject.Add(20022, new Config_SkillAction_Object(new object[] { 20022, 3, 3500, 0, 2, 8, 1, 5, 5, 0, 4400, 0, null, null, null }));
        m_kAllObject.Add(20023, new Config_SkillAction_Object(new object[] { 20023, 3, 3500, 0, 2, 8, 1, 5, 5, 0, 8000, 0, null, null, null }));
        // In these lists the first and last IDs are shared across the group (20031 and 20035), and
        // only the middle one changes: 20032, 20033, 20034. A list's contents therefore need not
        // match the row's own key.
        m_kAllObject.Add(20031, new Config_SkillAction_Object(new object[] { 20031, 1, 10000, 0, 1, 2, 2, 4, 0, 0, 0, 0, null, new List<int> { 20031, 20032, 20035 }, null }));
        m_kAllObject.Add(20032, new Config_SkillAction_Object(new object[] { 20032, 1, 10000, 0, 1, 2, 2, 4, 0, 0, 0, 0, null, new List<int> { 20031, 20033, 20035 }, null }));
        m_kAllObject.Add(20033, new Config_SkillAction_Object(new object[] { 20033, 1, 10000, 0, 1, 2, 2, 4, 0, 0, 0, 0, null, new List<int> { 20031, 20034, 20035 }, null }));
        // The tenth element doubles from row to row: 9200, 18400, 36800.
        m_kAllObject.Add(20041, new Config_SkillAction_Object(new object[] { 20041, 3, 4000, 0, 2, 2, 2, 4, 1, 9200, 0, 0, null, new List<int> { 20041 }, null }));
        m_kAllObject.Add(20042, new Config_SkillAction_Object(new object[] { 20042, 3, 4000, 0, 2, 2, 2, 4, 1, 18400, 0, 0, null, new List<int> { 20041 }, null }));
        m_kAllObject.Add(20043, new Config_SkillAction_Object(new object[] { 20043, 3, 4000, 0, 2, 2, 2, 4, 1, 36800, 0, 0, null, new List<int> { 20041 }, null }));
        m_kAllObject.Add(20051, new Config_SkillAction_Object(new object[] { 20051, 3, 3500, 0, 2, 2, 2, 4, 1, 0, 4000, 0, null, new List<int> { 20051 }, null }));
        m_kAllObject.Add(20052, new Config_SkillAction_Object(new object[] { 20052, 3, 3500, 0, 2, 2, 2, 4, 1, 0, 8000, 0, null, new List<int> { 20052 }, null }));
        m_kAllObject.Add(20053, new Config_SkillAction_Object(new object[] { 20053, 3, 3500, 0, 2, 2, 2, 4, 1, 0, 13600, 0, null, new List<int> { 20053 }, null }));
        // These rows fill the thirteenth slot with {1} as well as a four-ID list in the
        // fourteenth. That list is the same in all three rows except its last ID, which steps
        // through 20064, 20065 and 20066.
        m_kAllObject.Add(20061, new Config_SkillAction_Object(new object[] { 20061, 1, 10000, 0, 1, 1, 0, 1, 0, 0, 0, 0, new List<int> { 1 }, new List<int> { 20061, 20062, 20063, 20064 }, null }));
        m_kAllObject.Add(20062, new Config_SkillAction_Object(new object[] { 20062, 1, 10000, 0, 1, 1, 0, 1, 0, 0, 0, 0, new List<int> { 1 }, new List<int> { 20061, 20062, 20063, 20065 }, null }));
        m_kAllObject.Add(20063, new Config_SkillAction_Object(new object[] { 20063, 1, 10000, 0, 1, 1, 0, 1, 0, 0, 0, 0, new List<int> { 1 }, new List<int> { 20061, 20062, 20063, 20066 }, null }));
        m_kAllObject.Add(20071, new Config_SkillAction_Object(new object[] { 20071, 2, 10000, 0, 1, 2, 2, 4, 0, 0, 0, 0, null, new List<int> { 20071 }, null }));
        m_kAllObject.Add(20072, new Config_SkillAction_Object(new object[] { 20072, 2, 10000, 0, 1, 2, 2, 4, 0, 0, 0, 0, null, new List<int> { 20072 }, null }));
        m_kAllObject.Add(20073, new Config_SkillAction_Object(new object[] { 20073, 2, 10000, 0, 1, 2, 2, 4, 0, 0, 0, 0, null, new List<int> { 20073 }, null }));
        // All three rows in this group reuse the list {30011}, even though the tenth element
        // changes to 6600, 13200 and 21200.
        m_kAllObject.Add(30011, new Config_SkillAction_Object(new object[] { 30011, 2, 3000, 1, 2, 4, 2, 4, 1, 6600, 0, 0, null, new List<int> { 30011 }, null }));
        m_kAllObject.Add(30012, new Config_SkillAction_Object(new object[] { 30012, 2, 3000, 1, 2, 4, 2, 4, 1, 13200, 0, 0, null, new List<int> { 30011 }, null }));
        m_kAllObject.Add(30013, new Config_SkillAction_Object(new object[] { 30013, 2, 3000, 1, 2, 4, 2, 4, 1, 21200, 0, 0, null, new List<int> { 30011 }, null }));
        m_kAllObject.Add(30021, new Config_SkillAction_Object(new object[] { 30021, 1, 10000, 0, 1, 2, 2, 4, 0, 0, 0, 0, null, new List<int> { 30021 }, null }));
        m_kAllObject.Add(30022, new Config_SkillAction_Object(new object[] { 30022, 1, 10000, 0, 1, 2, 2, 4, 0, 0, 0, 0, null, new List<int> { 30022 }, null }));
        m_kAllObject.Add(30023, new Config_SkillAction_Object(new object[] { 30023, 1, 10000, 0, 1, 2, 2, 4, 0, 0, 0, 0, null, new List<int> { 30023 }, null }));
        m_kAllObject.Add(30031, new Config_SkillAction_Object(new object[] { 30031, 2, 2000, 1, 2, 7, 2, 7, 0, 0, 0, 0, null, new List<int> { 30031 }, null }));
        m_kAllObject.Add(30032, new Config_SkillAction_Object(new object[] { 30032, 2, 2500, 1, 2, 7, 2, 7, 0, 0, 0, 0, null, new List<int> { 30031 }, null }));
        m_kAllObject.Add(30033, new Config_SkillAction_Object(new object[] { 30033, 2, 4000, 1, 2, 7, 2, 7, 0, 0, 0, 0, null, new List<int> { 30031 }, null }));
        // This group is the only one here with a nonzero twelfth element, and it rises along with
        // the eleventh: 1000 with 250, 2100 with 500, 3900 with 950.
        m_kAllObject.Add(30041, new Config_SkillAction_Object(new object[] { 30041, 2, 5000, 1, 2, 8, 1, 7, 7, 0, 1000, 250, null, null, null }));
        m_kAllObject.Add(30042, new Config_SkillAction_Object(new object[] { 30042, 2, 5000, 1, 2, 8, 1, 7, 7, 0, 2100, 500, null, null, null }));
        m_kAllObject.Add(30043, new Config_SkillAction_Object(new object[] { 30043, 2, 5000, 1, 2, 8, 1, 7, 7, 0, 3900, 950, null, null, null }));
        m_kAllObject.Add(30051, new Config_SkillAction_Object(new object[] { 30051, 1, 10000, 0, 1, 2, 2, 4, 0, 0, 0, 0, null, new List<int> { 30051 }, null }));
        m_kAllObject.Add(30052, new Config_SkillAction_Object(new object[] { 30052, 1, 10000, 0, 1, 2, 2, 4, 0, 0, 0, 0, null, new List<int> { 30052 }, null }));
        m_kAllObject.Add(30053, new Config_SkillAction_Object(new object[] { 30053, 1, 10000, 0, 1, 2, 2, 4, 0, 0, 0, 0, null, new List<int> { 30053 }, null }));
        m_kAllObject.Add(30061, new Config_SkillAction_Object(new object[] { 30061, 1, 10000, 0, 1, 2, 2, 4, 0, 0, 0, 0, null, new List<int> { 30061 }, null }));
        m_kAllObject.Add(30062, new Config_SkillAction_Object(new object[] { 30062, 1, 10000, 0, 1, 2, 2, 4, 0, 0, 0, 0, null, new List<int> { 30062 }, null }));
        m_kAllObject.Add(30063, new Config_SkillAction_Object(new object[] { 30063, 1, 10000, 0, 1, 2, 2, 4, 0, 0, 0, 0, null, new List<int> { 30063 }, null }));
        // Each list pairs the row's own ID with a second ID three higher, for example 30071 with
        // 30074. The second ID is not a key in this dictionary, so passing it to Get on this table
        // returns null.
        m_kAllObject.Add(30071, new Config_SkillAction_Object(new object[] { 30071, 2, 5000, 0, 2, 6, 2, 4, 2, 4800, 0, 0, null, new List<int> { 30071, 30074 }, null }));
        m_kAllObject.Add(30072, new Config_SkillAction_Object(new object[] { 30072, 2, 5000, 0, 2, 6, 2, 4, 2, 9500, 0, 0, null, new List<int> { 30072, 30075 }, null }));
        m_kAllObject.Add(30073, new Config_SkillAction_Object(new object[] { 30073, 2, 5000, 0, 2, 6, 2, 4, 2, 18500, 0, 0, null, new List<int> { 30073, 30076 }, null }));
        m_kAllObject.Add(40011, new Config_SkillAction_Object(new object[] { 40011, 2, 3000, 1, 2, 7, 2, 4, 1, 5300, 0, 0, null, new List<int> { 40011 }, null }));
        m_kAllObject.Add(40012, new Config_SkillAction_Object(new object[] { 40012, 2, 3000, 1, 2, 7, 2, 4, 1, 10600, 0, 0, null, new List<int> { 40012 }, null }));
        m_kAllObject.Add(40013, new Config_SkillAction_Object(new object[] { 40013, 2, 3000, 1, 2, 7, 2, 4, 1, 17000, 0, 0, null, new List<int> { 40013 }, null }));
        m_kAllObject.Add(40021, new Config_SkillAction_Object(new object[] { 40021, 2, 4000, 0, 2, 6, 2, 4, 1, 0, 6400, 0, null, new List<int> { 40021 }, null }));
        m_kAllObject.Add(40022, new Config_SkillAction_Object(new object[] { 40022, 2, 4000, 0, 2, 6, 2, 4, 1, 0, 12700, 0, null, new List<int> { 40022 }, null }));
        m_kAllObject.Add(40023, new Config_SkillAction_Object(new object[] { 40023, 2, 4000, 0, 2, 6, 2, 4, 1, 0, 20500, 0, null, new List<int> { 40023 }, null }));
        // The third element grows from 1800 to 3600 to 6500. All three rows carry {3} in the
        // thirteenth slot and the shared list {40031} in the fourteenth.
        m_kAllObject.Add(40031, new Config_SkillAction_Object(new object[] { 40031, 1, 1800, 0, 2, 7, 2, 7, 0, 0, 0, 0, new List<int> { 3 }, new List<int> { 40031 }, null }));
        m_kAllObject.Add(40032, new Config_SkillAction_Object(new object[] { 40032, 1, 3600, 0, 2, 7, 2, 7, 0, 0, 0, 0, new List<int> { 3 }, new List<int> { 40031 }, null }));
        m_kAllObject.Add(40033, new Config_SkillAction_Object(new object[] { 40033, 1, 6500, 0, 2, 7, 2, 7, 0, 0, 0, 0, new List<int> { 3 }, new List<int> { 40031 }, null }));
        // These lists hold four IDs, two of them six digits long (140041 and 140044 here). Neither
        // is added by this constructor, so looking them up here gives null.
        m_kAllObject.Add(40041, new Config_SkillAction_Object(new object[] { 40041, 1, 10000, 0, 1, 2, 0, 4, 0, 0, 0, 0, new List<int> { 1 }, new List<int> { 40041, 40042, 140041, 140044 }, null }));
        m_kAllObject.Add(40042, new Config_SkillAction_Object(new object[] { 40042, 1, 10000, 0, 1, 2, 0, 4, 0, 0, 0, 0, new List<int> { 1 }, new List<int> { 40041, 40043, 140042, 140045 }, null }));
        m_kAllObject.Add(40043, new Config_SkillAction_Object(new object[] { 40043, 1, 10000, 0, 1, 2, 0, 4, 0, 0, 0, 0, new List<int> { 1 }, new List<int> { 40041, 40044, 140043, 140046 }, null }));
        m_kAllObject.Add(40051, new Config_SkillAction_Object(new object[] { 40051, 2, 3500, 0, 2, 7, 2, 7, 0, 0, 0, 0, null, new List<int> { 40051, 40054 }, null }));
        m_kAllObject.Add(40052, new Config_SkillAction_Object(new object[] { 40052, 2, 3500, 0, 2, 7, 2, 7, 0, 0, 0, 0, null, new List<int> { 40052, 40055 }, null }));
        m_kAllObject.Add(40053, new Config_SkillAction_Object(new object[] { 40053, 2, 3500, 0, 2, 7, 2, 7, 0, 0, 0, 0, null, new List<int> { 40053, 40056 }, null }));
        // Like the 2001x group, these rows put the row's own ID in the fifteenth slot and leave
        // the fourteenth null, while the tenth element rises from 2700 to 9300 to 18500.
        m_kAllObject.Add(40061, new Config_SkillAction_Object(new object[] { 40061, 2, 4000, 1, 2, 7, 2, 7, 1, 2700, 0, 0, null, null, new List<int> { 40061 } }));
        m_kAllObject.Add(40062, new Config_SkillAction_Object(new object[] { 40062, 2, 4000, 1, 2, 7, 2, 7, 1, 9300, 0, 0, null, null, new List<int> { 40062 } }));
        m_kAllObject.Add(40063, new Config_SkillAction_Object(new object[] { 40063, 2, 4000, 1, 2, 7, 2, 7, 1, 18500, 0, 0, null, null, new List<int> { 40063 } }));
        // Every list in this group ends with the same 40074, and only its first ID follows the
        // row's own key.
        m_kAllObject.Add(40071, new Config_SkillAction_Object(new object[] { 40071, 2, 5000, 0, 1, 8, 2, 9, 0, 0, 0, 0, null, new List<int> { 40071, 40074 }, null }));
        m_kAllObject.Add(40072, new Config_SkillAction_Object(new object[] { 40072, 2, 5000, 0, 1, 8, 2, 9, 0, 0, 0, 0, null, new List<int> { 40072, 40074 }, null }));
        m_kAllObject.Add(40073, new Config_SkillAction_Object(new object[] { 40073, 2, 5000, 0, 1, 8, 2, 9, 0, 0, 0, 0, null, new List<int> { 40073, 40074 }, null }));
        m_kAllObject.Add(50011, new Config_SkillAction_Object(new object[] { 50011, 2, 3000, 0, 2, 6, 2, 4, 1, 4500, 0, 0, null, new List<int> { 50011 }, null }));
        m_kAllObject.Add(50012, new Config_SkillAction_Object(new object[] { 50012, 2, 3000, 0, 2, 6, 2, 4, 1, 9500, 0, 0, null, new List<int> { 50012 }, null }));
        m_kAllObject.Add(50013, new Config_SkillAction_Object(new object[] { 50013, 2, 3000, 0, 2, 6, 2, 4, 1, 16800, 0, 0, null, new List<int> { 50013 }, null }));
        // The tenth element here goes 8000, 17100, 28000, and the shared list {50021} again points
        // at the group's first row.
        m_kAllObject.Add(50021, new Config_SkillAction_Object(new object[] { 50021, 3, 3500, 0, 2, 2, 2, 4, 1, 8000, 0, 0, null, new List<int> { 50021 }, null }));
        m_kAllObject.Add(50022, new Config_SkillAction_Object(new object[] { 50022, 3, 3500, 0, 2, 2, 2, 4, 1, 17100, 0, 0, null, new List<int> { 50021 }, null }));
        m_kAllObject.Add(50023, new Config_SkillAction_Object(new object[] { 50023, 3, 3500, 0, 2, 2, 2, 4, 1, 28000, 0, 0, null, new List<int> { 50021 }, null }));
        m_kAllObject.Add(50031, new Config_SkillAction_Object(new object[] { 50031, 1, 10000, 0, 1, 2, 2, 4, 0, 0, 0, 0, null, new List<int> { 50031 }, null }));
        m_kAllObject.Add(50032, new Config_SkillAction_Object(new object[] { 50032, 1, 10000, 0, 1, 2, 2, 4, 0, 0, 0, 0, null, new List<int> { 50032 }, null }));
        m_kAllObject.Add(50033, new Config_SkillAction_Object(new object[] { 50033, 1, 10000, 0, 1, 2, 2, 4, 0, 0, 0, 0, null, new List<int> { 50033 }, null }));
        m_kAllObject.Add(50041, new Config_SkillAction_Object(new object[] { 50041, 3, 4000, 0, 2, 2, 2, 4, 1, 0, 9500, 0, null, null, null }));
        m_kAllObject.Add(50042, new Config_SkillAction_Object(new object[] { 50042, 3, 4000, 0, 2, 2, 2, 4, 1, 0, 19500, 0, null, null, null }));
        m_kAllObject.Add(50043, new Config_SkillAction_Object(new object[] { 50043, 3, 4000, 0, 2, 2, 2, 4, 1, 0, 35600, 0, null, null, null }));
        // Unlike most rows, these fill both list slots at once. The fourteenth slot is the shared
        // {50051}, and the fifteenth is the row's own ID, for example {50052} on the second row.
        m_kAllObject.Add(50051, new Config_SkillAction_Object(new object[] { 50051, 2, 3000, 0, 2, 7, 2, 7, 0, 0, 0, 0, null, new List<int> { 50051 }, new List<int> { 50051 } }));
        m_kAllObject.Add(50052, new Config_SkillAction_Object(new object[] { 50052, 2, 3000, 0, 2, 7, 2, 7, 0, 0, 0, 0, null, new List<int> { 50051 }, new List<int> { 50052 } }));
        m_kAllObject.Add(50053, new Config_SkillAction_Object(new object[] { 50053, 2, 3000, 0, 2, 7, 2, 7, 0, 0, 0, 0, null, new List<int> { 50051 }, new List<int> { 50053 } }));
        // In this group the thirteenth slot counts down from {3} to {2} to {1}, and the fifth
        // element is 0 on the first row but 1 on the next two, so these rows differ in more than
        // one place.
        m_kAllObject.Add(50061, new Config_SkillAction_Object(new object[] { 50061, 1, 10000, 0, 0, 2, 2, 4, 0, 0, 0, 0, new List<int> { 3 }, new List<int> { 50061, 50064 }, null }));
        m_kAllObject.Add(50062, new Config_SkillAction_Object(new object[] { 50062, 1, 10000, 0, 1, 2, 2, 4, 0, 0, 0, 0, new List<int> { 2 }, new List<int> { 50062, 50065 }, null }));
        m_kAllObject.Add(50063, new Config_SkillAction_Object(new object[] { 50063, 1, 10000, 0, 1, 2, 2, 4, 0, 0, 0, 0, new List<int> { 1 }, new List<int> { 50063, 50066 }, null }));
        m_kAllObject.Add(60011, new Config_SkillAction_Object(new object[] { 60011, 2, 4000, 0, 1, 7, 2, 7, 0, 0, 0, 0, null, new List<int> { 60011 }, null }));
        m_kAllObject.Add(60012, new Config_SkillAction_Object(new object[] { 60012, 2, 4000, 0, 1, 7, 2, 7, 0, 0, 0, 0, null, new List<int> { 60012 }, null }));
        m_kAllObject.Add(60013, new Config_SkillAction_Object(new object[] { 60013, 2, 4000, 0, 1, 7, 2, 7, 0, 0, 0, 0, null, new List<int> { 60013 }, null }));
        m_kAllObject.Add(60021, new Config_SkillAction_Object(new object[] { 60021, 2, 4000, 0, 2, 7, 2, 7, 1, 0, 4400, 0, null, new List<int> { 60021 }, null }));
        m_kAllObject.Add(60022, new Config_SkillAction_Object(new object[] { 60022, 2, 4000, 0, 2, 7, 2, 7, 1, 0, 8900, 0, null, new List<int> { 60021 }, null }));
        m_kAllObject.Add(60023, new Config_SkillAction_Object(new object[] { 60023, 2, 4000, 0, 2, 7, 2, 7, 1, 0, 17000, 0, null, new List<int> { 60021 }, null }));
        // Each list starts with the shared 60031 and then holds one ID that steps through 60032,
        // 60033 and 60034.
        m_kAllObject.Add(60031, new Config_SkillAction_Object(new object[] { 60031, 1, 10000, 0, 1, 6, 2, 4, 0, 0, 0, 0, null, new List<int> { 60031, 60032 }, null }));
        m_kAllObject.Add(60032, new Config_SkillAction_Object(new object[] { 60032, 1, 10000, 0, 1, 6, 2, 4, 0, 0, 0, 0, null, new List<int> { 60031, 60033 }, null }));
        m_kAllObject.Add(60033, new Config_SkillAction_Object(new object[] { 60033, 1, 10000, 0, 1, 6, 2, 4, 0, 0, 0, 0, null, new List<int> { 60031, 60034 }, null }));
        // The rows with seven-digit keys start here. These three are identical apart from their
        // keys, with 10000000 in both the tenth and eleventh elements.
        m_kAllObject.Add(1000011, new Config_SkillAction_Object(new object[] { 1000011, 1, 10000, 1, 2, 8, 2, 9, 1, 10000000, 10000000, 0, null, null, null }));
        m_kAllObject.Add(1000012, new Config_SkillAction_Object(new object[] { 1000012, 1, 10000, 1, 2, 8, 2, 9, 1, 10000000, 10000000, 0, null, null, null }));
        m_kAllObject.Add(1000013, new Config_SkillAction_Object(new object[] { 1000013, 1, 10000, 1, 2, 8, 2, 9, 1, 10000000, 10000000, 0, null, null, null }));
        m_kAllObject.Add(1020011, new Config_SkillAction_Object(new object[] { 1020011, 3, 5000, 0, 2, 3, 2, 7, 1, 0, 5100, 0, null, null, null }));
        m_kAllObject.Add(1020012, new Config_SkillAction_Object(new object[] { 1020012, 3, 5000, 0, 2, 3, 2, 7, 1, 0, 9900, 0, null, null, null }));
        m_kAllObject.Add(1020013, new Config_SkillAction_Object(new object[] { 1020013, 3, 5000, 0, 2, 3, 2, 7, 1, 0, 19800, 0, null, null, null }));
        // The third element is 10000 in every row of this group, while the eleventh rises from
        // 2000 to 4000 to 8200.
        m_kAllObject.Add(1040051, new Config_SkillAction_Object(new object[] { 1040051, 1, 10000, 0, 1, 1, 1, 1, 1, 0, 2000, 0, null, null, null }));
        m_kAllObject.Add(1040052, new Config_SkillAction_Object(new object[] { 1040052, 1, 10000, 0, 1, 1, 1, 1, 1, 0, 4000, 0, null, null, null }));
        m_kAllObject.Add(1040053, new Config_SkillAction_Object(new object[] { 1040053, 1, 10000, 0, 1, 1, 1, 1, 1, 0, 8200, 0, null, null, null }));
        // In this group the third and tenth elements rise together: 1200 with 4700, 2500 with
        // 9300, and 5000 with 18500.
        m_kAllObject.Add(1040061, new Config_SkillAction_Object(new object[] { 1040061, 1, 1200, 0, 2, 7, 2, 7, 1, 4700, 0, 0, null, null, null }));
        m_kAllObject.Add(1040062, new Config_SkillAction_Object(new object[] { 1040062, 1, 2500, 0, 2, 7, 2, 7, 1, 9300, 0, 0, null, null, null }));
        m_kAllObject.Add(1040063, new Config_SkillAction_Object(new object[] { 1040063, 1, 5000, 0, 2, 7, 2, 7, 1, 18500, 0, 0, null, null, null }));
        m_kAllObject.Add(1050051, new Config_SkillAction_Object(new object[] { 1050051, 2, 10000, 0, 1, 1, 2, 4, 1, 0, 7200, 0, null, null, null }));
        m_kAllObject.Add(1050052, new Config_SkillAction_Object(new object[] { 1050052, 2, 10000, 0, 1, 1, 2, 4, 1, 0, 14400, 0, null, null, null }));
        m_kAllObject.Add(1050053, new Config_SkillAction_Object(new object[] { 1050053, 2, 10000, 0, 1, 1, 2, 4, 1, 0, 28000, 0, null, null, null }));
        // The eight-digit keys use the same columns as 10011 to 10013 except the tenth element,
        // which is 800, 3000 and 6000 here instead of 1500, 3000 and 4800.
        m_kAllObject.Add(10000001, new Config_SkillAction_Object(new object[] { 10000001, 2, 3000, 0, 2, 7, 1, 4, 4, 800, 0, 0, null, null, null }));
        m_kAllObject.Add(10000002, new Config_SkillAction_Object(new object[] { 10000002, 2, 3000, 0, 2, 7, 1, 4, 4, 3000, 0, 0, null, null, null }));
        m_kAllObject.Add(10000003, new Config_SkillAction_Object(new object[] { 10000003, 2, 3000, 0, 2, 7, 1, 4, 4, 6000, 0, 0, null, null, null }));
    }

    /// <summary>
    /// Returns the row stored under kID, or null when that ID was never added. For example,
    /// Get(10012) returns the row built from the array that starts with 10012, while Get(10014)
    /// returns null because no such key is added. Callers should check for null before reading the
    /// result.
    /// </summary>
    public Config_SkillAction_Object Get(int kID)
    {
        // TryGetValue resets the out value on a miss anyway, so the initial null only satisfies
        // definite assignment.
        Config_SkillAction_Object kValue = null;
        // A single hash lookup both tests for the key and fetches the row, so a missing ID never
        // throws KeyNotFoundException the way the indexer would.
        if (!m_kAllObject.TryGetValue(kID, out kValue))
        {
            // A missing ID is reported by returning null rather than by throwing, so the cost of
            // handling it falls on the caller.
            return null;
        }
        // The stored object itself is returned, so changes a caller makes to it are seen by later
        // lookups of the same ID.
        return kValue;
    }
}
