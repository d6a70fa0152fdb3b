/*
 * Shows the event history of one order leg in a read-only grid window. A caller invokes
 * setTrandIDLeg with a transaction ID and leg. It builds an order-details request, sends it either
 * to the booster service or to the main OMS service, and passes the returned "Result" table to
 * SetOrderLogData. SetOrderLogData turns each data row into one grid row, formatting prices to the
 * exchange's precision and mapping numeric codes to enum names. Load applies the current theme
 * colours, Escape closes the window, and the context menu saves the form layout.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1Command;
using System.Drawing;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Classic;
using Trading;
using System.Data;
using OMSMessagingAPI.Messages.Report.Response;
using OMSMessagingAPI.Messages.FieldType;
using OMSMessagingAPI.Messages.Report.Request;
using OMSMessagingAPI.Messages;

namespace Trading
{
    /// <summary>
    /// Modal-style popup whose grid columns come from the designer resource string; SetOrderLogData
    /// finds every cell by the column's name, so renaming a column there silently breaks that
    /// lookup.
    /// </summary>
    public class OrderLog : Form
    {
        /// <summary>
        /// Transaction ID and leg of the order being shown; both are set by setTrandIDLeg before
        /// the request is built.
        /// </summary>
        private long m_Trandid = 0;
        private int m_Leg = 0;
        public OMSDTOFactory lobjDTOFactory;
        /// <summary>
        /// True means the booster path is not used: setTrandIDLeg then sends the request to the
        /// main OMS service.
        /// </summary>
        bool m_IsFlipBooster = false;
        /// <summary>
        /// Format string from the exchange helper, passed to double.ToString; it stays null when
        /// the exchange is unknown, which gives the general numeric format.
        /// </summary>
        string nPrecision;

        private System.ComponentModel.IContainer components = null;
        private C1FlexGridClassic fgcOrderlog;
        private Panel panel1;
        private Label lblMsg;
        private ContextMenuStrip cntxSaveSettings;
        private ToolStripMenuItem cntxmnuSaveSettings;

        public OrderLog()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so this application icon replaces the one loaded
            // from the form resources.
            this.Icon = MdiTrading.Appl_Ion;
        }
        
        /// <summary>
        /// Fetches and shows the log for one transaction and leg. It returns true only when the
        /// service reports error code 0 and the grid is filled. It returns false after showing an
        /// error box, or silently when any exception is thrown.
        /// </summary>
        public bool setTrandIDLeg(long strTransId, int strleg, string strMsg, string strExg, Boolean IsHoQry, object Product, string Lmuniqueid)
        {
            string strExchange = strExg;
            int progType = 0;
            try 
            {
                // Product must be a boxed int; null or any other boxed type throws, the exception
                // is swallowed, and progType stays 0.
                progType = (int)Product;
            }
            catch { }           
            // Clears the grid back to its header row, so a failed query leaves no rows from an
            // earlier order.
            fgcOrderlog.Rows = 1;
            m_Trandid = strTransId;
            m_Leg = strleg;

            // Routing rule: the booster is skipped when it is disabled, when the popup style
            // contains "HODB", or when the user's role ID parses below 50.
            if (!MdiTrading.m_bEnableBooster || MdiTrading.PopupStyle.Contains("HODB") ||
                (int.Parse(MdiTrading.UserDetails.SetGetRoleID) < 50))
            {
                m_IsFlipBooster = true;
            }
            else
            {
                m_IsFlipBooster = false;
            }

            try
            {
                lobjDTOFactory = OMSDTOFactory.getInstance();
                ReportResponse lobjOrderDetails;
                OrderDetailsRequest lobjOrderRequest = lobjDTOFactory.getOrderDetailsRequest();
                lobjOrderRequest.setTransID(m_Trandid);
                // For product type 22, leg 1 is requested as leg 2; every other product and leg is
                // sent unchanged.
                lobjOrderRequest.setLegNO(((progType == 22) && (m_Leg == 1)) ? 2 : m_Leg);
                lobjOrderRequest.setProductType(progType);
                lobjOrderRequest.setSubLmUniqueID(Lmuniqueid);
                lobjOrderRequest.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);

                // The booster is queried only when the flag allows it and the caller did not ask
                // for a head-office query; otherwise the main OMS service answers.
                if (!m_IsFlipBooster && !IsHoQry)
                    lobjOrderDetails = MdiTrading.m_FlipBooster.GetOrderDetails(lobjOrderRequest);
                else
                    lobjOrderDetails = (ReportResponse)MdiTrading.ltOMSService.getOrderDetails(lobjOrderRequest);

                if (lobjOrderDetails.getDTOHeader().getErrorCode() == 0)
                {
                    lblMsg.Text = strMsg;
                    SetOrderLogData(lobjOrderDetails.getDataset().Tables["Result"], strExchange);
                    return true;
                }
                else
                {
                    lblMsg.Text = "";

                    // Known error codes show their mapped text; any other code falls back to a
                    // generic resource message.
                    if (MdiTrading.ErrCodes.m_Errorcode.ContainsKey(lobjOrderDetails.getDTOHeader().getErrorCode()))
                    {
                        MessageBox.Show(MdiTrading.ErrCodes.m_Errorcode[lobjOrderDetails.getDTOHeader().getErrorCode()], MdiTrading.resources.GetString("message29"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    }
                    else 
                    {
                        MessageBox.Show(MdiTrading.resources.GetString("message115"), MdiTrading.resources.GetString("message115"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                    return false;
                }
            }
            catch { return false; }
        }

        /// <summary>
        /// Escape on the grid closes the form and marks the key as handled.
        /// </summary>
        private void fgcOrderlog_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Reads a column safely: it returns the row value, or an empty string when the column is
        /// absent or DBNull, so callers can test ToString() against "".
        /// </summary>
        private object GetVal(DataRow rw, string fieldName, DataTable OrdDataTable)
        {
            object ReturnVal = null;
            string strEmpty = "";
            if (OrdDataTable.Columns.Contains(fieldName))
            {
                if (!(rw[fieldName] == DBNull.Value))
                {
                    ReturnVal = rw[fieldName];
                }
                else 
                {
                    ReturnVal = strEmpty;
                }
            }
            else
            {
                ReturnVal = strEmpty;
            }

            return ReturnVal;
        }

        /// <summary>
        /// Fills the grid from the result table, one grid row per data row except for skipped
        /// basket rows.
        /// </summary>
        private void SetOrderLogData(DataTable OrdLogTable, string strExchange)
        {
            fgcOrderlog.Rows = 1;
            nPrecision = null;
            foreach (DataRow dr in OrdLogTable.Rows)
            {
                // -1 marks a missing OrderType, so it matches none of the enum comparisons below.
                int orderType = (GetVal(dr, "OrderType", OrdLogTable).ToString() != "") ? Convert.ToInt32(GetVal(dr, "OrderType", OrdLogTable)) : -1;

                // On MCX and MCXSX, basket-type rows are not added to the grid.
                if ((strExchange.Equals("MCX") || strExchange.Equals("MCXSX")) && (orderType == (int)OMSMessagingAPI.Messages.FieldType.OrderTypeValue.BASKET))
                {
                }
                else
                {
                    if (MdiTrading.CurrentExchanges.ContainsKey(strExchange))
                    {
                        ExchangeHelper objHelper = MdiTrading.CurrentExchanges[strExchange];
                        nPrecision = objHelper.GetPrecision();
                    }

                    // Each new row is inserted at index 1, right under the header, and every
                    // SetData below writes to row 1. Table rows A, B, C therefore show as C, B, A.
                    fgcOrderlog.AddItem(	            "", 1);

                    if (((GetVal(dr, "OrderType", OrdLogTable)).ToString()) != "")
                    {
                        fgcOrderlog.SetData(1,fgcOrderlog.ColumnCollection.IndexOf("OrderType"), (OMSMessagingAPI.Messages.FieldType.OrderTypeValue)Convert.ToInt32((GetVal(dr, "OrderType", OrdLogTable)).ToString()));
                    }


                    fgcOrderlog.SetData(1, fgcOrderlog.ColumnCollection.IndexOf("VenueExecutionID"), GetVal(dr, "VenueExecutionID", OrdLogTable));
                    fgcOrderlog.SetData(1, fgcOrderlog.ColumnCollection.IndexOf("Quantity"), GetVal(dr, "Quantity", OrdLogTable));

                    // Price goes through GetPrecisionVal: with a format of "0.00", "12.5" becomes
                    // "12.50", and non-numeric text is shown as is.
                    fgcOrderlog.SetData(1, fgcOrderlog.ColumnCollection.IndexOf("Price"), GetPrecisionVal(nPrecision, GetVal(dr, "Price", OrdLogTable).ToString()));
                    fgcOrderlog.SetData(1, fgcOrderlog.ColumnCollection.IndexOf("EnteringUserCode"), GetVal(dr, "EnteringUserCode", OrdLogTable));
                    // A price condition is shown only when it is present and greater than zero. On
                    // MCX, code 4 is shown as the text "STL"; on other exchanges 4 is remapped to
                    // 6 before the enum cast.
                    if (((GetVal(dr, "PriceCondition", OrdLogTable)).ToString()) != "" && Convert.ToInt32(GetVal(dr, "PriceCondition", OrdLogTable).ToString()) > 0 )
                    {
                        int priceCondition = Convert.ToInt32(GetVal(dr, "PriceCondition", OrdLogTable).ToString());
                        if (priceCondition == 4 && strExchange == "MCX")
                        {
                            fgcOrderlog.SetData(1, fgcOrderlog.ColumnCollection.IndexOf("PriceCondition"), "STL");
                        }
                        else
                        {
                            string pc = GetVal(dr, "PriceCondition", OrdLogTable).ToString();

                            if (pc == "4")
                                pc = "6";

                            fgcOrderlog.SetData(1, fgcOrderlog.ColumnCollection.IndexOf("PriceCondition"), (OMSMessagingAPI.Messages.FieldType.PriceConditionValue)Convert.ToInt32(pc));
                        }
                    }
                    // Trigger price is filled only for stop-loss-trigger orders.
                    if ((orderType == (int)OMSMessagingAPI.Messages.FieldType.OrderTypeValue.STOP_LOSS_TRIGGER) || (orderType == (int)OMSMessagingAPI.Messages.FieldType.OrderTypeValue.STOP_LOSS_TRIGGER))
                    {
                        fgcOrderlog.SetData(1, fgcOrderlog.ColumnCollection.IndexOf("TriggerPrice"),  GetPrecisionVal(nPrecision, GetVal(dr, "TriggerPrice", OrdLogTable).ToString()));
                    }
                    if (((GetVal(dr, "Channel", OrdLogTable)).ToString()) != "" && Convert.ToInt32(GetVal(dr, "Channel", OrdLogTable).ToString()) > 0)
                    {
                        fgcOrderlog.SetData(1, fgcOrderlog.ColumnCollection.IndexOf("Channel"), (OMSMessagingAPI.Messages.FieldType.ChannelValue)Convert.ToInt32(GetVal(dr, "Channel", OrdLogTable).ToString()));
                    }
                    if (GetVal(dr, "OrderTime", OrdLogTable).ToString().Trim() != "")
                    {
                        // Timestamps are parsed with the current culture and redisplayed with
                        // milliseconds, for example "05/03/2024 14:07:09:123".
                        fgcOrderlog.SetData(1, fgcOrderlog.ColumnCollection.IndexOf("OrderTime"), DateTime.Parse(GetVal(dr, "OrderTime", OrdLogTable).ToString()).ToString("dd/MM/yyyy HH:mm:ss:fff"));
                    }
                    fgcOrderlog.SetData(1, fgcOrderlog.ColumnCollection.IndexOf("RemainingQty"), GetVal(dr, "RemainingQty", OrdLogTable));
                    fgcOrderlog.SetData(1, fgcOrderlog.ColumnCollection.IndexOf("VenueErrorMessage"), GetVal(dr, "VenueErrorMessage", OrdLogTable));
                    fgcOrderlog.SetData(1, fgcOrderlog.ColumnCollection.IndexOf("VenueErrorCode"), GetVal(dr, "VenueErrorCode", OrdLogTable));
                    fgcOrderlog.SetData(1, fgcOrderlog.ColumnCollection.IndexOf("DisclosedQuantity"), GetVal(dr, "DisclosedQuantity", OrdLogTable));
                    if (GetVal(dr, "LastupdatedOn", OrdLogTable).ToString().Trim() != "")
                    {
                        fgcOrderlog.SetData(1, fgcOrderlog.ColumnCollection.IndexOf("LastupdatedOn"), DateTime.Parse(GetVal(dr, "LastupdatedOn", OrdLogTable).ToString()).ToString("dd/MM/yyyy HH:mm:ss:fff"));
                    }


                    // The names on the left are grid column names and those on the right are
                    // result-table column names; the two sets do not match one to one.
                    fgcOrderlog.SetData(1, fgcOrderlog.ColumnCollection.IndexOf("SystemMessageCode"), GetVal(dr, "ECMESSAGECODE", OrdLogTable));
                    fgcOrderlog.SetData(1, fgcOrderlog.ColumnCollection.IndexOf("SystemMessage"), GetVal(dr, "ECMESSAGE", OrdLogTable));
                    fgcOrderlog.SetData(1, fgcOrderlog.ColumnCollection.IndexOf("QuantityTraded"), GetVal(dr, "QTYTRADEDTODAY", OrdLogTable));
                    fgcOrderlog.SetData(1, fgcOrderlog.ColumnCollection.IndexOf("TotalOrderQty"), GetVal(dr, "TOTALORDERQTY", OrdLogTable));
                    fgcOrderlog.SetData(1, fgcOrderlog.ColumnCollection.IndexOf("ExchangePendingQty"), GetVal(dr, "REMAININGQTY", OrdLogTable));
                    fgcOrderlog.SetData(1, fgcOrderlog.ColumnCollection.IndexOf("ExchangeDiscQty"), GetVal(dr, "EXCHANGEDISCLOSEQTY", OrdLogTable));
                    fgcOrderlog.SetData(1, fgcOrderlog.ColumnCollection.IndexOf("DiscQtyRemaining"), GetVal(dr, "DISCLOSEQTYREMAINING", OrdLogTable));
                    fgcOrderlog.SetData(1, fgcOrderlog.ColumnCollection.IndexOf("OMS"), GetVal(dr, "OMS", OrdLogTable));
                    // Rows whose order type casts to ORDER_EXECUTION are coloured red in columns 0
                    // through Cols-2.
                    if (((GetVal(dr, "OrderType", OrdLogTable)).ToString()) != "" && (((OMSMessagingAPI.Messages.FieldType.OrderTypeValue)Convert.ToInt32((GetVal(dr, "OrderType", OrdLogTable)).ToString())).ToString().Equals("ORDER_EXECUTION")))
                    {
                        for (int i = 0; i < fgcOrderlog.Cols - 1; i++)
                        {
                            fgcOrderlog.set_Cell(CellPropertySettings.flexcpForeColor, 1, i, Color.Red);
                        }
                    }
                }

            }
        }



        /// <summary>
        /// Parses with the current culture, the same culture that Double.Parse uses in
        /// GetPrecisionVal, so the check and the parse agree.
        /// </summary>
        private bool isNumeric(string val, System.Globalization.NumberStyles NumberStyle)
        {
            Double result;
            return Double.TryParse(val, NumberStyle, System.Globalization.CultureInfo.CurrentCulture, out result);
        }

        /// <summary>
        /// Applies the format only to text that parses as a float; empty or non-numeric text is
        /// returned unchanged.
        /// </summary>
        private string GetPrecisionVal(string nValuePrec, string data)
        {
            double nVal = 0;
            string retVal = null;
            if (isNumeric(data, System.Globalization.NumberStyles.Float) == true)
            {
                nVal = Double.Parse(data);
                retVal = nVal.ToString(nValuePrec);
            }
            else
            {
                retVal = data;
            }
            return retVal;
        }

        /// <summary>
        /// Theme colours are stored as ARGB integers in string form; without a selected theme, the
        /// designer colours stay in place.
        /// </summary>
        private void OrderLog_Load(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(MdiTrading.strThemes))
            {
                this.fgcOrderlog.BackColorAlternate = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorAlternate));
                this.fgcOrderlog.BackColorBkg = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorBkg));
                this.fgcOrderlog.BackColor = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColor));
            }
        }

        /// <summary>
        /// Wired to the context strip's Click, not to the item's, so any click on the strip saves
        /// the form properties.
        /// </summary>
        private void saveFormSettingsToolStripMenu_Click(object sender, EventArgs e)
        {
            SaveAndRestore3 objSaveAndRestore = new SaveAndRestore3();
            objSaveAndRestore.formPropertiesSave(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a 22-column grid fills the form under a 21-pixel top panel that holds
        /// the message label. Column definitions and styles are loaded from resources.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrderLog));
            this.fgcOrderlog = new C1FlexGridClassic();
            this.panel1 = new Panel();
            this.lblMsg = new Label();
            this.cntxSaveSettings = new ContextMenuStrip(this.components);
            this.cntxmnuSaveSettings = new ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.fgcOrderlog)).BeginInit();
            this.panel1.SuspendLayout();
            this.cntxSaveSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // fgcOrderlog
            // 
            this.fgcOrderlog.BackColor = Color.FromArgb(190, 221, 249);
            this.fgcOrderlog.BackColorBkg = Color.FromArgb(190, 221, 249);
            this.fgcOrderlog.BackColorFixed = Color.DarkGray;
            this.fgcOrderlog.Cols = 22;
            this.fgcOrderlog.ColumnInfo = resources.GetString("fgcOrderlog.ColumnInfo");
            this.fgcOrderlog.Dock = DockStyle.Fill;
            this.fgcOrderlog.ExtendLastCol = true;
            this.fgcOrderlog.FixedCols = 0;
            this.fgcOrderlog.FocusRect = FocusRectEnum.None;
            this.fgcOrderlog.GridColorFixed = SystemColors.ControlDark;
            this.fgcOrderlog.HighLight = HighLightEnum.Never;
            this.fgcOrderlog.Location = new Point(0, 21);
            this.fgcOrderlog.Name = "fgcOrderlog";
            this.fgcOrderlog.NodeClosedPicture = null;
            this.fgcOrderlog.NodeOpenPicture = null;
            this.fgcOrderlog.OutlineCol = -1;
            this.fgcOrderlog.Rows = 1;
            this.fgcOrderlog.Size = new Size(1001, 163);
            this.fgcOrderlog.StyleInfo = resources.GetString("fgcOrderlog.StyleInfo");
            this.fgcOrderlog.TabIndex = 0;
            this.fgcOrderlog.TreeColor = Color.DarkGray;
            this.fgcOrderlog.KeyDown += new KeyEventHandler(this.fgcOrderlog_KeyDown);
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.DarkGray;
            this.panel1.Controls.Add(this.lblMsg);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(1001, 21);
            this.panel1.TabIndex = 1;
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            this.lblMsg.Location = new Point(10, 4);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new Size(0, 13);
            this.lblMsg.TabIndex = 0;
            // 
            // cntxSaveSettings
            // 
            this.cntxSaveSettings.Items.AddRange(new ToolStripItem[] {
            this.cntxmnuSaveSettings});
            this.cntxSaveSettings.Name = "cntxSaveSettings";
            this.cntxSaveSettings.Size = new Size(175, 26);
            this.cntxSaveSettings.Click += new EventHandler(this.saveFormSettingsToolStripMenu_Click);
            // 
            // cntxmnuSaveSettings
            // 
            this.cntxmnuSaveSettings.Name = "cntxmnuSaveSettings";
            this.cntxmnuSaveSettings.Size = new Size(174, 22);
            this.cntxmnuSaveSettings.Text = "Save Form Settings";
            // 
            // OrderLog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1001, 184);
            this.ContextMenuStrip = this.cntxSaveSettings;
            this.Controls.Add(this.fgcOrderlog);
            this.Controls.Add(this.panel1);
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "OrderLog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Order Log";
            this.Load += new EventHandler(this.OrderLog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.fgcOrderlog)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.cntxSaveSettings.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
