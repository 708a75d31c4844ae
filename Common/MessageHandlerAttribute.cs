/*
 * Defines the base for handlers that get a slice of a message's bytes from a session. It also
 * defines an attribute that tags a handler with a source app type, a target app type and a message
 * ID.
 */
using System;

namespace Common
{
    public abstract class IMessageHandler
    {
        public short MsgID;

        public virtual System.Threading.Tasks.Task OnReceive(
          ASession kSession,
          byte[] messageBytes,
          int offset,
          int count)
        {
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
    
    public class MessageHandlerAttribute : Attribute
    {
        public AppType m_kSourceAppType { get; }
        public AppType m_kTargetAppType { get; }
        public short m_iMessgeID { get; }

        public MessageHandlerAttribute(AppType kSourceAppType, AppType kTargetAppType, int iMessgeID)
        {
            this.m_kSourceAppType = kSourceAppType;
            this.m_kTargetAppType = kTargetAppType;

            // IDs of 32767 or above are rejected: the error is logged and m_iMessgeID keeps its
            // default of 0.
            if (iMessgeID >= short.MaxValue)
            {
                LoggerLib.Error(this + " Error!");
                return;
            }       
            
            m_iMessgeID = (short)iMessgeID;
        }        
    }

}
