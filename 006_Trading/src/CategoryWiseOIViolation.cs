/*
 * Shows an open-interest violation report in a grid and keeps it current. The form's Load event,
 * the Refresh button and the timer all call getViolation. That method clears the grid to its
 * header row, sends a general report request carrying the session key to the order management
 * service, and copies each row of the "Result" table into the grid. Escape or the Close button
 * closes the form. The context menu saves the form's properties.
 */
#region Using Directives

using PluginInterface;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

#endregion Using Directives

#region FLIP

namespace Trading
{
    public class CategoryWiseOIViolation : Form
    {
        #region Constructor

        /// <summary>
        /// Counts timer ticks and is reset to 0 after the third one. With the 10000 ms interval, a
        /// running timer refreshes about every 30 seconds.
        /// </summary>
        private int Refreshdealy = 0;
        private IContainer components;
        internal C1.Win.C1FlexGrid.Classic.C1FlexGridClassic cgdOIViolation;
        private Button btnRefresh;
        private Button btnClose;
        private Timer timer1;
        private ContextMenuStrip cntxSaveFrmSettings;
        private ToolStripMenuItem saveFormSettingsToolStripMenuItem;
        /// <summary>
        /// The timer and context menu were created with the components container, so disposing it
        /// releases them. The grid and buttons go through the base form's Controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// The grid's column keys come from the resource ColumnInfo, and the names passed to
        /// SetData in getViolation must match those keys.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CategoryWiseOIViolation));
            this.cgdOIViolation = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.cntxSaveFrmSettings = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.saveFormSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.cgdOIViolation)).BeginInit();
            this.cntxSaveFrmSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // cgdOIViolation
            // 
            this.cgdOIViolation.AutoResize = false;
            this.cgdOIViolation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.cgdOIViolation.BackColorAlternate = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.cgdOIViolation.BackColorBkg = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.cgdOIViolation.BackColorFixed = System.Drawing.Color.DarkGray;
            this.cgdOIViolation.BackColorSel = System.Drawing.Color.LightGreen;
            this.cgdOIViolation.Cols = 12;
            this.cgdOIViolation.ColumnInfo = resources.GetString("cgdOIViolation.ColumnInfo");
            this.cgdOIViolation.Ellipsis = C1.Win.C1FlexGrid.Classic.EllipsisSettings.EllipsisEnd;
            this.cgdOIViolation.ExplorerBar = C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.SortShow;
            this.cgdOIViolation.FixedCols = 0;
            this.cgdOIViolation.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.cgdOIViolation.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cgdOIViolation.ForeColorSel = System.Drawing.SystemColors.ControlDarkDark;
            this.cgdOIViolation.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.cgdOIViolation.Location = new System.Drawing.Point(-1, -1);
            this.cgdOIViolation.Name = "cgdOIViolation";
            this.cgdOIViolation.NodeClosedPicture = null;
            this.cgdOIViolation.NodeOpenPicture = null;
            this.cgdOIViolation.OutlineCol = -1;
            this.cgdOIViolation.Rows = 2;
            this.cgdOIViolation.Size = new System.Drawing.Size(706, 188);
            this.cgdOIViolation.StyleInfo = resources.GetString("cgdOIViolation.StyleInfo");
            this.cgdOIViolation.TabIndex = 287;
            this.cgdOIViolation.TreeColor = System.Drawing.Color.DarkGray;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(549, 191);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 23);
            this.btnRefresh.TabIndex = 288;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(630, 191);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 289;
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
            // CategoryWiseOIViolation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(705, 215);
            this.ContextMenuStrip = this.cntxSaveFrmSettings;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.cgdOIViolation);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.Name = "CategoryWiseOIViolation";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Category Wise OIViolation";
            this.Load += new System.EventHandler(this.CategoryWiseOIAlert_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CategoryWiseOIViolation_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.cgdOIViolation)).EndInit();
            this.cntxSaveFrmSettings.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        public CategoryWiseOIViolation()
        {
            InitializeComponent();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            getViolation();
        }

        #endregion Constructor

        #region Methods

        private void CategoryWiseOIAlert_Load(object sender, EventArgs e)
        {
            getViolation();
        }

        public void getViolation()
        {
            try
            {
                DataSet ds;
                DataTable dt;
                // Keeping only the fixed header row makes each call replace the earlier rows
                // instead of appending to them.
                cgdOIViolation.Rows = 1;
                OMSMessagingAPI.Messages.Report.Request.OMSGeneralReportRequestDTO dto = OMSMessagingAPI.Messages.OMSDTOFactory.getInstance().oMSGeneralReportRequestDTO();
                dto.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
                dto.setMethodName(45);
                dto.getDTOHeader().setMessageType(83);
                dto.setInitRequest(true);
                // Control characters 29, 31 and 30 separate the report name, the parameter name
                // and its value.
                string generalReqStr = "FLIP_FE_REPORT_FLIP_SPGETOIVIOLATIONALERT" + (char)29 + "p_TYPE" + (char)31 + "V" + (char)30;
                dto.setGeneralReportStr(generalReqStr);
                OMSMessagingAPI.Messages.Report.Response.ReportResponse ft = (OMSMessagingAPI.Messages.Report.Response.ReportResponse)MdiTrading.ltOMSService.oMSGeneralReportRequestDTO(dto);

                // A code of 0 means data arrived, a positive code is looked up for a message, and
                // a negative code logs a generic text.
                if (ft.getDTOHeader().getErrorCode() == 0)
                {
                    ds = ft.getDataset();
                    if (ds.Tables.Contains("Result"))
                    {
                        dt = ft.getDataset().Tables["Result"];
                        if (dt.Rows.Count > 0)
                        {
                            // Tracks the grid row that AddItem just appended. Row 0 is the header,
                            // so the first result row lands in row 1.
                            int index = 1;
                            foreach (DataRow pgr in dt.Rows)
                            {
                                cgdOIViolation.AddItem("");
                                cgdOIViolation.SetData(index, "LastUpdatedOn", pgr["LASTMODIFYDATE"]);
                                // Several columns are always blanked because the result table
                                // supplies no values for them.
                                cgdOIViolation.SetData(index, "ULProductsType", "");
                                cgdOIViolation.SetData(index, "ULProducts", "");
                                cgdOIViolation.SetData(index, "ULAsset", pgr["ASSETTYPE"]);
                                cgdOIViolation.SetData(index, "Products", "");
                                cgdOIViolation.SetData(index, "LimitCategory", "");
                                cgdOIViolation.SetData(index, "OIQtyLimt", pgr["OIQUANTITYLIMIT"]);
                                cgdOIViolation.SetData(index, "OI%Limt", pgr["OIPERCENTAGELIMIT"]);
                                cgdOIViolation.SetData(index, "EffectiveOILimt", pgr["EFFECTIVEOILIMIT"]);
                                cgdOIViolation.SetData(index, "AchualOIQty", pgr["ACTUALOIQUANTITY"]);
                                cgdOIViolation.SetData(index, "AchualOI%", "");
                                cgdOIViolation.SetData(index, "Message", pgr["MESSAGE"]);

                                index++;
                            }
                        }
                    }
                }
                else if (ft.getDTOHeader().getErrorCode() > 0)
                {

                    // Positive codes missing from the table are not logged.
                    if (MdiTrading.ErrCodes.m_Errorcode.ContainsKey(ft.getDTOHeader().getErrorCode()))
                        MdiTrading.pLogger.WriteLine(Logging.LogType.Error, MdiTrading.ErrCodes.m_Errorcode[ft.getDTOHeader().getErrorCode()]);
                }
                else
                {
                    MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in CompanySettings download.......");
                }

            }
            catch (Exception ex)
            {
                // Any failure, such as a column missing from the result, ends up here. The grid
                // keeps whatever rows were already added.
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, ex.Message);
            }

        }

        private void CategoryWiseOIViolation_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set, so Escape reaches the form even while the grid has focus.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion Methods

        private void timer1_Tick(object sender, EventArgs e)
        {
            Refreshdealy = Refreshdealy + 1;
            // Example: the counter goes 1, 2, 3 on ticks at 10 s, 20 s and 30 s. On 3 it refreshes
            // and drops back to 0.
            if (Refreshdealy == 3)
            {
                this.getViolation();
                Refreshdealy = 0;
            }
        }

        private void saveFormSettingsToolStripMenu_Click(object sender, EventArgs e)
        {
            SaveAndRestore3 sav = new SaveAndRestore3();
            sav.formPropertiesSave(this);
        }
    }
}

#endregion FLIP
