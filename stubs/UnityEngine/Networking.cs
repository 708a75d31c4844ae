// Stand-in for UnityEngine.Networking: UnityWebRequest does real HTTP with System.Net.Http in the background;
// SendWebRequest returns an operation a coroutine can yield on; result, responseCode, error and the download
// handler's text and data are set when it is done.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine.Networking
{
    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
        internal UnityWebRequestAsyncOperation() { }
    }

    public class DownloadHandler : IDisposable
    {
        internal byte[] m_kData;
        public byte[] data { get { return m_kData; } }
        public string text { get { return m_kData == null ? "" : Encoding.UTF8.GetString(m_kData); } }
        public void Dispose() { }
    }

    public sealed class DownloadHandlerBuffer : DownloadHandler { }

    public class UnityWebRequest : IDisposable
    {
        public enum Result { InProgress = 0, Success = 1, ConnectionError = 2, ProtocolError = 3 }

        static readonly HttpClient s_kClient = new HttpClient { Timeout = Timeout.InfiniteTimeSpan };

        readonly string m_sUrl;
        readonly Dictionary<string, string> m_kHeaders = new Dictionary<string, string>();
        readonly CancellationTokenSource m_kCancel = new CancellationTokenSource();
        UnityWebRequestAsyncOperation m_kOperation;

        UnityWebRequest(string url, DownloadHandler downloadHandler)
        {
            m_sUrl = url;
            this.downloadHandler = downloadHandler;
            result = Result.InProgress;
        }

        public DownloadHandler downloadHandler { get; private set; }
        public Result result { get; private set; }
        public long responseCode { get; private set; }
        public string error { get; private set; }
        public bool isDone { get { return m_kOperation != null && m_kOperation.isDone; } }

        /// <summary>The bytes of the body received so far.</summary>
        public ulong downloadedBytes { get; private set; }

        public static UnityWebRequest Get(string uri) { return new UnityWebRequest(uri, new DownloadHandlerBuffer()); }

        public void SetRequestHeader(string name, string value)
        {
            if (m_kOperation != null) throw new InvalidOperationException("UnityWebRequest has already been sent and its request headers cannot be altered");
            m_kHeaders[name] = value;
        }

        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            if (m_kOperation != null) throw new InvalidOperationException("UnityWebRequest has already been sent; cannot begin sending the request again");
            m_kOperation = new UnityWebRequestAsyncOperation();
            Task.Run(() => Run(m_kCancel.Token));
            return m_kOperation;
        }

        async Task Run(CancellationToken token)
        {
            try
            {
                using (HttpRequestMessage req = new HttpRequestMessage(HttpMethod.Get, m_sUrl))
                {
                    foreach (KeyValuePair<string, string> kv in m_kHeaders) req.Headers.TryAddWithoutValidation(kv.Key, kv.Value);
                    using (HttpResponseMessage resp = await s_kClient.SendAsync(req, HttpCompletionOption.ResponseHeadersRead, token).ConfigureAwait(false))
                    {
                        MemoryStream body = new MemoryStream();
                        using (Stream s = await resp.Content.ReadAsStreamAsync(token).ConfigureAwait(false))
                        {
                            byte[] buf = new byte[81920];
                            int n;
                            while ((n = await s.ReadAsync(buf, 0, buf.Length, token).ConfigureAwait(false)) > 0)
                            {
                                body.Write(buf, 0, n);
                                downloadedBytes = (ulong)body.Length;
                            }
                        }
                        responseCode = (long)resp.StatusCode;
                        downloadHandler.m_kData = body.ToArray();
                        if ((int)resp.StatusCode >= 400)
                        {
                            error = "HTTP/1.1 " + (int)resp.StatusCode + " " + resp.ReasonPhrase;
                            result = Result.ProtocolError;
                        }
                        else result = Result.Success;
                    }
                }
            }
            catch (OperationCanceledException)
            {
                error = "Request aborted";
                result = Result.ConnectionError;
            }
            catch (HttpRequestException e)
            {
                error = e.InnerException != null ? "Cannot connect to destination host" : e.Message;
                result = Result.ConnectionError;
            }
            catch (Exception e)
            {
                error = e.Message;
                result = Result.ConnectionError;
            }
            finally
            {
                m_kOperation.m_bDone = true;
            }
        }

        /// <summary>Ends a request still running.</summary>
        public void Dispose()
        {
            if (!m_kOperation.isDone) m_kCancel.Cancel();
        }
    }
}
