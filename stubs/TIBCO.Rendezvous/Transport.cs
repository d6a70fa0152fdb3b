// Stand-in for TIBCO.Rendezvous Environment, SDContext, Transport and NetTransport: a TCP client of RvDaemon.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading;

namespace TIBCO.Rendezvous
{
    public class RendezvousException : Exception
    {
        public RendezvousException(string message) : base(message) { }
    }

    public static class Environment
    {
        private static readonly List<Transport> open = new List<Transport>();
        internal static void Track(Transport t) { lock (open) open.Add(t); }
        /// <summary>
        /// Open does nothing in this stub, so transports can be created without it. Rendezvous
        /// requires the environment to be opened first.
        /// </summary>
        public static void Open() { }

        // Closing the environment destroys every transport created under it.
        public static void Close()
        {
            Transport[] all;
            lock (open) { all = open.ToArray(); open.Clear(); }
            foreach (Transport t in all) t.Destroy();
        }
    }

    public static class SDContext
    {
        internal static string Certificate, UserName, Password;
        public static void SetDaemonCertificate(string host, string certificate) { Certificate = certificate; }
        public static void SetUserNameWithPassword(string userName, string password) { UserName = userName; Password = password; }
    }

    public abstract class Transport
    {
        // Frame: int32 length, then op (1 subscribe, 2 unsubscribe, 3 message), subject, and for op 3 the message.
        // The daemon answers a subscribe with the same frame as its confirmation.
        internal const byte SUB = 1, UNSUB = 2, MSG = 3;
        private readonly TcpClient client;
        private readonly BinaryWriter writer;
        private readonly List<Listener> listeners = new List<Listener>();
        private readonly Dictionary<string, Message[]> inboxes = new Dictionary<string, Message[]>();
        private readonly Dictionary<string, ManualResetEventSlim> acks = new Dictionary<string, ManualResetEventSlim>();
        private static long inboxCounter;
        private bool destroyed;

        protected Transport(string host, int port)
        {
            try { client = new TcpClient(host, port); }
            catch (SocketException e) { throw new RendezvousException("Cannot connect to daemon " + host + ":" + port + ": " + e.Message); }
            writer = new BinaryWriter(client.GetStream());
            new Thread(ReadLoop) { IsBackground = true, Name = "RV transport" }.Start();
            Environment.Track(this);
        }

        private void Write(byte op, string subject, Message msg)
        {
            MemoryStream ms = new MemoryStream();
            BinaryWriter w = new BinaryWriter(ms);
            w.Write(op);
            w.Write(subject);
            msg?.Write(w);
            lock (writer)
            {
                if (destroyed) throw new RendezvousException("Transport destroyed");
                try { writer.Write((int)ms.Length); writer.Write(ms.ToArray()); writer.Flush(); }
                catch (IOException e) { throw new RendezvousException("Daemon connection lost: " + e.Message); }
            }
        }

        // Returns once the daemon has confirmed the subscription, so messages sent after it are delivered.
        internal void AddListener(Listener l)
        {
            bool first;
            lock (listeners) { first = !listeners.Exists(x => x.Subject == l.Subject); listeners.Add(l); }
            if (!first) return;
            ManualResetEventSlim ack = new ManualResetEventSlim();
            lock (acks) acks[l.Subject] = ack;
            Write(SUB, l.Subject, null);
            bool confirmed = ack.Wait(TimeSpan.FromSeconds(10));
            lock (acks) acks.Remove(l.Subject);
            if (!confirmed) throw new RendezvousException("Daemon did not confirm subject " + l.Subject);
        }

        public void Send(Message msg)
        {
            if (string.IsNullOrEmpty(msg.SendSubject)) throw new RendezvousException("Message has no send subject");
            Write(MSG, msg.SendSubject, msg);
        }

        // Sends msg with a fresh reply inbox and waits up to timeout seconds; null on time-out.
        public Message SendRequest(Message msg, double timeout)
        {
            string inbox = "_INBOX." + Guid.NewGuid().ToString("N") + "." + Interlocked.Increment(ref inboxCounter);
            Message[] slot = new Message[1];
            lock (inboxes) inboxes[inbox] = slot;
            try
            {
                Write(SUB, inbox, null);
                msg.ReplySubject = inbox;
                Send(msg);
                lock (slot)
                {
                    if (slot[0] == null) Monitor.Wait(slot, TimeSpan.FromSeconds(timeout));
                    return slot[0];
                }
            }
            finally
            {
                lock (inboxes) inboxes.Remove(inbox);
                if (!destroyed) Write(UNSUB, inbox, null);
            }
        }

        public void Destroy()
        {
            lock (writer) { if (destroyed) return; destroyed = true; }
            client.Close();
        }

        private void ReadLoop()
        {
            try
            {
                BinaryReader reader = new BinaryReader(client.GetStream());
                while (true)
                {
                    BinaryReader r = new BinaryReader(new MemoryStream(reader.ReadBytes(reader.ReadInt32())));
                    byte op = r.ReadByte();
                    string subject = r.ReadString();
                    if (op == SUB)
                    {
                        ManualResetEventSlim ack;
                        lock (acks) acks.TryGetValue(subject, out ack);
                        ack?.Set();
                        continue;
                    }
                    Message m = Message.Read(subject, r);
                    Message[] slot;
                    lock (inboxes) inboxes.TryGetValue(subject, out slot);
                    if (slot != null)
                    {
                        lock (slot) { slot[0] = m; Monitor.PulseAll(slot); }
                        continue;
                    }
                    Listener[] targets;
                    lock (listeners) targets = listeners.FindAll(x => x.Subject == subject).ToArray();
                    foreach (Listener l in targets) l.Deliver(m);
                }
            }
            catch (Exception) { destroyed = true; }
        }
    }

    public class NetTransport : Transport
    {
        // daemon: "tcp:host:port", "tcp:port", "host:port" or "port"; empty means the default 7500 on this machine.
        public NetTransport(string service, string network, string daemon) : base(Host(daemon), Port(daemon)) { }

        private static string[] Parts(string daemon)
        {
            string d = (daemon ?? "").Trim();
            if (d.StartsWith("tcp:", StringComparison.OrdinalIgnoreCase)) d = d.Substring(4);
            return d.Split(':');
        }

        private static string Host(string daemon)
        {
            string[] p = Parts(daemon);
            return p.Length > 1 && p[0] != "" ? p[0] : "127.0.0.1";
        }

        private static int Port(string daemon)
        {
            string last = Parts(daemon)[Parts(daemon).Length - 1];
            if (last == "") return 7500;
            int port;
            if (!int.TryParse(last, out port)) throw new RendezvousException("Bad daemon address " + daemon);
            return port;
        }
    }
}
