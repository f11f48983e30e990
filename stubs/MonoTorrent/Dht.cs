// Stand-in for MonoTorrent's DHT (MonoTorrent.Dht), which no registry serves in this API: written
// from how the downloader page uses it. With no network the engine learns no new nodes: it keeps
// the nodes it was started with and hands them back to be saved.
using System.Net;

namespace MonoTorrent.Dht
{
    public interface IDhtEngine
    {
        void Start(byte[] nodes);
        byte[] SaveNodes();
    }

    public class DhtEngine : IDhtEngine
    {
        private readonly Listeners.DhtListener listener;
        private byte[] nodes = new byte[0];

        public DhtEngine(Listeners.DhtListener listener)
        {
            this.listener = listener;
        }

        public void Start(byte[] nodes)
        {
            this.nodes = nodes ?? new byte[0];
        }

        public byte[] SaveNodes()
        {
            return nodes;
        }
    }
}

namespace MonoTorrent.Dht.Listeners
{
    public class DhtListener
    {
        private readonly IPEndPoint endpoint;

        public DhtListener(IPEndPoint endpoint)
        {
            this.endpoint = endpoint;
        }

        /// <summary>
        /// Opens no socket: the stand-in has no network.
        /// </summary>
        public void Start()
        {
        }
    }
}
