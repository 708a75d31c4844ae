/*
 * Builds a readable dump of the current call stack, one frame per line as file(type.method:line),
 * starting with a line break.
 */
namespace Common
{
    /// <summary>
    /// Debug的帮助类
    /// </summary>
    public class DebugHelper
    {
        /// <summary>
        /// 获得堆栈信息
        /// </summary>
        public static string GetStackTrace()
        {
            string str = string.Empty;
            // Passing true captures file names and line numbers; frame 0 is GetStackTrace itself.
            System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace(true);
            str += "\r\n";
            System.Diagnostics.StackFrame[] sfs = st.GetFrames();

            for (int i = 0; i < sfs.Length; ++i)
            {
                str += sfs[i].GetFileName() + "(" + sfs[i].GetMethod().DeclaringType.FullName + "." + sfs[i].GetMethod().Name + ":" + sfs[i].GetFileLineNumber() + ")\r\n";
            }
            return str;
        }
    }
}
