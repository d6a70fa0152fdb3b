using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using Xunit;

namespace Trading.Tests.Servers
{
    public class DownloadCentreTests
    {
        [Fact]
        public void ProgramsCompanyInfoReaderReadsTheDownloadedCompanySettings()
        {
            string data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            string url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            DownloadCentre.Server server = new DownloadCentre.Server(url, Path.Combine(data, "download"));
            server.Start();
            try
            {
                string appPath = Path.Combine(Path.GetTempPath(), "dc" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(appPath + "\\config");
                new WebClient().DownloadFile(url + "CompanySettings", appPath + "\\config\\CompanySettings");

                // The program's CompanyInfoReader, as linked into the download centre, decrypts and reads it.
                Assembly program = typeof(DownloadCentre.Server).Assembly;
                program.GetType("Trading.MdiTrading").GetField("AppPath").SetValue(null, appPath);
                Type readerType = program.GetType("Trading.CompanyInfoReader");
                readerType.GetField("FileName").SetValue(null, appPath + "\\config\\CompanySettings.xml");
                object reader = Activator.CreateInstance(readerType, true);
                Dictionary<string, string> urls = (Dictionary<string, string>)readerType.GetMethod("GetUrl").Invoke(reader, null);
                Assert.Equal("http://127.0.0.1:8081", urls["DownloadCenter"]);
                Assert.Equal("http://127.0.0.1:8082/", urls["MIWebService"]);
                Assert.Equal("1.0.0.0", readerType.GetMethod("GetVersion").Invoke(reader, null));

                // The symbol lists are served by file name, whatever the path and case.
                Assert.Equal(File.ReadAllText(Path.Combine(data, "download", "symbol_list_nse_1.csv")),
                    new WebClient().DownloadString(url + "config/symbol_list_NSE_1.csv"));
                Directory.Delete(appPath, true);
            }
            finally
            {
                server.Stop();
            }
        }
    }
}
