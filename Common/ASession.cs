/*
 * Base session that carries the routing ids a connection needs (logic server id, account id,
 * player id) and a family of send overloads. Each overload takes an opcode with optional long and
 * short parameters and either raw bytes or a protobuf message. Every virtual member here only logs
 * "Logic Error!" and returns a fallback value. A subclass must therefore override each member it
 * relies on, because calling one that is not overridden fails quietly instead of throwing.
 */
using Google.Protobuf;
using System.Collections.Generic;

namespace Common
{
    public abstract class ASession : Disposer
    {
        /// <summary>
        /// 首次发送到Gateway时会告知目标服务器逻辑服务器ID
        /// </summary>
        public int GameServerLogicID { get; set; }

        /// <summary>
        /// 账号ID(账号ID在Gateway中进行分配，确保全局唯一)
        /// </summary>
        public long UID { get; set; }

        /// <summary>
        /// 玩家ID(玩家ID在GameServer中进行分配，确保全局唯一)
        /// </summary>
        public long PlayerID { get; set; }

        /// <summary>
        /// The fallback logs and returns an empty string, so a caller cannot tell a session that
        /// lacks an override from one that has no endpoint.
        /// </summary>
        public virtual string RemoteEndPoint()
        {
            LoggerLib.Error("Logic Error!");
            return string.Empty;
        }

        public virtual Network GetNetwork()
        {
            LoggerLib.Error("Logic Error!");
            return null;
        }

        public virtual void Disconnect()
        {
            LoggerLib.Error("Logic Error!");
        }

        /// <summary>
        /// The fallback returns true, so a session without an override still reports itself valid
        /// even though it logs an error.
        /// </summary>
        public virtual bool IsValid()
        {
            LoggerLib.Error("Logic Error!");
            return true;
        }

        public virtual void SendMessage(ushort kOpCode)
        {
            LoggerLib.Error("Logic Error!");
        }

        public virtual void SendMessage(ushort kOpCode, byte[] kMessageData)
        {
            LoggerLib.Error("Logic Error!");
        }

        public virtual void SendMessage(ushort kOpCode, IMessage kMessage)
        {
            LoggerLib.Error("Logic Error!");
        }

        public virtual void SendMessage(ushort kOpCode, long iParam1, IMessage kMessage)
        {
            LoggerLib.Error("Logic Error!");
        }

        public virtual void SendMessage(ushort kOpCode, long iParam1, byte[] kMessageData)
        {
            LoggerLib.Error("Logic Error!");
        }

        /// <summary>
        /// The widest raw-byte overload takes an opcode, two longs, four shorts and a payload; the
        /// base version does nothing with them.
        /// </summary>
        public virtual void SendMessage(ushort kOpCode, long iParam1, long iParam2, short iParam3, short iParam4, short iParam5, short iParam6, byte[] kMessageData)
        {
            LoggerLib.Error("Logic Error!");
        }

        public virtual void SendMessage(ushort kOpCode, long iParam1, long iParam2, IMessage kMessage)
        {
            LoggerLib.Error("Logic Error!");
        }

        public virtual void SendMessage(ushort kOpCode, long iParam1, long iParam2, byte[] kMessageData)
        {
            LoggerLib.Error("Logic Error!");
        }

        public virtual void SendMessage(ushort kOpCode, long iParam1, long iParam2)
        {
            LoggerLib.Error("Logic Error!");
        }

        public virtual void SendMessage(byte[] kMessageData)
        {
            LoggerLib.Error("Logic Error!");
        }

        /// <summary>
        /// Takes several buffers at once; the base version sends none of them.
        /// </summary>
        public virtual void SendMessage(List<byte[]> kBuffers)
        {
            LoggerLib.Error("Logic Error!");
        }

        public virtual void SendMessage(ushort kOpCode, long iParam1, long iParam2, short iParam3, short iParam4, short iParam5, short iParam6, IMessage kMessage)
        {
            LoggerLib.Error("Logic Error!");
        }
    }
}
