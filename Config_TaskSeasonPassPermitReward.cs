/// <summary>
/// Builds an in-memory table of 200 rows keyed by integer and hands it out through one lazily
/// created shared instance. The constructor fills m_kAllObject with two blocks of 100 rows, keys 1
/// to 100 and 20001 to 20100, each row wrapping a five-value object array in a
/// Config_TaskSeasonPassPermitReward_Object. Instance runs that constructor on its first read and
/// returns the same object afterwards, so all rows exist before the first lookup. Get is the read
/// path: it looks a key up and returns the stored row, or null when the key is absent, without
/// throwing.
/// </summary>
public class Config_TaskSeasonPassPermitReward {
    /// <summary>
    /// Backing field for Instance. It stays null until the first read of Instance and then holds
    /// the table that the property keeps returning. Nothing in this class sets it back to null, so
    /// once built the table stays for the rest of the process.
    /// </summary>
    private static Config_TaskSeasonPassPermitReward m_kInstance;
    /// <summary>
    /// The ?? operator runs the constructor only while m_kInstance is still null, and it stores the
    /// new object in the same expression, so later reads skip construction and get the same table.
    /// The constructor is public, so code that calls new directly gets a separate table with its
    /// own dictionary, not the one returned here.
    /// </summary>
    public static Config_TaskSeasonPassPermitReward Instance { get { return m_kInstance ?? (m_kInstance = new Config_TaskSeasonPassPermitReward()); } }
    /// <summary>
    /// Maps each row key to its row object. readonly stops the field from being reassigned, but
    /// entries can still be added to or removed from the dictionary. Dictionary.Add throws
    /// ArgumentException on a repeated key, so a duplicated key below would end construction with
    /// that exception on the first read of Instance. A Dictionary does not guarantee enumeration
    /// order, so code that walks this map should not expect keys in the order they were added.
    /// </summary>
    public readonly System.Collections.Generic.Dictionary<int, Config_TaskSeasonPassPermitReward_Object> m_kAllObject = new System.Collections.Generic.Dictionary<int, Config_TaskSeasonPassPermitReward_Object>();
    /// <summary>
    /// Fills the table with a run of Add calls. No row reads another, so the order of these lines
    /// does not change the result. Each row passes an object array in a fixed order: the key again,
    /// an int, a bool, a first Dictionary&lt;int, int&gt; that is null on some rows, and a second
    /// Dictionary&lt;int, int&gt; that every row here fills. A new row should keep that order and
    /// those types so it matches the rest.
    /// </summary>
    public Config_TaskSeasonPassPermitReward() {
        // Key 1 traced: the first array element is 1, the same as the Add key; the int is 1000,
        // that is 1 × 1000; the bool is true; the first dictionary holds one pair, 101 → 15000;
        // and the second holds two, 103 → 550 and 101001 → 1. The Add key and the first array
        // element are written separately on every line, so editing one without the other puts them
        // out of step.
        m_kAllObject.Add(1, new Config_TaskSeasonPassPermitReward_Object(new object[] { 1, 1000, true, new System.Collections.Generic.Dictionary<int, int> { { 101, 15000 } }, new System.Collections.Generic.Dictionary<int, int> { { 103, 550 }, { 101001, 1 } } }));
        // From here the int rises by exactly 1000 per key, 2000 at key 2 up to 100000 at key 100,
        // so within this block it equals key × 1000. The largest value is far below int.MaxValue,
        // so none of these literals can overflow.
        m_kAllObject.Add(2, new Config_TaskSeasonPassPermitReward_Object(new object[] { 2, 2000, false, new System.Collections.Generic.Dictionary<int, int> { { 104, 100 } }, new System.Collections.Generic.Dictionary<int, int> { { 102, 150 } } }));
        // Key 3 shows a pairing seen on many rows: 101 in the first dictionary and 104 in the
        // second. Amounts differ by row, so 104 → 120 here is not the 104 → 100 of key 2. A reader
        // has to take each amount from its own row and cannot assume one amount per inner key.
        m_kAllObject.Add(3, new Config_TaskSeasonPassPermitReward_Object(new object[] { 3, 3000, false, new System.Collections.Generic.Dictionary<int, int> { { 101, 10000 } }, new System.Collections.Generic.Dictionary<int, int> { { 104, 120 } } }));
        // Every dictionary on these lines is a new instance made by a collection initializer, so
        // no two rows share a dictionary object, and changing one row's pairs at run time leaves
        // every other row as it was. A collection initializer also calls Add, so a repeated inner
        // key within one initializer would throw during construction, just like a repeated row
        // key.
        m_kAllObject.Add(4, new Config_TaskSeasonPassPermitReward_Object(new object[] { 4, 4000, false, new System.Collections.Generic.Dictionary<int, int> { { 103, 550 } }, new System.Collections.Generic.Dictionary<int, int> { { 101, 15000 } } }));
        // Key 5 is the first row after key 1 whose second dictionary holds two pairs, here 10001 →
        // 5 and 102 → 150. In this block two-pair second dictionaries occur at key 1, at each
        // multiple of 5 from 5 to 70, and then only at 80, 90 and 100. Keys 75, 85 and 95 hold a
        // single pair.
        m_kAllObject.Add(5, new Config_TaskSeasonPassPermitReward_Object(new object[] { 5, 5000, false, new System.Collections.Generic.Dictionary<int, int> { { 102, 120 } }, new System.Collections.Generic.Dictionary<int, int> { { 10001, 5 }, { 102, 150 } } }));
        // The first dictionary holds 10002 → 15. The same inner key takes other amounts on other
        // rows: 10002 → 5 at key 16 and 10002 → 10 at keys 90 and 100.
        m_kAllObject.Add(6, new Config_TaskSeasonPassPermitReward_Object(new object[] { 6, 6000, false, new System.Collections.Generic.Dictionary<int, int> { { 10002, 15 } }, new System.Collections.Generic.Dictionary<int, int> { { 101, 10000 } } }));
        // Keys 7 and 8 carry the same two pairs in swapped dictionaries. Key 7 has 101 → 10000
        // first and 102 → 80 second, and key 8 reverses them. Which dictionary holds a pair
        // changes from row to row, not only its amount.
        m_kAllObject.Add(7, new Config_TaskSeasonPassPermitReward_Object(new object[] { 7, 7000, false, new System.Collections.Generic.Dictionary<int, int> { { 101, 10000 } }, new System.Collections.Generic.Dictionary<int, int> { { 102, 80 } } }));
        m_kAllObject.Add(8, new Config_TaskSeasonPassPermitReward_Object(new object[] { 8, 8000, false, new System.Collections.Generic.Dictionary<int, int> { { 102, 80 } }, new System.Collections.Generic.Dictionary<int, int> { { 101, 10000 } } }));
        // Keys ending in 9 put 10001 in the first dictionary with amount 15 at key 9 and amount 10
        // at keys 19, 29, 39, 49, 59 and 69. From key 79 on, those rows switch to 102 in the first
        // dictionary instead.
        m_kAllObject.Add(9, new Config_TaskSeasonPassPermitReward_Object(new object[] { 9, 9000, false, new System.Collections.Generic.Dictionary<int, int> { { 10001, 15 } }, new System.Collections.Generic.Dictionary<int, int> { { 102, 80 } } }));
        // Key 10 is the second row whose bool is true. In this block the bool is true only at key
        // 1 and at each multiple of 10 from 10 to 100, eleven rows, and false on the other 89.
        // Both dictionaries here hold inner key 10002 with amount 5; they are separate
        // dictionaries, so the same inner key in each causes no clash.
        m_kAllObject.Add(10, new Config_TaskSeasonPassPermitReward_Object(new object[] { 10, 10000, true, new System.Collections.Generic.Dictionary<int, int> { { 10002, 5 } }, new System.Collections.Generic.Dictionary<int, int> { { 10002, 5 }, { 102, 150 } } }));
        m_kAllObject.Add(11, new Config_TaskSeasonPassPermitReward_Object(new object[] { 11, 11000, false, new System.Collections.Generic.Dictionary<int, int> { { 101, 10000 } }, new System.Collections.Generic.Dictionary<int, int> { { 103, 550 } } }));
        // Inner key 104 takes amount 80 on this row. Across the block its amount runs 100 at key
        // 2, 120 at key 3, 80 on keys 12, 13, 22, 23, 32 and 33, 100 on keys 42 and 43, and 120 on
        // keys 52, 53, 62 and 63, and it does not appear after key 63.
        m_kAllObject.Add(12, new Config_TaskSeasonPassPermitReward_Object(new object[] { 12, 12000, false, new System.Collections.Generic.Dictionary<int, int> { { 104, 80 } }, new System.Collections.Generic.Dictionary<int, int> { { 102, 80 } } }));
        m_kAllObject.Add(13, new Config_TaskSeasonPassPermitReward_Object(new object[] { 13, 13000, false, new System.Collections.Generic.Dictionary<int, int> { { 101, 10000 } }, new System.Collections.Generic.Dictionary<int, int> { { 104, 80 } } }));
        // Inner key 103 takes amount 550 on every row where it appears, in either dictionary, and
        // it last appears at key 64. A change to that amount has to be made on each such row and
        // its copy in the 20000 block.
        m_kAllObject.Add(14, new Config_TaskSeasonPassPermitReward_Object(new object[] { 14, 14000, false, new System.Collections.Generic.Dictionary<int, int> { { 103, 550 } }, new System.Collections.Generic.Dictionary<int, int> { { 101, 10000 } } }));
        m_kAllObject.Add(15, new Config_TaskSeasonPassPermitReward_Object(new object[] { 15, 15000, false, new System.Collections.Generic.Dictionary<int, int> { { 102, 80 } }, new System.Collections.Generic.Dictionary<int, int> { { 10001, 5 }, { 102, 150 } } }));
        m_kAllObject.Add(16, new Config_TaskSeasonPassPermitReward_Object(new object[] { 16, 16000, false, new System.Collections.Generic.Dictionary<int, int> { { 10002, 5 } }, new System.Collections.Generic.Dictionary<int, int> { { 101, 10000 } } }));
        m_kAllObject.Add(17, new Config_TaskSeasonPassPermitReward_Object(new object[] { 17, 17000, false, new System.Collections.Generic.Dictionary<int, int> { { 101, 10000 } }, new System.Collections.Generic.Dictionary<int, int> { { 102, 80 } } }));
        m_kAllObject.Add(18, new Config_TaskSeasonPassPermitReward_Object(new object[] { 18, 18000, false, new System.Collections.Generic.Dictionary<int, int> { { 102, 80 } }, new System.Collections.Generic.Dictionary<int, int> { { 101, 10000 } } }));
        m_kAllObject.Add(19, new Config_TaskSeasonPassPermitReward_Object(new object[] { 19, 19000, false, new System.Collections.Generic.Dictionary<int, int> { { 10001, 10 } }, new System.Collections.Generic.Dictionary<int, int> { { 102, 80 } } }));
        // Key 20, a multiple of 10, has the bool set. Its second dictionary pairs 10002 → 5 with
        // 10001 → 5, the same pairing found at keys 50 and 70. Keys 10, 40, 80, 90 and 100 pair
        // 10002 → 5 with 102 → 150 instead.
        m_kAllObject.Add(20, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20, 20000, true, new System.Collections.Generic.Dictionary<int, int> { { 10002, 5 } }, new System.Collections.Generic.Dictionary<int, int> { { 10002, 5 }, { 10001, 5 } } }));
        // The first-dictionary amount for inner key 101 steps up in bands. It is 10000 on keys 3
        // to 17, 12000 here and on keys 23 to 37, 15000 on keys 41 to 57, 18000 on keys 61 to 77,
        // and 20000 on keys 83 to 97. Key 1, with 15000, falls outside this banding.
        m_kAllObject.Add(21, new Config_TaskSeasonPassPermitReward_Object(new object[] { 21, 21000, false, new System.Collections.Generic.Dictionary<int, int> { { 101, 12000 } }, new System.Collections.Generic.Dictionary<int, int> { { 103, 550 } } }));
        m_kAllObject.Add(22, new Config_TaskSeasonPassPermitReward_Object(new object[] { 22, 22000, false, new System.Collections.Generic.Dictionary<int, int> { { 104, 80 } }, new System.Collections.Generic.Dictionary<int, int> { { 102, 80 } } }));
        m_kAllObject.Add(23, new Config_TaskSeasonPassPermitReward_Object(new object[] { 23, 23000, false, new System.Collections.Generic.Dictionary<int, int> { { 101, 12000 } }, new System.Collections.Generic.Dictionary<int, int> { { 104, 80 } } }));
        m_kAllObject.Add(24, new Config_TaskSeasonPassPermitReward_Object(new object[] { 24, 24000, false, new System.Collections.Generic.Dictionary<int, int> { { 103, 550 } }, new System.Collections.Generic.Dictionary<int, int> { { 101, 10000 } } }));
        m_kAllObject.Add(25, new Config_TaskSeasonPassPermitReward_Object(new object[] { 25, 25000, false, new System.Collections.Generic.Dictionary<int, int> { { 102, 80 } }, new System.Collections.Generic.Dictionary<int, int> { { 10001, 5 }, { 102, 150 } } }));
        m_kAllObject.Add(26, new Config_TaskSeasonPassPermitReward_Object(new object[] { 26, 26000, false, new System.Collections.Generic.Dictionary<int, int> { { 10002, 5 } }, new System.Collections.Generic.Dictionary<int, int> { { 101, 10000 } } }));
        m_kAllObject.Add(27, new Config_TaskSeasonPassPermitReward_Object(new object[] { 27, 27000, false, new System.Collections.Generic.Dictionary<int, int> { { 101, 12000 } }, new System.Collections.Generic.Dictionary<int, int> { { 102, 100 } } }));
        m_kAllObject.Add(28, new Config_TaskSeasonPassPermitReward_Object(new object[] { 28, 28000, false, new System.Collections.Generic.Dictionary<int, int> { { 102, 80 } }, new System.Collections.Generic.Dictionary<int, int> { { 101, 12000 } } }));
        m_kAllObject.Add(29, new Config_TaskSeasonPassPermitReward_Object(new object[] { 29, 29000, false, new System.Collections.Generic.Dictionary<int, int> { { 10001, 10 } }, new System.Collections.Generic.Dictionary<int, int> { { 102, 100 } } }));
        // Key 30's second dictionary ends with a six-digit inner key, 201001 → 1. In this block
        // six-digit inner keys appear only on keys 1, 30 and 60, each with amount 1 and each in
        // the second dictionary, alongside a second pair.
        m_kAllObject.Add(30, new Config_TaskSeasonPassPermitReward_Object(new object[] { 30, 30000, true, new System.Collections.Generic.Dictionary<int, int> { { 10002, 5 } }, new System.Collections.Generic.Dictionary<int, int> { { 10002, 5 }, { 201001, 1 } } }));
        m_kAllObject.Add(31, new Config_TaskSeasonPassPermitReward_Object(new object[] { 31, 31000, false, new System.Collections.Generic.Dictionary<int, int> { { 101, 12000 } }, new System.Collections.Generic.Dictionary<int, int> { { 103, 550 } } }));
        m_kAllObject.Add(32, new Config_TaskSeasonPassPermitReward_Object(new object[] { 32, 32000, false, new System.Collections.Generic.Dictionary<int, int> { { 104, 80 } }, new System.Collections.Generic.Dictionary<int, int> { { 102, 100 } } }));
        m_kAllObject.Add(33, new Config_TaskSeasonPassPermitReward_Object(new object[] { 33, 33000, false, new System.Collections.Generic.Dictionary<int, int> { { 101, 12000 } }, new System.Collections.Generic.Dictionary<int, int> { { 104, 80 } } }));
        m_kAllObject.Add(34, new Config_TaskSeasonPassPermitReward_Object(new object[] { 34, 34000, false, new System.Collections.Generic.Dictionary<int, int> { { 103, 550 } }, new System.Collections.Generic.Dictionary<int, int> { { 101, 12000 } } }));
        m_kAllObject.Add(35, new Config_TaskSeasonPassPermitReward_Object(new object[] { 35, 35000, false, new System.Collections.Generic.Dictionary<int, int> { { 102, 100 } }, new System.Collections.Generic.Dictionary<int, int> { { 10001, 5 }, { 102, 150 } } }));
        m_kAllObject.Add(36, new Config_TaskSeasonPassPermitReward_Object(new object[] { 36, 36000, false, new System.Collections.Generic.Dictionary<int, int> { { 10002, 5 } }, new System.Collections.Generic.Dictionary<int, int> { { 101, 12000 } } }));
        m_kAllObject.Add(37, new Config_TaskSeasonPassPermitReward_Object(new object[] { 37, 37000, false, new System.Collections.Generic.Dictionary<int, int> { { 101, 12000 } }, new System.Collections.Generic.Dictionary<int, int> { { 102, 100 } } }));
        m_kAllObject.Add(38, new Config_TaskSeasonPassPermitReward_Object(new object[] { 38, 38000, false, new System.Collections.Generic.Dictionary<int, int> { { 102, 100 } }, new System.Collections.Generic.Dictionary<int, int> { { 101, 12000 } } }));
        m_kAllObject.Add(39, new Config_TaskSeasonPassPermitReward_Object(new object[] { 39, 39000, false, new System.Collections.Generic.Dictionary<int, int> { { 10001, 10 } }, new System.Collections.Generic.Dictionary<int, int> { { 102, 120 } } }));
        // Key 40 holds the same values as key 10 except for the key and the int, 40 and 40000.
        // Rows with the bool set at 10, 40, 80, 90 and 100 all end their second dictionary with
        // 102 → 150.
        m_kAllObject.Add(40, new Config_TaskSeasonPassPermitReward_Object(new object[] { 40, 40000, true, new System.Collections.Generic.Dictionary<int, int> { { 10002, 5 } }, new System.Collections.Generic.Dictionary<int, int> { { 10002, 5 }, { 102, 150 } } }));
        m_kAllObject.Add(41, new Config_TaskSeasonPassPermitReward_Object(new object[] { 41, 41000, false, new System.Collections.Generic.Dictionary<int, int> { { 101, 15000 } }, new System.Collections.Generic.Dictionary<int, int> { { 103, 550 } } }));
        m_kAllObject.Add(42, new Config_TaskSeasonPassPermitReward_Object(new object[] { 42, 42000, false, new System.Collections.Generic.Dictionary<int, int> { { 104, 100 } }, new System.Collections.Generic.Dictionary<int, int> { { 102, 120 } } }));
        m_kAllObject.Add(43, new Config_TaskSeasonPassPermitReward_Object(new object[] { 43, 43000, false, new System.Collections.Generic.Dictionary<int, int> { { 101, 15000 } }, new System.Collections.Generic.Dictionary<int, int> { { 104, 100 } } }));
        m_kAllObject.Add(44, new Config_TaskSeasonPassPermitReward_Object(new object[] { 44, 44000, false, new System.Collections.Generic.Dictionary<int, int> { { 103, 550 } }, new System.Collections.Generic.Dictionary<int, int> { { 101, 12000 } } }));
        m_kAllObject.Add(45, new Config_TaskSeasonPassPermitReward_Object(new object[] { 45, 45000, false, new System.Collections.Generic.Dictionary<int, int> { { 102, 100 } }, new System.Collections.Generic.Dictionary<int, int> { { 10001, 5 }, { 102, 150 } } }));
        m_kAllObject.Add(46, new Config_TaskSeasonPassPermitReward_Object(new object[] { 46, 46000, false, new System.Collections.Generic.Dictionary<int, int> { { 10002, 5 } }, new System.Collections.Generic.Dictionary<int, int> { { 101, 12000 } } }));
        m_kAllObject.Add(47, new Config_TaskSeasonPassPermitReward_Object(new object[] { 47, 47000, false, new System.Collections.Generic.Dictionary<int, int> { { 101, 15000 } }, new System.Collections.Generic.Dictionary<int, int> { { 102, 120 } } }));
        m_kAllObject.Add(48, new Config_TaskSeasonPassPermitReward_Object(new object[] { 48, 48000, false, new System.Collections.Generic.Dictionary<int, int> { { 102, 100 } }, new System.Collections.Generic.Dictionary<int, int> { { 101, 12000 } } }));
        m_kAllObject.Add(49, new Config_TaskSeasonPassPermitReward_Object(new object[] { 49, 49000, false, new System.Collections.Generic.Dictionary<int, int> { { 10001, 10 } }, new System.Collections.Generic.Dictionary<int, int> { { 102, 120 } } }));
        // Key 50, with the bool set, keeps 10002 → 5 as its first dictionary. That first
        // dictionary is shared by each multiple of 10 from 10 to 70; key 80 uses 10001 → 15, and
        // keys 90 and 100 raise 10002 to 10.
        m_kAllObject.Add(50, new Config_TaskSeasonPassPermitReward_Object(new object[] { 50, 50000, true, new System.Collections.Generic.Dictionary<int, int> { { 10002, 5 } }, new System.Collections.Generic.Dictionary<int, int> { { 10002, 5 }, { 10001, 5 } } }));
        m_kAllObject.Add(51, new Config_TaskSeasonPassPermitReward_Object(new object[] { 51, 51000, false, new System.Collections.Generic.Dictionary<int, int> { { 101, 15000 } }, new System.Collections.Generic.Dictionary<int, int> { { 103, 550 } } }));
        m_kAllObject.Add(52, new Config_TaskSeasonPassPermitReward_Object(new object[] { 52, 52000, false, new System.Collections.Generic.Dictionary<int, int> { { 104, 120 } }, new System.Collections.Generic.Dictionary<int, int> { { 102, 120 } } }));
        m_kAllObject.Add(53, new Config_TaskSeasonPassPermitReward_Object(new object[] { 53, 53000, false, new System.Collections.Generic.Dictionary<int, int> { { 101, 15000 } }, new System.Collections.Generic.Dictionary<int, int> { { 104, 120 } } }));
        m_kAllObject.Add(54, new Config_TaskSeasonPassPermitReward_Object(new object[] { 54, 54000, false, new System.Collections.Generic.Dictionary<int, int> { { 103, 550 } }, new System.Collections.Generic.Dictionary<int, int> { { 101, 15000 } } }));
        m_kAllObject.Add(55, new Config_TaskSeasonPassPermitReward_Object(new object[] { 55, 55000, false, new System.Collections.Generic.Dictionary<int, int> { { 102, 100 } }, new System.Collections.Generic.Dictionary<int, int> { { 10001, 5 }, { 102, 150 } } }));
        m_kAllObject.Add(56, new Config_TaskSeasonPassPermitReward_Object(new object[] { 56, 56000, false, new System.Collections.Generic.Dictionary<int, int> { { 10002, 5 } }, new System.Collections.Generic.Dictionary<int, int> { { 101, 15000 } } }));
        m_kAllObject.Add(57, new Config_TaskSeasonPassPermitReward_Object(new object[] { 57, 57000, false, new System.Collections.Generic.Dictionary<int, int> { { 101, 15000 } }, new System.Collections.Generic.Dictionary<int, int> { { 102, 120 } } }));
        m_kAllObject.Add(58, new Config_TaskSeasonPassPermitReward_Object(new object[] { 58, 58000, false, new System.Collections.Generic.Dictionary<int, int> { { 102, 120 } }, new System.Collections.Generic.Dictionary<int, int> { { 101, 15000 } } }));
        m_kAllObject.Add(59, new Config_TaskSeasonPassPermitReward_Object(new object[] { 59, 59000, false, new System.Collections.Generic.Dictionary<int, int> { { 10001, 10 } }, new System.Collections.Generic.Dictionary<int, int> { { 102, 150 } } }));
        // Key 60's second dictionary holds 101002 → 1 next to 10002 → 5. This is the third and
        // last six-digit inner key in the block.
        m_kAllObject.Add(60, new Config_TaskSeasonPassPermitReward_Object(new object[] { 60, 60000, true, new System.Collections.Generic.Dictionary<int, int> { { 10002, 5 } }, new System.Collections.Generic.Dictionary<int, int> { { 10002, 5 }, { 101002, 1 } } }));
        m_kAllObject.Add(61, new Config_TaskSeasonPassPermitReward_Object(new object[] { 61, 61000, false, new System.Collections.Generic.Dictionary<int, int> { { 101, 18000 } }, new System.Collections.Generic.Dictionary<int, int> { { 103, 550 } } }));
        m_kAllObject.Add(62, new Config_TaskSeasonPassPermitReward_Object(new object[] { 62, 62000, false, new System.Collections.Generic.Dictionary<int, int> { { 104, 120 } }, new System.Collections.Generic.Dictionary<int, int> { { 102, 150 } } }));
        m_kAllObject.Add(63, new Config_TaskSeasonPassPermitReward_Object(new object[] { 63, 63000, false, new System.Collections.Generic.Dictionary<int, int> { { 101, 18000 } }, new System.Collections.Generic.Dictionary<int, int> { { 104, 120 } } }));
        m_kAllObject.Add(64, new Config_TaskSeasonPassPermitReward_Object(new object[] { 64, 64000, false, new System.Collections.Generic.Dictionary<int, int> { { 103, 550 } }, new System.Collections.Generic.Dictionary<int, int> { { 101, 15000 } } }));
        m_kAllObject.Add(65, new Config_TaskSeasonPassPermitReward_Object(new object[] { 65, 65000, false, new System.Collections.Generic.Dictionary<int, int> { { 102, 120 } }, new System.Collections.Generic.Dictionary<int, int> { { 10001, 5 }, { 102, 150 } } }));
        m_kAllObject.Add(66, new Config_TaskSeasonPassPermitReward_Object(new object[] { 66, 66000, false, new System.Collections.Generic.Dictionary<int, int> { { 10002, 5 } }, new System.Collections.Generic.Dictionary<int, int> { { 101, 15000 } } }));
        m_kAllObject.Add(67, new Config_TaskSeasonPassPermitReward_Object(new object[] { 67, 67000, false, new System.Collections.Generic.Dictionary<int, int> { { 101, 18000 } }, new System.Collections.Generic.Dictionary<int, int> { { 102, 150 } } }));
        m_kAllObject.Add(68, new Config_TaskSeasonPassPermitReward_Object(new object[] { 68, 68000, false, new System.Collections.Generic.Dictionary<int, int> { { 102, 120 } }, new System.Collections.Generic.Dictionary<int, int> { { 101, 15000 } } }));
        m_kAllObject.Add(69, new Config_TaskSeasonPassPermitReward_Object(new object[] { 69, 69000, false, new System.Collections.Generic.Dictionary<int, int> { { 10001, 10 } }, new System.Collections.Generic.Dictionary<int, int> { { 102, 150 } } }));
        // Key 70 is the last row where every multiple of 5 has a two-pair second dictionary. From
        // key 71 the rows change shape: single-pair second dictionaries and null first
        // dictionaries follow.
        m_kAllObject.Add(70, new Config_TaskSeasonPassPermitReward_Object(new object[] { 70, 70000, true, new System.Collections.Generic.Dictionary<int, int> { { 10002, 5 } }, new System.Collections.Generic.Dictionary<int, int> { { 10002, 5 }, { 10001, 5 } } }));
        // Key 71 is the first row with a null first dictionary. Null appears there on keys 71, 72,
        // 74, 76, 78, 81, 82, 84, 86, 88, 91, 92, 94, 96 and 98, fifteen rows, and on the matching
        // keys of the 20000 block. A null is not an empty dictionary: reading Count from it or
        // iterating it throws NullReferenceException.
        m_kAllObject.Add(71, new Config_TaskSeasonPassPermitReward_Object(new object[] { 71, 71000, false, null, new System.Collections.Generic.Dictionary<int, int> { { 101, 15000 } } }));
        m_kAllObject.Add(72, new Config_TaskSeasonPassPermitReward_Object(new object[] { 72, 72000, false, null, new System.Collections.Generic.Dictionary<int, int> { { 10001, 5 } } }));
        // Key 73 has two dictionaries with equal contents, 101 → 18000 each, yet they are two
        // distinct objects, so equal contents do not make them the same reference. Keys 75 and 77
        // follow the same pattern, and so do 87, 93, 95 and 97 with 20000.
        m_kAllObject.Add(73, new Config_TaskSeasonPassPermitReward_Object(new object[] { 73, 73000, false, new System.Collections.Generic.Dictionary<int, int> { { 101, 18000 } }, new System.Collections.Generic.Dictionary<int, int> { { 101, 18000 } } }));
        m_kAllObject.Add(74, new Config_TaskSeasonPassPermitReward_Object(new object[] { 74, 74000, false, null, new System.Collections.Generic.Dictionary<int, int> { { 10002, 5 } } }));
        m_kAllObject.Add(75, new Config_TaskSeasonPassPermitReward_Object(new object[] { 75, 75000, false, new System.Collections.Generic.Dictionary<int, int> { { 101, 18000 } }, new System.Collections.Generic.Dictionary<int, int> { { 101, 18000 } } }));
        m_kAllObject.Add(76, new Config_TaskSeasonPassPermitReward_Object(new object[] { 76, 76000, false, null, new System.Collections.Generic.Dictionary<int, int> { { 10001, 5 } } }));
        m_kAllObject.Add(77, new Config_TaskSeasonPassPermitReward_Object(new object[] { 77, 77000, false, new System.Collections.Generic.Dictionary<int, int> { { 101, 18000 } }, new System.Collections.Generic.Dictionary<int, int> { { 101, 18000 } } }));
        m_kAllObject.Add(78, new Config_TaskSeasonPassPermitReward_Object(new object[] { 78, 78000, false, null, new System.Collections.Generic.Dictionary<int, int> { { 101, 18000 } } }));
        // Key 79 is the first of three keys ending in 9, 79, 89 and 99, that put 102 in the first
        // dictionary and 10002 → 5 in the second. Its 102 amount is 120; keys 89 and 99 use 150.
        m_kAllObject.Add(79, new Config_TaskSeasonPassPermitReward_Object(new object[] { 79, 79000, false, new System.Collections.Generic.Dictionary<int, int> { { 102, 120 } }, new System.Collections.Generic.Dictionary<int, int> { { 10002, 5 } } }));
        // Key 80 has the bool set but breaks the first-dictionary pattern of the other multiples
        // of 10: it uses 10001 → 15 rather than 10002.
        m_kAllObject.Add(80, new Config_TaskSeasonPassPermitReward_Object(new object[] { 80, 80000, true, new System.Collections.Generic.Dictionary<int, int> { { 10001, 15 } }, new System.Collections.Generic.Dictionary<int, int> { { 10002, 5 }, { 102, 150 } } }));
        m_kAllObject.Add(81, new Config_TaskSeasonPassPermitReward_Object(new object[] { 81, 81000, false, null, new System.Collections.Generic.Dictionary<int, int> { { 101, 18000 } } }));
        m_kAllObject.Add(82, new Config_TaskSeasonPassPermitReward_Object(new object[] { 82, 82000, false, null, new System.Collections.Generic.Dictionary<int, int> { { 10001, 5 } } }));
        // Key 83 holds inner key 101 in both dictionaries with different amounts, 20000 in the
        // first and 18000 in the second. Key 85 repeats this, and from key 87 on both amounts are
        // 20000.
        m_kAllObject.Add(83, new Config_TaskSeasonPassPermitReward_Object(new object[] { 83, 83000, false, new System.Collections.Generic.Dictionary<int, int> { { 101, 20000 } }, new System.Collections.Generic.Dictionary<int, int> { { 101, 18000 } } }));
        m_kAllObject.Add(84, new Config_TaskSeasonPassPermitReward_Object(new object[] { 84, 84000, false, null, new System.Collections.Generic.Dictionary<int, int> { { 10002, 5 } } }));
        m_kAllObject.Add(85, new Config_TaskSeasonPassPermitReward_Object(new object[] { 85, 85000, false, new System.Collections.Generic.Dictionary<int, int> { { 101, 20000 } }, new System.Collections.Generic.Dictionary<int, int> { { 101, 18000 } } }));
        m_kAllObject.Add(86, new Config_TaskSeasonPassPermitReward_Object(new object[] { 86, 86000, false, null, new System.Collections.Generic.Dictionary<int, int> { { 10001, 5 } } }));
        m_kAllObject.Add(87, new Config_TaskSeasonPassPermitReward_Object(new object[] { 87, 87000, false, new System.Collections.Generic.Dictionary<int, int> { { 101, 20000 } }, new System.Collections.Generic.Dictionary<int, int> { { 101, 20000 } } }));
        m_kAllObject.Add(88, new Config_TaskSeasonPassPermitReward_Object(new object[] { 88, 88000, false, null, new System.Collections.Generic.Dictionary<int, int> { { 101, 20000 } } }));
        m_kAllObject.Add(89, new Config_TaskSeasonPassPermitReward_Object(new object[] { 89, 89000, false, new System.Collections.Generic.Dictionary<int, int> { { 102, 150 } }, new System.Collections.Generic.Dictionary<int, int> { { 10002, 5 } } }));
        // Keys 90 and 100 raise the first dictionary's 10002 amount to 10. The second dictionary
        // stays at 10002 → 5 with 102 → 150, as on key 40.
        m_kAllObject.Add(90, new Config_TaskSeasonPassPermitReward_Object(new object[] { 90, 90000, true, new System.Collections.Generic.Dictionary<int, int> { { 10002, 10 } }, new System.Collections.Generic.Dictionary<int, int> { { 10002, 5 }, { 102, 150 } } }));
        m_kAllObject.Add(91, new Config_TaskSeasonPassPermitReward_Object(new object[] { 91, 91000, false, null, new System.Collections.Generic.Dictionary<int, int> { { 101, 20000 } } }));
        m_kAllObject.Add(92, new Config_TaskSeasonPassPermitReward_Object(new object[] { 92, 92000, false, null, new System.Collections.Generic.Dictionary<int, int> { { 10001, 5 } } }));
        m_kAllObject.Add(93, new Config_TaskSeasonPassPermitReward_Object(new object[] { 93, 93000, false, new System.Collections.Generic.Dictionary<int, int> { { 101, 20000 } }, new System.Collections.Generic.Dictionary<int, int> { { 101, 20000 } } }));
        m_kAllObject.Add(94, new Config_TaskSeasonPassPermitReward_Object(new object[] { 94, 94000, false, null, new System.Collections.Generic.Dictionary<int, int> { { 10002, 5 } } }));
        m_kAllObject.Add(95, new Config_TaskSeasonPassPermitReward_Object(new object[] { 95, 95000, false, new System.Collections.Generic.Dictionary<int, int> { { 101, 20000 } }, new System.Collections.Generic.Dictionary<int, int> { { 101, 20000 } } }));
        m_kAllObject.Add(96, new Config_TaskSeasonPassPermitReward_Object(new object[] { 96, 96000, false, null, new System.Collections.Generic.Dictionary<int, int> { { 10001, 5 } } }));
        m_kAllObject.Add(97, new Config_TaskSeasonPassPermitReward_Object(new object[] { 97, 97000, false, new System.Collections.Generic.Dictionary<int, int> { { 101, 20000 } }, new System.Collections.Generic.Dictionary<int, int> { { 101, 20000 } } }));
        m_kAllObject.Add(98, new Config_TaskSeasonPassPermitReward_Object(new object[] { 98, 98000, false, null, new System.Collections.Generic.Dictionary<int, int> { { 101, 20000 } } }));
        m_kAllObject.Add(99, new Config_TaskSeasonPassPermitReward_Object(new object[] { 99, 99000, false, new System.Collections.Generic.Dictionary<int, int> { { 102, 150 } }, new System.Collections.Generic.Dictionary<int, int> { { 10002, 5 } } }));
        // Key 100 is the last row of the first block, with int 100000. The next Add jumps to
        // 20001, so keys 101 through 20000 are absent, and Get(101) or Get(20000) returns null.
        m_kAllObject.Add(100, new Config_TaskSeasonPassPermitReward_Object(new object[] { 100, 100000, true, new System.Collections.Generic.Dictionary<int, int> { { 10002, 10 } }, new System.Collections.Generic.Dictionary<int, int> { { 10002, 5 }, { 102, 150 } } }));
        // Starts the second block of 100 rows. Each row carries the same int, bool and dictionary
        // contents as the row whose key is 20000 lower; for example, 20001 matches key 1,
        // including the true bool and 101001 → 1. The int restarts at 1000, so here it is (key −
        // 20000) × 1000: key 20045 gives 45000. Every int from 1000 to 100000 therefore belongs to
        // two keys, and the int alone does not pick out a row.
        m_kAllObject.Add(20001, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20001, 1000, true, new System.Collections.Generic.Dictionary<int, int> { { 101, 15000 } }, new System.Collections.Generic.Dictionary<int, int> { { 103, 550 }, { 101001, 1 } } }));
        m_kAllObject.Add(20002, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20002, 2000, false, new System.Collections.Generic.Dictionary<int, int> { { 104, 100 } }, new System.Collections.Generic.Dictionary<int, int> { { 102, 150 } } }));
        m_kAllObject.Add(20003, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20003, 3000, false, new System.Collections.Generic.Dictionary<int, int> { { 101, 10000 } }, new System.Collections.Generic.Dictionary<int, int> { { 104, 120 } } }));
        m_kAllObject.Add(20004, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20004, 4000, false, new System.Collections.Generic.Dictionary<int, int> { { 103, 550 } }, new System.Collections.Generic.Dictionary<int, int> { { 101, 15000 } } }));
        m_kAllObject.Add(20005, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20005, 5000, false, new System.Collections.Generic.Dictionary<int, int> { { 102, 120 } }, new System.Collections.Generic.Dictionary<int, int> { { 10001, 5 }, { 102, 150 } } }));
        m_kAllObject.Add(20006, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20006, 6000, false, new System.Collections.Generic.Dictionary<int, int> { { 10002, 15 } }, new System.Collections.Generic.Dictionary<int, int> { { 101, 10000 } } }));
        m_kAllObject.Add(20007, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20007, 7000, false, new System.Collections.Generic.Dictionary<int, int> { { 101, 10000 } }, new System.Collections.Generic.Dictionary<int, int> { { 102, 80 } } }));
        m_kAllObject.Add(20008, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20008, 8000, false, new System.Collections.Generic.Dictionary<int, int> { { 102, 80 } }, new System.Collections.Generic.Dictionary<int, int> { { 101, 10000 } } }));
        m_kAllObject.Add(20009, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20009, 9000, false, new System.Collections.Generic.Dictionary<int, int> { { 10001, 15 } }, new System.Collections.Generic.Dictionary<int, int> { { 102, 80 } } }));
        // Key 20010 has the bool set, as key 10 does. In this block the bool is true on 20001 and
        // on 20010, 20020 and so on up to 20100, eleven rows, matching the first block row for
        // row.
        m_kAllObject.Add(20010, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20010, 10000, true, new System.Collections.Generic.Dictionary<int, int> { { 10002, 5 } }, new System.Collections.Generic.Dictionary<int, int> { { 10002, 5 }, { 102, 150 } } }));
        m_kAllObject.Add(20011, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20011, 11000, false, new System.Collections.Generic.Dictionary<int, int> { { 101, 10000 } }, new System.Collections.Generic.Dictionary<int, int> { { 103, 550 } } }));
        m_kAllObject.Add(20012, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20012, 12000, false, new System.Collections.Generic.Dictionary<int, int> { { 104, 80 } }, new System.Collections.Generic.Dictionary<int, int> { { 102, 80 } } }));
        m_kAllObject.Add(20013, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20013, 13000, false, new System.Collections.Generic.Dictionary<int, int> { { 101, 10000 } }, new System.Collections.Generic.Dictionary<int, int> { { 104, 80 } } }));
        m_kAllObject.Add(20014, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20014, 14000, false, new System.Collections.Generic.Dictionary<int, int> { { 103, 550 } }, new System.Collections.Generic.Dictionary<int, int> { { 101, 10000 } } }));
        m_kAllObject.Add(20015, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20015, 15000, false, new System.Collections.Generic.Dictionary<int, int> { { 102, 80 } }, new System.Collections.Generic.Dictionary<int, int> { { 10001, 5 }, { 102, 150 } } }));
        m_kAllObject.Add(20016, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20016, 16000, false, new System.Collections.Generic.Dictionary<int, int> { { 10002, 5 } }, new System.Collections.Generic.Dictionary<int, int> { { 101, 10000 } } }));
        m_kAllObject.Add(20017, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20017, 17000, false, new System.Collections.Generic.Dictionary<int, int> { { 101, 10000 } }, new System.Collections.Generic.Dictionary<int, int> { { 102, 80 } } }));
        m_kAllObject.Add(20018, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20018, 18000, false, new System.Collections.Generic.Dictionary<int, int> { { 102, 80 } }, new System.Collections.Generic.Dictionary<int, int> { { 101, 10000 } } }));
        m_kAllObject.Add(20019, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20019, 19000, false, new System.Collections.Generic.Dictionary<int, int> { { 10001, 10 } }, new System.Collections.Generic.Dictionary<int, int> { { 102, 80 } } }));
        m_kAllObject.Add(20020, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20020, 20000, true, new System.Collections.Generic.Dictionary<int, int> { { 10002, 5 } }, new System.Collections.Generic.Dictionary<int, int> { { 10002, 5 }, { 10001, 5 } } }));
        m_kAllObject.Add(20021, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20021, 21000, false, new System.Collections.Generic.Dictionary<int, int> { { 101, 12000 } }, new System.Collections.Generic.Dictionary<int, int> { { 103, 550 } } }));
        m_kAllObject.Add(20022, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20022, 22000, false, new System.Collections.Generic.Dictionary<int, int> { { 104, 80 } }, new System.Collections.Generic.Dictionary<int, int> { { 102, 80 } } }));
        m_kAllObject.Add(20023, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20023, 23000, false, new System.Collections.Generic.Dictionary<int, int> { { 101, 12000 } }, new System.Collections.Generic.Dictionary<int, int> { { 104, 80 } } }));
        m_kAllObject.Add(20024, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20024, 24000, false, new System.Collections.Generic.Dictionary<int, int> { { 103, 550 } }, new System.Collections.Generic.Dictionary<int, int> { { 101, 10000 } } }));
        m_kAllObject.Add(20025, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20025, 25000, false, new System.Collections.Generic.Dictionary<int, int> { { 102, 80 } }, new System.Collections.Generic.Dictionary<int, int> { { 10001, 5 }, { 102, 150 } } }));
        m_kAllObject.Add(20026, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20026, 26000, false, new System.Collections.Generic.Dictionary<int, int> { { 10002, 5 } }, new System.Collections.Generic.Dictionary<int, int> { { 101, 10000 } } }));
        m_kAllObject.Add(20027, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20027, 27000, false, new System.Collections.Generic.Dictionary<int, int> { { 101, 12000 } }, new System.Collections.Generic.Dictionary<int, int> { { 102, 100 } } }));
        m_kAllObject.Add(20028, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20028, 28000, false, new System.Collections.Generic.Dictionary<int, int> { { 102, 80 } }, new System.Collections.Generic.Dictionary<int, int> { { 101, 12000 } } }));
        m_kAllObject.Add(20029, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20029, 29000, false, new System.Collections.Generic.Dictionary<int, int> { { 10001, 10 } }, new System.Collections.Generic.Dictionary<int, int> { { 102, 100 } } }));
        // Key 20030 holds 201001 → 1, as key 30 does. The two blocks are kept alike only by these
        // duplicated lines, so editing a row in one block without editing its partner makes the
        // blocks differ.
        m_kAllObject.Add(20030, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20030, 30000, true, new System.Collections.Generic.Dictionary<int, int> { { 10002, 5 } }, new System.Collections.Generic.Dictionary<int, int> { { 10002, 5 }, { 201001, 1 } } }));
        m_kAllObject.Add(20031, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20031, 31000, false, new System.Collections.Generic.Dictionary<int, int> { { 101, 12000 } }, new System.Collections.Generic.Dictionary<int, int> { { 103, 550 } } }));
        m_kAllObject.Add(20032, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20032, 32000, false, new System.Collections.Generic.Dictionary<int, int> { { 104, 80 } }, new System.Collections.Generic.Dictionary<int, int> { { 102, 100 } } }));
        m_kAllObject.Add(20033, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20033, 33000, false, new System.Collections.Generic.Dictionary<int, int> { { 101, 12000 } }, new System.Collections.Generic.Dictionary<int, int> { { 104, 80 } } }));
        m_kAllObject.Add(20034, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20034, 34000, false, new System.Collections.Generic.Dictionary<int, int> { { 103, 550 } }, new System.Collections.Generic.Dictionary<int, int> { { 101, 12000 } } }));
        m_kAllObject.Add(20035, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20035, 35000, false, new System.Collections.Generic.Dictionary<int, int> { { 102, 100 } }, new System.Collections.Generic.Dictionary<int, int> { { 10001, 5 }, { 102, 150 } } }));
        m_kAllObject.Add(20036, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20036, 36000, false, new System.Collections.Generic.Dictionary<int, int> { { 10002, 5 } }, new System.Collections.Generic.Dictionary<int, int> { { 101, 12000 } } }));
        m_kAllObject.Add(20037, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20037, 37000, false, new System.Collections.Generic.Dictionary<int, int> { { 101, 12000 } }, new System.Collections.Generic.Dictionary<int, int> { { 102, 100 } } }));
        m_kAllObject.Add(20038, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20038, 38000, false, new System.Collections.Generic.Dictionary<int, int> { { 102, 100 } }, new System.Collections.Generic.Dictionary<int, int> { { 101, 12000 } } }));
        m_kAllObject.Add(20039, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20039, 39000, false, new System.Collections.Generic.Dictionary<int, int> { { 10001, 10 } }, new System.Collections.Generic.Dictionary<int, int> { { 102, 120 } } }));
        m_kAllObject.Add(20040, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20040, 40000, true, new System.Collections.Generic.Dictionary<int, int> { { 10002, 5 } }, new System.Collections.Generic.Dictionary<int, int> { { 10002, 5 }, { 102, 150 } } }));
        m_kAllObject.Add(20041, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20041, 41000, false, new System.Collections.Generic.Dictionary<int, int> { { 101, 15000 } }, new System.Collections.Generic.Dictionary<int, int> { { 103, 550 } } }));
        m_kAllObject.Add(20042, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20042, 42000, false, new System.Collections.Generic.Dictionary<int, int> { { 104, 100 } }, new System.Collections.Generic.Dictionary<int, int> { { 102, 120 } } }));
        m_kAllObject.Add(20043, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20043, 43000, false, new System.Collections.Generic.Dictionary<int, int> { { 101, 15000 } }, new System.Collections.Generic.Dictionary<int, int> { { 104, 100 } } }));
        m_kAllObject.Add(20044, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20044, 44000, false, new System.Collections.Generic.Dictionary<int, int> { { 103, 550 } }, new System.Collections.Generic.Dictionary<int, int> { { 101, 12000 } } }));
        m_kAllObject.Add(20045, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20045, 45000, false, new System.Collections.Generic.Dictionary<int, int> { { 102, 100 } }, new System.Collections.Generic.Dictionary<int, int> { { 10001, 5 }, { 102, 150 } } }));
        m_kAllObject.Add(20046, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20046, 46000, false, new System.Collections.Generic.Dictionary<int, int> { { 10002, 5 } }, new System.Collections.Generic.Dictionary<int, int> { { 101, 12000 } } }));
        m_kAllObject.Add(20047, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20047, 47000, false, new System.Collections.Generic.Dictionary<int, int> { { 101, 15000 } }, new System.Collections.Generic.Dictionary<int, int> { { 102, 120 } } }));
        m_kAllObject.Add(20048, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20048, 48000, false, new System.Collections.Generic.Dictionary<int, int> { { 102, 100 } }, new System.Collections.Generic.Dictionary<int, int> { { 101, 12000 } } }));
        m_kAllObject.Add(20049, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20049, 49000, false, new System.Collections.Generic.Dictionary<int, int> { { 10001, 10 } }, new System.Collections.Generic.Dictionary<int, int> { { 102, 120 } } }));
        m_kAllObject.Add(20050, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20050, 50000, true, new System.Collections.Generic.Dictionary<int, int> { { 10002, 5 } }, new System.Collections.Generic.Dictionary<int, int> { { 10002, 5 }, { 10001, 5 } } }));
        m_kAllObject.Add(20051, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20051, 51000, false, new System.Collections.Generic.Dictionary<int, int> { { 101, 15000 } }, new System.Collections.Generic.Dictionary<int, int> { { 103, 550 } } }));
        m_kAllObject.Add(20052, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20052, 52000, false, new System.Collections.Generic.Dictionary<int, int> { { 104, 120 } }, new System.Collections.Generic.Dictionary<int, int> { { 102, 120 } } }));
        m_kAllObject.Add(20053, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20053, 53000, false, new System.Collections.Generic.Dictionary<int, int> { { 101, 15000 } }, new System.Collections.Generic.Dictionary<int, int> { { 104, 120 } } }));
        m_kAllObject.Add(20054, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20054, 54000, false, new System.Collections.Generic.Dictionary<int, int> { { 103, 550 } }, new System.Collections.Generic.Dictionary<int, int> { { 101, 15000 } } }));
        m_kAllObject.Add(20055, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20055, 55000, false, new System.Collections.Generic.Dictionary<int, int> { { 102, 100 } }, new System.Collections.Generic.Dictionary<int, int> { { 10001, 5 }, { 102, 150 } } }));
        m_kAllObject.Add(20056, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20056, 56000, false, new System.Collections.Generic.Dictionary<int, int> { { 10002, 5 } }, new System.Collections.Generic.Dictionary<int, int> { { 101, 15000 } } }));
        m_kAllObject.Add(20057, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20057, 57000, false, new System.Collections.Generic.Dictionary<int, int> { { 101, 15000 } }, new System.Collections.Generic.Dictionary<int, int> { { 102, 120 } } }));
        m_kAllObject.Add(20058, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20058, 58000, false, new System.Collections.Generic.Dictionary<int, int> { { 102, 120 } }, new System.Collections.Generic.Dictionary<int, int> { { 101, 15000 } } }));
        m_kAllObject.Add(20059, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20059, 59000, false, new System.Collections.Generic.Dictionary<int, int> { { 10001, 10 } }, new System.Collections.Generic.Dictionary<int, int> { { 102, 150 } } }));
        // Key 20060 copies key 60, including 101002 → 1. These dictionaries are new objects,
        // separate from those of key 60, so changing one at run time does not change the other.
        m_kAllObject.Add(20060, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20060, 60000, true, new System.Collections.Generic.Dictionary<int, int> { { 10002, 5 } }, new System.Collections.Generic.Dictionary<int, int> { { 10002, 5 }, { 101002, 1 } } }));
        m_kAllObject.Add(20061, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20061, 61000, false, new System.Collections.Generic.Dictionary<int, int> { { 101, 18000 } }, new System.Collections.Generic.Dictionary<int, int> { { 103, 550 } } }));
        m_kAllObject.Add(20062, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20062, 62000, false, new System.Collections.Generic.Dictionary<int, int> { { 104, 120 } }, new System.Collections.Generic.Dictionary<int, int> { { 102, 150 } } }));
        m_kAllObject.Add(20063, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20063, 63000, false, new System.Collections.Generic.Dictionary<int, int> { { 101, 18000 } }, new System.Collections.Generic.Dictionary<int, int> { { 104, 120 } } }));
        m_kAllObject.Add(20064, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20064, 64000, false, new System.Collections.Generic.Dictionary<int, int> { { 103, 550 } }, new System.Collections.Generic.Dictionary<int, int> { { 101, 15000 } } }));
        m_kAllObject.Add(20065, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20065, 65000, false, new System.Collections.Generic.Dictionary<int, int> { { 102, 120 } }, new System.Collections.Generic.Dictionary<int, int> { { 10001, 5 }, { 102, 150 } } }));
        m_kAllObject.Add(20066, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20066, 66000, false, new System.Collections.Generic.Dictionary<int, int> { { 10002, 5 } }, new System.Collections.Generic.Dictionary<int, int> { { 101, 15000 } } }));
        m_kAllObject.Add(20067, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20067, 67000, false, new System.Collections.Generic.Dictionary<int, int> { { 101, 18000 } }, new System.Collections.Generic.Dictionary<int, int> { { 102, 150 } } }));
        m_kAllObject.Add(20068, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20068, 68000, false, new System.Collections.Generic.Dictionary<int, int> { { 102, 120 } }, new System.Collections.Generic.Dictionary<int, int> { { 101, 15000 } } }));
        m_kAllObject.Add(20069, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20069, 69000, false, new System.Collections.Generic.Dictionary<int, int> { { 10001, 10 } }, new System.Collections.Generic.Dictionary<int, int> { { 102, 150 } } }));
        m_kAllObject.Add(20070, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20070, 70000, true, new System.Collections.Generic.Dictionary<int, int> { { 10002, 5 } }, new System.Collections.Generic.Dictionary<int, int> { { 10002, 5 }, { 10001, 5 } } }));
        // Key 20071 opens the run of null first dictionaries in this block, on the same offsets as
        // in the first block: 20071, 20072, 20074, 20076, 20078, then 20081 to 20098 in the same
        // pattern.
        m_kAllObject.Add(20071, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20071, 71000, false, null, new System.Collections.Generic.Dictionary<int, int> { { 101, 15000 } } }));
        m_kAllObject.Add(20072, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20072, 72000, false, null, new System.Collections.Generic.Dictionary<int, int> { { 10001, 5 } } }));
        m_kAllObject.Add(20073, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20073, 73000, false, new System.Collections.Generic.Dictionary<int, int> { { 101, 18000 } }, new System.Collections.Generic.Dictionary<int, int> { { 101, 18000 } } }));
        m_kAllObject.Add(20074, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20074, 74000, false, null, new System.Collections.Generic.Dictionary<int, int> { { 10002, 5 } } }));
        m_kAllObject.Add(20075, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20075, 75000, false, new System.Collections.Generic.Dictionary<int, int> { { 101, 18000 } }, new System.Collections.Generic.Dictionary<int, int> { { 101, 18000 } } }));
        m_kAllObject.Add(20076, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20076, 76000, false, null, new System.Collections.Generic.Dictionary<int, int> { { 10001, 5 } } }));
        m_kAllObject.Add(20077, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20077, 77000, false, new System.Collections.Generic.Dictionary<int, int> { { 101, 18000 } }, new System.Collections.Generic.Dictionary<int, int> { { 101, 18000 } } }));
        m_kAllObject.Add(20078, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20078, 78000, false, null, new System.Collections.Generic.Dictionary<int, int> { { 101, 18000 } } }));
        m_kAllObject.Add(20079, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20079, 79000, false, new System.Collections.Generic.Dictionary<int, int> { { 102, 120 } }, new System.Collections.Generic.Dictionary<int, int> { { 10002, 5 } } }));
        // Key 20080 copies key 80's first dictionary, 10001 → 15, and its second dictionary, 10002
        // → 5 with 102 → 150.
        m_kAllObject.Add(20080, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20080, 80000, true, new System.Collections.Generic.Dictionary<int, int> { { 10001, 15 } }, new System.Collections.Generic.Dictionary<int, int> { { 10002, 5 }, { 102, 150 } } }));
        m_kAllObject.Add(20081, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20081, 81000, false, null, new System.Collections.Generic.Dictionary<int, int> { { 101, 18000 } } }));
        m_kAllObject.Add(20082, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20082, 82000, false, null, new System.Collections.Generic.Dictionary<int, int> { { 10001, 5 } } }));
        m_kAllObject.Add(20083, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20083, 83000, false, new System.Collections.Generic.Dictionary<int, int> { { 101, 20000 } }, new System.Collections.Generic.Dictionary<int, int> { { 101, 18000 } } }));
        m_kAllObject.Add(20084, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20084, 84000, false, null, new System.Collections.Generic.Dictionary<int, int> { { 10002, 5 } } }));
        m_kAllObject.Add(20085, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20085, 85000, false, new System.Collections.Generic.Dictionary<int, int> { { 101, 20000 } }, new System.Collections.Generic.Dictionary<int, int> { { 101, 18000 } } }));
        m_kAllObject.Add(20086, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20086, 86000, false, null, new System.Collections.Generic.Dictionary<int, int> { { 10001, 5 } } }));
        m_kAllObject.Add(20087, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20087, 87000, false, new System.Collections.Generic.Dictionary<int, int> { { 101, 20000 } }, new System.Collections.Generic.Dictionary<int, int> { { 101, 20000 } } }));
        m_kAllObject.Add(20088, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20088, 88000, false, null, new System.Collections.Generic.Dictionary<int, int> { { 101, 20000 } } }));
        m_kAllObject.Add(20089, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20089, 89000, false, new System.Collections.Generic.Dictionary<int, int> { { 102, 150 } }, new System.Collections.Generic.Dictionary<int, int> { { 10002, 5 } } }));
        // Key 20090 has the bool set and 10002 → 10 in its first dictionary, the same values as
        // key 90.
        m_kAllObject.Add(20090, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20090, 90000, true, new System.Collections.Generic.Dictionary<int, int> { { 10002, 10 } }, new System.Collections.Generic.Dictionary<int, int> { { 10002, 5 }, { 102, 150 } } }));
        m_kAllObject.Add(20091, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20091, 91000, false, null, new System.Collections.Generic.Dictionary<int, int> { { 101, 20000 } } }));
        m_kAllObject.Add(20092, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20092, 92000, false, null, new System.Collections.Generic.Dictionary<int, int> { { 10001, 5 } } }));
        m_kAllObject.Add(20093, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20093, 93000, false, new System.Collections.Generic.Dictionary<int, int> { { 101, 20000 } }, new System.Collections.Generic.Dictionary<int, int> { { 101, 20000 } } }));
        m_kAllObject.Add(20094, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20094, 94000, false, null, new System.Collections.Generic.Dictionary<int, int> { { 10002, 5 } } }));
        m_kAllObject.Add(20095, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20095, 95000, false, new System.Collections.Generic.Dictionary<int, int> { { 101, 20000 } }, new System.Collections.Generic.Dictionary<int, int> { { 101, 20000 } } }));
        m_kAllObject.Add(20096, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20096, 96000, false, null, new System.Collections.Generic.Dictionary<int, int> { { 10001, 5 } } }));
        m_kAllObject.Add(20097, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20097, 97000, false, new System.Collections.Generic.Dictionary<int, int> { { 101, 20000 } }, new System.Collections.Generic.Dictionary<int, int> { { 101, 20000 } } }));
        m_kAllObject.Add(20098, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20098, 98000, false, null, new System.Collections.Generic.Dictionary<int, int> { { 101, 20000 } } }));
        m_kAllObject.Add(20099, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20099, 99000, false, new System.Collections.Generic.Dictionary<int, int> { { 102, 150 } }, new System.Collections.Generic.Dictionary<int, int> { { 10002, 5 } } }));
        // Last Add. After it the dictionary holds 200 entries, 100 per block, and the constructor
        // returns with nothing else to set up.
        m_kAllObject.Add(20100, new Config_TaskSeasonPassPermitReward_Object(new object[] { 20100, 100000, true, new System.Collections.Generic.Dictionary<int, int> { { 10002, 10 } }, new System.Collections.Generic.Dictionary<int, int> { { 10002, 5 }, { 102, 150 } } }));
    }
    /// <summary>
    /// Returns the stored row for kID, or null when no row has that key. For example, Get(20050)
    /// returns the row built with int 50000 and bool true, while Get(0), Get(101), Get(20101) or
    /// any negative key returns null. TryGetValue does one lookup and does not throw for a missing
    /// key, unlike the indexer, which throws KeyNotFoundException.
    /// </summary>
    public Config_TaskSeasonPassPermitReward_Object Get(int kID) {
        // Starts as null. TryGetValue sets kValue to default, which is null for this reference
        // type, when the key is missing, so the ternary's null branch returns the value kValue
        // would already hold.
        Config_TaskSeasonPassPermitReward_Object kValue = null;
        // The returned object is the instance stored in the table, not a copy. Any change a caller
        // makes to it shows in every later Get for that key.
        return m_kAllObject.TryGetValue(kID, out kValue) ? kValue : null;
    }
}
