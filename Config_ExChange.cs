/*
 * Holds a fixed table of exchange records keyed by integer ID, filled by the Config_ExChange
 * constructor the first time Instance is read. Each record is built from a positional object array
 * whose slots are cast into its fields, and Get returns a record by its ID.
 */
using Common;
using System;
using System.Collections.Generic;

[Serializable]
public class Config_ExChange_Object
{
    public int iID;
    public System.String iType = System.String.Empty;
    public List<System.Int32> kCommodity;
    public List<System.Int32> kPrice;
    public Config_ExChange_Object()
    {

    }
    /// <summary>
    /// Slots are read in order: int ID, string type, then two integer lists; a short array or
    /// failed cast is logged and stops assignment, so later fields keep their defaults.
    /// </summary>
    public Config_ExChange_Object(params System.Object[] kList)
    {
        try
        {
            iID = (int)kList[0];
            // A slot that is not a string gives null here instead of throwing, which replaces the
            // empty-string default.
            iType = kList[1] as System.String;
            kCommodity = (List<System.Int32>)(kList[2]);
            kPrice = (List<System.Int32>)(kList[3]);
        }
        catch (System.Exception kException)
        {
            LoggerLib.Error("Logic Error:" + kException);
        }
    }
}
public class Config_ExChange
{
    private static Config_ExChange m_kInstance;
    public static Config_ExChange Instance
    {
        get { return m_kInstance ?? (m_kInstance = new Config_ExChange()); }
    }
    public readonly System.Collections.Generic.Dictionary<System.Int32, Config_ExChange_Object> m_kAllObject = new System.Collections.Generic.Dictionary<System.Int32, Config_ExChange_Object>();
    public Config_ExChange()
    {
        // Add throws on a repeated key, so each ID may appear only once; each key repeats its
        // record's first slot.
        m_kAllObject.Add(101, new Config_ExChange_Object(new System.Object[] { 101, @"1",
                new List<System.Int32>() { 101, 1000, }, new List<System.Int32>() { 102, 100, }}));
        m_kAllObject.Add(102, new Config_ExChange_Object(new System.Object[] { 102, @"1",
                new List<System.Int32>() { 101, 100, }, new List<System.Int32>() { 102, 10, }}));
        m_kAllObject.Add(103, new Config_ExChange_Object(new System.Object[] { 103, @"1",
                new List<System.Int32>() { 102, 1, }, new List<System.Int32>() { 1, 1, }}));
        m_kAllObject.Add(201, new Config_ExChange_Object(new System.Object[] { 201, @"2",
                new List<System.Int32>() { 103, 10, }, new List<System.Int32>() { 101, 1000, }}));
    }
    public Config_ExChange_Object Get(System.Int32 kID)
    {
        Config_ExChange_Object kObject = null;
        // An unknown ID gives null, so callers must check the result.
        return this.m_kAllObject.TryGetValue(kID, out kObject) == false ? null : kObject;
    }
}
