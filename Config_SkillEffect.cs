/*
 * Builds one shared in-memory table of skill effect rows, mapping each effect id to a
 * Config_SkillEffect_Object made from sixteen positional constructor arguments. The first read of
 * Instance runs the constructor, which adds every row to m_kAllObject in the order written. Get
 * then looks rows up by id and returns null for any id that was never added. No method here
 * reloads or clears the table, so the rows stay as the constructor left them unless outside code
 * edits the public dictionary. The arguments are unnamed, so a row's meaning rests on argument
 * position, and the same positions line up across rows whose descriptions match.
 */
using System.Collections.Generic;

/// <summary>
/// Static lookup table of every skill effect, keyed by effect id and filled once in the
/// constructor. Each row passes the effect id as the first argument and the same number as the
/// dictionary key, so the two must be changed together.
/// </summary>
public class Config_SkillEffect
{
    /// <summary>
    /// Created on the first read of Instance, so the table is built lazily and only once per
    /// process.
    /// </summary>
    static Config_SkillEffect m_kInstance;
    /// <summary>
    /// The ??= style assignment builds the table on first access and hands back the same object
    /// afterwards. Every caller shares one dictionary, so changing an entry changes it for all of
    /// them.
    /// </summary>
    public static Config_SkillEffect Instance => (m_kInstance = m_kInstance ?? new Config_SkillEffect());
    /// <summary>
    /// Keyed by effect id. The readonly modifier only fixes the reference: entries can still be
    /// added or removed from outside, and a second Add with an existing key throws.
    /// </summary>
    public readonly Dictionary<int, Config_SkillEffect_Object> m_kAllObject = new Dictionary<int, Config_SkillEffect_Object>();

    /// <summary>
    /// Each row is added with Dictionary.Add, which throws ArgumentException on a repeated key. A
    /// duplicated id anywhere in this list makes the constructor, and so the first Instance access,
    /// fail. Ids need not be in order, as the 140041 block placed before 40051 shows.
    /// </summary>
    public Config_SkillEffect()
    {
        // Rows with a null name and description and all-zero fields still occupy their id. Get
        // returns a non-null object for them, so a non-null result alone does not mean the effect
        // has text or a type.
        m_kAllObject.Add(10011, new Config_SkillEffect_Object(10011, null, null, 0, 0, null, 0, 10000, 1, 0, 0, 0, 0, 0, null, 0));
        // Apart from the id, this row matches 10011 argument for argument. The blank rows in the
        // 10xxx block carry a chance of 10000 and a duration of 1 even though they have no type or
        // text.
        m_kAllObject.Add(10012, new Config_SkillEffect_Object(10012, null, null, 0, 0, null, 0, 10000, 1, 0, 0, 0, 0, 0, null, 0));
        // Many groups run in threes ending in 1, 2 and 3, as 10011–10013 do. Nothing in this code
        // depends on that spacing, because lookups use the exact key only.
        m_kAllObject.Add(10013, new Config_SkillEffect_Object(10013, null, null, 0, 0, null, 0, 10000, 1, 0, 0, 0, 0, 0, null, 0));
        m_kAllObject.Add(10021, new Config_SkillEffect_Object(10021, null, null, 0, 0, null, 0, 10000, 1, 0, 0, 0, 0, 0, null, 0));
        m_kAllObject.Add(10022, new Config_SkillEffect_Object(10022, null, null, 0, 0, null, 0, 10000, 1, 0, 0, 0, 0, 0, null, 0));
        m_kAllObject.Add(10023, new Config_SkillEffect_Object(10023, null, null, 0, 0, null, 0, 10000, 1, 0, 0, 0, 0, 0, null, 0));
        // The eighth argument lines up with the chance in the descriptions, as a number out of
        // 10000. Here 10000 means always; 10061 pairs 5000 with "50%". The ninth argument lines up
        // with the stated duration in rounds: 1 here, 2 for 10061.
        m_kAllObject.Add(10031, new Config_SkillEffect_Object(10031, @"点穴", @"无法进行普通攻击，持续1回合", 301, 101, null, 4, 10000, 1, 2, 100, 2, 7, 0, null, 0));
        // Compared with 10031, only the id, the texts and the fourth argument change (302 here,
        // 301 there). Every other number is the same, so the fourth argument is what separates
        // these two effects in this table.
        m_kAllObject.Add(10032, new Config_SkillEffect_Object(10032, @"封穴", @"无法发动主动技能，持续1回合", 302, 101, null, 4, 10000, 1, 2, 100, 2, 7, 0, null, 0));
        m_kAllObject.Add(10033, new Config_SkillEffect_Object(10033, null, null, 0, 0, null, 0, 10000, 1, 0, 0, 0, 0, 0, null, 0));
        m_kAllObject.Add(10041, new Config_SkillEffect_Object(10041, null, null, 0, 0, null, 0, 10000, 1, 0, 0, 0, 0, 0, null, 0));
        m_kAllObject.Add(10042, new Config_SkillEffect_Object(10042, null, null, 0, 0, null, 0, 10000, 1, 0, 0, 0, 0, 0, null, 0));
        m_kAllObject.Add(10043, new Config_SkillEffect_Object(10043, null, null, 0, 0, null, 0, 10000, 1, 0, 0, 0, 0, 0, null, 0));
        // Holds the same numbers as 10031, and the description differs only by a punctuation mark.
        // Two ids can therefore hold effectively the same effect, and callers tell them apart only
        // by key.
        m_kAllObject.Add(10051, new Config_SkillEffect_Object(10051, @"点穴", @"无法进行普通攻击持续1回合", 301, 101, null, 4, 10000, 1, 2, 100, 2, 7, 0, null, 0));
        m_kAllObject.Add(10052, new Config_SkillEffect_Object(10052, null, null, 0, 0, null, 0, 10000, 1, 0, 0, 0, 0, 0, null, 0));
        m_kAllObject.Add(10053, new Config_SkillEffect_Object(10053, null, null, 0, 0, null, 0, 10000, 1, 0, 0, 0, 0, 0, null, 0));
        // Per-point rows carry the amount directly in the value argument, matching the
        // description: 80 here, 160 and 295 in the next two rows.
        m_kAllObject.Add(10061, new Config_SkillEffect_Object(10061, @"经脉受损", @"行动时有50%概率损失80气量，持续2回合", 209, 2, null, 4, 5000, 2, 2, 100, 2, 9, 80, null, 0));
        // Only the id, the amount in the description and the value argument change from 10061. The
        // chance stays at 5000 and the duration at 2 across all three levels.
        m_kAllObject.Add(10062, new Config_SkillEffect_Object(10062, @"经脉受损", @"行动时有50%概率损失160气量，持续2回合", 209, 2, null, 4, 5000, 2, 2, 100, 2, 9, 160, null, 0));
        // The step from 160 to 295 is not a fixed multiple of 80. Each level's amount is written
        // out in full, so a rebalance means editing each row and its description together.
        m_kAllObject.Add(10063, new Config_SkillEffect_Object(10063, @"经脉受损", @"行动时有50%概率损失295气量，持续2回合", 209, 2, null, 4, 5000, 2, 2, 100, 2, 9, 295, null, 0));
        // Same blank layout as above, except the twelfth argument is 2 instead of 0.
        m_kAllObject.Add(20011, new Config_SkillEffect_Object(20011, null, null, 0, 0, null, 0, 10000, 1, 0, 0, 2, 0, 0, null, 0));
        m_kAllObject.Add(20012, new Config_SkillEffect_Object(20012, null, null, 0, 0, null, 0, 10000, 1, 0, 0, 2, 0, 0, null, 0));
        m_kAllObject.Add(20013, new Config_SkillEffect_Object(20013, null, null, 0, 0, null, 0, 10000, 1, 0, 0, 2, 0, 0, null, 0));
        m_kAllObject.Add(20021, new Config_SkillEffect_Object(20021, null, null, 0, 0, null, 0, 10000, 1, 0, 0, 2, 0, 0, null, 0));
        m_kAllObject.Add(20022, new Config_SkillEffect_Object(20022, null, null, 0, 0, null, 0, 10000, 1, 0, 0, 2, 0, 0, null, 0));
        m_kAllObject.Add(20023, new Config_SkillEffect_Object(20023, null, null, 0, 0, null, 0, 10000, 1, 0, 0, 2, 0, 0, null, 0));
        // Rows 20031–20035 share the tail 8, 1, 100, 2, 4 in the ninth to thirteenth positions and
        // differ only in type, texts and value. The thirteenth argument takes values such as 4, 7
        // and 9 across the table.
        m_kAllObject.Add(20031, new Config_SkillEffect_Object(20031, @"封穴", @"无法发动主动技能，持续1回合", 302, 101, null, 4, 10000, 8, 1, 100, 2, 4, 0, null, 0));
        // Percentage values are stored scaled by 100, matching the descriptions: 1800 pairs with
        // "18%", 3500 with "35%" and 6500 with "65%". Flat amounts such as speed, defense or qi
        // points are stored unscaled, as 2 in row 20035 shows.
        m_kAllObject.Add(20032, new Config_SkillEffect_Object(20032, @"普攻伤害增加7%", @"普攻攻击伤害增加18%", 121, 101, null, 4, 10000, 8, 1, 100, 2, 4, 1800, null, 0));
        // Rows 20032–20034 differ only in name, description and value, so the three levels of this
        // boost are chosen purely by id.
        m_kAllObject.Add(20033, new Config_SkillEffect_Object(20033, @"普攻伤害增加30%", @"普攻攻击伤害增加35%", 121, 101, null, 4, 10000, 8, 1, 100, 2, 4, 3500, null, 0));
        m_kAllObject.Add(20034, new Config_SkillEffect_Object(20034, @"普攻伤害增加58%", @"普攻攻击伤害增加65%", 121, 101, null, 4, 10000, 8, 1, 100, 2, 4, 6500, null, 0));
        m_kAllObject.Add(20035, new Config_SkillEffect_Object(20035, @"速度增加", @"速度增加2点", 110, 101, null, 4, 10000, 8, 1, 100, 2, 4, 2, null, 0));
        // Identical to 20031 except for the tenth argument, which is 2 here and 1 there.
        m_kAllObject.Add(20041, new Config_SkillEffect_Object(20041, @"封穴", @"无法发动主动技能，持续1回合", 302, 101, null, 4, 10000, 8, 2, 100, 2, 4, 0, null, 0));
        m_kAllObject.Add(20042, new Config_SkillEffect_Object(20042, null, null, 0, 0, null, 0, 10000, 1, 0, 0, 2, 0, 0, null, 0));
        m_kAllObject.Add(20043, new Config_SkillEffect_Object(20043, null, null, 0, 0, null, 0, 10000, 1, 0, 0, 2, 0, 0, null, 0));
        // The duration and the value both agree with the text here: a ninth argument of 2 for the
        // two rounds, and 600 for 6%. The three levels 20051–20053 step the value 600, 1200, 2000.
        m_kAllObject.Add(20051, new Config_SkillEffect_Object(20051, @"攻击降低", @"攻击降低6%持续2回合", 213, 101, null, 4, 10000, 2, 2, 2, 2, 4, 600, null, 0));
        m_kAllObject.Add(20052, new Config_SkillEffect_Object(20052, @"攻击降低", @"攻击降低12%持续2回合", 213, 101, null, 4, 10000, 2, 2, 2, 2, 4, 1200, null, 0));
        m_kAllObject.Add(20053, new Config_SkillEffect_Object(20053, @"攻击降低", @"攻击降低20%持续2回合", 213, 101, null, 4, 10000, 2, 2, 2, 2, 4, 2000, null, 0));
        // Ids need not be consecutive. 20054–20056 are never added, so Get returns null for them.
        m_kAllObject.Add(20057, new Config_SkillEffect_Object(20057, null, null, 0, 0, null, 0, 10000, 1, 0, 0, 2, 0, 0, null, 0));
        m_kAllObject.Add(20058, new Config_SkillEffect_Object(20058, null, null, 0, 0, null, 0, 10000, 1, 0, 0, 2, 0, 0, null, 0));
        // The three rows 20061–20063 share type 307 and differ only in the eleventh and thirteenth
        // arguments: 30/2, 31/3 and 32/4.
        m_kAllObject.Add(20061, new Config_SkillEffect_Object(20061, @"援护大周天", @"引导伤害到自身持续2回合", 307, 101, null, 4, 10000, 2, 1, 30, 0, 2, 0, null, 0));
        m_kAllObject.Add(20062, new Config_SkillEffect_Object(20062, @"援护小周天", @"引导伤害到自身持续2回合", 307, 101, null, 4, 10000, 2, 1, 31, 0, 3, 0, null, 0));
        m_kAllObject.Add(20063, new Config_SkillEffect_Object(20063, @"援护丹田", @"引导伤害到自身持续2回合", 307, 101, null, 4, 10000, 2, 1, 32, 0, 4, 0, null, 0));
        // Unlike 30061–30063, which share type 137, these three rows give one value each (2100 for
        // 21%, 4100, 6800) and pass null for the per-round list.
        m_kAllObject.Add(20064, new Config_SkillEffect_Object(20064, @"提高伤害减免", @"受到伤害降低21%持续2回合", 137, 101, null, 4, 10000, 2, 1, 1, 0, 1, 2100, null, 0));
        m_kAllObject.Add(20065, new Config_SkillEffect_Object(20065, @"提高伤害减免", @"受到伤害降低41%持续2回合", 137, 101, null, 4, 10000, 2, 1, 1, 0, 1, 4100, null, 0));
        m_kAllObject.Add(20066, new Config_SkillEffect_Object(20066, @"提高伤害减免", @"受到伤害降低68%持续2回合", 137, 101, null, 4, 10000, 2, 1, 1, 0, 1, 6800, null, 0));
        // 20071 and 20072 carry the same arguments apart from the id. Callers asking for either
        // get equal data held in two separate objects.
        m_kAllObject.Add(20071, new Config_SkillEffect_Object(20071, @"伤害提高", @"伤害提高15%", 127, 101, null, 4, 10000, 1, 1, 2, 2, 4, 1500, null, 0));
        m_kAllObject.Add(20072, new Config_SkillEffect_Object(20072, @"伤害提高", @"伤害提高15%", 127, 101, null, 4, 10000, 1, 1, 2, 2, 4, 1500, null, 0));
        m_kAllObject.Add(20073, new Config_SkillEffect_Object(20073, @"伤害提高", @"伤害提高30%", 127, 101, null, 4, 10000, 1, 1, 2, 2, 4, 3000, null, 0));
        // A fixed 50% reduction, stored as 5000 on the ten-thousand scale. The twelfth argument is
        // 0 here, where most neighbouring rows use 2.
        m_kAllObject.Add(30011, new Config_SkillEffect_Object(30011, @"伤害降低", @"伤害降低50%", 227, 101, null, 4, 10000, 1, 1, 2, 0, 4, 5000, null, 0));
        // 30012 is never added, so the 3001x group holds only 30011 and 30013.
        m_kAllObject.Add(30013, new Config_SkillEffect_Object(30013, null, null, 0, 0, null, 0, 10000, 1, 0, 0, 2, 0, 0, null, 0));
        // The three levels 1500, 3000 and 4900 match the 15%, 30% and 49% in their descriptions,
        // and all other arguments are shared.
        m_kAllObject.Add(30021, new Config_SkillEffect_Object(30021, @"获得反击", @"获得反击伤害率15%", 145, 101, null, 4, 10000, 8, 1, 2, 2, 4, 1500, null, 0));
        m_kAllObject.Add(30022, new Config_SkillEffect_Object(30022, @"获得反击", @"获得反击伤害率30%", 145, 101, null, 4, 10000, 8, 1, 2, 2, 4, 3000, null, 0));
        m_kAllObject.Add(30023, new Config_SkillEffect_Object(30023, @"获得反击", @"获得反击伤害率49%", 145, 101, null, 4, 10000, 8, 1, 2, 2, 4, 4900, null, 0));
        // A ninth argument of 2 matches the two rounds in the description. The eleventh and
        // thirteenth arguments are both 7 here, the same pair that 2100003 and 2400001 use.
        m_kAllObject.Add(30031, new Config_SkillEffect_Object(30031, @"走火入魔", @"走火入魔攻击不分敌我，持续2回合", 305, 101, null, 4, 10000, 2, 2, 7, 2, 7, 0, null, 0));
        m_kAllObject.Add(30032, new Config_SkillEffect_Object(30032, null, null, 0, 0, null, 0, 10000, 1, 0, 0, 2, 0, 0, null, 0));
        m_kAllObject.Add(30033, new Config_SkillEffect_Object(30033, null, null, 0, 0, null, 0, 10000, 1, 0, 0, 2, 0, 0, null, 0));
        m_kAllObject.Add(30041, new Config_SkillEffect_Object(30041, null, null, 0, 0, null, 0, 10000, 1, 0, 0, 2, 0, 0, null, 0));
        m_kAllObject.Add(30042, new Config_SkillEffect_Object(30042, null, null, 0, 0, null, 0, 10000, 1, 0, 0, 2, 0, 0, null, 0));
        m_kAllObject.Add(30043, new Config_SkillEffect_Object(30043, null, null, 0, 0, null, 0, 10000, 1, 0, 0, 2, 0, 0, null, 0));
        // Here the single per-round entry matches the step in the description. 400 is added each
        // round: 4%, 8% and so on up to 32% by round 8. The value argument holds the first-round
        // amount.
        m_kAllObject.Add(30051, new Config_SkillEffect_Object(30051, @"伤害提高", @"伤害提高，第1-8回合分别提高为4%/8%/12%/16%/20%/24%/28%/32%", 127, 101, null, 4, 10000, 8, 1, 2, 2, 4, 400, new List<int>() { 400 }, 0));
        // Here the value and the list step are equal (800), so round n gives 800 × n. Round 8
        // comes to 6400, which matches the 64% in the description.
        m_kAllObject.Add(30052, new Config_SkillEffect_Object(30052, @"伤害提高", @"伤害提高，第1-8回合分别提高为8%/16%/24%/32%/40%/48%/56%/64%", 127, 101, null, 4, 10000, 8, 1, 2, 2, 4, 800, new List<int>() { 800 }, 0));
        // The start and the step are both 1500. Round 3 therefore reaches 1500 + 2 × 1500 = 4500,
        // which is the 45% in the description.
        m_kAllObject.Add(30053, new Config_SkillEffect_Object(30053, @"伤害提高", @"伤害提高，第1-8回合分别提高为15%/30%/45%/60%/75%/100%/115%/130%", 127, 101, null, 4, 10000, 8, 1, 2, 2, 4, 1500, new List<int>() { 1500 }, 0));
        // The start value and the step can differ. The value 600 is round 1 (6%), and the list
        // entry 400 is added per round: 6%, 10%, 14% … 34%. In row 30062, 1200 + 800 per round
        // gives 12%, 20% … 68%.
        m_kAllObject.Add(30061, new Config_SkillEffect_Object(30061, @"提高伤害减免", @"受到伤害降低，第1-8回合分别降低6%/10%/14%/18%/22%/26%/30%/34%", 137, 101, null, 4, 10000, 8, 1, 2, 2, 4, 600, new List<int>() { 400 }, 0));
        m_kAllObject.Add(30062, new Config_SkillEffect_Object(30062, @"提高伤害减免", @"受到伤害降低，第1-8回合分别降低12%/20%/28%/36%/44%/52%/60%/68%", 137, 101, null, 4, 10000, 8, 1, 2, 2, 4, 1200, new List<int>() { 800 }, 0));
        // The list step 1500 is added to the start 2300. Round 2 is 3800 and round 4 is 2300 + 3 ×
        // 1500 = 6800, which match the 38% and 68% in the description.
        m_kAllObject.Add(30063, new Config_SkillEffect_Object(30063, @"提高伤害减免", @"受到伤害降低，第1-8回合分别降低23%/38%/53%/68%/83%/90%/90%/90%", 137, 101, null, 4, 10000, 8, 1, 2, 2, 4, 2300, new List<int>() { 1500 }, 0));
        // The three levels 1000, 1500 and 2000 map to 10%, 15% and 20%. A ninth argument of 2
        // matches the two rounds in each description.
        m_kAllObject.Add(30071, new Config_SkillEffect_Object(30071, @"受到普攻伤害增加", @"受到普攻伤害增加10%，持续2回合", 231, 101, null, 4, 10000, 2, 2, 2, 2, 4, 1000, null, 0));
        m_kAllObject.Add(30072, new Config_SkillEffect_Object(30072, @"受到普攻伤害增加", @"受到普攻伤害增加15%，持续2回合", 231, 101, null, 4, 10000, 2, 2, 2, 2, 4, 1500, null, 0));
        m_kAllObject.Add(30073, new Config_SkillEffect_Object(30073, @"受到普攻伤害增加", @"受到普攻伤害增加20%，持续2回合", 231, 101, null, 4, 10000, 2, 2, 2, 2, 4, 2000, null, 0));
        // Identical to 30071–30073 except for the fourth argument, 234 instead of 231. That change
        // goes with the description naming a different attack kind.
        m_kAllObject.Add(30074, new Config_SkillEffect_Object(30074, @"受到内攻伤害增加", @"受到内攻伤害增加10%，持续2回合", 234, 101, null, 4, 10000, 2, 2, 2, 2, 4, 1000, null, 0));
        m_kAllObject.Add(30075, new Config_SkillEffect_Object(30075, @"受到内攻伤害增加", @"受到内攻伤害增加15%，持续2回合", 234, 101, null, 4, 10000, 2, 2, 2, 2, 4, 1500, null, 0));
        m_kAllObject.Add(30076, new Config_SkillEffect_Object(30076, @"受到内攻伤害增加", @"受到内攻伤害增加20%，持续2回合", 234, 101, null, 4, 10000, 2, 2, 2, 2, 4, 2000, null, 0));
        // A ninth argument of 1 matches the one round in the description. The values 500, 1000 and
        // 1600 map to 5%, 10% and 16%.
        m_kAllObject.Add(40011, new Config_SkillEffect_Object(40011, @"技能伤害降低", @"技能伤害降低5%，持续1回合", 222, 101, null, 4, 10000, 1, 2, 100, 2, 7, 500, null, 0));
        m_kAllObject.Add(40012, new Config_SkillEffect_Object(40012, @"技能伤害降低", @"技能伤害降低10%，持续1回合", 222, 101, null, 4, 10000, 1, 2, 100, 2, 7, 1000, null, 0));
        m_kAllObject.Add(40013, new Config_SkillEffect_Object(40013, @"技能伤害降低", @"技能伤害降低16%，持续1回合", 222, 101, null, 4, 10000, 1, 2, 100, 2, 7, 1600, null, 0));
        // The twelfth argument is 0 on these three restore rows, while the 4007x restore rows use
        // 2. The value gives the restored amount directly: 30, 60 and 96.
        m_kAllObject.Add(40021, new Config_SkillEffect_Object(40021, @"回复", @"回复自身气量30点", 109, 101, null, 4, 10000, 2, 1, 2, 0, 4, 30, null, 0));
        m_kAllObject.Add(40022, new Config_SkillEffect_Object(40022, @"回复", @"回复自身气量60点", 109, 101, null, 4, 10000, 2, 1, 2, 0, 4, 60, null, 0));
        m_kAllObject.Add(40023, new Config_SkillEffect_Object(40023, @"回复", @"回复自身气量96点", 109, 101, null, 4, 10000, 2, 1, 2, 0, 4, 96, null, 0));
        // A ninth argument of 3 matches the three rounds in this description, against 1 in 10031.
        // The eleventh argument is 7 here and 100 there.
        m_kAllObject.Add(40031, new Config_SkillEffect_Object(40031, @"点穴", @"无法进行普通攻击，持续3回合", 301, 101, null, 4, 10000, 3, 2, 7, 2, 7, 0, null, 0));
        m_kAllObject.Add(40032, new Config_SkillEffect_Object(40032, null, null, 0, 0, null, 0, 10000, 1, 0, 0, 2, 0, 0, null, 0));
        m_kAllObject.Add(40033, new Config_SkillEffect_Object(40033, null, null, 0, 0, null, 0, 10000, 1, 0, 0, 2, 0, 0, null, 0));
        // The value is 0 here, as on other rows whose description holds no number, such as 40074
        // and 50021.
        m_kAllObject.Add(40041, new Config_SkillEffect_Object(40041, @"免疫控制", @"免疫控制", 310, 101, null, 4, 10000, 2, 1, 1, 2, 1, 0, null, 0));
        // Levels 2000, 3800 and 7000 match 20%, 38% and 70%, and all three share a ninth argument
        // of 2.
        m_kAllObject.Add(40042, new Config_SkillEffect_Object(40042, @"伤害降低", @"伤害降低20%", 227, 101, null, 4, 10000, 2, 2, 6, 2, 4, 2000, null, 0));
        m_kAllObject.Add(40043, new Config_SkillEffect_Object(40043, @"伤害降低", @"伤害降低38%", 227, 101, null, 4, 10000, 2, 2, 6, 2, 4, 3800, null, 0));
        m_kAllObject.Add(40044, new Config_SkillEffect_Object(40044, @"伤害降低", @"伤害降低70%", 227, 101, null, 4, 10000, 2, 2, 6, 2, 4, 7000, null, 0));
        // Ids 140041–140046 sit outside the 40xxx numbering but are only looked up by key, so
        // their position in this list does not matter.
        m_kAllObject.Add(140041, new Config_SkillEffect_Object(140041, @"防御降低", @"防御降低12持续2轮", 212, 101, null, 4, 10000, 2, 2, 2, 2, 4, 12, null, 0));
        m_kAllObject.Add(140042, new Config_SkillEffect_Object(140042, @"防御降低", @"防御降低25持续2轮", 212, 101, null, 4, 10000, 2, 2, 2, 2, 4, 25, null, 0));
        m_kAllObject.Add(140043, new Config_SkillEffect_Object(140043, @"防御降低", @"防御降低45持续2轮", 212, 101, null, 4, 10000, 2, 2, 2, 2, 4, 45, null, 0));
        // 140041–140043 lower defense and 140044–140046 raise it by the same amounts, 12, 25 and
        // 45. The two triples differ in the fourth argument (212 against 112) and the tenth (2
        // against 1).
        m_kAllObject.Add(140044, new Config_SkillEffect_Object(140044, @"防御提高", @"防御提高12持续2轮", 112, 101, null, 4, 10000, 2, 1, 2, 2, 4, 12, null, 0));
        m_kAllObject.Add(140045, new Config_SkillEffect_Object(140045, @"防御提高", @"防御提高25持续2轮", 112, 101, null, 4, 10000, 2, 1, 2, 2, 4, 25, null, 0));
        m_kAllObject.Add(140046, new Config_SkillEffect_Object(140046, @"防御提高", @"防御提高45持续2轮", 112, 101, null, 4, 10000, 2, 1, 2, 2, 4, 45, null, 0));
        // Continues the 4005x group after the 140041 block. Its fourth argument is 221, not the
        // 227 on 40042–40044, even though the descriptions read alike, so rows with the same text
        // can still have different types.
        m_kAllObject.Add(40051, new Config_SkillEffect_Object(40051, @"伤害降低", @"伤害降低10%", 221, 101, null, 4, 10000, 2, 2, 7, 2, 7, 1000, null, 0));
        m_kAllObject.Add(40052, new Config_SkillEffect_Object(40052, @"伤害降低", @"伤害降低20%", 221, 101, null, 4, 10000, 2, 2, 7, 2, 7, 2000, null, 0));
        m_kAllObject.Add(40053, new Config_SkillEffect_Object(40053, @"伤害降低", @"伤害降低40%", 221, 101, null, 4, 10000, 2, 2, 7, 2, 7, 4000, null, 0));
        // A fifth argument of 11 appears only on 40054–40056, together with 1 and 1 in the twelfth
        // and thirteenth positions. The values 90, 185 and 305 are flat damage points, as in the
        // descriptions.
        m_kAllObject.Add(40054, new Config_SkillEffect_Object(40054, @"发动主动技能时受到伤害", @"发动主动技能时受到90点伤害，持续2回合", 209, 11, null, 4, 10000, 2, 2, 100, 1, 1, 90, null, 0));
        m_kAllObject.Add(40055, new Config_SkillEffect_Object(40055, @"发动主动技能时受到伤害", @"发动主动技能时受到185点伤害，持续2回合", 209, 11, null, 4, 10000, 2, 2, 100, 1, 1, 185, null, 0));
        m_kAllObject.Add(40056, new Config_SkillEffect_Object(40056, @"发动主动技能时受到伤害", @"发动主动技能时受到305点伤害，持续2回合", 209, 11, null, 4, 10000, 2, 2, 100, 1, 1, 305, null, 0));
        // The one blank row whose 2 sits in the eleventh position rather than the twelfth. It is
        // still blank in name and type, so Get returns an object with null texts.
        m_kAllObject.Add(40061, new Config_SkillEffect_Object(40061, null, null, 0, 0, null, 0, 10000, 1, 0, 2, 0, 0, 0, null, 0));
        m_kAllObject.Add(40062, new Config_SkillEffect_Object(40062, null, null, 0, 0, null, 0, 10000, 1, 0, 0, 2, 0, 0, null, 0));
        m_kAllObject.Add(40063, new Config_SkillEffect_Object(40063, null, null, 0, 0, null, 0, 10000, 1, 0, 0, 2, 0, 0, null, 0));
        // Restore rows 40071–40073 and the cleanse row 40074 share the tail 1, 1, 8, 2, 9, so only
        // the type and the value set them apart.
        m_kAllObject.Add(40071, new Config_SkillEffect_Object(40071, @"回复", @"回复气量28", 109, 101, null, 4, 10000, 1, 1, 8, 2, 9, 28, null, 0));
        m_kAllObject.Add(40072, new Config_SkillEffect_Object(40072, @"回复", @"回复气量48", 109, 101, null, 4, 10000, 1, 1, 8, 2, 9, 48, null, 0));
        m_kAllObject.Add(40073, new Config_SkillEffect_Object(40073, @"回复", @"回复气量94", 109, 101, null, 4, 10000, 1, 1, 8, 2, 9, 94, null, 0));
        m_kAllObject.Add(40074, new Config_SkillEffect_Object(40074, @"净化", @"移除所有有害效果", 309, 101, null, 4, 10000, 1, 1, 8, 2, 9, 0, null, 0));
        // Uses the same fourth argument, 221, as 40051–40053. The values 500, 1000 and 1500 match
        // 5%, 10% and 15%.
        m_kAllObject.Add(50011, new Config_SkillEffect_Object(50011, @"普功伤害降低", @"普攻伤害降低5%，持续1回合", 221, 101, null, 4, 10000, 2, 2, 100, 2, 4, 500, null, 0));
        m_kAllObject.Add(50012, new Config_SkillEffect_Object(50012, @"普功伤害降低", @"普攻伤害降低10%，持续1回合", 221, 101, null, 4, 10000, 2, 2, 100, 2, 4, 1000, null, 0));
        m_kAllObject.Add(50013, new Config_SkillEffect_Object(50013, @"普功伤害降低", @"普攻伤害降低15%，持续1回合", 221, 101, null, 4, 10000, 2, 2, 100, 2, 4, 1500, null, 0));
        // The value is 0, because the effect described here carries no amount. A ninth argument of
        // 2 matches the two rounds in the text.
        m_kAllObject.Add(50021, new Config_SkillEffect_Object(50021, @"束缚", @"无法发动追击技能，持续2回合", 304, 101, null, 4, 10000, 2, 2, 100, 2, 4, 0, null, 0));
        m_kAllObject.Add(50022, new Config_SkillEffect_Object(50022, null, null, 0, 0, null, 0, 10000, 1, 0, 0, 2, 0, 0, null, 0));
        m_kAllObject.Add(50023, new Config_SkillEffect_Object(50023, null, null, 0, 0, null, 0, 10000, 1, 0, 0, 2, 0, 0, null, 0));
        // Here the value is 0 and the list gives one entry per round, in order. 2000, 1000 and 500
        // are rounds 1–3 (20%, 10%, 5%). The ninth argument is 3, and the description's fourth
        // round is 0%.
        m_kAllObject.Add(50031, new Config_SkillEffect_Object(50031, @"内功减伤", @"受到内功伤害减少，第1-4回合分别减少20%/10%/5%/0%", 134, 101, null, 4, 10000, 3, 1, 2, 2, 4, 0, new List<int>() { 2000,1000,500 }, 0));
        m_kAllObject.Add(50032, new Config_SkillEffect_Object(50032, @"内功减伤", @"受到内功伤害减少，第1-4回合分别减少42%/21%/10%/0%", 134, 101, null, 4, 10000, 3, 1, 2, 2, 4, 0, new List<int>() { 4200,2100,1000 }, 0));
        // With a value of 0, the first round's amount comes from the list, 8400 for 84%, and not
        // from the value argument.
        m_kAllObject.Add(50033, new Config_SkillEffect_Object(50033, @"内功减伤", @"受到内功伤害减少，第1-4回合分别减少84%/42%/21%/0%", 134, 101, null, 4, 10000, 3, 1, 2, 2, 4, 0, new List<int>() { 8400,4200,2100 }, 0));
        // Blank rows 50041–50043 still reserve their ids. A caller that needs text must check the
        // name for null, not only the returned object.
        m_kAllObject.Add(50041, new Config_SkillEffect_Object(50041, null, null, 0, 0, null, 0, 10000, 1, 0, 0, 2, 0, 0, null, 0));
        m_kAllObject.Add(50042, new Config_SkillEffect_Object(50042, null, null, 0, 0, null, 0, 10000, 1, 0, 0, 2, 0, 0, null, 0));
        m_kAllObject.Add(50043, new Config_SkillEffect_Object(50043, null, null, 0, 0, null, 0, 10000, 1, 0, 0, 2, 0, 0, null, 0));
        // A value of 1000000 is paired with a description saying defense drops to 0. It is far
        // above any defense figure in this table, the largest being 75.
        m_kAllObject.Add(50051, new Config_SkillEffect_Object(50051, @"破防", @"防御降为0", 212, 101, null, 4, 10000, 1, 2, 7, 2, 7, 1000000, null, 0));
        // 50061–50063 share the name, the description and every argument but the ninth, which runs
        // 3, 4, 5. Only that argument tells the three ids apart.
        m_kAllObject.Add(50061, new Config_SkillEffect_Object(50061, @"禁疗", @"无法回复气量", 215, 101, null, 4, 10000, 3, 1, 2, 2, 4, 0, null, 0));
        m_kAllObject.Add(50062, new Config_SkillEffect_Object(50062, @"禁疗", @"无法回复气量", 215, 101, null, 4, 10000, 4, 1, 2, 2, 4, 0, null, 0));
        m_kAllObject.Add(50063, new Config_SkillEffect_Object(50063, @"禁疗", @"无法回复气量", 215, 101, null, 4, 10000, 5, 1, 2, 2, 4, 0, null, 0));
        // These rows carry a value of 1, and their ninth argument is 6, 7 or 8 across the three
        // ids. The description gives no number for either.
        m_kAllObject.Add(50064, new Config_SkillEffect_Object(50064, @"连击", @"普攻攻击后再次攻击目标", 147, 101, null, 4, 10000, 6, 1, 2, 2, 4, 1, null, 0));
        m_kAllObject.Add(50065, new Config_SkillEffect_Object(50065, @"连击", @"普攻攻击后再次攻击目标", 147, 101, null, 4, 10000, 7, 1, 2, 2, 4, 1, null, 0));
        m_kAllObject.Add(50066, new Config_SkillEffect_Object(50066, @"连击", @"普攻攻击后再次攻击目标", 147, 101, null, 4, 10000, 8, 1, 2, 2, 4, 1, null, 0));
        // Qi restore amounts of 38, 76 and 150 are stored unscaled. The ninth argument is 1 on all
        // three rows.
        m_kAllObject.Add(60011, new Config_SkillEffect_Object(60011, @"回复", @"回复气量38", 109, 101, null, 4, 10000, 1, 1, 7, 2, 7, 38, null, 0));
        m_kAllObject.Add(60012, new Config_SkillEffect_Object(60012, @"回复", @"回复气量76", 109, 101, null, 4, 10000, 1, 1, 7, 2, 7, 76, null, 0));
        m_kAllObject.Add(60013, new Config_SkillEffect_Object(60013, @"回复", @"回复气量150", 109, 101, null, 4, 10000, 1, 1, 7, 2, 7, 150, null, 0));
        // A ninth argument of 1 matches the one round in the description, unlike 50061–50063,
        // which run from 3 to 5.
        m_kAllObject.Add(60021, new Config_SkillEffect_Object(60021, @"禁疗", @"无法回复气量持续1回合", 215, 101, null, 4, 10000, 1, 1, 100, 2, 7, 0, null, 0));
        // Differs from 40074, which has the same name and description, in the fifth argument (1
        // against 101) and in the eleventh to thirteenth (2, 2, 2 against 8, 2, 9).
        m_kAllObject.Add(60031, new Config_SkillEffect_Object(60031, @"净化", @"移除所有有害效果", 309, 1, null, 4, 10000, 1, 1, 2, 2, 2, 0, null, 0));
        // Defense rises by a flat 20, 40 or 75 points. The ninth argument is 1 here, against 2 on
        // 140044–140046.
        m_kAllObject.Add(60032, new Config_SkillEffect_Object(60032, @"防御提高", @"防御提高20", 112, 101, null, 4, 10000, 1, 1, 2, 2, 4, 20, null, 0));
        m_kAllObject.Add(60033, new Config_SkillEffect_Object(60033, @"防御提高", @"防御提高40", 112, 101, null, 4, 10000, 1, 1, 2, 2, 4, 40, null, 0));
        m_kAllObject.Add(60034, new Config_SkillEffect_Object(60034, @"防御提高", @"防御提高75", 112, 101, null, 4, 10000, 1, 1, 2, 2, 4, 75, null, 0));
        // Blank rows also sit in the seven-digit range. Looking up these ids returns an object
        // with null texts and zero type.
        m_kAllObject.Add(1000011, new Config_SkillEffect_Object(1000011, null, null, 0, 0, null, 0, 10000, 1, 0, 0, 2, 0, 0, null, 0));
        m_kAllObject.Add(1000012, new Config_SkillEffect_Object(1000012, null, null, 0, 0, null, 0, 10000, 1, 0, 0, 2, 0, 0, null, 0));
        m_kAllObject.Add(1000013, new Config_SkillEffect_Object(1000013, null, null, 0, 0, null, 0, 10000, 1, 0, 0, 2, 0, 0, null, 0));
        // Shares its name, description, type and value with 10031. It differs in the ninth,
        // eleventh and thirteenth arguments (2, 7, 7 against 1, 100, 7).
        m_kAllObject.Add(2100001, new Config_SkillEffect_Object(2100001, @"点穴", @"无法进行普通攻击，持续1回合", 301, 101, null, 4, 10000, 2, 2, 7, 2, 7, 0, null, 0));
        // The three skill-damage levels here are 1000, 3800 and 7500. 2100002 uses 6 and 4 in the
        // eleventh and thirteenth positions, where 2100003 and 2100004 use 7 and 7.
        m_kAllObject.Add(2100002, new Config_SkillEffect_Object(2100002, @"技能伤害降低", @"技能伤害降低10%，持续1回合", 222, 101, null, 4, 10000, 2, 2, 6, 2, 4, 1000, null, 0));
        m_kAllObject.Add(2100003, new Config_SkillEffect_Object(2100003, @"技能伤害降低", @"技能伤害降低38%，持续1回合", 222, 101, null, 4, 10000, 2, 2, 7, 2, 7, 3800, null, 0));
        m_kAllObject.Add(2100004, new Config_SkillEffect_Object(2100004, @"技能伤害降低", @"技能伤害降低75%，持续1回合", 222, 101, null, 4, 10000, 2, 2, 7, 2, 7, 7500, null, 0));
        m_kAllObject.Add(2100005, new Config_SkillEffect_Object(2100005, @"点穴", @"无法进行普通攻击，持续1回合", 301, 101, null, 4, 10000, 2, 2, 6, 2, 4, 0, null, 0));
        // The list has three entries for a duration of 3. 1500/800/400 matches "15%/8%/4%", one
        // per round.
        m_kAllObject.Add(2200001, new Config_SkillEffect_Object(2200001, @"内功增伤", @"内功增伤15%/8%/4%", 124, 101, null, 4, 10000, 3, 1, 7, 2, 7, 0, new List<int>() { 1500,800,400 }, 0));
        m_kAllObject.Add(2200002, new Config_SkillEffect_Object(2200002, @"内功增伤", @"内功增伤60%/40%/20%", 124, 101, null, 4, 10000, 3, 1, 7, 2, 7, 0, new List<int>() { 6000,4000,2000 }, 0));
        // List entries may go above 10000. Here 12000 matches 120%, so a value scaled by 100 is
        // not capped at 100%.
        m_kAllObject.Add(2200003, new Config_SkillEffect_Object(2200003, @"内功增伤", @"内功增伤120%/80%/40%", 124, 101, null, 4, 10000, 3, 1, 7, 2, 7, 0, new List<int>() { 12000,8000,4000 }, 0));
        // Trigger 102 here and 103 in rows 2300004–2300006 pair with descriptions that differ only
        // in the damage kind that sets them off. The chance of 5000 means half the time.
        m_kAllObject.Add(2300001, new Config_SkillEffect_Object(2300001, @"回复", @"我方全区受到招式伤害回复自身气量28点", 109, 102, null, 4, 5000, 8, 1, 8, 2, 9, 28, null, 0));
        // All six rows share a chance of 5000 and a ninth argument of 8. The levels change only
        // the amount, 28, 112 and 224, as flat qi points.
        m_kAllObject.Add(2300002, new Config_SkillEffect_Object(2300002, @"回复", @"我方全区受到招式伤害回复自身气量112点", 109, 102, null, 4, 5000, 8, 1, 8, 2, 9, 112, null, 0));
        m_kAllObject.Add(2300003, new Config_SkillEffect_Object(2300003, @"回复", @"我方全区受到招式伤害回复自身气量224点", 109, 102, null, 4, 5000, 8, 1, 8, 2, 9, 224, null, 0));
        m_kAllObject.Add(2300004, new Config_SkillEffect_Object(2300004, @"回复", @"我方全区受到内功伤害回复自身气量28点", 109, 103, null, 4, 5000, 8, 1, 8, 2, 9, 28, null, 0));
        m_kAllObject.Add(2300005, new Config_SkillEffect_Object(2300005, @"回复", @"我方全区受到内功伤害回复自身气量112点", 109, 103, null, 4, 5000, 8, 1, 8, 2, 9, 112, null, 0));
        m_kAllObject.Add(2300006, new Config_SkillEffect_Object(2300006, @"回复", @"我方全区受到内功伤害回复自身气量224点", 109, 103, null, 4, 5000, 8, 1, 8, 2, 9, 224, null, 0));
        // A ninth argument of 3 lines up with the three rounds the description names. The values
        // 800, 3000 and 6000 are 8%, 30% and 60%.
        m_kAllObject.Add(2400001, new Config_SkillEffect_Object(2400001, @"招式伤害降低", @"前三回合敌方2区域招式伤害降低8%", 223, 101, null, 4, 10000, 3, 2, 7, 2, 7, 800, null, 0));
        m_kAllObject.Add(2400002, new Config_SkillEffect_Object(2400002, @"招式伤害降低", @"前三回合敌方2区域招式伤害降低30%", 223, 101, null, 4, 10000, 3, 2, 7, 2, 7, 3000, null, 0));
        m_kAllObject.Add(2400003, new Config_SkillEffect_Object(2400003, @"招式伤害降低", @"前三回合敌方2区域招式伤害降低60%", 223, 101, null, 4, 10000, 3, 2, 7, 2, 7, 6000, null, 0));
        // The sixth argument is a list here, where almost every other row passes null. Rows
        // 2500004–2500006 and 3200001–3200023 also fill it.
        m_kAllObject.Add(2400004, new Config_SkillEffect_Object(2400004, @"走火入魔", @"攻击不分敌我", 305, 101, new List<int>() { 4,5 }, 4, 10000, 8, 2, 7, 2, 7, 0, null, 0));
        // Uses a fifth argument of 103, as 2300004–2300006 do, and those descriptions also name
        // the same damage kind as the source.
        m_kAllObject.Add(2500001, new Config_SkillEffect_Object(2500001, @"回复", @"受到内功伤害回复自身气量50点", 109, 103, null, 4, 10000, 2, 1, 7, 2, 7, 50, null, 0));
        m_kAllObject.Add(2500002, new Config_SkillEffect_Object(2500002, @"回复", @"受到内功伤害回复自身气量200点", 109, 103, null, 4, 10000, 2, 1, 7, 2, 7, 200, null, 0));
        m_kAllObject.Add(2500003, new Config_SkillEffect_Object(2500003, @"回复", @"受到内功伤害回复自身气量400点", 109, 103, null, 4, 10000, 2, 1, 7, 2, 7, 400, null, 0));
        // The sixth argument {3, 5, 7} is the same on all three levels. Only the value changes:
        // 2500, 10000 and 20000 for 25%, 100% and 200%.
        m_kAllObject.Add(2500004, new Config_SkillEffect_Object(2500004, @"追伤", @"普攻可再次造成伤害率为25%的伤害。", 148, 101, new List<int>() { 3,5,7 }, 4, 10000, 8, 1, 7, 2, 7, 2500, null, 0));
        m_kAllObject.Add(2500005, new Config_SkillEffect_Object(2500005, @"追伤", @"普攻可再次造成伤害率为100%的伤害。", 148, 101, new List<int>() { 3,5,7 }, 4, 10000, 8, 1, 7, 2, 7, 10000, null, 0));
        m_kAllObject.Add(2500006, new Config_SkillEffect_Object(2500006, @"追伤", @"普攻可再次造成伤害率为200%的伤害。", 148, 101, new List<int>() { 3,5,7 }, 4, 10000, 8, 1, 7, 2, 7, 20000, null, 0));
        // The group has only two levels, 900 and 3200. 2600003 follows with a different fourth
        // argument, so an id group does not always hold one effect kind.
        m_kAllObject.Add(2600001, new Config_SkillEffect_Object(2600001, @"增加伤害", @"增加伤害9%", 127, 101, null, 4, 10000, 4, 1, 32, 2, 2, 900, null, 0));
        m_kAllObject.Add(2600002, new Config_SkillEffect_Object(2600002, @"增加伤害", @"增加伤害32%", 127, 101, null, 4, 10000, 4, 1, 32, 2, 2, 3200, null, 0));
        // 2600003 and 2600004 differ only in the ninth argument, 1 and 2.
        m_kAllObject.Add(2600003, new Config_SkillEffect_Object(2600003, @"免控", @"免疫控制", 310, 101, null, 4, 10000, 1, 1, 30, 2, 4, 0, null, 0));
        m_kAllObject.Add(2600004, new Config_SkillEffect_Object(2600004, @"免控", @"免疫控制", 310, 101, null, 4, 10000, 2, 1, 30, 2, 4, 0, null, 0));
        // Only rows 3100001 and 3100002 set the last argument to 1. Every other row passes 0.
        m_kAllObject.Add(3100001, new Config_SkillEffect_Object(3100001, @"闪避", @"35%闪避", 144, 101, null, 4, 10000, 2, 1, 32, 2, 4, 3500, null, 1));
        // The values 3500 and 6500 match the 35% and 65% in the descriptions. The chance argument
        // stays at 10000 on both rows.
        m_kAllObject.Add(3100002, new Config_SkillEffect_Object(3100002, @"闪避", @"65%闪避", 144, 101, null, 4, 10000, 2, 1, 32, 2, 4, 6500, null, 1));
        // The chance argument matches the percent in the description: 2000 is 20%, 4500 is 45% and
        // 9500 is 95%. In each group of three, only the list entry (1, 2, 3) and the duration (1,
        // 2, 3) change, and they change together.
        m_kAllObject.Add(3200001, new Config_SkillEffect_Object(3200001, @"连击", @"20%获得连击", 147, 3, new List<int>() { 1 }, 4, 2000, 1, 1, 7, 2, 7, 1, null, 0));
        m_kAllObject.Add(3200002, new Config_SkillEffect_Object(3200002, @"连击", @"20%获得连击", 147, 3, new List<int>() { 2 }, 4, 2000, 2, 1, 7, 2, 7, 1, null, 0));
        // A fifth argument of 3 first appears in this group. Later blocks, from 3400004 on, use it
        // widely.
        m_kAllObject.Add(3200003, new Config_SkillEffect_Object(3200003, @"连击", @"20%获得连击", 147, 3, new List<int>() { 3 }, 4, 2000, 3, 1, 7, 2, 7, 1, null, 0));
        m_kAllObject.Add(3200011, new Config_SkillEffect_Object(3200011, @"连击", @"45%获得连击", 147, 3, new List<int>() { 1 }, 4, 4500, 1, 1, 7, 2, 7, 1, null, 0));
        m_kAllObject.Add(3200012, new Config_SkillEffect_Object(3200012, @"连击", @"45%获得连击", 147, 3, new List<int>() { 2 }, 4, 4500, 2, 1, 7, 2, 7, 1, null, 0));
        m_kAllObject.Add(3200013, new Config_SkillEffect_Object(3200013, @"连击", @"45%获得连击", 147, 3, new List<int>() { 3 }, 4, 4500, 3, 1, 7, 2, 7, 1, null, 0));
        m_kAllObject.Add(3200021, new Config_SkillEffect_Object(3200021, @"连击", @"95%获得连击", 147, 3, new List<int>() { 1 }, 4, 9500, 1, 1, 7, 2, 7, 1, null, 0));
        m_kAllObject.Add(3200022, new Config_SkillEffect_Object(3200022, @"连击", @"95%获得连击", 147, 3, new List<int>() { 2 }, 4, 9500, 2, 1, 7, 2, 7, 1, null, 0));
        m_kAllObject.Add(3200023, new Config_SkillEffect_Object(3200023, @"连击", @"95%获得连击", 147, 3, new List<int>() { 3 }, 4, 9500, 3, 1, 7, 2, 7, 1, null, 0));
        // 3300003 has a ninth argument of 3 where the two lower levels have 2. Otherwise the group
        // changes only the value: 1000, 3800, 7500.
        m_kAllObject.Add(3300001, new Config_SkillEffect_Object(3300001, @"受害增加", @"受到伤害增加10%", 237, 101, null, 4, 10000, 2, 2, 7, 2, 7, 1000, null, 0));
        m_kAllObject.Add(3300002, new Config_SkillEffect_Object(3300002, @"受害增加", @"受到伤害增加38%", 237, 101, null, 4, 10000, 2, 2, 7, 2, 7, 3800, null, 0));
        m_kAllObject.Add(3300003, new Config_SkillEffect_Object(3300003, @"受害增加", @"受到伤害增加75%", 237, 101, null, 4, 10000, 3, 2, 7, 2, 7, 7500, null, 0));
        // The levels 1000, 3800 and 7500 match 10%, 38% and 75%, with a ninth argument of 3 on all
        // three rows.
        m_kAllObject.Add(3400001, new Config_SkillEffect_Object(3400001, @"增加伤害", @"增加伤害10%", 127, 101, null, 4, 10000, 3, 1, 7, 2, 7, 1000, null, 0));
        m_kAllObject.Add(3400002, new Config_SkillEffect_Object(3400002, @"增加伤害", @"增加伤害38%", 127, 101, null, 4, 10000, 3, 1, 7, 2, 7, 3800, null, 0));
        m_kAllObject.Add(3400003, new Config_SkillEffect_Object(3400003, @"增加伤害", @"增加伤害75%", 127, 101, null, 4, 10000, 3, 1, 7, 2, 7, 7500, null, 0));
        // Only two restore levels, 10 and 40, stored as flat amounts like the other restore rows.
        m_kAllObject.Add(3400004, new Config_SkillEffect_Object(3400004, @"回复气量", @"回复气量10", 109, 3, null, 4, 10000, 8, 1, 8, 2, 9, 10, null, 0));
        m_kAllObject.Add(3400005, new Config_SkillEffect_Object(3400005, @"回复气量", @"回复气量40", 109, 3, null, 4, 10000, 8, 1, 8, 2, 9, 40, null, 0));
        // 3500001–3500006 share the tail 8, 1, 32, 2, 2 and change only the type and the value.
        // 15000 and 13000 stand for 150% and 130%, so values above 10000 appear here as well.
        m_kAllObject.Add(3500001, new Config_SkillEffect_Object(3500001, @"发动几率提高", @"主动战法发动几率提高5%", 142, 101, null, 4, 10000, 8, 1, 32, 2, 2, 500, null, 0));
        m_kAllObject.Add(3500002, new Config_SkillEffect_Object(3500002, @"发动几率提高", @"主动战法发动几率提高10%", 142, 101, null, 4, 10000, 8, 1, 32, 2, 2, 1000, null, 0));
        m_kAllObject.Add(3500003, new Config_SkillEffect_Object(3500003, @"技能伤害提高", @"技能伤害提高45%", 122, 101, null, 4, 10000, 8, 1, 32, 2, 2, 4500, null, 0));
        m_kAllObject.Add(3500004, new Config_SkillEffect_Object(3500004, @"技能伤害提高", @"技能伤害提高90%", 122, 101, null, 4, 10000, 8, 1, 32, 2, 2, 9000, null, 0));
        m_kAllObject.Add(3500005, new Config_SkillEffect_Object(3500005, @"技能伤害提高", @"技能伤害提高150%", 122, 101, null, 4, 10000, 8, 1, 32, 2, 2, 15000, null, 0));
        m_kAllObject.Add(3500006, new Config_SkillEffect_Object(3500006, @"内功攻击提高", @"武学攻击提高130%", 104, 101, null, 4, 10000, 8, 1, 32, 2, 2, 13000, null, 0));
        // An eleventh argument of 45 appears only on 3600001–3600004.
        m_kAllObject.Add(3600001, new Config_SkillEffect_Object(3600001, @"离伤害提高", @"离伤害提高11%", 127, 101, null, 4, 10000, 8, 1, 45, 2, 4, 1100, null, 0));
        m_kAllObject.Add(3600002, new Config_SkillEffect_Object(3600002, @"离伤害提高", @"离伤害提高32%", 127, 101, null, 4, 10000, 8, 1, 45, 2, 4, 3200, null, 0));
        // The chance 2500 matches the "25%" in the description. The value 1 matches the single
        // extra round.
        m_kAllObject.Add(3600003, new Config_SkillEffect_Object(3600003, @"效果持续回合数增加", @"25%效果持续回合数增加1回合", 143, 101, null, 4, 2500, 8, 1, 45, 2, 4, 1, null, 0));
        // 5000 matches the 50% in the description. The value 1 is the same as in 3600003, so the
        // two levels differ in chance only.
        m_kAllObject.Add(3600004, new Config_SkillEffect_Object(3600004, @"效果持续回合数增加", @"50%效果持续回合数增加1回合", 143, 101, null, 4, 5000, 8, 1, 45, 2, 4, 1, null, 0));
        // From here on, rows with 30 in the eleventh position have descriptions naming 大周天, rows
        // with 31 name 小周天, and rows with 32 name 丹田. These are the same three values that
        // 20061–20063 carry.
        m_kAllObject.Add(4110001, new Config_SkillEffect_Object(4110001, @"大周天受到内功伤害减少", @"大周天受到内功伤害减少6%", 134, 3, null, 4, 10000, 8, 1, 30, 2, 4, 600, null, 0));
        m_kAllObject.Add(4210001, new Config_SkillEffect_Object(4210001, @"小周天增加内功伤害", @"小周天内功伤害增加7%", 124, 3, null, 4, 10000, 8, 1, 31, 2, 3, 700, null, 0));
        m_kAllObject.Add(4310001, new Config_SkillEffect_Object(4310001, @"小周天增加招式伤害", @"小周天招式伤害增加7%", 123, 3, null, 4, 10000, 8, 1, 31, 2, 3, 700, null, 0));
        // Restores a flat 30 qi. It shares the tail 8, 1, 32, 2, 2 with the other rows whose
        // descriptions name 丹田.
        m_kAllObject.Add(4410001, new Config_SkillEffect_Object(4410001, @"丹田回复气量", @"丹田回复气量30", 109, 3, null, 4, 10000, 8, 1, 32, 2, 2, 30, null, 0));
        m_kAllObject.Add(4510001, new Config_SkillEffect_Object(4510001, @"丹田增加招式防御", @"丹田增加招式防御30点", 105, 3, null, 4, 10000, 8, 1, 32, 2, 2, 30, null, 0));
        m_kAllObject.Add(4610001, new Config_SkillEffect_Object(4610001, @"大周天主动技能伤害提高", @"大周天主动技能伤害提高5%", 125, 3, null, 4, 10000, 8, 1, 30, 2, 4, 500, null, 0));
        m_kAllObject.Add(4710001, new Config_SkillEffect_Object(4710001, @"丹田内功防御增加", @"丹田内功防御增加30点", 107, 3, null, 4, 10000, 8, 1, 32, 2, 2, 30, null, 0));
        m_kAllObject.Add(4810001, new Config_SkillEffect_Object(4810001, @"大周天追击技能伤害提高", @"大周天追击技能伤害提高5%", 126, 3, null, 4, 10000, 8, 1, 30, 2, 4, 500, null, 0));
        m_kAllObject.Add(4910001, new Config_SkillEffect_Object(4910001, @"大周天受到招式伤害减少", @"大周天受到招式伤害减少6%", 133, 3, null, 4, 10000, 8, 1, 30, 2, 4, 600, null, 0));
        // In each block from 51xxxxx to 56xxxxx, ids 0001–0003, 0005 and 0007 raise one effect
        // step by step (here 200, 400, 700, 800, 900). Ids 0004, 0006 and 0008 hold a second
        // effect with a smaller value.
        m_kAllObject.Add(5100001, new Config_SkillEffect_Object(5100001, @"大周天受到内功伤害减少", @"大周天受到内功伤害减少2%", 134, 3, null, 4, 10000, 8, 1, 30, 2, 4, 200, null, 0));
        m_kAllObject.Add(5100002, new Config_SkillEffect_Object(5100002, @"大周天受到内功伤害减少", @"大周天受到内功伤害减少4%", 134, 3, null, 4, 10000, 8, 1, 30, 2, 4, 400, null, 0));
        m_kAllObject.Add(5100003, new Config_SkillEffect_Object(5100003, @"大周天受到内功伤害减少", @"大周天受到内功伤害减少7%", 134, 3, null, 4, 10000, 8, 1, 30, 2, 4, 700, null, 0));
        // The second effect in this block has a fourth argument of 233. It rises 100, 200, 200
        // across 0004, 0006 and 0008.
        m_kAllObject.Add(5100004, new Config_SkillEffect_Object(5100004, @"大周天受到招式伤害增加", @"大周天受到招式伤害增加1%", 233, 3, null, 4, 10000, 8, 1, 30, 2, 4, 100, null, 0));
        m_kAllObject.Add(5100005, new Config_SkillEffect_Object(5100005, @"大周天受到内功伤害减少", @"大周天受到内功伤害减少8%", 134, 3, null, 4, 10000, 8, 1, 30, 2, 4, 800, null, 0));
        m_kAllObject.Add(5100006, new Config_SkillEffect_Object(5100006, @"大周天受到招式伤害增加", @"大周天受到招式伤害增加2%", 233, 3, null, 4, 10000, 8, 1, 30, 2, 4, 200, null, 0));
        m_kAllObject.Add(5100007, new Config_SkillEffect_Object(5100007, @"大周天受到内功伤害减少", @"大周天受到内功伤害减少9%", 134, 3, null, 4, 10000, 8, 1, 30, 2, 4, 900, null, 0));
        m_kAllObject.Add(5100008, new Config_SkillEffect_Object(5100008, @"大周天受到招式伤害增加", @"大周天受到招式伤害增加2%", 233, 3, null, 4, 10000, 8, 1, 30, 2, 4, 200, null, 0));
        // Steps 200, 400, 700, then 900 and 1000 on 0005 and 0007. The alternate ids carry type
        // 223 at 100, 200 and 300.
        m_kAllObject.Add(5200001, new Config_SkillEffect_Object(5200001, @"小周天增加内功伤害", @"小周天内功伤害增加2%", 124, 3, null, 4, 10000, 8, 1, 31, 2, 3, 200, null, 0));
        m_kAllObject.Add(5200002, new Config_SkillEffect_Object(5200002, @"小周天增加内功伤害", @"小周天内功伤害增加4%", 124, 3, null, 4, 10000, 8, 1, 31, 2, 3, 400, null, 0));
        m_kAllObject.Add(5200003, new Config_SkillEffect_Object(5200003, @"小周天增加内功伤害", @"小周天内功伤害增加7%", 124, 3, null, 4, 10000, 8, 1, 31, 2, 3, 700, null, 0));
        m_kAllObject.Add(5200004, new Config_SkillEffect_Object(5200004, @"小周天招式伤害降低", @"小周天招式伤害降低1%", 223, 3, null, 4, 10000, 8, 1, 31, 2, 3, 100, null, 0));
        m_kAllObject.Add(5200005, new Config_SkillEffect_Object(5200005, @"小周天增加内功伤害", @"小周天内功伤害增加9%", 124, 3, null, 4, 10000, 8, 1, 31, 2, 3, 900, null, 0));
        m_kAllObject.Add(5200006, new Config_SkillEffect_Object(5200006, @"小周天招式伤害降低", @"小周天招式伤害降低2%", 223, 3, null, 4, 10000, 8, 1, 31, 2, 3, 200, null, 0));
        m_kAllObject.Add(5200007, new Config_SkillEffect_Object(5200007, @"小周天增加内功伤害", @"小周天内功伤害增加10%", 124, 3, null, 4, 10000, 8, 1, 31, 2, 3, 1000, null, 0));
        m_kAllObject.Add(5200008, new Config_SkillEffect_Object(5200008, @"小周天招式伤害降低", @"小周天招式伤害降低3%", 223, 3, null, 4, 10000, 8, 1, 31, 2, 3, 300, null, 0));
        // Restore amounts in this block are flat points, from 5 to 45. The ids 0004, 0006 and 0008
        // lower speed by a flat 2, 5 and 5.
        m_kAllObject.Add(5300001, new Config_SkillEffect_Object(5300001, @"丹田回复气量", @"丹田回复气量5", 109, 3, null, 4, 10000, 8, 1, 32, 2, 2, 5, null, 0));
        m_kAllObject.Add(5300002, new Config_SkillEffect_Object(5300002, @"丹田回复气量", @"丹田回复气量15", 109, 3, null, 4, 10000, 8, 1, 32, 2, 2, 15, null, 0));
        m_kAllObject.Add(5300003, new Config_SkillEffect_Object(5300003, @"丹田回复气量", @"丹田回复气量25", 109, 3, null, 4, 10000, 8, 1, 32, 2, 2, 25, null, 0));
        m_kAllObject.Add(5300004, new Config_SkillEffect_Object(5300004, @"丹田降低速度", @"丹田所有武学速度降低2", 210, 3, null, 4, 10000, 8, 1, 32, 2, 2, 2, null, 0));
        m_kAllObject.Add(5300005, new Config_SkillEffect_Object(5300005, @"丹田回复气量", @"丹田回复气量35", 109, 3, null, 4, 10000, 8, 1, 32, 2, 2, 35, null, 0));
        m_kAllObject.Add(5300006, new Config_SkillEffect_Object(5300006, @"丹田降低速度", @"丹田所有武学速度降低5", 210, 3, null, 4, 10000, 8, 1, 32, 2, 2, 5, null, 0));
        m_kAllObject.Add(5300007, new Config_SkillEffect_Object(5300007, @"丹田回复气量", @"丹田回复气量45", 109, 3, null, 4, 10000, 8, 1, 32, 2, 2, 45, null, 0));
        m_kAllObject.Add(5300008, new Config_SkillEffect_Object(5300008, @"丹田降低速度", @"丹田所有武学速度降低5", 210, 3, null, 4, 10000, 8, 1, 32, 2, 2, 5, null, 0));
        // Defense gains of 10, 20 and 30 points, then 40 and 50 on 0005 and 0007, are stored
        // unscaled.
        m_kAllObject.Add(5400001, new Config_SkillEffect_Object(5400001, @"丹田增加招式防御", @"丹田增加招式防御10点", 105, 3, null, 4, 10000, 8, 1, 32, 2, 2, 10, null, 0));
        m_kAllObject.Add(5400002, new Config_SkillEffect_Object(5400002, @"丹田增加招式防御", @"丹田增加招式防御20点", 105, 3, null, 4, 10000, 8, 1, 32, 2, 2, 20, null, 0));
        m_kAllObject.Add(5400003, new Config_SkillEffect_Object(5400003, @"丹田增加招式防御", @"丹田增加招式防御30点", 105, 3, null, 4, 10000, 8, 1, 32, 2, 2, 30, null, 0));
        // The alternate effect in this block uses type 225 and an eleventh argument of 30, while
        // the main rows use 32. Its values of 100, 300 and 500 are percentages scaled by 100.
        m_kAllObject.Add(5400004, new Config_SkillEffect_Object(5400004, @"大周天主动技能伤害降低", @"大周天主动技能伤害降低1%", 225, 3, null, 4, 10000, 8, 1, 30, 2, 4, 100, null, 0));
        m_kAllObject.Add(5400005, new Config_SkillEffect_Object(5400005, @"丹田增加招式防御", @"丹田增加招式防御40点", 105, 3, null, 4, 10000, 8, 1, 32, 2, 2, 40, null, 0));
        m_kAllObject.Add(5400006, new Config_SkillEffect_Object(5400006, @"大周天主动技能伤害降低", @"大周天主动技能伤害降低3%", 225, 3, null, 4, 10000, 8, 1, 30, 2, 4, 300, null, 0));
        m_kAllObject.Add(5400007, new Config_SkillEffect_Object(5400007, @"丹田增加招式防御", @"丹田增加招式防御50点", 105, 3, null, 4, 10000, 8, 1, 32, 2, 2, 50, null, 0));
        m_kAllObject.Add(5400008, new Config_SkillEffect_Object(5400008, @"大周天主动技能伤害降低", @"大周天主动技能伤害降低5%", 225, 3, null, 4, 10000, 8, 1, 30, 2, 4, 500, null, 0));
        // Flat defense points of 10, 20, 35, 40 and 50 on the main ids. The alternates 0004, 0006
        // and 0008 lower the other defense by 5, 10 and 10.
        m_kAllObject.Add(5500001, new Config_SkillEffect_Object(5500001, @"丹田内功防御增加", @"丹田内功防御增加10点", 107, 3, null, 4, 10000, 8, 1, 32, 2, 2, 10, null, 0));
        m_kAllObject.Add(5500002, new Config_SkillEffect_Object(5500002, @"丹田内功防御增加", @"丹田内功防御增加20点", 107, 3, null, 4, 10000, 8, 1, 32, 2, 2, 20, null, 0));
        m_kAllObject.Add(5500003, new Config_SkillEffect_Object(5500003, @"丹田内功防御增加", @"丹田内功防御增加35点", 107, 3, null, 4, 10000, 8, 1, 32, 2, 2, 35, null, 0));
        // Type 206 with flat values. 5500006 and 5500008 both hold 10, so two ids in this block
        // carry the same amount.
        m_kAllObject.Add(5500004, new Config_SkillEffect_Object(5500004, @"丹田招式防御降低", @"丹田招式防御降低5点", 206, 3, null, 4, 10000, 8, 1, 32, 2, 2, 5, null, 0));
        m_kAllObject.Add(5500005, new Config_SkillEffect_Object(5500005, @"丹田内功防御增加", @"丹田内功防御增加40点", 107, 3, null, 4, 10000, 8, 1, 32, 2, 2, 40, null, 0));
        m_kAllObject.Add(5500006, new Config_SkillEffect_Object(5500006, @"丹田招式防御降低", @"丹田招式防御降低10点", 206, 3, null, 4, 10000, 8, 1, 32, 2, 2, 10, null, 0));
        m_kAllObject.Add(5500007, new Config_SkillEffect_Object(5500007, @"丹田内功防御增加", @"丹田内功防御增加50点", 107, 3, null, 4, 10000, 8, 1, 32, 2, 2, 50, null, 0));
        m_kAllObject.Add(5500008, new Config_SkillEffect_Object(5500008, @"丹田招式防御降低", @"丹田招式防御降低10点", 206, 3, null, 4, 10000, 8, 1, 32, 2, 2, 10, null, 0));
        // Values of 100, 200, 400, 500 and 700 on the main ids. The alternates use type 233 with
        // 100, 100 and 200.
        m_kAllObject.Add(5600001, new Config_SkillEffect_Object(5600001, @"大周天追击技能伤害提高", @"大周天追击技能伤害提高1%", 126, 3, null, 4, 10000, 8, 1, 30, 2, 4, 100, null, 0));
        m_kAllObject.Add(5600002, new Config_SkillEffect_Object(5600002, @"大周天追击技能伤害提高", @"大周天追击技能伤害提高2%", 126, 3, null, 4, 10000, 8, 1, 30, 2, 4, 200, null, 0));
        m_kAllObject.Add(5600003, new Config_SkillEffect_Object(5600003, @"大周天追击技能伤害提高", @"大周天追击技能伤害提高4%", 126, 3, null, 4, 10000, 8, 1, 30, 2, 4, 400, null, 0));
        m_kAllObject.Add(5600004, new Config_SkillEffect_Object(5600004, @"大周天受到招式伤害增加", @"大周天受到招式伤害增加1%", 233, 3, null, 4, 10000, 8, 1, 30, 2, 4, 100, null, 0));
        m_kAllObject.Add(5600005, new Config_SkillEffect_Object(5600005, @"大周天追击技能伤害提高", @"大周天追击技能伤害提高5%", 126, 3, null, 4, 10000, 8, 1, 30, 2, 4, 500, null, 0));
        m_kAllObject.Add(5600006, new Config_SkillEffect_Object(5600006, @"大周天受到招式伤害增加", @"大周天受到招式伤害增加1%", 233, 3, null, 4, 10000, 8, 1, 30, 2, 4, 100, null, 0));
        m_kAllObject.Add(5600007, new Config_SkillEffect_Object(5600007, @"大周天追击技能伤害提高", @"大周天追击技能伤害提高7%", 126, 3, null, 4, 10000, 8, 1, 30, 2, 4, 700, null, 0));
        m_kAllObject.Add(5600008, new Config_SkillEffect_Object(5600008, @"大周天受到招式伤害增加", @"大周天受到招式伤害增加2%", 233, 3, null, 4, 10000, 8, 1, 30, 2, 4, 200, null, 0));
        // 6000001–6000003 repeat the arguments of 5600007, 5500007 and 5200003 apart from the id.
        // Get returns a separate object for each.
        m_kAllObject.Add(6000001, new Config_SkillEffect_Object(6000001, @"大周天追击技能伤害提高", @"大周天追击技能伤害提高7%", 126, 3, null, 4, 10000, 8, 1, 30, 2, 4, 700, null, 0));
        m_kAllObject.Add(6000002, new Config_SkillEffect_Object(6000002, @"丹田内功防御增加", @"丹田内功防御增加50点", 107, 3, null, 4, 10000, 8, 1, 32, 2, 2, 50, null, 0));
        // This is the last row added. Once the constructor returns, the dictionary holds exactly
        // the ids above until outside code changes it.
        m_kAllObject.Add(6000003, new Config_SkillEffect_Object(6000003, @"小周天增加内功伤害", @"小周天内功伤害增加7%", 124, 3, null, 4, 10000, 8, 1, 31, 2, 3, 700, null, 0));
    }
    /// <summary>
    /// Returns the shared row for kID, or null when the id is not in the table. The returned object
    /// is the one held in the dictionary, not a copy.
    /// </summary>
    public Config_SkillEffect_Object Get(int kID)
    {
        // TryGetValue does a single lookup and never throws for a missing key, so unknown ids come
        // back as null instead of raising KeyNotFoundException.
        if (m_kAllObject.TryGetValue(kID, out Config_SkillEffect_Object kInfo) == false)
            return null;
        // Every value the constructor adds is a new object, so a hit returns non-null unless
        // outside code has stored null under that key.
        return kInfo;
    }
}
