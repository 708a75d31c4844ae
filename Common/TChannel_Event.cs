namespace Common
{
    /// <summary>
    /// Events of the TCP channel. onReadAsync is broadcast with the byte count of each read.
    /// </summary>
    public static class TChannel_Event
    {
        public static string onReadAsync = "onReadAsync";
    }
}
