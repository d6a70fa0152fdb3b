// The market summary web service's operations that only the market information screens call (world indices,
// board meetings, holiday calendar, NRI banned scrips), over the WsSummary client's address and binding.
namespace Trading.WebRefSummary {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    [WebServiceBinding(Name="WsSummaryPortBinding", Namespace=WsSummary.NS)]
    public class WsMarketInfo : WsSummary {

        public WsMarketInfo() {
            this.Timeout = 5000;
        }

        [SoapDocumentMethod("", RequestNamespace=NS, ResponseNamespace=NS, Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement("return", Form=XmlSchemaForm.Unqualified)]
        public worldMarket[] getWorldMarket() {
            return (worldMarket[])this.Invoke("getWorldMarket", new object[0])[0];
        }

        /// <summary>arg0 exchange, arg1 security ("" for all), arg2/arg3 from/to date (yyyy-MM-dd, "" for the coming ones).</summary>
        [SoapDocumentMethod("", RequestNamespace=NS, ResponseNamespace=NS, Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement("return", Form=XmlSchemaForm.Unqualified)]
        public boardMeetings[] getBoardMeetings([XmlElement(Form=XmlSchemaForm.Unqualified)] string arg0, [XmlElement(Form=XmlSchemaForm.Unqualified)] string arg1, [XmlElement(Form=XmlSchemaForm.Unqualified)] string arg2, [XmlElement(Form=XmlSchemaForm.Unqualified)] string arg3) {
            return (boardMeetings[])this.Invoke("getBoardMeetings", new object[] {arg0, arg1, arg2, arg3})[0];
        }

        /// <summary>arg0 exchange, arg1 year.</summary>
        [SoapDocumentMethod("", RequestNamespace=NS, ResponseNamespace=NS, Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement("return", Form=XmlSchemaForm.Unqualified)]
        public holidayCalender[] getHolidayCalender([XmlElement(Form=XmlSchemaForm.Unqualified)] string arg0, [XmlElement(Form=XmlSchemaForm.Unqualified)] string arg1) {
            return (holidayCalender[])this.Invoke("getHolidayCalender", new object[] {arg0, arg1})[0];
        }

        /// <summary>The security codes of the exchange that NRI clients may not buy.</summary>
        [SoapDocumentMethod("", RequestNamespace=NS, ResponseNamespace=NS, Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement("return", Form=XmlSchemaForm.Unqualified)]
        public string[] getNRIBannedScrips([XmlElement(Form=XmlSchemaForm.Unqualified)] string arg0) {
            return (string[])this.Invoke("getNRIBannedScrips", new object[] {arg0})[0];
        }
    }
}
