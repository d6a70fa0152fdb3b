/*
 * Publishes one string value over DDE for a single topic and item pair. OnUpdate stores the value,
 * topic and item in fields shared with OnAdvise and OnRequest, then raises an advise for that
 * pair. OnAdvise then answers advise loops and OnRequest answers direct requests, in both cases
 * only for text format 1 and only for the pair last passed to OnUpdate. Register registers the
 * service before starting the timer and creating the Random instance, and Unregister stops the
 * timer before unregistering. The remaining callbacks write one console line each and accept what
 * the client asks.
 */
using System;
using System.Timers;
using NDde.Server;
using System.Text;
using Timer = System.Collections;

namespace Trading
{
  
    public sealed class A_DdeServer : NDde.Server.DdeServer
    {
        
        private Random rnd;
        private System.Timers.Timer _Timer = new System.Timers.Timer();
        private string topicKey;
        /// <summary>
        /// Value last passed to OnUpdate. With topicKey and fieldID it forms the whole published
        /// state, so an update for another pair replaces it.
        /// </summary>
        private string UpdateValue;
        private string fieldID;

        public string Value
        {
            get { return UpdateValue;}
            set { UpdateValue =value; }
        }

        public string Topic
        {
            get{ return topicKey;}
            set{ topicKey = value;}
        }

        public string FieldID
        {
            get { return fieldID; }
            set{ fieldID = value; }
        }
      
            
        public A_DdeServer(string service)
            : base(service)
        {
           
        }

        /// <summary>
        /// The fields are set before Advise because OnAdvise reads them when building the data for
        /// this topic and item. Any exception from Advise is swallowed, and the new value stays
        /// stored.
        /// </summary>
        public void OnUpdate(string topic, string item, string value)
        {
            try
            {
                Value = value;
                topicKey = topic;
                fieldID = item;
                base.Advise(topic, item);
            }
            catch
            {
            }
        }
          
      
        /// <summary>
        /// Random is created after the service is registered and the timer started.
        /// </summary>
        public override void Register()
        {
            base.Register();
            _Timer.Start();
            
            rnd = new Random();
        }

        public override void Unregister()
        {
            _Timer.Stop();
            base.Unregister();
        }

        /// <summary>
        /// Every topic is accepted, so any client can open a conversation with this service.
        /// </summary>
        protected override bool OnBeforeConnect(string topic)
        {
            Console.WriteLine("OnBeforeConnect:".PadRight(16)
                + " Service='" + base.Service
                + "' Topic='" + topic + "'");
            return true;
        }

        protected override void OnAfterConnect(NDde.Server.DdeConversation conversation)
        {
            Console.WriteLine("OnAfterConnect:".PadRight(16)
                + " Service='" + conversation.Service
                + "' Topic='" + conversation.Topic
                + "' Handle=" + conversation.Handle);
        }

        protected override void OnDisconnect(NDde.Server.DdeConversation conversation)
        {
            Console.WriteLine("OnDisconnect:".PadRight(16)
                + " Service='" + conversation.Service
                + "' Topic='" + conversation.Topic
                + "' Handle=" + conversation.Handle);
        }

        protected override bool OnStartAdvise(NDde.Server.DdeConversation conversation, string item, int format)
        {
            Console.WriteLine("OnStartAdvise:".PadRight(16)
                + " Service='" + conversation.Service
                + "' Topic='" + conversation.Topic
                + "' Handle=" + conversation.Handle
                + " Item='" + item + "' Format=" + format);

            // Format 1 is the standard Windows CF_TEXT clipboard format. Returning false for any
            // other format refuses the advise loop, which matches OnAdvise producing bytes only
            // for format 1.
            return 1 == (format);
        }

        protected override void OnStopAdvise(NDde.Server.DdeConversation conversation, string item)
        {
            Console.WriteLine("OnStopAdvise:".PadRight(16)
                + " Service='" + conversation.Service
                + "' Topic='" + conversation.Topic
                + "' Handle=" + conversation.Handle
                + " Item='" + item + "'");
        }

        protected override NDde.Server.DdeServer.ExecuteResult OnExecute(NDde.Server.DdeConversation conversation, string command)
        {
            Console.WriteLine("OnExecute:".PadRight(16)
                + " Service='" + conversation.Service
                + "' Topic='" + conversation.Topic
                + "' Handle=" + conversation.Handle
                + " Command='" + command + "'");
                         // Every command is reported as processed, although nothing is done with
                         // it.
                         return NDde.Server.DdeServer.ExecuteResult.Processed;
        }

        protected override NDde.Server.DdeServer.PokeResult OnPoke(NDde.Server.DdeConversation conversation, string item, byte[] data, int format)
        {
            Console.WriteLine("OnPoke:".PadRight(16)
                + " Service='" + conversation.Service
                + "' Topic='" + conversation.Topic
                + "' Handle=" + conversation.Handle
                + " Item='" + item
                + "' Data=" + data.Length
                + " Format=" + format);
            // The poked bytes are only counted for the log line, yet the poke is still reported as
            // processed.
            return NDde.Server.DdeServer.PokeResult.Processed;
        }

        protected override RequestResult OnRequest(NDde.Server.DdeConversation conversation, string item, int format)
        {
            Console.WriteLine("OnRequest:".PadRight(16)
                + " Service='" + conversation.Service
                + "' Topic='" + conversation.Topic
                + "' Handle=" + conversation.Handle
                + " Item='" + item + "' Format=" + format);
            // A direct request in text format answers the current value for the last updated pair, else "0".
            if (1 == (format))
            {
                // Example: after OnUpdate("T1", "I1", "101.5"), a text request on topic T1 for
                // item I1 returns the ASCII bytes of "101.5". A request for item I2 returns "0".
                if (topicKey == conversation.Topic && fieldID == item && Value != null)
                {
                    return new RequestResult(Encoding.ASCII.GetBytes(Value));
                }
                return new RequestResult(Encoding.ASCII.GetBytes("0"));
            }
            // Non-text formats are refused, as in OnStartAdvise.
            return RequestResult.NotProcessed;
        }

        protected override byte[] OnAdvise(string topic, string item, int format)
        {
                       
            // A null result tells the server there is no data for this pair, so only the pair last
            // set by OnUpdate is pushed to advising clients.
            if (1 == (format) && (topicKey ==topic && fieldID==item ))
             {
               return System.Text.ASCIIEncoding.ASCII.GetBytes(Value);
        
            }
            return null;
        }
        
    }
    
}
