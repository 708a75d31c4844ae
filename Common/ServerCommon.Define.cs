/*
 * Application roles as [Flags] bits, one bit each, so several roles combine with bitwise OR.
 */
using System;

namespace Common
{
    [Flags]
    public enum AppType
    {
        AT_NONE = 0,

        AT_LoginGateway = 1 << 0,

        AT_LoginServer = 1 << 1,

        AT_GameGateway = 1 << 2,

        AT_GameServer = 1 << 3,

        AT_FightServer = 1 << 4,

        AT_CrossServer = 1 << 5,

        AT_SuperServer = 1 << 6,

        AT_DBCacheServer = 1 << 7,

        AT_LoginDB = 1 << 8,

        AT_ManagerServer = 1 << 9,

        AT_LogServer = 1 << 10,

        AT_SuperDBCache = 1 << 11,

        AT_Client = 1 << 12,

        AT_BackStage = 1 << 13,

        AT_Recharge = 1 << 14,

        AT_Robot = 1 << 15,

        /// <summary>
        /// ~(-1 &lt;&lt; 10) sets bits 0 to 9 (1023), and XOR clears bit 4, giving 1007.
        /// </summary>
        AllServer = ~(-1 << 10) ^ AT_FightServer,

        /// <summary>
        /// Only bit 15 survives the XOR, so this equals 32768, the same as AT_Robot.
        /// </summary>
        AT_MAXCOUNT = (-1 << 15) ^ (-1 << 16),
    }
}
