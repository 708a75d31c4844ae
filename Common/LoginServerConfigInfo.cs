/*
 * Plain configuration records, one class for each application kind, each inheriting an integer ID
 * from AppConfigInfo. They hold no logic: only endpoint settings as IP string and int port pairs,
 * integer IDs of related applications, and, for the database-backed kinds, host, port, name, user,
 * password, charset and connection limit. Nothing checks values, so an unset int reads 0 and an
 * unset string reads null.
 */
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Common base; ID defaults to 0 until set.
    /// </summary>
    public class AppConfigInfo
    {
        private int m_uiAppID = 0;
        public int ID
        {
            set { m_uiAppID = value; }
            get { return m_uiAppID; }
        }
    }
    public class LoginServerConfigInfo : AppConfigInfo
    {
        public int ClientVersion { set; get; }
        public string External4ClientIP { set; get; }
        public int External4ClientPort { set; get; }
        public string Internal4GSIP { set; get; }
        public int Internal4GSPort { set; get; }
        public string GSName { set; get; }
        /// <summary>
        /// Fields ending in ID are plain ints; nothing here checks that a matching application
        /// exists.
        /// </summary>
        public int LoginDBCacheID { set; get; }
        public int ManagerServerID { set; get; }

    }
    public class LoginGatewayConfigInfo : AppConfigInfo
    {
        public string External4ClientIP { set; get; }
        public int External4ClientPort { set; get; }
        public string Internal4ClientIP { set; get; }
        public int Internal4ClientPort { set; get; }
        public string Internal4LoginIP { set; get; }
        public int Internal4LoginPort { set; get; }
        public int ManagerServerID { set; get; }

        /// <summary>
        /// A public field rather than a property, created empty with each instance, so it is never
        /// null unless replaced; this class gives its keys and values no fixed meaning.
        /// </summary>
        public Dictionary<int, int> LoginServerID = new Dictionary<int, int>();
    }
    public class GatewayConfigInfo : AppConfigInfo
    {
        public string External4ClientIP { set; get; }
        public int External4ClientPort { set; get; }
        public string Internal4ClientIP { set; get; }
        public int Internal4ClientPort { set; get; }
        public string Internal4GSIP { set; get; }
        public int Internal4GSPort { set; get; }
        public int ManagerServerID { set; get; }

        /// <summary>
        /// Same pattern as the dictionary in LoginGatewayConfigInfo: created empty per instance and
        /// never null unless replaced.
        /// </summary>
        public Dictionary<int, int> GameServerID = new Dictionary<int, int>();
    }
    /// <summary>
    /// Holds both a single LoginServerID and a LoginIDList; the two are independent, and nothing
    /// here keeps them consistent.
    /// </summary>
    public class GameServerConfigInfo : AppConfigInfo
    {
        public int Capacity { set; get; }
        public int LoginServerID { set; get; }
        public int SuperServerID { set; get; }
        public int DBCacheID { set; get; }
        public int LogServerID { set; get; }
        public int ManagerServerID { set; get; }
        /// <summary>
        /// Starts as an empty list, so a fresh instance reads no IDs rather than null.
        /// </summary>
        public List<int> LoginIDList { get; set; } = new List<int>();
        /// <summary>
        /// State and Guide are plain ints; the values listed beside them are not enforced, so any
        /// int is accepted.
        /// </summary>
        public int State { get; set; } // GS服务器状态 配置GameServerState  0正常 1新服
        public int Guide { get; set; } // 是否开启新手流程 配置GameServerGuide  1开启
    }

    public class SuperServerConfigInfo : AppConfigInfo
    {
        public string Internal4GSIP { set; get; }
        public int Internal4GSPort { set; get; }
        public string External4WebIP { set; get; }
        public int External4WebPort { set; get; }
        public int ManagerServerID { set; get; }
        public int DBCacheID { set; get; }
    }

    /// <summary>
    /// Groups many endpoint pairs, each an IP string with an int port, plus two separate database
    /// blocks prefixed GMDB and RechargeDB.
    /// </summary>
    public class ManagerServerConfigInfo : AppConfigInfo
    {
        public string Internal4GameDBCacheIP { set; get; }
        public int Internal4GameDBCachePort { set; get; }
        public string Internal4GatewayIP { set; get; }
        public int Internal4GatewayPort { set; get; }
        public string Internal4LoginGatewayIP { set; get; }
        public int Internal4LoginGatewayPort { set; get; }
        public string Internal4GSIP { set; get; }
        public int Internal4GSPort { set; get; }
        public string Internal4LoginDBCacheIP { set; get; }
        public int Internal4LoginDBCachePort { set; get; }
        public string Internal4LoginServerIP { set; get; }
        public int Internal4LoginServerPort { set; get; }
        public string Internal4SuperServerIP { set; get; }
        public int Internal4SuperServerPort { set; get; }
        public string Internal4WebClientIP { set; get; }
        public int Internal4WebClientPort { set; get; }
        public string Internal4SuperDBCacheIP { set; get; }
        public int Internal4SuperDBCachePort { set; get; }
        public string Internal4GMWebClientIP { set; get; }
        public int Internal4GMWebClientPort { set; get; }
        public string GMDBHost { set; get; }
        public int GMDBPort { set; get; }
        public string GMDBName { set; get; }
        public string GMDBUser { set; get; }
        public string GMDBPass { set; get; }
        public string GMDBCharset { set; get; }
        /// <summary>
        /// Like every int here, the connection limits default to 0, and this class sets no minimum.
        /// </summary>
        public int GMDBMaxConnection { set; get; }
        public string Internal4RechargeWebClientIP { set; get; }
        public int Internal4RechargeWebClientPort { set; get; }
        public string RechargeDBHost { set; get; }
        public int RechargeDBPort { set; get; }
        public string RechargeDBName { set; get; }
        public string RechargeDBUser { set; get; }
        public string RechargeDBPass { set; get; }
        public string RechargeDBCharset { set; get; }
        public int RechargeDBMaxConnection { set; get; }
    }

    /// <summary>
    /// This class and the three DB cache classes below share the same seven database fields and
    /// differ in their endpoint pair names; of the four, only this one has no ManagerServerID.
    /// </summary>
    public class LogServerConfigInfo : AppConfigInfo
    {
        public string Internal4GSIP { set; get; }
        public int Internal4GSPort { set; get; }

        public string DBHost { set; get; }
        public int DBPort { set; get; }
        public string DBName { set; get; }
        public string DBUser { set; get; }
        public string DBPass { set; get; }
        public string DBCharset { set; get; }
        public int DBMaxConnection { set; get; }
    }

    /// <summary>
    /// Same database fields as LogServerConfigInfo, plus ManagerServerID.
    /// </summary>
    public class GameDBCacheConfigInfo : AppConfigInfo
    {
        public string Internal4GSIP { set; get; }
        public int Internal4GSPort { set; get; }

        public string DBHost { set; get; }
        public int DBPort { set; get; }
        public string DBName { set; get; }
        public string DBUser { set; get; }
        public string DBPass { set; get; }
        public string DBCharset { set; get; }
        public int DBMaxConnection { set; get; }
        public int ManagerServerID { set; get; }
    }

    /// <summary>
    /// Its endpoint pair is named for the super server instead of the game server; the database
    /// fields match the other cache classes.
    /// </summary>
    public class SuperDBCacheConfigInfo : AppConfigInfo
    {
        public string Internal4SuperIP { set; get; }
        public int Internal4SuperPort { set; get; }

        public string DBHost { set; get; }
        public int DBPort { set; get; }
        public string DBName { set; get; }
        public string DBUser { set; get; }
        public string DBPass { set; get; }
        public string DBCharset { set; get; }
        public int DBMaxConnection { set; get; }
        public int ManagerServerID { set; get; }
    }

    /// <summary>
    /// Its endpoint pair is named for the login server; the rest matches the other cache classes.
    /// </summary>
    public class LoginDBCacheConfigInfo : AppConfigInfo
    {
        public string Internal4LoginIP { set; get; }
        public int Internal4LoginPort { set; get; }

        public string DBHost { set; get; }
        public int DBPort { set; get; }
        public string DBName { set; get; }
        public string DBUser { set; get; }
        public string DBPass { set; get; }
        public string DBCharset { set; get; }
        public int DBMaxConnection { set; get; }
        public int ManagerServerID { set; get; }
    }

    /// <summary>
    /// Holds only Capacity beyond the inherited ID.
    /// </summary>
    public class CrossServerConfigInfo : AppConfigInfo
    {
        public int Capacity { set; get; }
    }
}
