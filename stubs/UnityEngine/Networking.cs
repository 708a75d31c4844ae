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
        internal UnityWebRequestAsyncOperation(UnityWebRequest request) { webRequest = request; }
        public UnityWebRequest webRequest { get; private set; }
        public override float progress { get { return isDone ? 1f : webRequest.downloadProgress * 0.99f; } }
    }

    public class DownloadHandler : IDisposable
    {
        internal byte[] m_kData;
        public bool isDone { get; internal set; }
        public virtual byte[] data { get { return m_kData; } }
        public virtual string text { get { return m_kData == null ? "" : Encoding.UTF8.GetString(m_kData); } }
        public string error { get; internal set; }
        internal virtual void Receive(byte[] bytes) { m_kData = bytes; isDone = true; }
        public virtual void Dispose() { }
    }

    public sealed class DownloadHandlerBuffer : DownloadHandler
    {
        public static string GetContent(UnityWebRequest www) { return www.downloadHandler == null ? null : www.downloadHandler.text; }
    }

    /// <summary>Writes the body to a file as well as keeping it.</summary>
    public sealed class DownloadHandlerFile : DownloadHandler
    {
        readonly string m_sPath;
        public DownloadHandlerFile(string path) { m_sPath = path; }
        public bool removeFileOnAbort { get; set; }
        internal override void Receive(byte[] bytes)
        {
            string dir = Path.GetDirectoryName(m_sPath);
            if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
            File.WriteAllBytes(m_sPath, bytes);
            base.Receive(bytes);
        }
    }

    public sealed class DownloadHandlerTexture : DownloadHandler
    {
        Texture2D m_kTexture;
        public DownloadHandlerTexture() { }
        public DownloadHandlerTexture(bool readable) { }
        public Texture2D texture
        {
            get
            {
                if (m_kTexture == null && m_kData != null)
                {
                    m_kTexture = new Texture2D(2, 2);
                    m_kTexture.LoadImage(m_kData);
                }
                return m_kTexture;
            }
        }
        public static Texture2D GetContent(UnityWebRequest www) { return ((DownloadHandlerTexture)www.downloadHandler).texture; }
    }

    public sealed class DownloadHandlerAssetBundle : DownloadHandler
    {
        readonly string m_sUrl;
        public DownloadHandlerAssetBundle(string url, uint crc) { m_sUrl = url; }
        public AssetBundle assetBundle { get { return AssetBundle.LoadFromFile(m_sUrl); } }
        public static AssetBundle GetContent(UnityWebRequest www) { return ((DownloadHandlerAssetBundle)www.downloadHandler).assetBundle; }
    }

    public class UploadHandler : IDisposable
    {
        internal byte[] m_kData;
        public byte[] data { get { return m_kData; } }
        public string contentType { get; set; }
        public virtual void Dispose() { }
    }

    public sealed class UploadHandlerRaw : UploadHandler
    {
        public UploadHandlerRaw(byte[] data) { m_kData = data; }
    }

    public class CertificateHandler : IDisposable
    {
        protected virtual bool ValidateCertificate(byte[] certificateData) { return false; }
        public void Dispose() { }
    }

    public class UnityWebRequest : IDisposable
    {
        public enum Result { InProgress = 0, Success = 1, ConnectionError = 2, ProtocolError = 3, DataProcessingError = 4 }

        public const string kHttpVerbGET = "GET";
        public const string kHttpVerbHEAD = "HEAD";
        public const string kHttpVerbPOST = "POST";
        public const string kHttpVerbPUT = "PUT";
        public const string kHttpVerbDELETE = "DELETE";

        static readonly HttpClient s_kClient = new HttpClient(new HttpClientHandler { AllowAutoRedirect = true }) { Timeout = Timeout.InfiniteTimeSpan };

        readonly Dictionary<string, string> m_kHeaders = new Dictionary<string, string>();
        Dictionary<string, string> m_kResponseHeaders = new Dictionary<string, string>();
        CancellationTokenSource m_kCancel;
        UnityWebRequestAsyncOperation m_kOperation;
        volatile bool m_bDone;
        float m_fDownloadProgress;

        public UnityWebRequest() { method = kHttpVerbGET; result = Result.InProgress; }
        public UnityWebRequest(string url) : this() { this.url = url; }
        public UnityWebRequest(Uri uri) : this(uri.ToString()) { }
        public UnityWebRequest(string url, string method) : this(url) { this.method = method; }
        public UnityWebRequest(string url, string method, DownloadHandler downloadHandler, UploadHandler uploadHandler) : this(url, method)
        {
            this.downloadHandler = downloadHandler;
            this.uploadHandler = uploadHandler;
        }

        public string url { get; set; }
        public Uri uri { get { return new Uri(url); } set { url = value.ToString(); } }
        public string method { get; set; }
        public int timeout { get; set; }
        public int redirectLimit { get; set; } = 32;
        public bool chunkedTransfer { get; set; }
        public bool useHttpContinue { get; set; } = true;
        public bool disposeDownloadHandlerOnDispose { get; set; } = true;
        public bool disposeUploadHandlerOnDispose { get; set; } = true;
        public bool disposeCertificateHandlerOnDispose { get; set; } = true;
        public DownloadHandler downloadHandler { get; set; }
        public UploadHandler uploadHandler { get; set; }
        public CertificateHandler certificateHandler { get; set; }
        public Result result { get; private set; }
        public long responseCode { get; private set; }
        public string error { get; private set; }
        public bool isDone { get { return m_bDone; } }
        [Obsolete] public bool isNetworkError { get { return result == Result.ConnectionError; } }
        [Obsolete] public bool isHttpError { get { return result == Result.ProtocolError; } }
        public bool isModifiable { get { return m_kOperation == null; } }
        public float downloadProgress { get { return m_bDone ? 1f : m_fDownloadProgress; } }
        public float uploadProgress { get { return m_kOperation == null ? 0f : 1f; } }
        public ulong downloadedBytes { get; private set; }
        public ulong uploadedBytes { get; private set; }

        public static UnityWebRequest Get(string uri) { return new UnityWebRequest(uri, kHttpVerbGET, new DownloadHandlerBuffer(), null); }
        public static UnityWebRequest Get(Uri uri) { return Get(uri.ToString()); }
        public static UnityWebRequest Head(string uri) { return new UnityWebRequest(uri, kHttpVerbHEAD); }
        public static UnityWebRequest Delete(string uri) { return new UnityWebRequest(uri, kHttpVerbDELETE); }

        public static UnityWebRequest Put(string uri, byte[] bodyData)
        {
            return new UnityWebRequest(uri, kHttpVerbPUT, new DownloadHandlerBuffer(), new UploadHandlerRaw(bodyData) { contentType = "application/octet-stream" });
        }

        public static UnityWebRequest Put(string uri, string bodyData) { return Put(uri, Encoding.UTF8.GetBytes(bodyData ?? "")); }

        /// <summary>A POST of a form-urlencoded string.</summary>
        public static UnityWebRequest Post(string uri, string postData)
        {
            return new UnityWebRequest(uri, kHttpVerbPOST, new DownloadHandlerBuffer(), new UploadHandlerRaw(Encoding.UTF8.GetBytes(postData ?? "")) { contentType = "application/x-www-form-urlencoded" });
        }

        public static UnityWebRequest Post(string uri, string postData, string contentType)
        {
            return new UnityWebRequest(uri, kHttpVerbPOST, new DownloadHandlerBuffer(), new UploadHandlerRaw(Encoding.UTF8.GetBytes(postData ?? "")) { contentType = contentType });
        }

        public static UnityWebRequest Post(string uri, WWWForm formData)
        {
            return new UnityWebRequest(uri, kHttpVerbPOST, new DownloadHandlerBuffer(), new UploadHandlerRaw(formData.data) { contentType = "application/x-www-form-urlencoded" });
        }

        public static UnityWebRequest Post(string uri, Dictionary<string, string> formFields)
        {
            WWWForm f = new WWWForm();
            foreach (KeyValuePair<string, string> kv in formFields) f.AddField(kv.Key, kv.Value);
            return Post(uri, f);
        }

        public static string EscapeURL(string s) { return Uri.EscapeDataString(s ?? ""); }
        public static string UnEscapeURL(string s) { return Uri.UnescapeDataString(s ?? ""); }

        public void SetRequestHeader(string name, string value)
        {
            if (m_kOperation != null) throw new InvalidOperationException("UnityWebRequest has already been sent and its request headers cannot be altered");
            m_kHeaders[name] = value;
        }

        public string GetRequestHeader(string name) { string v; return m_kHeaders.TryGetValue(name, out v) ? v : null; }

        public string GetResponseHeader(string name)
        {
            foreach (KeyValuePair<string, string> kv in m_kResponseHeaders)
                if (string.Equals(kv.Key, name, StringComparison.OrdinalIgnoreCase)) return kv.Value;
            return null;
        }

        public Dictionary<string, string> GetResponseHeaders() { return m_kResponseHeaders; }

        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            if (m_kOperation != null) throw new InvalidOperationException("UnityWebRequest has already been sent; cannot begin sending the request again");
            m_kOperation = new UnityWebRequestAsyncOperation(this);
            m_kCancel = new CancellationTokenSource();
            if (timeout > 0) m_kCancel.CancelAfter(TimeSpan.FromSeconds(timeout));
            Task.Run(() => Run(m_kCancel.Token));
            return m_kOperation;
        }

        [Obsolete] public AsyncOperation Send() { return SendWebRequest(); }

        async Task Run(CancellationToken token)
        {
            try
            {
                using (HttpRequestMessage req = new HttpRequestMessage(new HttpMethod(method), url))
                {
                    if (uploadHandler != null && uploadHandler.data != null)
                    {
                        req.Content = new ByteArrayContent(uploadHandler.data);
                        string ct = GetRequestHeader("Content-Type") ?? uploadHandler.contentType;
                        if (!string.IsNullOrEmpty(ct)) req.Content.Headers.TryAddWithoutValidation("Content-Type", ct);
                        uploadedBytes = (ulong)uploadHandler.data.Length;
                    }
                    foreach (KeyValuePair<string, string> kv in m_kHeaders)
                    {
                        if (string.Equals(kv.Key, "Content-Type", StringComparison.OrdinalIgnoreCase)) continue;
                        if (!req.Headers.TryAddWithoutValidation(kv.Key, kv.Value) && req.Content != null)
                            req.Content.Headers.TryAddWithoutValidation(kv.Key, kv.Value);
                    }
                    using (HttpResponseMessage resp = await s_kClient.SendAsync(req, HttpCompletionOption.ResponseHeadersRead, token).ConfigureAwait(false))
                    {
                        Dictionary<string, string> headers = new Dictionary<string, string>();
                        foreach (KeyValuePair<string, IEnumerable<string>> h in resp.Headers) headers[h.Key] = string.Join(", ", h.Value);
                        foreach (KeyValuePair<string, IEnumerable<string>> h in resp.Content.Headers) headers[h.Key] = string.Join(", ", h.Value);
                        m_kResponseHeaders = headers;
                        long? total = resp.Content.Headers.ContentLength;
                        MemoryStream ms = new MemoryStream();
                        using (Stream s = await resp.Content.ReadAsStreamAsync(token).ConfigureAwait(false))
                        {
                            byte[] buf = new byte[81920];
                            int n;
                            while ((n = await s.ReadAsync(buf, 0, buf.Length, token).ConfigureAwait(false)) > 0)
                            {
                                ms.Write(buf, 0, n);
                                downloadedBytes = (ulong)ms.Length;
                                if (total.HasValue && total.Value > 0) m_fDownloadProgress = (float)ms.Length / total.Value;
                            }
                        }
                        responseCode = (long)resp.StatusCode;
                        if (downloadHandler != null) downloadHandler.Receive(ms.ToArray());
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
                error = timeout > 0 && !m_bAborted ? "Request timeout" : "Request aborted";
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
                m_bDone = true;
                m_kOperation.m_bDone = true;
            }
        }

        volatile bool m_bAborted;

        public void Abort()
        {
            m_bAborted = true;
            if (m_kCancel != null) m_kCancel.Cancel();
        }

        public void Dispose()
        {
            if (m_kCancel != null && !m_bDone) m_kCancel.Cancel();
            if (disposeDownloadHandlerOnDispose && downloadHandler != null) downloadHandler.Dispose();
            if (disposeUploadHandlerOnDispose && uploadHandler != null) uploadHandler.Dispose();
        }
    }
}

namespace UnityEngine
{
    public class WWWForm
    {
        readonly StringBuilder m_kBody = new StringBuilder();
        public WWWForm() { }
        public void AddField(string fieldName, string value)
        {
            if (m_kBody.Length > 0) m_kBody.Append('&');
            m_kBody.Append(Uri.EscapeDataString(fieldName)).Append('=').Append(Uri.EscapeDataString(value ?? ""));
        }
        public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString()); }
        public byte[] data { get { return Encoding.UTF8.GetBytes(m_kBody.ToString()); } }
        public Dictionary<string, string> headers { get { return new Dictionary<string, string> { { "Content-Type", "application/x-www-form-urlencoded" } }; } }
    }
}
