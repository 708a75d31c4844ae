// Stand-in for the servers' account database: the accounts, their roles and the sessions handed
// out to them. Held in memory and written to one file after each change, so that a restarted
// server still knows them (the client's reconnect carries its old game session).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using Google.Protobuf;
using Protocol;

namespace Servers
{
    public class Account
    {
        public string UserName { get; set; }
        public string Password { get; set; }
        public ACCOUNT_TYPE AccountType { get; set; }
        public string RealName { get; set; } = "";
        public string IdentityCard { get; set; } = "";
        public long RoleID { get; set; }
        /// <summary> Handed out on entering a game server; the game login must bring it. </summary>
        public long LoginSessionID { get; set; }
        /// <summary> The latest game login's session; a reconnect must bring it. </summary>
        public long GameSessionID { get; set; }
    }

    public class Role
    {
        public long RoleID { get; set; }
        public string RoleName { get; set; }
        public int Seed { get; set; }
        public long LastLoginTime { get; set; }
        /// <summary> ST_ROLE_DETAILED_DATA in its wire form; see DetailedData. </summary>
        public string Data { get; set; }

        ST_ROLE_DETAILED_DATA m_kDetailedData;
        [System.Text.Json.Serialization.JsonIgnore]
        public ST_ROLE_DETAILED_DATA DetailedData
        {
            get
            {
                if (m_kDetailedData == null && Data != null)
                {
                    byte[] kBytes = Convert.FromBase64String(Data);
                    m_kDetailedData = ST_ROLE_DETAILED_DATA.Parser.ParseFrom(kBytes, 0, kBytes.Length);
                }
                return m_kDetailedData;
            }
            set { m_kDetailedData = value; }
        }
    }

    public class AccountStore
    {
        class StoreFile
        {
            public List<Account> Accounts { get; set; } = new List<Account>();
            public List<Role> Roles { get; set; } = new List<Role>();
            /// <summary> DB_FIGHT_RECORD_INFO in its wire form, one a kept fight. </summary>
            public List<string> FightRecords { get; set; } = new List<string>();
        }

        readonly string m_kFilePath;
        readonly Random m_kRandom = new Random();
        public readonly Dictionary<string, Account> m_kAccountDict = new Dictionary<string, Account>();
        public readonly Dictionary<long, Role> m_kRoleDict = new Dictionary<long, Role>();
        /// <summary> The kept fight records by fight logic id. </summary>
        public readonly Dictionary<long, DB_FIGHT_RECORD_INFO> m_kFightRecordDict = new Dictionary<long, DB_FIGHT_RECORD_INFO>();
        long m_iMaxRoleID = 10000;

        /// <summary>
        /// kFilePath null keeps everything in memory only.
        /// </summary>
        public AccountStore(string kFilePath)
        {
            m_kFilePath = kFilePath;
            if (m_kFilePath == null || !File.Exists(m_kFilePath))
                return;

            StoreFile kFile = JsonSerializer.Deserialize<StoreFile>(File.ReadAllText(m_kFilePath));
            foreach (Account kAccount in kFile.Accounts)
            {
                m_kAccountDict[kAccount.UserName] = kAccount;
                m_iMaxRoleID = Math.Max(m_iMaxRoleID, kAccount.RoleID);
            }
            foreach (Role kRole in kFile.Roles)
                m_kRoleDict[kRole.RoleID] = kRole;
            foreach (string kRecord in kFile.FightRecords ?? new List<string>())
            {
                byte[] kBytes = Convert.FromBase64String(kRecord);
                DB_FIGHT_RECORD_INFO kInfo = DB_FIGHT_RECORD_INFO.Parser.ParseFrom(kBytes, 0, kBytes.Length);
                m_kFightRecordDict[kInfo.FightLogicID] = kInfo;
            }
        }

        public Account GetAccount(string kUserName)
        {
            m_kAccountDict.TryGetValue(kUserName ?? "", out Account kAccount);
            return kAccount;
        }

        public Account GetAccountByRole(long iRoleID)
        {
            foreach (Account kAccount in m_kAccountDict.Values)
            {
                if (kAccount.RoleID == iRoleID)
                    return kAccount;
            }
            return null;
        }

        public Role GetRole(long iRoleID)
        {
            m_kRoleDict.TryGetValue(iRoleID, out Role kRole);
            return kRole;
        }

        /// <summary>
        /// A new account gets its role id at once; the role itself is made on its first game login.
        /// </summary>
        public Account AddAccount(string kUserName, string kPassword, ACCOUNT_TYPE kAccountType)
        {
            Account kAccount = new Account
            {
                UserName = kUserName,
                Password = kPassword,
                AccountType = kAccountType,
                RoleID = ++m_iMaxRoleID,
            };
            m_kAccountDict.Add(kUserName, kAccount);
            Save();
            return kAccount;
        }

        public void AddRole(Role kRole)
        {
            m_kRoleDict[kRole.RoleID] = kRole;
            Save();
        }

        public long NewSessionID()
        {
            return m_kRandom.NextInt64(1, long.MaxValue);
        }

        public void Save()
        {
            if (m_kFilePath == null)
                return;

            StoreFile kFile = new StoreFile();
            kFile.Accounts.AddRange(m_kAccountDict.Values);
            foreach (Role kRole in m_kRoleDict.Values)
            {
                if (kRole.DetailedData != null)
                    kRole.Data = Convert.ToBase64String(kRole.DetailedData.ToByteArray());
                kFile.Roles.Add(kRole);
            }
            foreach (DB_FIGHT_RECORD_INFO kRecord in m_kFightRecordDict.Values)
                kFile.FightRecords.Add(Convert.ToBase64String(kRecord.ToByteArray()));
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(m_kFilePath)));
            // Written beside it and moved over it, so that a reader never finds it half written.
            File.WriteAllText(m_kFilePath + ".new", JsonSerializer.Serialize(kFile));
            File.Move(m_kFilePath + ".new", m_kFilePath, true);
        }
    }
}
