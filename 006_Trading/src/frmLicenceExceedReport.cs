/*
 * Lists licence-exceed details for a date range and a set of channels. On load, FillChannel fills
 * the channel combo and the DicChannel code table, both dates are set to today, and the query runs
 * straight away. btnGetData_Click turns the checked channels into a quoted code list and packs it
 * with the dates into a delimited request string. It sends that string through
 * MdiTrading.ltOMSService and hands the reply's second table to FillDetails. The two combo
 * handlers keep "ALL" and the specific channels apart, and re-check "ALL" when nothing else is
 * checked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1Command;
using C1.Win.C1FlexGrid;
using System.Data ;
using Microsoft.Win32;

namespace Trading
{
    public class frmLicenceExceedReport : System.Windows.Forms.Form
    {
        [System.Diagnostics.DebuggerStepThrough()]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
        private System.ComponentModel.IContainer components;
        internal C1.Win.C1FlexGrid.Classic.C1FlexGridClassic cgdExceedDetails;
        internal System.Windows.Forms.Label Label3;
        internal System.Windows.Forms.Button btnGetData;
        internal System.Windows.Forms.DateTimePicker dtpToDate;
        internal System.Windows.Forms.Panel pnlTop;
        internal System.Windows.Forms.DateTimePicker dtpFromDate;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.Label Label1;
        internal C1.Win.C1FlexGrid.Classic.C1FlexGridClassic cgdFlipTurnOver;
        private PresentationControls.CheckBoxComboBox cmbChannels;
        /// <summary>
        /// Maps each combo item's text to the channel code sent in the request; "ALL" maps to an
        /// empty code.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, string> DicChannel = new System.Collections.Generic.Dictionary<string, string>();
        private ContextMenuStrip cntxSaveFrmSettings;
        private ToolStripMenuItem saveFormSettingsToolStripMenuItem;
        public frmLicenceExceedReport()
        {
            //This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        
        private void btnGetData_Click(System.Object sender, System.EventArgs e)
        {
            DateTime dtFirst1, dtSecond1;
            // Rebuilt from year, month and day only, so any time of day held by the pickers is
            // dropped.
            dtFirst1 = new DateTime(dtpFromDate.Value.Year, dtpFromDate.Value.Month, dtpFromDate.Value.Day);
            dtSecond1 = new DateTime(dtpToDate.Value.Year, dtpToDate.Value.Month, dtpToDate.Value.Day);
            string sChannels = "";
            // A selection of "ALL", or an empty one, sends a single space as the channel list.
            if (this.cmbChannels.Text.Trim() == "ALL" || this.cmbChannels.Text.Trim() == "")
            {

                sChannels = " ";
            }
            else
            {
                try
                {
                    // "ALL" is skipped by its text. For example, checking FLIP and DMA builds
                    // "'4','8',", and the Substring below cuts the trailing comma to give
                    // "'4','8'".
                    for (int i = 0; i <= this.cmbChannels.CheckBoxItems.Count - 1; i++)
                    {
                        if (((CheckBox)this.cmbChannels.CheckBoxItems[i]).Checked && this.cmbChannels.CheckBoxItems[i].Text != "ALL")
                        {
                            sChannels = sChannels + "'" + this.DicChannel[this.cmbChannels.CheckBoxItems[i].Text.Trim()] + "',";
                        }
                    }
                    // If nothing was appended the length is 0 and Substring throws; a checked item
                    // missing from DicChannel also throws. In both cases the catch falls back to a
                    // single space.
                    sChannels = sChannels.Substring(0, sChannels.Length - 1);
                }
                catch (Exception Ex)
                {
                    sChannels = " ";
                }
            }
            // This runs after the channel list is built but before anything is sent. Equal dates
            // pass.
            if (dtpToDate.Value.Date.CompareTo(dtpFromDate.Value.Date) < 0)
            {
                MessageBox.Show("From date should be less than to date", "Info",MessageBoxButtons.OK,MessageBoxIcon.Information);
                return;
            }
            OMSMessagingAPI.Messages.Report.Request.OMSGeneralReportRequestDTO oSRDTO = OMSMessagingAPI.Messages.OMSDTOFactory.getInstance().oMSGeneralReportRequestDTO();
            oSRDTO.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
            oSRDTO.setMethodName(45);
            oSRDTO.getDTOHeader().setMessageType(83);
            oSRDTO.setInitRequest(true);
            // The string holds the database name, char 30, the procedure name and char 29. Each
            // parameter follows as its name, char 31, its value and char 30. Dates are written
            // year/month/day with two-digit month and day, and the fr-FR culture supplies "/" as
            // the separator.
            string sGeneralReport = "defaultDB" + (char)30 +
                "FLIP_SURVEILLANCE_SPGETLICEXDDETAILS" + (char)29 +
                "P_FROMDATE" + (char)31 + dtFirst1.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.CreateSpecificCulture("fr-FR")) + (char)30 +
                "P_TODATE" + (char)31 + dtSecond1.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.CreateSpecificCulture("fr-FR")) + (char)30 +
                 "P_CHANNELS" + (char)31 + sChannels.ToString() + (char)30;
            oSRDTO.setGeneralReportStr(sGeneralReport);

            OMSMessagingAPI.Messages.Report.Response.ReportResponse oSRRDTO = (OMSMessagingAPI.Messages.Report.Response.ReportResponse)MdiTrading.ltOMSService.oMSGeneralReportRequestDTO(oSRDTO);
            // With error code 0, a reply of at least two tables fills the grid from table index 1;
            // a reply with fewer tables is reported as no data.
            if (oSRRDTO.getDTOHeader().getErrorCode() == 0)
            {
                DataSet dataset = oSRRDTO.getDataset();
                if (dataset.Tables.Count >= 2)
                {
                    FillDetails(dataset.Tables[1]);
                }
                else
                {
                    MessageBox.Show("No Data Found", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

            }
            else if (oSRRDTO.getDTOHeader().getErrorCode() > 0 && MdiTrading.ErrCodes.m_Errorcode.ContainsKey(oSRRDTO.getDTOHeader().getErrorCode()))
            {
                cgdExceedDetails.Rows = 1;
                MessageBox.Show(MdiTrading.ErrCodes.m_Errorcode[oSRRDTO.getDTOHeader().getErrorCode()], MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
            }
        }
        /// <summary>
        /// Turns a numeric channel into a display name. Codes without a case, such as 1 or 8, come
        /// back as their number text.
        /// </summary>
        private string GetChannel(int Channel)
        {
            string sChannel = Channel.ToString() ;
            switch (Channel)
            {
                case 4 :
                    sChannel = "Flip Thick(Dlr)";
                    
                    break;
                case 5 :
                    sChannel = "FLIPLITE";
                    break;
                case 3 :
                    sChannel = "Flip Plus(Client)";
                    break;
                case 7 :
                    sChannel = "Flip VO(View Only)";
                    break;
				case 6 :
                    sChannel = "Flip ME(Mob)";
                    break;
                case 2 :
                    sChannel = "Flip WE(Web)";
                    break;
				case 11 :
                    sChannel = "Flip Touch";
                    break;
                default :
                    break;
            }
            return sChannel;
        }
        /// <summary>
        /// Resets the grid to its header row, then adds one row for each data row whose venueid is
        /// a key in MdiTrading.gsVenue. Rows with other venues are skipped.
        /// </summary>
        public void FillDetails(System.Data .DataTable dt)
        {
            try
            {
                int k = 0;
                cgdExceedDetails.Rows = 1;
                // A conversion failure on any row, e.g. a DBNull venueid, jumps to the catch and
                // keeps the rows added so far.
                foreach (DataRow dr in dt.Rows)
                {
                    string sTemp = "";
                    if (MdiTrading.gsVenue.ContainsKey(Convert.ToInt32(dr["venueid"])))
                    {
                        sTemp = MdiTrading.gsVenue[Convert .ToInt32 ( dr["venueid"])];
                        // k counts only the rows actually added, so the first match lands in row
                        // 1, just below the header.
                        k = k + 1;
                        cgdExceedDetails.AddItem("");
                        cgdExceedDetails.SetData(k, "Venue", sTemp);
                        cgdExceedDetails.SetData(k, "Channel", GetChannel(Convert.ToInt32( dr["channel"])));
                        cgdExceedDetails.SetData(k, "TerminalLimit", dr["Liclimit"]);
                        cgdExceedDetails.SetData(k, "TerminalUsed", dr["licused"]);
                        cgdExceedDetails.SetData(k, "ExtraTerminalused", dr["Extraused"]);
                    }
                }

                // The message depends on the table being empty, not on how many rows were added. A
                // table whose venues are all unknown leaves an empty grid with no message.
                if (dt.Rows.Count== 0)
                {
                    MessageBox.Show("No Data Found", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

            }
            catch (Exception Ex)
            {
            }
        }
        public void FillChannel()
        {
            try
            {
                // Cleared first so a repeat call does not throw on duplicate keys from Add.
                this.DicChannel.Clear();
                this.DicChannel.Add("ALL", "");
                this.DicChannel.Add("FLIP_CC", "1");
                this.DicChannel.Add("FLIP_WE", "2");
                this.DicChannel.Add("FLIP_PLUS", "3");
                this.DicChannel.Add("FLIP", "4");
                this.DicChannel.Add("FLIP_WEB_LITE", "5");
                this.DicChannel.Add("FLIP_ME", "6");
                this.DicChannel.Add("VIEW_ONLY", "7");
                this.DicChannel.Add("DMA", "8");
                this.DicChannel.Add("FLIP_RMS", "9");
                this.DicChannel.Add("FLIP_SURV_RMS", "10");
                this.DicChannel.Add("FLIP_TOUCH", "11");
                // Items are added in the same order as the dictionary, so "ALL" is index 0. The
                // check handlers depend on this when they loop from index 1.
                this.cmbChannels.Items.Clear();
                this.cmbChannels.Items.Add("ALL");
                this.cmbChannels.Items.Add("FLIP_CC");
                this.cmbChannels.Items.Add("FLIP_WE");
                this.cmbChannels.Items.Add("FLIP_PLUS");
                this.cmbChannels.Items.Add("FLIP");
                this.cmbChannels.Items.Add("FLIP_WEB_LITE");
                this.cmbChannels.Items.Add("FLIP_ME");
                this.cmbChannels.Items.Add("VIEW_ONLY");
                this.cmbChannels.Items.Add("DMA");
                this.cmbChannels.Items.Add("FLIP_RMS");
                this.cmbChannels.Items.Add("FLIP_SURV_RMS");
                this.cmbChannels.Items.Add("FLIP_TOUCH");
                this.cmbChannels.SelectedIndex = 0;
            }
            catch (Exception Ex) { }
        }

        private void frmLicenceExceedReport_Load(object sender, EventArgs e)
        {
            // FillChannel must run before the query, because the query reads both the combo and
            // DicChannel. Passing null sender and args works because the handler never reads them.
            FillChannel();
            dtpFromDate.Value = System.DateTime.Now;
            dtpToDate.Value = System.DateTime.Now;
            btnGetData_Click(null, null);
        }

        private void cmbChannels_CheckBoxCheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Checking "ALL" unchecks every specific channel from index 1 on.
                if (cmbChannels.CheckBoxItems["ALL"].Checked == true)
                {
                    for (int i = 1; i <= cmbChannels.CheckBoxItems.Count - 1; i++)
                    {
                        cmbChannels.CheckBoxItems[i].Checked = false;
                    }
                }
            }
            catch (Exception Ex)
            {
            }
        }

        private void cmbChannels_Leave(object sender, System.EventArgs e)
        {
            try
            {
                bool bCheck = false;
                // If focus leaves the combo with no specific channel checked, "ALL" is checked
                // again so the next query still has a selection.
                for (int i = 1; i <= cmbChannels.CheckBoxItems.Count - 1; i++)
                {
                    if (((CheckBox)cmbChannels.CheckBoxItems[i]).Checked == true)
                    {
                        bCheck = true;
                    }
                }
                if (bCheck == false)
                {
                    ((CheckBox)cmbChannels.CheckBoxItems["ALL"]).Checked = true;
                }
            }
            catch (Exception Ex)
            {
            }
        }
        private void saveFormSettingsToolStripMenu_Click(object sender, EventArgs e)
        {
            // Passes the whole form to SaveAndRestore3.formPropertiesSave. This is reached from
            // the form's context menu.
            SaveAndRestore3 oSaveRestore = new SaveAndRestore3();
            oSaveRestore.formPropertiesSave(this);
        }

        /// <summary>
        /// The detail grid fills the area below the top panel, which holds the date pickers, the
        /// channel combo and the button. Load, check, leave and click handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLicenceExceedReport));
            PresentationControls.CheckBoxProperties checkBoxProperties1 = new PresentationControls.CheckBoxProperties();
            this.cgdExceedDetails = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.Label3 = new System.Windows.Forms.Label();
            this.btnGetData = new System.Windows.Forms.Button();
            this.dtpToDate = new System.Windows.Forms.DateTimePicker();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.cmbChannels = new PresentationControls.CheckBoxComboBox();
            this.dtpFromDate = new System.Windows.Forms.DateTimePicker();
            this.Label2 = new System.Windows.Forms.Label();
            this.Label1 = new System.Windows.Forms.Label();
            this.cgdFlipTurnOver = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.cntxSaveFrmSettings = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.saveFormSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.cgdExceedDetails)).BeginInit();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cgdFlipTurnOver)).BeginInit();
            this.cntxSaveFrmSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // cgdExceedDetails
            // 
            this.cgdExceedDetails.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(237)))), ((int)(((byte)(250)))));
            this.cgdExceedDetails.BackColorAlternate = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(237)))), ((int)(((byte)(250)))));
            this.cgdExceedDetails.BackColorBkg = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(237)))), ((int)(((byte)(250)))));
            this.cgdExceedDetails.BackColorFixed = System.Drawing.Color.PowderBlue;
            this.cgdExceedDetails.Cols = 5;
            this.cgdExceedDetails.ColumnInfo = resources.GetString("cgdExceedDetails.ColumnInfo");
            this.cgdExceedDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cgdExceedDetails.ExtendLastCol = true;
            this.cgdExceedDetails.FixedCols = 0;
            this.cgdExceedDetails.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.cgdExceedDetails.Location = new System.Drawing.Point(0, 31);
            this.cgdExceedDetails.Name = "cgdExceedDetails";
            this.cgdExceedDetails.NodeClosedPicture = null;
            this.cgdExceedDetails.NodeOpenPicture = null;
            this.cgdExceedDetails.OutlineCol = -1;
            this.cgdExceedDetails.Rows = 2;
            this.cgdExceedDetails.Size = new System.Drawing.Size(581, 235);
            this.cgdExceedDetails.StyleInfo = resources.GetString("cgdExceedDetails.StyleInfo");
            this.cgdExceedDetails.TabIndex = 231;
            this.cgdExceedDetails.TabStop = false;
            this.cgdExceedDetails.TreeColor = System.Drawing.Color.DarkGray;
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.BackColor = System.Drawing.Color.Transparent;
            this.Label3.Location = new System.Drawing.Point(296, 8);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(46, 13);
            this.Label3.TabIndex = 52;
            this.Label3.Text = "Channel";
            // 
            // btnGetData
            // 
            this.btnGetData.Location = new System.Drawing.Point(503, 4);
            this.btnGetData.Name = "btnGetData";
            this.btnGetData.Size = new System.Drawing.Size(72, 23);
            this.btnGetData.TabIndex = 3;
            this.btnGetData.Text = "&GetData";
            this.btnGetData.UseVisualStyleBackColor = true;
            this.btnGetData.Click += new System.EventHandler(this.btnGetData_Click);
            // 
            // dtpToDate
            // 
            this.dtpToDate.CustomFormat = "dd/MM/yyyy";
            this.dtpToDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpToDate.Location = new System.Drawing.Point(205, 4);
            this.dtpToDate.Name = "dtpToDate";
            this.dtpToDate.Size = new System.Drawing.Size(85, 21);
            this.dtpToDate.TabIndex = 2;
            this.dtpToDate.Value = new System.DateTime(2011, 8, 16, 0, 0, 0, 0);
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(237)))), ((int)(((byte)(250)))));
            this.pnlTop.Controls.Add(this.cmbChannels);
            this.pnlTop.Controls.Add(this.Label3);
            this.pnlTop.Controls.Add(this.btnGetData);
            this.pnlTop.Controls.Add(this.dtpToDate);
            this.pnlTop.Controls.Add(this.dtpFromDate);
            this.pnlTop.Controls.Add(this.Label2);
            this.pnlTop.Controls.Add(this.Label1);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(581, 31);
            this.pnlTop.TabIndex = 229;
            // 
            // cmbChannels
            // 
            checkBoxProperties1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmbChannels.CheckBoxProperties = checkBoxProperties1;
            this.cmbChannels.DisplayMemberSingleItem = "";
            this.cmbChannels.FormattingEnabled = true;
            this.cmbChannels.Location = new System.Drawing.Point(348, 4);
            this.cmbChannels.Name = "cmbChannels";
            this.cmbChannels.Size = new System.Drawing.Size(139, 21);
            this.cmbChannels.TabIndex = 53;
            this.cmbChannels.Leave += new System.EventHandler(this.cmbChannels_Leave);
            this.cmbChannels.CheckBoxCheckedChanged += new System.EventHandler(this.cmbChannels_CheckBoxCheckedChanged);
            // 
            // dtpFromDate
            // 
            this.dtpFromDate.CustomFormat = "dd/MM/yyyy";
            this.dtpFromDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFromDate.Location = new System.Drawing.Point(63, 4);
            this.dtpFromDate.Name = "dtpFromDate";
            this.dtpFromDate.Size = new System.Drawing.Size(85, 21);
            this.dtpFromDate.TabIndex = 1;
            this.dtpFromDate.Value = new System.DateTime(2011, 8, 16, 0, 0, 0, 0);
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.BackColor = System.Drawing.Color.Transparent;
            this.Label2.Location = new System.Drawing.Point(157, 8);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(45, 13);
            this.Label2.TabIndex = 50;
            this.Label2.Text = "To Date";
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.BackColor = System.Drawing.Color.Transparent;
            this.Label1.Location = new System.Drawing.Point(5, 8);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(57, 13);
            this.Label1.TabIndex = 49;
            this.Label1.Text = "From Date";
            // 
            // cgdFlipTurnOver
            // 
            this.cgdFlipTurnOver.BackColor = System.Drawing.Color.Transparent;
            this.cgdFlipTurnOver.BackColorAlternate = System.Drawing.Color.Transparent;
            this.cgdFlipTurnOver.BackColorBkg = System.Drawing.Color.Transparent;
            this.cgdFlipTurnOver.BackColorFixed = System.Drawing.Color.PowderBlue;
            this.cgdFlipTurnOver.Cols = 13;
            this.cgdFlipTurnOver.ColumnInfo = resources.GetString("cgdFlipTurnOver.ColumnInfo");
            this.cgdFlipTurnOver.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cgdFlipTurnOver.ExtendLastCol = true;
            this.cgdFlipTurnOver.FixedCols = 0;
            this.cgdFlipTurnOver.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.cgdFlipTurnOver.Location = new System.Drawing.Point(0, 0);
            this.cgdFlipTurnOver.Name = "cgdFlipTurnOver";
            this.cgdFlipTurnOver.NodeClosedPicture = null;
            this.cgdFlipTurnOver.NodeOpenPicture = null;
            this.cgdFlipTurnOver.OutlineCol = -1;
            this.cgdFlipTurnOver.Rows = 2;
            this.cgdFlipTurnOver.Size = new System.Drawing.Size(581, 266);
            this.cgdFlipTurnOver.StyleInfo = resources.GetString("cgdFlipTurnOver.StyleInfo");
            this.cgdFlipTurnOver.TabIndex = 230;
            this.cgdFlipTurnOver.TabStop = false;
            this.cgdFlipTurnOver.TreeColor = System.Drawing.Color.DarkGray;
            // 
            // cntxSaveFrmSettings
            // 
            this.cntxSaveFrmSettings.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveFormSettingsToolStripMenuItem});
            this.cntxSaveFrmSettings.Name = "contextMenuStrip1";
            this.cntxSaveFrmSettings.Size = new System.Drawing.Size(168, 26);
            // 
            // saveFormSettingsToolStripMenuItem
            // 
            this.saveFormSettingsToolStripMenuItem.Name = "saveFormSettingsToolStripMenuItem";
            this.saveFormSettingsToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.saveFormSettingsToolStripMenuItem.Text = "Save Form Settings";
            this.saveFormSettingsToolStripMenuItem.Click += new System.EventHandler(this.saveFormSettingsToolStripMenu_Click);
            // 
            // frmLicenceExceedReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(581, 266);
            this.ContextMenuStrip = this.cntxSaveFrmSettings;
            this.Controls.Add(this.cgdExceedDetails);
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.cgdFlipTurnOver);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLicenceExceedReport";
            this.Text = "Licence Exceed Report";
            this.Load += new System.EventHandler(this.frmLicenceExceedReport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cgdExceedDetails)).EndInit();
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cgdFlipTurnOver)).EndInit();
            this.cntxSaveFrmSettings.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }

}
