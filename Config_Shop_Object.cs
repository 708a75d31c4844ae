/*
 * Describes one shop item, filled either through the empty constructor or from a positional
 * argument array read in a fixed order.
 */
using System;
using System.Collections.Generic;
using Common;

[Serializable]
    public class Config_Shop_Object
    {
        public int iID;
        public string kName = string.Empty;
        public int iSkinId;
        public string iIcon = string.Empty;
        public Dictionary<int,int> kUnLockPrice;
        public Dictionary<int,int> kDiscount;
        public int iSortWeigh;
        public bool bCanUnLock;
        public List<string> kMark;


        public Config_Shop_Object()
        {
                
        }
        /// <summary>
        /// A wrong type, short array or null array throws inside the try and is logged. Fields from
        /// the failing index on keep their defaults, such as null price dictionaries.
        /// </summary>
        public Config_Shop_Object(params object[] kList)
        {
            try
            {
                iID = (int) kList[0];
                // The as casts give null for a non-string instead of throwing, unlike the int,
                // bool and collection casts.
                kName = kList[1] as string;
                iSkinId = (int) kList[2];
                iIcon = kList[3] as string;
                kUnLockPrice = (Dictionary<int,int>) kList[4];
                kDiscount = (Dictionary<int,int>) kList[5];
                iSortWeigh = (int) kList[6];
                bCanUnLock = (bool) kList[7];
                kMark = (List<string>) kList[8];
            }
            catch (Exception ex)
            {
                Common.LoggerLib.Error("Logic Error:" + ex);
            }
        }
    }
