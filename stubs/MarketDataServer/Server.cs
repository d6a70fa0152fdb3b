// Stand-in for the market data server: the TCP peer of the program's FEAPI client (wire format: 006_Trading/FEAPI/Session.cs).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace MarketDataServer
{
    /// <summary>
    /// Accepts FEAPI sessions: answers "LOGIN &lt;session&gt; &lt;user&gt;" with "LOGIN 0 &lt;session id&gt;", keeps each
    /// session's subjects (SUB/UNSUB), answers a SUB with the subject's current values and its messages, and after
    /// each market step pushes the update of every subscribed subject and an exchange's market status when it changed.
    /// </summary>
    public class Server
    {
        private class Peer
        {
            public StreamWriter Writer;
            public readonly HashSet<string> Subjects = new HashSet<string>();
        }

        private readonly Market market;
        private readonly TcpListener listener;
        private readonly int interval;
        private readonly List<Peer> peers = new List<Peer>();
        private int sessions;
        private volatile bool running;

        public Server(Market market, IPEndPoint address, int intervalMs)
        {
            this.market = market;
            listener = new TcpListener(address);
            interval = intervalMs;
        }

        public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

        public void Start()
        {
            listener.Start();
            running = true;
            new Thread(Accept) { IsBackground = true, Name = "MDS accept" }.Start();
            new Thread(Tick) { IsBackground = true, Name = "MDS market" }.Start();
        }

        public void Stop()
        {
            running = false;
            listener.Stop();
            lock (peers)
                foreach (Peer p in peers) p.Writer.BaseStream.Close();
        }

        private void Accept()
        {
            try
            {
                while (running)
                {
                    TcpClient tcp = listener.AcceptTcpClient();
                    new Thread(() => Serve(tcp)) { IsBackground = true, Name = "MDS session" }.Start();
                }
            }
            catch (SocketException)
            {
                // The listener was stopped.
            }
        }

        private void Serve(TcpClient tcp)
        {
            Peer peer = new Peer { Writer = new StreamWriter(tcp.GetStream(), new UTF8Encoding(false)) { AutoFlush = true, NewLine = "\n" } };
            try
            {
                StreamReader reader = new StreamReader(tcp.GetStream(), new UTF8Encoding(false));
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    string[] parts = line.Split(' ');
                    if (parts[0] == "LOGIN" && parts.Length >= 3)
                    {
                        Send(peer, "LOGIN 0 S-" + Interlocked.Increment(ref sessions));
                        lock (peers) peers.Add(peer);
                    }
                    else if (parts[0] == "SUB" && parts.Length == 2)
                    {
                        // Under the peer's lock, so the answer and the pushed updates go out in the market's order.
                        lock (peer)
                        {
                            peer.Subjects.Add(parts[1]);
                            Send(peer, market.Update(parts[1]));
                            foreach (string message in market.Messages(parts[1]))
                                Send(peer, message);
                        }
                    }
                    else if (parts[0] == "UNSUB" && parts.Length == 2)
                        lock (peer) peer.Subjects.Remove(parts[1]);
                }
            }
            catch (IOException)
            {
                // The client went away.
            }
            lock (peers) peers.Remove(peer);
            tcp.Close();
        }

        private void Tick()
        {
            while (running)
            {
                Thread.Sleep(interval);
                market.Step();
                Peer[] all;
                lock (peers) all = peers.ToArray();
                foreach (Peer p in all)
                {
                    lock (p)
                        foreach (string s in p.Subjects)
                        {
                            Send(p, market.Update(s));
                            Send(p, market.StatusChange(s));
                        }
                }
            }
        }

        /// <summary>Sends the update line to the sessions that subscribe the subject.</summary>
        public void Publish(string subject, string line)
        {
            Peer[] all;
            lock (peers) all = peers.ToArray();
            foreach (Peer p in all)
                lock (p)
                    if (p.Subjects.Contains(subject)) Send(p, line);
        }

        private static void Send(Peer peer, string line)
        {
            if (line == null) return;
            try
            {
                lock (peer) peer.Writer.WriteLine(line);
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException)
            {
                // The reading thread ends this peer.
            }
        }
    }

    public static class Program
    {
        /// <summary>MarketDataServer.exe [address, default 127.0.0.1:7600] [symbol file folder, default data/download beside the exe] [the program's Exchanges.xml, default none (subjects name the exchange)] [seed, default 1] [step in ms, default 1000] [message broker whose research messages it relays, default none]; "" takes the default</summary>
        public static void Main(string[] args)
        {
            Func<int, string> arg = i => args.Length > i && args[i] != "" ? args[i] : null;
            string[] address = (arg(0) ?? "127.0.0.1:7600").Split(':');
            string folder = arg(1) ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "download");
            Market market = new Market(folder, int.Parse(arg(3) ?? "1"), arg(2));
            Server server = new Server(market, new IPEndPoint(IPAddress.Parse(address[0]), int.Parse(address[1])), int.Parse(arg(4) ?? "1000"));
            server.Start();
            Console.WriteLine("Market data server on " + address[0] + ":" + server.Port + ", symbols from " + folder);
            if (arg(5) != null)
            {
                try { Research.Relay(server, arg(5)); }
                catch (Apache.NMS.NMSException e) { Console.Error.WriteLine("MarketDataServer: no broker, research messages are not relayed: " + e.Message); }
            }
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
