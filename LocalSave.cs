using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using System.Threading;

/// <summary>
/// The player's settings and last login kept on this device, in one JSON file under
/// PathHelper.LocalFilePath. It is read on first use; DoThreadSave writes it on a worker thread.
/// </summary>
public class LocalSave
{
    public class UserData
    {
        public string m_UserName = "";
        public string m_Password = "";
        /// <summary> 上次选择的服务器 </summary>
        public int m_iDefaultGatewayID = 0;
    }

    public class UserSetting
    {
        /// <summary> 音效 0-100 </summary>
        public int m_iSound = 100;
        /// <summary> 音乐 0-100 </summary>
        public int m_iMusic = 100;
        public int m_iDefaultOwnerSkillSort = 0;
        public int m_iDefaultResoleveQuality = 0;
        public bool m_bDanMu_Text = true;
        public bool m_bDanMu_Hecheng = true;
        public bool m_bDanMu_Emoji = true;
    }

    public class UserCache
    {
        /// <summary> 已经选择过的角色 </summary>
        public List<int> m_kSelectedCharacterId = new List<int>();
        public int m_iGameMode = 0;
    }

    public class SaveData
    {
        public UserData m_kUser = new UserData();
        public UserSetting m_kUserSetting = new UserSetting();
        public UserCache m_kUserCache = new UserCache();
    }

    private static LocalSave m_kInstance;
    public static LocalSave Instance
    {
        get
        {
            if (m_kInstance == null)
            {
                m_kInstance = new LocalSave();
            }
            return m_kInstance;
        }
    }

    private static readonly JsonSerializerOptions m_kJsonOptions = new JsonSerializerOptions { IncludeFields = true };
    private readonly object m_kLock = new object();

    public SaveData m_kSaveData;

    private static string SaveFilePath
    {
        get { return PathHelper.LocalFilePath + "LocalSave.json"; }
    }

    private LocalSave()
    {
        m_kSaveData = new SaveData();
        if (File.Exists(SaveFilePath))
        {
            m_kSaveData = JsonSerializer.Deserialize<SaveData>(File.ReadAllText(SaveFilePath), m_kJsonOptions);
        }
    }

    /// <summary>
    /// The data is taken on the calling thread, so later changes wait for the next save; the
    /// file is written on a worker thread, one save at a time.
    /// </summary>
    public void DoThreadSave()
    {
        string kJson = JsonSerializer.Serialize(m_kSaveData, m_kJsonOptions);
        string kPath = SaveFilePath;
        new Thread(() =>
        {
            lock (m_kLock)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(kPath));
                File.WriteAllText(kPath, kJson);
            }
        }).Start();
    }
}
