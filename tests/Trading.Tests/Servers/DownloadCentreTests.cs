using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using Xunit;

namespace Trading.Tests.Servers
{
    /// <summary>The program's SymbolsDownload against the download centre stand-in, into a fresh AppPath.</summary>
    public class DownloadCentreTests : IDisposable
    {
        private readonly DownloadCentre.Server server;
        private readonly string appPath = Path.Combine(Path.GetTempPath(), "dc" + Guid.NewGuid().ToString("N"));

        public DownloadCentreTests()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            string url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            server = new DownloadCentre.Server(url, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "download"));
            server.Start();
            Directory.CreateDirectory(appPath + "\\config");
            // Pointing the program's static AppPath and download centre address here makes every
            // download in these tests ask this server and write under this folder.
            MdiTrading.AppPath = appPath;
            MdiTrading.m_downloadCenter = url;
        }

        public void Dispose()
        {
            server.Stop();
            // The recursive delete also removes the config folder and every file the downloads
            // wrote.
            Directory.Delete(appPath, true);
        }

        [Fact]
        public void ProgramsCompanyInfoReaderReadsTheDownloadedCompanySettings()
        {
            Type readerType = typeof(MdiTrading).Assembly.GetType("Trading.CompanyInfoReader");
            // CompanyInfoReader is reached by reflection, and its static FileName is set before
            // the download so that the reader created below reads the file in the fresh config
            // folder.
            readerType.GetField("FileName").SetValue(null, appPath + "\\config\\CompanySettings.xml");
            new SymbolsDownload().DownloadCompanySettings("1.0.0.0");

            // The true argument lets Activator call a non-public constructor.
            object reader = Activator.CreateInstance(readerType, true);
            Dictionary<string, string> urls = (Dictionary<string, string>)readerType.GetMethod("GetUrl").Invoke(reader, null);
            // These addresses use fixed ports, not this test's random one, so they come from the
            // downloaded settings file, not from m_downloadCenter.
            Assert.Equal("http://127.0.0.1:8081", urls["DownloadCenter"]);
            Assert.Equal("http://127.0.0.1:8082/", urls["MIWebService"]);
            Assert.Equal("1.0.0.0", readerType.GetMethod("GetVersion").Invoke(reader, null));
        }

        [Fact]
        public void DownloadedSymbolListLoadsTheExchangesContracts()
        {
            Assert.True(new SymbolsDownload().DownloadSymbolList("NSE", "1.0") > 0);

            // The start switches the local cache off on this machine (SetFlipBooster).
            MdiTrading.m_bEnableBooster = false;
            ExchangeHelper nse = new ExchangeHelper { SetGetExgName = "NSE", SetGetExgType = "CM", SetGetExgPrefix = "NSE." };
            // GetSymbol then looks RELIANCE up in the list loaded from the file that
            // DownloadSymbolList wrote under AppPath.
            nse.SetSymbolList("NSE", new Dictionary<string, List<string>> { { "NSE", new List<string> { "NSE", "1", "0", "2" } } });
            Symbol reliance = nse.GetSymbol("RELIANCE");
            Assert.Equal("2885", reliance.InstrId);
            Assert.Equal("EQ", reliance.Series);
            Assert.Equal("RELIANCE INDUSTRIES LTD", reliance.SymbolFullName);
            Assert.Equal(new List<string> { "BE", "BZ" }, nse.GetTradetoTradeSeries());
        }
    }
}
