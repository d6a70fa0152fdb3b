// Stand-in for the Outlook interop: the default folders are folders of mail files (Outlook/<folder> under the local application data folder).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;

namespace Microsoft.Office.Interop.Outlook
{
    public enum OlDefaultFolders { olFolderInbox = 6 }

    public interface Application
    {
        _NameSpace GetNamespace(string type);
    }

    public class ApplicationClass : Application
    {
        /// <summary>
        /// The type argument is ignored here; Outlook supports only "MAPI".
        /// </summary>
        public _NameSpace GetNamespace(string type) { return new _NameSpace(); }
    }

    public class _NameSpace
    {
        /// <summary>The stand-in has one profile and no password, so logging on always succeeds.</summary>
        public void Logon(object profile, object password, object showDialog, object newSession) { }

        public MAPIFolder GetDefaultFolder(OlDefaultFolders folder)
        {
            string name = folder.ToString().Substring("olFolder".Length);
            return new MAPIFolder(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Outlook", name));
        }
    }

    public class MAPIFolder
    {
        internal MAPIFolder(string path)
        {
            // The files are read once, when the folder is made, and only MailItems fill it, so
            // later files are not seen and no PostItem or MeetingItem is ever returned, though an
            // Outlook inbox can hold them.
            Items = new Items(Directory.Exists(path) ? Directory.GetFiles(path, "*.eml").Select(MailItem.Read).OrderBy(m => m.SentOn) : Enumerable.Empty<MailItem>());
        }

        public Items Items { get; private set; }
    }

    /// <summary>The folder's items, oldest first, numbered from 1.</summary>
    public class Items
    {
        private readonly List<object> items;

        internal Items(IEnumerable<object> items) { this.items = items.ToList(); }

        public int Count { get { return items.Count; } }

        public object this[object index] { get { return items[Convert.ToInt32(index) - 1]; } }
    }

    public class MailItem
    {
        public DateTime SentOn { get; internal set; }
        public string SenderName { get; internal set; }
        public string Subject { get; internal set; }
        public string Body { get; internal set; }
        public string HTMLBody { get; internal set; }

        /// <summary>Reads a mail file: header lines (From, Subject, Date, Content-Type), a blank line, then the body.</summary>
        internal static MailItem Read(string file)
        {
            string[] lines = File.ReadAllLines(file);
            int blank = Array.IndexOf(lines, "");
            if (blank < 0)
                blank = lines.Length;
            Dictionary<string, string> headers = lines.Take(blank).Where(l => l.Contains(':'))
                .GroupBy(l => l.Substring(0, l.IndexOf(':')).Trim(), StringComparer.OrdinalIgnoreCase)
                .ToDictionary(g => g.Key, g => g.First().Substring(g.First().IndexOf(':') + 1).Trim(), StringComparer.OrdinalIgnoreCase);
            Func<string, string> header = key => headers.ContainsKey(key) ? headers[key] : null;
            string body = string.Join(Environment.NewLine, lines.Skip(blank + 1));
            bool html = (header("Content-Type") ?? "").StartsWith("text/html", StringComparison.OrdinalIgnoreCase);
            DateTimeOffset sent;
            return new MailItem
            {
                SentOn = DateTimeOffset.TryParse(header("Date"), CultureInfo.InvariantCulture, DateTimeStyles.None, out sent) ? sent.LocalDateTime : File.GetLastWriteTime(file),
                // Outlook gives the sender's display name, without the address.
                SenderName = header("From") == null ? null : Regex.Replace(header("From"), @"\s*<[^>]*>$", "").Trim('"', ' '),
                Subject = header("Subject"),
                Body = html ? WebUtility.HtmlDecode(Regex.Replace(body, "<[^>]*>", "")) : body,
                HTMLBody = html ? body : "<html><body><pre>" + WebUtility.HtmlEncode(body) + "</pre></body></html>",
            };
        }
    }

    public class PostItem
    {
        public DateTime SentOn { get; internal set; }
        public string SenderName { get; internal set; }
        public string Subject { get; internal set; }
        public string Body { get; internal set; }
        public string HTMLBody { get; internal set; }
    }

    public class MeetingItem
    {
        public DateTime SentOn { get; internal set; }
        public string SenderName { get; internal set; }
        public string Subject { get; internal set; }
        public string Body { get; internal set; }
    }
}
