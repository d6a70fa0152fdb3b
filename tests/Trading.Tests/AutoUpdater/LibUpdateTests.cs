/*
 * Runs LibUpdate against an HttpListener on a loopback port that serves files held in memory, each
 * test writing a local Update.xml and a server copy that differ only in the versions they name.
 * Serve answers each request with the bytes stored under the requested file name and records that
 * name in asked, so a test can check what was fetched. CheckUpdate points the updater at the
 * temporary folder and the server and returns UploadLoad's string, which the tests expect to be
 * Success, False or Later. Dispose closes the server and deletes the folder and the
 * AutoUpdaterLib.Zip left in the working directory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using AutoUpdaterLib;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace Trading.Tests.AutoUpdater
{
    // Drives LibUpdate the way MdiTrading.CheckUpdate does, against an update server on 127.0.0.1.
    public class LibUpdateTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so every test gets its own folder.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "upd" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Maps a file name to its response body. The lookup ignores case, so a request for
        /// update.xml finds the Update.Xml key.
        /// </summary>
        readonly Dictionary<string, byte[]> served = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);
        readonly List<string> asked = new List<string>();
        readonly HttpListener listener = new HttpListener();
        readonly string url;

        public LibUpdateTests()
        {
            Directory.CreateDirectory(Path.Combine(dir, "config"));
            // Binding to port 0 makes the system choose a free port, which is read, released and
            // then given to HttpListener.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            url = "http://127.0.0.1:" + ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            listener.Prefixes.Add(url + "/");
            listener.Start();
            listener.BeginGetContext(Serve, null);
        }

        void Serve(IAsyncResult ar)
        {
            HttpListenerContext ctx;
            // EndGetContext throws once Dispose has closed the listener, which ends the chain of
            // callbacks. Otherwise the next BeginGetContext is posted before this request is
            // handled, so requests that arrive meanwhile are still accepted.
            try { ctx = listener.EndGetContext(ar); listener.BeginGetContext(Serve, null); }
            catch (Exception) { return; }
            // Only the last path segment counts, after unescaping and turning backslashes into
            // slashes: /x%5CUpdate.Xml looks up Update.Xml.
            var name = Path.GetFileName(Uri.UnescapeDataString(ctx.Request.Url.AbsolutePath).Replace('\\', '/'));
            lock (asked) asked.Add(name);
            if (served.TryGetValue(name, out var body))
                ctx.Response.OutputStream.Write(body, 0, body.Length);
            ctx.Response.Close();
        }

        public void Dispose()
        {
            listener.Close();
            File.Delete("AutoUpdaterLib.Zip");
            Directory.Delete(dir, true);
        }

        static string UpdateXml(string exeVersion, string updaterVersion) =>
            "<Update><Updater><ExeName>Trading</ExeName><ExeVersion>" + exeVersion + "</ExeVersion><DllVersion>1.0.0</DllVersion>" +
            "<ReportVersion>1.0.0</ReportVersion><ExeZipName>Trading.zip</ExeZipName><DllZipName>Dll.zip</DllZipName>" +
            "<ReportZipName>Reports.zip</ReportZipName></Updater><AutoUpdater><AutoUpdaterVersion>" + updaterVersion +
            "</AutoUpdaterVersion></AutoUpdater></Update>";

        string LocalXml => Path.Combine(dir, "config", "Update.xml");

        string CheckUpdate(string serverXml, string localXml)
        {
            served["Update.Xml"] = Encoding.UTF8.GetBytes(serverXml);
            File.WriteAllText(LocalXml, localXml);
            var updater = new LibUpdate();
            updater.DownloadURL = url + "/";
            updater.ExecutableName = "Trading";
            updater.ExeFolder = dir;
            updater.ExeVersion = "1.0.0.0";
            updater.MessageString = "Trading Update";
            updater.ReleaseNoteURL = "";
            updater.UpdateXMLLocalPath = dir + "\\config\\Update.xml";
            updater.UpdaterImagePath = dir + "\\Resource\\flip_updater.jpg";
            updater.NetWorkCopy = false;
            updater.SurveillancePermision = false;
            Assert.True(updater.IsConnectionAvailable());
            return updater.UploadLoad();
        }

        [Fact]
        public void NewerUpdaterOnServer_IsDownloadedAndReported()
        {
            // ZipOutputStream closes the MemoryStream when it is disposed, but ToArray still works
            // on a closed MemoryStream.
            var zip = new MemoryStream();
            using (var zs = new ZipOutputStream(zip))
            {
                zs.PutNextEntry(new ZipEntry("AutoUpdaterLib.dll"));
                zs.Write(Encoding.ASCII.GetBytes("new"), 0, 3);
            }
            served["AutoUpdaterLib.Zip"] = zip.ToArray();
            File.WriteAllText(Path.Combine(dir, "AutoUpdaterLib.dll"), "old");

            // AutoUpdaterVersion is 1.0.1 on the server and 1.0.0 locally, with equal program
            // versions. The test expects the zip to be fetched, the old dll to be kept under
            // Zip_Old and the local file to take the server's version.
            Assert.Equal("Success", CheckUpdate(UpdateXml("1.0.0.0", "1.0.1"), UpdateXml("1.0.0.0", "1.0.0")));
            Assert.Equal("new", File.ReadAllText(Path.Combine(dir, "AutoUpdaterLib.dll")));
            Assert.Equal("old", File.ReadAllText(Path.Combine(dir, "Zip_Old", "AutoUpdaterLib.dll")));
            Assert.Contains("<AutoUpdaterVersion>1.0.1</AutoUpdaterVersion>", File.ReadAllText(LocalXml));
        }

        [Fact]
        public void SameVersions_ReportNoUpdate()
        {
            var xml = UpdateXml("1.0.0.0", "1.0.0");
            Assert.Equal("False", CheckUpdate(xml, xml));
            Assert.Equal(xml, File.ReadAllText(LocalXml));
            Assert.DoesNotContain("AutoUpdaterLib.Zip", asked);
            Assert.False(File.Exists(Path.Combine(dir, "ErrorLog.txt")));
        }

        [Fact]
        public void NewerProgramOnServer_UserChoosesLater()
        {
            bool laterEnabled = false;
            int ticks = 0;
            // A WinForms timer ticks on this thread's message loop.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f is UpdaterForm && f.Visible)
                    {
                        timer.Stop();
                        laterEnabled = f.Controls["btnUpdateLater"].Enabled;
                        ((Button)f.Controls["btnUpdateLater"]).PerformClick();
                        return;
                    }
                    // ticks grows once for each other open form on each tick, so with one such
                    // form it passes 100 after about ten seconds at 100 ms.
                    if (++ticks > 100)
                        f.Close(); // anything else left open would block the run
                }
            };
            timer.Start();
            var result = CheckUpdate(UpdateXml("2.0.0.0", "1.0.0"), UpdateXml("1.0.0.0", "1.0.0"));
            timer.Dispose();

            Assert.True(laterEnabled);
            Assert.Equal("Later", result);
        }
    }
}
