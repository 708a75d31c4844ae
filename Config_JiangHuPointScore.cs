/*
 * Holds a fixed, in-code lookup table of 111 score rows and hands out one shared copy of it. Each
 * row starts as an array of boxed ints, which the positional constructor casts into four int
 * fields. The rows are inserted into a dictionary keyed by ID when the single table object is
 * built. Callers reach the table through Instance, which builds it on first read, and then call
 * Get, which looks a row up by its key and yields null on a miss. After that first read, the table
 * object, its dictionary and the row objects are shared by whoever calls Instance.
 */
using UnityEngine;
using System.Collections.Generic;
using Common;

/// <summary>
/// Lets Unity serialize the four public int fields when an instance sits in a serialized field. The
/// table below builds its rows in code and does not depend on this.
/// </summary>
[System.Serializable]
public class Config_JiangHuPointScore_Object
{
	/// <summary>
	/// Copies the first slot of the row array. The dictionary key is written separately in the
	/// initializer, and nothing compares the two. Get finds rows by the key, never by this field.
	/// </summary>
	public int iID;
	/// <summary>
	/// Across the table this runs from 0 at ID 1 to 1100 at ID 111, rising by exactly 10 per row.
	/// Ordering rows by ID therefore also orders them by this value.
	/// </summary>
	public int iLowScore;
	/// <summary>
	/// Runs from 10 at ID 1 to 120 at ID 111, one more per row.
	/// </summary>
	public int iHeroHP;
	/// <summary>
	/// Runs from 16 at ID 1 to 456 at ID 111, four more per row.
	/// </summary>
	public int iGouYu;

	/// <summary>
	/// Leaves all four fields at 0. Rows in the table never use it; each one goes through the
	/// params constructor.
	/// </summary>
	public Config_JiangHuPointScore_Object() { }
    /// <summary>
    /// Fields are read by position: 0 ID, 1 low score, 2 hero HP, 3 GouYu. Each slot must hold a
    /// boxed int, because unboxing a long, short or double throws InvalidCastException.
    /// </summary>
    public Config_JiangHuPointScore_Object(params object[] kList)
    {
        // Fields are assigned in order inside one try, so a bad slot leaves it and every later
        // field at 0, and the half-filled object is still returned and stored.
        try
        {
            // Each row in the table passes an explicit object[] whose elements are int literals,
            // so they box as int and the casts succeed. The array binds straight to the params
            // parameter rather than being wrapped. An int[] argument would not bind that way,
            // because int[] is not an object[]. It would arrive as a single element, and this cast
            // would throw InvalidCastException, leaving all four fields at 0 after logging.
            this.iID = (int)kList[0];
            this.iLowScore = (int)kList[1];
            this.iHeroHP = (int)kList[2];
            // Slot 3 is the last one read, so extra slots beyond index 3 are ignored without any
            // error.
            this.iGouYu = (int)kList[3];
        }
        catch (System.Exception innerException)
        {
            // A short array throws IndexOutOfRangeException here. The error is only logged, so a
            // malformed row never stops the table from loading.
            LoggerLib.Error("Logic Error:" + innerException);
        }
    }
}

/// <summary>
/// Score thresholds indexed by ID. IDs 1 to 111 are contiguous and each row's key equals its own
/// iID; keep both the same when adding rows.
/// </summary>
public class Config_JiangHuPointScore
{
    /// <summary>
    /// Null until Instance is first read. Nothing shown ever clears or replaces it, so one table
    /// object lives for the rest of the run once created.
    /// </summary>
    private static Config_JiangHuPointScore m_kInstance = null;

    /// <summary>
    /// Lazy creation with no lock. Two threads reading Instance at once could each build a table,
    /// so first access should come from one thread.
    /// </summary>
    public static Config_JiangHuPointScore Instance
    {
        get
        {
            // Taken on the first read, and again on any later read if an earlier construction
            // threw before the assignment finished.
            if (m_kInstance == null)
            {
                // Creating the object runs the field initializer for m_kAllObject, which builds
                // all 111 row objects and adds them one by one. The collection initializer calls
                // Dictionary.Add, so a repeated key throws ArgumentException here. Nothing catches
                // it: the exception leaves Instance, m_kInstance stays null, and every later read
                // tries again and fails the same way.
                m_kInstance = new Config_JiangHuPointScore();
            }
            // Hands back the same object on every call, so all callers share one dictionary. The
            // field is readonly only as a reference. The entries can still be added or removed,
            // and the row fields are public and writable, so any change made through one caller is
            // seen by every other caller.
            return m_kInstance;
        }
    }

	/// <summary>
	/// Each row carries a fixed ladder. iLowScore rises by 10 per ID (ID n gives 10*(n-1)), iHeroHP
	/// by 1 (9+n) and iGouYu by 4 (12+4n). For example, ID 51 is 500, 60, 216.
	/// </summary>
	public readonly Dictionary<int, Config_JiangHuPointScore_Object> m_kAllObject = new Dictionary<int, Config_JiangHuPointScore_Object>
	{
	{
		1,
		new Config_JiangHuPointScore_Object(new object[]
		{
			1,
			0,
			10,
			16
		})
	},
	{
		2,
		new Config_JiangHuPointScore_Object(new object[]
		{
			2,
			10,
			11,
			20
		})
	},
	{
		3,
		new Config_JiangHuPointScore_Object(new object[]
		{
			3,
			20,
			12,
			24
		})
	},
	{
		4,
		new Config_JiangHuPointScore_Object(new object[]
		{
			4,
			30,
			13,
			28
		})
	},
	{
		5,
		new Config_JiangHuPointScore_Object(new object[]
		{
			5,
			40,
			14,
			32
		})
	},
	{
		6,
		new Config_JiangHuPointScore_Object(new object[]
		{
			6,
			50,
			15,
			36
		})
	},
	{
		7,
		new Config_JiangHuPointScore_Object(new object[]
		{
			7,
			60,
			16,
			40
		})
	},
	{
		8,
		new Config_JiangHuPointScore_Object(new object[]
		{
			8,
			70,
			17,
			44
		})
	},
	{
		9,
		new Config_JiangHuPointScore_Object(new object[]
		{
			9,
			80,
			18,
			48
		})
	},
	{
		10,
		new Config_JiangHuPointScore_Object(new object[]
		{
			10,
			90,
			19,
			52
		})
	},
	{
		11,
		new Config_JiangHuPointScore_Object(new object[]
		{
			11,
			100,
			20,
			56
		})
	},
	{
		12,
		new Config_JiangHuPointScore_Object(new object[]
		{
			12,
			110,
			21,
			60
		})
	},
	{
		13,
		new Config_JiangHuPointScore_Object(new object[]
		{
			13,
			120,
			22,
			64
		})
	},
	{
		14,
		new Config_JiangHuPointScore_Object(new object[]
		{
			14,
			130,
			23,
			68
		})
	},
	{
		15,
		new Config_JiangHuPointScore_Object(new object[]
		{
			15,
			140,
			24,
			72
		})
	},
	{
		16,
		new Config_JiangHuPointScore_Object(new object[]
		{
			16,
			150,
			25,
			76
		})
	},
	{
		17,
		new Config_JiangHuPointScore_Object(new object[]
		{
			17,
			160,
			26,
			80
		})
	},
	{
		18,
		new Config_JiangHuPointScore_Object(new object[]
		{
			18,
			170,
			27,
			84
		})
	},
	{
		19,
		new Config_JiangHuPointScore_Object(new object[]
		{
			19,
			180,
			28,
			88
		})
	},
	{
		20,
		new Config_JiangHuPointScore_Object(new object[]
		{
			20,
			190,
			29,
			92
		})
	},
	{
		21,
		new Config_JiangHuPointScore_Object(new object[]
		{
			21,
			200,
			30,
			96
		})
	},
	{
		22,
		new Config_JiangHuPointScore_Object(new object[]
		{
			22,
			210,
			31,
			100
		})
	},
	{
		23,
		new Config_JiangHuPointScore_Object(new object[]
		{
			23,
			220,
			32,
			104
		})
	},
	{
		24,
		new Config_JiangHuPointScore_Object(new object[]
		{
			24,
			230,
			33,
			108
		})
	},
	{
		25,
		new Config_JiangHuPointScore_Object(new object[]
		{
			25,
			240,
			34,
			112
		})
	},
	{
		26,
		new Config_JiangHuPointScore_Object(new object[]
		{
			26,
			250,
			35,
			116
		})
	},
	{
		27,
		new Config_JiangHuPointScore_Object(new object[]
		{
			27,
			260,
			36,
			120
		})
	},
	{
		28,
		new Config_JiangHuPointScore_Object(new object[]
		{
			28,
			270,
			37,
			124
		})
	},
	{
		29,
		new Config_JiangHuPointScore_Object(new object[]
		{
			29,
			280,
			38,
			128
		})
	},
	{
		30,
		new Config_JiangHuPointScore_Object(new object[]
		{
			30,
			290,
			39,
			132
		})
	},
	{
		31,
		new Config_JiangHuPointScore_Object(new object[]
		{
			31,
			300,
			40,
			136
		})
	},
	{
		32,
		new Config_JiangHuPointScore_Object(new object[]
		{
			32,
			310,
			41,
			140
		})
	},
	{
		33,
		new Config_JiangHuPointScore_Object(new object[]
		{
			33,
			320,
			42,
			144
		})
	},
	{
		34,
		new Config_JiangHuPointScore_Object(new object[]
		{
			34,
			330,
			43,
			148
		})
	},
	{
		35,
		new Config_JiangHuPointScore_Object(new object[]
		{
			35,
			340,
			44,
			152
		})
	},
	{
		36,
		new Config_JiangHuPointScore_Object(new object[]
		{
			36,
			350,
			45,
			156
		})
	},
	{
		37,
		new Config_JiangHuPointScore_Object(new object[]
		{
			37,
			360,
			46,
			160
		})
	},
	{
		38,
		new Config_JiangHuPointScore_Object(new object[]
		{
			38,
			370,
			47,
			164
		})
	},
	{
		39,
		new Config_JiangHuPointScore_Object(new object[]
		{
			39,
			380,
			48,
			168
		})
	},
	{
		40,
		new Config_JiangHuPointScore_Object(new object[]
		{
			40,
			390,
			49,
			172
		})
	},
	{
		41,
		new Config_JiangHuPointScore_Object(new object[]
		{
			41,
			400,
			50,
			176
		})
	},
	{
		42,
		new Config_JiangHuPointScore_Object(new object[]
		{
			42,
			410,
			51,
			180
		})
	},
	{
		43,
		new Config_JiangHuPointScore_Object(new object[]
		{
			43,
			420,
			52,
			184
		})
	},
	{
		44,
		new Config_JiangHuPointScore_Object(new object[]
		{
			44,
			430,
			53,
			188
		})
	},
	{
		45,
		new Config_JiangHuPointScore_Object(new object[]
		{
			45,
			440,
			54,
			192
		})
	},
	{
		46,
		new Config_JiangHuPointScore_Object(new object[]
		{
			46,
			450,
			55,
			196
		})
	},
	{
		47,
		new Config_JiangHuPointScore_Object(new object[]
		{
			47,
			460,
			56,
			200
		})
	},
	{
		48,
		new Config_JiangHuPointScore_Object(new object[]
		{
			48,
			470,
			57,
			204
		})
	},
	{
		49,
		new Config_JiangHuPointScore_Object(new object[]
		{
			49,
			480,
			58,
			208
		})
	},
	{
		50,
		new Config_JiangHuPointScore_Object(new object[]
		{
			50,
			490,
			59,
			212
		})
	},
	{
		51,
		new Config_JiangHuPointScore_Object(new object[]
		{
			51,
			500,
			60,
			216
		})
	},
	{
		52,
		new Config_JiangHuPointScore_Object(new object[]
		{
			52,
			510,
			61,
			220
		})
	},
	{
		53,
		new Config_JiangHuPointScore_Object(new object[]
		{
			53,
			520,
			62,
			224
		})
	},
	{
		54,
		new Config_JiangHuPointScore_Object(new object[]
		{
			54,
			530,
			63,
			228
		})
	},
	{
		55,
		new Config_JiangHuPointScore_Object(new object[]
		{
			55,
			540,
			64,
			232
		})
	},
	{
		56,
		new Config_JiangHuPointScore_Object(new object[]
		{
			56,
			550,
			65,
			236
		})
	},
	{
		57,
		new Config_JiangHuPointScore_Object(new object[]
		{
			57,
			560,
			66,
			240
		})
	},
	{
		58,
		new Config_JiangHuPointScore_Object(new object[]
		{
			58,
			570,
			67,
			244
		})
	},
	{
		59,
		new Config_JiangHuPointScore_Object(new object[]
		{
			59,
			580,
			68,
			248
		})
	},
	{
		60,
		new Config_JiangHuPointScore_Object(new object[]
		{
			60,
			590,
			69,
			252
		})
	},
	{
		61,
		new Config_JiangHuPointScore_Object(new object[]
		{
			61,
			600,
			70,
			256
		})
	},
	{
		62,
		new Config_JiangHuPointScore_Object(new object[]
		{
			62,
			610,
			71,
			260
		})
	},
	{
		63,
		new Config_JiangHuPointScore_Object(new object[]
		{
			63,
			620,
			72,
			264
		})
	},
	{
		64,
		new Config_JiangHuPointScore_Object(new object[]
		{
			64,
			630,
			73,
			268
		})
	},
	{
		65,
		new Config_JiangHuPointScore_Object(new object[]
		{
			65,
			640,
			74,
			272
		})
	},
	{
		66,
		new Config_JiangHuPointScore_Object(new object[]
		{
			66,
			650,
			75,
			276
		})
	},
	{
		67,
		new Config_JiangHuPointScore_Object(new object[]
		{
			67,
			660,
			76,
			280
		})
	},
	{
		68,
		new Config_JiangHuPointScore_Object(new object[]
		{
			68,
			670,
			77,
			284
		})
	},
	{
		69,
		new Config_JiangHuPointScore_Object(new object[]
		{
			69,
			680,
			78,
			288
		})
	},
	{
		70,
		new Config_JiangHuPointScore_Object(new object[]
		{
			70,
			690,
			79,
			292
		})
	},
	{
		71,
		new Config_JiangHuPointScore_Object(new object[]
		{
			71,
			700,
			80,
			296
		})
	},
	{
		72,
		new Config_JiangHuPointScore_Object(new object[]
		{
			72,
			710,
			81,
			300
		})
	},
	{
		73,
		new Config_JiangHuPointScore_Object(new object[]
		{
			73,
			720,
			82,
			304
		})
	},
	{
		74,
		new Config_JiangHuPointScore_Object(new object[]
		{
			74,
			730,
			83,
			308
		})
	},
	{
		75,
		new Config_JiangHuPointScore_Object(new object[]
		{
			75,
			740,
			84,
			312
		})
	},
	{
		76,
		new Config_JiangHuPointScore_Object(new object[]
		{
			76,
			750,
			85,
			316
		})
	},
	{
		77,
		new Config_JiangHuPointScore_Object(new object[]
		{
			77,
			760,
			86,
			320
		})
	},
	{
		78,
		new Config_JiangHuPointScore_Object(new object[]
		{
			78,
			770,
			87,
			324
		})
	},
	{
		79,
		new Config_JiangHuPointScore_Object(new object[]
		{
			79,
			780,
			88,
			328
		})
	},
	{
		80,
		new Config_JiangHuPointScore_Object(new object[]
		{
			80,
			790,
			89,
			332
		})
	},
	{
		81,
		new Config_JiangHuPointScore_Object(new object[]
		{
			81,
			800,
			90,
			336
		})
	},
	{
		82,
		new Config_JiangHuPointScore_Object(new object[]
		{
			82,
			810,
			91,
			340
		})
	},
	{
		83,
		new Config_JiangHuPointScore_Object(new object[]
		{
			83,
			820,
			92,
			344
		})
	},
	{
		84,
		new Config_JiangHuPointScore_Object(new object[]
		{
			84,
			830,
			93,
			348
		})
	},
	{
		85,
		new Config_JiangHuPointScore_Object(new object[]
		{
			85,
			840,
			94,
			352
		})
	},
	{
		86,
		new Config_JiangHuPointScore_Object(new object[]
		{
			86,
			850,
			95,
			356
		})
	},
	{
		87,
		new Config_JiangHuPointScore_Object(new object[]
		{
			87,
			860,
			96,
			360
		})
	},
	{
		88,
		new Config_JiangHuPointScore_Object(new object[]
		{
			88,
			870,
			97,
			364
		})
	},
	{
		89,
		new Config_JiangHuPointScore_Object(new object[]
		{
			89,
			880,
			98,
			368
		})
	},
	{
		90,
		new Config_JiangHuPointScore_Object(new object[]
		{
			90,
			890,
			99,
			372
		})
	},
	{
		91,
		new Config_JiangHuPointScore_Object(new object[]
		{
			91,
			900,
			100,
			376
		})
	},
	{
		92,
		new Config_JiangHuPointScore_Object(new object[]
		{
			92,
			910,
			101,
			380
		})
	},
	{
		93,
		new Config_JiangHuPointScore_Object(new object[]
		{
			93,
			920,
			102,
			384
		})
	},
	{
		94,
		new Config_JiangHuPointScore_Object(new object[]
		{
			94,
			930,
			103,
			388
		})
	},
	{
		95,
		new Config_JiangHuPointScore_Object(new object[]
		{
			95,
			940,
			104,
			392
		})
	},
	{
		96,
		new Config_JiangHuPointScore_Object(new object[]
		{
			96,
			950,
			105,
			396
		})
	},
	{
		97,
		new Config_JiangHuPointScore_Object(new object[]
		{
			97,
			960,
			106,
			400
		})
	},
	{
		98,
		new Config_JiangHuPointScore_Object(new object[]
		{
			98,
			970,
			107,
			404
		})
	},
	{
		99,
		new Config_JiangHuPointScore_Object(new object[]
		{
			99,
			980,
			108,
			408
		})
	},
	{
		100,
		new Config_JiangHuPointScore_Object(new object[]
		{
			100,
			990,
			109,
			412
		})
	},
	{
		101,
		new Config_JiangHuPointScore_Object(new object[]
		{
			101,
			1000,
			110,
			416
		})
	},
	{
		102,
		new Config_JiangHuPointScore_Object(new object[]
		{
			102,
			1010,
			111,
			420
		})
	},
	{
		103,
		new Config_JiangHuPointScore_Object(new object[]
		{
			103,
			1020,
			112,
			424
		})
	},
	{
		104,
		new Config_JiangHuPointScore_Object(new object[]
		{
			104,
			1030,
			113,
			428
		})
	},
	{
		105,
		new Config_JiangHuPointScore_Object(new object[]
		{
			105,
			1040,
			114,
			432
		})
	},
	{
		106,
		new Config_JiangHuPointScore_Object(new object[]
		{
			106,
			1050,
			115,
			436
		})
	},
	{
		107,
		new Config_JiangHuPointScore_Object(new object[]
		{
			107,
			1060,
			116,
			440
		})
	},
	{
		108,
		new Config_JiangHuPointScore_Object(new object[]
		{
			108,
			1070,
			117,
			444
		})
	},
	{
		109,
		new Config_JiangHuPointScore_Object(new object[]
		{
			109,
			1080,
			118,
			448
		})
	},
	{
		110,
		new Config_JiangHuPointScore_Object(new object[]
		{
			110,
			1090,
			119,
			452
		})
	},
	{
		111,
		new Config_JiangHuPointScore_Object(new object[]
		{
			111,
			1100,
			120,
			456
		})
	}
};

    /// <summary>
    /// Returns null for any ID outside 1 to 111, including 0 and negative values, so callers must
    /// check the result before using it.
    /// </summary>
    public Config_JiangHuPointScore_Object Get(int kID)
    {
        // Starts as null, but TryGetValue always overwrites the out value. On a miss it sets
        // kChild to the type's default, which is null for this class.
        Config_JiangHuPointScore_Object kChild = null;
        // Does one hash lookup and never throws for an absent key, unlike the dictionary indexer,
        // which would raise KeyNotFoundException. For example, Get(1) finds the row holding 0, 10,
        // 16, while Get(112) misses.
        if (!m_kAllObject.TryGetValue(kID, out kChild))
        {
            // On a miss kChild is already null, so this returns the same value as the final
            // return. It keeps the not-found path explicit.
            return null;
        }

        // Returns the stored row object itself, since the type is a class. Any field a caller
        // changes on it is changed in the shared table for every later Get of that ID.
        return kChild;
    }
}
