using System.Threading;

namespace Common
{
    /// <summary>
    /// Process-wide ids: each call returns the next one, starting at 1, so 0 stays free to mark a
    /// disposed object.
    /// </summary>
    public static class IDGenerater
    {
        private static long value;

        public static long NextID()
        {
            return Interlocked.Increment(ref value);
        }
    }
}
