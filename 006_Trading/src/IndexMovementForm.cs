/*
 * Shows the index movement of one exchange for a chosen date: it asks the summary web service for
 * rows and fills a grid with them. The constructor fills the exchange list, creates the WsSummary
 * proxy and hooks its completion event. LoadInitialData or ViewIndexMovement then start an
 * asynchronous request and disable the View button. The completion handler writes one grid row per
 * result and turns the button back on. The count field is kept across requests so the handler can
 * tell which completion is the first.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid.Classic;
using Trading.WebRefSummary;
#endregion
namespace Trading
{
    public class IndexMovementForm : Form
    {
        #region Fields
        private IContainer components;
        private Panel panel1;
        private Label lblExchange;
        private Button btnView;
        private Label lblFrom;
        private DateTimePicker dateTimePickerFrom;
        private ComboBox cmbExchange;
        private C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcIndexMovement;
        private ToolStrip tsIndexMov;
        private ToolStripLabel tslblIndexMov;
        private DateTimePicker dateTimePickerTo;
        private Label lblTo;
        private ContextMenuStrip cntxSaveSettings;
        private ToolStripMenuItem saveFormSettingsToolStripMenuItem;
        #endregion
        #region Properties
        public WsSummary wss;
        public indexMovement[] indexMovObj;
        /// <summary>
        /// Number of completions received, successful or not; it is raised before the error check,
        /// so if the first completion is an error the date picker is never moved to the server's
        /// date.
        /// </summary>
        private int count;
        #endregion
        #region Methods
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Trading.IndexMovementForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.dateTimePickerTo = new System.Windows.Forms.DateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.btnView = new System.Windows.Forms.Button();
            this.lblFrom = new System.Windows.Forms.Label();
            this.dateTimePickerFrom = new System.Windows.Forms.DateTimePicker();
            this.cmbExchange = new System.Windows.Forms.ComboBox();
            this.lblExchange = new System.Windows.Forms.Label();
            this.fgcIndexMovement = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.tsIndexMov = new System.Windows.Forms.ToolStrip();
            this.tslblIndexMov = new System.Windows.Forms.ToolStripLabel();
            this.cntxSaveSettings = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.saveFormSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcIndexMovement)).BeginInit();
            this.tsIndexMov.SuspendLayout();
            this.cntxSaveSettings.SuspendLayout();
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
            this.panel1.Size = new System.Drawing.Size(677, 33);
            this.panel1.TabIndex = 0;
            // 
            // dateTimePickerTo
            // 
            this.dateTimePickerTo.CustomFormat = "dd-MM-yyyy";
            this.dateTimePickerTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerTo.Location = new System.Drawing.Point(443, 6);
            this.dateTimePickerTo.Name = "dateTimePickerTo";
            this.dateTimePickerTo.Size = new System.Drawing.Size(86, 21);
            this.dateTimePickerTo.TabIndex = 2;
            this.dateTimePickerTo.Visible = false;
            // 
            // lblTo
            // 
            this.lblTo.Location = new System.Drawing.Point(408, 10);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(29, 13);
            this.lblTo.TabIndex = 7;
            this.lblTo.Text = "To";
            this.lblTo.Visible = false;
            // 
            // btnView
            // 
            this.btnView.Location = new System.Drawing.Point(593, 4);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(75, 23);
            this.btnView.TabIndex = 3;
            this.btnView.Text = "V&iew";
            this.btnView.UseVisualStyleBackColor = true;
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // lblFrom
            // 
            this.lblFrom.Location = new System.Drawing.Point(222, 10);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(39, 13);
            this.lblFrom.TabIndex = 6;
            this.lblFrom.Text = "Date";
            // 
            // dateTimePickerFrom
            // 
            this.dateTimePickerFrom.CustomFormat = "dd-MM-yyyy";
            this.dateTimePickerFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerFrom.Location = new System.Drawing.Point(267, 6);
            this.dateTimePickerFrom.Name = "dateTimePickerFrom";
            this.dateTimePickerFrom.Size = new System.Drawing.Size(86, 21);
            this.dateTimePickerFrom.TabIndex = 1;
            // 
            // cmbExchange
            // 
            this.cmbExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExchange.FormattingEnabled = true;
            this.cmbExchange.Location = new System.Drawing.Point(68, 6);
            this.cmbExchange.Name = "cmbExchange";
            this.cmbExchange.Size = new System.Drawing.Size(106, 21);
            this.cmbExchange.TabIndex = 0;
            this.cmbExchange.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbExchange_KeyDown);
            // 
            // lblExchange
            // 
            this.lblExchange.Location = new System.Drawing.Point(3, 10);
            this.lblExchange.Name = "lblExchange";
            this.lblExchange.Size = new System.Drawing.Size(63, 13);
            this.lblExchange.TabIndex = 5;
            this.lblExchange.Text = "Exchange";
            // 
            // fgcIndexMovement
            // 
            this.fgcIndexMovement.AutoResize = false;
            this.fgcIndexMovement.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcIndexMovement.BackColorBkg = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcIndexMovement.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcIndexMovement.BackColorSel = System.Drawing.SystemColors.Window;
            this.fgcIndexMovement.Cols = 8;
            this.fgcIndexMovement.ColumnInfo = resources.GetString("fgcIndexMovement.ColumnInfo");
            this.fgcIndexMovement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcIndexMovement.ExplorerBar = C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.SortShow;
            this.fgcIndexMovement.ExtendLastCol = true;
            this.fgcIndexMovement.FixedCols = 0;
            this.fgcIndexMovement.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgcIndexMovement.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fgcIndexMovement.ForeColorSel = System.Drawing.SystemColors.WindowText;
            this.fgcIndexMovement.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.fgcIndexMovement.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.fgcIndexMovement.Location = new System.Drawing.Point(0, 33);
            this.fgcIndexMovement.Name = "fgcIndexMovement";
            this.fgcIndexMovement.NodeClosedPicture = null;
            this.fgcIndexMovement.NodeOpenPicture = null;
            this.fgcIndexMovement.OutlineCol = -1;
            this.fgcIndexMovement.Rows = 1;
            this.fgcIndexMovement.ShowSort = false;
            this.fgcIndexMovement.Size = new System.Drawing.Size(677, 240);
            this.fgcIndexMovement.StyleInfo = resources.GetString("fgcIndexMovement.StyleInfo");
            this.fgcIndexMovement.TabIndex = 4;
            this.fgcIndexMovement.TextStyleFixed = C1.Win.C1FlexGrid.Classic.TextStyleSettings.InsetLight;
            this.fgcIndexMovement.TreeColor = System.Drawing.Color.DarkGray;
            // 
            // tsIndexMov
            // 
            this.tsIndexMov.BackgroundImage = global::Trading.Properties.Resources.bg_2;
            this.tsIndexMov.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsIndexMov.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslblIndexMov});
            this.tsIndexMov.Location = new System.Drawing.Point(0, 0);
            this.tsIndexMov.Name = "tsIndexMov";
            this.tsIndexMov.Size = new System.Drawing.Size(677, 25);
            this.tsIndexMov.TabIndex = 10;
            this.tsIndexMov.Visible = false;
            // 
            // tslblIndexMov
            // 
            this.tslblIndexMov.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tslblIndexMov.Name = "tslblIndexMov";
            this.tslblIndexMov.Size = new System.Drawing.Size(111, 22);
            this.tslblIndexMov.Text = "Index Movement";
            // 
            // cntxSaveSettings
            // 
            this.cntxSaveSettings.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveFormSettingsToolStripMenuItem});
            this.cntxSaveSettings.Name = "contextMenuStrip1";
            this.cntxSaveSettings.Size = new System.Drawing.Size(179, 26);
            // 
            // saveFormSettingsToolStripMenuItem
            // 
            this.saveFormSettingsToolStripMenuItem.Name = "saveFormSettingsToolStripMenuItem";
            this.saveFormSettingsToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.saveFormSettingsToolStripMenuItem.Text = "Save Form Settings";
            this.saveFormSettingsToolStripMenuItem.Click += new System.EventHandler(this.saveFormSettingsToolStripMenu_Click);
            // 
            // IndexMovementForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(677, 273);
            this.ContextMenuStrip = this.cntxSaveSettings;
            this.Controls.Add(this.fgcIndexMovement);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tsIndexMov);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "IndexMovementForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Index Movement";
            this.Load += new System.EventHandler(this.IndexMovementForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.IndexMovementForm_KeyDown);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fgcIndexMovement)).EndInit();
            this.tsIndexMov.ResumeLayout(false);
            this.tsIndexMov.PerformLayout();
            this.cntxSaveSettings.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Constructor
        public IndexMovementForm()
        {
            InitializeComponent();
            this.Icon = MdiTrading.Appl_Ion;
            count = 0;
            try
            {
                foreach (string keys in MdiTrading.CurrentExchanges.Keys)
                {
                    this.cmbExchange.Items.Add((object)keys);
                }
                // NSE is preferred if present, otherwise the first exchange; with no exchanges,
                // SelectedIndex = 0 throws and the empty catch leaves nothing selected.
                if (this.cmbExchange.Items.Contains((object)"NSE"))
                {
                    this.cmbExchange.SelectedItem = (object)"NSE";
                }
                else
                {
                    this.cmbExchange.SelectedIndex = 0;
                }
            }
            catch
            {

            }
            for (int i = 0; i < fgcIndexMovement.Cols; i++)
            {
                fgcIndexMovement.ColumnCollection[i].AllowSorting = false;
            }
            // If the proxy cannot be built, the form shows a message, closes and returns before
            // subscribing, leaving wss null, which LoadInitialData checks.
            try
            {
                wss = new WsSummary();
            }
            catch
            {
                MessageBox.Show(MdiTrading.resources.GetString("message27"), MdiTrading.resources.GetString(MdiTrading.AppName), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                this.Close();
                return;
            }
            // Subscribed once here, so each request, from the button, the Enter key or
            // LoadInitialData, reports through this one handler.
            wss.getIndexMovementCompleted +=wss_getIndexMovementCompleted;
        }
        #endregion IndexMovementForm()

        #region EVENTS
        private void wss_getIndexMovementCompleted(object sender, getIndexMovementCompletedEventArgs e)
        {
            try
            {
                count++;
                if (e.Error != null)
                {
                    MessageBox.Show(MdiTrading.resources.GetString("message45"), MdiTrading.resources.GetString(MdiTrading.AppName), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    btnView.Enabled = true;
                    return;
                }
                indexMovObj = e.Result;
                // Rows are written at i + 1 because row 0 is the fixed header, and each AddItem
                // appends after the grid was reset to that single header row before the request.
                for (int i = 0; i < indexMovObj.Length; i++)
                {
                    // The form may be closed while the request was pending; stop rather than write
                    // into a disposed grid.
                    if (IsDisposed)
                    {
                        return;
                    }
                    fgcIndexMovement.AddItem("");
                    // Only the text before the first space is parsed as a date and reshown as
                    // dd-MM-yyyy; a value that fails to parse throws into the catch below, leaving
                    // the earlier rows filled.
                    String[] strSplit = indexMovObj[i].tradeDate.Split(' ');
                    DateTime dtDate = DateTime.Parse(strSplit[0]);
                    fgcIndexMovement.SetData(i + 1, "tradedDate", dtDate.ToString("dd-MM-yyyy"));
                    fgcIndexMovement.SetData(i + 1, "close", indexMovObj[i].close);
                    fgcIndexMovement.SetData(i + 1, "gainLoss", indexMovObj[i].gainOrLoss);
                    fgcIndexMovement.SetData(i + 1, "high", indexMovObj[i].high);
                    fgcIndexMovement.SetData(i + 1, "low", indexMovObj[i].low);
                    fgcIndexMovement.SetData(i + 1, "open", indexMovObj[i].open);
                    fgcIndexMovement.SetData(i + 1, "pvsClose", indexMovObj[i].previousClose);
                    fgcIndexMovement.SetData(i + 1, "venueIndex", indexMovObj[i].venueIndex.ToString());
                    // A negative gainOrLoss paints the text of every column in that row red; zero
                    // or positive rows keep the default colour.
                    if (indexMovObj[i].gainOrLoss < 0)
                    {
                        for (int j = 0; j < fgcIndexMovement.Cols; j++)

                            fgcIndexMovement.set_Cell(C1.Win.C1FlexGrid.Classic.CellPropertySettings.flexcpForeColor, i + 1, j, Color.Red);
                    }
                }
                // Only on the first completion that brings rows does the date picker move to the
                // first row's trade date.
                if (this.count == 1 && indexMovObj.Length > 0)
                {
                    String[] strSplit = indexMovObj[0].tradeDate.Split(' ');
                    DateTime dtDate = DateTime.Parse(strSplit[0]);
                    dateTimePickerFrom.Value =dtDate ;
                }
                btnView.Enabled = true;
            }
            catch
            {
                // Any exception while filling still turns the button back on, so the user can
                // request again.
                btnView.Enabled = true;
            }
            
        }
        #endregion
        public bool LoadInitialData()
        {
            // A form whose service could not be made has nothing to load.
            if (wss == null)
                return false;
            // Clears old data rows, keeping the header.
            fgcIndexMovement.Rows = 1;
            // Always picks the first exchange, even where the constructor had chosen NSE.
            cmbExchange.SelectedIndex = 0;
            btnView.Enabled = false;
            wss.getIndexMovementAsync(cmbExchange.SelectedItem.ToString(), "", "", "");
            return true;
        }
        private void btnView_Click(object sender, EventArgs e)
        {
            ViewIndexMovement();
        }
        public void ViewIndexMovement()
        {
            // Stays disabled until the completion handler runs, so neither the button nor the
            // Enter key can start a second request while one is pending.
            btnView.Enabled = false;
            fgcIndexMovement.Rows = 1;

            String exchange = this.cmbExchange.SelectedItem.ToString();
            String strFromDate = this.dateTimePickerFrom.Value.Date.ToString("yyyy-MM-dd");
            String strToDate = this.dateTimePickerTo.Value.Date.ToString("yyyy-MM-dd");
            // The single visible date is sent as both range arguments, asking for one day.
            wss.getIndexMovementAsync(exchange, strFromDate, strFromDate, "");
        }
        private void IndexMovementForm_Load(object sender, EventArgs e)
        {
            // Theme colours are stored as text holding ARGB integers; they are applied only when a
            // theme name is set, and a bad value makes int.Parse throw.
            if (!String.IsNullOrEmpty(MdiTrading.strThemes))
            {
                fgcIndexMovement.BackColorAlternate = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorAlternate));
                fgcIndexMovement.BackColorBkg = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorBkg));
                fgcIndexMovement.BackColor = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColor));
                tsIndexMov.BackgroundImage = (Bitmap)Properties.Resources.ResourceManager.GetObject(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackGroundImage);
            }
        }

        /// <summary>
        /// KeyPreview is on, so these keys reach the form even while a child control has focus.
        /// </summary>
        private void IndexMovementForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
            if (e.KeyCode == Keys.Enter)
            {
                if (btnView.Enabled == true)
                {
                    ViewIndexMovement();
                }
            }
        }

        private void cmbExchange_KeyDown(object sender, KeyEventArgs e)
        {
            // Any key except Escape opens the exchange list, if it has items and is not already
            // open.
            if ((e.KeyCode != Keys.Escape) && (this.cmbExchange.Items.Count > 0) && !this.cmbExchange.DroppedDown)
            {
                this.cmbExchange.DroppedDown = true;
            }
        }

        private void saveFormSettingsToolStripMenu_Click(object sender, EventArgs e)
        {
            // Hands this form to SaveAndRestore3 to store its settings.
            SaveAndRestore3 svar = new SaveAndRestore3();
            svar.formPropertiesSave(this);
        }
        #endregion Methods
    }
}
