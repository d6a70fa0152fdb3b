using Apache.NMS;

namespace Trading
{
    /// <summary>One request-reply channel to the message broker: its session, producer, reply queue and reply consumer.</summary>
    public class ActiveMqManager
    {
        public ISession SetGetAmqSession { get; set; }
        public IMessageProducer SetGetAmqMessageProducer { get; set; }
        public IDestination AmqReplyDestination { get; set; }
        public IMessageConsumer AmqConsumer { get; set; }
    }
}
