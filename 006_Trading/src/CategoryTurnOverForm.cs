/*
 * Shows category-wise buy and sell turnover for one exchange and one trade date in a grid, fetched
 * asynchronously from a summary web service. The constructor fills the exchange list, preferring
 * "NSE", and subscribes to the service's completion event. LoadInitialData and
 * ViewCategoryTurnOver both cut the grid back to its header row, disable View and start a request.
 * wss_getCategoryTurnOverCompleted then fills one row per result and re-enables View. The count
 * field lets only the first completion move the date picker to the returned trade date.
 */
namespace Trading
{
    using C1.Win.C1FlexGrid;
    using C1.Win.C1FlexGrid.Classic;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;

    public class CategoryTurnOverForm : Form
    {
        private Button btnView;
        /// <summary>
        /// Number of completion callbacks handled so far, failed ones included; compared with 1 in
        /// the completed handler.
        /// </summary>
        private int count;
        private ComboBox cmbExchange;
        private IContainer components = null;
        private ContextMenuStrip cntxSaveFrmSettings;
        /// <summary>
        /// Result array of the latest successful request, replaced on each one.
        /// </summary>
        public WebRefSummary.categoryTurnOver[] catTurnObj;
        private DateTimePicker dateTimePickerFrom;
        private DateTimePicker dateTimePickerTo;
        private C1FlexGridClassic fgcCategoryTurnOver;
        private Label lblExchange;
        private Label lblFrom;
        private Label lblTo;
        private Panel panel1;
        private SaveAndRestore3 saveandrestre;
        private ToolStripMenuItem saveFormSettingsToolStripMenuItem;
        private ToolStripLabel tslblTotalTurn;
        private ToolStrip tsTotalTurn;
        public WebRefSummary.WsSummary wss;

        public CategoryTurnOverForm()
        {
            this.InitializeComponent();
            base.Icon = MdiTrading.Appl_Ion;
            this.count = 0;
            try
            {
                foreach (string str in MdiTrading.CurrentExchanges.Keys)
                {
                    this.cmbExchange.Items.Add(str);
                }
                // With an empty exchange list, setting index 0 throws and the empty catch leaves
                // the combo with no selection.
                if (this.cmbExchange.Items.Contains("NSE"))
                {
                    this.cmbExchange.SelectedItem = "NSE";
                }
                else
                {
                    this.cmbExchange.SelectedIndex = 0;
                }
            }
            catch
            {
            }
            // Sorting is switched off on every column so the rows keep the order in which the
            // service returned them.
            for (int i = 0; i < this.fgcCategoryTurnOver.Cols; i++)
            {
                this.fgcCategoryTurnOver.ColumnCollection[i].AllowSorting = false;
            }
            try
            {
                // If the proxy cannot be built, the form reports it and closes, returning before
                // the event subscription below.
                this.wss = new WebRefSummary.WsSummary();
            }
            catch
            {
                MessageBox.Show(MdiTrading.resources.GetString("message27"), MdiTrading.resources.GetString(MdiTrading.AppName), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                base.Close();
                return;
            }
            // Results arrive only through this handler, so it must be attached before any request
            // is started.
            this.wss.getCategoryTurnOverCompleted += new WebRefSummary.getCategoryTurnOverCompletedEventHandler(this.wss_getCategoryTurnOverCompleted);
        }

        private void btnView_Click(object sender, EventArgs e)
        {
            this.ViewCategoryTurnOver();
        }

        private void CategoryTurnOverForm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in InitializeComponent, so the form sees these keys before the
            // focused control; Return reruns the query only while no request is pending, because
            // View stays disabled until a result arrives.
            if (e.KeyCode == Keys.Escape)
            {
                base.Close();
            }
            else if ((e.KeyCode == Keys.Return) && this.btnView.Enabled)
            {
                this.ViewCategoryTurnOver();
            }
        }

        private void CategoryTurnOverForm_Load(object sender, EventArgs e)
        {
            // Theme colours are stored as integer ARGB strings and parsed with int.Parse; the
            // strip's background image is looked up by resource name. Without a theme,
            // SaveAndRestore3 is created on first use and applies default colours.
            if (!string.IsNullOrEmpty(MdiTrading.strThemes))
            {
                this.fgcCategoryTurnOver.BackColorAlternate = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorAlternate));
                this.fgcCategoryTurnOver.BackColorBkg = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorBkg));
                this.fgcCategoryTurnOver.BackColor = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColor));
                this.tsTotalTurn.BackgroundImage = (Bitmap) Properties.Resources.ResourceManager.GetObject(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackGroundImage);
            }
            else
            {
                if (this.saveandrestre == null)
                {
                    this.saveandrestre = new SaveAndRestore3();
                }
                this.saveandrestre.setDefaultColorSetting(this.fgcCategoryTurnOver, null, this.tsTotalTurn, null);
            }
        }

        private void cmbExchange_KeyDown(object sender, KeyEventArgs e)
        {
            // Any key but Escape opens a closed, non-empty drop-down; Escape is left for the form
            // to close itself.
            if ((e.KeyCode != Keys.Escape) && ((this.cmbExchange.Items.Count > 0) && !this.cmbExchange.DroppedDown))
            {
                this.cmbExchange.DroppedDown = true;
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CategoryTurnOverForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.dateTimePickerTo = new System.Windows.Forms.DateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.btnView = new System.Windows.Forms.Button();
            this.lblFrom = new System.Windows.Forms.Label();
            this.dateTimePickerFrom = new System.Windows.Forms.DateTimePicker();
            this.cmbExchange = new System.Windows.Forms.ComboBox();
            this.lblExchange = new System.Windows.Forms.Label();
            this.fgcCategoryTurnOver = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.tslblTotalTurn = new System.Windows.Forms.ToolStripLabel();
            this.tsTotalTurn = new System.Windows.Forms.ToolStrip();
            this.cntxSaveFrmSettings = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.saveFormSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcCategoryTurnOver)).BeginInit();
            this.tsTotalTurn.SuspendLayout();
            this.cntxSaveFrmSettings.SuspendLayout();
            this.SuspendLayout();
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
            this.panel1.Size = new System.Drawing.Size(474, 32);
            this.panel1.TabIndex = 0;
            this.dateTimePickerTo.CustomFormat = "dd-MM-yyyy";
            this.dateTimePickerTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerTo.Location = new System.Drawing.Point(300, 6);
            this.dateTimePickerTo.Name = "dateTimePickerTo";
            this.dateTimePickerTo.Size = new System.Drawing.Size(86, 21);
            this.dateTimePickerTo.TabIndex = 2;
            this.dateTimePickerTo.Visible = false;
            this.lblTo.Location = new System.Drawing.Point(0x112, 10);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(28, 13);
            this.lblTo.TabIndex = 7;
            this.lblTo.Text = "To";
            this.lblTo.Visible = false;
            this.btnView.Location = new System.Drawing.Point(0x189, 4);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(0x4b, 0x17);
            this.btnView.TabIndex = 3;
            this.btnView.Text = "V&iew";
            this.btnView.UseVisualStyleBackColor = true;
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            this.lblFrom.Location = new System.Drawing.Point(0x92, 10);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(30, 13);
            this.lblFrom.TabIndex = 6;
            this.lblFrom.Text = "Date";
            this.dateTimePickerFrom.CustomFormat = "dd-MM-yyyy";
            this.dateTimePickerFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerFrom.Location = new System.Drawing.Point(0xb6, 6);
            this.dateTimePickerFrom.Name = "dateTimePickerFrom";
            this.dateTimePickerFrom.Size = new System.Drawing.Size(86, 21);
            this.dateTimePickerFrom.TabIndex = 1;
            this.cmbExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExchange.FormattingEnabled = true;
            this.cmbExchange.Location = new System.Drawing.Point(0x40, 6);
            this.cmbExchange.Name = "cmbExchange";
            this.cmbExchange.Size = new System.Drawing.Size(0x4c, 0x15);
            this.cmbExchange.TabIndex = 0;
            this.cmbExchange.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbExchange_KeyDown);
            this.lblExchange.Location = new System.Drawing.Point(3, 10);
            this.lblExchange.Name = "lblExchange";
            this.lblExchange.Size = new System.Drawing.Size(0x37, 13);
            this.lblExchange.TabIndex = 5;
            this.lblExchange.Text = "Exchange";
            this.fgcCategoryTurnOver.AutoResize = false;
            this.fgcCategoryTurnOver.BackColor = Color.FromArgb(190, 0xdd, 0xf9);
            this.fgcCategoryTurnOver.BackColorBkg = Color.FromArgb(190, 0xdd, 0xf9);
            this.fgcCategoryTurnOver.BackColorFixed = Color.DarkGray;
            this.fgcCategoryTurnOver.BackColorSel = SystemColors.Window;
            this.fgcCategoryTurnOver.Cols = 4;
            this.fgcCategoryTurnOver.ColumnInfo = resources.GetString("fgcCategoryTurnOver.ColumnInfo");
            this.fgcCategoryTurnOver.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcCategoryTurnOver.ExplorerBar = ExplorerBarSettings.SortShow;
            this.fgcCategoryTurnOver.ExtendLastCol = true;
            this.fgcCategoryTurnOver.FixedCols = 0;
            this.fgcCategoryTurnOver.FocusRect = FocusRectEnum.None;
            this.fgcCategoryTurnOver.Font = new System.Drawing.Font("Tahoma", 8.25f);
            this.fgcCategoryTurnOver.ForeColorSel = SystemColors.WindowText;
            this.fgcCategoryTurnOver.GridColorFixed = SystemColors.ControlDark;
            this.fgcCategoryTurnOver.HighLight = HighLightEnum.Never;
            this.fgcCategoryTurnOver.Location = new System.Drawing.Point(0, 0x20);
            this.fgcCategoryTurnOver.Name = "fgcCategoryTurnOver";
            this.fgcCategoryTurnOver.NodeClosedPicture = null;
            this.fgcCategoryTurnOver.NodeOpenPicture = null;
            this.fgcCategoryTurnOver.OutlineCol = -1;
            this.fgcCategoryTurnOver.Rows = 1;
            this.fgcCategoryTurnOver.ShowSort = false;
            this.fgcCategoryTurnOver.Size = new System.Drawing.Size(0x1da, 0xf1);
            this.fgcCategoryTurnOver.StyleInfo = resources.GetString("fgcCategoryTurnOver.StyleInfo");
            this.fgcCategoryTurnOver.TabIndex = 4;
            this.fgcCategoryTurnOver.TextStyleFixed = TextStyleSettings.InsetLight;
            this.fgcCategoryTurnOver.TreeColor = Color.DarkGray;
            this.tslblTotalTurn.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Bold);
            this.tslblTotalTurn.Name = "tslblTotalTurn";
            this.tslblTotalTurn.Size = new System.Drawing.Size(0x66, 0x16);
            this.tslblTotalTurn.Text = "Total Turn Over";
            this.tsTotalTurn.BackgroundImage = Trading.Properties.Resources.bg_2;
            this.tsTotalTurn.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsTotalTurn.Items.AddRange(new ToolStripItem[] { this.tslblTotalTurn });
            this.tsTotalTurn.Location = new System.Drawing.Point(0, 0);
            this.tsTotalTurn.Name = "tsTotalTurn";
            this.tsTotalTurn.Size = new System.Drawing.Size(0x1da, 0x19);
            this.tsTotalTurn.TabIndex = 7;
            this.tsTotalTurn.Visible = false;
            this.cntxSaveFrmSettings.Items.AddRange(new ToolStripItem[] { this.saveFormSettingsToolStripMenuItem });
            this.cntxSaveFrmSettings.Name = "contextMenuStrip1";
            this.cntxSaveFrmSettings.Size = new System.Drawing.Size(0xb3, 0x1a);
            this.saveFormSettingsToolStripMenuItem.Name = "saveFormSettingsToolStripMenuItem";
            this.saveFormSettingsToolStripMenuItem.Size = new System.Drawing.Size(0xb2, 0x16);
            this.saveFormSettingsToolStripMenuItem.Text = "Save Form Settings";
            this.saveFormSettingsToolStripMenuItem.Click += new System.EventHandler(this.saveFormSettingsToolStripMenu_Click);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(0x1da, 0x111);
            base.ContextMenuStrip = this.cntxSaveFrmSettings;
            base.Controls.Add(this.fgcCategoryTurnOver);
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.tsTotalTurn);
            base.Font = new System.Drawing.Font("Tahoma", 8.25f);
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.KeyPreview = true;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "CategoryTurnOverForm";
            base.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Categorywise Turnover";
            base.Load += new EventHandler(this.CategoryTurnOverForm_Load);
            base.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CategoryTurnOverForm_KeyDown);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fgcCategoryTurnOver)).EndInit();
            this.tsTotalTurn.ResumeLayout(false);
            this.tsTotalTurn.PerformLayout();
            this.cntxSaveFrmSettings.ResumeLayout(false);
            this.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Sends empty strings for both dates, leaving the date to the service; the first response
        /// then sets the date picker. Always returns true.
        /// </summary>
        public bool LoadInitialData()
        {
            // Only the header row is kept, so the handler's row i + 1 lines up with result i.
            this.fgcCategoryTurnOver.Rows = 1;
            this.btnView.Enabled = false;
            this.wss.getCategoryTurnOverAsync(this.cmbExchange.SelectedItem.ToString(), "", "", "");
            return true;
        }

        private void saveFormSettingsToolStripMenu_Click(object sender, EventArgs e)
        {
            new SaveAndRestore3().formPropertiesSave(this);
        }

        public void ViewCategoryTurnOver()
        {
            this.btnView.Enabled = false;
            this.fgcCategoryTurnOver.Rows = 1;
            string str = this.cmbExchange.SelectedItem.ToString();
            // The same date is sent as both bounds because the To picker is hidden, so one day is
            // queried.
            string fromDate = this.dateTimePickerFrom.Value.ToString("yyyy-MM-dd");
            this.wss.getCategoryTurnOverAsync(str, fromDate, fromDate, "");
        }

        private void wss_getCategoryTurnOverCompleted(object sender, WebRefSummary.getCategoryTurnOverCompletedEventArgs e)
        {
            try
            {
                // Counted before the error check, so only the very first completion, whatever its
                // outcome, can move the date picker.
                this.count++;
                if (e.Error != null)
                {
                    MessageBox.Show(MdiTrading.resources.GetString("message45"), MdiTrading.resources.GetString(MdiTrading.AppName), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    this.btnView.Enabled = true;
                }
                else
                {
                    DateTime today = DateTime.Today;
                    this.catTurnObj = e.Result;
                    for (int i = 0; i < this.catTurnObj.Length; i++)
                    {
                        // The form may be closed while the request is in flight; writing stops
                        // once it is disposed.
                        if (base.IsDisposed)
                        {
                            return;
                        }
                        ((C1FlexGridBase) this.fgcCategoryTurnOver).AddItem("");
                        // Only the text before the first space is parsed, so a "date time" value
                        // keeps its date part, then shown as dd-MM-yyyy.
                        string[] strArray = this.catTurnObj[i].tradeDate.Split(new char[] { ' ' });
                        today = DateTime.Parse(strArray[0]);
                        ((C1FlexGridBase) this.fgcCategoryTurnOver).SetData(i + 1, "tradedDate", today.ToString("dd-MM-yyyy"));
                        ((C1FlexGridBase) this.fgcCategoryTurnOver).SetData(i + 1, "category", this.catTurnObj[i].category.ToString());
                        ((C1FlexGridBase) this.fgcCategoryTurnOver).SetData(i + 1, "buyValue", this.catTurnObj[i].buyValue);
                        ((C1FlexGridBase) this.fgcCategoryTurnOver).SetData(i + 1, "sellValue", this.catTurnObj[i].sellValue);
                    }
                    // After the loop, today holds the last row's date; it is applied only on the
                    // first completion and only when rows came back.
                    if ((this.count == 1) && (this.catTurnObj.Length > 0))
                    {
                        this.dateTimePickerFrom.Value = today;
                    }
                    this.btnView.Enabled = true;
                }
            }
            catch
            {
                // Any exception, such as an unparsable date, re-enables View so the user can
                // retry; rows written before the failure stay in the grid.
                this.btnView.Enabled = true;
            }
        }
    }
}
