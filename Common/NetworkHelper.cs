using System.Net;

namespace Common
{
    public static class NetworkHelper
    {
        public static IPEndPoint ToIPEndPoint(string host, int port)
        {
            return new IPEndPoint(IPAddress.Parse(host), port);
        }

        /// <summary>
        /// Takes the "host:port" text that IPEndPoint.ToString gives; the port follows the last colon.
        /// </summary>
        public static IPEndPoint ToIPEndPoint(string address)
        {
            int index = address.LastIndexOf(':');
            string host = address.Substring(0, index);
            int port = int.Parse(address.Substring(index + 1));
            return ToIPEndPoint(host, port);
        }
    }
}
