// Stand-in for the QuickSMS gateway client: no gateway is here, so messages go to a local outbox and groups come from a local list.
using System;
using System.IO;
using System.Linq;

namespace QuickSMS
{
    /// <summary>The gateway's answer to a send: ErrorCode 0 and the request id when it was taken.</summary>
    public class Response
    {
        public int ErrorCode;
        public string Message;
        public string RequestId;
    }

    /// <summary>
    /// Sends messages to the account's contact groups. The account's groups are the lines of SMS\groups.txt, and each
    /// message sent is appended to SMS\outbox.txt, both in the program's folder.
    /// </summary>
    public class SMSClient
    {
        private readonly string userCode, password, senderId, folder;

        public SMSClient(string userCode, string password, string senderId)
        {
            this.userCode = userCode;
            this.password = password;
            this.senderId = senderId;
            folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SMS");
        }

        public string[] GetGroups()
        {
            string file = Path.Combine(folder, "groups.txt");
            return File.Exists(file) ? File.ReadAllLines(file).Select(l => l.Trim()).Where(l => l != "").ToArray() : new string[0];
        }

        public Response SendToGroup(string group, string message)
        {
            if (string.IsNullOrEmpty(userCode) || string.IsNullOrEmpty(password) || string.IsNullOrEmpty(senderId))
                return new Response { ErrorCode = 1, Message = "User code, password and sender id are required" };
            if (!GetGroups().Contains(group))
                return new Response { ErrorCode = 2, Message = "Unknown group " + group };
            string id = Guid.NewGuid().ToString("N");
            Directory.CreateDirectory(folder);
            File.AppendAllText(Path.Combine(folder, "outbox.txt"), string.Join("\t", id, DateTime.Now.ToString("s"), senderId, group, message.Replace("\r", " ").Replace("\n", " ")) + Environment.NewLine);
            return new Response { ErrorCode = 0, Message = "Message queued for " + group, RequestId = id };
        }
    }
}
