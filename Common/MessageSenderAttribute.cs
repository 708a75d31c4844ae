/*
 * Declares a sender base with three Send overloads, taking a session directly or through a lookup
 * function, all empty by default. It also declares an attribute naming a sender's source and
 * target app types.
 */
using System;

namespace Common
{
    public abstract class IMessageSender
    {
        public virtual void Send(System.Func<long, ASession> kFunc)
        {
        }

        public virtual void Send(System.Func<ASession> kFunc)
        {
        }

        public virtual void Send(ASession kSession)
        {
        }
    }

    public class MessageSenderAttribute : Attribute
    {
        public AppType m_kSourceAppType { get; }
        public AppType m_kTargetAppType { get; }

        public MessageSenderAttribute(AppType kSourceAppType, AppType kTargetAppType)
        {
            this.m_kSourceAppType = kSourceAppType;
            this.m_kTargetAppType = kTargetAppType;
        }
    }
}
