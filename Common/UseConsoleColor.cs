/*
 * Scoped console colour: the constructor sets the foreground colour, and Dispose, for example at
 * the end of a using block, resets it to DarkGreen rather than to the colour that was set before.
 */
using System;

namespace Common
{
    public class UseConsoleColor : IDisposable
    {
        // 默认的控制台前景颜色
        static ConsoleColor m_kDefaultConsoleColor = ConsoleColor.DarkGreen;

        public UseConsoleColor(ConsoleColor kConsoleColor)
        {
            // 将控制台前景颜色设置为给定颜色
            Console.ForegroundColor = kConsoleColor;
        }

        public static void SetDefaultColor()
        {
            // 将控制台前景颜色重置为默认颜色
            Console.ForegroundColor = m_kDefaultConsoleColor;
        }

        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Dispose(false) leaves the colour unchanged.
        /// </summary>
        public void Dispose(bool disposing)
        {
            if (true == disposing)
            {
                UseConsoleColor.SetDefaultColor();
            }
        }
    }
}
