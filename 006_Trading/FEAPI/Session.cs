using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using FEAPI.Common;

namespace FEAPI
{
    /// <summary>
    /// One connection to the market data server.
    /// Wire format: TCP, UTF-8 text, one message per line ending in "\n".
    ///   client: LOGIN &lt;sessionName&gt; &lt;userCode&gt;
    ///   server: LOGIN &lt;errorCode&gt; &lt;sessionId&gt;     errorCode as in ErrorCodes (0 = logged in)
    ///   client: SUB &lt;subject&gt;        e.g. "SUB 1.NSE.6.3", sent when the first client starts listening to
    ///                                 the subject (the server answers with the subject's current values); a later
    ///                                 client of the subject takes the last update the session received for it
    ///   client: UNSUB &lt;subject&gt;      sent when the last client of the subject stops listening
    ///   server: UPD &lt;subject&gt; &lt;fid&gt;=&lt;value&gt;[;&lt;value&gt;...]|&lt;fid&gt;=...   e.g.
    ///           "UPD 1.NSE.6.3 76=1.NSE.6.3|10=101.25|7=101.20;101.15|9=101.30;101.35|22=10:15:02"
    /// Values take their type from the definition file (config\FIELDS.DEF, lines "fid TAB NAME TAB TYPE"):
    /// NUMERIC and SIGNEDNUMERIC give double ('.' decimal point), INTEGER int, LONGINTEGER long, any other
    /// type or an undefined fid a string. A value writes '%', '|' and ';' as %25, %7C and %3B (a market pointer's
    /// "text|user|venue|..."). The program drops updates whose field 76 (RIC) differs from
    /// the subject, so the server sends 76=&lt;subject&gt; in each update.
    /// </summary>
    public class Session
    {
        private readonly Config config;
        private readonly Dictionary<int, string[]> definitions = new Dictionary<int, string[]>();
        private readonly Dictionary<string, List<IRecordUpdateClient>> listeners = new Dictionary<string, List<IRecordUpdateClient>>();
        private readonly Dictionary<string, MDSMsg> last = new Dictionary<string, MDSMsg>();
        private TcpClient client;
        private StreamWriter writer;
        private string sessionId;

        internal Session(Config c)
        {
            config = c;
            if (File.Exists(c.DefinitionFile))
                foreach (string line in File.ReadAllLines(c.DefinitionFile))
                {
                    string[] cols = line.Split('\t');
                    if (line.StartsWith("#") || cols.Length < 3) continue;
                    definitions[int.Parse(cols[0])] = new string[] { cols[1], cols[2] };
                }
        }

        /// <summary>Connects and logs in; the reply's ERROR_CD field holds the result (ErrorCodes).</summary>
        public MDSMsg Connect()
        {
            int code;
            try
            {
                Disconnect();
                TcpClient tcp = new TcpClient();
                int timeout = config.ConnectionTimeOut > 0 ? config.ConnectionTimeOut * 1000 : Timeout.Infinite;
                IAsyncResult ar = tcp.BeginConnect(config.HostNameOrAddress, config.RemoteEndPort, null, null);
                if (!ar.AsyncWaitHandle.WaitOne(timeout))
                {
                    tcp.Close();
                    return Reply(ErrorCodes.CONNECTION_ERROR);
                }
                tcp.EndConnect(ar);
                NetworkStream stream = tcp.GetStream();
                stream.ReadTimeout = timeout;
                StreamReader reader = new StreamReader(stream, new UTF8Encoding(false));
                StreamWriter w = new StreamWriter(stream, new UTF8Encoding(false)) { AutoFlush = true, NewLine = "\n" };
                w.WriteLine("LOGIN " + config.SessionName + " " + config.UserCode);
                string[] reply = (reader.ReadLine() ?? "").Split(' ');
                code = reply[0] == "LOGIN" && reply.Length > 1 ? int.Parse(reply[1]) : ErrorCodes.UNKNOWN_ERROR;
                if (code != ErrorCodes.MDS_LOGIN_SUCCESS)
                {
                    tcp.Close();
                    return Reply(code);
                }
                stream.ReadTimeout = Timeout.Infinite;
                lock (listeners)
                {
                    client = tcp;
                    writer = w;
                    sessionId = reply.Length > 2 ? reply[2] : "";
                    foreach (string subject in listeners.Keys)
                        Send("SUB " + subject);
                }
                new Thread(() => Read(tcp, reader)) { IsBackground = true, Name = "FEAPI " + config.SessionName }.Start();
            }
            catch (Exception e)
            {
                code = e is IOException || e is SocketException ? ErrorCodes.CONNECTION_ERROR : ErrorCodes.UNKNOWN_ERROR;
            }
            return Reply(code);
        }

        public string getSessionId()
        {
            return sessionId;
        }

        /// <summary>
        /// Registers or drops each client of the request (see SubscriptionReqType) and tells the server.
        /// ERROR_CD of the reply is CONNECTION_ERROR while not connected; the registrations are kept
        /// and sent on the next Connect.
        /// </summary>
        public MDSMsg subscribe(SubscriptionRequest request)
        {
            List<KeyValuePair<IRecordUpdateClient, MDSMsg>> known = new List<KeyValuePair<IRecordUpdateClient, MDSMsg>>();
            MDSMsg reply;
            lock (listeners)
            {
                foreach (KeyValuePair<string, IRecordUpdateClient> entry in request)
                {
                    IRecordUpdateClient c = entry.Value;
                    if (!string.IsNullOrEmpty(c.RemoveSubject) && (request.IsUnsubscribe || c.RemoveSubject != c.ListenSubject))
                        Unlisten(c.RemoveSubject, c);
                    MDSMsg msg;
                    if (!request.IsUnsubscribe && !string.IsNullOrEmpty(c.ListenSubject) && (msg = Listen(c.ListenSubject, c)) != null)
                        known.Add(new KeyValuePair<IRecordUpdateClient, MDSMsg>(c, msg));
                }
                reply = Reply(writer != null ? ErrorCodes.MDS_LOGIN_SUCCESS : ErrorCodes.CONNECTION_ERROR);
            }
            foreach (KeyValuePair<IRecordUpdateClient, MDSMsg> k in known)
                k.Key.OnUpdate(k.Value);
            return reply;
        }

        internal void Disconnect()
        {
            lock (listeners)
            {
                if (client != null) client.Close();
                client = null;
                writer = null;
            }
        }

        /// <summary>
        /// Adds the client; when the subject is already subscribed returns its last update, if one came (asking the
        /// server again would send its answer, a message subject's messages, to the subject's other clients once more),
        /// else subscribes it and returns null.
        /// </summary>
        private MDSMsg Listen(string subject, IRecordUpdateClient c)
        {
            List<IRecordUpdateClient> list;
            MDSMsg msg;
            bool subscribed = listeners.TryGetValue(subject, out list);
            if (!subscribed)
                listeners[subject] = list = new List<IRecordUpdateClient>();
            if (!list.Contains(c)) list.Add(c);
            if (subscribed)
                return last.TryGetValue(subject, out msg) ? msg : null;
            Send("SUB " + subject);
            return null;
        }

        private void Unlisten(string subject, IRecordUpdateClient c)
        {
            List<IRecordUpdateClient> list;
            if (!listeners.TryGetValue(subject, out list) || !list.Remove(c) || list.Count > 0) return;
            listeners.Remove(subject);
            last.Remove(subject);
            Send("UNSUB " + subject);
        }

        private void Send(string line)
        {
            try
            {
                if (writer != null) writer.WriteLine(line);
            }
            catch (IOException)
            {
                Disconnect();
            }
        }

        private void Read(TcpClient tcp, StreamReader reader)
        {
            try
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    string[] parts = line.Split(new char[] { ' ' }, 3);
                    if (parts[0] != "UPD" || parts.Length < 3) continue;
                    MDSMsg msg = Parse(parts[2]);
                    IRecordUpdateClient[] targets;
                    lock (listeners)
                    {
                        List<IRecordUpdateClient> list;
                        if (!listeners.TryGetValue(parts[1], out list)) continue;
                        last[parts[1]] = msg;
                        targets = list.ToArray();
                    }
                    foreach (IRecordUpdateClient target in targets)
                        target.OnUpdate(msg);
                }
            }
            catch (Exception)
            {
                // A closed connection or a line that does not parse ends the feed.
            }
            lock (listeners)
                if (client == tcp) Disconnect();
        }

        private MDSMsg Parse(string text)
        {
            MDSMsg msg = new MDSMsg();
            foreach (string part in text.Split('|'))
            {
                int eq = part.IndexOf('=');
                int fid = int.Parse(part.Substring(0, eq));
                string[] def;
                definitions.TryGetValue(fid, out def);
                Field field = new Field(fid, def == null ? null : def[0]);
                foreach (string value in part.Substring(eq + 1).Split(';'))
                    field.Add(Value(Uri.UnescapeDataString(value), def == null ? null : def[1]));
                msg.Add(field);
            }
            return msg;
        }

        private static object Value(string value, string type)
        {
            switch (type)
            {
                case "NUMERIC":
                case "SIGNEDNUMERIC": return double.Parse(value, CultureInfo.InvariantCulture);
                case "INTEGER": return int.Parse(value, CultureInfo.InvariantCulture);
                case "LONGINTEGER": return long.Parse(value, CultureInfo.InvariantCulture);
                default: return value;
            }
        }

        private static MDSMsg Reply(int code)
        {
            MDSMsg msg = new MDSMsg();
            Field field = new Field(0, "ERROR_CD");
            field.Add(code);
            msg.Add(field);
            return msg;
        }
    }
}
