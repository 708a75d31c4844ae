/*
 * Helpers over AppType: a fixed list of server kinds, packing of a source type, target type and
 * message ID into one long key, and a bitwise overlap test.
 */
using System.Collections.Generic;
namespace Common
{
    public static class AppTypeHelper
    {
        /// <summary>
        /// Builds a new nine-entry list on each call, so callers may change it freely.
        /// </summary>
        public static List<AppType> GetServerTypes()
        {
            List<AppType> types = new List<AppType>();

            types.Add(AppType.AT_LoginServer);
            types.Add(AppType.AT_GameServer);
            types.Add(AppType.AT_Recharge);
            types.Add(AppType.AT_ManagerServer);
            types.Add(AppType.AT_SuperServer);
            types.Add(AppType.AT_DBCacheServer);
            types.Add(AppType.AT_LoginDB);
            types.Add(AppType.AT_GameGateway);
            types.Add(AppType.AT_CrossServer);

            return types;
        }

        /// <summary>
        /// The source goes in bits 32 and up, the target in bits 16 to 31 and the ID in bits 0 to
        /// 15; source 1, target 2 and ID 5 give 4294967296 + 131072 + 5 = 4295098373.
        /// </summary>
        public static long GetMessageMixBit(AppType kSourceAppType, AppType kTargetAppType, short kMessageID)
        {
            long iSourceAppType = (int)kSourceAppType;
            long iTargetAppType = (int)kTargetAppType;
            long iMessageID = kMessageID;

            return (iSourceAppType << 32) | (iTargetAppType << 16) | iMessageID;
        }

        /// <summary>
        /// True when the two values share any set bit.
        /// </summary>
        public static bool Is(this AppType a, AppType b)
        {
            if ((a & b) != 0)
                return true;

            return false;
        }
    }
}
