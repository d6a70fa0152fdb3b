using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid.Classic;

using Trading.WebRefSummary;
using System.Resources;
using System.Collections.Generic;

namespace Trading
{
    /// <summary>
    /// Window listing advances, declines, unchanged count and index change per trade date for one
    /// exchange. The data is loaded asynchronously from the summary web service.
    /// </summary>
    public class AdvancesDeclinesForm : Form
    {
        private Container components;
        private Panel panel1;
        private Label lblExchange;
        private Button btnView;
        private Label lblFrom;
        private DateTimePicker dateTimePickerFrom;
        private ComboBox cmbExchange;
        public C1FlexGridClassic fgcAdvancesDeclines;

        private System.Windows.Forms.ToolStripLabel tslblTotalTurn;
        public System.Windows.Forms.ToolStrip tsTotalTurn;
        private DateTimePicker dateTimePickerTo;
        private Label lblTo;
        private ContextMenuStrip cntxSaveFrmSettings;
        private ToolStripMenuItem saveFormSettingsToolStripMenuItem;

        public WsSummary wss;
        public Trading.WebRefSummary.advancesDeclines[] advDecObj;


        private SaveAndRestore3 saveandrestre;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Trading.AdvancesDeclinesForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.dateTimePickerTo = new System.Windows.Forms.DateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.btnView = new System.Windows.Forms.Button();
            this.lblFrom = new System.Windows.Forms.Label();
            this.dateTimePickerFrom = new System.Windows.Forms.DateTimePicker();
            this.cmbExchange = new System.Windows.Forms.ComboBox();
            this.lblExchange = new System.Windows.Forms.Label();
            this.tslblTotalTurn = new System.Windows.Forms.ToolStripLabel();
            this.tsTotalTurn = new System.Windows.Forms.ToolStrip();
            this.fgcAdvancesDeclines = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.cntxSaveFrmSettings = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.saveFormSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1.SuspendLayout();
            this.tsTotalTurn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcAdvancesDeclines)).BeginInit();
            this.cntxSaveFrmSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dateTimePickerTo);
            this.panel1.Controls.Add(this.lblTo);
            this.panel1.Controls.Add(this.btnView);
            this.panel1.Controls.Add(this.lblFrom);
            this.panel1.Controls.Add(this.dateTimePickerFrom);
            this.panel1.Controls.Add(this.cmbExchange);
            this.panel1.Controls.Add(this.lblExchange);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(523, 31);
            this.panel1.TabIndex = 0;
            // 
            // dateTimePickerTo
            // 
            this.dateTimePickerTo.CustomFormat = "dd-MM-yyyy";
            this.dateTimePickerTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerTo.Location = new System.Drawing.Point(308, 3);
            this.dateTimePickerTo.Name = "dateTimePickerTo";
            this.dateTimePickerTo.Size = new System.Drawing.Size(86, 21);
            this.dateTimePickerTo.TabIndex = 2;
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new System.Drawing.Point(282, 7);
            this.lblTo.MinimumSize = new System.Drawing.Size(19, 13);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(19, 13);
            this.lblTo.TabIndex = 7;
            this.lblTo.Text = "To";
            // 
            // btnView
            // 
            this.btnView.Location = new System.Drawing.Point(443, 1);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(75, 23);
            this.btnView.TabIndex = 3;
            this.btnView.Text = "V&iew";
            this.btnView.UseVisualStyleBackColor = true;
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.Location = new System.Drawing.Point(154, 7);
            this.lblFrom.MinimumSize = new System.Drawing.Size(31, 13);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(31, 13);
            this.lblFrom.TabIndex = 6;
            this.lblFrom.Text = "From";
            // 
            // dateTimePickerFrom
            // 
            this.dateTimePickerFrom.CustomFormat = "dd-MM-yyyy";
            this.dateTimePickerFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerFrom.Location = new System.Drawing.Point(190, 3);
            this.dateTimePickerFrom.Name = "dateTimePickerFrom";
            this.dateTimePickerFrom.Size = new System.Drawing.Size(86, 21);
            this.dateTimePickerFrom.TabIndex = 1;
            // 
            // cmbExchange
            // 
            this.cmbExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExchange.FormattingEnabled = true;
            this.cmbExchange.Location = new System.Drawing.Point(64, 3);
            this.cmbExchange.Name = "cmbExchange";
            this.cmbExchange.Size = new System.Drawing.Size(84, 21);
            this.cmbExchange.TabIndex = 0;
            this.cmbExchange.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbExchange_KeyDown);
            // 
            // lblExchange
            // 
            this.lblExchange.Location = new System.Drawing.Point(3, 7);
            this.lblExchange.MinimumSize = new System.Drawing.Size(54, 13);
            this.lblExchange.Name = "lblExchange";
            this.lblExchange.Size = new System.Drawing.Size(55, 13);
            this.lblExchange.TabIndex = 5;
            this.lblExchange.Text = "Exchange";
            // 
            // tslblTotalTurn
            // 
            this.tslblTotalTurn.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tslblTotalTurn.Name = "tslblTotalTurn";
            this.tslblTotalTurn.Size = new System.Drawing.Size(102, 22);
            this.tslblTotalTurn.Text = "Total Turn Over";
            // 
            // tsTotalTurn
            // 
            this.tsTotalTurn.BackgroundImage = global::Trading.Properties.Resources.bg_2;
            this.tsTotalTurn.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsTotalTurn.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslblTotalTurn});
            this.tsTotalTurn.Location = new System.Drawing.Point(0, 0);
            this.tsTotalTurn.Name = "tsTotalTurn";
            this.tsTotalTurn.Size = new System.Drawing.Size(523, 25);
            this.tsTotalTurn.TabIndex = 7;
            this.tsTotalTurn.Visible = false;
            // 
            // fgcAdvancesDeclines
            // 
            this.fgcAdvancesDeclines.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcAdvancesDeclines.BackColorBkg = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcAdvancesDeclines.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcAdvancesDeclines.BackColorSel = System.Drawing.SystemColors.Window;
            this.fgcAdvancesDeclines.Cols = 5;
            this.fgcAdvancesDeclines.ColumnInfo = resources.GetString("fgcAdvancesDeclines.ColumnInfo");
            this.fgcAdvancesDeclines.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcAdvancesDeclines.ExplorerBar = C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.AllowOrdering;
            this.fgcAdvancesDeclines.ExtendLastCol = true;
            this.fgcAdvancesDeclines.FixedCols = 0;
            this.fgcAdvancesDeclines.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgcAdvancesDeclines.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fgcAdvancesDeclines.ForeColorSel = System.Drawing.SystemColors.WindowText;
            this.fgcAdvancesDeclines.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.fgcAdvancesDeclines.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.fgcAdvancesDeclines.Location = new System.Drawing.Point(0, 31);
            this.fgcAdvancesDeclines.Name = "fgcAdvancesDeclines";
            this.fgcAdvancesDeclines.NodeClosedPicture = null;
            this.fgcAdvancesDeclines.NodeOpenPicture = null;
            this.fgcAdvancesDeclines.OutlineCol = -1;
            this.fgcAdvancesDeclines.Rows = 1;
            this.fgcAdvancesDeclines.ShowSort = false;
            this.fgcAdvancesDeclines.Size = new System.Drawing.Size(523, 242);
            this.fgcAdvancesDeclines.StyleInfo = resources.GetString("fgcAdvancesDeclines.StyleInfo");
            this.fgcAdvancesDeclines.TabIndex = 4;
            this.fgcAdvancesDeclines.TextStyleFixed = C1.Win.C1FlexGrid.Classic.TextStyleSettings.Outset;
            this.fgcAdvancesDeclines.TreeColor = System.Drawing.Color.DarkGray;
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
            // AdvancesDeclinesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(523, 273);
            this.ContextMenuStrip = this.cntxSaveFrmSettings;
            this.Controls.Add(this.fgcAdvancesDeclines);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tsTotalTurn);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AdvancesDeclinesForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Advances Declines";
            this.Load += new System.EventHandler(this.AdvancesDeclinesForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AdvancesDeclinesForm_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tsTotalTurn.ResumeLayout(false);
            this.tsTotalTurn.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcAdvancesDeclines)).EndInit();
            this.cntxSaveFrmSettings.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public AdvancesDeclinesForm()
        {
            InitializeComponent();
            this.Icon = MdiTrading.Appl_Ion;

            try
            {
                // Exchanges come from the keys of the current exchange table. NSE is preselected
                // when present, otherwise the first entry. An empty list makes SelectedIndex = 0
                // throw, which the empty catch swallows, leaving nothing selected.
                foreach (string objExchange in MdiTrading.CurrentExchanges.Keys)
                {
                    cmbExchange.Items.Add(objExchange);
                }

                if (cmbExchange.Items.Contains("NSE"))
                {
                    cmbExchange.SelectedItem = "NSE";
                }
                else
                {
                    cmbExchange.SelectedIndex = 0;
                }

            }
            catch { }


            for (int i = 0; i < fgcAdvancesDeclines.Cols; i++) // To avoid warning while clicking adv decline grid
            {
                fgcAdvancesDeclines.ColumnCollection[i].AllowSorting = false;
            }

            try
            {
                wss = new WsSummary();
            }
            catch
            {
                MessageBox.Show(MdiTrading.resources.GetString("message27"), MdiTrading.resources.GetString(MdiTrading.AppName), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                Close();
            }
            wss.getAdvancesDeclinesCompleted += new getAdvancesDeclinesCompletedEventHandler(wss_getAdvancesDeclinesCompleted);
        }







        /// <summary>
        /// The generated proxy raises this on the thread that started the call, so the grid is
        /// updated directly here.
        /// </summary>
        void wss_getAdvancesDeclinesCompleted(object sender, Trading.WebRefSummary.getAdvancesDeclinesCompletedEventArgs e)
        {
            try
            {
                // Each request disables View until a reply arrives, so every exit path re-enables
                // it.
                if (e.Error != null)
                {
                    MessageBox.Show(MdiTrading.resources.GetString("message45"), MdiTrading.resources.GetString(MdiTrading.AppName), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    btnView.Enabled = true;
                    return;
                }


                advDecObj = e.Result;

                // Row 0 is the fixed header and Rows is reset to 1 before each request, so record
                // i lands in row i + 1 after AddItem appends it.
                for (int i = 0; i < advDecObj.Length; i++)
                {
                    // Stops filling if the window was closed while the reply was pending.
                    if (this.IsDisposed) return;
                    fgcAdvancesDeclines.AddItem("");
                    fgcAdvancesDeclines.SetData(i + 1, "advances", advDecObj[i].advances);
                    fgcAdvancesDeclines.SetData(i + 1, "declines", advDecObj[i].declines);
                    // Only the text before the first space is parsed, using the current culture. A
                    // date followed by a time keeps just the date, shown as dd-MM-yyyy.
                    string[] AddDate = advDecObj[i].tradeDate.Split(' ');
                    DateTime dateOnly = DateTime.Parse(AddDate[0]);
                    fgcAdvancesDeclines.SetData(i + 1, "tradedDate", dateOnly.ToString("dd-MM-yyyy"));
                    fgcAdvancesDeclines.SetData(i + 1, "unchanged", advDecObj[i].unchanged);
                    fgcAdvancesDeclines.SetData(i + 1, "indexChange", advDecObj[i].indexChange);

                }

                btnView.Enabled = true;
            }
            catch
            {
                // A failure part-way leaves the rows already added and re-enables View.
                btnView.Enabled = true;

            }
        }


        /// <summary>
        /// The first load passes only the exchange, with empty from, to and last arguments. It
        /// always returns true.
        /// </summary>
        public bool LoadInitialData()
        {
            fgcAdvancesDeclines.Rows = 1;
            btnView.Enabled = false;
            wss.getAdvancesDeclinesAsync(cmbExchange.SelectedItem.ToString(), "", "", "");
            return true;
        }

        private void btnView_Click(object sender, EventArgs e)
        {
            ViewAdvancesDeclines();
        }

        /// <summary>
        /// Needs an exchange to be selected, or SelectedItem is null. Dates go to the service as
        /// yyyy-MM-dd, while the pickers show dd-MM-yyyy. The order of from and to is not checked
        /// here.
        /// </summary>
        public void ViewAdvancesDeclines()
        {
            btnView.Enabled = false;
            fgcAdvancesDeclines.Rows = 1;

            string Exchange_nm = cmbExchange.SelectedItem.ToString();
            String Strtformdate, Strtoformdate;
            DateTime _dtfDate = dateTimePickerFrom.Value;
            Strtformdate = _dtfDate.ToString("yyyy-MM-dd");
            Strtoformdate = dateTimePickerTo.Value.ToString("yyyy-MM-dd");
            wss.getAdvancesDeclinesAsync(Exchange_nm, Strtformdate, Strtoformdate, "");
        }

        private void AdvancesDeclinesForm_Load(object sender, EventArgs e)
        {
            // A theme name selects colours stored as ARGB integers in text. Without a theme,
            // default colours are applied.
            if (!string.IsNullOrEmpty(MdiTrading.strThemes))
            {
                fgcAdvancesDeclines.BackColorAlternate = Color.FromArgb(Int32.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorAlternate));
                fgcAdvancesDeclines.BackColorBkg = Color.FromArgb(Int32.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorBkg));
                fgcAdvancesDeclines.BackColor = Color.FromArgb(Int32.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColor));
                tsTotalTurn.BackgroundImage = (Bitmap)Properties.Resources.ResourceManager.GetObject(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackGroundImage);
            }
            else
            {
                if (saveandrestre == null)
                    saveandrestre = new SaveAndRestore3();
                saveandrestre.setDefaultColorSetting(fgcAdvancesDeclines, null, tsTotalTurn, null);
            }
        }

        private void AdvancesDeclinesForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
            else if (e.KeyCode == Keys.Return)
            {
                // Enter starts a request only while View is enabled, so a second request cannot
                // start while one is pending.
                if (btnView.Enabled)
                    ViewAdvancesDeclines();
            }
        }

        private void cmbExchange_KeyDown(object sender, KeyEventArgs e)
        {
            // Any key except Escape opens the drop-down when it has items. Escape reaches the
            // form's KeyDown first because KeyPreview is set, and that handler closes the window.
            if (e.KeyCode != Keys.Escape)
            {
                if (cmbExchange.Items.Count > 0)
                {
                    if (!cmbExchange.DroppedDown)
                    {
                        cmbExchange.DroppedDown = true;
                    }
                }
            }
        }

        private void saveFormSettingsToolStripMenu_Click(object sender, EventArgs e)
        {
            SaveAndRestore3 saveandrestore = new SaveAndRestore3();
            saveandrestore.formPropertiesSave(this);
        }
    }
}
