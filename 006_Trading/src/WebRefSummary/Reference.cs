namespace Trading.WebRefSummary {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.832")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.marketsummary.git.com/")]
    public partial class blockDeal {
        
        private string buySellField;
        
        private string clientNameField;
        
        private decimal qtyTradedField;
        
        private bool qtyTradedFieldSpecified;
        
        private string securityField;
        
        private string securityDescField;
        
        private string tradeDateField;
        
        private decimal tradedPriceOrWghtField;
        
        private bool tradedPriceOrWghtFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string buySell {
            get {
                return this.buySellField;
            }
            set {
                this.buySellField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string clientName {
            get {
                return this.clientNameField;
            }
            set {
                this.clientNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal qtyTraded {
            get {
                return this.qtyTradedField;
            }
            set {
                this.qtyTradedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool qtyTradedSpecified {
            get {
                return this.qtyTradedFieldSpecified;
            }
            set {
                this.qtyTradedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string security {
            get {
                return this.securityField;
            }
            set {
                this.securityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string securityDesc {
            get {
                return this.securityDescField;
            }
            set {
                this.securityDescField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tradeDate {
            get {
                return this.tradeDateField;
            }
            set {
                this.tradeDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal tradedPriceOrWght {
            get {
                return this.tradedPriceOrWghtField;
            }
            set {
                this.tradedPriceOrWghtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tradedPriceOrWghtSpecified {
            get {
                return this.tradedPriceOrWghtFieldSpecified;
            }
            set {
                this.tradedPriceOrWghtFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.832")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.marketsummary.git.com/")]
    public partial class commonObject {
        
        private advancesDeclines[] advancesDeclinesField;
        
        private fiiTrading[] fIITradingField;
        
        private mutualFund[] mutualFundField;
        
        private totalTurnOver[] totalTurnOverField;
        
        [System.Xml.Serialization.XmlElementAttribute("advancesDeclines", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public advancesDeclines[] advancesDeclines {
            get {
                return this.advancesDeclinesField;
            }
            set {
                this.advancesDeclinesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("FIITrading", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public fiiTrading[] FIITrading {
            get {
                return this.fIITradingField;
            }
            set {
                this.fIITradingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("mutualFund", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public mutualFund[] mutualFund {
            get {
                return this.mutualFundField;
            }
            set {
                this.mutualFundField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("totalTurnOver", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public totalTurnOver[] totalTurnOver {
            get {
                return this.totalTurnOverField;
            }
            set {
                this.totalTurnOverField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.832")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.marketsummary.git.com/")]
    public partial class advancesDeclines {
        
        private decimal advancesField;
        
        private bool advancesFieldSpecified;
        
        private decimal declinesField;
        
        private bool declinesFieldSpecified;
        
        private decimal indexChangeField;
        
        private bool indexChangeFieldSpecified;
        
        private string tradeDateField;
        
        private decimal unchangedField;
        
        private bool unchangedFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal advances {
            get {
                return this.advancesField;
            }
            set {
                this.advancesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool advancesSpecified {
            get {
                return this.advancesFieldSpecified;
            }
            set {
                this.advancesFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal declines {
            get {
                return this.declinesField;
            }
            set {
                this.declinesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool declinesSpecified {
            get {
                return this.declinesFieldSpecified;
            }
            set {
                this.declinesFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal indexChange {
            get {
                return this.indexChangeField;
            }
            set {
                this.indexChangeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool indexChangeSpecified {
            get {
                return this.indexChangeFieldSpecified;
            }
            set {
                this.indexChangeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tradeDate {
            get {
                return this.tradeDateField;
            }
            set {
                this.tradeDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal unchanged {
            get {
                return this.unchangedField;
            }
            set {
                this.unchangedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool unchangedSpecified {
            get {
                return this.unchangedFieldSpecified;
            }
            set {
                this.unchangedFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.832")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.marketsummary.git.com/")]
    public partial class fiiTrading {
        
        private decimal buyValueField;
        
        private bool buyValueFieldSpecified;
        
        private decimal netValueField;
        
        private bool netValueFieldSpecified;
        
        private decimal sellValueField;
        
        private bool sellValueFieldSpecified;
        
        private string tradeDateField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal buyValue {
            get {
                return this.buyValueField;
            }
            set {
                this.buyValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool buyValueSpecified {
            get {
                return this.buyValueFieldSpecified;
            }
            set {
                this.buyValueFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal netValue {
            get {
                return this.netValueField;
            }
            set {
                this.netValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool netValueSpecified {
            get {
                return this.netValueFieldSpecified;
            }
            set {
                this.netValueFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal sellValue {
            get {
                return this.sellValueField;
            }
            set {
                this.sellValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sellValueSpecified {
            get {
                return this.sellValueFieldSpecified;
            }
            set {
                this.sellValueFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tradeDate {
            get {
                return this.tradeDateField;
            }
            set {
                this.tradeDateField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.832")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.marketsummary.git.com/")]
    public partial class mutualFund {
        
        private decimal debit_NetField;
        
        private bool debit_NetFieldSpecified;
        
        private decimal debit_PurchaseField;
        
        private bool debit_PurchaseFieldSpecified;
        
        private decimal debit_SalesField;
        
        private bool debit_SalesFieldSpecified;
        
        private decimal equity_NetField;
        
        private bool equity_NetFieldSpecified;
        
        private decimal equity_PurchaseField;
        
        private bool equity_PurchaseFieldSpecified;
        
        private decimal equity_SalesField;
        
        private bool equity_SalesFieldSpecified;
        
        private string tradeDateField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal debit_Net {
            get {
                return this.debit_NetField;
            }
            set {
                this.debit_NetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool debit_NetSpecified {
            get {
                return this.debit_NetFieldSpecified;
            }
            set {
                this.debit_NetFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal debit_Purchase {
            get {
                return this.debit_PurchaseField;
            }
            set {
                this.debit_PurchaseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool debit_PurchaseSpecified {
            get {
                return this.debit_PurchaseFieldSpecified;
            }
            set {
                this.debit_PurchaseFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal debit_Sales {
            get {
                return this.debit_SalesField;
            }
            set {
                this.debit_SalesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool debit_SalesSpecified {
            get {
                return this.debit_SalesFieldSpecified;
            }
            set {
                this.debit_SalesFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal equity_Net {
            get {
                return this.equity_NetField;
            }
            set {
                this.equity_NetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool equity_NetSpecified {
            get {
                return this.equity_NetFieldSpecified;
            }
            set {
                this.equity_NetFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal equity_Purchase {
            get {
                return this.equity_PurchaseField;
            }
            set {
                this.equity_PurchaseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool equity_PurchaseSpecified {
            get {
                return this.equity_PurchaseFieldSpecified;
            }
            set {
                this.equity_PurchaseFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal equity_Sales {
            get {
                return this.equity_SalesField;
            }
            set {
                this.equity_SalesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool equity_SalesSpecified {
            get {
                return this.equity_SalesFieldSpecified;
            }
            set {
                this.equity_SalesFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tradeDate {
            get {
                return this.tradeDateField;
            }
            set {
                this.tradeDateField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.832")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.marketsummary.git.com/")]
    public partial class totalTurnOver {
        
        private decimal noOfSecuritiesTradedField;
        
        private bool noOfSecuritiesTradedFieldSpecified;
        
        private decimal noOfTradesField;
        
        private bool noOfTradesFieldSpecified;
        
        private string tradeDateField;
        
        private decimal tradedQuantityField;
        
        private bool tradedQuantityFieldSpecified;
        
        private decimal tradedValueField;
        
        private bool tradedValueFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal noOfSecuritiesTraded {
            get {
                return this.noOfSecuritiesTradedField;
            }
            set {
                this.noOfSecuritiesTradedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool noOfSecuritiesTradedSpecified {
            get {
                return this.noOfSecuritiesTradedFieldSpecified;
            }
            set {
                this.noOfSecuritiesTradedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal noOfTrades {
            get {
                return this.noOfTradesField;
            }
            set {
                this.noOfTradesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool noOfTradesSpecified {
            get {
                return this.noOfTradesFieldSpecified;
            }
            set {
                this.noOfTradesFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tradeDate {
            get {
                return this.tradeDateField;
            }
            set {
                this.tradeDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal tradedQuantity {
            get {
                return this.tradedQuantityField;
            }
            set {
                this.tradedQuantityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tradedQuantitySpecified {
            get {
                return this.tradedQuantityFieldSpecified;
            }
            set {
                this.tradedQuantityFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal tradedValue {
            get {
                return this.tradedValueField;
            }
            set {
                this.tradedValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tradedValueSpecified {
            get {
                return this.tradedValueFieldSpecified;
            }
            set {
                this.tradedValueFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.832")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.marketsummary.git.com/")]
    public partial class marketCapitalization {
        
        private decimal mktCapitalisationcroreField;
        
        private bool mktCapitalisationcroreFieldSpecified;
        
        private string monthField;
        
        private int noofCompAvailforTradingField;
        
        private int noofCompPermittedtoTradeField;
        
        private int noofCompaniesListedField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal mktCapitalisationcrore {
            get {
                return this.mktCapitalisationcroreField;
            }
            set {
                this.mktCapitalisationcroreField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mktCapitalisationcroreSpecified {
            get {
                return this.mktCapitalisationcroreFieldSpecified;
            }
            set {
                this.mktCapitalisationcroreFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string month {
            get {
                return this.monthField;
            }
            set {
                this.monthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int noofCompAvailforTrading {
            get {
                return this.noofCompAvailforTradingField;
            }
            set {
                this.noofCompAvailforTradingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int noofCompPermittedtoTrade {
            get {
                return this.noofCompPermittedtoTradeField;
            }
            set {
                this.noofCompPermittedtoTradeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int noofCompaniesListed {
            get {
                return this.noofCompaniesListedField;
            }
            set {
                this.noofCompaniesListedField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.832")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.marketsummary.git.com/")]
    public partial class supportResistence {
        
        private decimal closePriceField;
        
        private bool closePriceFieldSpecified;
        
        private string companyField;
        
        private decimal firstResistanceField;
        
        private bool firstResistanceFieldSpecified;
        
        private decimal firstSupportField;
        
        private bool firstSupportFieldSpecified;
        
        private string pivotPointField;
        
        private decimal secondResistanceField;
        
        private bool secondResistanceFieldSpecified;
        
        private decimal secondSupportField;
        
        private bool secondSupportFieldSpecified;
        
        private string seriesField;
        
        private string symbolField;
        
        private string tranDateField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal closePrice {
            get {
                return this.closePriceField;
            }
            set {
                this.closePriceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool closePriceSpecified {
            get {
                return this.closePriceFieldSpecified;
            }
            set {
                this.closePriceFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string company {
            get {
                return this.companyField;
            }
            set {
                this.companyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal firstResistance {
            get {
                return this.firstResistanceField;
            }
            set {
                this.firstResistanceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool firstResistanceSpecified {
            get {
                return this.firstResistanceFieldSpecified;
            }
            set {
                this.firstResistanceFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal firstSupport {
            get {
                return this.firstSupportField;
            }
            set {
                this.firstSupportField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool firstSupportSpecified {
            get {
                return this.firstSupportFieldSpecified;
            }
            set {
                this.firstSupportFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string pivotPoint {
            get {
                return this.pivotPointField;
            }
            set {
                this.pivotPointField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal secondResistance {
            get {
                return this.secondResistanceField;
            }
            set {
                this.secondResistanceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool secondResistanceSpecified {
            get {
                return this.secondResistanceFieldSpecified;
            }
            set {
                this.secondResistanceFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal secondSupport {
            get {
                return this.secondSupportField;
            }
            set {
                this.secondSupportField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool secondSupportSpecified {
            get {
                return this.secondSupportFieldSpecified;
            }
            set {
                this.secondSupportFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string series {
            get {
                return this.seriesField;
            }
            set {
                this.seriesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string symbol {
            get {
                return this.symbolField;
            }
            set {
                this.symbolField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tranDate {
            get {
                return this.tranDateField;
            }
            set {
                this.tranDateField = value;
            }
        }
    }
}
