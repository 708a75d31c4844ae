 /*
  * Abstract network transport that looks up, accepts, connects and removes channels by id, with
  * Update for periodic work and Dispose for teardown.
  */
 using System;
using System.Net;
using System.Threading.Tasks;

namespace Common
{
    public abstract class AService : IDisposable
    {
        public abstract AChannel GetChannel(long id);

        public abstract Task<AChannel> AcceptChannel();

        public abstract Task<AChannel> ConnectChannel(IPEndPoint ipEndPoint);

        public abstract void Remove(long channelId);

        public abstract void Update();

        public abstract void Dispose();
    }
}
