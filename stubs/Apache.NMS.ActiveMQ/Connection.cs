// Stand-in for the Apache.NMS.ActiveMQ client: connection factory, connection, session, producer and consumer over the NmsBroker stand-in's TCP frames.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;

namespace Apache.NMS.ActiveMQ
{
    public class ConnectionFactory : IConnectionFactory
    {
        private readonly Uri brokerUri;

        public ConnectionFactory(Uri brokerUri) { this.brokerUri = brokerUri; }

        /// <summary>Connects to the first tcp:// or ssl:// host:port in the URI, also inside failover:(...); ssl is carried as plain TCP.</summary>
        public IConnection CreateConnection()
        {
            Match address = Regex.Match(Uri.UnescapeDataString(brokerUri.OriginalString), @"(?:tcp|ssl)://([^:/?,()]+):(\d+)");
            if (!address.Success)
                throw new NMSException("No tcp host:port in " + brokerUri);
            try
            {
                return new Connection(new TcpClient(address.Groups[1].Value, int.Parse(address.Groups[2].Value)));
            }
            catch (SocketException e)
            {
                throw new NMSException("Could not connect to the broker at " + address.Value + ": " + e.Message, e);
            }
        }
    }

    // Frames: to the broker 1 = subscribe (consumer id, destination), 3 = send (destination, message);
    // from the broker 4 = deliver (consumer id, message).
    internal class Connection : IConnection
    {
        private readonly TcpClient client;
        private readonly BinaryWriter writer;
        private readonly Dictionary<int, MessageConsumer> consumers = new Dictionary<int, MessageConsumer>();
        private readonly ManualResetEvent started = new ManualResetEvent(false);
        // Listeners run on their own thread, so a listener that waits (on the UI thread, say) never holds up
        // the reading of replies that Receive waits for.
        private readonly BlockingCollection<Action> listenerCalls = new BlockingCollection<Action>();
        private int lastConsumerId;

        internal Connection(TcpClient client)
        {
            this.client = client;
            writer = new BinaryWriter(client.GetStream());
            new Thread(ReadFrames) { IsBackground = true, Name = "NMS reader" }.Start();
            new Thread(() => { foreach (Action call in listenerCalls.GetConsumingEnumerable()) call(); }) { IsBackground = true, Name = "NMS listeners" }.Start();
        }

        public ISession CreateSession() { return new Session(this); }

        public void Start() { started.Set(); }

        /// <summary>
        /// Only the socket is closed here, unlike the real client, whose Close also closes its
        /// sessions, producers and consumers. The reader thread ends on the socket exception it
        /// catches, but the listener thread and the consumers stay as they are.
        /// </summary>
        public void Close() { client.Close(); }

        private void ReadFrames()
        {
            try
            {
                BinaryReader reader = new BinaryReader(client.GetStream());
                while (reader.ReadByte() == 4)
                {
                    int consumerId = reader.ReadInt32();
                    ActiveMQMessage message = ActiveMQMessage.Decode(reader.ReadBytes(reader.ReadInt32()));
                    // Messages wait for Start, as with the real client.
                    started.WaitOne();
                    MessageConsumer consumer;
                    lock (consumers)
                        consumers.TryGetValue(consumerId, out consumer);
                    if (consumer != null)
                        consumer.Dispatch(message);
                }
            }
            catch (IOException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
        }

        internal MessageConsumer Subscribe(IDestination destination)
        {
            MessageConsumer consumer = new MessageConsumer(listenerCalls);
            lock (consumers)
                consumers[++lastConsumerId] = consumer;
            int id = lastConsumerId;
            consumer.Closed = () => { lock (consumers) consumers.Remove(id); };
            Write(w => { w.Write((byte)1); w.Write(lastConsumerId); ActiveMQMessage.WriteDestination(w, destination); });
            return consumer;
        }

        internal void Send(ActiveMQMessage message)
        {
            byte[] data = message.Encode();
            Write(w => { w.Write((byte)3); ActiveMQMessage.WriteDestination(w, message.NMSDestination); w.Write(data.Length); w.Write(data); });
        }

        private void Write(Action<BinaryWriter> frame)
        {
            try
            {
                lock (writer)
                {
                    frame(writer);
                    writer.Flush();
                }
            }
            catch (IOException e)
            {
                throw new NMSException("The broker connection is lost: " + e.Message, e);
            }
        }
    }

    internal class Session : ISession
    {
        private readonly Connection connection;

        internal Session(Connection connection) { this.connection = connection; }

        public ITopic GetTopic(string name) { return new ActiveMQTopic(name); }

        public IQueue GetQueue(string name) { return new ActiveMQQueue(name); }

        /// <summary>
        /// The name is only made up locally and nothing is sent to the broker, unlike the real
        /// client, which registers each temporary queue with the broker and removes it when the
        /// connection closes.
        /// </summary>
        public ITemporaryQueue CreateTemporaryQueue() { return new ActiveMQTempQueue("ID:" + Guid.NewGuid().ToString("N")); }

        public IMessageProducer CreateProducer(IDestination destination) { return new MessageProducer(connection, destination); }

        public IMessageConsumer CreateConsumer(IDestination destination) { return connection.Subscribe(destination); }

        public IMapMessage CreateMapMessage() { return new ActiveMQMapMessage(); }

        public ITextMessage CreateTextMessage() { return new ActiveMQTextMessage(); }

        public IBytesMessage CreateBytesMessage(byte[] body) { return new ActiveMQBytesMessage(body); }
    }

    internal class MessageProducer : IMessageProducer
    {
        private readonly Connection connection;
        private readonly IDestination destination;
        private bool closed;

        internal MessageProducer(Connection connection, IDestination destination)
        {
            this.connection = connection;
            this.destination = destination;
        }

        // The stand-in broker keeps nothing on disk, so every message is delivered as non-persistent.
        public MsgDeliveryMode DeliveryMode { get; set; }

        public void Send(IMessage message)
        {
            if (closed)
                throw new NMSException("The producer is closed.");
            // Only messages made by this stub's session pass this cast, and any other IMessage
            // throws InvalidCastException. The real producer first converts messages from other
            // providers.
            ActiveMQMessage activeMqMessage = (ActiveMQMessage)message;
            activeMqMessage.NMSDestination = destination;
            connection.Send(activeMqMessage);
        }

        public void Close() { closed = true; }
    }

    internal class MessageConsumer : IMessageConsumer
    {
        private readonly BlockingCollection<IMessage> received = new BlockingCollection<IMessage>();
        private readonly BlockingCollection<Action> listenerCalls;
        private MessageListener listener;
        internal Action Closed;

        internal MessageConsumer(BlockingCollection<Action> listenerCalls) { this.listenerCalls = listenerCalls; }

        /// <summary>Messages go to the listeners once one is attached; until then they wait for Receive.</summary>
        public event MessageListener Listener
        {
            add
            {
                lock (received)
                {
                    listener += value;
                    IMessage waiting;
                    while (received.TryTake(out waiting))
                        Call(value, waiting);
                }
            }
            remove { lock (received) listener -= value; }
        }

        internal void Dispatch(IMessage message)
        {
            lock (received)
            {
                if (listener == null)
                    received.Add(message);
                else
                    Call(listener, message);
            }
        }

        private void Call(MessageListener target, IMessage message)
        {
            listenerCalls.Add(() =>
            {
                // As with the real client, a listener's fault does not stop delivery.
                try
                {
                    target(message);
                }
                catch (Exception)
                {
                }
            });
        }

        public IMessage Receive(TimeSpan timeout)
        {
            IMessage message;
            return received.TryTake(out message, timeout) ? message : null;
        }

        // Messages for a closed consumer are no longer delivered to it.
        public void Close() { Closed(); }
    }
}
