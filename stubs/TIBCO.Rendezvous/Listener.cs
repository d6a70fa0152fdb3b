// Stand-in for TIBCO.Rendezvous Queue, Dispatcher and Listener: subject subscriptions delivered on a dispatcher thread.
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace TIBCO.Rendezvous
{
    public delegate void MessageReceivedEventHandler(object listener, MessageReceivedEventArgs messageReceivedEventArgs);

    public class MessageReceivedEventArgs : EventArgs
    {
        public Message Message { get; }
        public object Closure { get; }
        internal MessageReceivedEventArgs(Message message, object closure) { Message = message; Closure = closure; }
    }

    public class Queue
    {
        internal readonly BlockingCollection<Action> Events = new BlockingCollection<Action>();
    }

    public class Dispatcher
    {
        // Runs the queue's events one after another on its own thread; a failing callback does not stop it.
        public Dispatcher(Queue queue)
        {
            new Thread(() =>
            {
                foreach (Action a in queue.Events.GetConsumingEnumerable())
                {
                    try { a(); }
                    catch (Exception e) { Console.Error.WriteLine("RV dispatch: " + e.Message); }
                }
            }) { IsBackground = true, Name = "RV dispatcher" }.Start();
        }
    }

    public class Listener
    {
        private readonly Queue queue;
        private readonly object closure;
        public string Subject { get; }
        public event MessageReceivedEventHandler MessageReceived;

        public Listener(Queue queue, Transport transport, string subject, object closure)
        {
            if (string.IsNullOrEmpty(subject)) throw new RendezvousException("Listener needs a subject");
            this.queue = queue;
            this.closure = closure;
            Subject = subject;
            transport.AddListener(this);
        }

        internal void Deliver(Message m) => queue.Events.Add(() => MessageReceived?.Invoke(this, new MessageReceivedEventArgs(m, closure)));
    }
}
