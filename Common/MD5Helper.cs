using Common;
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Common
{
    public class MD5Helper
    {
        public static string GetMD5HashFromFile(string fileName)
        {
            try
            {
                // FileMode.Open requires the file to exist. The file is opened for reading only and
                // shares read access with other readers.
                FileStream file = new FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);
                MD5 md5 = new MD5CryptoServiceProvider();
                byte[] retVal = md5.ComputeHash(file);
                file.Close();

                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < retVal.Length; i++)
                {
                    // "x2" writes two lowercase hex digits per byte, so the 16-byte digest becomes
                    // 32 characters. For example, byte 10 becomes "0a".
                    sb.Append(retVal[i].ToString("x2"));
                }
                return sb.ToString();
            }
            catch (Exception ex)
            {
                LoggerLib.Error(ex.Message);
                // Failures are logged and give null instead of throwing, so callers must check for
                // null.
                return null;
            }
        }

        public static string GetMD5HashFromByte(byte[] kByte)
        {
            try
            {
                MD5 md5 = new MD5CryptoServiceProvider();
                // A null array throws inside the try, so the result is null.
                byte[] retVal = md5.ComputeHash(kByte);

                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < retVal.Length; i++)
                {
                    sb.Append(retVal[i].ToString("x2"));
                }
                return sb.ToString();
            }
            catch (Exception ex)
            {
                LoggerLib.Error(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// MD5
        /// </summary>
        /// <param name="kContent"></param>
        /// <returns></returns>
        public static string GetMD5HashFromString(string kContent)
        {
            try
            {
                // The text is hashed as UTF-8. A hash from another tool matches only if that tool
                // also used UTF-8 bytes.
                byte[] kBytes = System.Text.Encoding.UTF8.GetBytes(kContent);
                MD5 md5 = new MD5CryptoServiceProvider();
                byte[] retVal = md5.ComputeHash(kBytes);

                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < retVal.Length; i++)
                {
                    sb.Append(retVal[i].ToString("x2"));
                }
                return sb.ToString();
            }
            catch (Exception ex)
            {
                LoggerLib.Error(ex.Message);
                return null;
            }
        }
    }
}
