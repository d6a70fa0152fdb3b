/*
 * A Windows Forms report window that fetches online trade volume figures from the order management
 * service and shows them in a grid. On load, the filter combo gets All, Region and Location, with
 * All selected. Clicking View maps the chosen entry to an uppercase filter word and passes it,
 * with the logged-in user's code, to generateTradeVolumeReport. That method builds a delimited
 * request string and sends it through the shared service. It then binds the ResultSet1 table to
 * the grid or shows a message.
 */
namespace Trading
{
    using C1.Win.C1FlexGrid;
    using C1.Win.C1FlexGrid.Classic;
    using Logging;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Resources;
    using System.Text;
    using System.Windows.Forms;

    public class frmRptTrdVol : MagicForm
    {
        private Button btnView;
        private ComboBox cmbFltr;
        private IContainer components;
        private C1FlexGridClassic fgcTradeVol;
        private Label label1;
        private MdiTrading frmMdi;
        private Panel panel1;
        private Panel panel2;

        public frmRptTrdVol(MdiTrading frm)
        {
            this.InitializeComponent();
            this.frmMdi = frm;
        }

        private void btnView_Click(object sender, EventArgs e)
        {
            string entUser = MdiTrading.UserDetails.m_UserCode;
            // Each branch compares against Items.IndexOf of a label, so these labels must match
            // those added in frmRptTrdVol_Load. Any other selection, including All, sends ALL.
            if (cmbFltr.SelectedIndex == cmbFltr.Items.IndexOf("Location"))
            {
                this.generateTradeVolumeReport(entUser, "LOCATION");
            }
            else if (cmbFltr.SelectedIndex == cmbFltr.Items.IndexOf("Region"))
            {
                this.generateTradeVolumeReport(entUser, "REGION");
            }
            else
            {
                this.generateTradeVolumeReport(entUser, "ALL");
            }
        }

        public void generateTradeVolumeReport(string EntUser , string _filter)
        {
            try
            {
                OMSMessagingAPI.Messages.Report.Request.OMSGeneralReportRequestDTO genReportReqDTO = OMSMessagingAPI.Messages.OMSDTOFactory.getInstance().oMSGeneralReportRequestDTO();
                genReportReqDTO.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
                genReportReqDTO.setMethodName(53);
                genReportReqDTO.getDTOHeader().setMessageType(0x53);
                genReportReqDTO.setInitRequest(true);
                genReportReqDTO.setRptResponseMsgType(1);
                // The string separates the database, procedure and parameters with control
                // characters: U+001E after the database name and after each parameter, U+001D
                // after the procedure name, and U+001F between a parameter's name and its value.
                // For example, REGION with user code X ends in p_usercode, U+001F, X, U+001E.
                String report = "defaultDB"+ '\u001E' + "FLIP_FE_REPORT.SPGETONLINETRADEVOLUME" + '\u001D' + "p_type" + '\u001F' + "FE" + '\u001E' + "p_surfilter" + '\u001F' + _filter + '\u001E' + "p_usercode" + '\u001F' + EntUser + '\u001E';

                genReportReqDTO.setGeneralReportStr(report);
                OMSMessagingAPI.Messages.Report.Response.ReportResponse response = (OMSMessagingAPI.Messages.Report.Response.ReportResponse)MdiTrading.ltOMSService.oMSGeneralReportRequestDTO(genReportReqDTO);
                // A nonzero error code clears the grid and shows a message.
                if (response.getErrorCode() == 0)
                {
                    // A successful reply without a ResultSet1 table only shows a message; the grid
                    // keeps whatever it showed before.
                    if (response.getDataset().Tables["ResultSet1"] == null)
                    {
                        MessageBox.Show("No Data Found", MdiTrading.resources.GetString(MdiTrading.AppName), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    }
                    else
                    {
                        fgcTradeVol.DataSource = response.getDataset().Tables["ResultSet1"];
                    }
                }
                else
                {
                    fgcTradeVol.DataSource = null;
                    MdiTrading.pLogger.WriteLine(LogType.Error, "OnlineTradeVolume");
                    MessageBox.Show("Unable to load report", MdiTrading.resources.GetString(MdiTrading.AppName), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                }
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(LogType.Error, "OnlineTradeVolume");
                MessageBox.Show(MdiTrading.resources.GetString("NodataFound"), MdiTrading.resources.GetString(MdiTrading.AppName), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                cmbFltr.SelectedIndex = cmbFltr.Items.IndexOf("All");
            }
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void frmRptTrdVol_Load(object sender, EventArgs e)
        {
            // DropDownList blocks typed text, so the selection can only be one of the three
            // entries added here.
            cmbFltr.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbFltr.Items.Add("All");
            cmbFltr.Items.Add("Region");
            cmbFltr.Items.Add("Location");
            cmbFltr.SelectedIndex = cmbFltr.Items.IndexOf("All");
        }

        /// <summary>
        /// The layout has a top panel with the label, the filter combo and the View button. A lower
        /// panel holds the grid, which fills it. The grid's column and style definitions are loaded
        /// from the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmRptTrdVol));
            this.panel1 = new Panel();
            this.label1 = new Label();
            this.cmbFltr = new ComboBox();
            this.btnView = new Button();
            this.panel2 = new Panel();
            this.fgcTradeVol = new C1FlexGridClassic();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((ISupportInitialize) this.fgcTradeVol).BeginInit();
            this.SuspendLayout();
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.cmbFltr);
            this.panel1.Controls.Add(this.btnView);
            this.panel1.Location = new Point(4, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(985, 46);
            this.panel1.TabIndex = 0;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(9, 3);
            this.label1.Name = "label1";
            this.label1.Size = new Size(43, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Filter by";
            this.cmbFltr.FormattingEnabled = true;
            this.cmbFltr.Location = new Point(9, 0x15);
            this.cmbFltr.Name = "cmbFltr";
            this.cmbFltr.Size = new Size(0x79, 0x15);
            this.cmbFltr.TabIndex = 1;
            this.btnView.Location = new Point(0x37c, 0x13);
            this.btnView.Name = "btnView";
            this.btnView.Size = new Size(0x4b, 0x17);
            this.btnView.TabIndex = 0;
            this.btnView.Text = "View";
            this.btnView.UseVisualStyleBackColor = true;
            this.btnView.Click += new EventHandler(this.btnView_Click);
            this.panel2.Controls.Add(this.fgcTradeVol);
            this.panel2.Location = new Point(4, 0x37);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(0x3d9, 0x162);
            this.panel2.TabIndex = 1;
            this.fgcTradeVol.BackColorBkg = Color.FromArgb(0xe7, 0xee, 0xf8);
            this.fgcTradeVol.BackColorAlternate = Color.FromArgb(0xe7, 0xee, 0xf8);
            this.fgcTradeVol.BackColorFixed = Color.DarkGray;
            this.fgcTradeVol.BackColorSel = Color.LightGreen;
            this.fgcTradeVol.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.fgcTradeVol.Cols = 8;
            this.fgcTradeVol.ColumnInfo = resources.GetString("fgcTradeVol.ColumnInfo");
            this.fgcTradeVol.Dock = DockStyle.Fill;
            this.fgcTradeVol.ExplorerBar = ExplorerBarSettings.SortShow;
            this.fgcTradeVol.ExtendLastCol = true;
            this.fgcTradeVol.FixedCols = 0;
            this.fgcTradeVol.FocusRect = FocusRectEnum.None;
            this.fgcTradeVol.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.fgcTradeVol.ForeColorSel = SystemColors.WindowText;
            this.fgcTradeVol.GridColorFixed = SystemColors.ControlDark;
            this.fgcTradeVol.HighLight = HighLightEnum.WithFocus;
            this.fgcTradeVol.Location = new Point(0, 0);
            this.fgcTradeVol.Name = "fgcTradeVol";
            this.fgcTradeVol.NodeClosedPicture = null;
            this.fgcTradeVol.NodeOpenPicture = null;
            this.fgcTradeVol.OutlineCol = -1;
            this.fgcTradeVol.Rows = 1;
            this.fgcTradeVol.SelectionMode = SelModeSettings.ByRow;
            this.fgcTradeVol.Size = new Size(0x3d9, 0x162);
            this.fgcTradeVol.StyleInfo = resources.GetString("fgcTradeVol.StyleInfo");
            this.fgcTradeVol.TabIndex = 0x6d;
            this.fgcTradeVol.TextStyleFixed = TextStyleSettings.InsetLight;
            this.fgcTradeVol.TreeColor = Color.DarkGray;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(990, 0x198);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.Name = "frmRptTrdVol";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Trade Volume report";
            this.Load += new EventHandler(this.frmRptTrdVol_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((ISupportInitialize) this.fgcTradeVol).EndInit();
            this.ResumeLayout(false);
        }
    }
}
