// Stand-in for TIBCO.Rendezvous Message, MessageField and Opaque: named fields carried as frames through RvDaemon.
using System;
using System.Collections.Generic;
using System.IO;

namespace TIBCO.Rendezvous
{
    public class Opaque
    {
        public byte[] Value;
    }

    public class MessageField
    {
        public readonly string Name;
        public readonly object Value;
        internal MessageField(string name, object value) { Name = name; Value = value; }
        public static explicit operator int(MessageField f) => Convert.ToInt32(f.Value);
        public static explicit operator string(MessageField f) => f?.Value?.ToString();
        public static explicit operator byte[](MessageField f) => (byte[])f.Value;
    }

    public class Message
    {
        private readonly List<MessageField> fields = new List<MessageField>();
        public string SendSubject { get; set; }
        public string ReplySubject { get; set; }
        public int FieldCount => fields.Count;

        public void AddField(string name, object value)
        {
            if (value is Opaque o) value = o.Value;
            if (!(value is string || value is int || value is long || value is double || value is bool || value is byte[]))
                throw new RendezvousException("Unsupported field type " + value?.GetType().Name + " for " + name);
            fields.Add(new MessageField(name, value));
        }

        /// <summary>
        /// The field id is ignored in this stub, unlike Rendezvous, which stores it with the field.
        /// </summary>
        public void AddField(string name, Opaque value, ushort id) => AddField(name, value);

        public MessageField GetField(string name) => fields.Find(f => f.Name == name);

        // Field types on the wire: 0 string, 1 int, 2 long, 3 double, 4 bool, 5 opaque.
        internal void Write(BinaryWriter w)
        {
            w.Write(ReplySubject ?? "");
            w.Write(fields.Count);
            foreach (MessageField f in fields)
            {
                w.Write(f.Name);
                switch (f.Value)
                {
                    case string s: w.Write((byte)0); w.Write(s); break;
                    case int i: w.Write((byte)1); w.Write(i); break;
                    case long l: w.Write((byte)2); w.Write(l); break;
                    case double d: w.Write((byte)3); w.Write(d); break;
                    case bool b: w.Write((byte)4); w.Write(b); break;
                    case byte[] bytes: w.Write((byte)5); w.Write(bytes.Length); w.Write(bytes); break;
                }
            }
        }

        internal static Message Read(string subject, BinaryReader r)
        {
            Message m = new Message { SendSubject = subject, ReplySubject = r.ReadString() };
            if (m.ReplySubject == "") m.ReplySubject = null;
            for (int n = r.ReadInt32(); n > 0; n--)
            {
                string name = r.ReadString();
                byte type = r.ReadByte();
                object value = type == 0 ? r.ReadString() : type == 1 ? r.ReadInt32() : type == 2 ? r.ReadInt64()
                    : type == 3 ? r.ReadDouble() : type == 4 ? (object)r.ReadBoolean() : r.ReadBytes(r.ReadInt32());
                m.fields.Add(new MessageField(name, value));
            }
            return m;
        }
    }
}
