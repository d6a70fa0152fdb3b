using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace BWMon
{
    /// <summary>
    /// Counts the bytes this machine receives on the network interface that reaches the gateway (the server address).
    /// </summary>
    public class BWMon
    {
        private string gateway;
        private NetworkInterface nic;
        private long lastBytes;

        public void setGateway(string ip)
        {
            gateway = ip;
        }

        /// <summary>
        /// Picks the interface whose address the system routes to the gateway from (loopback when the gateway is no
        /// address), and starts counting from now.
        /// </summary>
        public void initBWMon()
        {
            IPAddress local = IPAddress.Loopback, gw;
            if (IPAddress.TryParse((gateway ?? "").Trim(), out gw))
            {
                // A connected UDP socket sends nothing; it only asks the system which local address the route uses.
                using (Socket s = new Socket(gw.AddressFamily, SocketType.Dgram, ProtocolType.Udp))
                {
                    s.Connect(gw, 9);
                    local = ((IPEndPoint)s.LocalEndPoint).Address;
                }
            }
            nic = NetworkInterface.GetAllNetworkInterfaces().FirstOrDefault(n => n.GetIPProperties().UnicastAddresses.Any(a => a.Address.Equals(local)))
                ?? NetworkInterface.GetAllNetworkInterfaces().FirstOrDefault(n => n.NetworkInterfaceType == NetworkInterfaceType.Loopback);
            lastBytes = Received();
        }

        private long Received()
        {
            return nic == null ? 0 : nic.GetIPv4Statistics().BytesReceived;
        }

        /// <summary>The bytes received since the last call (or since initBWMon).</summary>
        public double getByteCount()
        {
            long now = Received();
            double bytes = now - lastBytes;
            lastBytes = now;
            return bytes;
        }
    }
}
