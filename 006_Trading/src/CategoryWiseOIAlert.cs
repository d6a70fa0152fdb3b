/*
 * A form that lists open interest alert violations in a flex grid. getViolation builds a general
 * report request and sends it through MdiTrading.ltOMSService with the session key. It then copies
 * each row of the returned "Result" table into the grid. It runs on load, on the Refresh button
 * and from the timer, and its failures go to MdiTrading.pLogger rather than to the user. Escape or
 * Close shuts the form, and the context menu saves its layout through SaveAndRestore3.
 */
namespace Trading
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Resources;
	using System.Windows.Forms;
	using System.Data;
	using OMSMessagingAPI.Messages;
    using OMSMessagingAPI.Messages.Report.Request;
    using OMSMessagingAPI.Messages.Report.Response;
	using System.Linq;
	using System.Text;

    /// <summary>
    /// Shows the category wise open interest alert violations.
    /// </summary>
    public class CategoryWiseOIAlert : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        internal C1.Win.C1FlexGrid.Classic.C1FlexGridClassic cgdOIAlert;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Timer timer1;
        private ContextMenuStrip cntxSaveFrmSettings;
        private ToolStripMenuItem saveFormSettingsToolStripMenuItem;
        /// <summary>
        /// Counts timer ticks between refreshes; timer1_Tick sets it back to 0 after every third
        /// tick.
        /// </summary>
        int Refreshdealy = 0;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CategoryWiseOIAlert));
			this.cgdOIAlert = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
			this.btnRefresh = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.cntxSaveFrmSettings = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.saveFormSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			((System.ComponentModel.ISupportInitialize)(this.cgdOIAlert)).BeginInit();
			this.cntxSaveFrmSettings.SuspendLayout();
			this.SuspendLayout();
			// 
			// cgdOIAlert
			// 
			this.cgdOIAlert.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
			this.cgdOIAlert.BackColorAlternate = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
			this.cgdOIAlert.BackColorBkg = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
			this.cgdOIAlert.BackColorFixed = System.Drawing.Color.DarkGray;
			this.cgdOIAlert.BackColorSel = System.Drawing.Color.LightGreen;
			this.cgdOIAlert.ColumnInfo = resources.GetString("cgdOIAlert.ColumnInfo");
			this.cgdOIAlert.FixedCols = 0;
			this.cgdOIAlert.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.Solid;
			this.cgdOIAlert.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cgdOIAlert.GridColorFixed = System.Drawing.SystemColors.ControlDark;
			this.cgdOIAlert.Location = new System.Drawing.Point(1, 1);
			this.cgdOIAlert.Name = "cgdOIAlert";
			this.cgdOIAlert.NodeClosedPicture = null;
			this.cgdOIAlert.NodeOpenPicture = null;
			this.cgdOIAlert.OutlineCol = -1;
			this.cgdOIAlert.Rows = 2;
			this.cgdOIAlert.Size = new System.Drawing.Size(713, 240);
			this.cgdOIAlert.StyleInfo = resources.GetString("cgdOIAlert.StyleInfo");
			this.cgdOIAlert.TabIndex = 286;
			this.cgdOIAlert.TreeColor = System.Drawing.Color.DarkGray;
			// 
			// btnRefresh
			// 
			this.btnRefresh.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnRefresh.Location = new System.Drawing.Point(554, 243);
			this.btnRefresh.Name = "btnRefresh";
			this.btnRefresh.Size = new System.Drawing.Size(75, 23);
			this.btnRefresh.TabIndex = 289;
			this.btnRefresh.Text = "Refresh";
			this.btnRefresh.UseVisualStyleBackColor = true;
			this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
			// 
			// btnClose
			// 
			this.btnClose.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnClose.Location = new System.Drawing.Point(639, 243);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.TabIndex = 290;
			this.btnClose.Text = "Close";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// timer1
			// 
			this.timer1.Interval = 10000;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// cntxSaveFrmSettings
			// 
			this.cntxSaveFrmSettings.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveFormSettingsToolStripMenuItem});
			this.cntxSaveFrmSettings.Name = "contextMenuStrip1";
			this.cntxSaveFrmSettings.Size = new System.Drawing.Size(179, 26);
			// 
			// saveFormSettingsToolStripMenuItem
			// 
			this.saveFormSettingsToolStripMenuItem.Name = "saveFormSettingsToolStripMenuItem";
			this.saveFormSettingsToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
			this.saveFormSettingsToolStripMenuItem.Text = "Save Form Settings";
			this.saveFormSettingsToolStripMenuItem.Click += new System.EventHandler(this.saveFormSettingsToolStripMenu_Click);
			// 
			// CategoryWiseOIAlert
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(715, 266);
			this.ContextMenuStrip = this.cntxSaveFrmSettings;
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnRefresh);
			this.Controls.Add(this.cgdOIAlert);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.KeyPreview = true;
			this.Name = "CategoryWiseOIAlert";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Category Wise OIAlert";
			this.Load += new System.EventHandler(this.CategoryWiseOIAlert_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CategoryWiseOIAlert_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.cgdOIAlert)).EndInit();
			this.cntxSaveFrmSettings.ResumeLayout(false);
			this.ResumeLayout(false);

        }
        #endregion

        #region Constructor
        public CategoryWiseOIAlert()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }
        #endregion Constructor

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            getViolation();
        }

        private void CategoryWiseOIAlert_Load(object sender, EventArgs e)
        {
            getViolation();
        }
        public void getViolation()
        {
            try
            {
                #region DEF GATEWAY SERVICE API FOR TAKING DATA FROM DB
                // Drops every data row and keeps only header row 0, so each call rebuilds the grid
                // from scratch; on any error the grid is left empty.
                cgdOIAlert.Rows = 1;
				OMSGeneralReportRequestDTO request = OMSMessagingAPI.Messages.OMSDTOFactory.getInstance().oMSGeneralReportRequestDTO();
				request.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
				request.setMethodName(45); // hard coded methodname to identify
				request.getDTOHeader().setMessageType(83);
				request.setInitRequest(true);

				request.setInitRequest(true);
				string GeneralReportStr = "FLIP_FE_REPORT_FLIP_SPGETOIVIOLATIONALERT" + '\u001d'.ToString() +
				"p_TYPE" + '\u001f'.ToString() + "A" + '\u001e'.ToString() ;

				request.setGeneralReportStr(GeneralReportStr);
				// The call blocks until the service answers, and the cast expects a
				// ReportResponse; any other type throws into the catch below.
				ReportResponse response = (ReportResponse)(MdiTrading.ltOMSService.oMSGeneralReportRequestDTO(request));
                #endregion

                #region LOAD DATA IN FLEX GRID
				// Error code 0 means success. Positive codes are turned into text through
				// MdiTrading.ErrCodes, and a negative code gets only a generic log line.
				if (response.getDTOHeader().getErrorCode() == 0)
				{
					DataSet ds = response.getDataset();
					// A response without a Result table, or with an empty one, leaves the grid
					// with just its header.
					if (ds.Tables.Contains("Result"))
					{
						DataTable dt = response.getDataset().Tables["Result"];
						if (dt.Rows.Count > 0)
						{
							// Grid row 0 is the header, so data starts at row 1 and nPointer
							// follows the row AddItem just appended; three result rows fill rows 1
							// to 3.
							int nPointer = 1;
							foreach (DataRow dr in dt.Rows)
							{
								cgdOIAlert.AddItem("");
								cgdOIAlert.SetData(nPointer, "LastUpdatedOn", dr["LASTMODIFYDATE"]);
								
								// Columns are addressed by key, and these product and category
								// columns have no source in the result, so they get empty strings.
								cgdOIAlert.SetData(nPointer, "ULProductsType", "");
								cgdOIAlert.SetData(nPointer, "ULProducts", "");
								cgdOIAlert.SetData(nPointer, "ULAsset", dr["ASSETTYPE"]);
								cgdOIAlert.SetData(nPointer, "Products", "");
								cgdOIAlert.SetData(nPointer, "LimitCategory", "");
								cgdOIAlert.SetData(nPointer, "AlertLevel", dr["ALERTLEVEL"]);
								cgdOIAlert.SetData(nPointer, "Alert%", dr["ALERTPERCENTAGE"]);
								cgdOIAlert.SetData(nPointer, "UtilizedAlert%", dr["UTILIZEDALERTPERCENTAGE"]);
								cgdOIAlert.SetData(nPointer, "Message", dr["MESSAGE"]);

								nPointer++;
							}
						}
					}
				}
				else if (response.getDTOHeader().getErrorCode() > 0)
				{
					// Codes missing from the lookup table are not logged at all.
					if (MdiTrading.ErrCodes.m_Errorcode.ContainsKey(response.getDTOHeader().getErrorCode()))
						MdiTrading.pLogger.WriteLine(Logging.LogType.Error, MdiTrading.ErrCodes.m_Errorcode[response.getDTOHeader().getErrorCode()]);
				}
				else
				{
					MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in CompanySettings download.......");
				}
                #endregion
            }
            catch (Exception ex)
            {
				// Only the message is logged, and any rows added before the exception stay in the
				// grid.
				MdiTrading.pLogger.WriteLine(Logging.LogType.Error, ex.Message);
            }
        }
        
        private void CategoryWiseOIAlert_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set, so the form sees Escape even when the grid has focus.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            Refreshdealy++;
            // With the 10000 ms interval, three ticks mean a refresh about every 30 seconds while
            // the timer is running.
            if (Refreshdealy == 3)
            {
                getViolation();
                Refreshdealy = 0;
            }
        }

        private void saveFormSettingsToolStripMenu_Click(object sender, EventArgs e)
        {
            SaveAndRestore3 rwObj = new SaveAndRestore3();
            rwObj.formPropertiesSave(this);
        }
    }//End Class 
}
