/*
 * Defines a record of ID, skill id, position list and skill type. Its constructor reads four
 * positional arguments in that order. A failed cast or a short argument list is logged, and fields
 * set before the failure stay set.
 */
using System.Collections.Generic;
using Common;
using System.Xml.Serialization;
 
 
 
 
[System.Serializable]
public class Config_HeroHandBook_Object { 
    /// <summary>
    /// 门客id
    /// </summary>  
    public int iID;
    /// <summary>
    /// 被动技的skillid
    /// </summary>  
    public int iSkillId;
    /// <summary>
    /// 门客的站位
    /// </summary>  
    public List<int> kPosition;
    /// <summary>
    /// 被动技能类型
    /// </summary>  
    public int iSkillType;
 
    public Config_HeroHandBook_Object() { } 
    /// <summary>
    /// kPosition holds the caller's list reference as passed.
    /// </summary>
    public Config_HeroHandBook_Object(params object[] kList) 
    { 
        try 
        {
            this.iID = (int)kList[0]; 
            this.iSkillId = (int)kList[1]; 
            this.kPosition = (List<int>)kList[2]; 
            this.iSkillType = (int)kList[3];
        } 
        catch (System.Exception ex) 
        { 
             LoggerLib.Error("Logic Error:" + ex, 28, "C:\\WorkSpace\\Client\\Assets\\Script\\Hotfix\\CSV\\Config_HeroHandBook.cs", ".ctor");
        } 
    } 
}
