/*
 * Channel kinds Connect and Accept; MaxCount is 3, counting the members before it.
 */
namespace Common
{
	public enum ChannelType
	{
		None,

		Connect,

		Accept,

		MaxCount
	}
}
