namespace Trading.WebRefSummary {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.832")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.marketsummary.git.com/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class fullIntraday {
        
        private decimal lTPriceField;
        
        private bool lTPriceFieldSpecified;
        
        private string lTTimeField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal LTPrice {
            get {
                return this.lTPriceField;
            }
            set {
                this.lTPriceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LTPriceSpecified {
            get {
                return this.lTPriceFieldSpecified;
            }
            set {
                this.lTPriceFieldSpecified = value;
            }
        }
        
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.832")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.marketsummary.git.com/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double avgRate {
            get {
                return this.avgRateField;
            }
            set {
                this.avgRateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double CPrice {
            get {
                return this.cPriceField;
            }
            set {
                this.cPriceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double HPrice {
            get {
                return this.hPriceField;
            }
            set {
                this.hPriceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double LPrice {
            get {
                return this.lPriceField;
            }
            set {
                this.lPriceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double LTQ {
            get {
                return this.lTQField;
            }
            set {
                this.lTQField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string LTT {
            get {
                return this.lTTField;
            }
            set {
                this.lTTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double OPrice {
            get {
                return this.oPriceField;
            }
            set {
                this.oPriceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long TTQ {
            get {
                return this.tTQField;
            }
            set {
                this.tTQField = value;
            }
        }
        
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

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.832")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.marketsummary.git.com/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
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
        public decimal quantityTraded {
            get {
                return this.quantityTradedField;
            }
            set {
                this.quantityTradedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool quantityTradedSpecified {
            get {
                return this.quantityTradedFieldSpecified;
            }
            set {
                this.quantityTradedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string remarks {
            get {
                return this.remarksField;
            }
            set {
                this.remarksField = value;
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
        public decimal tradedPriceOrWeighted {
            get {
                return this.tradedPriceOrWeightedField;
            }
            set {
                this.tradedPriceOrWeightedField = value;
            }
        }
        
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
}
