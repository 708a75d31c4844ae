/*
 * Builds a fixed in-memory table of Config_JiangHuPoint_Lord_Object records keyed by int id,
 * filled entirely from literals in the constructor, and hands it out through a lazily created
 * shared instance. Each record is built from a seven-element object array whose slots always
 * appear in the same order, and the record type receives that array as written. Callers go through
 * Instance and then Get(id), which returns null for an id with no row instead of throwing. No load
 * or init call is needed: the table is complete once the constructor returns. Changing any value
 * means editing the literals here.
 */
using System.Collections.Generic;

/// <summary>
/// Read-only lookup table keyed by int id. Rows live in m_kAllObject, and the class has no way to
/// reload or refresh them.
/// </summary>
public class Config_JiangHuPoint_Lord
{
	/// <summary>
	/// Backing field for Instance. It stays null until Instance is first read, and from then on
	/// holds the table that Instance returns.
	/// </summary>
	private static Config_JiangHuPoint_Lord m_kInstance;
	
	/// <summary>
	/// Shared access point. The constructor is public, so a direct new creates a separate table
	/// with its own dictionary, and changes to that copy don't show up through Instance.
	/// </summary>
	public static Config_JiangHuPoint_Lord Instance
	{
		get
		{
			// If an instance exists, ?? returns it. Otherwise the assignment both stores the new
			// object and yields it. The first read therefore pays for building every row. If the
			// constructor throws, for example on a duplicate key, the field stays null and the
			// next read runs the whole constructor again.
			return m_kInstance ?? (m_kInstance = new Config_JiangHuPoint_Lord());
		}
	}

	/// <summary>
	/// readonly only stops the field from being pointed at another dictionary. Because the field is
	/// public, callers can still add, remove or replace rows. In every row the key equals slot 0 of
	/// that row's array, so keep the two in step when adding rows.
	/// </summary>
	public readonly Dictionary<int, Config_JiangHuPoint_Lord_Object> m_kAllObject = new Dictionary<int, Config_JiangHuPoint_Lord_Object>();
	
	/// <summary>
	/// Fills the table with Dictionary.Add, which throws ArgumentException on a repeated key and
	/// skips every row after it. The slot order is: 0 the row id; 1 an int that is 60 in every row;
	/// 2 a float; 3 a non-increasing int list that starts at 100 and never drops below 95; 4 a
	/// two-int list; 5 a list of ids; 6 an int-to-int dictionary that is {101:100, 105:5} in every
	/// row. Each row creates its own lists with new, so rows with equal contents still pass
	/// separate instances.
	/// </summary>
	public Config_JiangHuPoint_Lord()
	{
		// Block 1001–1053 comes in groups of three ending in 1, 2 and 3. The tens digit 0–5 picks
		// the id prefix 2001 to 2006; for example 1001 uses 2001001 and 1051 uses 2006001. Within
		// a group, slot 2 goes 0.5 → 0.55 → 0.6, slot 3 shrinks from 12 to 5 to 2 entries, and the
		// second value of slot 4 goes 90 → 150 → 200. Slot 5 holds two ids.
		m_kAllObject.Add(1001, new Config_JiangHuPoint_Lord_Object(new object[]
		{
			1001,
			60,
			0.5f,
			new List<int>() { 100, 100, 99, 99, 98, 98, 97, 97, 96, 96, 95, 95},
			new List<int>() { 101, 90},
			new List<int>() { 2001001, 2001003},
			new Dictionary<int, int>() { {101, 100}, {105, 5}},
		}));

		// Second row of the group: slot 3 has five entries (100, 100, 99, 99, 98), and the slot 5
		// ids move on to the 004–006 range of the same prefix.
		m_kAllObject.Add(1002, new Config_JiangHuPoint_Lord_Object(new object[]
		{
			1002,
			60,
			0.55f,
			new List<int>() { 100, 100, 99, 99, 98},
			new List<int>() { 101, 150},
			new List<int>() { 2001004, 2001006},
			new Dictionary<int, int>() { {101, 100}, {105, 5}},
		}));

		// Third row of the group: slot 3 has just two entries, and the slot 5 ids use the 007–009
		// range.
		m_kAllObject.Add(1003, new Config_JiangHuPoint_Lord_Object(new object[]
		{
			1003,
			60,
			0.6f,
			new List<int>() { 100, 99},
			new List<int>() { 101, 200},
			new List<int>() { 2001007, 2001009},
			new Dictionary<int, int>() { {101, 100}, {105, 5}},
		}));

		// Same values as 1001 except for the id prefix. The order inside slot 5 isn't uniform
		// across rows: 1011 lists 2002003 before 2002001, while 1001 is ascending. The array is
		// passed exactly as written, so edits should keep whatever order a row has.
		m_kAllObject.Add(1011, new Config_JiangHuPoint_Lord_Object(new object[]
		{
			1011,
			60,
			0.5f,
			new List<int>() { 100, 100, 99, 99, 98, 98, 97, 97, 96, 96, 95, 95},
			new List<int>() { 101, 90},
			new List<int>() { 2002003, 2002001},
			new Dictionary<int, int>() { {101, 100}, {105, 5}},
		}));

		m_kAllObject.Add(1012, new Config_JiangHuPoint_Lord_Object(new object[]
		{
			1012,
			60,
			0.55f,
			new List<int>() { 100, 100, 99, 99, 98},
			new List<int>() { 101, 150},
			new List<int>() { 2002006, 2002004},
			new Dictionary<int, int>() { {101, 100}, {105, 5}},
		}));

		m_kAllObject.Add(1013, new Config_JiangHuPoint_Lord_Object(new object[]
		{
			1013,
			60,
			0.6f,
			new List<int>() { 100, 99},
			new List<int>() { 101, 200},
			new List<int>() { 2002009, 2002008},
			new Dictionary<int, int>() { {101, 100}, {105, 5}},
		}));

		// The prefix becomes 2003 for tens digit 2. Apart from slot 5, every value matches the
		// 1001 row.
		m_kAllObject.Add(1021, new Config_JiangHuPoint_Lord_Object(new object[]
		{
			1021,
			60,
			0.5f,
			new List<int>() { 100, 100, 99, 99, 98, 98, 97, 97, 96, 96, 95, 95},
			new List<int>() { 101, 90},
			new List<int>() { 2003002, 2003003},
			new Dictionary<int, int>() { {101, 100}, {105, 5}},
		}));

		m_kAllObject.Add(1022, new Config_JiangHuPoint_Lord_Object(new object[]
		{
			1022,
			60,
			0.55f,
			new List<int>() { 100, 100, 99, 99, 98},
			new List<int>() { 101, 150},
			new List<int>() { 2003005, 2003006},
			new Dictionary<int, int>() { {101, 100}, {105, 5}},
		}));

		m_kAllObject.Add(1023, new Config_JiangHuPoint_Lord_Object(new object[]
		{
			1023,
			60,
			0.6f,
			new List<int>() { 100, 99},
			new List<int>() { 101, 200},
			new List<int>() { 2003009, 2003008},
			new Dictionary<int, int>() { {101, 100}, {105, 5}},
		}));

		// The prefix becomes 2004 for tens digit 3. Slot 5 is again written in descending order
		// here: 2004003, then 2004001.
		m_kAllObject.Add(1031, new Config_JiangHuPoint_Lord_Object(new object[]
		{
			1031,
			60,
			0.5f,
			new List<int>() { 100, 100, 99, 99, 98, 98, 97, 97, 96, 96, 95, 95},
			new List<int>() { 101, 90},
			new List<int>() { 2004003, 2004001},
			new Dictionary<int, int>() { {101, 100}, {105, 5}},
		}));

		m_kAllObject.Add(1032, new Config_JiangHuPoint_Lord_Object(new object[]
		{
			1032,
			60,
			0.55f,
			new List<int>() { 100, 100, 99, 99, 98},
			new List<int>() { 101, 150},
			new List<int>() { 2004005, 2004004},
			new Dictionary<int, int>() { {101, 100}, {105, 5}},
		}));

		m_kAllObject.Add(1033, new Config_JiangHuPoint_Lord_Object(new object[]
		{
			1033,
			60,
			0.6f,
			new List<int>() { 100, 99},
			new List<int>() { 101, 200},
			new List<int>() { 2004009, 2004008},
			new Dictionary<int, int>() { {101, 100}, {105, 5}},
		}));

		// The prefix becomes 2005 for tens digit 4. The 0.5 / 12-entry / 90 values are repeated
		// from the 1001 row.
		m_kAllObject.Add(1041, new Config_JiangHuPoint_Lord_Object(new object[]
		{
			1041,
			60,
			0.5f,
			new List<int>() { 100, 100, 99, 99, 98, 98, 97, 97, 96, 96, 95, 95},
			new List<int>() { 101, 90},
			new List<int>() { 2005002, 2005003},
			new Dictionary<int, int>() { {101, 100}, {105, 5}},
		}));

		m_kAllObject.Add(1042, new Config_JiangHuPoint_Lord_Object(new object[]
		{
			1042,
			60,
			0.55f,
			new List<int>() { 100, 100, 99, 99, 98},
			new List<int>() { 101, 150},
			new List<int>() { 2005005, 2005006},
			new Dictionary<int, int>() { {101, 100}, {105, 5}},
		}));

		m_kAllObject.Add(1043, new Config_JiangHuPoint_Lord_Object(new object[]
		{
			1043,
			60,
			0.6f,
			new List<int>() { 100, 99},
			new List<int>() { 101, 200},
			new List<int>() { 2005009, 2005008},
			new Dictionary<int, int>() { {101, 100}, {105, 5}},
		}));

		// The prefix becomes 2006 for tens digit 5, which closes the 10xx block. Every group in
		// the block has the same slot 2, 3 and 4 values, so a balance change there has to be
		// repeated in all six groups.
		m_kAllObject.Add(1051, new Config_JiangHuPoint_Lord_Object(new object[]
		{
			1051,
			60,
			0.5f,
			new List<int>() { 100, 100, 99, 99, 98, 98, 97, 97, 96, 96, 95, 95},
			new List<int>() { 101, 90},
			new List<int>() { 2006001, 2006003},
			new Dictionary<int, int>() { {101, 100}, {105, 5}},
		}));

		m_kAllObject.Add(1052, new Config_JiangHuPoint_Lord_Object(new object[]
		{
			1052,
			60,
			0.55f,
			new List<int>() { 100, 100, 99, 99, 98},
			new List<int>() { 101, 150},
			new List<int>() { 2006004, 2006006},
			new Dictionary<int, int>() { {101, 100}, {105, 5}},
		}));

		m_kAllObject.Add(1053, new Config_JiangHuPoint_Lord_Object(new object[]
		{
			1053,
			60,
			0.6f,
			new List<int>() { 100, 99},
			new List<int>() { 101, 200},
			new List<int>() { 2006009, 2006008},
			new Dictionary<int, int>() { {101, 100}, {105, 5}},
		}));

		// Block 1101–1153 follows the same group-of-three layout with three ids per row, e.g.
		// 2001101–2001103 for 1101. Slot 2 runs 0.6 → 0.65 → 0.7, and the second value of slot 4
		// runs 150 → 200 → 350. Slot 3 lengths are 12, 5 and 2, as in the 10xx block.
		m_kAllObject.Add(1101, new Config_JiangHuPoint_Lord_Object(new object[]
		{
			1101,
			60,
			0.6f,
			new List<int>() { 100, 100, 99, 99, 98, 98, 97, 97, 96, 96, 95, 95},
			new List<int>() { 101, 150},
			new List<int>() { 2001101, 2001102, 2001103},
			new Dictionary<int, int>() { {101, 100}, {105, 5}},
		}));

		m_kAllObject.Add(1102, new Config_JiangHuPoint_Lord_Object(new object[]
		{
			1102,
			60,
			0.65f,
			new List<int>() { 100, 100, 99, 99, 98},
			new List<int>() { 101, 200},
			new List<int>() { 2001104, 2001105, 2001106},
			new Dictionary<int, int>() { {101, 100}, {105, 5}},
		}));

		// In each group's third row of this block, slot 5 is listed in descending order (109, 108,
		// 107).
		m_kAllObject.Add(1103, new Config_JiangHuPoint_Lord_Object(new object[]
		{
			1103,
			60,
			0.7f,
			new List<int>() { 100, 99},
			new List<int>() { 101, 350},
			new List<int>() { 2001109, 2001108, 2001107},
			new Dictionary<int, int>() { {101, 100}, {105, 5}},
		}));

		m_kAllObject.Add(1111, new Config_JiangHuPoint_Lord_Object(new object[]
		{
			1111,
			60,
			0.6f,
			new List<int>() { 100, 100, 99, 99, 98, 98, 97, 97, 96, 96, 95, 95},
			new List<int>() { 101, 150},
			new List<int>() { 2002101, 2002102, 2002103},
			new Dictionary<int, int>() { {101, 100}, {105, 5}},
		}));

		m_kAllObject.Add(1112, new Config_JiangHuPoint_Lord_Object(new object[]
		{
			1112,
			60,
			0.65f,
			new List<int>() { 100, 100, 99, 99, 98},
			new List<int>() { 101, 200},
			new List<int>() { 2002104, 2002105, 2002106},
			new Dictionary<int, int>() { {101, 100}, {105, 5}},
		}));

		m_kAllObject.Add(1113, new Config_JiangHuPoint_Lord_Object(new object[]
		{
			1113,
			60,
			0.7f,
			new List<int>() { 100, 99},
			new List<int>() { 101, 350},
			new List<int>() { 2002109, 2002108, 2002107},
			new Dictionary<int, int>() { {101, 100}, {105, 5}},
		}));

		m_kAllObject.Add(1121, new Config_JiangHuPoint_Lord_Object(new object[]
		{
			1121,
			60,
			0.6f,
			new List<int>() { 100, 100, 99, 99, 98, 98, 97, 97, 96, 96, 95, 95},
			new List<int>() { 101, 150},
			new List<int>() { 2003101, 2003102, 2003103},
			new Dictionary<int, int>() { {101, 100}, {105, 5}},
		}));

		m_kAllObject.Add(1122, new Config_JiangHuPoint_Lord_Object(new object[]
		{
			1122,
			60,
			0.65f,
			new List<int>() { 100, 100, 99, 99, 98},
			new List<int>() { 101, 200},
			new List<int>() { 2003104, 2003105, 2003106},
			new Dictionary<int, int>() { {101, 100}, {105, 5}},
		}));

		m_kAllObject.Add(1123, new Config_JiangHuPoint_Lord_Object(new object[]
		{
			1123,
			60,
			0.7f,
			new List<int>() { 100, 99},
			new List<int>() { 101, 350},
			new List<int>() { 2003109, 2003108, 2003107},
			new Dictionary<int, int>() { {101, 100}, {105, 5}},
		}));

		m_kAllObject.Add(1131, new Config_JiangHuPoint_Lord_Object(new object[]
		{
			1131,
			60,
			0.6f,
			new List<int>() { 100, 100, 99, 99, 98, 98, 97, 97, 96, 96, 95, 95},
			new List<int>() { 101, 150},
			new List<int>() { 2004101, 2004102, 2004103},
			new Dictionary<int, int>() { {101, 100}, {105, 5}},
		}));

		m_kAllObject.Add(1132, new Config_JiangHuPoint_Lord_Object(new object[]
		{
			1132,
			60,
			0.65f,
			new List<int>() { 100, 100, 99, 99, 98},
			new List<int>() { 101, 200},
			new List<int>() { 2004104, 2004105, 2004106},
			new Dictionary<int, int>() { {101, 100}, {105, 5}},
		}));

		m_kAllObject.Add(1133, new Config_JiangHuPoint_Lord_Object(new object[]
		{
			1133,
			60,
			0.7f,
			new List<int>() { 100, 99},
			new List<int>() { 101, 350},
			new List<int>() { 2004109, 2004108, 2004107},
			new Dictionary<int, int>() { {101, 100}, {105, 5}},
		}));

		m_kAllObject.Add(1141, new Config_JiangHuPoint_Lord_Object(new object[]
		{
			1141,
			60,
			0.6f,
			new List<int>() { 100, 100, 99, 99, 98, 98, 97, 97, 96, 96, 95, 95},
			new List<int>() { 101, 150},
			new List<int>() { 2005101, 2005102, 2005103},
			new Dictionary<int, int>() { {101, 100}, {105, 5}},
		}));

		m_kAllObject.Add(1142, new Config_JiangHuPoint_Lord_Object(new object[]
		{
			1142,
			60,
			0.65f,
			new List<int>() { 100, 100, 99, 99, 98},
			new List<int>() { 101, 200},
			new List<int>() { 2005104, 2005105, 2005106},
			new Dictionary<int, int>() { {101, 100}, {105, 5}},
		}));

		m_kAllObject.Add(1143, new Config_JiangHuPoint_Lord_Object(new object[]
		{
			1143,
			60,
			0.7f,
			new List<int>() { 100, 99},
			new List<int>() { 101, 350},
			new List<int>() { 2005109, 2005108, 2005107},
			new Dictionary<int, int>() { {101, 100}, {105, 5}},
		}));

		// The last group of the 11xx block uses the 2006 prefix. Its ids 2006101–2006103 appear
		// again, in the same order, in row 101101.
		m_kAllObject.Add(1151, new Config_JiangHuPoint_Lord_Object(new object[]
		{
			1151,
			60,
			0.6f,
			new List<int>() { 100, 100, 99, 99, 98, 98, 97, 97, 96, 96, 95, 95},
			new List<int>() { 101, 150},
			new List<int>() { 2006101, 2006102, 2006103},
			new Dictionary<int, int>() { {101, 100}, {105, 5}},
		}));

		m_kAllObject.Add(1152, new Config_JiangHuPoint_Lord_Object(new object[]
		{
			1152,
			60,
			0.65f,
			new List<int>() { 100, 100, 99, 99, 98},
			new List<int>() { 101, 200},
			new List<int>() { 2006104, 2006105, 2006106},
			new Dictionary<int, int>() { {101, 100}, {105, 5}},
		}));

		m_kAllObject.Add(1153, new Config_JiangHuPoint_Lord_Object(new object[]
		{
			1153,
			60,
			0.7f,
			new List<int>() { 100, 99},
			new List<int>() { 101, 350},
			new List<int>() { 2006109, 2006108, 2006107},
			new Dictionary<int, int>() { {101, 100}, {105, 5}},
		}));

		// Block 1201–1253 has four ids per row and slot 3 lengths of 18, 8 and 3. Slot 2 runs 0.7
		// → 0.75 → 0.8, and the second value of slot 4 runs 350 → 400 → 550. Consecutive rows
		// share a boundary id: 1201 ends with 2001204 and 1202 starts with it.
		m_kAllObject.Add(1201, new Config_JiangHuPoint_Lord_Object(new object[]
		{
			1201,
			60,
			0.7f,
			new List<int>() { 100, 100, 100, 99, 99, 99, 98, 98, 98, 97, 97, 97, 96, 96, 96, 95, 95, 95},
			new List<int>() { 101, 350},
			new List<int>() { 2001201, 2001202, 2001203, 2001204},
			new Dictionary<int, int>() { {101, 100}, {105, 5}},
		}));

		m_kAllObject.Add(1202, new Config_JiangHuPoint_Lord_Object(new object[]
		{
			1202,
			60,
			0.75f,
			new List<int>() { 100, 100, 99, 99, 98, 98, 97, 97},
			new List<int>() { 101, 400},
			new List<int>() { 2001204, 2001205, 2001206, 2001207},
			new Dictionary<int, int>() { {101, 100}, {105, 5}},
		}));

		// Slot 3 here skips 98 ({100, 99, 97}), unlike the other three-entry lists. It starts with
		// 2001207, the id that ends row 1202.
		m_kAllObject.Add(1203, new Config_JiangHuPoint_Lord_Object(new object[]
		{
			1203,
			60,
			0.8f,
			new List<int>() { 100, 99, 97},
			new List<int>() { 101, 550},
			new List<int>() { 2001207, 2001208, 2001209, 2001210},
			new Dictionary<int, int>() { {101, 100}, {105, 5}},
		}));

		m_kAllObject.Add(1211, new Config_JiangHuPoint_Lord_Object(new object[]
		{
			1211,
			60,
			0.7f,
			new List<int>() { 100, 100, 100, 99, 99, 99, 98, 98, 98, 97, 97, 97, 96, 96, 96, 95, 95, 95},
			new List<int>() { 101, 350},
			new List<int>() { 2002201, 2002202, 2002203, 2002204},
			new Dictionary<int, int>() { {101, 100}, {105, 5}},
		}));

		m_kAllObject.Add(1212, new Config_JiangHuPoint_Lord_Object(new object[]
		{
			1212,
			60,
			0.75f,
			new List<int>() { 100, 100, 99, 99, 98, 98, 97, 97},
			new List<int>() { 101, 400},
			new List<int>() { 2002204, 2002205, 2002206, 2002207},
			new Dictionary<int, int>() { {101, 100}, {105, 5}},
		}));

		m_kAllObject.Add(1213, new Config_JiangHuPoint_Lord_Object(new object[]
		{
			1213,
			60,
			0.8f,
			new List<int>() { 100, 99, 97},
			new List<int>() { 101, 550},
			new List<int>() { 2002207, 2002208, 2002209, 2002210},
			new Dictionary<int, int>() { {101, 100}, {105, 5}},
		}));

		m_kAllObject.Add(1221, new Config_JiangHuPoint_Lord_Object(new object[]
		{
			1221,
			60,
			0.7f,
			new List<int>() { 100, 100, 100, 99, 99, 99, 98, 98, 98, 97, 97, 97, 96, 96, 96, 95, 95, 95},
			new List<int>() { 101, 350},
			new List<int>() { 2003201, 2003202, 2003203, 2003204},
			new Dictionary<int, int>() { {101, 100}, {105, 5}},
		}));

		m_kAllObject.Add(1222, new Config_JiangHuPoint_Lord_Object(new object[]
		{
			1222,
			60,
			0.75f,
			new List<int>() { 100, 100, 99, 99, 98, 98, 97, 97},
			new List<int>() { 101, 400},
			new List<int>() { 2003204, 2003205, 2003206, 2003207},
			new Dictionary<int, int>() { {101, 100}, {105, 5}},
		}));

		m_kAllObject.Add(1223, new Config_JiangHuPoint_Lord_Object(new object[]
		{
			1223,
			60,
			0.8f,
			new List<int>() { 100, 99, 97},
			new List<int>() { 101, 550},
			new List<int>() { 2003207, 2003208, 2003209, 2003210},
			new Dictionary<int, int>() { {101, 100}, {105, 5}},
		}));

		m_kAllObject.Add(1231, new Config_JiangHuPoint_Lord_Object(new object[]
		{
			1231,
			60,
			0.7f,
			new List<int>() { 100, 100, 100, 99, 99, 99, 98, 98, 98, 97, 97, 97, 96, 96, 96, 95, 95, 95},
			new List<int>() { 101, 350},
			new List<int>() { 2004201, 2004202, 2004203, 2004204},
			new Dictionary<int, int>() { {101, 100}, {105, 5}},
		}));

		m_kAllObject.Add(1232, new Config_JiangHuPoint_Lord_Object(new object[]
		{
			1232,
			60,
			0.75f,
			new List<int>() { 100, 100, 99, 99, 98, 98, 97, 97},
			new List<int>() { 101, 400},
			new List<int>() { 2004204, 2004205, 2004206, 2004207},
			new Dictionary<int, int>() { {101, 100}, {105, 5}},
		}));

		m_kAllObject.Add(1233, new Config_JiangHuPoint_Lord_Object(new object[]
		{
			1233,
			60,
			0.8f,
			new List<int>() { 100, 99, 97},
			new List<int>() { 101, 550},
			new List<int>() { 2004207, 2004208, 2004209, 2004210},
			new Dictionary<int, int>() { {101, 100}, {105, 5}},
		}));

		// The 2005 group of the 12xx block. Its ids 2005201–2005204 are reused by row 101201.
		m_kAllObject.Add(1241, new Config_JiangHuPoint_Lord_Object(new object[]
		{
			1241,
			60,
			0.7f,
			new List<int>() { 100, 100, 100, 99, 99, 99, 98, 98, 98, 97, 97, 97, 96, 96, 96, 95, 95, 95},
			new List<int>() { 101, 350},
			new List<int>() { 2005201, 2005202, 2005203, 2005204},
			new Dictionary<int, int>() { {101, 100}, {105, 5}},
		}));

		m_kAllObject.Add(1242, new Config_JiangHuPoint_Lord_Object(new object[]
		{
			1242,
			60,
			0.75f,
			new List<int>() { 100, 100, 99, 99, 98, 98, 97, 97},
			new List<int>() { 101, 400},
			new List<int>() { 2005204, 2005205, 2005206, 2005207},
			new Dictionary<int, int>() { {101, 100}, {105, 5}},
		}));

		m_kAllObject.Add(1243, new Config_JiangHuPoint_Lord_Object(new object[]
		{
			1243,
			60,
			0.8f,
			new List<int>() { 100, 99, 97},
			new List<int>() { 101, 550},
			new List<int>() { 2005207, 2005208, 2005209, 2005210},
			new Dictionary<int, int>() { {101, 100}, {105, 5}},
		}));

		m_kAllObject.Add(1251, new Config_JiangHuPoint_Lord_Object(new object[]
		{
			1251,
			60,
			0.7f,
			new List<int>() { 100, 100, 100, 99, 99, 99, 98, 98, 98, 97, 97, 97, 96, 96, 96, 95, 95, 95},
			new List<int>() { 101, 350},
			new List<int>() { 2006201, 2006202, 2006203, 2006204},
			new Dictionary<int, int>() { {101, 100}, {105, 5}},
		}));

		m_kAllObject.Add(1252, new Config_JiangHuPoint_Lord_Object(new object[]
		{
			1252,
			60,
			0.75f,
			new List<int>() { 100, 100, 99, 99, 98, 98, 97, 97},
			new List<int>() { 101, 400},
			new List<int>() { 2006204, 2006205, 2006206, 2006207},
			new Dictionary<int, int>() { {101, 100}, {105, 5}},
		}));

		m_kAllObject.Add(1253, new Config_JiangHuPoint_Lord_Object(new object[]
		{
			1253,
			60,
			0.8f,
			new List<int>() { 100, 99, 97},
			new List<int>() { 101, 550},
			new List<int>() { 2006207, 2006208, 2006209, 2006210},
			new Dictionary<int, int>() { {101, 100}, {105, 5}},
		}));

		// Block 1301–1353 has four ids per row, and the last id of every row ends in 310, e.g.
		// 2001310 in all of 1301–1303. Slot 3 lengths are 23, 10 and 5. Slot 2 runs 0.7 → 0.75 →
		// 0.8, and the second value of slot 4 runs 550 → 700 → 950.
		m_kAllObject.Add(1301, new Config_JiangHuPoint_Lord_Object(new object[]
		{
			1301,
			60,
			0.7f,
			new List<int>() { 100, 100, 100, 100, 99, 99, 99, 99, 98, 98, 98, 98, 97, 97, 97, 97, 96, 96, 96, 96, 95, 95, 95},
			new List<int>() { 101, 550},
			new List<int>() { 2001301, 2001302, 2001303, 2001310},
			new Dictionary<int, int>() { {101, 100}, {105, 5}},
		}));

		m_kAllObject.Add(1302, new Config_JiangHuPoint_Lord_Object(new object[]
		{
			1302,
			60,
			0.75f,
			new List<int>() { 100, 100, 99, 99, 98, 98, 97, 97, 96, 96},
			new List<int>() { 101, 700},
			new List<int>() { 2001304, 2001305, 2001306, 2001310},
			new Dictionary<int, int>() { {101, 100}, {105, 5}},
		}));

		// The first three ids of this third row descend (309, 308, 307) before the shared 2001310.
		m_kAllObject.Add(1303, new Config_JiangHuPoint_Lord_Object(new object[]
		{
			1303,
			60,
			0.8f,
			new List<int>() { 100, 99, 98, 97, 96},
			new List<int>() { 101, 950},
			new List<int>() { 2001309, 2001308, 2001307, 2001310},
			new Dictionary<int, int>() { {101, 100}, {105, 5}},
		}));

		m_kAllObject.Add(1311, new Config_JiangHuPoint_Lord_Object(new object[]
		{
			1311,
			60,
			0.7f,
			new List<int>() { 100, 100, 100, 100, 99, 99, 99, 99, 98, 98, 98, 98, 97, 97, 97, 97, 96, 96, 96, 96, 95, 95, 95},
			new List<int>() { 101, 550},
			new List<int>() { 2002301, 2002302, 2002303, 2002310},
			new Dictionary<int, int>() { {101, 100}, {105, 5}},
		}));

		m_kAllObject.Add(1312, new Config_JiangHuPoint_Lord_Object(new object[]
		{
			1312,
			60,
			0.75f,
			new List<int>() { 100, 100, 99, 99, 98, 98, 97, 97, 96, 96},
			new List<int>() { 101, 700},
			new List<int>() { 2002304, 2002305, 2002306, 2002310},
			new Dictionary<int, int>() { {101, 100}, {105, 5}},
		}));

		m_kAllObject.Add(1313, new Config_JiangHuPoint_Lord_Object(new object[]
		{
			1313,
			60,
			0.8f,
			new List<int>() { 100, 99, 98, 97, 96},
			new List<int>() { 101, 950},
			new List<int>() { 2002309, 2002308, 2002307, 2002310},
			new Dictionary<int, int>() { {101, 100}, {105, 5}},
		}));

		m_kAllObject.Add(1321, new Config_JiangHuPoint_Lord_Object(new object[]
		{
			1321,
			60,
			0.7f,
			new List<int>() { 100, 100, 100, 100, 99, 99, 99, 99, 98, 98, 98, 98, 97, 97, 97, 97, 96, 96, 96, 96, 95, 95, 95},
			new List<int>() { 101, 550},
			new List<int>() { 2003301, 2003302, 2003303, 2003310},
			new Dictionary<int, int>() { {101, 100}, {105, 5}},
		}));

		m_kAllObject.Add(1322, new Config_JiangHuPoint_Lord_Object(new object[]
		{
			1322,
			60,
			0.75f,
			new List<int>() { 100, 100, 99, 99, 98, 98, 97, 97, 96, 96},
			new List<int>() { 101, 700},
			new List<int>() { 2003304, 2003305, 2003306, 2003310},
			new Dictionary<int, int>() { {101, 100}, {105, 5}},
		}));

		m_kAllObject.Add(1323, new Config_JiangHuPoint_Lord_Object(new object[]
		{
			1323,
			60,
			0.8f,
			new List<int>() { 100, 99, 98, 97, 96},
			new List<int>() { 101, 950},
			new List<int>() { 2003309, 2003308, 2003307, 2003310},
			new Dictionary<int, int>() { {101, 100}, {105, 5}},
		}));

		m_kAllObject.Add(1331, new Config_JiangHuPoint_Lord_Object(new object[]
		{
			1331,
			60,
			0.7f,
			new List<int>() { 100, 100, 100, 100, 99, 99, 99, 99, 98, 98, 98, 98, 97, 97, 97, 97, 96, 96, 96, 96, 95, 95, 95},
			new List<int>() { 101, 550},
			new List<int>() { 2004301, 2004302, 2004303, 2004310},
			new Dictionary<int, int>() { {101, 100}, {105, 5}},
		}));

		m_kAllObject.Add(1332, new Config_JiangHuPoint_Lord_Object(new object[]
		{
			1332,
			60,
			0.75f,
			new List<int>() { 100, 100, 99, 99, 98, 98, 97, 97, 96, 96},
			new List<int>() { 101, 700},
			new List<int>() { 2004304, 2004305, 2004306, 2004310},
			new Dictionary<int, int>() { {101, 100}, {105, 5}},
		}));

		m_kAllObject.Add(1333, new Config_JiangHuPoint_Lord_Object(new object[]
		{
			1333,
			60,
			0.8f,
			new List<int>() { 100, 99, 98, 97, 96},
			new List<int>() { 101, 950},
			new List<int>() { 2004309, 2004308, 2004307, 2004310},
			new Dictionary<int, int>() { {101, 100}, {105, 5}},
		}));

		m_kAllObject.Add(1341, new Config_JiangHuPoint_Lord_Object(new object[]
		{
			1341,
			60,
			0.7f,
			new List<int>() { 100, 100, 100, 100, 99, 99, 99, 99, 98, 98, 98, 98, 97, 97, 97, 97, 96, 96, 96, 96, 95, 95, 95},
			new List<int>() { 101, 550},
			new List<int>() { 2005301, 2005302, 2005303, 2005310},
			new Dictionary<int, int>() { {101, 100}, {105, 5}},
		}));

		m_kAllObject.Add(1342, new Config_JiangHuPoint_Lord_Object(new object[]
		{
			1342,
			60,
			0.75f,
			new List<int>() { 100, 100, 99, 99, 98, 98, 97, 97, 96, 96},
			new List<int>() { 101, 700},
			new List<int>() { 2005304, 2005305, 2005306, 2005310},
			new Dictionary<int, int>() { {101, 100}, {105, 5}},
		}));

		m_kAllObject.Add(1343, new Config_JiangHuPoint_Lord_Object(new object[]
		{
			1343,
			60,
			0.8f,
			new List<int>() { 100, 99, 98, 97, 96},
			new List<int>() { 101, 950},
			new List<int>() { 2005309, 2005308, 2005307, 2005310},
			new Dictionary<int, int>() { {101, 100}, {105, 5}},
		}));

		m_kAllObject.Add(1351, new Config_JiangHuPoint_Lord_Object(new object[]
		{
			1351,
			60,
			0.7f,
			new List<int>() { 100, 100, 100, 100, 99, 99, 99, 99, 98, 98, 98, 98, 97, 97, 97, 97, 96, 96, 96, 96, 95, 95, 95},
			new List<int>() { 101, 550},
			new List<int>() { 2006301, 2006302, 2006303, 2006310},
			new Dictionary<int, int>() { {101, 100}, {105, 5}},
		}));

		m_kAllObject.Add(1352, new Config_JiangHuPoint_Lord_Object(new object[]
		{
			1352,
			60,
			0.75f,
			new List<int>() { 100, 100, 99, 99, 98, 98, 97, 97, 96, 96},
			new List<int>() { 101, 700},
			new List<int>() { 2006304, 2006305, 2006306, 2006310},
			new Dictionary<int, int>() { {101, 100}, {105, 5}},
		}));

		m_kAllObject.Add(1353, new Config_JiangHuPoint_Lord_Object(new object[]
		{
			1353,
			60,
			0.8f,
			new List<int>() { 100, 99, 98, 97, 96},
			new List<int>() { 101, 950},
			new List<int>() { 2006309, 2006308, 2006307, 2006310},
			new Dictionary<int, int>() { {101, 100}, {105, 5}},
		}));

		// Block 1401–1403 is a single group. Each row lists five ids that mix prefixes 2001–2006
		// and ends with 2007001. Slot 2 runs 0.75 → 0.8 → 0.85, the second value of slot 4 runs
		// 1000 → 1200 → 1500, and slot 3 lengths are 30, 13 and 5.
		m_kAllObject.Add(1401, new Config_JiangHuPoint_Lord_Object(new object[]
		{
			1401,
			60,
			0.75f,
			new List<int>() { 100, 100, 100, 100, 100, 99, 99, 99, 99, 99, 98, 98, 98, 98, 98, 97, 97, 97, 97, 97, 96, 96, 96, 96, 96, 95, 95, 95, 95, 95},
			new List<int>() { 101, 1000},
			new List<int>() { 2006307, 2005308, 2004309, 2003310, 2007001},
			new Dictionary<int, int>() { {101, 100}, {105, 5}},
		}));

		m_kAllObject.Add(1402, new Config_JiangHuPoint_Lord_Object(new object[]
		{
			1402,
			60,
			0.8f,
			new List<int>() { 100, 100, 99, 99, 98, 98, 97, 97, 96, 96, 95, 95, 95},
			new List<int>() { 101, 1200},
			new List<int>() { 2001309, 2002308, 2003310, 2004310, 2007001},
			new Dictionary<int, int>() { {101, 100}, {105, 5}},
		}));

		// Slot 3 here repeats 99 and 98 ({100, 99, 99, 98, 98}), unlike the single-step tails of
		// the earlier third rows.
		m_kAllObject.Add(1403, new Config_JiangHuPoint_Lord_Object(new object[]
		{
			1403,
			60,
			0.85f,
			new List<int>() { 100, 99, 99, 98, 98},
			new List<int>() { 101, 1500},
			new List<int>() { 2001308, 2002310, 2003310, 2004310, 2007001},
			new Dictionary<int, int>() { {101, 100}, {105, 5}},
		}));

		// Block 101001–101401 stores 104 instead of 101 as the first value of slot 4, with a
		// second value rising 10 → 20 → 30 → 40 → 50. Slot 2 is 0.7 in all five rows. Their slot 3
		// lengths of 12, 12, 18, 23 and 30 equal those of rows 1001, 1101, 1201, 1301 and 1401.
		m_kAllObject.Add(101001, new Config_JiangHuPoint_Lord_Object(new object[]
		{
			101001,
			60,
			0.7f,
			new List<int>() { 100, 100, 99, 99, 98, 98, 97, 97, 96, 96, 95, 95},
			new List<int>() { 104, 10},
			new List<int>() { 2001009, 2001010},
			new Dictionary<int, int>() { {101, 100}, {105, 5}},
		}));

		// Slot 5 reuses row 1151's ids exactly, while slots 2 and 4 differ from that row.
		m_kAllObject.Add(101101, new Config_JiangHuPoint_Lord_Object(new object[]
		{
			101101,
			60,
			0.7f,
			new List<int>() { 100, 100, 99, 99, 98, 98, 97, 97, 96, 96, 95, 95},
			new List<int>() { 104, 20},
			new List<int>() { 2006101, 2006102, 2006103},
			new Dictionary<int, int>() { {101, 100}, {105, 5}},
		}));

		// Slot 5 reuses row 1241's ids exactly, paired with the 18-entry list used by the first
		// rows of the 12xx block.
		m_kAllObject.Add(101201, new Config_JiangHuPoint_Lord_Object(new object[]
		{
			101201,
			60,
			0.7f,
			new List<int>() { 100, 100, 100, 99, 99, 99, 98, 98, 98, 97, 97, 97, 96, 96, 96, 95, 95, 95},
			new List<int>() { 104, 30},
			new List<int>() { 2005201, 2005202, 2005203, 2005204},
			new Dictionary<int, int>() { {101, 100}, {105, 5}},
		}));

		// Slot 5 combines two ids from row 1103 (2001109, 2001108) with 2001110, an id that no
		// 11xx row uses.
		m_kAllObject.Add(101301, new Config_JiangHuPoint_Lord_Object(new object[]
		{
			101301,
			60,
			0.7f,
			new List<int>() { 100, 100, 100, 100, 99, 99, 99, 99, 98, 98, 98, 98, 97, 97, 97, 97, 96, 96, 96, 96, 95, 95, 95},
			new List<int>() { 104, 40},
			new List<int>() { 2001109, 2001108, 2001110},
			new Dictionary<int, int>() { {101, 100}, {105, 5}},
		}));

		// This row has the same slot 5 ids as 101301. Only the 30-entry slot 3 list and the slot 4
		// value 50 set the two rows apart.
		m_kAllObject.Add(101401, new Config_JiangHuPoint_Lord_Object(new object[]
		{
			101401,
			60,
			0.7f,
			new List<int>() { 100, 100, 100, 100, 100, 99, 99, 99, 99, 99, 98, 98, 98, 98, 98, 97, 97, 97, 97, 97, 96, 96, 96, 96, 96, 95, 95, 95, 95, 95},
			new List<int>() { 104, 50},
			new List<int>() { 2001109, 2001108, 2001110},
			new Dictionary<int, int>() { {101, 100}, {105, 5}},
		}));

	}
	
	/// <summary>
	/// Fetches one row by id using a single hash lookup, so the cost doesn't grow with table size.
	/// For example, Get(1001) returns the first row added, and Get(1004) returns null because no
	/// such key was added.
	/// </summary>
	public Config_JiangHuPoint_Lord_Object Get(int kID)
	{
		// The null start is only a default. TryGetValue assigns the out value on both success and
		// failure.
		Config_JiangHuPoint_Lord_Object kObject = null;
		// Fails only when the key is absent. Rows stored under a key are never null here, because
		// each Add passes a freshly built object.
		if (!m_kAllObject.TryGetValue(kID, out kObject))
		{
			// Returning null instead of using the indexer avoids KeyNotFoundException. Callers
			// must check for null before reading fields.
			return null;
		}
		// Returns the stored reference itself. Repeated calls with the same id give the same
		// object, so changing it changes what every later caller sees.
		return kObject;
	}
}
