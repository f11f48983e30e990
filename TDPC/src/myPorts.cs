using System.Net;
using System.Net.Sockets;

namespace TDPC
{
    public static class myPorts
    {
        /// <summary>
        /// Returns the first port, from the one asked upwards, that can be listened on. If none
        /// is free the asked port is returned.
        /// </summary>
        public static int GetAvailablePort(string tmpFile, int port)
        {
            for (int p = port; p <= IPEndPoint.MaxPort; p++)
            {
                try
                {
                    TcpListener tcpListener = new TcpListener(IPAddress.Any, p);
                    tcpListener.Start();
                    tcpListener.Stop();
                    return p;
                }
                catch (SocketException)
                {
                }
            }
            return port;
        }
    }
}
