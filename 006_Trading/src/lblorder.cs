/*
 * A Windows Forms panel that asks the user to confirm a three-leg order by showing each leg as a
 * readable line of text. FillData formats the first, second and third OrderInfo legs into the
 * value labels, using the first leg's exchange to look up the displayed symbol. SetSubscribe
 * separately copies a record's identifiers into a new two-field CiRecord and queues a
 * RecordUpdater for it on the control's own subscription request. The constructor runs
 * InitializeComponent first, because FillData writes into labels that it creates.
 */
namespace Trading
{
    using FEAPI;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class lblorder : UserControl
    {
        private CoverOrder objOCOorder;
        private IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblOutput;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblstoplossordr;
        private System.Windows.Forms.Label lblprofitorder;
        private System.Windows.Forms.Label lablorder;
        public OrderInfo smrt_OrdInfoLeg1 = new OrderInfo();
        public OrderInfo smrt_OrdInfoLeg12 = new OrderInfo();
        public OrderInfo smrt_OrdInfoLeg3 = new OrderInfo();
        /// <summary>
        /// Collects one RecordUpdater per SetSubscribe call, so repeated calls add more updaters to
        /// the same request.
        /// </summary>
        private SubscriptionRequest SubscripReqSingle = new SubscriptionRequest(SubscriptionReqType.Normal);

        public lblorder(CoverOrder objOCOordr)
        {
            this.InitializeComponent();
            this.objOCOorder = objOCOordr;
        }

        /// <summary>
        /// The symbol lookup uses only leg 1's exchange and scrip code, so all three lines describe
        /// that one instrument. leg1rate is shown on the leg 2 line and leg2rate on the leg 3 line.
        /// </summary>
        public void FillData(OrderInfo m_OrdInfoLeg1, OrderInfo m_OrdInfoLeg2, OrderInfo m_OrdInfoLeg3, CiRecord a_rec, string leg1rate, string leg2rate)
        {
            ExchangeHelper helper = MdiTrading.CurrentExchanges[m_OrdInfoLeg1.SetGetExchange];
            SelectedSymbol symbolDetails = helper.GetSymbolDetails(m_OrdInfoLeg1.SetGetScripCode);
            this.lblOutput.Text = ("                            Are you sure to place an order in " + m_OrdInfoLeg1.SetGetExchange.ToString() + " for " + helper.GetDisplaySymbol(symbolDetails, symbolDetails.strStrike).ToUpper() + "?").ToString();
            // The " @ price" part appears only for the "LMT" price condition, e.g. "BUY 100 QTY @
            // 250  for Order Type LMT".
            this.lablorder.Text = (m_OrdInfoLeg1.SetGetBuy_sell.ToString() + " " + m_OrdInfoLeg1.SetGetQty.ToString() + " QTY" + "" + "" + (m_OrdInfoLeg1.SetGetPrice_cond.ToString().Equals("LMT") ? (" @ " + m_OrdInfoLeg1.SetGetPrice.ToString() + " ") : "") + " for Order Type " + m_OrdInfoLeg1.SetGetPrice_cond.ToString()).ToString();
            // The sign follows leg 1's direction: "+" when leg 1 is BUY and "-" otherwise. The
            // unit is "Rs" for PRICE_BY_VALUE and "%" for any other price type, e.g. "SELL 100 QTY
            // @ Price Difference of +5Rs @ 250 for Order Type ...".
            this.lblstoplossordr.Text = (m_OrdInfoLeg2.SetGetBuy_sell.ToString() + " " + m_OrdInfoLeg2.SetGetQty.ToString() + " QTY" + ((m_OrdInfoLeg1.SetGetBuy_sell.ToString().Equals("BUY") ? " @ Price Difference of +" : " @ Price Difference of -") + m_OrdInfoLeg2.SetGetPrice + (m_OrdInfoLeg2.SetGetPriceType.ToString().Equals("PRICE_BY_VALUE") ? "Rs" : "%")) + " @ " + leg1rate + "" + " for Order Type " + m_OrdInfoLeg2.SetGetPrice_cond.ToString()).ToString();
            // The sign is the reverse of leg 2's, and a price condition of "MIT" is shown as
            // "STLM".
            this.lblprofitorder.Text = (m_OrdInfoLeg3.SetGetBuy_sell.ToString() + " " + m_OrdInfoLeg3.SetGetQty.ToString() + " QTY" + ((m_OrdInfoLeg1.SetGetBuy_sell.ToString().Equals("BUY") ? " @ Price Difference of -" : " @ Price Difference of +") + m_OrdInfoLeg3.SetGetPrice + (m_OrdInfoLeg3.SetGetPriceType.ToString().Equals("PRICE_BY_VALUE") ? "Rs" : "%")) + " @ " + leg2rate + "" + " for Order Type " + ((m_OrdInfoLeg3.SetGetPrice_cond.ToString() == "MIT") ? "STLM" : m_OrdInfoLeg3.SetGetPrice_cond.ToString())).ToString();
        }

        /// <summary>
        /// Copies only the identifying properties from ci_Rec, so none of its other fields carry
        /// over to the subscribed record.
        /// </summary>
        public void SetSubscribe(CiRecord ci_Rec)
        {
            string p_RIC = "";
            string p_strName = "";
            string p_Exchange = "";
            string p_expDate = "";
            string p_instType = "";
            string p_strSeries = "";
            string p_strScripcode = "";
            p_RIC = ci_Rec.p_RIC;
            p_strName = ci_Rec.p_strName;
            p_Exchange = ci_Rec.p_Exchange;
            p_expDate = ci_Rec.p_expDate;
            p_instType = ci_Rec.p_instType;
            p_strSeries = ci_Rec.p_strSeries;
            p_strScripcode = ci_Rec.p_strScripcode;
            // The new record holds just the fields with ids 10 and 12.
            CiRecord record = new CiRecord();
            CiField objField = new CiField(10);
            CiField field2 = new CiField(12);
            record.Add(10, ref objField, 1);
            record.Add(12, ref field2, 1);
            record.p_strName = p_strName;
            record.p_Exchange = p_Exchange;
            record.p_expDate = p_expDate;
            record.p_instType = p_instType;
            record.p_strSeries = p_strSeries;
            record.p_strScripcode = p_strScripcode;
            record.p_RIC = p_RIC;
            record.SetFieldDisplayFormat();
            RecordUpdater clientObject = new RecordUpdater();
            // Both the listen and remove subjects are keyed by the record's RIC.
            clientObject.ListenSubject = record.p_RIC;
            clientObject.RemoveSubject = record.p_RIC;
            clientObject.SetDisplayRecord(ref record);
            this.SubscripReqSingle.Add(clientObject);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each caption label on the left at x 0x2e shares a row with a value label at x 360 that
        /// FillData overwrites.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(lblorder));
            this.label1 = new System.Windows.Forms.Label();
            this.lblOutput = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblstoplossordr = new System.Windows.Forms.Label();
            this.lblprofitorder = new System.Windows.Forms.Label();
            this.lablorder = new System.Windows.Forms.Label();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label1.ForeColor = Color.Black;
            this.label1.Location = new Point(3, 0x13);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0xd8, 0x12);
            this.label1.TabIndex = 0x167;
            this.label1.Text = "You have selected the OCO";
            this.lblOutput.AutoSize = true;
            this.lblOutput.BackColor = Color.Transparent;
            this.lblOutput.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblOutput.ForeColor = SystemColors.ControlText;
            this.lblOutput.Location = new Point(0x2e, 0x3e);
            this.lblOutput.Name = "lblOutput";
            this.lblOutput.Size = new Size(0x2e, 0x12);
            this.lblOutput.TabIndex = 0x16c;
            this.lblOutput.Text = "label2";
            this.label3.AutoSize = true;
            this.label3.BackColor = Color.Transparent;
            this.label3.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label3.ForeColor = SystemColors.ControlText;
            this.label3.Location = new Point(0x2e, 0x86);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0xee, 0x12);
            this.label3.TabIndex = 0x16f;
            this.label3.Text = "Order                                               :";
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.Transparent;
            this.label2.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label2.ForeColor = SystemColors.ControlText;
            this.label2.Location = new Point(0x2e, 0xc1);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0xed, 0x12);
            this.label2.TabIndex = 0x171;
            this.label2.Text = "Profit Order                                     :";
            this.label5.AutoSize = true;
            this.label5.BackColor = Color.Transparent;
            this.label5.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label5.ForeColor = SystemColors.ControlText;
            this.label5.Location = new Point(0x2e, 0xf6);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0xee, 0x12);
            this.label5.TabIndex = 370;
            this.label5.Text = "Stop Loss Order                             :";
            this.lblstoplossordr.AutoSize = true;
            this.lblstoplossordr.BackColor = Color.Transparent;
            this.lblstoplossordr.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblstoplossordr.ForeColor = SystemColors.ControlText;
            this.lblstoplossordr.Location = new Point(360, 0xc1);
            this.lblstoplossordr.Name = "lblstoplossordr";
            this.lblstoplossordr.Size = new Size(0x2e, 0x12);
            this.lblstoplossordr.TabIndex = 0x174;
            this.lblstoplossordr.Text = "label2";
            this.lblprofitorder.AutoSize = true;
            this.lblprofitorder.BackColor = Color.Transparent;
            this.lblprofitorder.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblprofitorder.ForeColor = SystemColors.ControlText;
            this.lblprofitorder.Location = new Point(360, 0xf6);
            this.lblprofitorder.Name = "lblprofitorder";
            this.lblprofitorder.Size = new Size(0x2e, 0x12);
            this.lblprofitorder.TabIndex = 0x175;
            this.lblprofitorder.Text = "label2";
            this.lablorder.AutoSize = true;
            this.lablorder.BackColor = Color.Transparent;
            this.lablorder.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lablorder.ForeColor = SystemColors.ControlText;
            this.lablorder.Location = new Point(360, 0x86);
            this.lablorder.Name = "lablorder";
            this.lablorder.Size = new Size(0x2e, 0x12);
            this.lablorder.TabIndex = 0x176;
            this.lablorder.Text = "label2";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Black;
            this.BackgroundImage = (Image) manager.GetObject("$this.BackgroundImage");
            this.BackgroundImageLayout = ImageLayout.Stretch;
            base.Controls.Add(this.lablorder);
            base.Controls.Add(this.lblprofitorder);
            base.Controls.Add(this.lblstoplossordr);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.lblOutput);
            base.Controls.Add(this.label1);
            this.ForeColor = SystemColors.ActiveCaption;
            base.Name = "lblorder";
            base.Size = new Size(0x3ec, 0x174);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
