/*
 * Builds a fixed in-memory table of fight opponents, keyed by integer ID, and answers lookups
 * against it. The first read of Instance runs the constructor once. The constructor creates 39
 * entries: for each, it packs the opponent's values into an object array, wraps them in a
 * Config_FightNPC_Object, and adds the result to m_kAllObject under its ID. After that, Get reads
 * the same dictionary and returns null for any ID that was never added. Every value comes from
 * literals in the constructor, so changing an opponent means editing its block here.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds the opponent table behind a lazily created static instance. Entries are only added, in the
/// constructor; nothing in this class removes or rebuilds them afterwards.
/// </summary>
public class Config_FightNPC
{
    /// <summary>
    /// Backing field for Instance. It stays null until the first read of Instance, so the work of
    /// building all 39 entries happens on first use rather than when the type loads.
    /// </summary>
    private static Config_FightNPC m_kInstance;
    /// <summary>
    /// Shared access point for the table. Get and m_kAllObject are both reached through the object
    /// this property returns.
    /// </summary>
    public static Config_FightNPC Instance
    {
        // If the constructor throws, for example on a duplicate key, the assignment never
        // completes and m_kInstance stays null. The next read of Instance then runs the
        // constructor again and fails the same way.
        get
        {
            // The ?? operator returns the cached table when it is set. Otherwise the assignment in
            // the parentheses builds the table, stores it and yields it in one expression, so
            // later reads skip construction entirely.
            return m_kInstance ?? (m_kInstance = new Config_FightNPC());
        }
    }

    /// <summary>
    /// Maps each entry's nID to its built object. readonly stops the field from being reassigned,
    /// but since it is public, callers can still add or remove entries in the same dictionary that
    /// Get reads.
    /// </summary>
    public readonly Dictionary<int, Config_FightNPC_Object> m_kAllObject = new Dictionary<int, Config_FightNPC_Object>();

    /// <summary>
    /// Runs every entry block in source order. Dictionary.Add throws ArgumentException when a key
    /// repeats, so a copied block whose nID was not changed stops construction at that block and no
    /// table is produced. Entries are grouped by key band: 100001–100011 first, then the 10000s,
    /// 20000s, 30000s and 40000s bands under the difficulty headings.
    /// </summary>
    public Config_FightNPC()
    {
        #region 初始化数据结构
        {
            // Each entry sits in its own brace block, so the locals nID, szName, kCardList and
            // kPartList can be declared again in every block without name clashes. The same value
            // later serves as both the dictionary key and the first array element.
            int nID = 100001; // 唯一ID

            // Not unique across entries. 1000101, for instance, is reused by keys 100001, 100011,
            // 10003, 20006, 30005, 40004, 40010 and 40011, so only nID identifies an entry.
            int nEnemyMonsterID = 1000101; // 对手怪物ID
            // The name is not a key, and repeats are accepted: key 100011 below uses this same
            // name with a different part list.
            string szName = "无名少侠"; // 名称
            // A null list is placed in the array unchanged. Other entries pass a filled list in
            // the same position, so both shapes reach the Config_FightNPC_Object constructor.
            List<int> kCardList = null; // 贴纸
            // This list mixes small values that rise through it (1, 2, 3, 4) with four-digit
            // values, and four-digit values repeat freely. Later entries keep the same layout of a
            // small leading value followed by a run of four-digit values, so edits should follow
            // the pattern of neighbouring entries.
            List<int> kPartList = new List<int>() // 部位
            {
                1, 1004, 2, 2005, 1001, 3, 1004, 1004, 1004, 1004, 4, 4002, 2002, 4001, 5004, 2005,
            };
            // Values are passed by position in an object array, so nothing in this file checks
            // their count, order or type. The order is: ID, name, enemy monster ID, card ID,
            // layer, AI, direction, an unlabeled value, max rage, max HP, element remainder,
            // previous rage, card list, part list, and a final value that is null in every entry.
            // Shifting one position misaligns every value after it.
            Config_FightNPC_Object kConfig = new Config_FightNPC_Object(new object[]
            {
                nID,
                szName,
                nEnemyMonsterID,
                1001, // 怪物cardID
                1, // 怪物层数
                3001, // 怪物AI
                1, //怪物方向
                1,
                10, //最大怒气
                20, //最大血量
                15, //元素剩余量
                30, //之前怒气
                kCardList,
                kPartList,
                null,
            });
            // The key and the array's first element both come from nID, so they cannot drift
            // apart. Changing one literal changes both.
            m_kAllObject.Add(nID, kConfig);
        }
        {
            // Differs from 100001 by supplying a nine-value card list and a shorter part list, and
            // by using direction 2, AI 3002 and smaller rage and HP values.
            int nID = 100002; // 唯一ID

            // The same enemy monster ID is reused by 100005, 20001, 20007, 30006, 40005 and 40012.
            int nEnemyMonsterID = 1000201; // 对手怪物ID
            string szName = "试炼对手"; // 名称
            // Card lists hold eight or nine values across this table. This one mixes values from
            // several thousand-bands.
            List<int> kCardList = new List<int>() // 贴纸
            {
                1001, 1002, 1003, 4001, 5001, 1006, 6001, 4006, 3001,
            };
            List<int> kPartList = new List<int>() // 部位
            {
                1, 1001, 1003, 1002, 2, 4001, 3001, 3, 5001, 6001,
            };
            // The first two lists sit at the card-list and part-list positions of the array.
            // Swapping these two variables would compile without complaint.
            Config_FightNPC_Object kConfig = new Config_FightNPC_Object(new object[]
            {
                nID,
                szName,
                nEnemyMonsterID,
                1002, // 怪物cardID
                2, // 怪物层数
                3002, // 怪物AI
                2, //怪物方向
                1,
                10, //最大怒气
                10, //最大血量
                10, //元素剩余量
                2, //之前怒气
                kCardList,
                kPartList,
                null,
            });
            // Key 100002 follows 100001 immediately, and 100003–100005 continue the sequence
            // before the jump to 100011.
            m_kAllObject.Add(nID, kConfig);
        }
        {
            // Matches 100004 in rage, HP and element values, and both use the same three-value
            // part list; they differ in enemy monster, card ID, layer and AI.
            int nID = 100003; // 唯一ID

            int nEnemyMonsterID = 1000301; // 对手怪物ID
            string szName = "教程对手2"; // 名称
            List<int> kCardList = null; // 贴纸
            // The shortest part-list shape in the table: one leading small value and two
            // four-digit values. Many later entries repeat this exact list, each as a separate
            // List instance.
            List<int> kPartList = new List<int>() // 部位
            {
                1, 1001, 1001,
            };
            // Direction 2 here, as in every entry except 100001 and 100011, which use 1.
            Config_FightNPC_Object kConfig = new Config_FightNPC_Object(new object[]
            {
                nID,
                szName,
                nEnemyMonsterID,
                1001, // 怪物cardID
                2, // 怪物层数
                3003, // 怪物AI
                2, //怪物方向
                1,
                10, //最大怒气
                10, //最大血量
                10, //元素剩余量
                2, //之前怒气
                kCardList,
                kPartList,
                null,
            });
            // Added after 100002, but insertion order has no effect on lookups by key.
            m_kAllObject.Add(nID, kConfig);
        }
        {
            // Same name pattern as 100003, with the next enemy monster ID, 1000401, and layer 3.
            int nID = 100004; // 唯一ID

            int nEnemyMonsterID = 1000401; // 对手怪物ID
            string szName = "教程对手3"; // 名称
            List<int> kCardList = null; // 贴纸
            List<int> kPartList = new List<int>() // 部位
            {
                1, 1001, 1001,
            };
            // AI 3004 here. AI values across the table fall between 3001 and 3009, and several
            // entries share each value.
            Config_FightNPC_Object kConfig = new Config_FightNPC_Object(new object[]
            {
                nID,
                szName,
                nEnemyMonsterID,
                1002, // 怪物cardID
                3, // 怪物层数
                3004, // 怪物AI
                2, //怪物方向
                1,
                10, //最大怒气
                10, //最大血量
                10, //元素剩余量
                2, //之前怒气
                kCardList,
                kPartList,
                null,
            });
            // A new key, so this Add succeeds. Copying this block for a new opponent requires
            // changing the 100004 in nID.
            m_kAllObject.Add(nID, kConfig);
        }
        {
            // Reuses the enemy monster ID of 100002 but carries a different card list.
            int nID = 100005; // 唯一ID

            int nEnemyMonsterID = 1000201; // 对手怪物ID
            string szName = "教程对手"; // 名称
            // This exact card list also appears in 20001, 20002, 20003 and 30001. Each is a
            // separate List object, so editing one entry's list changes no other entry.
            List<int> kCardList = new List<int>() // 贴纸
            {
                1001, 1002, 1003, 1004, 1005, 1006, 5001, 4006, 5005,
            };
            List<int> kPartList = new List<int>() // 部位
            {
                1, 1001, 1001,
            };
            // Same card ID, AI, direction and stats as 100002, so the two entries differ only in
            // name, card list, part list and layer.
            Config_FightNPC_Object kConfig = new Config_FightNPC_Object(new object[]
            {
                nID,
                szName,
                nEnemyMonsterID,
                1002, // 怪物cardID
                2, // 怪物层数
                3002, // 怪物AI
                2, //怪物方向
                1,
                10, //最大怒气
                10, //最大血量
                10, //元素剩余量
                2, //之前怒气
                kCardList,
                kPartList,
                null,
            });
            // Last of the consecutive 100001–100005 keys; the next block jumps to 100011.
            m_kAllObject.Add(nID, kConfig);
        }
        {
            // Shares its name, enemy monster, card ID, layer, AI and stats with 100001. Only the
            // part list differs, and these two are the only entries with direction 1.
            int nID = 100011; // 唯一ID

            int nEnemyMonsterID = 1000101; // 对手怪物ID
            string szName = "无名少侠"; // 名称
            List<int> kCardList = null; // 贴纸
            // Groups are led by 1, 2, 3 and 4. Four-digit values may repeat inside a group, as
            // 1002 and 1004 do here.
            List<int> kPartList = new List<int>() // 部位
            {
                1, 1002, 1004, 2, 1002, 1002, 1004, 1004, 3, 1001, 1003, 1005, 1006, 4, 4002, 2002, 4001, 5004, 2005,
            };
            // Max HP 20, element remainder 15 and previous rage 30 match 100001 and exceed the
            // values of every other entry.
            Config_FightNPC_Object kConfig = new Config_FightNPC_Object(new object[]
            {
                nID,
                szName,
                nEnemyMonsterID,
                1001, // 怪物cardID
                1, // 怪物层数
                3001, // 怪物AI
                1, //怪物方向
                1,
                10, //最大怒气
                20, //最大血量
                15, //元素剩余量
                30, //之前怒气
                kCardList,
                kPartList,
                null,
            });
            // Last entry in the 100000s range. The labelled difficulty bands follow, with
            // five-digit keys.
            m_kAllObject.Add(nID, kConfig);
        }

        //简单难度
        {
            // First key of the 10000s band. These keys are numerically lower than the 100000s
            // entries above, but lookups use exact keys, so that ordering does not matter.
            int nID = 10001; // 唯一ID

            int nEnemyMonsterID = 1000501; // 对手怪物ID
            string szName = "简单电脑1"; // 名称
            List<int> kCardList = null; // 贴纸
            List<int> kPartList = new List<int>() // 部位
            {
                1, 1001, 1001,
            };
            // From here on, max HP is 5, element remainder 2 and previous rage 4 in every entry.
            // Max rage is 7 until 40011, where higher values begin.
            Config_FightNPC_Object kConfig = new Config_FightNPC_Object(new object[]
            {
                nID,
                szName,
                nEnemyMonsterID,
                1001, // 怪物cardID
                4, // 怪物层数
                3005, // 怪物AI
                2, //怪物方向
                1,
                7, //最大怒气
                5, //最大血量
                2, //元素剩余量
                4, //之前怒气
                kCardList,
                kPartList,
                null,
            });
            // Key 10001 is added; the band continues with 10002 and 10003.
            m_kAllObject.Add(nID, kConfig);
        }
        {
            // Has no list locals. The blocks without lists write null directly into the array
            // instead.
            int nID = 10002; // 唯一ID

            int nEnemyMonsterID = 1000601; // 对手怪物ID
            string szName = "简单电脑2"; // 名称
            // The two list positions are given null literally, which places the same null values
            // in the array as null locals would.
            Config_FightNPC_Object kConfig = new Config_FightNPC_Object(new object[]
            {
                nID,
                szName,
                nEnemyMonsterID,
                1002, // 怪物cardID
                4, // 怪物层数
                3006, // 怪物AI
                2, //怪物方向
                2,
                7, //最大怒气
                5, //最大血量
                2, //元素剩余量
                4, //之前怒气
                null,
                null,
                null,
            });
            // Adds 10002. The unlabeled value after direction is 2 here and 3 in the next entry;
            // across the table it ranges from 1 to 5.
            m_kAllObject.Add(nID, kConfig);
        }
        {
            // Reuses enemy monster 1000101 with layer 5 and AI 3007.
            int nID = 10003; // 唯一ID

            int nEnemyMonsterID = 1000101; // 对手怪物ID
            string szName = "简单电脑3"; // 名称
            // Card list, part list and the last position are all null, the same shape as 10002.
            Config_FightNPC_Object kConfig = new Config_FightNPC_Object(new object[]
            {
                nID,
                szName,
                nEnemyMonsterID,
                1001, // 怪物cardID
                5, // 怪物层数
                3007, // 怪物AI
                2, //怪物方向
                3,
                7, //最大怒气
                5, //最大血量
                2, //元素剩余量
                4, //之前怒气
                null,
                null,
                null,
            });
            // Last entry of the 10000s band; 10004 and beyond are not defined, so Get returns null
            // for them.
            m_kAllObject.Add(nID, kConfig);
        }

        //一般难度
        {
            // First entry of the 20000s band, keys 20001 to 20007.
            int nID = 20001; // 唯一ID

            int nEnemyMonsterID = 1000201; // 对手怪物ID
            string szName = "一般电脑1"; // 名称
            // Identical to the card list in 100005.
            List<int> kCardList = new List<int>() // 贴纸
            {
                1001, 1002, 1003, 1004, 1005, 1006, 5001, 4006, 5005,
            };
            List<int> kPartList = new List<int>() // 部位
            {
                1, 1001, 1001,
            };
            // Layer 6 is the highest layer value in the table; it also appears in 20002, 40003 and
            // 40004.
            Config_FightNPC_Object kConfig = new Config_FightNPC_Object(new object[]
            {
                nID,
                szName,
                nEnemyMonsterID,
                1002, // 怪物cardID
                6, // 怪物层数
                3008, // 怪物AI
                2, //怪物方向
                2,
                7, //最大怒气
                5, //最大血量
                2, //元素剩余量
                4, //之前怒气
                kCardList,
                kPartList,
                null,
            });
            // Adds 20001; the block below adds 20002.
            m_kAllObject.Add(nID, kConfig);
        }
        {
            // Same lists as 20001, with a different enemy monster, card ID, AI and unlabeled
            // value.
            int nID = 20002; // 唯一ID

            int nEnemyMonsterID = 1000301; // 对手怪物ID
            string szName = "一般电脑2"; // 名称
            List<int> kCardList = new List<int>() // 贴纸
            {
                1001, 1002, 1003, 1004, 1005, 1006, 5001, 4006, 5005,
            };
            List<int> kPartList = new List<int>() // 部位
            {
                1, 1001, 1001,
            };
            // Uses card ID 1001. The card ID is 1001 or 1002 in every entry.
            Config_FightNPC_Object kConfig = new Config_FightNPC_Object(new object[]
            {
                nID,
                szName,
                nEnemyMonsterID,
                1001, // 怪物cardID
                6, // 怪物层数
                3009, // 怪物AI
                2, //怪物方向
                3,
                7, //最大怒气
                5, //最大血量
                2, //元素剩余量
                4, //之前怒气
                kCardList,
                kPartList,
                null,
            });
            // Adds 20002.
            m_kAllObject.Add(nID, kConfig);
        }
        {
            // Same card list and part list as 20001 and 20002.
            int nID = 20003; // 唯一ID

            int nEnemyMonsterID = 1000401; // 对手怪物ID
            string szName = "一般电脑3"; // 名称
            List<int> kCardList = new List<int>() // 贴纸
            {
                1001, 1002, 1003, 1004, 1005, 1006, 5001, 4006, 5005,
            };
            List<int> kPartList = new List<int>() // 部位
            {
                1, 1001, 1001,
            };
            // Layer 1 with AI 3003; the pairing of layer and AI is not fixed, as other entries
            // pair AI 3003 with layers 2, 1 and 2.
            Config_FightNPC_Object kConfig = new Config_FightNPC_Object(new object[]
            {
                nID,
                szName,
                nEnemyMonsterID,
                1002, // 怪物cardID
                1, // 怪物层数
                3003, // 怪物AI
                2, //怪物方向
                2,
                7, //最大怒气
                5, //最大血量
                2, //元素剩余量
                4, //之前怒气
                kCardList,
                kPartList,
                null,
            });
            // Adds 20003.
            m_kAllObject.Add(nID, kConfig);
        }
        {
            // Uses a card list drawn mainly from the 3000s values rather than the 1000s values
            // used in 20001–20003.
            int nID = 20004; // 唯一ID

            int nEnemyMonsterID = 1000501; // 对手怪物ID
            string szName = "一般电脑4"; // 名称
            // Eight values. 30003 repeats this exact list.
            List<int> kCardList = new List<int>() // 贴纸
            {
                3001, 3002, 3003, 3004, 3005, 3006, 2006, 5003,
            };
            // Its four-digit values, 3001, match the first value of this entry's card list, just
            // as 1001 does in the entries with 1000s card lists.
            List<int> kPartList = new List<int>() // 部位
            {
                1, 3001, 3001,
            };
            // Ints are boxed into the object array, so a literal such as 7 stays an int element;
            // writing 7.0 or "7" would also compile.
            Config_FightNPC_Object kConfig = new Config_FightNPC_Object(new object[]
            {
                nID,
                szName,
                nEnemyMonsterID,
                1001, // 怪物cardID
                1, // 怪物层数
                3004, // 怪物AI
                2, //怪物方向
                1,
                7, //最大怒气
                5, //最大血量
                2, //元素剩余量
                4, //之前怒气
                kCardList,
                kPartList,
                null,
            });
            // Adds 20004.
            m_kAllObject.Add(nID, kConfig);
        }
        {
            // No lists, like 10002 and 10003.
            int nID = 20005; // 唯一ID

            int nEnemyMonsterID = 1000601; // 对手怪物ID
            string szName = "一般电脑5"; // 名称
            // Unlabeled value 3 here. The next two entries use 4 and 5.
            Config_FightNPC_Object kConfig = new Config_FightNPC_Object(new object[]
            {
                nID,
                szName,
                nEnemyMonsterID,
                1002, // 怪物cardID
                2, // 怪物层数
                3005, // 怪物AI
                2, //怪物方向
                3,
                7, //最大怒气
                5, //最大血量
                2, //元素剩余量
                4, //之前怒气
                null,
                null,
                null,
            });
            // Adds 20005.
            m_kAllObject.Add(nID, kConfig);
        }
        {
            // List positions are null, and layer is 3 with AI 3008.
            int nID = 20006; // 唯一ID

            int nEnemyMonsterID = 1000101; // 对手怪物ID
            string szName = "一般电脑6"; // 名称
            // Unlabeled value 4 paired with direction 2, as in all entries from 100002 on.
            Config_FightNPC_Object kConfig = new Config_FightNPC_Object(new object[]
            {
                nID,
                szName,
                nEnemyMonsterID,
                1001, // 怪物cardID
                3, // 怪物层数
                3008, // 怪物AI
                2, //怪物方向
                4,
                7, //最大怒气
                5, //最大血量
                2, //元素剩余量
                4, //之前怒气
                null,
                null,
                null,
            });
            // Adds 20006.
            m_kAllObject.Add(nID, kConfig);
        }
        {
            // Last entry of the 20000s band.
            int nID = 20007; // 唯一ID

            int nEnemyMonsterID = 1000201; // 对手怪物ID
            string szName = "一般电脑7"; // 名称
            // Unlabeled value 5, the highest used in the table.
            Config_FightNPC_Object kConfig = new Config_FightNPC_Object(new object[]
            {
                nID,
                szName,
                nEnemyMonsterID,
                1002, // 怪物cardID
                4, // 怪物层数
                3009, // 怪物AI
                2, //怪物方向
                5,
                7, //最大怒气
                5, //最大血量
                2, //元素剩余量
                4, //之前怒气
                null,
                null,
                null,
            });
            // Adds 20007; no key between 20008 and 30000 exists.
            m_kAllObject.Add(nID, kConfig);
        }

        //困难难度
        {
            // First entry of the 30000s band, keys 30001 to 30007.
            int nID = 30001; // 唯一ID

            int nEnemyMonsterID = 1000301; // 对手怪物ID
            string szName = "困难电脑1"; // 名称
            // Same nine-value list as 20001.
            List<int> kCardList = new List<int>() // 贴纸
            {
                1001, 1002, 1003, 1004, 1005, 1006, 5001, 4006, 5005,
            };
            // The same three-value part list as 20001.
            List<int> kPartList = new List<int>() // 部位
            {
                1, 1001, 1001,
            };
            // Layer 5 with AI 3006; stats stay at 7, 5, 2 and 4.
            Config_FightNPC_Object kConfig = new Config_FightNPC_Object(new object[]
            {
                nID,
                szName,
                nEnemyMonsterID,
                1001, // 怪物cardID
                5, // 怪物层数
                3006, // 怪物AI
                2, //怪物方向
                2,
                7, //最大怒气
                5, //最大血量
                2, //元素剩余量
                4, //之前怒气
                kCardList,
                kPartList,
                null,
            });
            // Adds 30001.
            m_kAllObject.Add(nID, kConfig);
        }
        {
            // The card list swaps the last three values of 30001's list for 4004, 4005 and 4006.
            int nID = 30002; // 唯一ID

            int nEnemyMonsterID = 1000401; // 对手怪物ID
            string szName = "困难电脑2"; // 名称
            // 40002 reuses this exact card list.
            List<int> kCardList = new List<int>() // 贴纸
            {
                1001, 1002, 1003, 1004, 1005, 1006, 4004, 4005, 4006,
            };
            // The part list is unchanged from the short three-value shape.
            List<int> kPartList = new List<int>() // 部位
            {
                1, 1001, 1001,
            };
            // AI 3007 with unlabeled value 3.
            Config_FightNPC_Object kConfig = new Config_FightNPC_Object(new object[]
            {
                nID,
                szName,
                nEnemyMonsterID,
                1002, // 怪物cardID
                5, // 怪物层数
                3007, // 怪物AI
                2, //怪物方向
                3,
                7, //最大怒气
                5, //最大血量
                2, //元素剩余量
                4, //之前怒气
                kCardList,
                kPartList,
                null,
            });
            // Adds 30002.
            m_kAllObject.Add(nID, kConfig);
        }
        {
            // Card list and part list are the same as 20004's, with different card ID, layer and
            // AI values only in part.
            int nID = 30003; // 唯一ID

            int nEnemyMonsterID = 1000501; // 对手怪物ID
            string szName = "困难电脑3"; // 名称
            // Built as a new List even though 20004 has identical contents, so the two entries
            // never share one object.
            List<int> kCardList = new List<int>() // 贴纸
            {
                3001, 3002, 3003, 3004, 3005, 3006, 2006, 5003,
            };
            // Three values again; only the four-digit value differs from the 1001 form.
            List<int> kPartList = new List<int>() // 部位
            {
                1, 3001, 3001,
            };
            // AI 3001 also appears in 100001 and 100011.
            Config_FightNPC_Object kConfig = new Config_FightNPC_Object(new object[]
            {
                nID,
                szName,
                nEnemyMonsterID,
                1001, // 怪物cardID
                1, // 怪物层数
                3001, // 怪物AI
                2, //怪物方向
                1,
                7, //最大怒气
                5, //最大血量
                2, //元素剩余量
                4, //之前怒气
                kCardList,
                kPartList,
                null,
            });
            // Adds 30003.
            m_kAllObject.Add(nID, kConfig);
        }
        {
            // The first difficulty entry with a multi-group part list.
            int nID = 30004; // 唯一ID

            int nEnemyMonsterID = 1000601; // 对手怪物ID
            string szName = "困难电脑4"; // 名称
            // Eight values, leading with 2006 rather than in ascending order, so card lists are
            // not required to be sorted.
            List<int> kCardList = new List<int>() // 贴纸
            {
                2006, 2001, 2003, 2002, 2004, 2005, 5004, 3004,
            };
            // Four groups, led by 1, 3, 8 and 15. The leading values rise but not by a fixed step,
            // and each group after the first carries five four-digit values. 40003 reuses the
            // first two groups of this list.
            List<int> kPartList = new List<int>() // 部位
            {
                1, 2005, 2005,
                3, 2005, 2005, 2005, 2003, 2003,
                8, 2004, 2004, 2004, 2002, 2002,
                15, 2001, 2001, 2001, 2004, 2004,
            };
            // Layer 2 with AI 3002, the same AI as 100002 and 100005.
            Config_FightNPC_Object kConfig = new Config_FightNPC_Object(new object[]
            {
                nID,
                szName,
                nEnemyMonsterID,
                1002, // 怪物cardID
                2, // 怪物层数
                3002, // 怪物AI
                2, //怪物方向
                3,
                7, //最大怒气
                5, //最大血量
                2, //元素剩余量
                4, //之前怒气
                kCardList,
                kPartList,
                null,
            });
            // Adds 30004.
            m_kAllObject.Add(nID, kConfig);
        }
        {
            // Uses a 3000s card list that includes 4004, 5002 and 4001. 40001 repeats this list.
            int nID = 30005; // 唯一ID

            int nEnemyMonsterID = 1000101; // 对手怪物ID
            string szName = "困难电脑5"; // 名称
            // Nine values.
            List<int> kCardList = new List<int>() // 贴纸
            {
                3001, 3002, 3003, 3004, 3005, 3006, 4004, 5002, 4001,
            };
            // The three-value shape with 3001.
            List<int> kPartList = new List<int>() // 部位
            {
                1, 3001, 3001,
            };
            // Layer 2 with AI 3003.
            Config_FightNPC_Object kConfig = new Config_FightNPC_Object(new object[]
            {
                nID,
                szName,
                nEnemyMonsterID,
                1001, // 怪物cardID
                2, // 怪物层数
                3003, // 怪物AI
                2, //怪物方向
                1,
                7, //最大怒气
                5, //最大血量
                2, //元素剩余量
                4, //之前怒气
                kCardList,
                kPartList,
                null,
            });
            // Adds 30005.
            m_kAllObject.Add(nID, kConfig);
        }
        {
            // No lists, like 20005 through 20007.
            int nID = 30006; // 唯一ID

            int nEnemyMonsterID = 1000201; // 对手怪物ID
            string szName = "困难电脑6"; // 名称
            // All three trailing positions are null.
            Config_FightNPC_Object kConfig = new Config_FightNPC_Object(new object[]
            {
                nID,
                szName,
                nEnemyMonsterID,
                1002, // 怪物cardID
                3, // 怪物层数
                3004, // 怪物AI
                2, //怪物方向
                1,
                7, //最大怒气
                5, //最大血量
                2, //元素剩余量
                4, //之前怒气
                null,
                null,
                null,
            });
            // Adds 30006.
            m_kAllObject.Add(nID, kConfig);
        }
        {
            // Last entry of the 30000s band.
            int nID = 30007; // 唯一ID

            int nEnemyMonsterID = 1000301; // 对手怪物ID
            string szName = "困难电脑7"; // 名称
            // AI 3005 with layer 4 and unlabeled value 2.
            Config_FightNPC_Object kConfig = new Config_FightNPC_Object(new object[]
            {
                nID,
                szName,
                nEnemyMonsterID,
                1001, // 怪物cardID
                4, // 怪物层数
                3005, // 怪物AI
                2, //怪物方向
                2,
                7, //最大怒气
                5, //最大血量
                2, //元素剩余量
                4, //之前怒气
                null,
                null,
                null,
            });
            // Adds 30007; the band ends here.
            m_kAllObject.Add(nID, kConfig);
        }

        //极难难度
        {
            // First of the sixteen 40000s keys, 40001 to 40016. Names run 极难电脑1 to 10 for
            // 40001–40010, then 40011 and 40012 have their own names, and 极难电脑11 to 14 belong to
            // keys 40013 to 40016. A name's number therefore does not track the key's last digits.
            int nID = 40001; // 唯一ID

            int nEnemyMonsterID = 1000401; // 对手怪物ID
            string szName = "极难电脑1"; // 名称
            // Same list as 30005.
            List<int> kCardList = new List<int>() // 贴纸
            {
                3001, 3002, 3003, 3004, 3005, 3006, 4004, 5002, 4001,
            };
            // Three groups, led by 1, 3 and 5. The first group has two four-digit values and the
            // later groups have five.
            List<int> kPartList = new List<int>() // 部位
            {
                1, 3001, 3001,
                3, 3002, 3002, 3002, 3003, 3003,
                5, 3004, 3004, 3004, 3003, 3003,
            };
            // Layer 4 with AI 3006.
            Config_FightNPC_Object kConfig = new Config_FightNPC_Object(new object[]
            {
                nID,
                szName,
                nEnemyMonsterID,
                1002, // 怪物cardID
                4, // 怪物层数
                3006, // 怪物AI
                2, //怪物方向
                3,
                7, //最大怒气
                5, //最大血量
                2, //元素剩余量
                4, //之前怒气
                kCardList,
                kPartList,
                null,
            });
            // Adds 40001.
            m_kAllObject.Add(nID, kConfig);
        }
        {
            // Same card list as 30002.
            int nID = 40002; // 唯一ID

            int nEnemyMonsterID = 1000501; // 对手怪物ID
            string szName = "极难电脑2"; // 名称
            // Nine values ending in 4004, 4005 and 4006.
            List<int> kCardList = new List<int>() // 贴纸
            {
                1001, 1002, 1003, 1004, 1005, 1006, 4004, 4005, 4006,
            };
            // Same 1–3–5 group layout as 40001, using 1000s values throughout.
            List<int> kPartList = new List<int>() // 部位
            {
                1, 1001, 1001,
                3, 1002, 1002, 1002, 1001, 1001,
                5, 1003, 1003, 1003, 1001, 1001,
            };
            // Unlabeled value 4.
            Config_FightNPC_Object kConfig = new Config_FightNPC_Object(new object[]
            {
                nID,
                szName,
                nEnemyMonsterID,
                1001, // 怪物cardID
                5, // 怪物层数
                3007, // 怪物AI
                2, //怪物方向
                4,
                7, //最大怒气
                5, //最大血量
                2, //元素剩余量
                4, //之前怒气
                kCardList,
                kPartList,
                null,
            });
            // Adds 40002.
            m_kAllObject.Add(nID, kConfig);
        }
        {
            // Same card list as 30004.
            int nID = 40003; // 唯一ID

            int nEnemyMonsterID = 1000601; // 对手怪物ID
            string szName = "极难电脑3"; // 名称
            // Eight values; a List has no fixed size, so entries may differ in length.
            List<int> kCardList = new List<int>() // 贴纸
            {
                2006, 2001, 2003, 2002, 2004, 2005, 5004, 3004,
            };
            // The first two groups match 30004's list. The third group differs and is led by 5
            // rather than 8, and the 15 group is absent.
            List<int> kPartList = new List<int>() // 部位
            {
                1, 2005, 2005,
                3, 2005, 2005, 2005, 2003, 2003,
                5, 2002, 2002, 2002, 2003, 2003,
            };
            // Layer 6 with AI 3008 and unlabeled value 5.
            Config_FightNPC_Object kConfig = new Config_FightNPC_Object(new object[]
            {
                nID,
                szName,
                nEnemyMonsterID,
                1002, // 怪物cardID
                6, // 怪物层数
                3008, // 怪物AI
                2, //怪物方向
                5,
                7, //最大怒气
                5, //最大血量
                2, //元素剩余量
                4, //之前怒气
                kCardList,
                kPartList,
                null,
            });
            // Adds 40003.
            m_kAllObject.Add(nID, kConfig);
        }
        {
            // A card list led by the 4000s values.
            int nID = 40004; // 唯一ID

            int nEnemyMonsterID = 1000101; // 对手怪物ID
            string szName = "极难电脑4"; // 名称
            // Includes 1005, 3005 and 3004 after the six 4000s values.
            List<int> kCardList = new List<int>() // 贴纸
            {
                4001, 4002, 4003, 4004, 4005, 4006, 1005, 3005, 3004,
            };
            // Same 1–3–5 group layout, filled with 4000s values.
            List<int> kPartList = new List<int>() // 部位
            {
                1, 4001, 4001,
                3, 4002, 4002, 4002, 4003, 4003,
                5, 4005, 4005, 4005, 4003, 4003,
            };
            // AI 3009 with layer 6.
            Config_FightNPC_Object kConfig = new Config_FightNPC_Object(new object[]
            {
                nID,
                szName,
                nEnemyMonsterID,
                1001, // 怪物cardID
                6, // 怪物层数
                3009, // 怪物AI
                2, //怪物方向
                1,
                7, //最大怒气
                5, //最大血量
                2, //元素剩余量
                4, //之前怒气
                kCardList,
                kPartList,
                null,
            });
            // Adds 40004.
            m_kAllObject.Add(nID, kConfig);
        }
        {
            // Card list led by 5001 to 5006.
            int nID = 40005; // 唯一ID

            int nEnemyMonsterID = 1000201; // 对手怪物ID
            string szName = "极难电脑5"; // 名称
            // Ends with 2001, 2002 and 2006.
            List<int> kCardList = new List<int>() // 贴纸
            {
                5001, 5002, 5003, 5004, 5005, 5006, 2001, 2002, 2006,
            };
            // Three groups using only 5000s values.
            List<int> kPartList = new List<int>() // 部位
            {
                1, 5001, 5001,
                3, 5002, 5002, 5002, 5003, 5003,
                5, 5004, 5004, 5004, 5002, 5002,
            };
            // Layer 1 with AI 3003.
            Config_FightNPC_Object kConfig = new Config_FightNPC_Object(new object[]
            {
                nID,
                szName,
                nEnemyMonsterID,
                1002, // 怪物cardID
                1, // 怪物层数
                3003, // 怪物AI
                2, //怪物方向
                2,
                7, //最大怒气
                5, //最大血量
                2, //元素剩余量
                4, //之前怒气
                kCardList,
                kPartList,
                null,
            });
            // Adds 40005.
            m_kAllObject.Add(nID, kConfig);
        }
        {
            // The card list mixes 1000s, 3000s, 4000s and 5000s values.
            int nID = 40006; // 唯一ID

            int nEnemyMonsterID = 1000301; // 对手怪物ID
            string szName = "极难电脑6"; // 名称
            // Nine values, not sorted.
            List<int> kCardList = new List<int>() // 贴纸
            {
                1003, 4004, 3004, 3003, 3001, 3005, 5002, 5004, 4005,
            };
            // The part list draws on 3001, 4004 and 3005, all of which are in this entry's card
            // list.
            List<int> kPartList = new List<int>() // 部位
            {
                1, 3001, 3001,
                3, 3001, 3001, 3001, 4004, 4004,
                5, 3005, 3005, 3005, 4004, 4004,
            };
            // Layer 1 with AI 3004.
            Config_FightNPC_Object kConfig = new Config_FightNPC_Object(new object[]
            {
                nID,
                szName,
                nEnemyMonsterID,
                1001, // 怪物cardID
                1, // 怪物层数
                3004, // 怪物AI
                2, //怪物方向
                3,
                7, //最大怒气
                5, //最大血量
                2, //元素剩余量
                4, //之前怒气
                kCardList,
                kPartList,
                null,
            });
            // Adds 40006.
            m_kAllObject.Add(nID, kConfig);
        }
        {
            // Four groups, led by 1, 5, 7 and 9; the first group has two four-digit values.
            int nID = 40007; // 唯一ID

            int nEnemyMonsterID = 1000401; // 对手怪物ID
            string szName = "极难电脑7"; // 名称
            // Nine values mixing 1000s, 2000s, 3000s and 4000s.
            List<int> kCardList = new List<int>() // 贴纸
            {
                2001, 2003, 2002, 2004, 1004, 1002, 3004, 4005, 4002,
            };
            // The 5 group follows the 1 group directly, so leading values can skip by more than
            // two.
            List<int> kPartList = new List<int>() // 部位
            {
                1, 2005, 1004,
                5, 1004, 1004, 1004, 2005, 2005,
                7, 2002, 2002, 2002, 2003, 2003,
                9, 2003, 2003, 2004, 2004, 2004,
            };
            // AI 3005 with unlabeled value 4.
            Config_FightNPC_Object kConfig = new Config_FightNPC_Object(new object[]
            {
                nID,
                szName,
                nEnemyMonsterID,
                1002, // 怪物cardID
                2, // 怪物层数
                3005, // 怪物AI
                2, //怪物方向
                4,
                7, //最大怒气
                5, //最大血量
                2, //元素剩余量
                4, //之前怒气
                kCardList,
                kPartList,
                null,
            });
            // Adds 40007.
            m_kAllObject.Add(nID, kConfig);
        }
        {
            // The card list contains 1001 twice. A List accepts duplicates, so both copies are
            // stored.
            int nID = 40008; // 唯一ID

            int nEnemyMonsterID = 1000501; // 对手怪物ID
            string szName = "极难电脑8"; // 名称
            // Nine values, including the repeated 1001.
            List<int> kCardList = new List<int>() // 贴纸
            {
                5001, 5005, 5004, 1002, 5003, 5002, 1001, 1005, 1001,
            };
            // Six groups, led by 1, 3, 5, 7, 9 and 11. The first two groups have three four-digit
            // values and the rest have five, so group length is not fixed even within one list.
            List<int> kPartList = new List<int>() // 部位
            {
                1, 5001, 5001, 5001,
                3, 5001, 5001, 5001,
                5, 5001, 5001, 5001, 5002, 5002,
                7, 5001, 1002, 1002, 5002, 5002,
                9, 5004, 5004, 5003, 5003, 5003,
                11, 5004, 5004, 5003, 5003, 5003,
            };
            // Layer 3 with AI 3008.
            Config_FightNPC_Object kConfig = new Config_FightNPC_Object(new object[]
            {
                nID,
                szName,
                nEnemyMonsterID,
                1001, // 怪物cardID
                3, // 怪物层数
                3008, // 怪物AI
                2, //怪物方向
                5,
                7, //最大怒气
                5, //最大血量
                2, //元素剩余量
                4, //之前怒气
                kCardList,
                kPartList,
                null,
            });
            // Adds 40008.
            m_kAllObject.Add(nID, kConfig);
        }
        {
            // Same six-group layout as 40008, with different values.
            int nID = 40009; // 唯一ID

            int nEnemyMonsterID = 1000601; // 对手怪物ID
            string szName = "极难电脑9"; // 名称
            // Nine values led by 5001.
            List<int> kCardList = new List<int>() // 贴纸
            {
                5001, 1001, 1002, 1004, 1006, 4001, 5003, 5006, 4003,
            };
            // Each group carries three or five four-digit values, matching the lengths in 40008.
            List<int> kPartList = new List<int>() // 部位
            {
                1, 5001, 5001, 1001,
                3, 5001, 5001, 5001,
                5, 5001, 5001, 1001, 1002, 1002,
                7, 4001, 4001, 1002, 1002, 1002,
                9, 5003, 5003, 4003, 4003, 4003,
                11, 5003, 5003, 4003, 4003, 4003,
            };
            // Layer 4, AI 3009 and unlabeled value 1.
            Config_FightNPC_Object kConfig = new Config_FightNPC_Object(new object[]
            {
                nID,
                szName,
                nEnemyMonsterID,
                1002, // 怪物cardID
                4, // 怪物层数
                3009, // 怪物AI
                2, //怪物方向
                1,
                7, //最大怒气
                5, //最大血量
                2, //元素剩余量
                4, //之前怒气
                kCardList,
                kPartList,
                null,
            });
            // Adds 40009.
            m_kAllObject.Add(nID, kConfig);
        }
        {
            // Reuses enemy monster 1000101 and shares the six-group layout with 40008 and 40009.
            int nID = 40010; // 唯一ID

            int nEnemyMonsterID = 1000101; // 对手怪物ID
            string szName = "极难电脑10"; // 名称
            // Nine values drawn from five thousand-bands.
            List<int> kCardList = new List<int>() // 贴纸
            {
                5001, 2004, 1002, 3005, 3002, 2003, 5002, 1001, 5006,
            };
            // Its first three groups match 40009's; from the 7 group on, the values differ.
            List<int> kPartList = new List<int>() // 部位
            {
                1, 5001, 5001, 1001,
                3, 5001, 5001, 5001,
                5, 5001, 5001, 1001, 1002, 1002,
                7, 2003, 2003, 2003, 5002, 5002,
                9, 2003, 2003, 2003, 3002, 3002,
                11, 5006, 2004, 2004, 2004, 3005,
            };
            // Layer 5 with AI 3006.
            Config_FightNPC_Object kConfig = new Config_FightNPC_Object(new object[]
            {
                nID,
                szName,
                nEnemyMonsterID,
                1001, // 怪物cardID
                5, // 怪物层数
                3006, // 怪物AI
                2, //怪物方向
                2,
                7, //最大怒气
                5, //最大血量
                2, //元素剩余量
                4, //之前怒气
                kCardList,
                kPartList,
                null,
            });
            // Adds 40010.
            m_kAllObject.Add(nID, kConfig);
        }
        {
            // First entry with a personal name instead of a numbered one; the key stays in the
            // 40000s band.
            int nID = 40011; // 唯一ID

            int nEnemyMonsterID = 1000101; // 对手怪物ID
            string szName = "昊天君"; // 名称
            // Contains 1002 twice; both copies are kept.
            List<int> kCardList = new List<int>() // 贴纸
            {
                1005, 5004, 4005, 1002, 1002, 3005, 2005, 5002, 3001,
            };
            // Six groups. The 1 group has three four-digit values and the 3 group has four, so
            // group sizes vary here too.
            List<int> kPartList = new List<int>() // 部位
            {
                1, 3001, 3001, 2005,
                3, 3001, 3001, 5002, 5002,
                5, 5002, 5002, 5002, 2005, 2005,
                7, 5002, 5002, 5002, 1002, 1002,
                9, 5004, 5004, 5004, 3001, 2005,
                11, 5004, 4004, 4005, 3005, 3005,
            };
            // Max rage 8, the first entry above 7 in the difficulty bands; 40012 to 40014 also use
            // 8.
            Config_FightNPC_Object kConfig = new Config_FightNPC_Object(new object[]
            {
                nID,
                szName,
                nEnemyMonsterID,
                1002, // 怪物cardID
                5, // 怪物层数
                3007, // 怪物AI
                2, //怪物方向
                3,
                8, //最大怒气
                5, //最大血量
                2, //元素剩余量
                4, //之前怒气
                kCardList,
                kPartList,
                null,
            });
            // Adds 40011.
            m_kAllObject.Add(nID, kConfig);
        }
        {
            // Named entry using enemy monster 1000201.
            int nID = 40012; // 唯一ID

            int nEnemyMonsterID = 1000201; // 对手怪物ID
            string szName = "极难少林"; // 名称
            // Eight values, including 6001 and 6002, which are rare in the other card lists.
            List<int> kCardList = new List<int>() // 贴纸
            {
                3001, 3002, 3003, 3004, 3005, 3006, 6001, 6002,
            };
            // Seven groups, led by odd values from 1 to 13.
            List<int> kPartList = new List<int>() // 部位
            {
                1, 3001, 3001, 6001,
                3, 3001, 3001, 6001, 6002,
                5, 6002, 6001, 3001, 6001, 6002,
                7, 6002, 6002, 3002, 3002, 3003,
                9, 3004, 3004, 3004, 3004, 3004,
                11, 3004, 3003, 3004, 3002, 3002,
                13, 3001, 3002, 6002, 3005, 3006,
            };
            // Layer 2 with AI 3008 and max rage 8.
            Config_FightNPC_Object kConfig = new Config_FightNPC_Object(new object[]
            {
                nID,
                szName,
                nEnemyMonsterID,
                1001, // 怪物cardID
                2, // 怪物层数
                3008, // 怪物AI
                2, //怪物方向
                4,
                8, //最大怒气
                5, //最大血量
                2, //元素剩余量
                4, //之前怒气
                kCardList,
                kPartList,
                null,
            });
            // Adds 40012.
            m_kAllObject.Add(nID, kConfig);
        }
        {
            // Named 极难电脑11 although its key ends in 13.
            int nID = 40013; // 唯一ID

            int nEnemyMonsterID = 1000301; // 对手怪物ID
            string szName = "极难电脑11"; // 名称
            // Nine values across the 1000s to 4000s.
            List<int> kCardList = new List<int>() // 贴纸
            {
                3001, 4001, 4002, 1004, 2005, 3004, 1005, 2004, 2001,
            };
            // Seven groups led by 1, 2, 3, 4, 6, 8 and 13, holding three to five four-digit values
            // each. This is the least regular layout in the table.
            List<int> kPartList = new List<int>() // 部位
            {
                1, 3001, 4001, 3001,
                2, 3001, 4001, 4002,
                3, 1004, 1004, 2005, 4001,
                4, 3001, 3001, 3001, 4001, 4001,
                6, 1005, 2004, 3004,
                8, 2005, 3004, 2004,
                13, 2001, 2004, 2001,
            };
            // Layer 3 with AI 3009.
            Config_FightNPC_Object kConfig = new Config_FightNPC_Object(new object[]
            {
                nID,
                szName,
                nEnemyMonsterID,
                1002, // 怪物cardID
                3, // 怪物层数
                3009, // 怪物AI
                2, //怪物方向
                1,
                8, //最大怒气
                5, //最大血量
                2, //元素剩余量
                4, //之前怒气
                kCardList,
                kPartList,
                null,
            });
            // Adds 40013.
            m_kAllObject.Add(nID, kConfig);
        }
        {
            // Named 极难电脑12 under key 40014.
            int nID = 40014; // 唯一ID

            int nEnemyMonsterID = 1000401; // 对手怪物ID
            string szName = "极难电脑12"; // 名称
            // Nine values, including 2006 and 3006.
            List<int> kCardList = new List<int>() // 贴纸
            {
                3001, 5002, 2006, 3002, 2005, 5003, 3004, 3006, 2004,
            };
            // Ten groups, led by 1, 2, 3, 4, 5, 6, 8, 9, 11 and 13, each with three or four
            // four-digit values.
            List<int> kPartList = new List<int>() // 部位
            {
                1, 3001, 3001, 5002,
                2, 3001, 5002, 5002,
                3, 3001, 5002, 5002, 2006,
                4, 3001, 5002, 2006, 3002,
                5, 2005, 2005, 2005,
                6, 5003, 5003, 3004, 3004,
                8, 5003, 3004, 5003, 3004,
                9, 3006, 3006, 2004, 2004,
                11, 3006, 2004, 3006,
                13, 3006, 2004, 3006, 3004,
            };
            // Layer 4 with AI 3006 and max rage 8.
            Config_FightNPC_Object kConfig = new Config_FightNPC_Object(new object[]
            {
                nID,
                szName,
                nEnemyMonsterID,
                1001, // 怪物cardID
                4, // 怪物层数
                3006, // 怪物AI
                2, //怪物方向
                2,
                8, //最大怒气
                5, //最大血量
                2, //元素剩余量
                4, //之前怒气
                kCardList,
                kPartList,
                null,
            });
            // Adds 40014.
            m_kAllObject.Add(nID, kConfig);
        }
        {
            // First of the two entries with max rage 9.
            int nID = 40015; // 唯一ID

            int nEnemyMonsterID = 1000501; // 对手怪物ID
            string szName = "极难电脑13"; // 名称
            // Nine values, including 6002.
            List<int> kCardList = new List<int>() // 贴纸
            {
                3002, 2005, 2006, 3005, 2002, 2003, 6002, 2004, 2001,
            };
            // Nine groups led by 1, 2, 4, 5, 6, 7, 8, 9 and 12. 40016 repeats this exact list as
            // its own List instance.
            List<int> kPartList = new List<int>() // 部位
            {
                1, 2005, 2005,
                2, 3002, 2006,
                4, 3005, 3005, 2005, 3002,
                5, 2006, 3005, 3002, 2003,
                6, 6002, 6002, 2003, 2003,
                7, 2003, 2003, 3002, 2005,
                8, 2002, 2002, 3005, 2003,
                9, 2001, 2004, 6002,
                12, 2001, 2001, 2004, 6002, 2003,
            };
            // Layer 5, AI 3007 and unlabeled value 3.
            Config_FightNPC_Object kConfig = new Config_FightNPC_Object(new object[]
            {
                nID,
                szName,
                nEnemyMonsterID,
                1001, // 怪物cardID
                5, // 怪物层数
                3007, // 怪物AI
                2, //怪物方向
                3,
                9, //最大怒气
                5, //最大血量
                2, //元素剩余量
                4, //之前怒气
                kCardList,
                kPartList,
                null,
            });
            // Adds 40015.
            m_kAllObject.Add(nID, kConfig);
        }
        {
            // The last entry added, and the highest key in the table.
            int nID = 40016; // 唯一ID

            int nEnemyMonsterID = 1000601; // 对手怪物ID
            string szName = "极难电脑14"; // 名称
            // Contains 4007 and 2007, which appear in no other list in this table.
            List<int> kCardList = new List<int>() // 贴纸
            {
                4001, 4007, 2005, 1004, 4002, 1001, 2007, 1002, 1003,
            };
            // Same contents as 40015's part list but a separate object, so changing one entry's
            // parts leaves the other unchanged.
            List<int> kPartList = new List<int>() // 部位
            {
                1, 2005, 2005,
                2, 3002, 2006,
                4, 3005, 3005, 2005, 3002,
                5, 2006, 3005, 3002, 2003,
                6, 6002, 6002, 2003, 2003,
                7, 2003, 2003, 3002, 2005,
                8, 2002, 2002, 3005, 2003,
                9, 2001, 2004, 6002,
                12, 2001, 2001, 2004, 6002, 2003,
            };
            // Same layer, AI and rage values as 40015, with card ID 1002 and unlabeled value 4.
            Config_FightNPC_Object kConfig = new Config_FightNPC_Object(new object[]
            {
                nID,
                szName,
                nEnemyMonsterID,
                1002, // 怪物cardID
                5, // 怪物层数
                3007, // 怪物AI
                2, //怪物方向
                4,
                9, //最大怒气
                5, //最大血量
                2, //元素剩余量
                4, //之前怒气
                kCardList,
                kPartList,
                null,
            });
            // Adds 40016. A block added after this one needs a key not used above, or Add throws
            // and the whole table fails to build.
            m_kAllObject.Add(nID, kConfig);
        }
    }

    #endregion

    #region 查询接口
    /// <summary>
    /// Looks up one entry by exact key. kID is an int, so there is no null-key case, and any value
    /// that was never added, negative or otherwise, gives null instead of throwing. For example,
    /// Get(20003) returns the entry built with enemy monster 1000401 and AI 3003, while Get(20008)
    /// returns null.
    /// </summary>
    public Config_FightNPC_Object Get(int kID)
    {
        // Starts as null so the variable has a value before TryGetValue assigns it.
        Config_FightNPC_Object kConfig = null;
        // TryGetValue does the lookup once and reports a miss by returning false, unlike the
        // indexer, which throws KeyNotFoundException.
        if (!m_kAllObject.TryGetValue(kID, out kConfig))
        {
            // Callers must check for null before using the result.
            return null;
        }

        // Returns the same object stored in m_kAllObject, not a copy, so changes made through it
        // are seen by every later Get for that key.
        return kConfig;
    }
    #endregion
}
