/*
 * Default parser: Parse and GetPacket log a logic error and return false or an empty packet, so
 * subclasses override both.
 */
namespace Common
{
    public abstract class BasePacketParser
    {
        public virtual bool Parse()
        {
            LoggerLib.Error("Logic Error!");
            return false;
        }

        public virtual Packet GetPacket()
        {
            LoggerLib.Error("Logic Error!");
            return default(Packet);
        }       
    }
}
