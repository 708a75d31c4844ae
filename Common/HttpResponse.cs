/*
 * Builds and sends a plain HTTP/1.1 response over a Session, keeping its headers in storage
 * inherited from HttpBaseHeader. Each Send overload builds the status line, the header lines, a
 * blank line and the body as separate UTF-8 byte arrays, then passes the list to SendMessage in
 * that order. SendMetaData sends its text with no header at all. Any failure while encoding or
 * sending is logged and not thrown to the caller.
 */
using System.Collections.Generic;
using System.Text;

namespace Common
{
    public class HttpResponse : HttpBaseHeader
    {
        public string Protocols { get; set; }
        public string ProtocolsVersion { get; set; }
        public string StatusCode { get; set; } = "200";

        public HttpResponse() : base()
        {
        
        }

        public string GetHeader(ResponseHeaders header)
        {
            return GetHeaderByKey (header);
        }
        
        public string GetHeader(string fieldName)
        {
            return GetHeaderByKey (fieldName);
        }
        
        public void SetHeader(ResponseHeaders header, string value)
        {
            SetHeaderByKey (header, value);
        }
        
        public void SetHeader(string fieldName, string value)
        {
            SetHeaderByKey (fieldName, value);
        }

        public string BuildDefaultHeader()
        {
            // StatusCode is inserted unchecked after the protocol, so the default "200" gives
            // "HTTP/1.1 200\r\n" with no reason phrase.
            return $"HTTP/1.1 {StatusCode}\r\n";
        }

        public string BuildCustomHeader()
        {
            // Content-Type and Server are overwritten on every call, so any values a caller set
            // for these two keys are replaced before sending.
            SetHeader (ResponseHeaders.ContentType, $"text/html; charset=UTF-8");
            SetHeader (ResponseHeaders.Server, "Web Server");
            
            string resultContent = string.Empty;
            // Each entry becomes one "Key: Value\r\n" line. The blank line that ends the block is
            // added by the Send methods, not here.
            foreach (var item in Headers)
            {
                resultContent += $"{item.Key}: {item.Value}\r\n";
            }  
            return resultContent;
        }

        public void SendMetaData(Session kSession, string kContent)
        {
            List<byte[]> data = new List<byte[]>();
            try
            {
                data.Add(Encoding.UTF8.GetBytes(kContent));
                kSession.SendMessage(data);
            }
            catch(System.Exception e)
            {
                LoggerLib.Error(e.Message);
            }
        }

        public void Send (Session kSession, string kContent)
        {
            List<byte[]> data = new List<byte[]>();
            try
            {
                data.Add(Encoding.UTF8.GetBytes(BuildDefaultHeader ())); 
                data.Add(Encoding.UTF8.GetBytes(BuildCustomHeader ())); 
                // The blank line "\r\n" ends the header block.
                data.Add(Encoding.UTF8.GetBytes("\r\n")); 
                data.Add(Encoding.UTF8.GetBytes(kContent)); 
                kSession.SendMessage(data);
            }
            catch(System.Exception e)
            {
                LoggerLib.Error(e.Message);
            }
        }

        public void Send (Session kSession, byte[] kContent)
        {
            List<byte[]> data = new List<byte[]>();
            try
            {
                data.Add(Encoding.UTF8.GetBytes(BuildDefaultHeader ())); 
                data.Add(Encoding.UTF8.GetBytes(BuildCustomHeader ())); 
                data.Add(Encoding.UTF8.GetBytes("\r\n")); 
                // The body bytes are sent as given, without re-encoding, even though Content-Type
                // still says text/html.
                data.Add(kContent); 
                kSession.SendMessage(data);
            }
            catch(System.Exception e)
            {
                LoggerLib.Error(e.Message);
            }
        }
    }
}
