


public partial class Config_JiangHuNPC
{
    static Config_JiangHuNPC m_kInstance;
    public static Config_JiangHuNPC Instance
    {
        get
        {
            // Builds the shared instance on first read, then returns that same object every time.
            return m_kInstance ?? (m_kInstance = new Config_JiangHuNPC());
        }
    }
}
