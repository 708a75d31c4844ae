public partial class Config_JiangHuPoint {
    private static Config_JiangHuPoint m_kInstance;
    public static Config_JiangHuPoint Instance {
        get {
            // Creates the instance on first access, then returns that same object on later calls.
            return m_kInstance ?? (m_kInstance = new Config_JiangHuPoint());
        }
    }
}
