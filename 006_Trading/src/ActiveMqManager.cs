using Apache.NMS;

namespace Trading
{
    /// <summary>One request-reply channel on the message broker: the session, the producer of the last request, and the temporary reply queue with its consumer.</summary>
    public class ActiveMqManager
    {
        public ISession SetGetAmqSession;
        public IMessageProducer SetGetAmqMessageProducer;
        public ITemporaryQueue AmqReplyDestination;
        public IMessageConsumer AmqConsumer;
    }
}
