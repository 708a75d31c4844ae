namespace AssetBundles
{
    /// <summary>
    /// Drives asynchronous scene loads from GameStateLaunch's Update. The game's screens all live
    /// on the launch scene's canvas, so no script loads a scene and there is nothing to drive.
    /// </summary>
    public class SceneLoaderAsyncManager
    {
        private static SceneLoaderAsyncManager m_kInstance;
        public static SceneLoaderAsyncManager Instance
        {
            get
            {
                if (m_kInstance == null)
                {
                    m_kInstance = new SceneLoaderAsyncManager();
                }
                return m_kInstance;
            }
        }

        public void Update()
        {
        }
    }
}
