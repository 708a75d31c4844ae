/*
 * A lookup table that maps integer IDs to Config_JiangHuSignIn_Object records, all hard-coded in
 * the constructor. The table is built once, either on first access to Instance or whenever the
 * public constructor is called directly. Callers then fetch records through Get, which returns
 * null for an ID that is not in the table. Nothing in the shown code changes the table after
 * construction, so every lookup reads the same entries.
 */
using System.Collections.Generic;

public class Config_JiangHuSignIn
{
	/// <summary>
	/// Backing field for Instance; it stays null until the first read of Instance and is never
	/// reset by this class.
	/// </summary>
	private static Config_JiangHuSignIn m_kInstance;
	public static Config_JiangHuSignIn Instance
	{
		get 
		{
			// Builds the table on the first read and then returns the same object on every later
			// read. The ??= style expression assigns the field and yields the new instance in one
			// step, so the constructor runs only when the field is still null.
			return m_kInstance ?? (m_kInstance = new Config_JiangHuSignIn());
		}
	}
	/// <summary>
	/// Keyed by record ID, and every key is also the first element of that record's own object
	/// array. Only the reference is readonly: callers can still add or remove entries through this
	/// public field, and those changes are seen by everyone using Instance.
	/// </summary>
	public readonly Dictionary<int, Config_JiangHuSignIn_Object> m_kAllObject = new Dictionary<int, Config_JiangHuSignIn_Object>();
	/// <summary>
	/// Fills the table with 70 entries in two blocks of 35 keys, 1001 to 1035 and 2001 to 2035.
	/// Dictionary.Add throws an ArgumentException on a repeated key, so adding a row whose ID is
	/// already present makes construction fail, and with it the first read of Instance.
	/// </summary>
	public Config_JiangHuSignIn()
	{
		// Each row passes an object array of {ID, List<int> of two numbers} to the record's
		// constructor, which is where the array is interpreted. Keep the key and the first array
		// element equal when editing a row.
		m_kAllObject.Add(1001,  new Config_JiangHuSignIn_Object(new object[]{1001,new List<int>{101,5000}}));
		m_kAllObject.Add(1002,  new Config_JiangHuSignIn_Object(new object[]{1002,new List<int>{102,500}}));
		m_kAllObject.Add(1003,  new Config_JiangHuSignIn_Object(new object[]{1003,new List<int>{1,800}}));
		m_kAllObject.Add(1004,  new Config_JiangHuSignIn_Object(new object[]{1004,new List<int>{101,8000}}));
		m_kAllObject.Add(1005,  new Config_JiangHuSignIn_Object(new object[]{1005,new List<int>{103,500}}));
		m_kAllObject.Add(1006,  new Config_JiangHuSignIn_Object(new object[]{1006,new List<int>{104,100}}));
		m_kAllObject.Add(1007,  new Config_JiangHuSignIn_Object(new object[]{1007,new List<int>{102,1000}}));
		// From this row onward the pairs repeat in a cycle of seven. For example, {101,3000},
		// {102,100}, {103,200}, {104,50}, {101,4000}, {103,200} and {102,200} at 1008 to 1014
		// recur at 1015 to 1021, then again at 1022 to 1028 and 1029 to 1035.
		m_kAllObject.Add(1008,  new Config_JiangHuSignIn_Object(new object[]{1008,new List<int>{101,3000}}));
		m_kAllObject.Add(1009,  new Config_JiangHuSignIn_Object(new object[]{1009,new List<int>{102,100}}));
		m_kAllObject.Add(1010,  new Config_JiangHuSignIn_Object(new object[]{1010,new List<int>{103,200}}));
		m_kAllObject.Add(1011,  new Config_JiangHuSignIn_Object(new object[]{1011,new List<int>{104,50}}));
		m_kAllObject.Add(1012,  new Config_JiangHuSignIn_Object(new object[]{1012,new List<int>{101,4000}}));
		m_kAllObject.Add(1013,  new Config_JiangHuSignIn_Object(new object[]{1013,new List<int>{103,200}}));
		m_kAllObject.Add(1014,  new Config_JiangHuSignIn_Object(new object[]{1014,new List<int>{102,200}}));
		m_kAllObject.Add(1015,  new Config_JiangHuSignIn_Object(new object[]{1015,new List<int>{101,3000}}));
		m_kAllObject.Add(1016,  new Config_JiangHuSignIn_Object(new object[]{1016,new List<int>{102,100}}));
		m_kAllObject.Add(1017,  new Config_JiangHuSignIn_Object(new object[]{1017,new List<int>{103,200}}));
		m_kAllObject.Add(1018,  new Config_JiangHuSignIn_Object(new object[]{1018,new List<int>{104,50}}));
		m_kAllObject.Add(1019,  new Config_JiangHuSignIn_Object(new object[]{1019,new List<int>{101,4000}}));
		m_kAllObject.Add(1020,  new Config_JiangHuSignIn_Object(new object[]{1020,new List<int>{103,200}}));
		m_kAllObject.Add(1021,  new Config_JiangHuSignIn_Object(new object[]{1021,new List<int>{102,200}}));
		m_kAllObject.Add(1022,  new Config_JiangHuSignIn_Object(new object[]{1022,new List<int>{101,3000}}));
		m_kAllObject.Add(1023,  new Config_JiangHuSignIn_Object(new object[]{1023,new List<int>{102,100}}));
		m_kAllObject.Add(1024,  new Config_JiangHuSignIn_Object(new object[]{1024,new List<int>{103,200}}));
		m_kAllObject.Add(1025,  new Config_JiangHuSignIn_Object(new object[]{1025,new List<int>{104,50}}));
		m_kAllObject.Add(1026,  new Config_JiangHuSignIn_Object(new object[]{1026,new List<int>{101,4000}}));
		m_kAllObject.Add(1027,  new Config_JiangHuSignIn_Object(new object[]{1027,new List<int>{103,200}}));
		m_kAllObject.Add(1028,  new Config_JiangHuSignIn_Object(new object[]{1028,new List<int>{102,200}}));
		m_kAllObject.Add(1029,  new Config_JiangHuSignIn_Object(new object[]{1029,new List<int>{101,3000}}));
		m_kAllObject.Add(1030,  new Config_JiangHuSignIn_Object(new object[]{1030,new List<int>{102,100}}));
		m_kAllObject.Add(1031,  new Config_JiangHuSignIn_Object(new object[]{1031,new List<int>{103,200}}));
		m_kAllObject.Add(1032,  new Config_JiangHuSignIn_Object(new object[]{1032,new List<int>{104,50}}));
		m_kAllObject.Add(1033,  new Config_JiangHuSignIn_Object(new object[]{1033,new List<int>{101,4000}}));
		m_kAllObject.Add(1034,  new Config_JiangHuSignIn_Object(new object[]{1034,new List<int>{103,200}}));
		m_kAllObject.Add(1035,  new Config_JiangHuSignIn_Object(new object[]{1035,new List<int>{102,200}}));
		// The 2000 block repeats the 1000 block's pairs position for position. For example, 2001
		// matches 1001 at {101,5000}, and 2035 matches 1035 at {102,200}. A change to a pair in
		// one block is not carried over to the other.
		m_kAllObject.Add(2001,  new Config_JiangHuSignIn_Object(new object[]{2001,new List<int>{101,5000}}));
		m_kAllObject.Add(2002,  new Config_JiangHuSignIn_Object(new object[]{2002,new List<int>{102,500}}));
		m_kAllObject.Add(2003,  new Config_JiangHuSignIn_Object(new object[]{2003,new List<int>{1,800}}));
		m_kAllObject.Add(2004,  new Config_JiangHuSignIn_Object(new object[]{2004,new List<int>{101,8000}}));
		m_kAllObject.Add(2005,  new Config_JiangHuSignIn_Object(new object[]{2005,new List<int>{103,500}}));
		m_kAllObject.Add(2006,  new Config_JiangHuSignIn_Object(new object[]{2006,new List<int>{104,100}}));
		m_kAllObject.Add(2007,  new Config_JiangHuSignIn_Object(new object[]{2007,new List<int>{102,1000}}));
		m_kAllObject.Add(2008,  new Config_JiangHuSignIn_Object(new object[]{2008,new List<int>{101,3000}}));
		m_kAllObject.Add(2009,  new Config_JiangHuSignIn_Object(new object[]{2009,new List<int>{102,100}}));
		m_kAllObject.Add(2010,  new Config_JiangHuSignIn_Object(new object[]{2010,new List<int>{103,200}}));
		m_kAllObject.Add(2011,  new Config_JiangHuSignIn_Object(new object[]{2011,new List<int>{104,50}}));
		m_kAllObject.Add(2012,  new Config_JiangHuSignIn_Object(new object[]{2012,new List<int>{101,4000}}));
		m_kAllObject.Add(2013,  new Config_JiangHuSignIn_Object(new object[]{2013,new List<int>{103,200}}));
		m_kAllObject.Add(2014,  new Config_JiangHuSignIn_Object(new object[]{2014,new List<int>{102,200}}));
		m_kAllObject.Add(2015,  new Config_JiangHuSignIn_Object(new object[]{2015,new List<int>{101,3000}}));
		m_kAllObject.Add(2016,  new Config_JiangHuSignIn_Object(new object[]{2016,new List<int>{102,100}}));
		m_kAllObject.Add(2017,  new Config_JiangHuSignIn_Object(new object[]{2017,new List<int>{103,200}}));
		m_kAllObject.Add(2018,  new Config_JiangHuSignIn_Object(new object[]{2018,new List<int>{104,50}}));
		m_kAllObject.Add(2019,  new Config_JiangHuSignIn_Object(new object[]{2019,new List<int>{101,4000}}));
		m_kAllObject.Add(2020,  new Config_JiangHuSignIn_Object(new object[]{2020,new List<int>{103,200}}));
		m_kAllObject.Add(2021,  new Config_JiangHuSignIn_Object(new object[]{2021,new List<int>{102,200}}));
		m_kAllObject.Add(2022,  new Config_JiangHuSignIn_Object(new object[]{2022,new List<int>{101,3000}}));
		m_kAllObject.Add(2023,  new Config_JiangHuSignIn_Object(new object[]{2023,new List<int>{102,100}}));
		m_kAllObject.Add(2024,  new Config_JiangHuSignIn_Object(new object[]{2024,new List<int>{103,200}}));
		m_kAllObject.Add(2025,  new Config_JiangHuSignIn_Object(new object[]{2025,new List<int>{104,50}}));
		m_kAllObject.Add(2026,  new Config_JiangHuSignIn_Object(new object[]{2026,new List<int>{101,4000}}));
		m_kAllObject.Add(2027,  new Config_JiangHuSignIn_Object(new object[]{2027,new List<int>{103,200}}));
		m_kAllObject.Add(2028,  new Config_JiangHuSignIn_Object(new object[]{2028,new List<int>{102,200}}));
		m_kAllObject.Add(2029,  new Config_JiangHuSignIn_Object(new object[]{2029,new List<int>{101,3000}}));
		m_kAllObject.Add(2030,  new Config_JiangHuSignIn_Object(new object[]{2030,new List<int>{102,100}}));
		m_kAllObject.Add(2031,  new Config_JiangHuSignIn_Object(new object[]{2031,new List<int>{103,200}}));
		m_kAllObject.Add(2032,  new Config_JiangHuSignIn_Object(new object[]{2032,new List<int>{104,50}}));
		m_kAllObject.Add(2033,  new Config_JiangHuSignIn_Object(new object[]{2033,new List<int>{101,4000}}));
		m_kAllObject.Add(2034,  new Config_JiangHuSignIn_Object(new object[]{2034,new List<int>{103,200}}));
		m_kAllObject.Add(2035,  new Config_JiangHuSignIn_Object(new object[]{2035,new List<int>{102,200}}));
	}

	/// <summary>
	/// Returns the record stored under kID, or null if the ID is absent. Callers must check for
	/// null rather than expecting an exception on a missing key.
	/// </summary>
	public Config_JiangHuSignIn_Object Get(int kID)
	{
		Config_JiangHuSignIn_Object kObject = null;
		// TryGetValue avoids the KeyNotFoundException that the dictionary indexer would throw on a
		// missing key. On a miss it also leaves kObject at its default of null, so the early
		// return gives the same value as the final one would.
		if(!m_kAllObject.TryGetValue(kID, out kObject))
		{
			return null;
		}
		return kObject;
	}
}
