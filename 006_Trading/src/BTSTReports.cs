/*
 * Shows a dialog that asks the order management backend for a report on one user and symbol, and
 * lists the returned rows in a flex grid. The caller builds the form with the main MDI window and
 * then calls GetBTSTReports with an order. That method builds a request from the static session
 * and login state on MdiTrading, sends it on the report request topic, and on error code zero
 * passes the "Result" table to FillBTSTReports. Positive error codes are reported through message
 * boxes, the MDI status bar or the log. Pressing Escape closes the form.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Trading;
using System.Data;
using Logging;
using C1.Win.C1FlexGrid.Classic;


namespace Trading
{
    public class BTSTReports : Form
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BTSTReports));
            this.fgcBTSTeports = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            ((System.ComponentModel.ISupportInitialize)(this.fgcBTSTeports)).BeginInit();
            this.SuspendLayout();
            // 
            // fgcBTSTeports
            // 
            this.fgcBTSTeports.AllowBigSelection = false;
            this.fgcBTSTeports.AllowSelection = false;
            this.fgcBTSTeports.AutoResize = false;
            this.fgcBTSTeports.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcBTSTeports.BackColorBkg = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcBTSTeports.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcBTSTeports.BackColorSel = System.Drawing.Color.LightGreen;
            this.fgcBTSTeports.Cols = 8;
            this.fgcBTSTeports.ColumnInfo = resources.GetString("fgcBTSTeports.ColumnInfo");
            this.fgcBTSTeports.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcBTSTeports.Ellipsis = C1.Win.C1FlexGrid.Classic.EllipsisSettings.EndEllipsis;
            this.fgcBTSTeports.ExplorerBar = C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.MoveColumns;
            this.fgcBTSTeports.ExtendLastCol = true;
            this.fgcBTSTeports.FixedCols = 0;
            this.fgcBTSTeports.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgcBTSTeports.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fgcBTSTeports.ForeColorSel = System.Drawing.SystemColors.ControlDarkDark;
            this.fgcBTSTeports.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.fgcBTSTeports.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
            this.fgcBTSTeports.Location = new System.Drawing.Point(0, 0);
            this.fgcBTSTeports.Name = "fgcBTSTeports";
            this.fgcBTSTeports.NodeClosedPicture = null;
            this.fgcBTSTeports.NodeOpenPicture = null;
            this.fgcBTSTeports.OutlineCol = -1;
            this.fgcBTSTeports.Rows = 1;
            this.fgcBTSTeports.Size = new System.Drawing.Size(586, 259);
            this.fgcBTSTeports.StyleInfo = resources.GetString("fgcBTSTeports.StyleInfo");
            this.fgcBTSTeports.TabIndex = 0;
            this.fgcBTSTeports.TreeColor = System.Drawing.Color.DarkGray;
            // 
            // BTSTReports
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(586, 259);
            this.Controls.Add(this.fgcBTSTeports);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BTSTReports";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BTST History ";
            this.Load += new System.EventHandler(this.BTSTReports_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BTSTReports_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.fgcBTSTeports)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcBTSTeports;
        /// <summary>
        /// Main window that receives every status bar message this form reports.
        /// </summary>
        private MdiTrading frmMdi;
       

        public BTSTReports(MdiTrading frm_mdi)
        {
            frmMdi = frm_mdi;
            Icon = frmMdi.Icon;
            InitializeComponent();
            // Overrides the designer's choice so single cells can be selected, while selecting the
            // whole grid stays off.
            fgcBTSTeports.AllowSelection = true;
            fgcBTSTeports.AllowBigSelection = false;
        }

        /// <summary>
        /// The designer sets KeyPreview, so this handler sees Escape before the grid does; setting
        /// Handled stops the key from going further.
        /// </summary>
        private void BTSTReports_KeyDown(object sender, KeyEventArgs e)    //handle keydown event when user press Escape key
        {
            if (e.KeyCode == Keys.Escape)
            {
                e.Handled = true;
                this.Close();
            }
        }

        private void BTSTReports_Load(object sender, EventArgs e)
        {
           
        }

        #region Interface to backend methods
        /// <summary>
        /// Returns the header error code of the response, where zero means the grid was filled. The
        /// response object is created before the try block, so the return line still has an object
        /// to read after an exception.
        /// </summary>
        public int GetBTSTReports(OrderInfo m_BTSTInfo)
        {
            OMSMessagingAPI.Messages.Report.Response.ReportResponse m_genMsgRes = new OMSMessagingAPI.Messages.Report.Response.ReportResponse();
            try
            {
                // Cuts the grid back to its header row so a new request does not add to rows from
                // an earlier one.
                this.fgcBTSTeports.Rows = 1;
                OMSMessagingAPI.Messages.OMSDTOFactory m_CmDtoFact = OMSMessagingAPI.Messages.OMSDTOFactory.getInstance();
                OMSMessagingAPI.Messages.Report.Request.GeneralMessageRequest m_genMsg = m_CmDtoFact.getGeneralMessageRequest();
                m_genMsg.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
                m_genMsg.getDTOHeader().setLoginID(MdiTrading.loginID);
                m_genMsg.setMethodName(26);
                m_genMsg.setInitRequest(true);
          
                m_genMsg.setEnteringUserCode(MdiTrading.UserDetails.m_UserCode);
                m_genMsg.setOrderingUserCode(m_BTSTInfo.SetGetOrdering_User_id);
                m_genMsg.setVenueCode(m_BTSTInfo.SetGetExchange);
                m_genMsg.setProductType((int)m_BTSTInfo.SetGetProduct_type);
                m_genMsg.setSecurityCode(m_BTSTInfo.SetGetLookup_symbol);

                this.Text = this.Text + " Of " + m_BTSTInfo.SetGetOrdering_User_id + " For The Scrip " + m_BTSTInfo.SetGetLookup_symbol + " In " + m_BTSTInfo.SetGetExchange;
                  
                // The topic is the backend number from MdiTrading followed by ".RPT.REQ".
                OMSMessagingAPI.OMSTopic m_Omstopic = new OMSMessagingAPI.OMSTopic((MdiTrading.m_OMSNO) + ".RPT.REQ");
                m_genMsgRes = (OMSMessagingAPI.Messages.Report.Response.ReportResponse)MdiTrading.ltOMSService.GeneralReport(m_genMsg, m_Omstopic);

                if (m_genMsgRes.getDTOHeader().getErrorCode() == 0)
                {
                    DataTable _data = m_genMsgRes.getDataset().Tables["Result"];
                    fgcBTSTeports.Rows = 1;
                    FillBTSTReports(_data);                
                }

                else if (m_genMsgRes.getDTOHeader().getErrorCode() > 0)
                {                    
                    // Known codes show their text in a message box and in red on the status bar.
                    // Unknown positive codes show only a generic no-data status and are logged as
                    // Info. Negative codes produce no message at all.
                    if (MdiTrading.ErrCodes.m_Errorcode.ContainsKey(m_genMsgRes.getDTOHeader().getErrorCode()))
                    {
                        MessageBox.Show(MdiTrading.ErrCodes.m_Errorcode[m_genMsgRes.getDTOHeader().getErrorCode()], MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                        this.frmMdi.SetStausMessage(MdiTrading.ErrCodes.m_Errorcode[m_genMsgRes.getDTOHeader().getErrorCode()], Color.Red);
                    }
                    else
                    {
                        this.frmMdi.SetStausMessage(MdiTrading.resources.GetString("No data corresponding to the query"));
                        MdiTrading.pLogger.WriteLine(LogType.Info, "GetBTSTReports ErrorCode=" + m_genMsgRes.getDTOHeader().getErrorCode());
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception during the request gets the same generic status, and its stack
                // trace is logged as an error.
                this.frmMdi.SetStausMessage(MdiTrading.resources.GetString("No data corresponding to the query"));
                MdiTrading.pLogger.WriteLine(LogType.Error, "Exception in GetBTSTReports..." + ex.StackTrace);
            }
            return m_genMsgRes.getDTOHeader().getErrorCode();
        }

        /// <summary>
        /// Assumes the grid holds only its fixed header row, as GetBTSTReports arranges. Each table
        /// row appends one grid row and fills it by looking up column keys. For example, a table
        /// with 2 rows takes the grid from 1 to 3 rows and writes to rows 1 and 2. The grid key
        /// "transdate" is filled from the field "TRANDATE".
        /// </summary>
        public void FillBTSTReports(DataTable BTSTDataTable)
        {
            // Row 0 is the fixed header, so data starts at row 1.
            int Row = 1;
            try
            {


                foreach (DataRow dw in BTSTDataTable.Rows)
                {
                    fgcBTSTeports.AddItem("");
             
                        fgcBTSTeports.SetData(Row, fgcBTSTeports.ColumnCollection.IndexOf("isin"), GetVal(dw, "ISIN", BTSTDataTable).ToString());
                        fgcBTSTeports.SetData(Row, fgcBTSTeports.ColumnCollection.IndexOf("venuecode"), GetVal(dw, "VENUECODE", BTSTDataTable).ToString());
                        fgcBTSTeports.SetData(Row, fgcBTSTeports.ColumnCollection.IndexOf("venuescripcode"), GetVal(dw, "VENUESCRIPCODE", BTSTDataTable).ToString());
                        fgcBTSTeports.SetData(Row, fgcBTSTeports.ColumnCollection.IndexOf("securitycode"), GetVal(dw, "SECURITYCODE", BTSTDataTable).ToString());
                        fgcBTSTeports.SetData(Row, fgcBTSTeports.ColumnCollection.IndexOf("dpqty"), GetVal(dw, "DPQTY", BTSTDataTable).ToString());
                        fgcBTSTeports.SetData(Row, fgcBTSTeports.ColumnCollection.IndexOf("quantity"), GetVal(dw, "QUANTITY", BTSTDataTable).ToString());
                        fgcBTSTeports.SetData(Row, fgcBTSTeports.ColumnCollection.IndexOf("avgrate"), GetVal(dw, "AVGRATE", BTSTDataTable).ToString());
                        fgcBTSTeports.SetData(Row, fgcBTSTeports.ColumnCollection.IndexOf("transdate"), GetVal(dw, "TRANDATE", BTSTDataTable).ToString());
                    
                    Row++;
                }

                
            }
            catch (Exception ex)
            {
                // An exception ends the loop early, and rows already written stay in the grid.
                MdiTrading.pLogger.WriteLine(LogType.Error, "Exception in fillBTSTgrid..." + ex.StackTrace);
            }

        }
        /// <summary>
        /// Returns the raw field value, or an empty string when the table lacks the column or the
        /// value is DBNull, so callers can always call ToString.
        /// </summary>
        private Object GetVal(DataRow rw, String fieldName, DataTable BTSTDataTable)
        {
            Object res = null;
            String val = "";
            // The Contains check runs first, so a missing column is never indexed on the row.
            if ((BTSTDataTable.Columns.Contains(fieldName)) && (rw[fieldName] != DBNull.Value))
            {
                res = rw[fieldName];
            }
            else
            {
                res = val;
            }
            return res;
        }
        #endregion

        #region "Save settings"

        /// <summary>
        /// Passes this form to SaveAndRestore3 to save its properties.
        /// </summary>
        private void saveFormSettingsToolStripMenu_Click(object sender, EventArgs e)
        {
            SaveAndRestore3 saveForm = new SaveAndRestore3();
            saveForm.formPropertiesSave(this);
        }       

        #endregion
    }
}
