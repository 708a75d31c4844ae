/*
 * Sends HTTP requests that carry a Referer header and reads the response body as UTF-8 text. Only
 * Post attaches the shared static cookie container, so cookies a server sets on a POST are
 * replayed on later posts but are not sent by Get or by the size query.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;

namespace Common
{
    public class HttpHelper
    {
        /// <summary>
        /// Shared by every Post call in the process; HttpWebRequest stores cookies from each
        /// response into it.
        /// </summary>
        public static CookieContainer cookie = new CookieContainer();

        ///<summary>
        /// POST方式请求
        ///</summary>
        public static string Post(string Url, string kPrefer, string postDataStr)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Url);

            request.Method = "POST";
            request.Referer = kPrefer;
            request.ContentType = "application/x-www-form-urlencoded";
            // Length is counted in UTF-8 bytes, not characters: "a=中" is 3 characters but 5 bytes.
            request.ContentLength = System.Text.Encoding.UTF8.GetByteCount(postDataStr);

            request.CookieContainer = cookie;

            Stream myRequestStream = request.GetRequestStream();
            StreamWriter myStreamWriter = new StreamWriter(myRequestStream, Encoding.GetEncoding("utf-8"));
            myStreamWriter.Write(postDataStr);
            myStreamWriter.Close();

            // Network failures and non-success status codes throw a WebException here, and Post
            // does not catch it.
            HttpWebResponse response = (HttpWebResponse)request.GetResponse();
            response.Cookies = cookie.GetCookies(response.ResponseUri);

            Stream myResponseStream = response.GetResponseStream();

            StreamReader myStreamReader = new StreamReader(myResponseStream, Encoding.GetEncoding("utf-8"));

            string retString = myStreamReader.ReadToEnd();

            myStreamReader.Close();
            myResponseStream.Close();

            return retString;
        }

        ///<summary>
        /// GET方式请求
        ///</summary>
        public static async Task<string> Get(string Url, string kPrefer)
        {
            // Unlike Post, any failure is logged and turned into an empty string, so an empty
            // string comes back both for errors and for an empty body.
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Url);
                request.Method = "GET";
                request.Referer = kPrefer;

                WebResponse response = await request.GetResponseAsync();

                Stream myResponseStream = response.GetResponseStream();
                StreamReader myStreamReader = new StreamReader(myResponseStream, Encoding.GetEncoding("utf-8"));

                string retString = myStreamReader.ReadToEnd();

                myStreamReader.Close();
                myResponseStream.Close();

                return retString;
            }
            catch (Exception e)
            {
                LoggerLib.Error(e.ToString());
            }

            return "";
        }

        /// <summary>
        /// 获取文件大小（单位B）
        /// </summary>
        /// <param name="Url"></param>
        /// <returns></returns>
        public static long GetContentSize(string Url, string kPrefer)
        {
            HttpWebRequest req = (HttpWebRequest)HttpWebRequest.Create(Url);
            // HEAD asks only for headers, so the body is not downloaded.
            req.Method = "HEAD";
            req.Referer = kPrefer;
            HttpWebResponse res = (HttpWebResponse)req.GetResponse();
            // ContentLength is -1 when the response carries no Content-Length header.
            long contentLength = res.ContentLength;
            res.Close();
            return contentLength;
        }
    }
}
