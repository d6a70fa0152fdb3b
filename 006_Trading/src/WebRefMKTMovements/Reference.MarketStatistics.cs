namespace Trading.WebRefMKTMovements {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal debit_Net {
            get {
                return this.debit_NetField;
            }
            set {
                this.debit_NetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool debit_NetSpecified {
            get {
                return this.debit_NetFieldSpecified;
            }
            set {
                this.debit_NetFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal debit_Purchase {
            get {
                return this.debit_PurchaseField;
            }
            set {
                this.debit_PurchaseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool debit_PurchaseSpecified {
            get {
                return this.debit_PurchaseFieldSpecified;
            }
            set {
                this.debit_PurchaseFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal debit_Sales {
            get {
                return this.debit_SalesField;
            }
            set {
                this.debit_SalesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool debit_SalesSpecified {
            get {
                return this.debit_SalesFieldSpecified;
            }
            set {
                this.debit_SalesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal equity_Net {
            get {
                return this.equity_NetField;
            }
            set {
                this.equity_NetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool equity_NetSpecified {
            get {
                return this.equity_NetFieldSpecified;
            }
            set {
                this.equity_NetFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal equity_Purchase {
            get {
                return this.equity_PurchaseField;
            }
            set {
                this.equity_PurchaseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool equity_PurchaseSpecified {
            get {
                return this.equity_PurchaseFieldSpecified;
            }
            set {
                this.equity_PurchaseFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal equity_Sales {
            get {
                return this.equity_SalesField;
            }
            set {
                this.equity_SalesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool equity_SalesSpecified {
            get {
                return this.equity_SalesFieldSpecified;
            }
            set {
                this.equity_SalesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal noOfSecuritiesTraded {
            get {
                return this.noOfSecuritiesTradedField;
            }
            set {
                this.noOfSecuritiesTradedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool noOfSecuritiesTradedSpecified {
            get {
                return this.noOfSecuritiesTradedFieldSpecified;
            }
            set {
                this.noOfSecuritiesTradedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal noOfTrades {
            get {
                return this.noOfTradesField;
            }
            set {
                this.noOfTradesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool noOfTradesSpecified {
            get {
                return this.noOfTradesFieldSpecified;
            }
            set {
                this.noOfTradesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tradeDate {
            get {
                return this.tradeDateField;
            }
            set {
                this.tradeDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal tradedQuantity {
            get {
                return this.tradedQuantityField;
            }
            set {
                this.tradedQuantityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tradedQuantitySpecified {
            get {
                return this.tradedQuantityFieldSpecified;
            }
            set {
                this.tradedQuantityFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal tradedValue {
            get {
                return this.tradedValueField;
            }
            set {
                this.tradedValueField = value;
            }
        }
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal mktCapitalisationcrore {
            get {
                return this.mktCapitalisationcroreField;
            }
            set {
                this.mktCapitalisationcroreField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mktCapitalisationcroreSpecified {
            get {
                return this.mktCapitalisationcroreFieldSpecified;
            }
            set {
                this.mktCapitalisationcroreFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string month {
            get {
                return this.monthField;
            }
            set {
                this.monthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int noofCompAvailforTrading {
            get {
                return this.noofCompAvailforTradingField;
            }
            set {
                this.noofCompAvailforTradingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int noofCompPermittedtoTrade {
            get {
                return this.noofCompPermittedtoTradeField;
            }
            set {
                this.noofCompPermittedtoTradeField = value;
            }
        }
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal closePrice {
            get {
                return this.closePriceField;
            }
            set {
                this.closePriceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool closePriceSpecified {
            get {
                return this.closePriceFieldSpecified;
            }
            set {
                this.closePriceFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string company {
            get {
                return this.companyField;
            }
            set {
                this.companyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal firstResistance {
            get {
                return this.firstResistanceField;
            }
            set {
                this.firstResistanceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool firstResistanceSpecified {
            get {
                return this.firstResistanceFieldSpecified;
            }
            set {
                this.firstResistanceFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal firstSupport {
            get {
                return this.firstSupportField;
            }
            set {
                this.firstSupportField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool firstSupportSpecified {
            get {
                return this.firstSupportFieldSpecified;
            }
            set {
                this.firstSupportFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string pivotPoint {
            get {
                return this.pivotPointField;
            }
            set {
                this.pivotPointField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal secondResistance {
            get {
                return this.secondResistanceField;
            }
            set {
                this.secondResistanceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool secondResistanceSpecified {
            get {
                return this.secondResistanceFieldSpecified;
            }
            set {
                this.secondResistanceFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal secondSupport {
            get {
                return this.secondSupportField;
            }
            set {
                this.secondSupportField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool secondSupportSpecified {
            get {
                return this.secondSupportFieldSpecified;
            }
            set {
                this.secondSupportFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string series {
            get {
                return this.seriesField;
            }
            set {
                this.seriesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string symbol {
            get {
                return this.symbolField;
            }
            set {
                this.symbolField = value;
            }
        }
        
        /// <remarks/>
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
