/// <summary>
/// Holds one row of character skin settings as public fields. The fields are filled either one by
/// one after the parameterless constructor or from a positional object array, and the class is
/// marked serializable so its fields can be saved and restored together.
/// </summary>
[System.Serializable]
public class Config_PlayerCharacterSkin_Object
{
   public string kName = string.Empty;
   public int iID;
   public int iDefaultIcon;
   public string kModel = string.Empty;
   public int kAnimEffect_Scale;
   public System.Collections.Generic.List<int> kAnimEffect_Offset;
   public string kModelHeroBK = string.Empty;
   public string kMainMenuModel = string.Empty;
   public string kAudio = string.Empty;
   public string kBodyIcon = string.Empty;
   public string kTalkBodyIcon = string.Empty;
   public string kAttackAudio = string.Empty;
   public int iEnterDialogue;
   public int iWinDialogue;
   public int iLoseDialogue;
   public int iRandomDialogue;
   public string kHeroBKDisc = string.Empty;
   public Config_PlayerCharacterSkin_Object()
   {
   }
   /// <summary>
   /// Reads kList strictly by position, in the order the assignments appear; a reordered or shorter
   /// array shifts or breaks every later field.
   /// </summary>
   public Config_PlayerCharacterSkin_Object(params object[] kList)
   {
      try
      {
         // num advances once per field, so index 0 is the ID and index 16 is the last string.
         int num = 0;
         // Integer and list fields use direct casts, which throw on null or a different type.
         // String fields use as, which yields null instead of throwing.
         this.iID = (int)kList[num++];
         this.kName = (kList[num++] as string);
         this.iDefaultIcon = (int)kList[num++];
         this.kModel = (kList[num++] as string);
         this.kAnimEffect_Scale = (int)kList[num++];
         this.kAnimEffect_Offset = (System.Collections.Generic.List<int>)kList[num++];
         this.kModelHeroBK = (kList[num++] as string);
         this.kMainMenuModel = (kList[num++] as string);
         this.kAudio = (kList[num++] as string);
         this.kBodyIcon = (kList[num++] as string);
         this.kTalkBodyIcon = (kList[num++] as string);
         this.kAttackAudio = (kList[num++] as string);
         this.iEnterDialogue = (int)kList[num++];
         this.iWinDialogue = (int)kList[num++];
         this.iLoseDialogue = (int)kList[num++];
         this.iRandomDialogue = (int)kList[num++];
         this.kHeroBKDisc = (kList[num++] as string);
      }
      catch (System.Exception value)
      {
         // Any failure, such as a short array or a wrong type, is logged and swallowed. Fields
         // assigned before the failure keep their new values, and the rest keep their defaults.
         Common.LoggerLib.Error("Logic Error:" + value, 54, "C:\\WorkSpace\\Client\\Assets\\Script\\Hotfix\\CSV\\Config_PlayerCharacterSkin.cs", ".ctor");
      }
   }
}
