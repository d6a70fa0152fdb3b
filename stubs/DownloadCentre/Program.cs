// Stand-in for the download centre: an HTTP server over a folder of the files the program downloads.
using System;
using System.IO;
using System.Linq;
using System.Net;

namespace DownloadCentre
{
    public class Server
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly string folder;
        private readonly byte[] companySettings;

        /// <summary>Serves folder at prefix (e.g. "http://127.0.0.1:8081/"), and CompanySettings encrypted from the folder's CompanySettings.xml.</summary>
        public Server(string prefix, string folder)
        {
            this.folder = folder;
            companySettings = Encrypt(Path.Combine(folder, "CompanySettings.xml"));
            listener.Prefixes.Add(prefix);
        }

        /// <summary>
        /// config\CompanySettings as the program reads it: the program's own CompanyInfoReader opens the plain file
        /// at its FileName and, on closing it, writes AppPath\config\CompanySettings encrypted.
        /// </summary>
        public static byte[] Encrypt(string companySettingsXml)
        {
            string appPath = Path.Combine(Path.GetTempPath(), "DownloadCentre" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(appPath + "\\config");
            Trading.MdiTrading.AppPath = appPath;
            Trading.CompanyInfoReader.FileName = appPath + "\\config\\CompanySettings.xml";
            File.Copy(companySettingsXml, Trading.CompanyInfoReader.FileName);
            new Trading.CompanyInfoReader();
            byte[] encrypted = File.ReadAllBytes(appPath + "\\config\\CompanySettings");
            Directory.Delete(appPath, true);
            return encrypted;
        }

        public void Start()
        {
            listener.Start();
            listener.BeginGetContext(Answer, null);
        }

        public void Stop()
        {
            listener.Close();
        }

        /// <summary>
        /// Answers by file name: the last part of the path, without a query ("?..." or "&amp;ver=..." as MI_XML_URL
        /// carries it), matched case-insensitively in the folder; "CompanySettings" is the encrypted settings; the root
        /// answers empty (the auto-updater's reachability check).
        /// </summary>
        private void Answer(IAsyncResult ar)
        {
            HttpListenerContext context;
            try
            {
                context = listener.EndGetContext(ar);
                listener.BeginGetContext(Answer, null);
            }
            catch (Exception e) when (e is HttpListenerException || e is ObjectDisposedException)
            {
                return;
            }
            string path = WebUtility.UrlDecode(context.Request.RawUrl.Split('?')[0]).Split('&')[0];
            string name = path.Split('/', '\\').Last();
            string file = Directory.GetFiles(folder).FirstOrDefault(f => Path.GetFileName(f).Equals(name, StringComparison.OrdinalIgnoreCase));
            byte[] body = name.Equals("CompanySettings", StringComparison.OrdinalIgnoreCase) ? companySettings : file != null ? File.ReadAllBytes(file) : path == "/" ? new byte[0] : null;
            Console.WriteLine(context.Request.HttpMethod + " " + context.Request.RawUrl + " -> " + (body == null ? "404" : body.Length + " bytes"));
            if (body == null)
                context.Response.StatusCode = 404;
            else
                context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }
    }

    public static class Program
    {
        /// <summary>DownloadCentre.exe [prefix, default http://127.0.0.1:8081/] [folder, default data/download beside the exe]; "" takes the default</summary>
        public static void Main(string[] args)
        {
            Func<int, string> arg = i => args.Length > i && args[i] != "" ? args[i] : null;
            string prefix = arg(0) ?? "http://127.0.0.1:8081/";
            Server server = new Server(prefix, arg(1) ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "download"));
            server.Start();
            Console.WriteLine("Download centre at " + prefix);
            System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
        }
    }
}
