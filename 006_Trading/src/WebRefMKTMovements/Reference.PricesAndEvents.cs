namespace Trading.WebRefMKTMovements {

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.marketsummary.git.com/")]
	public partial class scripEOD {
		
		private decimal closingRateField;
		
		private bool closingRateFieldSpecified;
		
		private decimal highField;
		
		private bool highFieldSpecified;
		
		private decimal lowField;
		
		private bool lowFieldSpecified;
		
		private decimal openingRateField;
		
		private bool openingRateFieldSpecified;
		
		private string tranDateField;
		
		private decimal volumeField;
		
		private bool volumeFieldSpecified;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public decimal closingRate {
			get {
				return this.closingRateField;
			}
			set {
				this.closingRateField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool closingRateSpecified {
			get {
				return this.closingRateFieldSpecified;
			}
			set {
				this.closingRateFieldSpecified = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public decimal high {
			get {
				return this.highField;
			}
			set {
				this.highField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool highSpecified {
			get {
				return this.highFieldSpecified;
			}
			set {
				this.highFieldSpecified = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public decimal low {
			get {
				return this.lowField;
			}
			set {
				this.lowField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool lowSpecified {
			get {
				return this.lowFieldSpecified;
			}
			set {
				this.lowFieldSpecified = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public decimal openingRate {
			get {
				return this.openingRateField;
			}
			set {
				this.openingRateField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool openingRateSpecified {
			get {
				return this.openingRateFieldSpecified;
			}
			set {
				this.openingRateFieldSpecified = value;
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
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public decimal volume {
			get {
				return this.volumeField;
			}
			set {
				this.volumeField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool volumeSpecified {
			get {
				return this.volumeFieldSpecified;
			}
			set {
				this.volumeFieldSpecified = value;
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.marketsummary.git.com/")]
	public partial class topNSecurities {
		
		private decimal closePriceField;
		
		private bool closePriceFieldSpecified;
		
		private string expirationDateField;
		
		private decimal noOfContractsField;
		
		private bool noOfContractsFieldSpecified;
		
		private string optionTypeField;
		
		private decimal percentageVarField;
		
		private bool percentageVarFieldSpecified;
		
		private decimal prevCloseField;
		
		private bool prevCloseFieldSpecified;
		
		private string securityField;
		
		private decimal strikePriceField;
		
		private bool strikePriceFieldSpecified;
		
		private string styleField;
		
		private string tradeDateField;
		
		private decimal valueField;
		
		private bool valueFieldSpecified;
		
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
		public string expirationDate {
			get {
				return this.expirationDateField;
			}
			set {
				this.expirationDateField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public decimal noOfContracts {
			get {
				return this.noOfContractsField;
			}
			set {
				this.noOfContractsField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool noOfContractsSpecified {
			get {
				return this.noOfContractsFieldSpecified;
			}
			set {
				this.noOfContractsFieldSpecified = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string optionType {
			get {
				return this.optionTypeField;
			}
			set {
				this.optionTypeField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public decimal percentageVar {
			get {
				return this.percentageVarField;
			}
			set {
				this.percentageVarField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool percentageVarSpecified {
			get {
				return this.percentageVarFieldSpecified;
			}
			set {
				this.percentageVarFieldSpecified = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public decimal prevClose {
			get {
				return this.prevCloseField;
			}
			set {
				this.prevCloseField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool prevCloseSpecified {
			get {
				return this.prevCloseFieldSpecified;
			}
			set {
				this.prevCloseFieldSpecified = value;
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
		public decimal strikePrice {
			get {
				return this.strikePriceField;
			}
			set {
				this.strikePriceField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool strikePriceSpecified {
			get {
				return this.strikePriceFieldSpecified;
			}
			set {
				this.strikePriceFieldSpecified = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string style {
			get {
				return this.styleField;
			}
			set {
				this.styleField = value;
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
		public decimal value {
			get {
				return this.valueField;
			}
			set {
				this.valueField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool valueSpecified {
			get {
				return this.valueFieldSpecified;
			}
			set {
				this.valueFieldSpecified = value;
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.marketsummary.git.com/")]
	public partial class categoryTurnOver {
		
		private decimal buyValueField;
		
		private bool buyValueFieldSpecified;
		
		private string categoryField;
		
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
		public string category {
			get {
				return this.categoryField;
			}
			set {
				this.categoryField = value;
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

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.marketsummary.git.com/")]
	public partial class boardMeetings {
		
		private string bMDateField;
		
		private string bMPurposeField;
		
		private string securityField;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string BMDate {
			get {
				return this.bMDateField;
			}
			set {
				this.bMDateField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string BMPurpose {
			get {
				return this.bMPurposeField;
			}
			set {
				this.bMPurposeField = value;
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
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.marketsummary.git.com/")]
	public partial class corperateAnnouncements {
		
		private string annDateField;
		
		private string announcementsField;
		
		private string securityField;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string annDate {
			get {
				return this.annDateField;
			}
			set {
				this.annDateField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string announcements {
			get {
				return this.announcementsField;
			}
			set {
				this.announcementsField = value;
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
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.marketsummary.git.com/")]
	public partial class corpAction {
		
		private string bCEndDateField;
		
		private string bCStartDateField;
		
		private string exBCDateField;
		
		private string nDEendDateField;
		
		private string nDStartDateField;
		
		private string rECDateField;
		
		private string remarksField;
		
		private string securityCodeField;
		
		private string seriesField;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string BCEndDate {
			get {
				return this.bCEndDateField;
			}
			set {
				this.bCEndDateField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string BCStartDate {
			get {
				return this.bCStartDateField;
			}
			set {
				this.bCStartDateField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string exBCDate {
			get {
				return this.exBCDateField;
			}
			set {
				this.exBCDateField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string NDEendDate {
			get {
				return this.nDEendDateField;
			}
			set {
				this.nDEendDateField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string NDStartDate {
			get {
				return this.nDStartDateField;
			}
			set {
				this.nDStartDateField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string RECDate {
			get {
				return this.rECDateField;
			}
			set {
				this.rECDateField = value;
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
		public string securityCode {
			get {
				return this.securityCodeField;
			}
			set {
				this.securityCodeField = value;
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
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.marketsummary.git.com/")]
	public partial class holidayCalender {
		
		private string dayField;
		
		private string descriptionField;
		
		private string holidayDateField;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string day {
			get {
				return this.dayField;
			}
			set {
				this.dayField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string description {
			get {
				return this.descriptionField;
			}
			set {
				this.descriptionField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string holidayDate {
			get {
				return this.holidayDateField;
			}
			set {
				this.holidayDateField = value;
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.marketsummary.git.com/")]
	public partial class indexMovement {
		
		private decimal closeField;
		
		private bool closeFieldSpecified;
		
		private decimal gainOrLossField;
		
		private bool gainOrLossFieldSpecified;
		
		private decimal highField;
		
		private bool highFieldSpecified;
		
		private decimal lowField;
		
		private bool lowFieldSpecified;
		
		private decimal openField;
		
		private bool openFieldSpecified;
		
		private decimal previousCloseField;
		
		private bool previousCloseFieldSpecified;
		
		private string tradeDateField;
		
		private string venueIndexField;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public decimal close {
			get {
				return this.closeField;
			}
			set {
				this.closeField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool closeSpecified {
			get {
				return this.closeFieldSpecified;
			}
			set {
				this.closeFieldSpecified = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public decimal gainOrLoss {
			get {
				return this.gainOrLossField;
			}
			set {
				this.gainOrLossField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool gainOrLossSpecified {
			get {
				return this.gainOrLossFieldSpecified;
			}
			set {
				this.gainOrLossFieldSpecified = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public decimal high {
			get {
				return this.highField;
			}
			set {
				this.highField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool highSpecified {
			get {
				return this.highFieldSpecified;
			}
			set {
				this.highFieldSpecified = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public decimal low {
			get {
				return this.lowField;
			}
			set {
				this.lowField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool lowSpecified {
			get {
				return this.lowFieldSpecified;
			}
			set {
				this.lowFieldSpecified = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public decimal open {
			get {
				return this.openField;
			}
			set {
				this.openField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool openSpecified {
			get {
				return this.openFieldSpecified;
			}
			set {
				this.openFieldSpecified = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public decimal previousClose {
			get {
				return this.previousCloseField;
			}
			set {
				this.previousCloseField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool previousCloseSpecified {
			get {
				return this.previousCloseFieldSpecified;
			}
			set {
				this.previousCloseFieldSpecified = value;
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
		public string venueIndex {
			get {
				return this.venueIndexField;
			}
			set {
				this.venueIndexField = value;
			}
		}
	}
}
