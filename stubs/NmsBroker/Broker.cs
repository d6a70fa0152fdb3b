// Stand-in for the ActiveMQ broker: topics go to every subscriber, queues to one consumer in turn or wait for one. Usage: NmsBroker [port] (default 61616, on 127.0.0.1).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace NmsBroker
{
    internal class Client
    {
        public BinaryWriter Writer;

        public void Deliver(int consumerId, byte[] message)
        {
            // A write that fails on a closed connection drops the message silently, whereas
            // ActiveMQ would keep an unacknowledged queue message and redeliver it to another
            // consumer.
            try
            {
                lock (Writer)
                {
                    Writer.Write((byte)4);
                    Writer.Write(consumerId);
                    Writer.Write(message.Length);
                    Writer.Write(message);
                    Writer.Flush();
                }
            }
            catch (IOException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
        }
    }

    internal static class Broker
    {
        private class Subscription
        {
            public Client Client;
            public int ConsumerId;
        }

        // Keyed by "1:name" for topics and "2:name" for queues, as the clients write the destination kind.
        private static readonly Dictionary<string, List<Subscription>> subscriptions = new Dictionary<string, List<Subscription>>();
        private static readonly Dictionary<string, Queue<byte[]>> waiting = new Dictionary<string, Queue<byte[]>>();
        private static readonly Dictionary<string, int> nextConsumer = new Dictionary<string, int>();

        private static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 61616;
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("NmsBroker listening on 127.0.0.1:" + port);
            while (true)
            {
                TcpClient tcp = listener.AcceptTcpClient();
                new Thread(() => Serve(tcp)) { IsBackground = true }.Start();
            }
        }

        private static string ReadDestination(BinaryReader reader)
        {
            byte kind = reader.ReadByte();
            return kind + ":" + (kind == 0 ? "" : reader.ReadString());
        }

        private static void Serve(TcpClient tcp)
        {
            Client client = new Client { Writer = new BinaryWriter(tcp.GetStream()) };
            try
            {
                BinaryReader reader = new BinaryReader(tcp.GetStream());
                while (true)
                {
                    // Only ops 1 (subscribe) and 3 (send) are read, and any other byte ends the
                    // connection. A consumer is therefore removed only when its client
                    // disconnects, unlike ActiveMQ, which also removes a consumer when it is
                    // closed. Nothing is acknowledged or persisted either.
                    byte op = reader.ReadByte();
                    if (op == 1)
                    {
                        int consumerId = reader.ReadInt32();
                        Subscribe(ReadDestination(reader), new Subscription { Client = client, ConsumerId = consumerId });
                    }
                    else if (op == 3)
                    {
                        string destination = ReadDestination(reader);
                        Route(destination, reader.ReadBytes(reader.ReadInt32()));
                    }
                    else
                        break;
                }
            }
            catch (IOException)
            {
            }
            lock (subscriptions)
                foreach (List<Subscription> list in subscriptions.Values)
                    list.RemoveAll(s => s.Client == client);
            tcp.Close();
        }

        private static void Subscribe(string destination, Subscription subscription)
        {
            List<Subscription> list;
            Queue<byte[]> pending;
            lock (subscriptions)
            {
                if (!subscriptions.TryGetValue(destination, out list))
                    subscriptions[destination] = list = new List<Subscription>();
                list.Add(subscription);
                if (!waiting.TryGetValue(destination, out pending))
                    return;
                waiting.Remove(destination);
            }
            foreach (byte[] message in pending)
                subscription.Client.Deliver(subscription.ConsumerId, message);
        }

        private static void Route(string destination, byte[] message)
        {
            List<Subscription> targets;
            lock (subscriptions)
            {
                List<Subscription> list;
                subscriptions.TryGetValue(destination, out list);
                list = list ?? new List<Subscription>();
                if (destination.StartsWith("1:"))
                    targets = list.ToList();
                else if (list.Count == 0)
                {
                    Queue<byte[]> pending;
                    if (!waiting.TryGetValue(destination, out pending))
                        waiting[destination] = pending = new Queue<byte[]>();
                    pending.Enqueue(message);
                    return;
                }
                else
                {
                    int next;
                    nextConsumer.TryGetValue(destination, out next);
                    targets = new List<Subscription> { list[next % list.Count] };
                    nextConsumer[destination] = next + 1;
                }
            }
            foreach (Subscription target in targets)
                target.Client.Deliver(target.ConsumerId, message);
        }
    }
}
