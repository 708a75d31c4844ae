/*
 * Holds global settings as writable static fields, a few enums, and small integer point types;
 * UT_Vec3Vec builds a point list from a flat argument list read in groups of three.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Protocol;

namespace Common
{
    public class BaseDefine
    {
        // 资源服务器上本平台的目录名
        public static string PlatformName = "Android";

        // The scripts run as compiled code, not under the interpreter
        public static bool IsILRuntime = false;

        // 与协议对应
        public static int MAX_MSG_LENGTH = 65535;

        // 日志过大单次发送量上限
        public static int MANAGER_SERVER_ERROR_LOG_MAX_LENGTH = 100;

        // TCP 网络包最大包
        public static int NETWORK_MAX_PACKET_SIZE = 16 * 1024 * 1024;

        /// <summary>
        /// Like the other values above, this is static and not readonly, so any code can change it
        /// at run time.
        /// </summary>
        public static int CLIENT_NETWORK_MAX_CONNECTION_COUNT = 10000;

        //当服区服设置为皇冠时占用玩家数量阙值
        public static int GAMESERVER_CROWN_STATE_BY_PLAYER_COUNT_PERCENT = 60;
        ///<summary>
        ///跨服聊天根据上下限配置给玩家分频道时单个频道人数上限值
        ///</summary>
        public static int EACH_CROSS_CHAT_CHANNEL_MAX_PLAYER_COUNT = 500;
        //每个跨服聊天频道开放空位比率 默认配置60%空位开放
        public static int EACH_CROSS_CHAT_CHANNEL_IDLE_RATIO = 60;
  
        // 战斗数值校正系数,数值在放大为四位有小数点的整数的情况下,千分之=0.1不到
        public static int BATTLE_PARAM_MULTIPLYING_POWER = 10000;
        // 大整数*0.0001或大整数/10000得出浮点纯数值
        public static float BATTLE_PARAM_RATIO = 1/((float)BATTLE_PARAM_MULTIPLYING_POWER);

        //OPRC_DISPLAY  竞技场排行榜最大显示人数
        public enum OffLinePVPRankCountType
        {
            OPRC_NONE = 0,
            OPRC_DISPLAY = 50,
            OPRC_DISENBLE = 10000,
            /// <summary>
            /// Takes the next implicit value, 10001.
            /// </summary>
            OPRC_MAXCOUNT,
        }
        // 角色性别
        public enum SexType
        {
            ST_NONE = 0,
            ST_MAN = 1,
            ST_WOMAN = 2,
            /// <summary>
            /// Numerically equals ST_MAN | ST_WOMAN; ST_MAXCOUNT after it is 4.
            /// </summary>
            ST_ALL = 3,
            ST_MAXCOUNT,
        };

        public enum TeamType
        {
            TT_NONE = 0,
            TT_SELF = 1,      // 自己
            TT_ALL_TEAMMATE = 2,      // 自己队友
            TT_ALL_ENEMY = 3,      // 所有敌人
            /// <summary>
            /// Implicitly 4, one past the last real team type.
            /// </summary>
            TT_MAXCOUNT,
        };
    }

    public class UT_Vec3Vec
    {
        public List<UT_Vec3> kData = new List<UT_Vec3>();
        /// <summary>
        /// Reads the arguments as x, y, z triples; each one must be a boxed int, because the
        /// unboxing casts throw for other types such as long.
        /// </summary>
        public UT_Vec3Vec(params object[] kList)
        {
            try
            {
                // 初始化多个点
                if ((kList.Length % 3) != 0)
                {
                    // A length that is not a multiple of three is only logged here; the loop then
                    // adds the complete triples and throws on the partial one, so 7 arguments
                    // yield two points.
                    LoggerLib.Error("Logic Error! " + string.Join(",", kList));
                }
                for (int i = 0; i < kList.Length; i += 3)
                {
                    kData.Add(new UT_Vec3((int)kList[i], (int)kList[i + 1], (int)kList[i + 2]));
                }
            }
            catch (Exception e)
            {
                // Any exception stops parsing but keeps the points already added, so the
                // constructor itself does not throw.
                LoggerLib.Error("Logic Error:" + e);
            }
        }
    }

    #region 接口类

    public class UT_Vec4
    {
        public int x;
        public int y;
        public int z;
        public int l;
        /// <summary>
        /// Reset and the parameterless constructor both set all four components to 0.
        /// </summary>
        public void Reset()
        {
            x = 0;
            y = 0;
            z = 0;
            l = 0;
        }
        public UT_Vec4(int tx, int ty, int tz, int tl)
        {
            x = tx;
            y = ty;
            z = tz;
            l = tl;
        }
        public UT_Vec4()
        {
            x = 0;
            y = 0;
            z = 0;
            l = 0;
        }
    }
    #endregion 接口类
}
