/// <summary>
/// Builds a fixed lookup table of 100 entries, keyed by the integers 0 through 99, and serves it
/// through one lazily created shared instance. Each entry wraps a two-value object array holding
/// its key and a rising integer. The constructor fills m_kAllObject in key order when Instance is
/// first read, and Get then answers lookups from that dictionary without any further setup. Nothing
/// reloads or rebuilds the table after construction, so readers of Instance see the same entries.
/// Because the constructor is public, separately constructed copies hold their own, independent
/// dictionaries.
/// </summary>
public class Config_PlayerCharacterLevel
{
   /// <summary>
   /// Backing field for Instance; it stays null until the first read of Instance and afterwards
   /// holds the object created then.
   /// </summary>
   private static Config_PlayerCharacterLevel m_kInstance;
   /// <summary>
   /// Shared access point for lookups; reading it builds the table on first use, so the first read
   /// pays the cost of adding all 100 entries.
   /// </summary>
   public static Config_PlayerCharacterLevel Instance
   {
      get
      {
         // The assignment inside the conditional expression stores the new table and returns it in
         // one step, so later reads find a non-null field and return the stored reference without
         // rebuilding.
         return m_kInstance == null ? (m_kInstance = new Config_PlayerCharacterLevel()) : m_kInstance;
      }
   }
   /// <summary>
   /// Maps each key to its entry object. readonly only stops the field from being reassigned, so
   /// code that can reach this public field can still add or remove entries after construction, and
   /// Get reflects those changes.
   /// </summary>
   public readonly System.Collections.Generic.Dictionary<int, Config_PlayerCharacterLevel_Object> m_kAllObject = new System.Collections.Generic.Dictionary<int, Config_PlayerCharacterLevel_Object>();
   /// <summary>
   /// Fills the table in ascending key order from 0 to 99, and each second value is at least as
   /// large as the one before. Dictionary.Add throws ArgumentException on a repeated key, so any
   /// edited row must keep its key unique or construction fails.
   /// </summary>
   public Config_PlayerCharacterLevel()
   {
      // Each row's array repeats the dictionary key as its first element and carries the row's
      // value as its second. Changing one copy of the key without the other makes the dictionary
      // key and the array disagree.
      this.m_kAllObject.Add(0, new Config_PlayerCharacterLevel_Object(new object[]
      {
            0,
            20
      }));
      // From key 0 to key 1 the second value rises by 10 (20 to 30). From key 1 up to key 10 each
      // step adds 30, so key 10 holds 30 + 9 × 30 = 300.
      this.m_kAllObject.Add(1, new Config_PlayerCharacterLevel_Object(new object[]
      {
            1,
            30
      }));
      this.m_kAllObject.Add(2, new Config_PlayerCharacterLevel_Object(new object[]
      {
            2,
            60
      }));
      this.m_kAllObject.Add(3, new Config_PlayerCharacterLevel_Object(new object[]
      {
            3,
            90
      }));
      this.m_kAllObject.Add(4, new Config_PlayerCharacterLevel_Object(new object[]
      {
            4,
            120
      }));
      this.m_kAllObject.Add(5, new Config_PlayerCharacterLevel_Object(new object[]
      {
            5,
            150
      }));
      this.m_kAllObject.Add(6, new Config_PlayerCharacterLevel_Object(new object[]
      {
            6,
            180
      }));
      this.m_kAllObject.Add(7, new Config_PlayerCharacterLevel_Object(new object[]
      {
            7,
            210
      }));
      this.m_kAllObject.Add(8, new Config_PlayerCharacterLevel_Object(new object[]
      {
            8,
            240
      }));
      this.m_kAllObject.Add(9, new Config_PlayerCharacterLevel_Object(new object[]
      {
            9,
            270
      }));
      this.m_kAllObject.Add(10, new Config_PlayerCharacterLevel_Object(new object[]
      {
            10,
            300
      }));
      // Steps widen to 45 for keys 11 through 20, so key 20 holds 300 + 10 × 45 = 750.
      this.m_kAllObject.Add(11, new Config_PlayerCharacterLevel_Object(new object[]
      {
            11,
            345
      }));
      this.m_kAllObject.Add(12, new Config_PlayerCharacterLevel_Object(new object[]
      {
            12,
            390
      }));
      this.m_kAllObject.Add(13, new Config_PlayerCharacterLevel_Object(new object[]
      {
            13,
            435
      }));
      this.m_kAllObject.Add(14, new Config_PlayerCharacterLevel_Object(new object[]
      {
            14,
            480
      }));
      this.m_kAllObject.Add(15, new Config_PlayerCharacterLevel_Object(new object[]
      {
            15,
            525
      }));
      this.m_kAllObject.Add(16, new Config_PlayerCharacterLevel_Object(new object[]
      {
            16,
            570
      }));
      this.m_kAllObject.Add(17, new Config_PlayerCharacterLevel_Object(new object[]
      {
            17,
            615
      }));
      this.m_kAllObject.Add(18, new Config_PlayerCharacterLevel_Object(new object[]
      {
            18,
            660
      }));
      this.m_kAllObject.Add(19, new Config_PlayerCharacterLevel_Object(new object[]
      {
            19,
            705
      }));
      this.m_kAllObject.Add(20, new Config_PlayerCharacterLevel_Object(new object[]
      {
            20,
            750
      }));
      // Keys 21 through 30 add 80 each, reaching 750 + 10 × 80 = 1550 at key 30.
      this.m_kAllObject.Add(21, new Config_PlayerCharacterLevel_Object(new object[]
      {
            21,
            830
      }));
      this.m_kAllObject.Add(22, new Config_PlayerCharacterLevel_Object(new object[]
      {
            22,
            910
      }));
      this.m_kAllObject.Add(23, new Config_PlayerCharacterLevel_Object(new object[]
      {
            23,
            990
      }));
      this.m_kAllObject.Add(24, new Config_PlayerCharacterLevel_Object(new object[]
      {
            24,
            1070
      }));
      this.m_kAllObject.Add(25, new Config_PlayerCharacterLevel_Object(new object[]
      {
            25,
            1150
      }));
      this.m_kAllObject.Add(26, new Config_PlayerCharacterLevel_Object(new object[]
      {
            26,
            1230
      }));
      this.m_kAllObject.Add(27, new Config_PlayerCharacterLevel_Object(new object[]
      {
            27,
            1310
      }));
      this.m_kAllObject.Add(28, new Config_PlayerCharacterLevel_Object(new object[]
      {
            28,
            1390
      }));
      this.m_kAllObject.Add(29, new Config_PlayerCharacterLevel_Object(new object[]
      {
            29,
            1470
      }));
      this.m_kAllObject.Add(30, new Config_PlayerCharacterLevel_Object(new object[]
      {
            30,
            1550
      }));
      // Keys 31 through 40 add 170 each: 1550 + 10 × 170 = 3250 at key 40.
      this.m_kAllObject.Add(31, new Config_PlayerCharacterLevel_Object(new object[]
      {
            31,
            1720
      }));
      this.m_kAllObject.Add(32, new Config_PlayerCharacterLevel_Object(new object[]
      {
            32,
            1890
      }));
      this.m_kAllObject.Add(33, new Config_PlayerCharacterLevel_Object(new object[]
      {
            33,
            2060
      }));
      this.m_kAllObject.Add(34, new Config_PlayerCharacterLevel_Object(new object[]
      {
            34,
            2230
      }));
      this.m_kAllObject.Add(35, new Config_PlayerCharacterLevel_Object(new object[]
      {
            35,
            2400
      }));
      this.m_kAllObject.Add(36, new Config_PlayerCharacterLevel_Object(new object[]
      {
            36,
            2570
      }));
      this.m_kAllObject.Add(37, new Config_PlayerCharacterLevel_Object(new object[]
      {
            37,
            2740
      }));
      this.m_kAllObject.Add(38, new Config_PlayerCharacterLevel_Object(new object[]
      {
            38,
            2910
      }));
      this.m_kAllObject.Add(39, new Config_PlayerCharacterLevel_Object(new object[]
      {
            39,
            3080
      }));
      this.m_kAllObject.Add(40, new Config_PlayerCharacterLevel_Object(new object[]
      {
            40,
            3250
      }));
      // Keys 41 through 50 add 300 each: 3250 + 10 × 300 = 6250 at key 50.
      this.m_kAllObject.Add(41, new Config_PlayerCharacterLevel_Object(new object[]
      {
            41,
            3550
      }));
      this.m_kAllObject.Add(42, new Config_PlayerCharacterLevel_Object(new object[]
      {
            42,
            3850
      }));
      this.m_kAllObject.Add(43, new Config_PlayerCharacterLevel_Object(new object[]
      {
            43,
            4150
      }));
      this.m_kAllObject.Add(44, new Config_PlayerCharacterLevel_Object(new object[]
      {
            44,
            4450
      }));
      this.m_kAllObject.Add(45, new Config_PlayerCharacterLevel_Object(new object[]
      {
            45,
            4750
      }));
      this.m_kAllObject.Add(46, new Config_PlayerCharacterLevel_Object(new object[]
      {
            46,
            5050
      }));
      this.m_kAllObject.Add(47, new Config_PlayerCharacterLevel_Object(new object[]
      {
            47,
            5350
      }));
      this.m_kAllObject.Add(48, new Config_PlayerCharacterLevel_Object(new object[]
      {
            48,
            5650
      }));
      this.m_kAllObject.Add(49, new Config_PlayerCharacterLevel_Object(new object[]
      {
            49,
            5950
      }));
      this.m_kAllObject.Add(50, new Config_PlayerCharacterLevel_Object(new object[]
      {
            50,
            6250
      }));
      // Keys 51 through 69 add 370 each over nineteen steps: 6250 + 19 × 370 = 13280 at key 69.
      this.m_kAllObject.Add(51, new Config_PlayerCharacterLevel_Object(new object[]
      {
            51,
            6620
      }));
      this.m_kAllObject.Add(52, new Config_PlayerCharacterLevel_Object(new object[]
      {
            52,
            6990
      }));
      this.m_kAllObject.Add(53, new Config_PlayerCharacterLevel_Object(new object[]
      {
            53,
            7360
      }));
      this.m_kAllObject.Add(54, new Config_PlayerCharacterLevel_Object(new object[]
      {
            54,
            7730
      }));
      this.m_kAllObject.Add(55, new Config_PlayerCharacterLevel_Object(new object[]
      {
            55,
            8100
      }));
      this.m_kAllObject.Add(56, new Config_PlayerCharacterLevel_Object(new object[]
      {
            56,
            8470
      }));
      this.m_kAllObject.Add(57, new Config_PlayerCharacterLevel_Object(new object[]
      {
            57,
            8840
      }));
      this.m_kAllObject.Add(58, new Config_PlayerCharacterLevel_Object(new object[]
      {
            58,
            9210
      }));
      this.m_kAllObject.Add(59, new Config_PlayerCharacterLevel_Object(new object[]
      {
            59,
            9580
      }));
      this.m_kAllObject.Add(60, new Config_PlayerCharacterLevel_Object(new object[]
      {
            60,
            9950
      }));
      this.m_kAllObject.Add(61, new Config_PlayerCharacterLevel_Object(new object[]
      {
            61,
            10320
      }));
      this.m_kAllObject.Add(62, new Config_PlayerCharacterLevel_Object(new object[]
      {
            62,
            10690
      }));
      this.m_kAllObject.Add(63, new Config_PlayerCharacterLevel_Object(new object[]
      {
            63,
            11060
      }));
      this.m_kAllObject.Add(64, new Config_PlayerCharacterLevel_Object(new object[]
      {
            64,
            11430
      }));
      this.m_kAllObject.Add(65, new Config_PlayerCharacterLevel_Object(new object[]
      {
            65,
            11800
      }));
      this.m_kAllObject.Add(66, new Config_PlayerCharacterLevel_Object(new object[]
      {
            66,
            12170
      }));
      this.m_kAllObject.Add(67, new Config_PlayerCharacterLevel_Object(new object[]
      {
            67,
            12540
      }));
      this.m_kAllObject.Add(68, new Config_PlayerCharacterLevel_Object(new object[]
      {
            68,
            12910
      }));
      this.m_kAllObject.Add(69, new Config_PlayerCharacterLevel_Object(new object[]
      {
            69,
            13280
      }));
      // From key 70 on, each key adds only 1, so the last thirty entries run from 13281 to 13310
      // and differ far less than the earlier ones.
      this.m_kAllObject.Add(70, new Config_PlayerCharacterLevel_Object(new object[]
      {
            70,
            13281
      }));
      this.m_kAllObject.Add(71, new Config_PlayerCharacterLevel_Object(new object[]
      {
            71,
            13282
      }));
      this.m_kAllObject.Add(72, new Config_PlayerCharacterLevel_Object(new object[]
      {
            72,
            13283
      }));
      this.m_kAllObject.Add(73, new Config_PlayerCharacterLevel_Object(new object[]
      {
            73,
            13284
      }));
      this.m_kAllObject.Add(74, new Config_PlayerCharacterLevel_Object(new object[]
      {
            74,
            13285
      }));
      this.m_kAllObject.Add(75, new Config_PlayerCharacterLevel_Object(new object[]
      {
            75,
            13286
      }));
      this.m_kAllObject.Add(76, new Config_PlayerCharacterLevel_Object(new object[]
      {
            76,
            13287
      }));
      this.m_kAllObject.Add(77, new Config_PlayerCharacterLevel_Object(new object[]
      {
            77,
            13288
      }));
      this.m_kAllObject.Add(78, new Config_PlayerCharacterLevel_Object(new object[]
      {
            78,
            13289
      }));
      this.m_kAllObject.Add(79, new Config_PlayerCharacterLevel_Object(new object[]
      {
            79,
            13290
      }));
      this.m_kAllObject.Add(80, new Config_PlayerCharacterLevel_Object(new object[]
      {
            80,
            13291
      }));
      this.m_kAllObject.Add(81, new Config_PlayerCharacterLevel_Object(new object[]
      {
            81,
            13292
      }));
      this.m_kAllObject.Add(82, new Config_PlayerCharacterLevel_Object(new object[]
      {
            82,
            13293
      }));
      this.m_kAllObject.Add(83, new Config_PlayerCharacterLevel_Object(new object[]
      {
            83,
            13294
      }));
      this.m_kAllObject.Add(84, new Config_PlayerCharacterLevel_Object(new object[]
      {
            84,
            13295
      }));
      this.m_kAllObject.Add(85, new Config_PlayerCharacterLevel_Object(new object[]
      {
            85,
            13296
      }));
      this.m_kAllObject.Add(86, new Config_PlayerCharacterLevel_Object(new object[]
      {
            86,
            13297
      }));
      this.m_kAllObject.Add(87, new Config_PlayerCharacterLevel_Object(new object[]
      {
            87,
            13298
      }));
      this.m_kAllObject.Add(88, new Config_PlayerCharacterLevel_Object(new object[]
      {
            88,
            13299
      }));
      this.m_kAllObject.Add(89, new Config_PlayerCharacterLevel_Object(new object[]
      {
            89,
            13300
      }));
      this.m_kAllObject.Add(90, new Config_PlayerCharacterLevel_Object(new object[]
      {
            90,
            13301
      }));
      this.m_kAllObject.Add(91, new Config_PlayerCharacterLevel_Object(new object[]
      {
            91,
            13302
      }));
      this.m_kAllObject.Add(92, new Config_PlayerCharacterLevel_Object(new object[]
      {
            92,
            13303
      }));
      this.m_kAllObject.Add(93, new Config_PlayerCharacterLevel_Object(new object[]
      {
            93,
            13304
      }));
      this.m_kAllObject.Add(94, new Config_PlayerCharacterLevel_Object(new object[]
      {
            94,
            13305
      }));
      this.m_kAllObject.Add(95, new Config_PlayerCharacterLevel_Object(new object[]
      {
            95,
            13306
      }));
      this.m_kAllObject.Add(96, new Config_PlayerCharacterLevel_Object(new object[]
      {
            96,
            13307
      }));
      this.m_kAllObject.Add(97, new Config_PlayerCharacterLevel_Object(new object[]
      {
            97,
            13308
      }));
      this.m_kAllObject.Add(98, new Config_PlayerCharacterLevel_Object(new object[]
      {
            98,
            13309
      }));
      // Key 99 is the highest entry. Any key above it, or below 0, has no row, and Get returns
      // null for it.
      this.m_kAllObject.Add(99, new Config_PlayerCharacterLevel_Object(new object[]
      {
            99,
            13310
      }));
   }
   /// <summary>
   /// Looks up one entry by key with a single dictionary probe. It never throws for an absent key
   /// and returns null instead, so callers must check the result before use. For example, Get(5)
   /// returns the entry built from {5, 150}, while Get(100) returns null.
   /// </summary>
   public Config_PlayerCharacterLevel_Object Get(int kID)
   {
      // TryGetValue assigns this out variable in every case, so this starting null is overwritten
      // before it is read.
      Config_PlayerCharacterLevel_Object config_PlayerCharacterLevel_Object = null;
      // On a miss the conditional returns null explicitly. On a hit it returns the same object the
      // table holds, so changes made through it are seen by later Get calls for that key.
      return this.m_kAllObject.TryGetValue(kID, out config_PlayerCharacterLevel_Object) ? config_PlayerCharacterLevel_Object : null;
   }
}
