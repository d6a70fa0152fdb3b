// Stand-in for the Apache.NMS.ActiveMQ destinations and messages, with their encoding for the NmsBroker stand-in.
using System;
using System.Collections.Generic;
using System.IO;
using Apache.NMS.Util;

namespace Apache.NMS.ActiveMQ
{
    public class ActiveMQTopic : ITopic
    {
        public ActiveMQTopic(string name) { TopicName = name; }

        public string TopicName { get; private set; }

        public override string ToString() { return "topic://" + TopicName; }
    }

    public class ActiveMQQueue : IQueue
    {
        public ActiveMQQueue(string name) { QueueName = name; }

        public string QueueName { get; private set; }

        public override string ToString() { return "queue://" + QueueName; }
    }

    public class ActiveMQTempQueue : ActiveMQQueue, ITemporaryQueue
    {
        public ActiveMQTempQueue(string name) : base(name) { }
    }

    public class ActiveMQMessage : IMessage
    {
        private readonly PrimitiveMap properties = new PrimitiveMap();

        public IPrimitiveMap Properties { get { return properties; } }

        public IDestination NMSDestination { get; internal set; }

        public IDestination NMSReplyTo { get; set; }

        // Wire layout: kind, destination, reply-to, properties, then the body of the kind.
        internal const byte Map = 0, Text = 1, Bytes = 2;

        internal static void WriteDestination(BinaryWriter writer, IDestination destination)
        {
            ITopic topic = destination as ITopic;
            IQueue queue = destination as IQueue;
            writer.Write((byte)(topic != null ? 1 : queue != null ? 2 : 0));
            if (topic != null || queue != null)
                writer.Write(topic != null ? topic.TopicName : queue.QueueName);
        }

        internal static IDestination ReadDestination(BinaryReader reader)
        {
            byte kind = reader.ReadByte();
            // A temporary queue comes back as a plain ActiveMQQueue, so a reply-to read here is
            // not an ITemporaryQueue, unlike in the real client, which keeps the temporary kind.
            return kind == 1 ? new ActiveMQTopic(reader.ReadString()) : kind == 2 ? (IDestination)new ActiveMQQueue(reader.ReadString()) : null;
        }

        internal static void WriteMap(BinaryWriter writer, PrimitiveMap map)
        {
            writer.Write(map.Keys.Count);
            foreach (string key in map.Keys)
            {
                object value = map[key];
                writer.Write(key);
                // Only int, long, double, null and string values are encoded. Any other value,
                // such as a bool, float or byte[], fails the string cast with
                // InvalidCastException, while the real PrimitiveMap encoding carries those types
                // too.
                if (value is int) { writer.Write((byte)1); writer.Write((int)value); }
                else if (value is long) { writer.Write((byte)2); writer.Write((long)value); }
                else if (value is double) { writer.Write((byte)3); writer.Write((double)value); }
                else if (value == null) writer.Write((byte)4);
                else { writer.Write((byte)0); writer.Write((string)value); }
            }
        }

        internal static void ReadMap(BinaryReader reader, PrimitiveMap map)
        {
            for (int n = reader.ReadInt32(); n > 0; n--)
            {
                string key = reader.ReadString();
                byte type = reader.ReadByte();
                map[key] = type == 1 ? reader.ReadInt32() : type == 2 ? reader.ReadInt64() : type == 3 ? reader.ReadDouble() : type == 4 ? null : (object)reader.ReadString();
            }
        }

        internal byte[] Encode()
        {
            MemoryStream stream = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(stream);
            writer.Write(this is ActiveMQTextMessage ? Text : this is ActiveMQBytesMessage ? Bytes : Map);
            WriteDestination(writer, NMSDestination);
            WriteDestination(writer, NMSReplyTo);
            WriteMap(writer, properties);
            WriteBody(writer);
            return stream.ToArray();
        }

        internal static ActiveMQMessage Decode(byte[] data)
        {
            BinaryReader reader = new BinaryReader(new MemoryStream(data));
            byte kind = reader.ReadByte();
            ActiveMQMessage message = kind == Text ? new ActiveMQTextMessage() : kind == Bytes ? new ActiveMQBytesMessage() : (ActiveMQMessage)new ActiveMQMapMessage();
            message.NMSDestination = ReadDestination(reader);
            message.NMSReplyTo = ReadDestination(reader);
            ReadMap(reader, message.properties);
            message.ReadBody(reader);
            return message;
        }

        protected virtual void WriteBody(BinaryWriter writer) { }

        protected virtual void ReadBody(BinaryReader reader) { }
    }

    public class ActiveMQMapMessage : ActiveMQMessage, IMapMessage
    {
        private readonly PrimitiveMap body = new PrimitiveMap();

        public IPrimitiveMap Body { get { return body; } }

        protected override void WriteBody(BinaryWriter writer) { WriteMap(writer, body); }

        protected override void ReadBody(BinaryReader reader) { ReadMap(reader, body); }
    }

    public class ActiveMQTextMessage : ActiveMQMessage, ITextMessage
    {
        public string Text { get; set; }

        protected override void WriteBody(BinaryWriter writer)
        {
            writer.Write(Text != null);
            if (Text != null)
                writer.Write(Text);
        }

        protected override void ReadBody(BinaryReader reader) { Text = reader.ReadBoolean() ? reader.ReadString() : null; }
    }

    public class ActiveMQBytesMessage : ActiveMQMessage, IBytesMessage
    {
        private byte[] content = new byte[0];
        private int position;

        public ActiveMQBytesMessage() { }

        public ActiveMQBytesMessage(byte[] body) { content = body; }

        public long BodyLength { get { return content.Length; } }

        public int ReadBytes(byte[] value)
        {
            if (position >= content.Length)
                return -1;
            int count = Math.Min(value.Length, content.Length - position);
            Array.Copy(content, position, value, 0, count);
            position += count;
            return count;
        }

        protected override void WriteBody(BinaryWriter writer)
        {
            writer.Write(content.Length);
            writer.Write(content);
        }

        protected override void ReadBody(BinaryReader reader) { content = reader.ReadBytes(reader.ReadInt32()); }
    }
}
