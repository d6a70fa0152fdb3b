/*
 * Shows bulk deals from a summary web service in a grid, filtered by exchange, symbol and date
 * range. The constructor creates the service proxy, fills the exchange list and subscribes one
 * completion handler. Choosing an exchange reloads the symbol list. LoadInitialData, ViewBulkDeal
 * and AddWatchSymbol start asynchronous requests, and every response, whichever call started it,
 * is written into the grid by that one handler. The first completed response also sets the From
 * and To pickers from the returned trade dates.
 */
using C1.Win.C1FlexGrid;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Trading
{
    public class BulkDealForm : Form
    {
        private IContainer components = null;

        private Panel panel1;
        private Label lblExchange;
        private Button btnView;
        private Label lblFrom;
        private DateTimePicker dateTimePickerFrom;
        private ComboBox cmbExchange;
        private C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcBulkDeal;
        private ToolStripLabel tslblBulkDeal;
        private ToolStrip tsBulkDeal;
        private Label lblTo;
        private DateTimePicker dateTimePickerTo;
        private ComboBox cmbAddSymbol;
        private Label label2;
        private ContextMenuStrip cntxSaveFrmSetttings;
        private ToolStripMenuItem saveFormSettingsToolStripMenuItem;


        public WebRefSummary.WsSummary wss;
        /// <summary>
        /// Holds the most recent response array; each completed request replaces it.
        /// </summary>
        public WebRefSummary.bulkDeal[] bulkDealObj;
        /// <summary>
        /// Counts completed responses, errors included, so the pickers are seeded only by the first
        /// response, and only if that one succeeded with rows.
        /// </summary>
        int count;
        private SaveAndRestore3 saveandrestre;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid's column layout and styles come from the form's resources; the names used in
        /// the SetData calls in the completion handler must match columns defined there.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Trading.BulkDealForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbAddSymbol = new System.Windows.Forms.ComboBox();
            this.dateTimePickerTo = new System.Windows.Forms.DateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.btnView = new System.Windows.Forms.Button();
            this.lblFrom = new System.Windows.Forms.Label();
            this.dateTimePickerFrom = new System.Windows.Forms.DateTimePicker();
            this.cmbExchange = new System.Windows.Forms.ComboBox();
            this.lblExchange = new System.Windows.Forms.Label();
            this.fgcBulkDeal = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.tslblBulkDeal = new System.Windows.Forms.ToolStripLabel();
            this.tsBulkDeal = new System.Windows.Forms.ToolStrip();
            this.cntxSaveFrmSetttings = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.saveFormSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();

            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcBulkDeal)).BeginInit();
            this.tsBulkDeal.SuspendLayout();
            this.cntxSaveFrmSetttings.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.cmbAddSymbol);
            this.panel1.Controls.Add(this.dateTimePickerTo);
            this.panel1.Controls.Add(this.lblTo);
            this.panel1.Controls.Add(this.btnView);
            this.panel1.Controls.Add(this.lblFrom);
            this.panel1.Controls.Add(this.dateTimePickerFrom);
            this.panel1.Controls.Add(this.cmbExchange);
            this.panel1.Controls.Add(this.lblExchange);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(927, 31);
            this.panel1.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(201, 7);
            this.label2.MinimumSize = new System.Drawing.Size(41, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Symbol";
            // 
            // cmbAddSymbol
            // 
            this.cmbAddSymbol.DropDownHeight = 144;
            this.cmbAddSymbol.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbAddSymbol.FormattingEnabled = true;
            this.cmbAddSymbol.IntegralHeight = false;
            this.cmbAddSymbol.Location = new System.Drawing.Point(275, 2);
            this.cmbAddSymbol.MaxDropDownItems = 5;
            this.cmbAddSymbol.Name = "cmbAddSymbol";
            this.cmbAddSymbol.Size = new System.Drawing.Size(128, 21);
            this.cmbAddSymbol.TabIndex = 1;
            this.cmbAddSymbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbAddSymbol_KeyDown);
            this.cmbAddSymbol.TextChanged += new System.EventHandler(this.cmbAddSymbol_TextChanged);
            // 
            // dateTimePickerTo
            // 
            this.dateTimePickerTo.CustomFormat = "dd-MM-yyyy";
            this.dateTimePickerTo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateTimePickerTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerTo.Location = new System.Drawing.Point(637, 3);
            this.dateTimePickerTo.Name = "dateTimePickerTo";
            this.dateTimePickerTo.Size = new System.Drawing.Size(86, 21);
            this.dateTimePickerTo.TabIndex = 3;
            // 
            // lblTo
            // 
            this.lblTo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTo.Location = new System.Drawing.Point(595, 7);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(35, 13);
            this.lblTo.TabIndex = 8;
            this.lblTo.Text = "To";
            // 
            // btnView
            // 
            this.btnView.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnView.Location = new System.Drawing.Point(843, 2);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(75, 23);
            this.btnView.TabIndex = 4;
            this.btnView.Text = "V&iew";
            this.btnView.UseVisualStyleBackColor = true;
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // lblFrom
            // 
            this.lblFrom.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFrom.Location = new System.Drawing.Point(430, 7);
            this.lblFrom.MinimumSize = new System.Drawing.Size(31, 13);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(49, 13);
            this.lblFrom.TabIndex = 7;
            this.lblFrom.Text = "From";
            // 
            // dateTimePickerFrom
            // 
            this.dateTimePickerFrom.CustomFormat = "dd-MM-yyyy";
            this.dateTimePickerFrom.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateTimePickerFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerFrom.Location = new System.Drawing.Point(484, 3);
            this.dateTimePickerFrom.Name = "dateTimePickerFrom";
            this.dateTimePickerFrom.Size = new System.Drawing.Size(86, 21);
            this.dateTimePickerFrom.TabIndex = 2;
            // 
            // cmbExchange
            // 
            this.cmbExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExchange.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbExchange.FormattingEnabled = true;
            this.cmbExchange.Location = new System.Drawing.Point(64, 3);
            this.cmbExchange.Name = "cmbExchange";
            this.cmbExchange.Size = new System.Drawing.Size(106, 21);
            this.cmbExchange.TabIndex = 0;
            this.cmbExchange.SelectionChangeCommitted += new System.EventHandler(this.cmbExchange_SelectionChangeCommitted);
            this.cmbExchange.SelectedIndexChanged += new System.EventHandler(this.cmbExchange_SelectedIndexChanged);
            // 
            // lblExchange
            // 
            this.lblExchange.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExchange.Location = new System.Drawing.Point(3, 7);
            this.lblExchange.Name = "lblExchange";
            this.lblExchange.Size = new System.Drawing.Size(55, 13);
            this.lblExchange.TabIndex = 5;
            this.lblExchange.Text = "Exchange";
            // 
            // fgcBulkDeal
            // 
            this.fgcBulkDeal.AutoResize = false;
            this.fgcBulkDeal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcBulkDeal.BackColorBkg = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcBulkDeal.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcBulkDeal.BackColorSel = System.Drawing.SystemColors.Window;
            this.fgcBulkDeal.Cols = 8;
            this.fgcBulkDeal.ColumnInfo = resources.GetString("fgcBulkDeal.ColumnInfo");
            this.fgcBulkDeal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcBulkDeal.ExplorerBar = C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.SortShow;
            this.fgcBulkDeal.ExtendLastCol = true;
            this.fgcBulkDeal.FixedCols = 0;
            this.fgcBulkDeal.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgcBulkDeal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fgcBulkDeal.ForeColorSel = System.Drawing.SystemColors.WindowText;
            this.fgcBulkDeal.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.fgcBulkDeal.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.fgcBulkDeal.Location = new System.Drawing.Point(0, 31);
            this.fgcBulkDeal.Name = "fgcBulkDeal";
            this.fgcBulkDeal.NodeClosedPicture = null;
            this.fgcBulkDeal.NodeOpenPicture = null;
            this.fgcBulkDeal.OutlineCol = -1;
            this.fgcBulkDeal.Rows = 1;
            this.fgcBulkDeal.ShowSort = false;
            this.fgcBulkDeal.Size = new System.Drawing.Size(927, 242);
            this.fgcBulkDeal.StyleInfo = resources.GetString("fgcBulkDeal.StyleInfo");
            this.fgcBulkDeal.TabIndex = 9;
            this.fgcBulkDeal.TextStyleFixed = C1.Win.C1FlexGrid.Classic.TextStyleSettings.InsetLight;
            this.fgcBulkDeal.TreeColor = System.Drawing.Color.DarkGray;
            this.fgcBulkDeal.WordWrap = true;
            // 
            // tslblBulkDeal
            // 
            this.tslblBulkDeal.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tslblBulkDeal.Name = "tslblBulkDeal";
            this.tslblBulkDeal.Size = new System.Drawing.Size(63, 22);
            this.tslblBulkDeal.Text = "Bulk Deal";
            // 
            // tsBulkDeal
            // 
            this.tsBulkDeal.BackgroundImage = global::Trading.Properties.Resources.bg_2;
            this.tsBulkDeal.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsBulkDeal.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslblBulkDeal});
            this.tsBulkDeal.Location = new System.Drawing.Point(0, 0);
            this.tsBulkDeal.Name = "tsBulkDeal";
            this.tsBulkDeal.Size = new System.Drawing.Size(927, 25);
            this.tsBulkDeal.TabIndex = 7;
            this.tsBulkDeal.Visible = false;
            // 
            // cntxSaveFrmSetttings
            // 
            this.cntxSaveFrmSetttings.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveFormSettingsToolStripMenuItem});
            this.cntxSaveFrmSetttings.Name = "cntxSaveFrmSetttings";
            this.cntxSaveFrmSetttings.Size = new System.Drawing.Size(179, 48);
            // 
            // saveFormSettingsToolStripMenuItem
            // 
            this.saveFormSettingsToolStripMenuItem.Name = "saveFormSettingsToolStripMenuItem";
            this.saveFormSettingsToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.saveFormSettingsToolStripMenuItem.Text = "Save Form Settings";
            this.saveFormSettingsToolStripMenuItem.Click += new System.EventHandler(this.saveFormSettingsToolStripMenu_Click);
            
            //
            // BulkDealForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(927, 273);
            this.ContextMenuStrip = this.cntxSaveFrmSetttings;
            this.Controls.Add(this.fgcBulkDeal);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tsBulkDeal);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BulkDealForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Bulk Deal";
            this.Load += new System.EventHandler(this.BulkDealForm_Load);
            this.KeyDown += new KeyEventHandler(BulkDealForm_KeyDown);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fgcBulkDeal)).EndInit();
            this.tsBulkDeal.ResumeLayout(false);
            this.tsBulkDeal.PerformLayout();
            this.cntxSaveFrmSetttings.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// If the proxy cannot be created, the error is shown and the early return skips filling
        /// the exchanges and subscribing the completion handler.
        /// </summary>
        public BulkDealForm()
        {
            InitializeComponent();
            count = 0;
            try
            {
                wss = new Trading.WebRefSummary.WsSummary();
            }
            catch
            {
                MessageBox.Show(MdiTrading.resources.GetString("message27"), MdiTrading.resources.GetString(MdiTrading.AppName), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                this.Close();
                return;
            }
            // Only exchanges of type "CM" are offered. With none, nothing is selected.
            foreach (ExchangeHelper exchange in MdiTrading.CurrentExchanges.Values)
            {
                if (exchange.SetGetExgType.Equals("CM"))
                {
                    this.cmbExchange.Items.Add(exchange.SetGetExgName);
                }
            }
            // "NSE" is preferred, otherwise the first entry; assigning the selection raises
            // SelectedIndexChanged, which loads that exchange's symbols.
            if (this.cmbExchange.Items.Contains("NSE"))
            {
                this.cmbExchange.SelectedItem = "NSE";
            }
            else if (this.cmbExchange.Items.Count > 0)
            {
                this.cmbExchange.SelectedIndex = 0;
            }
            wss.getBulkDealCompleted += new Trading.WebRefSummary.getBulkDealCompletedEventHandler(wss_getBulkDealCompleted);
            // Turns sorting off for each of the designer's columns (Cols is 8).
            for (int i = 0; i < this.fgcBulkDeal.Cols; i++)
            {
                this.fgcBulkDeal.ColumnCollection[i].AllowSorting = false;
            }
        }

        /// <summary>
        /// Returns false when no exchange is selected. Otherwise it sends empty dates and symbol,
        /// so the server decides the default range.
        /// </summary>
        public bool LoadInitialData()
        {
            if (cmbExchange.SelectedItem == null)
                return false;
            // One row leaves only the header, so result row i is written at grid row i + 1.
            fgcBulkDeal.Rows = 1;

            btnView.Enabled = false;
            wss.getBulkDealAsync(cmbExchange.SelectedItem.ToString(), "", "", "");
            return true;
        }

        void wss_getBulkDealCompleted(object sender, Trading.WebRefSummary.getBulkDealCompletedEventArgs e)
        {
            try
            {
                count++;

                // On error the View button is re-enabled so the user can retry, and the grid stays
                // at its header row.
                if (e.Error != null)
                {
                    MessageBox.Show(MdiTrading.resources.GetString("message45"), MdiTrading.resources.GetString(MdiTrading.AppName), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    btnView.Enabled = true;
                    return;
                }

                bulkDealObj = e.Result;

                DateTime dt = DateTime.Today;
                string[] strDateTime;

                for (int i = 0; i < bulkDealObj.Length; i++)
                {
                    // Stops writing rows once the form has been closed while the response was
                    // pending.
                    if ((this.IsDisposed)) { return; }

                    fgcBulkDeal.AddItem("");

                    // Only the text before the first space is parsed, with the current culture,
                    // and shown as dd-MM-yyyy.
                    strDateTime = bulkDealObj[i].tradeDate.Split(' ');
                    dt = DateTime.Parse(strDateTime[0]);
                    fgcBulkDeal.SetData(i + 1, "tradedDate", dt.ToString("dd-MM-yyyy"));
                    fgcBulkDeal.SetData(i + 1, "clientName", bulkDealObj[i].clientName.ToString());
                    fgcBulkDeal.SetData(i + 1, "qtyTraded", bulkDealObj[i].quantityTraded);
                    fgcBulkDeal.SetData(i + 1, "tradedPrice", bulkDealObj[i].tradedPriceOrWeighted);
                    fgcBulkDeal.SetData(i + 1, "buySell", bulkDealObj[i].buySell.ToString());
                    fgcBulkDeal.SetData(i + 1, "remarks", bulkDealObj[i].remarks.ToString());
                    fgcBulkDeal.SetData(i + 1, "security", bulkDealObj[i].security.ToString());
                    fgcBulkDeal.SetData(i + 1, "securityDesc", bulkDealObj[i].securityDesc.ToString());
                }

                fgcBulkDeal.AutoSizeRows();

                // The last element's date becomes From and the first element's becomes To. Later
                // responses leave the pickers alone.
                if (count == 1 && bulkDealObj.Length > 0)
                {
                    strDateTime = bulkDealObj[bulkDealObj.Length - 1].tradeDate.Split(' ');
                    dt = DateTime.Parse(strDateTime[0]);
                    dateTimePickerFrom.Value = dt;

                    strDateTime = bulkDealObj[0].tradeDate.Split(' ');
                    dt = DateTime.Parse(strDateTime[0]);
                    dateTimePickerTo.Value = dt;
                }

                btnView.Enabled = true;
                cmbAddSymbol.Focus();
            }
            catch
            {
                // Any exception, such as a date that fails to parse or a null field, stops
                // filling. Rows already added stay, and the button is re-enabled.
                cmbAddSymbol.Focus();
                btnView.Enabled = true;
            }
        }

        private void btnView_Click(object sender, EventArgs e)
        {
            ViewBulkDeal();
        }

        /// <summary>
        /// Callers such as the key handlers check btnView.Enabled before calling this; the method
        /// itself only requires a selected exchange.
        /// </summary>
        public void ViewBulkDeal()
        {
            if (cmbExchange.SelectedItem == null)
                return;
            btnView.Enabled = false;
            fgcBulkDeal.Rows = 1;

            string strSegment = cmbExchange.SelectedItem.ToString();
            string submittedSymbol = "";

            // Only a selected list item is sent. No selection, "ALL" or empty text sends an empty
            // symbol.
            if (cmbAddSymbol.SelectedItem == null || cmbAddSymbol.SelectedItem.ToString() == "ALL" || cmbAddSymbol.Text == "")
            {
                submittedSymbol = "";
            }
            else
            {
                submittedSymbol = cmbAddSymbol.SelectedItem.ToString();
            }

            string dateFrom;
            string dateTo;
            // Dates go to the service as yyyy-MM-dd, while the pickers display dd-MM-yyyy.
            dateFrom = dateTimePickerFrom.Value.ToString("yyyy-MM-dd");
            dateTo = dateTimePickerTo.Value.ToString("yyyy-MM-dd");

            wss.getBulkDealAsync(strSegment, dateFrom, dateTo, submittedSymbol);
        }

        private void BulkDealForm_Load(object sender, EventArgs e)
        {
            cmbAddSymbol.Focus();
            if (!String.IsNullOrEmpty(MdiTrading.strThemes))
            {
                // Theme colours are stored as integer strings and parsed into ARGB values;
                // Int32.Parse throws if a stored value is not numeric.
                fgcBulkDeal.BackColorAlternate = Color.FromArgb(Int32.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorAlternate));
                fgcBulkDeal.BackColorBkg = Color.FromArgb(Int32.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorBkg));
                fgcBulkDeal.BackColor = Color.FromArgb(Int32.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColor));
                this.tsBulkDeal.BackgroundImage = (Bitmap)Properties.Resources.ResourceManager.GetObject(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackGroundImage);
            }
            else
            {
                // Without a theme, default colours are applied through a helper that is created on
                // first use.
                if (saveandrestre == null)
                {
                    saveandrestre = new SaveAndRestore3();
                }
                saveandrestre.setDefaultColorSetting(fgcBulkDeal, null, tsBulkDeal, null);
            }
        }

        void LoadSymbol()
        {
            // Clearing first means a missing exchange leaves an empty list rather than the
            // previous exchange's symbols.
            cmbAddSymbol.Items.Clear();
            cmbAddSymbol.Text = "";
            if (cmbExchange.SelectedItem != null)
            {
                ExchangeHelper exchange;
                string strExchange = cmbExchange.SelectedItem.ToString();
                if (MdiTrading.CurrentExchanges.ContainsKey(strExchange))
                {
                    exchange = MdiTrading.CurrentExchanges[strExchange];
                }
                else
                {
                    return;
                }
                cmbAddSymbol.Items.Clear();
                exchange.SetAllSymbols(ref cmbAddSymbol);
            }
        }

        void cmbAddSymbol_KeyDown(object sender, KeyEventArgs e)
        {
            // Any key but Escape opens the drop-down when symbols exist, so matches are visible
            // while typing.
            if (e.KeyCode != Keys.Escape && cmbAddSymbol.Items.Count > 0 && !cmbAddSymbol.DroppedDown)
            {
                cmbAddSymbol.DroppedDown = true;
            }

            if (e.KeyCode == Keys.Return)
            {
                if (this.btnView.Enabled == false) { return; }
                if (cmbAddSymbol.Text == "")
                {
                    cmbAddSymbol.SelectedIndex = -1;
                }
                else
                {
                    // FindString picks the first item that starts with the typed text. If none
                    // matches it returns -1, which the view then treats like "ALL".
                    cmbAddSymbol.SelectedIndex = cmbAddSymbol.FindString(cmbAddSymbol.Text);
                }

                // Focus moves to the button and back before and after the request.
                btnView.Focus();
                ViewBulkDeal();
                cmbAddSymbol.Focus();
            }
        }

        private void cmbExchange_SelectionChangeCommitted(object sender, EventArgs e)
        {
            LoadSymbol();
        }

        private void cmbExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadSymbol();
        }

        void cmbAddSymbol_TextChanged(object sender, EventArgs e)
        {
            ComboBox cmbBox = (ComboBox)sender;
            // Setting Text moves the caret, so its position is saved and restored after
            // upper-casing.
            int cursorPosition = cmbBox.SelectionStart;
            cmbBox.Text = cmbBox.Text.ToUpper();
            cmbBox.SelectionStart = cursorPosition;
        }

        void BulkDealForm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form see keys before the focused control.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
                return;
            }
            if (e.KeyCode == Keys.Enter)
            {
                if (this.btnView.Enabled == false) { return; }
                // Enter in the symbol box is left to its own KeyDown handler, which already starts
                // a view, so only one request is sent.
                if (cmbAddSymbol.Focused == true) { return; }

                ViewBulkDeal();
            }
        }

        private void cmbExchange_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Escape && cmbExchange.Items.Count > 0 && !cmbExchange.DroppedDown)
            {
                cmbExchange.DroppedDown = true;
            }
        }

        public void AddWatchSymbol(SelectedSymbol a_SelSymbol)
        {
            if (a_SelSymbol != null)
            {
                // The exchange is set first because its selection change reloads symbols and
                // clears the symbol text; setting the symbol afterwards keeps it.
                cmbExchange.Text = a_SelSymbol.strExchange;
                cmbAddSymbol.Text = a_SelSymbol.strSymbol;
                if (!a_SelSymbol.strSymbol.Equals(""))
                {
                    // An empty symbol sends no request, but the grid is still cleared. This path
                    // does not disable the View button.
                    wss.getBulkDealAsync(a_SelSymbol.strExchange, "", "", a_SelSymbol.strSymbol);
                }
                fgcBulkDeal.Rows = 1;
            }
        }


        private void saveFormSettingsToolStripMenu_Click(object sender, EventArgs e)
        {
            SaveAndRestore3 saveAndRestore = new SaveAndRestore3();
            // Persists this form's properties through SaveAndRestore3.
            saveAndRestore.formPropertiesSave(this);
        }
    }
}
