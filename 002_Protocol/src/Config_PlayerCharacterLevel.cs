/// <summary>
/// Built-in table of player character levels 0 to 99. Rows are keyed by level, and the first value
/// of each row repeats that level. Nothing checks that the key and the first value agree, so keep
/// them equal when editing a row.
/// </summary>
public class Config_PlayerCharacterLevel
{
   /// <summary>
   /// Created on first read of Instance. Every later read returns the same object, so the table is
   /// built only once.
   /// </summary>
   private static Config_PlayerCharacterLevel m_kInstance;
   public static Config_PlayerCharacterLevel Instance
   {
      get
      {
         // The first access pays for building all 100 rows. After that the cached instance is
         // returned.
         return m_kInstance == null ? (m_kInstance = new Config_PlayerCharacterLevel()) : m_kInstance;
      }
   }
   /// <summary>
   /// The field is readonly, but only the reference is fixed. Any caller can still add, remove or
   /// replace entries, and every user of Instance will see the change.
   /// </summary>
   public readonly System.Collections.Generic.Dictionary<int, Config_PlayerCharacterLevel_Object> m_kAllObject = new System.Collections.Generic.Dictionary<int, Config_PlayerCharacterLevel_Object>();
   /// <summary>
   /// Dictionary.Add throws ArgumentException on a duplicate key. Adding a row with a level that is
   /// already present makes this constructor, and so the first Instance access, fail.
   /// </summary>
   public Config_PlayerCharacterLevel()
   {
      // The second value rises in bands, each with a fixed step. Levels 0 to 1 go from 20 to 30,
      // then +30 per level up to 300 at level 10.
      this.m_kAllObject.Add((int)0, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)0,
            (int)20
      }));
      this.m_kAllObject.Add((int)1, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)1,
            (int)30
      }));
      this.m_kAllObject.Add((int)2, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)2,
            (int)60
      }));
      this.m_kAllObject.Add((int)3, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)3,
            (int)90
      }));
      this.m_kAllObject.Add((int)4, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)4,
            (int)120
      }));
      this.m_kAllObject.Add((int)5, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)5,
            (int)150
      }));
      this.m_kAllObject.Add((int)6, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)6,
            (int)180
      }));
      this.m_kAllObject.Add((int)7, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)7,
            (int)210
      }));
      this.m_kAllObject.Add((int)8, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)8,
            (int)240
      }));
      this.m_kAllObject.Add((int)9, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)9,
            (int)270
      }));
      this.m_kAllObject.Add((int)10, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)10,
            (int)300
      }));
      // From level 11 to 20 the step is +45, for example 300 + 45 = 345. It reaches 750 at level
      // 20.
      this.m_kAllObject.Add((int)11, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)11,
            (int)345
      }));
      this.m_kAllObject.Add((int)12, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)12,
            (int)390
      }));
      this.m_kAllObject.Add((int)13, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)13,
            (int)435
      }));
      this.m_kAllObject.Add((int)14, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)14,
            (int)480
      }));
      this.m_kAllObject.Add((int)15, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)15,
            (int)525
      }));
      this.m_kAllObject.Add((int)16, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)16,
            (int)570
      }));
      this.m_kAllObject.Add((int)17, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)17,
            (int)615
      }));
      this.m_kAllObject.Add((int)18, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)18,
            (int)660
      }));
      this.m_kAllObject.Add((int)19, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)19,
            (int)705
      }));
      this.m_kAllObject.Add((int)20, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)20,
            (int)750
      }));
      // From level 21 to 30 the step is +80, for example 750 + 80 = 830. It reaches 1550 at level
      // 30.
      this.m_kAllObject.Add((int)21, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)21,
            (int)830
      }));
      this.m_kAllObject.Add((int)22, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)22,
            (int)910
      }));
      this.m_kAllObject.Add((int)23, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)23,
            (int)990
      }));
      this.m_kAllObject.Add((int)24, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)24,
            (int)1070
      }));
      this.m_kAllObject.Add((int)25, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)25,
            (int)1150
      }));
      this.m_kAllObject.Add((int)26, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)26,
            (int)1230
      }));
      this.m_kAllObject.Add((int)27, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)27,
            (int)1310
      }));
      this.m_kAllObject.Add((int)28, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)28,
            (int)1390
      }));
      this.m_kAllObject.Add((int)29, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)29,
            (int)1470
      }));
      this.m_kAllObject.Add((int)30, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)30,
            (int)1550
      }));
      // From level 31 to 40 the step is +170, for example 1550 + 170 = 1720. It reaches 3250 at
      // level 40.
      this.m_kAllObject.Add((int)31, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)31,
            (int)1720
      }));
      this.m_kAllObject.Add((int)32, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)32,
            (int)1890
      }));
      this.m_kAllObject.Add((int)33, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)33,
            (int)2060
      }));
      this.m_kAllObject.Add((int)34, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)34,
            (int)2230
      }));
      this.m_kAllObject.Add((int)35, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)35,
            (int)2400
      }));
      this.m_kAllObject.Add((int)36, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)36,
            (int)2570
      }));
      this.m_kAllObject.Add((int)37, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)37,
            (int)2740
      }));
      this.m_kAllObject.Add((int)38, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)38,
            (int)2910
      }));
      this.m_kAllObject.Add((int)39, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)39,
            (int)3080
      }));
      this.m_kAllObject.Add((int)40, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)40,
            (int)3250
      }));
      // From level 41 to 50 the step is +300, for example 3250 + 300 = 3550. It reaches 6250 at
      // level 50.
      this.m_kAllObject.Add((int)41, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)41,
            (int)3550
      }));
      this.m_kAllObject.Add((int)42, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)42,
            (int)3850
      }));
      this.m_kAllObject.Add((int)43, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)43,
            (int)4150
      }));
      this.m_kAllObject.Add((int)44, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)44,
            (int)4450
      }));
      this.m_kAllObject.Add((int)45, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)45,
            (int)4750
      }));
      this.m_kAllObject.Add((int)46, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)46,
            (int)5050
      }));
      this.m_kAllObject.Add((int)47, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)47,
            (int)5350
      }));
      this.m_kAllObject.Add((int)48, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)48,
            (int)5650
      }));
      this.m_kAllObject.Add((int)49, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)49,
            (int)5950
      }));
      this.m_kAllObject.Add((int)50, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)50,
            (int)6250
      }));
      // From level 51 to 69 the step is +370. That is 19 steps, and 6250 + 19 × 370 = 13280 at
      // level 69.
      this.m_kAllObject.Add((int)51, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)51,
            (int)6620
      }));
      this.m_kAllObject.Add((int)52, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)52,
            (int)6990
      }));
      this.m_kAllObject.Add((int)53, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)53,
            (int)7360
      }));
      this.m_kAllObject.Add((int)54, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)54,
            (int)7730
      }));
      this.m_kAllObject.Add((int)55, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)55,
            (int)8100
      }));
      this.m_kAllObject.Add((int)56, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)56,
            (int)8470
      }));
      this.m_kAllObject.Add((int)57, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)57,
            (int)8840
      }));
      this.m_kAllObject.Add((int)58, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)58,
            (int)9210
      }));
      this.m_kAllObject.Add((int)59, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)59,
            (int)9580
      }));
      this.m_kAllObject.Add((int)60, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)60,
            (int)9950
      }));
      this.m_kAllObject.Add((int)61, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)61,
            (int)10320
      }));
      this.m_kAllObject.Add((int)62, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)62,
            (int)10690
      }));
      this.m_kAllObject.Add((int)63, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)63,
            (int)11060
      }));
      this.m_kAllObject.Add((int)64, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)64,
            (int)11430
      }));
      this.m_kAllObject.Add((int)65, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)65,
            (int)11800
      }));
      this.m_kAllObject.Add((int)66, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)66,
            (int)12170
      }));
      this.m_kAllObject.Add((int)67, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)67,
            (int)12540
      }));
      this.m_kAllObject.Add((int)68, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)68,
            (int)12910
      }));
      this.m_kAllObject.Add((int)69, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)69,
            (int)13280
      }));
      // From level 70 on, the value rises by only 1 per level, from 13281 up to 13310 at level 99.
      // Changing an earlier band shifts where this flat tail starts only if these rows are edited
      // as well.
      this.m_kAllObject.Add((int)70, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)70,
            (int)13281
      }));
      this.m_kAllObject.Add((int)71, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)71,
            (int)13282
      }));
      this.m_kAllObject.Add((int)72, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)72,
            (int)13283
      }));
      this.m_kAllObject.Add((int)73, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)73,
            (int)13284
      }));
      this.m_kAllObject.Add((int)74, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)74,
            (int)13285
      }));
      this.m_kAllObject.Add((int)75, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)75,
            (int)13286
      }));
      this.m_kAllObject.Add((int)76, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)76,
            (int)13287
      }));
      this.m_kAllObject.Add((int)77, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)77,
            (int)13288
      }));
      this.m_kAllObject.Add((int)78, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)78,
            (int)13289
      }));
      this.m_kAllObject.Add((int)79, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)79,
            (int)13290
      }));
      this.m_kAllObject.Add((int)80, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)80,
            (int)13291
      }));
      this.m_kAllObject.Add((int)81, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)81,
            (int)13292
      }));
      this.m_kAllObject.Add((int)82, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)82,
            (int)13293
      }));
      this.m_kAllObject.Add((int)83, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)83,
            (int)13294
      }));
      this.m_kAllObject.Add((int)84, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)84,
            (int)13295
      }));
      this.m_kAllObject.Add((int)85, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)85,
            (int)13296
      }));
      this.m_kAllObject.Add((int)86, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)86,
            (int)13297
      }));
      this.m_kAllObject.Add((int)87, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)87,
            (int)13298
      }));
      this.m_kAllObject.Add((int)88, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)88,
            (int)13299
      }));
      this.m_kAllObject.Add((int)89, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)89,
            (int)13300
      }));
      this.m_kAllObject.Add((int)90, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)90,
            (int)13301
      }));
      this.m_kAllObject.Add((int)91, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)91,
            (int)13302
      }));
      this.m_kAllObject.Add((int)92, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)92,
            (int)13303
      }));
      this.m_kAllObject.Add((int)93, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)93,
            (int)13304
      }));
      this.m_kAllObject.Add((int)94, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)94,
            (int)13305
      }));
      this.m_kAllObject.Add((int)95, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)95,
            (int)13306
      }));
      this.m_kAllObject.Add((int)96, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)96,
            (int)13307
      }));
      this.m_kAllObject.Add((int)97, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)97,
            (int)13308
      }));
      this.m_kAllObject.Add((int)98, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)98,
            (int)13309
      }));
      this.m_kAllObject.Add((int)99, new Config_PlayerCharacterLevel_Object(new object[]
      {
            (int)99,
            (int)13310
      }));
   }
   /// <summary>
   /// Returns the row for the given level, or null when there is none. Any level outside 0 to 99,
   /// such as -1 or 100, gives null, so callers must check for null before use.
   /// </summary>
   public Config_PlayerCharacterLevel_Object Get(int kID)
   {
      // TryGetValue sets the out value to null when the key is missing. The ternary keeps that
      // null explicit.
      Config_PlayerCharacterLevel_Object config_PlayerCharacterLevel_Object = null;
      return this.m_kAllObject.TryGetValue(kID, out config_PlayerCharacterLevel_Object) ? config_PlayerCharacterLevel_Object : null;
   }
}
