/*
 * Holds a fixed table of fifteen reward rows built in code, keyed by integer ID, and serves them
 * through a lazily created shared instance. Each row is an object array passed positionally to
 * Config_JiangHuAdventureReward_Object, whose constructor decides how the values are read. Callers
 * use Instance and then Get, which returns null rather than throwing for an unknown ID.
 */
using System.Collections.Generic;

public class Config_JiangHuAdventureReward
{
	/// <summary>
	/// Stays null until Instance is first read.
	/// </summary>
	private static Config_JiangHuAdventureReward m_kInstance;
	public static Config_JiangHuAdventureReward Instance
	{
		get
		{
			// The first read creates the instance and runs the constructor that fills the table;
			// later reads return that same object. Because the constructor is public, code can
			// also build separate copies, each with its own dictionary.
			return m_kInstance ?? (m_kInstance = new Config_JiangHuAdventureReward());
		}
	}
	/// <summary>
	/// The readonly modifier only fixes the dictionary reference, so callers can still add or
	/// remove rows.
	/// </summary>
	public readonly Dictionary<int, Config_JiangHuAdventureReward_Object> m_kAllObject = new Dictionary<int, Config_JiangHuAdventureReward_Object>();

	/// <summary>
	/// Each dictionary key equals the first array element of its row. Dictionary.Add throws
	/// ArgumentException on a repeated key, so a duplicated ID would make construction fail. The
	/// rows follow a pattern: row n pairs 101 with n*100, 102 with 25+5n and 103 with 5+5n, and its
	/// last two lists repeat the first two. For example, row 3 gives 101/300, 102/40 and 103/20.
	/// </summary>
	public Config_JiangHuAdventureReward()
	{
		m_kAllObject.Add(1, new Config_JiangHuAdventureReward_Object(new object[]
		{
			1,
			0,
			new List<int>
			{
				101,
				100
			},
			new List<int>
			{
				102,
				30
			},
			new List<int>
			{
				103,
				10
			},
			new List<int>
			{
				101,
				100
			},
			new List<int>
			{
				102,
				30
			}
		}));
		// From row 3 on, the second value is 50*(n-2): row 3 gives 50 and row 15 gives 650. Row 2
		// breaks this pattern with 20, and row 1 has 0.
		m_kAllObject.Add(2, new Config_JiangHuAdventureReward_Object(new object[]
		{
			2,
			20,
			new List<int>
			{
				101,
				200
			},
			new List<int>
			{
				102,
				35
			},
			new List<int>
			{
				103,
				15
			},
			new List<int>
			{
				101,
				200
			},
			new List<int>
			{
				102,
				35
			}
		}));
		m_kAllObject.Add(3, new Config_JiangHuAdventureReward_Object(new object[]
		{
			3,
			50,
			new List<int>
			{
				101,
				300
			},
			new List<int>
			{
				102,
				40
			},
			new List<int>
			{
				103,
				20
			},
			new List<int>
			{
				101,
				300
			},
			new List<int>
			{
				102,
				40
			}
		}));
		m_kAllObject.Add(4, new Config_JiangHuAdventureReward_Object(new object[]
		{
			4,
			100,
			new List<int>
			{
				101,
				400
			},
			new List<int>
			{
				102,
				45
			},
			new List<int>
			{
				103,
				25
			},
			new List<int>
			{
				101,
				400
			},
			new List<int>
			{
				102,
				45
			}
		}));
		m_kAllObject.Add(5, new Config_JiangHuAdventureReward_Object(new object[]
		{
			5,
			150,
			new List<int>
			{
				101,
				500
			},
			new List<int>
			{
				102,
				50
			},
			new List<int>
			{
				103,
				30
			},
			new List<int>
			{
				101,
				500
			},
			new List<int>
			{
				102,
				50
			}
		}));
		m_kAllObject.Add(6, new Config_JiangHuAdventureReward_Object(new object[]
		{
			6,
			200,
			new List<int>
			{
				101,
				600
			},
			new List<int>
			{
				102,
				55
			},
			new List<int>
			{
				103,
				35
			},
			new List<int>
			{
				101,
				600
			},
			new List<int>
			{
				102,
				55
			}
		}));
		m_kAllObject.Add(7, new Config_JiangHuAdventureReward_Object(new object[]
		{
			7,
			250,
			new List<int>
			{
				101,
				700
			},
			new List<int>
			{
				102,
				60
			},
			new List<int>
			{
				103,
				40
			},
			new List<int>
			{
				101,
				700
			},
			new List<int>
			{
				102,
				60
			}
		}));
		m_kAllObject.Add(8, new Config_JiangHuAdventureReward_Object(new object[]
		{
			8,
			300,
			new List<int>
			{
				101,
				800
			},
			new List<int>
			{
				102,
				65
			},
			new List<int>
			{
				103,
				45
			},
			new List<int>
			{
				101,
				800
			},
			new List<int>
			{
				102,
				65
			}
		}));
		m_kAllObject.Add(9, new Config_JiangHuAdventureReward_Object(new object[]
		{
			9,
			350,
			new List<int>
			{
				101,
				900
			},
			new List<int>
			{
				102,
				70
			},
			new List<int>
			{
				103,
				50
			},
			new List<int>
			{
				101,
				900
			},
			new List<int>
			{
				102,
				70
			}
		}));
		m_kAllObject.Add(10, new Config_JiangHuAdventureReward_Object(new object[]
		{
			10,
			400,
			new List<int>
			{
				101,
				1000
			},
			new List<int>
			{
				102,
				75
			},
			new List<int>
			{
				103,
				55
			},
			new List<int>
			{
				101,
				1000
			},
			new List<int>
			{
				102,
				75
			}
		}));
		m_kAllObject.Add(11, new Config_JiangHuAdventureReward_Object(new object[]
		{
			11,
			450,
			new List<int>
			{
				101,
				1100
			},
			new List<int>
			{
				102,
				80
			},
			new List<int>
			{
				103,
				60
			},
			new List<int>
			{
				101,
				1100
			},
			new List<int>
			{
				102,
				80
			}
		}));
		m_kAllObject.Add(12, new Config_JiangHuAdventureReward_Object(new object[]
		{
			12,
			500,
			new List<int>
			{
				101,
				1200
			},
			new List<int>
			{
				102,
				85
			},
			new List<int>
			{
				103,
				65
			},
			new List<int>
			{
				101,
				1200
			},
			new List<int>
			{
				102,
				85
			}
		}));
		m_kAllObject.Add(13, new Config_JiangHuAdventureReward_Object(new object[]
		{
			13,
			550,
			new List<int>
			{
				101,
				1300
			},
			new List<int>
			{
				102,
				90
			},
			new List<int>
			{
				103,
				70
			},
			new List<int>
			{
				101,
				1300
			},
			new List<int>
			{
				102,
				90
			}
		}));
		m_kAllObject.Add(14, new Config_JiangHuAdventureReward_Object(new object[]
		{
			14,
			600,
			new List<int>
			{
				101,
				1400
			},
			new List<int>
			{
				102,
				95
			},
			new List<int>
			{
				103,
				75
			},
			new List<int>
			{
				101,
				1400
			},
			new List<int>
			{
				102,
				95
			}
		}));
		m_kAllObject.Add(15, new Config_JiangHuAdventureReward_Object(new object[]
		{
			15,
			650,
			new List<int>
			{
				101,
				1500
			},
			new List<int>
			{
				102,
				100
			},
			new List<int>
			{
				103,
				80
			},
			new List<int>
			{
				101,
				1500
			},
			new List<int>
			{
				102,
				100
			}
		}));
	}
	/// <summary>
	/// Uses TryGetValue so that a missing ID, such as 0 or 16, returns null instead of throwing
	/// KeyNotFoundException. Callers must check for null.
	/// </summary>
	public Config_JiangHuAdventureReward_Object Get(int kID)
	{
		Config_JiangHuAdventureReward_Object result = null;
		if (!m_kAllObject.TryGetValue(kID, out result))
		{
			return null;
		}
		return result;
	}
}
