/*
 * Builds, on the first read of Instance, one dictionary of skill attribute rows keyed by skill id
 * times 10 plus star, with three stars for each skill and three rows for the stump. Each row is
 * passed to Config_SkillAttribute_Object as a single object array of 22 entries in the column
 * order given in the constructor, so only position tells the entries apart. Within a skill, the
 * aptitude list and release speed stay the same across its stars while the base stats grow, and
 * stage actions are null in every row. Get looks up the combined key and returns null on a miss.
 */
using System.Collections.Generic;

/// <summary>
/// Skill attribute table (技能基因), keyed by the ids in Config_Skill's iStarAttribute lists: one
/// row for each star level of each skill, the skill id times 10 plus the star.
/// </summary>
public class Config_SkillAttribute
{
    /// <summary>
    /// Stays null until Instance is first read; after that the table is not rebuilt.
    /// </summary>
    private static Config_SkillAttribute m_kInstance;

    public static Config_SkillAttribute Instance
    {
        // Runs the whole constructor on the first access; every later read returns the same
        // instance.
        get { return m_kInstance ?? (m_kInstance = new Config_SkillAttribute()); }
    }

    /// <summary>
    /// Readonly fixes only the reference; callers can still add or replace rows in the public
    /// dictionary.
    /// </summary>
    public readonly Dictionary<int, Config_SkillAttribute_Object> m_kAllObject = new Dictionary<int, Config_SkillAttribute_Object>();

    /// <summary>
    /// Each Add throws on a repeated key, so every id here must be unique; for example, 10011 is
    /// skill 1001 at star 1 and 10000001 is stump 1000000 at star 1. In every skill row the five
    /// aptitudes sum to 465, as in 75 + 115 + 100 + 90 + 85.
    /// </summary>
    public Config_SkillAttribute()
    {
        // Columns: id, five-element aptitudes in percent (JIN, MU, TU, SHUI, HUO), external attack,
        // internal attack, external defense, internal defense, max HP, release speed, then the same
        // six per level and per stage, then the action ids and the stage actions. The action of
        // each row is the Config_SkillAction row of the same id.
        // 技能 1001
        m_kAllObject.Add(10011, new Config_SkillAttribute_Object(new object[] { 10011, new List<int>() {75, 115, 100, 90, 85}, 48f, 0f, 19f, 19f, 900f, 102f, 2f, 0f, 1f, 1f, 45f, 1f, 10f, 0f, 4f, 4f, 180f, 2f, new List<int>() {10011}, null }));
        // Star 2 multiplies star 1's base stats by 1.8 and rounds: 48 becomes 86, 19 becomes 34,
        // and max HP 900 becomes exactly 1620, whose per-level 81 and per-stage 324 are 1620
        // divided by 20 and by 5.
        m_kAllObject.Add(10012, new Config_SkillAttribute_Object(new object[] { 10012, new List<int>() {75, 115, 100, 90, 85}, 86f, 0f, 34f, 34f, 1620f, 102f, 4f, 0f, 2f, 2f, 81f, 1f, 17f, 0f, 7f, 7f, 324f, 2f, new List<int>() {10012}, null }));
        // Star 3 uses a factor of 3.2 on star 1: 48 becomes 154 (153.6 rounded) and 900 becomes
        // 2880; per-level HP 144 is 2880 / 20 and per-stage HP 576 is 2880 / 5.
        m_kAllObject.Add(10013, new Config_SkillAttribute_Object(new object[] { 10013, new List<int>() {75, 115, 100, 90, 85}, 154f, 0f, 61f, 61f, 2880f, 102f, 8f, 0f, 3f, 3f, 144f, 1f, 31f, 0f, 12f, 12f, 576f, 2f, new List<int>() {10013}, null }));
        // 技能 1002
        m_kAllObject.Add(10021, new Config_SkillAttribute_Object(new object[] { 10021, new List<int>() {85, 75, 115, 100, 90}, 64f, 0f, 27f, 27f, 1100f, 106f, 3f, 0f, 1f, 1f, 55f, 1f, 13f, 0f, 5f, 5f, 220f, 2f, new List<int>() {10021}, null }));
        // The aptitude list is 1001's shifted one place to the right and still sums to 465; base
        // HP 1100 × 1.8 gives 1980, and 1980 / 20 gives 99 per level.
        m_kAllObject.Add(10022, new Config_SkillAttribute_Object(new object[] { 10022, new List<int>() {85, 75, 115, 100, 90}, 115f, 0f, 49f, 49f, 1980f, 106f, 6f, 0f, 2f, 2f, 99f, 1f, 23f, 0f, 10f, 10f, 396f, 2f, new List<int>() {10022}, null }));
        // Release speed 106 is the same at all three stars of this skill; only the stats scale, as
        // in 64 × 3.2 = 204.8, stored as 205.
        m_kAllObject.Add(10023, new Config_SkillAttribute_Object(new object[] { 10023, new List<int>() {85, 75, 115, 100, 90}, 205f, 0f, 86f, 86f, 3520f, 106f, 10f, 0f, 4f, 4f, 176f, 1f, 41f, 0f, 17f, 17f, 704f, 2f, new List<int>() {10023}, null }));
        // 技能 1003
        m_kAllObject.Add(10031, new Config_SkillAttribute_Object(new object[] { 10031, new List<int>() {90, 85, 75, 115, 100}, 36f, 0f, 31f, 31f, 1200f, 108f, 2f, 0f, 2f, 2f, 60f, 1f, 7f, 0f, 6f, 6f, 240f, 2f, new List<int>() {10031}, null }));
        // Defense 31 × 1.8 = 55.8 is stored as 56, and HP 2160 gives a per-level 108 (÷ 20) and a
        // per-stage 432 (÷ 5).
        m_kAllObject.Add(10032, new Config_SkillAttribute_Object(new object[] { 10032, new List<int>() {90, 85, 75, 115, 100}, 65f, 0f, 56f, 56f, 2160f, 108f, 3f, 0f, 3f, 3f, 108f, 1f, 13f, 0f, 11f, 11f, 432f, 2f, new List<int>() {10032}, null }));
        // Star 3 HP 3840 is 1200 × 3.2; its per-stage HP 768 is four times the per-level 192, the
        // same 4:1 ratio as at the other stars of this skill.
        m_kAllObject.Add(10033, new Config_SkillAttribute_Object(new object[] { 10033, new List<int>() {90, 85, 75, 115, 100}, 115f, 0f, 99f, 99f, 3840f, 108f, 6f, 0f, 5f, 5f, 192f, 1f, 23f, 0f, 20f, 20f, 768f, 2f, new List<int>() {10033}, null }));
        // 技能 1004
        m_kAllObject.Add(10041, new Config_SkillAttribute_Object(new object[] { 10041, new List<int>() {100, 90, 85, 75, 115}, 48f, 48f, 19f, 19f, 900f, 102f, 2f, 2f, 1f, 1f, 45f, 1f, 10f, 10f, 4f, 4f, 180f, 2f, new List<int>() {10041}, null }));
        // Compared with 1001, whose attack, defense, HP and speed values it otherwise repeats,
        // this skill sets internal attack equal to external (86 and 86), and its per-level and
        // per-stage internal attack follow the same pattern.
        m_kAllObject.Add(10042, new Config_SkillAttribute_Object(new object[] { 10042, new List<int>() {100, 90, 85, 75, 115}, 86f, 86f, 34f, 34f, 1620f, 102f, 4f, 4f, 2f, 2f, 81f, 1f, 17f, 17f, 7f, 7f, 324f, 2f, new List<int>() {10042}, null }));
        // At star 3, external and internal attack are both 154, which is 48 × 3.2 rounded;
        // per-level attack 8 and per-stage attack 31 are set per column and are not star 1's 2 and
        // 10 multiplied by 3.2.
        m_kAllObject.Add(10043, new Config_SkillAttribute_Object(new object[] { 10043, new List<int>() {100, 90, 85, 75, 115}, 154f, 154f, 61f, 61f, 2880f, 102f, 8f, 8f, 3f, 3f, 144f, 1f, 31f, 31f, 12f, 12f, 576f, 2f, new List<int>() {10043}, null }));
        // 技能 1005
        m_kAllObject.Add(10051, new Config_SkillAttribute_Object(new object[] { 10051, new List<int>() {115, 100, 90, 85, 75}, 72f, 0f, 31f, 31f, 1200f, 108f, 4f, 0f, 2f, 2f, 60f, 1f, 14f, 0f, 6f, 6f, 240f, 2f, new List<int>() {10051}, null }));
        // Defense and HP match 1003's star 2 (56 and 2160), while external attack is higher: 72 ×
        // 1.8 = 129.6, stored as 130.
        m_kAllObject.Add(10052, new Config_SkillAttribute_Object(new object[] { 10052, new List<int>() {115, 100, 90, 85, 75}, 130f, 0f, 56f, 56f, 2160f, 108f, 6f, 0f, 3f, 3f, 108f, 1f, 26f, 0f, 11f, 11f, 432f, 2f, new List<int>() {10052}, null }));
        // Star 3 attack 230 is 72 × 3.2 = 230.4 rounded to the nearest whole number.
        m_kAllObject.Add(10053, new Config_SkillAttribute_Object(new object[] { 10053, new List<int>() {115, 100, 90, 85, 75}, 230f, 0f, 99f, 99f, 3840f, 108f, 12f, 0f, 5f, 5f, 192f, 1f, 46f, 0f, 20f, 20f, 768f, 2f, new List<int>() {10053}, null }));
        // 技能 1006
        m_kAllObject.Add(10061, new Config_SkillAttribute_Object(new object[] { 10061, new List<int>() {75, 115, 100, 90, 85}, 80f, 0f, 35f, 35f, 1300f, 110f, 4f, 0f, 2f, 2f, 65f, 1f, 16f, 0f, 7f, 7f, 260f, 2f, new List<int>() {10061}, null }));
        // The aptitudes repeat 1001's list; the base values 80 and 35 scale by 1.8 to exactly 144
        // and 63, so no rounding is needed here.
        m_kAllObject.Add(10062, new Config_SkillAttribute_Object(new object[] { 10062, new List<int>() {75, 115, 100, 90, 85}, 144f, 0f, 63f, 63f, 2340f, 110f, 7f, 0f, 3f, 3f, 117f, 1f, 29f, 0f, 13f, 13f, 468f, 2f, new List<int>() {10062}, null }));
        // HP 4160 = 1300 × 3.2, giving 208 per level and 832 per stage; release speed stays 110 at
        // every star.
        m_kAllObject.Add(10063, new Config_SkillAttribute_Object(new object[] { 10063, new List<int>() {75, 115, 100, 90, 85}, 256f, 0f, 112f, 112f, 4160f, 110f, 13f, 0f, 6f, 6f, 208f, 1f, 51f, 0f, 22f, 22f, 832f, 2f, new List<int>() {10063}, null }));
        // 技能 2001
        m_kAllObject.Add(20011, new Config_SkillAttribute_Object(new object[] { 20011, new List<int>() {85, 75, 115, 100, 90}, 40f, 0f, 60f, 60f, 1300f, 90f, 2f, 0f, 3f, 3f, 65f, 1f, 8f, 0f, 12f, 12f, 260f, 2f, new List<int>() {20011}, null }));
        // Here defense 108 is higher than attack 72, the reverse of 1001; both come from star 1's
        // 60 and 40 multiplied by 1.8.
        m_kAllObject.Add(20012, new Config_SkillAttribute_Object(new object[] { 20012, new List<int>() {85, 75, 115, 100, 90}, 72f, 0f, 108f, 108f, 2340f, 90f, 4f, 0f, 5f, 5f, 117f, 1f, 14f, 0f, 22f, 22f, 468f, 2f, new List<int>() {20012}, null }));
        // Release speed 90 is lower than that of any 1000s skill, whose values run from 102 to
        // 110; star 3 defense 192 is 60 × 3.2.
        m_kAllObject.Add(20013, new Config_SkillAttribute_Object(new object[] { 20013, new List<int>() {85, 75, 115, 100, 90}, 128f, 0f, 192f, 192f, 4160f, 90f, 6f, 0f, 10f, 10f, 208f, 1f, 26f, 0f, 38f, 38f, 832f, 2f, new List<int>() {20013}, null }));
        // 技能 2002
        m_kAllObject.Add(20021, new Config_SkillAttribute_Object(new object[] { 20021, new List<int>() {90, 85, 75, 115, 100}, 0f, 64f, 27f, 27f, 1100f, 116f, 0f, 3f, 1f, 1f, 55f, 1f, 0f, 13f, 5f, 5f, 220f, 2f, new List<int>() {20021}, null }));
        // External attack is 0 and the internal column carries 1002's external attack numbers (115
        // here), so only internal attack grows across the stars.
        m_kAllObject.Add(20022, new Config_SkillAttribute_Object(new object[] { 20022, new List<int>() {90, 85, 75, 115, 100}, 0f, 115f, 49f, 49f, 1980f, 116f, 0f, 6f, 2f, 2f, 99f, 1f, 0f, 23f, 10f, 10f, 396f, 2f, new List<int>() {20022}, null }));
        // Star 3 internal attack 205 is 64 × 3.2 rounded; release speed stays fixed at 116.
        m_kAllObject.Add(20023, new Config_SkillAttribute_Object(new object[] { 20023, new List<int>() {90, 85, 75, 115, 100}, 0f, 205f, 86f, 86f, 3520f, 116f, 0f, 10f, 4f, 4f, 176f, 1f, 0f, 41f, 17f, 17f, 704f, 2f, new List<int>() {20023}, null }));
        // 技能 2003
        m_kAllObject.Add(20031, new Config_SkillAttribute_Object(new object[] { 20031, new List<int>() {100, 90, 85, 75, 115}, 32f, 0f, 48f, 48f, 1100f, 86f, 2f, 0f, 2f, 2f, 55f, 1f, 6f, 0f, 10f, 10f, 220f, 2f, new List<int>() {20031}, null }));
        // 32 × 1.8 = 57.6 becomes 58 and 48 × 1.8 = 86.4 becomes 86, which shows rounding to the
        // nearest integer in both directions.
        m_kAllObject.Add(20032, new Config_SkillAttribute_Object(new object[] { 20032, new List<int>() {100, 90, 85, 75, 115}, 58f, 0f, 86f, 86f, 1980f, 86f, 3f, 0f, 4f, 4f, 99f, 1f, 12f, 0f, 17f, 17f, 396f, 2f, new List<int>() {20032}, null }));
        // Star 3: 32 × 3.2 = 102.4 gives 102, and 48 × 3.2 = 153.6 gives 154.
        m_kAllObject.Add(20033, new Config_SkillAttribute_Object(new object[] { 20033, new List<int>() {100, 90, 85, 75, 115}, 102f, 0f, 154f, 154f, 3520f, 86f, 5f, 0f, 8f, 8f, 176f, 1f, 20f, 0f, 31f, 31f, 704f, 2f, new List<int>() {20033}, null }));
        // 技能 2004
        m_kAllObject.Add(20041, new Config_SkillAttribute_Object(new object[] { 20041, new List<int>() {115, 100, 90, 85, 75}, 72f, 0f, 31f, 31f, 1200f, 118f, 4f, 0f, 2f, 2f, 60f, 1f, 14f, 0f, 6f, 6f, 240f, 2f, new List<int>() {20041}, null }));
        // Uses the same stat numbers as 1005's star 2 (130, 56, 2160) and the same aptitudes, with
        // release speed 118 instead of 108.
        m_kAllObject.Add(20042, new Config_SkillAttribute_Object(new object[] { 20042, new List<int>() {115, 100, 90, 85, 75}, 130f, 0f, 56f, 56f, 2160f, 118f, 6f, 0f, 3f, 3f, 108f, 1f, 26f, 0f, 11f, 11f, 432f, 2f, new List<int>() {20042}, null }));
        // Star 3 likewise mirrors 1005's star 3, apart from the release speed of 118.
        m_kAllObject.Add(20043, new Config_SkillAttribute_Object(new object[] { 20043, new List<int>() {115, 100, 90, 85, 75}, 230f, 0f, 99f, 99f, 3840f, 118f, 12f, 0f, 5f, 5f, 192f, 1f, 46f, 0f, 20f, 20f, 768f, 2f, new List<int>() {20043}, null }));
        // 技能 2005
        m_kAllObject.Add(20051, new Config_SkillAttribute_Object(new object[] { 20051, new List<int>() {75, 115, 100, 90, 85}, 0f, 56f, 23f, 23f, 1000f, 114f, 0f, 3f, 1f, 1f, 50f, 1f, 0f, 11f, 5f, 5f, 200f, 2f, new List<int>() {20051}, null }));
        // An internal-only skill: 56 × 1.8 = 100.8 is stored as 101, and HP 1800 gives 90 per
        // level.
        m_kAllObject.Add(20052, new Config_SkillAttribute_Object(new object[] { 20052, new List<int>() {75, 115, 100, 90, 85}, 0f, 101f, 41f, 41f, 1800f, 114f, 0f, 5f, 2f, 2f, 90f, 1f, 0f, 20f, 8f, 8f, 360f, 2f, new List<int>() {20052}, null }));
        // HP 3200 = 1000 × 3.2, so the per-level HP is 160 and the per-stage HP is 640.
        m_kAllObject.Add(20053, new Config_SkillAttribute_Object(new object[] { 20053, new List<int>() {75, 115, 100, 90, 85}, 0f, 179f, 74f, 74f, 3200f, 114f, 0f, 9f, 4f, 4f, 160f, 1f, 0f, 36f, 15f, 15f, 640f, 2f, new List<int>() {20053}, null }));
        // 技能 2006
        m_kAllObject.Add(20061, new Config_SkillAttribute_Object(new object[] { 20061, new List<int>() {85, 75, 115, 100, 90}, 28f, 0f, 42f, 42f, 1000f, 84f, 1f, 0f, 2f, 2f, 50f, 1f, 6f, 0f, 8f, 8f, 200f, 2f, new List<int>() {20061}, null }));
        // Defense 42 × 1.8 = 75.6 is stored as 76; per-level external attack jumps from 1 to 3
        // here, not by the 1.8 factor.
        m_kAllObject.Add(20062, new Config_SkillAttribute_Object(new object[] { 20062, new List<int>() {85, 75, 115, 100, 90}, 50f, 0f, 76f, 76f, 1800f, 84f, 3f, 0f, 4f, 4f, 90f, 1f, 10f, 0f, 15f, 15f, 360f, 2f, new List<int>() {20062}, null }));
        // Release speed 84 is the lowest among the 2000s skills; defense 134 is 42 × 3.2 = 134.4
        // rounded.
        m_kAllObject.Add(20063, new Config_SkillAttribute_Object(new object[] { 20063, new List<int>() {85, 75, 115, 100, 90}, 90f, 0f, 134f, 134f, 3200f, 84f, 4f, 0f, 7f, 7f, 160f, 1f, 18f, 0f, 27f, 27f, 640f, 2f, new List<int>() {20063}, null }));
        // 技能 2007
        m_kAllObject.Add(20071, new Config_SkillAttribute_Object(new object[] { 20071, new List<int>() {90, 85, 75, 115, 100}, 24f, 0f, 19f, 19f, 900f, 102f, 1f, 0f, 1f, 1f, 45f, 1f, 5f, 0f, 4f, 4f, 180f, 2f, new List<int>() {20071}, null }));
        // Defense, HP and speed equal those of 1001's star 2 (34, 1620, 102), but base attack is
        // half as high, 24 against 48, so star 2 gives 43.
        m_kAllObject.Add(20072, new Config_SkillAttribute_Object(new object[] { 20072, new List<int>() {90, 85, 75, 115, 100}, 43f, 0f, 34f, 34f, 1620f, 102f, 2f, 0f, 2f, 2f, 81f, 1f, 9f, 0f, 7f, 7f, 324f, 2f, new List<int>() {20072}, null }));
        // Star 3 attack 77 is 24 × 3.2 = 76.8 rounded up.
        m_kAllObject.Add(20073, new Config_SkillAttribute_Object(new object[] { 20073, new List<int>() {90, 85, 75, 115, 100}, 77f, 0f, 61f, 61f, 2880f, 102f, 4f, 0f, 3f, 3f, 144f, 1f, 15f, 0f, 12f, 12f, 576f, 2f, new List<int>() {20073}, null }));
        // 技能 3001
        m_kAllObject.Add(30011, new Config_SkillAttribute_Object(new object[] { 30011, new List<int>() {90, 85, 75, 115, 100}, 56f, 0f, 23f, 23f, 1000f, 104f, 3f, 0f, 1f, 1f, 50f, 1f, 11f, 0f, 5f, 5f, 200f, 2f, new List<int>() {30011}, null }));
        // Carries 2005's numbers moved from the internal to the external attack column, with
        // release speed 104 instead of 114.
        m_kAllObject.Add(30012, new Config_SkillAttribute_Object(new object[] { 30012, new List<int>() {90, 85, 75, 115, 100}, 101f, 0f, 41f, 41f, 1800f, 104f, 5f, 0f, 2f, 2f, 90f, 1f, 20f, 0f, 8f, 8f, 360f, 2f, new List<int>() {30012}, null }));
        // Star 3 has 179 attack and 3200 HP, which are 56 and 1000 multiplied by 3.2.
        m_kAllObject.Add(30013, new Config_SkillAttribute_Object(new object[] { 30013, new List<int>() {90, 85, 75, 115, 100}, 179f, 0f, 74f, 74f, 3200f, 104f, 9f, 0f, 4f, 4f, 160f, 1f, 36f, 0f, 15f, 15f, 640f, 2f, new List<int>() {30013}, null }));
        // 技能 3002
        m_kAllObject.Add(30021, new Config_SkillAttribute_Object(new object[] { 30021, new List<int>() {100, 90, 85, 75, 115}, 24f, 0f, 36f, 36f, 900f, 82f, 1f, 0f, 2f, 2f, 45f, 1f, 5f, 0f, 7f, 7f, 180f, 2f, new List<int>() {30021}, null }));
        // Release speed 82 is the lowest value in the table; defense 36 × 1.8 = 64.8 is stored as
        // 65.
        m_kAllObject.Add(30022, new Config_SkillAttribute_Object(new object[] { 30022, new List<int>() {100, 90, 85, 75, 115}, 43f, 0f, 65f, 65f, 1620f, 82f, 2f, 0f, 3f, 3f, 81f, 1f, 9f, 0f, 13f, 13f, 324f, 2f, new List<int>() {30022}, null }));
        // Star 3 defense 115 is 36 × 3.2 = 115.2 rounded down.
        m_kAllObject.Add(30023, new Config_SkillAttribute_Object(new object[] { 30023, new List<int>() {100, 90, 85, 75, 115}, 77f, 0f, 115f, 115f, 2880f, 82f, 4f, 0f, 6f, 6f, 144f, 1f, 15f, 0f, 23f, 23f, 576f, 2f, new List<int>() {30023}, null }));
        // 技能 3003
        m_kAllObject.Add(30031, new Config_SkillAttribute_Object(new object[] { 30031, new List<int>() {115, 100, 90, 85, 75}, 28f, 0f, 23f, 23f, 1000f, 104f, 1f, 0f, 1f, 1f, 50f, 1f, 6f, 0f, 5f, 5f, 200f, 2f, new List<int>() {30031}, null }));
        // Base attack 28 gives 50.4 at star 2, stored as 50; HP 1800 gives 90 per level and 360
        // per stage.
        m_kAllObject.Add(30032, new Config_SkillAttribute_Object(new object[] { 30032, new List<int>() {115, 100, 90, 85, 75}, 50f, 0f, 41f, 41f, 1800f, 104f, 3f, 0f, 2f, 2f, 90f, 1f, 10f, 0f, 8f, 8f, 360f, 2f, new List<int>() {30032}, null }));
        // Star 3 attack 90 is 28 × 3.2 = 89.6 rounded.
        m_kAllObject.Add(30033, new Config_SkillAttribute_Object(new object[] { 30033, new List<int>() {115, 100, 90, 85, 75}, 90f, 0f, 74f, 74f, 3200f, 104f, 4f, 0f, 4f, 4f, 160f, 1f, 18f, 0f, 15f, 15f, 640f, 2f, new List<int>() {30033}, null }));
        // 技能 3004
        m_kAllObject.Add(30041, new Config_SkillAttribute_Object(new object[] { 30041, new List<int>() {75, 115, 100, 90, 85}, 0f, 64f, 27f, 27f, 1100f, 106f, 0f, 3f, 1f, 1f, 55f, 1f, 0f, 13f, 5f, 5f, 220f, 2f, new List<int>() {30041}, null }));
        // Internal-only like 2002, with the same attack, defense and HP numbers, but with release
        // speed 106 and 1001's aptitude order.
        m_kAllObject.Add(30042, new Config_SkillAttribute_Object(new object[] { 30042, new List<int>() {75, 115, 100, 90, 85}, 0f, 115f, 49f, 49f, 1980f, 106f, 0f, 6f, 2f, 2f, 99f, 1f, 0f, 23f, 10f, 10f, 396f, 2f, new List<int>() {30042}, null }));
        // Star 3 repeats 2002's star 3 values except for release speed, 106 against 116.
        m_kAllObject.Add(30043, new Config_SkillAttribute_Object(new object[] { 30043, new List<int>() {75, 115, 100, 90, 85}, 0f, 205f, 86f, 86f, 3520f, 106f, 0f, 10f, 4f, 4f, 176f, 1f, 0f, 41f, 17f, 17f, 704f, 2f, new List<int>() {30043}, null }));
        // 技能 3005
        m_kAllObject.Add(30051, new Config_SkillAttribute_Object(new object[] { 30051, new List<int>() {85, 75, 115, 100, 90}, 28f, 0f, 42f, 42f, 1000f, 84f, 1f, 0f, 2f, 2f, 50f, 1f, 6f, 0f, 8f, 8f, 200f, 2f, new List<int>() {30051}, null }));
        // Apart from the row id and action id, this row is identical to 2006's star 2, aptitudes
        // included.
        m_kAllObject.Add(30052, new Config_SkillAttribute_Object(new object[] { 30052, new List<int>() {85, 75, 115, 100, 90}, 50f, 0f, 76f, 76f, 1800f, 84f, 3f, 0f, 4f, 4f, 90f, 1f, 10f, 0f, 15f, 15f, 360f, 2f, new List<int>() {30052}, null }));
        // Star 3 also matches 2006's star 3 value for value.
        m_kAllObject.Add(30053, new Config_SkillAttribute_Object(new object[] { 30053, new List<int>() {85, 75, 115, 100, 90}, 90f, 0f, 134f, 134f, 3200f, 84f, 4f, 0f, 7f, 7f, 160f, 1f, 18f, 0f, 27f, 27f, 640f, 2f, new List<int>() {30053}, null }));
        // 技能 3006
        m_kAllObject.Add(30061, new Config_SkillAttribute_Object(new object[] { 30061, new List<int>() {90, 85, 75, 115, 100}, 36f, 0f, 54f, 54f, 1200f, 88f, 2f, 0f, 3f, 3f, 60f, 1f, 7f, 0f, 11f, 11f, 240f, 2f, new List<int>() {30061}, null }));
        // Defense 54 × 1.8 = 97.2 becomes 97, while attack 65 and HP 2160 match 1003's star 2.
        m_kAllObject.Add(30062, new Config_SkillAttribute_Object(new object[] { 30062, new List<int>() {90, 85, 75, 115, 100}, 65f, 0f, 97f, 97f, 2160f, 88f, 3f, 0f, 5f, 5f, 108f, 1f, 13f, 0f, 19f, 19f, 432f, 2f, new List<int>() {30062}, null }));
        // Star 3 defense 173 is 54 × 3.2 = 172.8 rounded up; HP 3840 is 1200 × 3.2.
        m_kAllObject.Add(30063, new Config_SkillAttribute_Object(new object[] { 30063, new List<int>() {90, 85, 75, 115, 100}, 115f, 0f, 173f, 173f, 3840f, 88f, 6f, 0f, 9f, 9f, 192f, 1f, 23f, 0f, 35f, 35f, 768f, 2f, new List<int>() {30063}, null }));
        // 技能 3007
        m_kAllObject.Add(30071, new Config_SkillAttribute_Object(new object[] { 30071, new List<int>() {100, 90, 85, 75, 115}, 72f, 0f, 31f, 31f, 1200f, 108f, 4f, 0f, 2f, 2f, 60f, 1f, 14f, 0f, 6f, 6f, 240f, 2f, new List<int>() {30071}, null }));
        // Stats and release speed equal those of 1005's star 2; only the aptitude list differs,
        // starting here at 100.
        m_kAllObject.Add(30072, new Config_SkillAttribute_Object(new object[] { 30072, new List<int>() {100, 90, 85, 75, 115}, 130f, 0f, 56f, 56f, 2160f, 108f, 6f, 0f, 3f, 3f, 108f, 1f, 26f, 0f, 11f, 11f, 432f, 2f, new List<int>() {30072}, null }));
        // Star 3 likewise equals 1005's star 3 outside the aptitudes.
        m_kAllObject.Add(30073, new Config_SkillAttribute_Object(new object[] { 30073, new List<int>() {100, 90, 85, 75, 115}, 230f, 0f, 99f, 99f, 3840f, 108f, 12f, 0f, 5f, 5f, 192f, 1f, 46f, 0f, 20f, 20f, 768f, 2f, new List<int>() {30073}, null }));
        // 技能 4001
        m_kAllObject.Add(40011, new Config_SkillAttribute_Object(new object[] { 40011, new List<int>() {100, 90, 85, 75, 115}, 48f, 0f, 19f, 19f, 900f, 102f, 2f, 0f, 1f, 1f, 45f, 1f, 10f, 0f, 4f, 4f, 180f, 2f, new List<int>() {40011}, null }));
        // Same numbers as 1001's star 2 under a different aptitude list, {100, 90, 85, 75, 115}.
        m_kAllObject.Add(40012, new Config_SkillAttribute_Object(new object[] { 40012, new List<int>() {100, 90, 85, 75, 115}, 86f, 0f, 34f, 34f, 1620f, 102f, 4f, 0f, 2f, 2f, 81f, 1f, 17f, 0f, 7f, 7f, 324f, 2f, new List<int>() {40012}, null }));
        // Star 3 matches 1001's star 3 as well: 154 attack, 61 defense and 2880 HP.
        m_kAllObject.Add(40013, new Config_SkillAttribute_Object(new object[] { 40013, new List<int>() {100, 90, 85, 75, 115}, 154f, 0f, 61f, 61f, 2880f, 102f, 8f, 0f, 3f, 3f, 144f, 1f, 31f, 0f, 12f, 12f, 576f, 2f, new List<int>() {40013}, null }));
        // 技能 4002
        m_kAllObject.Add(40021, new Config_SkillAttribute_Object(new object[] { 40021, new List<int>() {115, 100, 90, 85, 75}, 0f, 56f, 23f, 23f, 1000f, 104f, 0f, 3f, 1f, 1f, 50f, 1f, 0f, 11f, 5f, 5f, 200f, 2f, new List<int>() {40021}, null }));
        // Internal-only, with 2005's numbers but release speed 104; 56 × 1.8 again gives 101.
        m_kAllObject.Add(40022, new Config_SkillAttribute_Object(new object[] { 40022, new List<int>() {115, 100, 90, 85, 75}, 0f, 101f, 41f, 41f, 1800f, 104f, 0f, 5f, 2f, 2f, 90f, 1f, 0f, 20f, 8f, 8f, 360f, 2f, new List<int>() {40022}, null }));
        // Star 3 has internal attack 179 and HP 3200, which are 56 and 1000 multiplied by 3.2.
        m_kAllObject.Add(40023, new Config_SkillAttribute_Object(new object[] { 40023, new List<int>() {115, 100, 90, 85, 75}, 0f, 179f, 74f, 74f, 3200f, 104f, 0f, 9f, 4f, 4f, 160f, 1f, 0f, 36f, 15f, 15f, 640f, 2f, new List<int>() {40023}, null }));
        // 技能 4003
        m_kAllObject.Add(40031, new Config_SkillAttribute_Object(new object[] { 40031, new List<int>() {75, 115, 100, 90, 85}, 28f, 0f, 42f, 42f, 1000f, 84f, 1f, 0f, 2f, 2f, 50f, 1f, 6f, 0f, 8f, 8f, 200f, 2f, new List<int>() {40031}, null }));
        // At this star the stats equal those of 2006 and 3005, release speed 84 included, with
        // 1001's aptitude order.
        m_kAllObject.Add(40032, new Config_SkillAttribute_Object(new object[] { 40032, new List<int>() {75, 115, 100, 90, 85}, 50f, 0f, 76f, 76f, 1800f, 84f, 3f, 0f, 4f, 4f, 90f, 1f, 10f, 0f, 15f, 15f, 360f, 2f, new List<int>() {40032}, null }));
        // Star 3 again has 90 attack, 134 defense and 3200 HP.
        m_kAllObject.Add(40033, new Config_SkillAttribute_Object(new object[] { 40033, new List<int>() {75, 115, 100, 90, 85}, 90f, 0f, 134f, 134f, 3200f, 84f, 4f, 0f, 7f, 7f, 160f, 1f, 18f, 0f, 27f, 27f, 640f, 2f, new List<int>() {40033}, null }));
        // 技能 4004
        m_kAllObject.Add(40041, new Config_SkillAttribute_Object(new object[] { 40041, new List<int>() {85, 75, 115, 100, 90}, 32f, 0f, 48f, 48f, 1100f, 86f, 2f, 0f, 2f, 2f, 55f, 1f, 6f, 0f, 10f, 10f, 220f, 2f, new List<int>() {40041}, null }));
        // Same numbers as 2003's star 2, release speed 86 included; the aptitudes start at 85
        // instead of 100.
        m_kAllObject.Add(40042, new Config_SkillAttribute_Object(new object[] { 40042, new List<int>() {85, 75, 115, 100, 90}, 58f, 0f, 86f, 86f, 1980f, 86f, 3f, 0f, 4f, 4f, 99f, 1f, 12f, 0f, 17f, 17f, 396f, 2f, new List<int>() {40042}, null }));
        // Star 3 has 102 attack and 154 defense, from 32 and 48 multiplied by 3.2.
        m_kAllObject.Add(40043, new Config_SkillAttribute_Object(new object[] { 40043, new List<int>() {85, 75, 115, 100, 90}, 102f, 0f, 154f, 154f, 3520f, 86f, 5f, 0f, 8f, 8f, 176f, 1f, 20f, 0f, 31f, 31f, 704f, 2f, new List<int>() {40043}, null }));
        // 技能 4005
        m_kAllObject.Add(40051, new Config_SkillAttribute_Object(new object[] { 40051, new List<int>() {90, 85, 75, 115, 100}, 32f, 0f, 27f, 27f, 1100f, 106f, 2f, 0f, 1f, 1f, 55f, 1f, 6f, 0f, 5f, 5f, 220f, 2f, new List<int>() {40051}, null }));
        // Attack follows 2003 (58), while defense and HP follow 1002 (49 and 1980), each scaled
        // from star 1 by 1.8.
        m_kAllObject.Add(40052, new Config_SkillAttribute_Object(new object[] { 40052, new List<int>() {90, 85, 75, 115, 100}, 58f, 0f, 49f, 49f, 1980f, 106f, 3f, 0f, 2f, 2f, 99f, 1f, 12f, 0f, 10f, 10f, 396f, 2f, new List<int>() {40052}, null }));
        // Star 3 combines 102 attack with 86 defense and 3520 HP, each the star 1 value times 3.2,
        // rounded.
        m_kAllObject.Add(40053, new Config_SkillAttribute_Object(new object[] { 40053, new List<int>() {90, 85, 75, 115, 100}, 102f, 0f, 86f, 86f, 3520f, 106f, 5f, 0f, 4f, 4f, 176f, 1f, 20f, 0f, 17f, 17f, 704f, 2f, new List<int>() {40053}, null }));
        // 技能 4006
        m_kAllObject.Add(40061, new Config_SkillAttribute_Object(new object[] { 40061, new List<int>() {100, 90, 85, 75, 115}, 72f, 0f, 31f, 31f, 1200f, 108f, 4f, 0f, 2f, 2f, 60f, 1f, 14f, 0f, 6f, 6f, 240f, 2f, new List<int>() {40061}, null }));
        // This row repeats 3007's star 2 entirely, aptitudes and release speed 108 included, apart
        // from the ids.
        m_kAllObject.Add(40062, new Config_SkillAttribute_Object(new object[] { 40062, new List<int>() {100, 90, 85, 75, 115}, 130f, 0f, 56f, 56f, 2160f, 108f, 6f, 0f, 3f, 3f, 108f, 1f, 26f, 0f, 11f, 11f, 432f, 2f, new List<int>() {40062}, null }));
        // Star 3 matches 3007's star 3 in the same way.
        m_kAllObject.Add(40063, new Config_SkillAttribute_Object(new object[] { 40063, new List<int>() {100, 90, 85, 75, 115}, 230f, 0f, 99f, 99f, 3840f, 108f, 12f, 0f, 5f, 5f, 192f, 1f, 46f, 0f, 20f, 20f, 768f, 2f, new List<int>() {40063}, null }));
        // 技能 4007
        m_kAllObject.Add(40071, new Config_SkillAttribute_Object(new object[] { 40071, new List<int>() {115, 100, 90, 85, 75}, 24f, 0f, 19f, 19f, 900f, 102f, 1f, 0f, 1f, 1f, 45f, 1f, 5f, 0f, 4f, 4f, 180f, 2f, new List<int>() {40071}, null }));
        // Stats equal those of 2007's star 2 (43, 34, 1620, 102), under the aptitude order that
        // starts at 115.
        m_kAllObject.Add(40072, new Config_SkillAttribute_Object(new object[] { 40072, new List<int>() {115, 100, 90, 85, 75}, 43f, 0f, 34f, 34f, 1620f, 102f, 2f, 0f, 2f, 2f, 81f, 1f, 9f, 0f, 7f, 7f, 324f, 2f, new List<int>() {40072}, null }));
        // Star 3 has 77 attack, 61 defense and 2880 HP, as in 2007.
        m_kAllObject.Add(40073, new Config_SkillAttribute_Object(new object[] { 40073, new List<int>() {115, 100, 90, 85, 75}, 77f, 0f, 61f, 61f, 2880f, 102f, 4f, 0f, 3f, 3f, 144f, 1f, 15f, 0f, 12f, 12f, 576f, 2f, new List<int>() {40073}, null }));
        // 技能 5001
        m_kAllObject.Add(50011, new Config_SkillAttribute_Object(new object[] { 50011, new List<int>() {115, 100, 90, 85, 75}, 48f, 0f, 19f, 19f, 900f, 102f, 2f, 0f, 1f, 1f, 45f, 1f, 10f, 0f, 4f, 4f, 180f, 2f, new List<int>() {50011}, null }));
        // A third copy of 1001's stat progression after 4001, here with aptitudes starting at 115.
        m_kAllObject.Add(50012, new Config_SkillAttribute_Object(new object[] { 50012, new List<int>() {115, 100, 90, 85, 75}, 86f, 0f, 34f, 34f, 1620f, 102f, 4f, 0f, 2f, 2f, 81f, 1f, 17f, 0f, 7f, 7f, 324f, 2f, new List<int>() {50012}, null }));
        // Star 3 keeps the 3.2 pattern, with 154 attack and 2880 HP.
        m_kAllObject.Add(50013, new Config_SkillAttribute_Object(new object[] { 50013, new List<int>() {115, 100, 90, 85, 75}, 154f, 0f, 61f, 61f, 2880f, 102f, 8f, 0f, 3f, 3f, 144f, 1f, 31f, 0f, 12f, 12f, 576f, 2f, new List<int>() {50013}, null }));
        // 技能 5002
        m_kAllObject.Add(50021, new Config_SkillAttribute_Object(new object[] { 50021, new List<int>() {75, 115, 100, 90, 85}, 56f, 0f, 23f, 23f, 1000f, 114f, 3f, 0f, 1f, 1f, 50f, 1f, 11f, 0f, 5f, 5f, 200f, 2f, new List<int>() {50021}, null }));
        // The external-attack version of 2005's numbers at 2005's release speed of 114; 3001 has
        // the same values at 104.
        m_kAllObject.Add(50022, new Config_SkillAttribute_Object(new object[] { 50022, new List<int>() {75, 115, 100, 90, 85}, 101f, 0f, 41f, 41f, 1800f, 114f, 5f, 0f, 2f, 2f, 90f, 1f, 20f, 0f, 8f, 8f, 360f, 2f, new List<int>() {50022}, null }));
        // Star 3 has 179 attack and 74 defense, which are 56 and 23 multiplied by 3.2 and rounded.
        m_kAllObject.Add(50023, new Config_SkillAttribute_Object(new object[] { 50023, new List<int>() {75, 115, 100, 90, 85}, 179f, 0f, 74f, 74f, 3200f, 114f, 9f, 0f, 4f, 4f, 160f, 1f, 36f, 0f, 15f, 15f, 640f, 2f, new List<int>() {50023}, null }));
        // 技能 5003
        m_kAllObject.Add(50031, new Config_SkillAttribute_Object(new object[] { 50031, new List<int>() {85, 75, 115, 100, 90}, 28f, 0f, 42f, 42f, 1000f, 84f, 1f, 0f, 2f, 2f, 50f, 1f, 6f, 0f, 8f, 8f, 200f, 2f, new List<int>() {50031}, null }));
        // Identical to the star 2 rows of 2006 and 3005, aptitudes included, apart from the ids.
        m_kAllObject.Add(50032, new Config_SkillAttribute_Object(new object[] { 50032, new List<int>() {85, 75, 115, 100, 90}, 50f, 0f, 76f, 76f, 1800f, 84f, 3f, 0f, 4f, 4f, 90f, 1f, 10f, 0f, 15f, 15f, 360f, 2f, new List<int>() {50032}, null }));
        // Star 3 is likewise a third copy of those skills' star 3.
        m_kAllObject.Add(50033, new Config_SkillAttribute_Object(new object[] { 50033, new List<int>() {85, 75, 115, 100, 90}, 90f, 0f, 134f, 134f, 3200f, 84f, 4f, 0f, 7f, 7f, 160f, 1f, 18f, 0f, 27f, 27f, 640f, 2f, new List<int>() {50033}, null }));
        // 技能 5004
        m_kAllObject.Add(50041, new Config_SkillAttribute_Object(new object[] { 50041, new List<int>() {90, 85, 75, 115, 100}, 0f, 64f, 27f, 27f, 1100f, 116f, 0f, 3f, 1f, 1f, 55f, 1f, 0f, 13f, 5f, 5f, 220f, 2f, new List<int>() {50041}, null }));
        // Identical to 2002's star 2 apart from the ids: internal attack 115, external attack 0,
        // release speed 116.
        m_kAllObject.Add(50042, new Config_SkillAttribute_Object(new object[] { 50042, new List<int>() {90, 85, 75, 115, 100}, 0f, 115f, 49f, 49f, 1980f, 116f, 0f, 6f, 2f, 2f, 99f, 1f, 0f, 23f, 10f, 10f, 396f, 2f, new List<int>() {50042}, null }));
        // Star 3 likewise repeats 2002's 205 internal attack and 3520 HP.
        m_kAllObject.Add(50043, new Config_SkillAttribute_Object(new object[] { 50043, new List<int>() {90, 85, 75, 115, 100}, 0f, 205f, 86f, 86f, 3520f, 116f, 0f, 10f, 4f, 4f, 176f, 1f, 0f, 41f, 17f, 17f, 704f, 2f, new List<int>() {50043}, null }));
        // 技能 5005
        m_kAllObject.Add(50051, new Config_SkillAttribute_Object(new object[] { 50051, new List<int>() {100, 90, 85, 75, 115}, 36f, 0f, 31f, 31f, 1200f, 108f, 2f, 0f, 2f, 2f, 60f, 1f, 7f, 0f, 6f, 6f, 240f, 2f, new List<int>() {50051}, null }));
        // Uses 1003's numbers (65 attack, 56 defense, 2160 HP, speed 108) with aptitudes starting
        // at 100.
        m_kAllObject.Add(50052, new Config_SkillAttribute_Object(new object[] { 50052, new List<int>() {100, 90, 85, 75, 115}, 65f, 0f, 56f, 56f, 2160f, 108f, 3f, 0f, 3f, 3f, 108f, 1f, 13f, 0f, 11f, 11f, 432f, 2f, new List<int>() {50052}, null }));
        // Star 3 has 115 attack and 99 defense, which are 36 and 31 multiplied by 3.2 and rounded.
        m_kAllObject.Add(50053, new Config_SkillAttribute_Object(new object[] { 50053, new List<int>() {100, 90, 85, 75, 115}, 115f, 0f, 99f, 99f, 3840f, 108f, 6f, 0f, 5f, 5f, 192f, 1f, 23f, 0f, 20f, 20f, 768f, 2f, new List<int>() {50053}, null }));
        // 技能 5006
        m_kAllObject.Add(50061, new Config_SkillAttribute_Object(new object[] { 50061, new List<int>() {115, 100, 90, 85, 75}, 40f, 0f, 60f, 60f, 1300f, 90f, 2f, 0f, 3f, 3f, 65f, 1f, 8f, 0f, 12f, 12f, 260f, 2f, new List<int>() {50061}, null }));
        // Uses 2001's numbers, with defense 108 above attack 72 at release speed 90, under a
        // different aptitude list.
        m_kAllObject.Add(50062, new Config_SkillAttribute_Object(new object[] { 50062, new List<int>() {115, 100, 90, 85, 75}, 72f, 0f, 108f, 108f, 2340f, 90f, 4f, 0f, 5f, 5f, 117f, 1f, 14f, 0f, 22f, 22f, 468f, 2f, new List<int>() {50062}, null }));
        // Star 3 has 128 attack and 192 defense, exact products of 40 and 60 with 3.2.
        m_kAllObject.Add(50063, new Config_SkillAttribute_Object(new object[] { 50063, new List<int>() {115, 100, 90, 85, 75}, 128f, 0f, 192f, 192f, 4160f, 90f, 6f, 0f, 10f, 10f, 208f, 1f, 26f, 0f, 38f, 38f, 832f, 2f, new List<int>() {50063}, null }));
        // 技能 6001
        m_kAllObject.Add(60011, new Config_SkillAttribute_Object(new object[] { 60011, new List<int>() {75, 115, 100, 90, 85}, 24f, 0f, 19f, 19f, 900f, 102f, 1f, 0f, 1f, 1f, 45f, 1f, 5f, 0f, 4f, 4f, 180f, 2f, new List<int>() {60011}, null }));
        // Follows the 24-attack progression of 2007 and 4007, here with 1001's aptitude order.
        m_kAllObject.Add(60012, new Config_SkillAttribute_Object(new object[] { 60012, new List<int>() {75, 115, 100, 90, 85}, 43f, 0f, 34f, 34f, 1620f, 102f, 2f, 0f, 2f, 2f, 81f, 1f, 9f, 0f, 7f, 7f, 324f, 2f, new List<int>() {60012}, null }));
        // Star 3 ends at 77 attack and 2880 HP, as in those skills.
        m_kAllObject.Add(60013, new Config_SkillAttribute_Object(new object[] { 60013, new List<int>() {75, 115, 100, 90, 85}, 77f, 0f, 61f, 61f, 2880f, 102f, 4f, 0f, 3f, 3f, 144f, 1f, 15f, 0f, 12f, 12f, 576f, 2f, new List<int>() {60013}, null }));
        // 技能 6002
        m_kAllObject.Add(60021, new Config_SkillAttribute_Object(new object[] { 60021, new List<int>() {85, 75, 115, 100, 90}, 0f, 64f, 27f, 27f, 1100f, 106f, 0f, 3f, 1f, 1f, 55f, 1f, 0f, 13f, 5f, 5f, 220f, 2f, new List<int>() {60021}, null }));
        // Internal-only, matching 3004's numbers including release speed 106, with aptitudes
        // starting at 85.
        m_kAllObject.Add(60022, new Config_SkillAttribute_Object(new object[] { 60022, new List<int>() {85, 75, 115, 100, 90}, 0f, 115f, 49f, 49f, 1980f, 106f, 0f, 6f, 2f, 2f, 99f, 1f, 0f, 23f, 10f, 10f, 396f, 2f, new List<int>() {60022}, null }));
        // Star 3 has internal attack 205 and HP 3520, which are 64 and 1100 multiplied by 3.2.
        m_kAllObject.Add(60023, new Config_SkillAttribute_Object(new object[] { 60023, new List<int>() {85, 75, 115, 100, 90}, 0f, 205f, 86f, 86f, 3520f, 106f, 0f, 10f, 4f, 4f, 176f, 1f, 0f, 41f, 17f, 17f, 704f, 2f, new List<int>() {60023}, null }));
        // 技能 6003
        m_kAllObject.Add(60031, new Config_SkillAttribute_Object(new object[] { 60031, new List<int>() {90, 85, 75, 115, 100}, 32f, 0f, 48f, 48f, 1100f, 86f, 2f, 0f, 2f, 2f, 55f, 1f, 6f, 0f, 10f, 10f, 220f, 2f, new List<int>() {60031}, null }));
        // Uses the numbers of 2003 and 4004 at release speed 86, under the aptitude order that
        // starts at 90.
        m_kAllObject.Add(60032, new Config_SkillAttribute_Object(new object[] { 60032, new List<int>() {90, 85, 75, 115, 100}, 58f, 0f, 86f, 86f, 1980f, 86f, 3f, 0f, 4f, 4f, 99f, 1f, 12f, 0f, 17f, 17f, 396f, 2f, new List<int>() {60032}, null }));
        // Star 3 again reaches 102 attack and 154 defense.
        m_kAllObject.Add(60033, new Config_SkillAttribute_Object(new object[] { 60033, new List<int>() {90, 85, 75, 115, 100}, 102f, 0f, 154f, 154f, 3520f, 86f, 5f, 0f, 8f, 8f, 176f, 1f, 20f, 0f, 31f, 31f, 704f, 2f, new List<int>() {60033}, null }));
        // 木桩 1000000-1000005
        m_kAllObject.Add(10000001, new Config_SkillAttribute_Object(new object[] { 10000001, new List<int>() {100, 100, 100, 100, 100}, 10f, 0f, 19f, 19f, 5400f, 102f, 1f, 0f, 1f, 1f, 270f, 1f, 2f, 0f, 4f, 4f, 1080f, 2f, new List<int>() {10000001}, null }));
        // At stump star 2, 10 × 1.8 = 18 attack and 5400 × 1.8 = 9720 HP, with per-level 486 and
        // per-stage 1944 from the usual ÷ 20 and ÷ 5; all five aptitudes are 100 and sum to 500,
        // where the skill rows sum to 465.
        m_kAllObject.Add(10000002, new Config_SkillAttribute_Object(new object[] { 10000002, new List<int>() {100, 100, 100, 100, 100}, 18f, 0f, 34f, 34f, 9720f, 102f, 1f, 0f, 2f, 2f, 486f, 1f, 4f, 0f, 7f, 7f, 1944f, 2f, new List<int>() {10000002}, null }));
        // At stump star 3, HP 17280 = 5400 × 3.2, six times the 2880 of skill 1001's star 3, while
        // attack is only 32.
        m_kAllObject.Add(10000003, new Config_SkillAttribute_Object(new object[] { 10000003, new List<int>() {100, 100, 100, 100, 100}, 32f, 0f, 61f, 61f, 17280f, 102f, 2f, 0f, 3f, 3f, 864f, 1f, 6f, 0f, 12f, 12f, 3456f, 2f, new List<int>() {10000003}, null }));
    }

    /// <summary>
    /// Takes the combined key, not the skill id: Get(1001) misses and returns null, while
    /// Get(10011) returns the star 1 row of skill 1001.
    /// </summary>
    public Config_SkillAttribute_Object Get(int kID)
    {
        Config_SkillAttribute_Object kObject = null;
        // Any id outside the rows built in the constructor, such as a fourth star 10014, ends here
        // with null.
        if (!m_kAllObject.TryGetValue(kID, out kObject))
        {
            return null;
        }
        return kObject;
    }
}
