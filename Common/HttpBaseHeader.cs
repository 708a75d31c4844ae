using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Header store of an HTTP message, keyed by the header text; a key set twice keeps the last value.
    /// </summary>
    public class HttpBaseHeader
    {
        public Dictionary<string, string> Headers { get; } = new Dictionary<string, string>();

        /// <summary>
        /// Null when the header is not set.
        /// </summary>
        public string GetHeaderByKey(string fieldName)
        {
            string value;
            Headers.TryGetValue(fieldName, out value);
            return value;
        }

        public string GetHeaderByKey(ResponseHeaders header)
        {
            return GetHeaderByKey(header.GetDescription());
        }

        public void SetHeaderByKey(string fieldName, string value)
        {
            Headers[fieldName] = value;
        }

        public void SetHeaderByKey(ResponseHeaders header, string value)
        {
            SetHeaderByKey(header.GetDescription(), value);
        }
    }
}
