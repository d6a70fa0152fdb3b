namespace Trading.WebRefSummary {
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.marketsummary.git.com/")]
    public class worldMarket {
        
        private decimal closeValueField;
        
        private bool closeValueFieldSpecified;
        
        private byte[] flagField;
        
        private decimal highValueField;
        
        private bool highValueFieldSpecified;
        
        private string indexNameField;
        
        private decimal lowValueField;
        
        private bool lowValueFieldSpecified;
        
        private string marketField;
        
        private decimal openValueField;
        
        private bool openValueFieldSpecified;
        
        private decimal percentChangeField;
        
        private bool percentChangeFieldSpecified;
        
        private string tradeDateField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal closeValue {
            get {
                return this.closeValueField;
            }
            set {
                this.closeValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool closeValueSpecified {
            get {
                return this.closeValueFieldSpecified;
            }
            set {
                this.closeValueFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="base64Binary")]
        public byte[] flag {
            get {
                return this.flagField;
            }
            set {
                this.flagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal highValue {
            get {
                return this.highValueField;
            }
            set {
                this.highValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool highValueSpecified {
            get {
                return this.highValueFieldSpecified;
            }
            set {
                this.highValueFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string indexName {
            get {
                return this.indexNameField;
            }
            set {
                this.indexNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal lowValue {
            get {
                return this.lowValueField;
            }
            set {
                this.lowValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lowValueSpecified {
            get {
                return this.lowValueFieldSpecified;
            }
            set {
                this.lowValueFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string market {
            get {
                return this.marketField;
            }
            set {
                this.marketField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal openValue {
            get {
                return this.openValueField;
            }
            set {
                this.openValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool openValueSpecified {
            get {
                return this.openValueFieldSpecified;
            }
            set {
                this.openValueFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal percentChange {
            get {
                return this.percentChangeField;
            }
            set {
                this.percentChangeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool percentChangeSpecified {
            get {
                return this.percentChangeFieldSpecified;
            }
            set {
                this.percentChangeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form= System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
