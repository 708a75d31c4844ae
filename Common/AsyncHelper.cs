using System;
using System.Threading.Tasks;

namespace Common
{
    /// <summary>
    /// 异步帮助类
    /// </summary>
    public class AsyncHelper
    {
        /// <summary>
        /// 异步延迟返回数据
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="result"></param>
        /// <param name="delay"></param>
        /// <returns></returns>
        public static async Task<T> DelayResult<T>(T result, TimeSpan delay)
        {
            // Task.Delay throws for negative spans other than -1 ms, which waits forever.
            await Task.Delay(delay);
            return result;
        }
    }
}
