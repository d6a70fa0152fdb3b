/*
 * Fetches the event history of one order leg and shows it in a grid. setTrandIDLeg builds an
 * order-details request for a transaction id and leg, stamps it with the trading session key and
 * sends it through the report object given to the constructor. On success SetOrderLogData fills
 * the grid, using GetVal so missing columns or null fields become empty strings. On an error code
 * the form shows a message and closes itself. Escape in the grid also closes it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using OMSMessagingAPI.Messages;
using OMSMessagingAPI.Messages.Report.Response;
using OMSMessagingAPI.Messages.Report.Request;

namespace OnlineClientReports
{
	/// <summary>
	/// Order Log form
	/// </summary>
    public class OrderLog : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcOrderlog;
        private Panel panel1;
        private Label lblMsg;
        /// <summary>
        /// Transaction id and leg of the order being shown, stored by setTrandIDLeg just before
        /// they are copied into the request.
        /// </summary>
        private long m_Trandid;
        private int m_Leg;
        /// <summary>
        /// Reassigned from OMSDTOFactory.getInstance() on every setTrandIDLeg call.
        /// </summary>
        public OMSDTOFactory lobjDTOFactory;

        /// <summary>
        /// OnLineOrdStatus
        /// </summary>
        public OnlineClientRpts m_OnlineOrdLogRpt;

        /// <summary>
        /// Clean up any resources being used.
        /// <param name="disposing">disposing</param>
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrderLog));
            this.fgcOrderlog = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblMsg = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.fgcOrderlog)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            //
            // fgcOrderlog
            //
            this.fgcOrderlog.BackColorAlternate = System.Drawing.Color.FromArgb(((System.Byte)(231)), ((System.Byte)(238)), ((System.Byte)(248)));
            this.fgcOrderlog.BackColorBkg = System.Drawing.Color.FromArgb(((System.Byte)(231)), ((System.Byte)(238)), ((System.Byte)(248)));
            this.fgcOrderlog.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcOrderlog.ColumnInfo = resources.GetString("fgcOrderlog.ColumnInfo");
            this.fgcOrderlog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcOrderlog.ExtendLastCol = true;
            this.fgcOrderlog.FixedCols = 0;
            this.fgcOrderlog.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgcOrderlog.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.fgcOrderlog.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.fgcOrderlog.Location = new System.Drawing.Point(0, 21);
            this.fgcOrderlog.Name = "fgcOrderlog";
            this.fgcOrderlog.NodeClosedPicture = null;
            this.fgcOrderlog.NodeOpenPicture = null;
            this.fgcOrderlog.OutlineCol = -1;
            this.fgcOrderlog.Rows = 1;
            this.fgcOrderlog.Size = new System.Drawing.Size(870, 163);
            this.fgcOrderlog.StyleInfo = resources.GetString("fgcOrderlog.StyleInfo");
            this.fgcOrderlog.TabIndex = 0;
            this.fgcOrderlog.TreeColor = System.Drawing.Color.DarkGray;
            this.fgcOrderlog.KeyDown += new System.Windows.Forms.KeyEventHandler(fgcOrderlog_KeyDown);
            //
            // panel1
            //
            this.panel1.BackColor = System.Drawing.Color.DarkGray;
            this.panel1.Controls.Add(this.lblMsg);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(870, 21);
            this.panel1.TabIndex = 1;
            //
            // lblMsg
            //
            this.lblMsg.AutoSize = true;
            this.lblMsg.Location = new System.Drawing.Point(10, 4);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(0, 13);
            this.lblMsg.TabIndex = 0;
            //
            // OrderLog
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(870, 184);
            this.Controls.Add(this.fgcOrderlog);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "OrderLog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Order Log";
            ((System.ComponentModel.ISupportInitialize)(this.fgcOrderlog)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="OnlineOrdStatus">OnlineOrdStatus</param>
        public OrderLog(OnlineClientRpts OnlineOrdStatus)
        {
            InitializeComponent();
            m_OnlineOrdLogRpt = OnlineOrdStatus;
        }

        public void setTrandIDLeg(long strTransId, int strleg, string strMsg)
        {
            // Cutting the grid back to its header row first means a failed or empty load never
            // leaves rows from an earlier order on screen.
            fgcOrderlog.Rows = 1;
            m_Trandid = strTransId;
            m_Leg = strleg;

            //Build request 
            //Call API
            //Get dataset from Dto
            try
            {
                lobjDTOFactory = OMSDTOFactory.getInstance();
                OrderDetailsRequest orderDetailStatusReqObj = lobjDTOFactory.getOrderDetailsRequest();
                orderDetailStatusReqObj.setTransID(m_Trandid);
                orderDetailStatusReqObj.setLegNo(m_Leg);
                ((OMSMessagingAPI.Messages.OMSDTO)orderDetailStatusReqObj).getDTOHeader().setSessionKey(Trading.MdiTrading.OmsSesssionKey);
                ReportResponse orderDetailStatusResObj = m_OnlineOrdLogRpt.getOrderDetails(orderDetailStatusReqObj);
                // An error code of 0 is the only case that counts as success and fills the grid.
                if (orderDetailStatusResObj.getErrorCode() == 0)
                {
                    lblMsg.Text = strMsg;
                    // The rows are read from the table named "OrderDetails" in the returned
                    // dataset.
                    this.SetOrderLogData(orderDetailStatusResObj.getDataset().Tables["OrderDetails"]);
                }
                else
                {
                    lblMsg.Text = "";
                    // Codes found in the shared error map show their mapped text. Any other code
                    // gets the generic "message115" text as both caption and body.
                    if (Trading.MdiTrading.ErrCodes.m_Errorcode.ContainsKey((orderDetailStatusResObj.getErrorCode())))
                        MessageBox.Show(Trading.MdiTrading.ErrCodes.m_Errorcode[(orderDetailStatusResObj.getErrorCode())], Trading.MdiTrading.resources.GetString("message29"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, Trading.MdiTrading.msgOptions);
                    else
                        MessageBox.Show(Trading.MdiTrading.resources.GetString("message115"), Trading.MdiTrading.resources.GetString("message115"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // The form closes after every error reply, so the caller never sees an empty
                    // log for a failed lookup.
                    this.Close();
                }
            }
            catch
            {
                // Any exception, including a missing "OrderDetails" table, just clears the grid
                // and shows no message.
                fgcOrderlog.DataSource = null;
                fgcOrderlog.Rows = 1;
            }
        }

        private void fgcOrderlog_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
                e.Handled = true;
            }
        }

        //Returns the field value, or an empty string when missing
        private object GetVal(DataRow rw, string fieldName, DataTable OrdDataTable)
        {
            object retVal = null;
            string emptyVal = "";
            // The column is checked before the row is indexed, so a field absent from the table
            // yields "" instead of an exception.
            if (OrdDataTable.Columns.Contains(fieldName) && rw[fieldName] != System.DBNull.Value)
                retVal = rw[fieldName];
            else
                retVal = emptyVal;
            return retVal;
        }

        private void SetOrderLogData(DataTable OrdLogTable)
        {
            fgcOrderlog.Rows = 1;
            string valQty = "";
            double doubleQty = 0;
            string valErrCode = "";
            double doubleErrCode = 0;
            foreach (System.Data.DataRow r in OrdLogTable.Rows)
            {
                // Each row is inserted at position 1, just under the header, and filled there. The
                // table's last row therefore ends up on top.
                fgcOrderlog.AddItem("", 1);
                fgcOrderlog.SetData(1, fgcOrderlog.ColumnCollection.IndexOf("eventType"), (object)GetVal(r, "EVENT", OrdLogTable).ToString());
                fgcOrderlog.SetData(1, fgcOrderlog.ColumnCollection.IndexOf("dateTime"), GetVal(r, "EVENT_TIME", OrdLogTable));
                fgcOrderlog.SetData(1, fgcOrderlog.ColumnCollection.IndexOf("replyCode"), GetVal(r, "REPLY_CD", OrdLogTable));
                fgcOrderlog.SetData(1, fgcOrderlog.ColumnCollection.IndexOf("replyFor"), GetVal(r, "MSG_TYP_CD", OrdLogTable));
                valQty = GetVal(r, "QUANTITY", OrdLogTable).ToString();
                if (valQty != "")
                {
                    // A failed parse sets doubleQty to 0, so no value carries over from the
                    // previous row. For example "15.0" becomes "15", "abc" becomes "0", and an
                    // empty field shows "-".
                    Double.TryParse(valQty, out doubleQty);
                    valQty = doubleQty.ToString("0");
                }
                else
                    valQty = "-";
                fgcOrderlog.SetData(1, fgcOrderlog.ColumnCollection.IndexOf("Quantity"), (object)valQty);
                fgcOrderlog.SetData(1, fgcOrderlog.ColumnCollection.IndexOf("Price"), GetVal(r, "PRICE", OrdLogTable));
                fgcOrderlog.SetData(1, fgcOrderlog.ColumnCollection.IndexOf("exgTrdNo"), GetVal(r, "VENUE_REF_ID", OrdLogTable));
                valErrCode = GetVal(r, "ERROR_CD", OrdLogTable).ToString();
                if (valErrCode != "")
                {
                    // This is the same rule as for quantity: "404.0" shows as "404", unparsable
                    // text as "0", and an empty field as "-".
                    Double.TryParse(valErrCode, out doubleErrCode);
                    valErrCode = doubleErrCode.ToString("0");
                }
                else
                    valErrCode = "-";
                fgcOrderlog.SetData(1, fgcOrderlog.ColumnCollection.IndexOf("errCode"), (object)valErrCode);
                fgcOrderlog.SetData(1, fgcOrderlog.ColumnCollection.IndexOf("errDesc"), GetVal(r, "ERROR_DESCRIPTION", OrdLogTable));
            }
        }
    }
}
