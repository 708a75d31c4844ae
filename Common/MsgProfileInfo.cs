using Google.Protobuf;

namespace Common
{
    /// <summary>
    /// 采集测试消息相关参数
    /// </summary>
    public class MsgProfileInfo
    {
        /// <summary>
        ///  消息ID
        /// </summary>
        public int iMsgID { set; get; }
        /// <summary>
        /// 消息时间戳
        /// </summary>
        public long iMsgParam
        {
            // There is no range check; this holds any long assigned.
            set;get;
        }
    }
}
