// Stand-in for the Apache.NMS API: connection, session, producer, consumer, destinations and messages.
using System;
using System.Collections;

namespace Apache.NMS
{
    public enum MsgDeliveryMode { Persistent, NonPersistent }

    /// <summary>
    /// Only automatic acknowledgement is defined in this stub, whereas the Apache.NMS enum also has
    /// client, dups-ok, individual and transactional modes.
    /// </summary>
    public enum AcknowledgementMode { AutoAcknowledge }

    public delegate void MessageListener(IMessage message);

    public class NMSException : Exception
    {
        public NMSException(string message) : base(message) { }

        public NMSException(string message, Exception inner) : base(message, inner) { }
    }

    public interface IConnectionFactory
    {
        IConnection CreateConnection();
    }

    public interface IConnection
    {
        ISession CreateSession();

        void Start();

        void Close();
    }

    public interface ISession
    {
        ITopic GetTopic(string name);

        IQueue GetQueue(string name);

        ITemporaryQueue CreateTemporaryQueue();

        IMessageProducer CreateProducer(IDestination destination);

        IMessageConsumer CreateConsumer(IDestination destination);

        IMapMessage CreateMapMessage();

        ITextMessage CreateTextMessage();

        IBytesMessage CreateBytesMessage(byte[] body);
    }

    public interface IMessageProducer
    {
        MsgDeliveryMode DeliveryMode { get; set; }

        void Send(IMessage message);

        void Close();
    }

    public interface IMessageConsumer
    {
        event MessageListener Listener;

        /// <summary>The next message, or null when none arrives within timeout.</summary>
        IMessage Receive(TimeSpan timeout);

        void Close();
    }

    public interface IDestination
    {
    }

    public interface ITopic : IDestination
    {
        string TopicName { get; }
    }

    public interface IQueue : IDestination
    {
        string QueueName { get; }
    }

    public interface ITemporaryQueue : IQueue
    {
    }

    public interface IPrimitiveMap
    {
        ICollection Keys { get; }

        string GetString(string key);

        int GetInt(string key);

        long GetLong(string key);

        double GetDouble(string key);

        void SetString(string key, string value);

        void SetInt(string key, int value);

        void SetLong(string key, long value);

        void SetDouble(string key, double value);
    }

    /// <summary>
    /// Apache.NMS messages also carry a message ID, correlation ID, timestamp, priority and an
    /// Acknowledge method, which this stub leaves out.
    /// </summary>
    public interface IMessage
    {
        IPrimitiveMap Properties { get; }

        IDestination NMSDestination { get; }

        IDestination NMSReplyTo { get; set; }
    }

    public interface IMapMessage : IMessage
    {
        IPrimitiveMap Body { get; }
    }

    public interface ITextMessage : IMessage
    {
        string Text { get; set; }
    }

    public interface IBytesMessage : IMessage
    {
        long BodyLength { get; }

        /// <summary>Copies the unread body into value; returns the bytes copied, or -1 at the end of the body.</summary>
        int ReadBytes(byte[] value);
    }
}
