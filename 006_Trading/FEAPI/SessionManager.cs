using System;
using System.Collections.Generic;
using System.Net.Sockets;

namespace FEAPI
{
    /// <summary>The process-wide table of market data sessions, by session name.</summary>
    public class SessionManager
    {
        private static readonly SessionManager instance = new SessionManager();
        private readonly Dictionary<string, Session> sessions = new Dictionary<string, Session>();

        public static SessionManager getInstance()
        {
            return instance;
        }

        /// <summary>Creates (or replaces) the session named c.SessionName; it connects on Session.Connect.</summary>
        public Session CreateSession(Config c)
        {
            lock (sessions)
            {
                RemoveSession(c.SessionName);
                return sessions[c.SessionName] = new Session(c);
            }
        }

        public Session getSession(string name)
        {
            lock (sessions)
            {
                Session s;
                return sessions.TryGetValue(name, out s) ? s : null;
            }
        }

        /// <summary>Closes and forgets the named session; an unknown name does nothing.</summary>
        public void RemoveSession(string name)
        {
            lock (sessions)
            {
                Session s = getSession(name);
                if (s == null) return;
                s.Disconnect();
                sessions.Remove(name);
            }
        }

        /// <summary>True when a TCP connection to the server opens within c.ConnectionTimeOut seconds.</summary>
        public bool TestConnection(Config c)
        {
            using (TcpClient client = new TcpClient())
            {
                try
                {
                    IAsyncResult ar = client.BeginConnect(c.HostNameOrAddress, c.RemoteEndPort, null, null);
                    if (!ar.AsyncWaitHandle.WaitOne(c.ConnectionTimeOut > 0 ? c.ConnectionTimeOut * 1000 : -1)) return false;
                    client.EndConnect(ar);
                    return true;
                }
                catch (SocketException)
                {
                    return false;
                }
            }
        }
    }
}
