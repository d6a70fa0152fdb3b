namespace Trading.WebRefMKTMovements {
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.marketsummary.git.com/")]
    public class bulkDeal {
        
        private string buySellField;
        
        private string clientNameField;
        
        private decimal quantityTradedField;
        
        private bool quantityTradedFieldSpecified;
        
        private string remarksField;
        
        private string securityField;
        
        private string securityDescField;
        
        private string tradeDateField;
        
        private decimal tradedPriceOrWeightedField;
        
        private bool tradedPriceOrWeightedFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string buySell {
            get {
                return this.buySellField;
            }
            set {
                this.buySellField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string clientName {
            get {
                return this.clientNameField;
            }
            set {
                this.clientNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal quantityTraded {
            get {
                return this.quantityTradedField;
            }
            set {
                this.quantityTradedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool quantityTradedSpecified {
            get {
                return this.quantityTradedFieldSpecified;
            }
            set {
                this.quantityTradedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string remarks {
            get {
                return this.remarksField;
            }
            set {
                this.remarksField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string security {
            get {
                return this.securityField;
            }
            set {
                this.securityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string securityDesc {
            get {
                return this.securityDescField;
            }
            set {
                this.securityDescField = value;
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
        public decimal tradedPriceOrWeighted {
            get {
                return this.tradedPriceOrWeightedField;
            }
            set {
                this.tradedPriceOrWeightedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tradedPriceOrWeightedSpecified {
            get {
                return this.tradedPriceOrWeightedFieldSpecified;
            }
            set {
                this.tradedPriceOrWeightedFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.marketsummary.git.com/")]
    public class fullIntraday {
        
        private decimal lTPriceField;
        
        private bool lTPriceFieldSpecified;
        
        private string lTTimeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal LTPrice {
            get {
                return this.lTPriceField;
            }
            set {
                this.lTPriceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LTPriceSpecified {
            get {
                return this.lTPriceFieldSpecified;
            }
            set {
                this.lTPriceFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string LTTime {
            get {
                return this.lTTimeField;
            }
            set {
                this.lTTimeField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.marketsummary.git.com/")]
    public class securityMovements {
        
        private double avgRateField;
        
        private double cPriceField;
        
        private double hPriceField;
        
        private double lPriceField;
        
        private double lTQField;
        
        private string lTTField;
        
        private double oPriceField;
        
        private long tTQField;
        
        private double tTVField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double avgRate {
            get {
                return this.avgRateField;
            }
            set {
                this.avgRateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double CPrice {
            get {
                return this.cPriceField;
            }
            set {
                this.cPriceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double HPrice {
            get {
                return this.hPriceField;
            }
            set {
                this.hPriceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double LPrice {
            get {
                return this.lPriceField;
            }
            set {
                this.lPriceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double LTQ {
            get {
                return this.lTQField;
            }
            set {
                this.lTQField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string LTT {
            get {
                return this.lTTField;
            }
            set {
                this.lTTField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double OPrice {
            get {
                return this.oPriceField;
            }
            set {
                this.oPriceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long TTQ {
            get {
                return this.tTQField;
            }
            set {
                this.tTQField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double TTV {
            get {
                return this.tTVField;
            }
            set {
                this.tTVField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.marketsummary.git.com/")]
    public class blockDeal {
        
        private string buySellField;
        
        private string clientNameField;
        
        private decimal qtyTradedField;
        
        private bool qtyTradedFieldSpecified;
        
        private string securityField;
        
        private string securityDescField;
        
        private string tradeDateField;
        
        private decimal tradedPriceOrWghtField;
        
        private bool tradedPriceOrWghtFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string buySell {
            get {
                return this.buySellField;
            }
            set {
                this.buySellField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string clientName {
            get {
                return this.clientNameField;
            }
            set {
                this.clientNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal qtyTraded {
            get {
                return this.qtyTradedField;
            }
            set {
                this.qtyTradedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool qtyTradedSpecified {
            get {
                return this.qtyTradedFieldSpecified;
            }
            set {
                this.qtyTradedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string security {
            get {
                return this.securityField;
            }
            set {
                this.securityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string securityDesc {
            get {
                return this.securityDescField;
            }
            set {
                this.securityDescField = value;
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
        public decimal tradedPriceOrWght {
            get {
                return this.tradedPriceOrWghtField;
            }
            set {
                this.tradedPriceOrWghtField = value;
            }
        }
        
        /// <remarks/>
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.marketsummary.git.com/")]
    public class commonObject {
        
        private advancesDeclines[] advancesDeclinesField;
        
        private fiiTrading[] fIITradingField;
        
        private mutualFund[] mutualFundField;
        
        private totalTurnOver[] totalTurnOverField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("advancesDeclines", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public advancesDeclines[] advancesDeclines {
            get {
                return this.advancesDeclinesField;
            }
            set {
                this.advancesDeclinesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("FIITrading", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public fiiTrading[] FIITrading {
            get {
                return this.fIITradingField;
            }
            set {
                this.fIITradingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("mutualFund", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public mutualFund[] mutualFund {
            get {
                return this.mutualFundField;
            }
            set {
                this.mutualFundField = value;
            }
        }
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.marketsummary.git.com/")]
    public class advancesDeclines {
        
        private decimal advancesField;
        
        private bool advancesFieldSpecified;
        
        private decimal declinesField;
        
        private bool declinesFieldSpecified;
        
        private decimal indexChangeField;
        
        private bool indexChangeFieldSpecified;
        
        private string tradeDateField;
        
        private decimal unchangedField;
        
        private bool unchangedFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal advances {
            get {
                return this.advancesField;
            }
            set {
                this.advancesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool advancesSpecified {
            get {
                return this.advancesFieldSpecified;
            }
            set {
                this.advancesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal declines {
            get {
                return this.declinesField;
            }
            set {
                this.declinesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool declinesSpecified {
            get {
                return this.declinesFieldSpecified;
            }
            set {
                this.declinesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal indexChange {
            get {
                return this.indexChangeField;
            }
            set {
                this.indexChangeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool indexChangeSpecified {
            get {
                return this.indexChangeFieldSpecified;
            }
            set {
                this.indexChangeFieldSpecified = value;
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
        public decimal unchanged {
            get {
                return this.unchangedField;
            }
            set {
                this.unchangedField = value;
            }
        }
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.marketsummary.git.com/")]
    public class fiiTrading {
        
        private decimal buyValueField;
        
        private bool buyValueFieldSpecified;
        
        private decimal netValueField;
        
        private bool netValueFieldSpecified;
        
        private decimal sellValueField;
        
        private bool sellValueFieldSpecified;
        
        private string tradeDateField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal buyValue {
            get {
                return this.buyValueField;
            }
            set {
                this.buyValueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool buyValueSpecified {
            get {
                return this.buyValueFieldSpecified;
            }
            set {
                this.buyValueFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal netValue {
            get {
                return this.netValueField;
            }
            set {
                this.netValueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool netValueSpecified {
            get {
                return this.netValueFieldSpecified;
            }
            set {
                this.netValueFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal sellValue {
            get {
                return this.sellValueField;
            }
            set {
                this.sellValueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sellValueSpecified {
            get {
                return this.sellValueFieldSpecified;
            }
            set {
                this.sellValueFieldSpecified = value;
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
}
