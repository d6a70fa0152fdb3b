// Stand-in for the Rendezvous daemon: routes the TIBCO.Rendezvous stand-in's frames by subject between processes on 127.0.0.1.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace RvDaemon
{
    public class Daemon
    {
        private readonly TcpListener server;
        private readonly List<Client> clients = new List<Client>();
        public int Port => ((IPEndPoint)server.LocalEndpoint).Port;

        private class Client
        {
            public TcpClient Tcp;
            public Stream Stream;
            public readonly HashSet<string> Subjects = new HashSet<string>();
        }

        // port 0 takes a free port.
        public Daemon(int port)
        {
            // Binds to loopback only, so transports on other machines cannot reach it, unlike a
            // Rendezvous daemon, which accepts clients from other hosts.
            server = new TcpListener(IPAddress.Loopback, port);
            server.Start();
            new Thread(AcceptLoop) { IsBackground = true, Name = "RvDaemon accept" }.Start();
        }

        public void Stop()
        {
            server.Stop();
            lock (clients) foreach (Client c in clients) c.Tcp.Close();
        }

        private void AcceptLoop()
        {
            try
            {
                while (true)
                {
                    Client c = new Client { Tcp = server.AcceptTcpClient() };
                    c.Stream = c.Tcp.GetStream();
                    lock (clients) clients.Add(c);
                    new Thread(() => Serve(c)) { IsBackground = true, Name = "RvDaemon client" }.Start();
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        // Frame: int32 length, op byte (1 subscribe, 2 unsubscribe, 3 message), subject string, rest.
        // A subscribe is echoed back to its sender as the confirmation.
        private void Serve(Client c)
        {
            try
            {
                BinaryReader reader = new BinaryReader(c.Stream);
                while (true)
                {
                    int length = reader.ReadInt32();
                    byte[] frame = reader.ReadBytes(length);
                    BinaryReader r = new BinaryReader(new MemoryStream(frame));
                    byte op = r.ReadByte();
                    string subject = r.ReadString();
                    if (op == 1)
                    {
                        lock (c.Subjects) c.Subjects.Add(subject);
                        Send(c, length, frame);
                    }
                    else if (op == 2) lock (c.Subjects) c.Subjects.Remove(subject);
                    else if (op == 3) Route(subject, length, frame);
                }
            }
            catch (Exception) { }
            lock (clients) clients.Remove(c);
            c.Tcp.Close();
        }

        private void Route(string subject, int length, byte[] frame)
        {
            List<Client> targets = new List<Client>();
            lock (clients)
                foreach (Client t in clients)
                    lock (t.Subjects) if (t.Subjects.Contains(subject)) targets.Add(t);
            foreach (Client t in targets) Send(t, length, frame);
        }

        private static void Send(Client t, int length, byte[] frame)
        {
            try { lock (t) { t.Stream.Write(BitConverter.GetBytes(length), 0, 4); t.Stream.Write(frame, 0, length); } }
            catch (Exception) { t.Tcp.Close(); }
        }
    }

    public static class Program
    {
        // RvDaemon.exe [port | tcp:port]; default 7500.
        public static void Main(string[] args)
        {
            string arg = args.Length > 0 ? args[0] : "7500";
            Daemon d = new Daemon(int.Parse(arg.Substring(arg.LastIndexOf(':') + 1)));
            Console.WriteLine("RvDaemon listening on 127.0.0.1:" + d.Port);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
