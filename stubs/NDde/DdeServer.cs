// Stand-in for NDde.Server.DdeServer and DdeConversation: keeps the registered service and records each advise with the data OnAdvise gives for a text link.
using System;
using System.Collections.Generic;

namespace NDde.Server
{
    public sealed class DdeConversation
    {
        internal DdeConversation(string service, string topic, IntPtr handle)
        {
            Service = service;
            Topic = topic;
            Handle = handle;
        }

        public string Service { get; private set; }

        public string Topic { get; private set; }

        public IntPtr Handle { get; private set; }
    }

    public abstract class DdeServer
    {
        private const int TextFormat = 1;
        private readonly Dictionary<string, byte[]> advised = new Dictionary<string, byte[]>();

        protected DdeServer(string service)
        {
            Service = service;
        }

        public string Service { get; private set; }

        public bool IsRegistered { get; private set; }

        /// <summary>The data OnAdvise last gave for each advised "topic!item", as a DDE text client would receive it.</summary>
        public IDictionary<string, byte[]> Advised { get { return advised; } }

        /// <summary>
        /// This only sets IsRegistered: no DDE service is created, so no client connects and none
        /// of the conversation callbacks such as OnExecute, OnPoke or OnRequest is ever called,
        /// unlike NDde's Register.
        /// </summary>
        public virtual void Register()
        {
            IsRegistered = true;
        }

        public virtual void Unregister()
        {
            IsRegistered = false;
        }

        /// <summary>Notifies the advise links on topic and item: asks OnAdvise for the data in text format and records it.
        /// An unregistered service has no links.</summary>
        public void Advise(string topic, string item)
        {
            if (!IsRegistered)
                return;
            // OnAdvise is asked even when no client has started a link, and only in text format.
            byte[] data = OnAdvise(topic, item, TextFormat);
            if (data != null)
                advised[topic + "!" + item] = data;
        }

        protected virtual bool OnBeforeConnect(string topic) { return true; }

        protected virtual void OnAfterConnect(DdeConversation conversation) { }

        protected virtual void OnDisconnect(DdeConversation conversation) { }

        protected virtual bool OnStartAdvise(DdeConversation conversation, string item, int format) { return false; }

        protected virtual void OnStopAdvise(DdeConversation conversation, string item) { }

        protected virtual ExecuteResult OnExecute(DdeConversation conversation, string command) { return ExecuteResult.NotProcessed; }

        protected virtual PokeResult OnPoke(DdeConversation conversation, string item, byte[] data, int format) { return PokeResult.NotProcessed; }

        protected virtual RequestResult OnRequest(DdeConversation conversation, string item, int format) { return RequestResult.NotProcessed; }

        protected virtual byte[] OnAdvise(string topic, string item, int format) { return null; }

        public struct ExecuteResult
        {
            public static readonly ExecuteResult Processed = new ExecuteResult { IsProcessed = true };
            public static readonly ExecuteResult NotProcessed = new ExecuteResult();

            public bool IsProcessed { get; private set; }
        }

        public struct PokeResult
        {
            public static readonly PokeResult Processed = new PokeResult { IsProcessed = true };
            public static readonly PokeResult NotProcessed = new PokeResult();

            public bool IsProcessed { get; private set; }
        }

        public struct RequestResult
        {
            public static readonly RequestResult NotProcessed = new RequestResult();

            public RequestResult(byte[] data) : this() { Data = data; }

            public byte[] Data { get; private set; }
        }
    }
}
