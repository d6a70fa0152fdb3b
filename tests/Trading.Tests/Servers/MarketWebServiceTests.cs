extern alias MarketWebService;
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Schema;
using System.Xml.Serialization;
using MarketWebService::Trading.WebRefSummary;
using Xunit;

namespace Trading.Tests.Servers
{
    public class MarketWebServiceTests
    {
        /// <summary>getBulkDeal declared as the program's WsSummary client declares it.</summary>
        [WebServiceBinding(Name = "WsSummaryPortBinding", Namespace = NS)]
        public class Summary : SoapHttpClientProtocol
        {
            public const string NS = "http://ws.marketsummary.git.com/";

            [SoapDocumentMethod("", RequestNamespace = NS, ResponseNamespace = NS, Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
            [return: XmlElement("return", Form = XmlSchemaForm.Unqualified)]
            public bulkDeal[] getBulkDeal([XmlElement(Form = XmlSchemaForm.Unqualified)] string arg0, [XmlElement(Form = XmlSchemaForm.Unqualified)] string arg1, [XmlElement(Form = XmlSchemaForm.Unqualified)] string arg2, [XmlElement(Form = XmlSchemaForm.Unqualified)] string arg3)
            {
                return (bulkDeal[])Invoke("getBulkDeal", new object[] { arg0, arg1, arg2, arg3 })[0];
            }
        }

        [Fact]
        public void GetBulkDealReturnsTheExchangesRowsOfItsFile()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            string url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            MarketWebService::MarketWebService.Server server = new MarketWebService::MarketWebService.Server(url, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "ws"), null);
            server.Start();
            try
            {
                bulkDeal[] deals = new Summary { Url = url }.getBulkDeal("NSE", "2026-12-01", "2026-12-11", "");
                Assert.Equal(2, deals.Length);
                Assert.Equal("SBIN", deals[0].security);
                Assert.Equal(1250000m, deals[0].quantityTraded);
                Assert.Equal(611.20m, deals[0].tradedPriceOrWeighted);
                Assert.Equal("SELL", deals[1].buySell);
            }
            finally
            {
                server.Stop();
            }
        }
    }
}
