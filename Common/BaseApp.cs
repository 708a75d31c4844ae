/*
 * Base for application classes, holding exit flags, the server ID and the application type; the
 * last two sit in static fields, so every instance in the process shares them.
 */
namespace Common
{
    public abstract class BaseApp
    {
        protected bool m_bIsExiting;
        protected bool m_bIsExit;

        protected bool m_bIsExitError = false;

        public static int m_iServerID;
        public static AppType m_kAppType;
        public int ServerID
        {
            set { m_iServerID = value; }
            get { return m_iServerID; }
        }
        public bool IsAllManagerInitFinish { set; get; }
        public AppType AppType
        {
            get
            {
                return m_kAppType;
            }
        }
        public BaseApp()
        {
            UseConsoleColor.SetDefaultColor();
        }
    }
}
