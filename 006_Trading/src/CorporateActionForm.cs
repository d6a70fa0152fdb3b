/*
 * Shows corporate actions for a cash-market exchange in a grid, filtered by exchange, symbol, date
 * range and the kind of date to match. The constructor lists every exchange whose type is "CM",
 * prefers "NSE", creates the web-service proxy and attaches its completion handler once.
 * ViewCorporateAction, LoadInitialData and AddWatchSymbol each reset the grid and start an
 * asynchronous getCorpAction request. wss_getCorpActionCompleted then writes one grid row per
 * returned record and reformats date strings to dd-MM-yyyy. The first two callers disable btnView
 * until the response arrives, and changing the exchange reloads the symbol list through
 * LoadSymbol.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace Trading
{
    public class CorporateActionForm : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblExchange;
        private System.Windows.Forms.Button btnView;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.DateTimePicker dateTimePickerFrom;
        private System.Windows.Forms.ComboBox cmbExchange;
        private C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcCorporateAction;
        private ToolStrip tsCorpAction;
        private ToolStripLabel tslblCorpAction;
        private DateTimePicker dateTimePickerTo;
        private Label lblTo;
        private RadioButton ExDate;
        private RadioButton BCStartDate;
        private RadioButton RecDate;
        private Label label2;
        private ComboBox cmbAddSymbol;
        /// <summary>
        /// Created in the constructor. Every asynchronous request made by this form reports back
        /// through the handler attached to it there.
        /// </summary>
        public Trading.WebRefSummary.WsSummary wss;
        /// <summary>
        /// Holds the records from the most recent response. Record i is shown in grid row i + 1
        /// because row 0 is the header row.
        /// </summary>
        public Trading.WebRefSummary.corpAction[] corpActionObj;
        private ContextMenuStrip cntxSaveFrmSettings;
        private ToolStripMenuItem saveFormSettingsToolStripMenuItem;
        /// <summary>
        /// Created lazily in the Load handler, and only when no theme name is set.
        /// </summary>
        private SaveAndRestore3 saveandrestre;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CorporateActionForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbAddSymbol = new System.Windows.Forms.ComboBox();
            this.BCStartDate = new System.Windows.Forms.RadioButton();
            this.RecDate = new System.Windows.Forms.RadioButton();
            this.ExDate = new System.Windows.Forms.RadioButton();
            this.dateTimePickerTo = new System.Windows.Forms.DateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.btnView = new System.Windows.Forms.Button();
            this.lblFrom = new System.Windows.Forms.Label();
            this.dateTimePickerFrom = new System.Windows.Forms.DateTimePicker();
            this.cmbExchange = new System.Windows.Forms.ComboBox();
            this.lblExchange = new System.Windows.Forms.Label();
            this.fgcCorporateAction = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.tsCorpAction = new System.Windows.Forms.ToolStrip();
            this.tslblCorpAction = new System.Windows.Forms.ToolStripLabel();
            this.cntxSaveFrmSettings = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.saveFormSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcCorporateAction)).BeginInit();
            this.tsCorpAction.SuspendLayout();
            this.cntxSaveFrmSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.cmbAddSymbol);
            this.panel1.Controls.Add(this.BCStartDate);
            this.panel1.Controls.Add(this.RecDate);
            this.panel1.Controls.Add(this.ExDate);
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
            this.panel1.Size = new System.Drawing.Size(933, 35);
            this.panel1.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(179, 11);
            this.label2.MinimumSize = new System.Drawing.Size(41, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 13);
            this.label2.TabIndex = 18;
            this.label2.Text = "Symbol";
            // 
            // cmbAddSymbol
            // 
            this.cmbAddSymbol.DropDownHeight = 144;
            this.cmbAddSymbol.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbAddSymbol.FormattingEnabled = true;
            this.cmbAddSymbol.IntegralHeight = false;
            this.cmbAddSymbol.Location = new System.Drawing.Point(226, 7);
            this.cmbAddSymbol.MaxDropDownItems = 5;
            this.cmbAddSymbol.Name = "cmbAddSymbol";
            this.cmbAddSymbol.Size = new System.Drawing.Size(128, 21);
            this.cmbAddSymbol.TabIndex = 1;
            this.cmbAddSymbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbAddSymbol_KeyDown);
            this.cmbAddSymbol.TextChanged += new System.EventHandler(this.cmbAddSymbol_TextChanged);
            // 
            // BCStartDate
            // 
            this.BCStartDate.Location = new System.Drawing.Point(753, 9);
            this.BCStartDate.Name = "BCStartDate";
            this.BCStartDate.Size = new System.Drawing.Size(89, 17);
            this.BCStartDate.TabIndex = 6;
            this.BCStartDate.Text = "BCStart-Date";
            this.BCStartDate.UseVisualStyleBackColor = true;
            // 
            // RecDate
            // 
            this.RecDate.Location = new System.Drawing.Point(678, 9);
            this.RecDate.Name = "RecDate";
            this.RecDate.Size = new System.Drawing.Size(71, 17);
            this.RecDate.TabIndex = 5;
            this.RecDate.Text = "Rec-Date";
            this.RecDate.UseVisualStyleBackColor = true;
            // 
            // ExDate
            // 
            this.ExDate.Checked = true;
            this.ExDate.Location = new System.Drawing.Point(610, 9);
            this.ExDate.Name = "ExDate";
            this.ExDate.Size = new System.Drawing.Size(64, 17);
            this.ExDate.TabIndex = 4;
            this.ExDate.TabStop = true;
            this.ExDate.Text = "Ex-Date";
            this.ExDate.UseVisualStyleBackColor = true;
            // 
            // dateTimePickerTo
            // 
            this.dateTimePickerTo.CustomFormat = "dd-MM-yyyy";
            this.dateTimePickerTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerTo.Location = new System.Drawing.Point(520, 7);
            this.dateTimePickerTo.Name = "dateTimePickerTo";
            this.dateTimePickerTo.Size = new System.Drawing.Size(86, 21);
            this.dateTimePickerTo.TabIndex = 3;
            // 
            // lblTo
            // 
            this.lblTo.Location = new System.Drawing.Point(488, 11);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(27, 13);
            this.lblTo.TabIndex = 10;
            this.lblTo.Text = "To";
            // 
            // btnView
            // 
            this.btnView.Location = new System.Drawing.Point(850, 5);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(75, 23);
            this.btnView.TabIndex = 7;
            this.btnView.Text = "V&iew";
            this.btnView.UseVisualStyleBackColor = true;
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // lblFrom
            // 
            this.lblFrom.Location = new System.Drawing.Point(358, 11);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(35, 13);
            this.lblFrom.TabIndex = 9;
            this.lblFrom.Text = "From";
            // 
            // dateTimePickerFrom
            // 
            this.dateTimePickerFrom.CustomFormat = "dd-MM-yyyy";
            this.dateTimePickerFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerFrom.Location = new System.Drawing.Point(398, 7);
            this.dateTimePickerFrom.Name = "dateTimePickerFrom";
            this.dateTimePickerFrom.Size = new System.Drawing.Size(86, 21);
            this.dateTimePickerFrom.TabIndex = 2;
            // 
            // cmbExchange
            // 
            this.cmbExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExchange.FormattingEnabled = true;
            this.cmbExchange.Location = new System.Drawing.Point(69, 7);
            this.cmbExchange.Name = "cmbExchange";
            this.cmbExchange.Size = new System.Drawing.Size(106, 21);
            this.cmbExchange.TabIndex = 0;
            this.cmbExchange.SelectionChangeCommitted += new System.EventHandler(this.cmbExchange_SelectionChangeCommitted);
            this.cmbExchange.SelectedIndexChanged += new System.EventHandler(this.cmbExchange_SelectedIndexChanged);
            this.cmbExchange.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbExchange_KeyDown);
            // 
            // lblExchange
            // 
            this.lblExchange.Location = new System.Drawing.Point(3, 11);
            this.lblExchange.Name = "lblExchange";
            this.lblExchange.Size = new System.Drawing.Size(60, 13);
            this.lblExchange.TabIndex = 8;
            this.lblExchange.Text = "Exchange";
            // 
            // fgcCorporateAction
            // 
            this.fgcCorporateAction.AutoResize = false;
            this.fgcCorporateAction.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcCorporateAction.BackColorBkg = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcCorporateAction.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcCorporateAction.BackColorSel = System.Drawing.SystemColors.Window;
            this.fgcCorporateAction.Cols = 11;
            this.fgcCorporateAction.ColumnInfo = resources.GetString("fgcCorporateAction.ColumnInfo");
            this.fgcCorporateAction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcCorporateAction.ExplorerBar = C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.SortShow;
            this.fgcCorporateAction.ExtendLastCol = true;
            this.fgcCorporateAction.FixedCols = 0;
            this.fgcCorporateAction.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgcCorporateAction.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fgcCorporateAction.ForeColorSel = System.Drawing.SystemColors.WindowText;
            this.fgcCorporateAction.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.fgcCorporateAction.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.fgcCorporateAction.Location = new System.Drawing.Point(0, 35);
            this.fgcCorporateAction.Name = "fgcCorporateAction";
            this.fgcCorporateAction.NodeClosedPicture = null;
            this.fgcCorporateAction.NodeOpenPicture = null;
            this.fgcCorporateAction.OutlineCol = -1;
            this.fgcCorporateAction.Rows = 1;
            this.fgcCorporateAction.ShowSort = false;
            this.fgcCorporateAction.Size = new System.Drawing.Size(933, 248);
            this.fgcCorporateAction.StyleInfo = resources.GetString("fgcCorporateAction.StyleInfo");
            this.fgcCorporateAction.TabIndex = 11;
            this.fgcCorporateAction.TextStyleFixed = C1.Win.C1FlexGrid.Classic.TextStyleSettings.InsetLight;
            this.fgcCorporateAction.TreeColor = System.Drawing.Color.DarkGray;
            // 
            // tsCorpAction
            // 
            this.tsCorpAction.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsCorpAction.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslblCorpAction});
            this.tsCorpAction.Location = new System.Drawing.Point(0, 0);
            this.tsCorpAction.Name = "tsCorpAction";
            this.tsCorpAction.Size = new System.Drawing.Size(933, 25);
            this.tsCorpAction.TabIndex = 10;
            this.tsCorpAction.Visible = false;
            // 
            // tslblCorpAction
            // 
            this.tslblCorpAction.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tslblCorpAction.Name = "tslblCorpAction";
            this.tslblCorpAction.Size = new System.Drawing.Size(113, 22);
            this.tslblCorpAction.Text = "Corporate Action";
            // 
            // cntxSaveFrmSettings
            // 
            this.cntxSaveFrmSettings.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveFormSettingsToolStripMenuItem});
            this.cntxSaveFrmSettings.Name = "contextMenuStrip2";
            this.cntxSaveFrmSettings.Size = new System.Drawing.Size(179, 26);
            // 
            // saveFormSettingsToolStripMenuItem
            // 
            this.saveFormSettingsToolStripMenuItem.Name = "saveFormSettingsToolStripMenuItem";
            this.saveFormSettingsToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.saveFormSettingsToolStripMenuItem.Text = "Save Form Settings";
            this.saveFormSettingsToolStripMenuItem.Click += new System.EventHandler(this.saveFormSettingsToolStripMenu_Click);
            // 
            // CorporateActionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(933, 283);
            this.ContextMenuStrip = this.cntxSaveFrmSettings;
            this.Controls.Add(this.fgcCorporateAction);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tsCorpAction);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CorporateActionForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "c";
            this.Load += new System.EventHandler(this.CorporateActionForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CorporateActionForm_KeyDown);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fgcCorporateAction)).EndInit();
            this.tsCorpAction.ResumeLayout(false);
            this.tsCorpAction.PerformLayout();
            this.cntxSaveFrmSettings.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        public CorporateActionForm()
        {
            // Must run first so the combos, the grid and the radio buttons exist before the code
            // below uses them.
            InitializeComponent();
            this.Icon = MdiTrading.Appl_Ion;
            try
            {
                foreach (ExchangeHelper exchHlpr in MdiTrading.CurrentExchanges.Values)
                {
                    if (exchHlpr.SetGetExgType.Equals("CM"))
                    {
                        cmbExchange.Items.Add(exchHlpr.SetGetExgName);
                    }
                }

                // Setting the selection raises SelectedIndexChanged, which calls LoadSymbol, so
                // the symbol list is filled during construction. If no exchange was added,
                // SelectedIndex = 0 throws, the empty catch absorbs it, and the combo stays
                // unselected.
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

            // Turns off sorting on each of the grid's columns, so rows keep the order in which the
            // service returned them.
            for (int i = 0; i < fgcCorporateAction.Cols; i++)
            {
                fgcCorporateAction.ColumnCollection[i].AllowSorting = false;
            }
            // If the proxy cannot be created, the form shows an error and closes before the
            // completion handler is attached.
            try
            {
                this.wss = new Trading.WebRefSummary.WsSummary();
            }
            catch
            {
                MessageBox.Show(MdiTrading.resources.GetString("message27"), MdiTrading.resources.GetString(MdiTrading.AppName), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                this.Close();
                return;
            }
            wss.getCorpActionCompleted += new Trading.WebRefSummary.getCorpActionCompletedEventHandler(wss_getCorpActionCompleted);
        }

        /// <summary>
        /// Runs when a getCorpAction request finishes. On success it appends the rows; on any
        /// outcome it re-enables btnView so another request can be made.
        /// </summary>
        void wss_getCorpActionCompleted(object sender, Trading.WebRefSummary.getCorpActionCompletedEventArgs e)
        {
            try
            {
                // A failed request leaves the grid as the caller reset it, which is just the
                // header row.
                if (e.Error != null)
                {
                    MessageBox.Show(MdiTrading.resources.GetString("message45"), MdiTrading.resources.GetString(MdiTrading.AppName), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    btnView.Enabled = true;
                    return;
                }
                corpActionObj = e.Result;
                for (int i = 0; i < corpActionObj.Length; i++)
                {
                    // The form may be closed while a response is being applied, so filling stops
                    // at once instead of touching disposed controls.
                    if (this.IsDisposed)
                    {
                        return;
                    }
                    // AddItem appends a row. Callers reset Rows to 1 before each request, so the
                    // row added for record i is row i + 1.
                    this.fgcCorporateAction.AddItem("");
                    if (corpActionObj[i].BCEndDate != null)
                    {
                        // Only the text before the first space is parsed, and parsing uses the
                        // current culture. Under a culture that reads "2010-03-15 00:00:00" as a
                        // date, that value becomes "15-03-2010".
                        string[] tempString = corpActionObj[i].BCEndDate.Split(' ');
                        DateTime dtTemp = DateTime.Parse(tempString[0]);
                        fgcCorporateAction.SetData(i + 1, "BCEndDate", (Object)dtTemp.ToString("dd-MM-yyyy"));
                    }
                    else
                        fgcCorporateAction.SetData(i + 1, "BCEndDate", corpActionObj[i].BCEndDate);

                    if (corpActionObj[i].BCStartDate != null)
                    {
                        string[] tempString = corpActionObj[i].BCStartDate.Split(' ');
                        DateTime dtTemp = DateTime.Parse(tempString[0]);
                        fgcCorporateAction.SetData(i + 1, "BCStartDate", (Object)dtTemp.ToString("dd-MM-yyyy"));
                    }
                    else
                        fgcCorporateAction.SetData(i + 1, "BCStartDate", corpActionObj[i].BCStartDate);

                    // The exBCDate field is written to the grid column named "exBDate".
                    if (corpActionObj[i].exBCDate != null)
                    {
                        string[] tempString = corpActionObj[i].exBCDate.Split(' ');
                        DateTime dtTemp = DateTime.Parse(tempString[0]);
                        fgcCorporateAction.SetData(i + 1, "exBDate", (Object)dtTemp.ToString("dd-MM-yyyy"));
                    }
                    else
                        fgcCorporateAction.SetData(i + 1, "exBDate", corpActionObj[i].exBCDate);

                    // The NDEendDate field is written to the grid column named "NDEndDate".
                    if (corpActionObj[i].NDEendDate != null)
                    {
                        string[] tempString = corpActionObj[i].NDEendDate.Split(' ');
                        DateTime dtTemp = DateTime.Parse(tempString[0]);
                        fgcCorporateAction.SetData(i + 1, "NDEndDate", (Object)dtTemp.ToString("dd-MM-yyyy"));
                    }
                    else
                        fgcCorporateAction.SetData(i + 1, "NDEndDate", corpActionObj[i].NDEendDate);

                    if (corpActionObj[i].NDStartDate != null)
                    {
                        string[] tempString = corpActionObj[i].NDStartDate.Split(' ');
                        DateTime dtTemp = DateTime.Parse(tempString[0]);
                        fgcCorporateAction.SetData(i + 1, "NDStartDate", (Object)dtTemp.ToString("dd-MM-yyyy"));
                    }
                    else
                        fgcCorporateAction.SetData(i + 1, "NDStartDate", corpActionObj[i].NDStartDate);

                    if (corpActionObj[i].RECDate != null)
                    {
                        string[] tempString = corpActionObj[i].RECDate.Split(' ');
                        DateTime dtTemp = DateTime.Parse(tempString[0]);
                        fgcCorporateAction.SetData(i + 1, "RECDate", (Object)dtTemp.ToString("dd-MM-yyyy"));
                    }
                    else
                        fgcCorporateAction.SetData(i + 1, "RECDate", corpActionObj[i].RECDate);

                    // Remarks, security code and series are written only when non-null, so their
                    // cells otherwise stay empty.
                    if (corpActionObj[i].remarks != null)
                        fgcCorporateAction.SetData(i + 1, "remarks", corpActionObj[i].remarks.ToString());

                    if (corpActionObj[i].securityCode != null)
                        fgcCorporateAction.SetData(i + 1, "securityCode", corpActionObj[i].securityCode.ToString());

                    if (corpActionObj[i].series != null)
                        fgcCorporateAction.SetData(i + 1, "series", corpActionObj[i].series.ToString());
                }
                btnView.Enabled = true;
                cmbAddSymbol.Focus();
            }
            catch { cmbAddSymbol.Focus(); btnView.Enabled = true; }
        }
        /// <summary>
        /// Requests every corporate action for the selected exchange, passing empty date, symbol
        /// and option filters. Returns false without making a request when no exchange is selected.
        /// </summary>
        public bool LoadInitialData()
        {
            if (cmbExchange.SelectedItem == null)
                return false;
            fgcCorporateAction.Rows = 1;
            btnView.Enabled = false;
            wss.getCorpActionAsync(cmbExchange.SelectedItem.ToString(), "", "", "", "");
            return true;
        }

        /// <summary>
        /// Refills the symbol combo for the selected exchange. If the selected name is not a key in
        /// MdiTrading.CurrentExchanges, the combo is left empty.
        /// </summary>
        private void LoadSymbol()
        {
            cmbAddSymbol.Items.Clear();
            cmbAddSymbol.Text = "";
            if (cmbExchange.SelectedItem != null)
            {
                String strExchange = cmbExchange.SelectedItem.ToString();
                ExchangeHelper currentExchange;
                if (MdiTrading.CurrentExchanges.ContainsKey(strExchange))
                {
                    currentExchange = MdiTrading.CurrentExchanges[strExchange];
                }
                else return;
                cmbAddSymbol.Items.Clear();
                // SetAllSymbols receives the combo by ref and fills its items.
                currentExchange.SetAllSymbols(ref this.cmbAddSymbol);
            }
        }

        private void btnView_Click(object sender, EventArgs e)
        {
            ViewCorporateAction();
        }
        /// <summary>
        /// Builds the filters from the controls and starts one asynchronous request; the results
        /// arrive in wss_getCorpActionCompleted.
        /// </summary>
        public void ViewCorporateAction()
        {
            if (cmbExchange.SelectedItem == null)
                return;
            btnView.Enabled = false;
            fgcCorporateAction.Rows = 1;
            string strExchange = cmbExchange.SelectedItem.ToString();
            string strOption = null;
            // The option sent is the caption of the checked radio button: "Ex-Date", "Rec-Date" or
            // "BCStart-Date". It stays null if none is checked.
            if (ExDate.Checked)
            {
                strOption = ExDate.Text;
            }
            else if (RecDate.Checked)
            {
                strOption = RecDate.Text;
            }
            else if (BCStartDate.Checked)
            {
                strOption = BCStartDate.Text;
            }
            string strCASymbol = "";
            // An empty symbol filter asks for all symbols. That happens when nothing is selected,
            // when "ALL" is selected, or when the text is blank. Typed text that is not a selected
            // item also leads here.
            if (cmbAddSymbol.SelectedItem == null || cmbAddSymbol.SelectedItem.ToString() == "ALL" || cmbAddSymbol.Text.Equals(""))
            {
                strCASymbol = "";
            }
            else
            {
                strCASymbol = cmbAddSymbol.SelectedItem.ToString();
            }
            string strDateFrom, strDateTo;
            // Time parts are dropped and both dates are sent as yyyy-MM-dd. For example, a picker
            // showing 15-03-2010 sends "2010-03-15".
            DateTime dtFrmDate = dateTimePickerFrom.Value.Date;
            strDateFrom = dtFrmDate.ToString("yyyy-MM-dd");
            DateTime dtToDate = dateTimePickerTo.Value.Date;
            strDateTo = dtToDate.ToString("yyyy-MM-dd");
            wss.getCorpActionAsync(strExchange, strDateFrom, strDateTo, strCASymbol, strOption);

        }

        private void CorporateActionForm_Load(object sender, EventArgs e)
        {
            cmbAddSymbol.Focus();
            // With a theme set, the grid colours come from the theme settings as ARGB integers,
            // and the tool strip image is loaded by the resource name the theme gives. Without a
            // theme, the default colours are applied instead.
            if (!string.IsNullOrEmpty(MdiTrading.strThemes))
            {
                fgcCorporateAction.BackColorAlternate = Color.FromArgb(Int32.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorAlternate));
                fgcCorporateAction.BackColorBkg = Color.FromArgb(Int32.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorBkg));
                fgcCorporateAction.BackColorBkg = Color.FromArgb(Int32.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColor));
                tsCorpAction.BackgroundImage = (Bitmap)Properties.Resources.ResourceManager.GetObject(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackGroundImage);
            }
            else
            {
                if (saveandrestre == null)
                    saveandrestre = new SaveAndRestore3();
                saveandrestre.setDefaultColorSetting(fgcCorporateAction, null, tsCorpAction, null);
            }
        }

        /// <summary>
        /// KeyPreview is on, so this handler sees keys before the focused control does.
        /// </summary>
        private void CorporateActionForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
                return;
            }
            // Return starts a request only when none is pending, which is when btnView is enabled.
            // It also requires that the symbol combo is not focused, because that combo's own
            // KeyDown handles Return.
            if (e.KeyCode == Keys.Return)
            {
                if (btnView.Enabled)
                {
                    if (!cmbAddSymbol.Focused)
                        ViewCorporateAction();
                }
            }
        }

        private void cmbExchange_KeyDown(object sender, KeyEventArgs e)
        {
            // Any key other than Escape opens the exchange list when it has items and is closed.
            if (e.KeyCode != Keys.Escape)
            {
                if (cmbExchange.Items.Count > 0 && !this.cmbExchange.DroppedDown)
                {
                    this.cmbExchange.DroppedDown = true;
                }
            }
        }

        /// <summary>
        /// Shows corporate actions for a symbol chosen elsewhere, filtered only by its exchange and
        /// symbol. A null argument or an empty symbol string sends no request.
        /// </summary>
        public void AddWatchSymbol(SelectedSymbol a_SelSymbol)
        {
            if (a_SelSymbol != null)
            {
                if(!a_SelSymbol.strSymbol.Equals(""))
                { 
                    // On this drop-down-list combo, setting Text selects the matching exchange.
                    // That raises SelectedIndexChanged, whose LoadSymbol clears the symbol text,
                    // so the symbol is assigned afterwards.
                    this.cmbExchange.Text = a_SelSymbol.strExchange;
                    this.cmbAddSymbol.Text = a_SelSymbol.strSymbol;
                    wss.getCorpActionAsync(a_SelSymbol.strExchange, "","", a_SelSymbol.strSymbol, "");
                }
                // This runs after the request starts but before its response is handled, so the
                // new rows still begin at row 1.
                fgcCorporateAction.Rows = 1;
            }
        }

        /// <summary>
        /// Fires for both code and user changes, keeping the symbol list in step with the chosen
        /// exchange.
        /// </summary>
        private void cmbExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadSymbol();
        }

        /// <summary>
        /// Fires only when the user picks an exchange, so focus also moves to the symbol box.
        /// </summary>
        private void cmbExchange_SelectionChangeCommitted(object sender, EventArgs e)
        {
            LoadSymbol();
            cmbAddSymbol.Focus();
        }

        private void cmbAddSymbol_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Escape)
            {
                if (cmbAddSymbol.Items.Count > 0 && !this.cmbAddSymbol.DroppedDown)
                {
                    this.cmbAddSymbol.DroppedDown = true;
                }
            }
            // Return resolves the typed text to the first item that starts with it. If nothing
            // matches, FindString gives -1, the selection is cleared and the request covers all
            // symbols.
            if (e.KeyCode == Keys.Return)
            {
                if (cmbAddSymbol.Text == "")
                {
                    cmbAddSymbol.SelectedIndex = -1;
                }
                else
                {
                    cmbAddSymbol.SelectedIndex = cmbAddSymbol.FindString(cmbAddSymbol.Text);
                }
                btnView.Focus();
                // The request starts only when no earlier one is pending.
                if (btnView.Enabled)
                    ViewCorporateAction();
                cmbAddSymbol.Focus();
            }
        }

        /// <summary>
        /// Upper-cases the symbol as it is typed. Assigning Text moves the caret, so its earlier
        /// position is restored afterwards.
        /// </summary>
        private void cmbAddSymbol_TextChanged(object sender, EventArgs e)
        {
            ComboBox txt = (ComboBox)sender;
            int selectionStart = txt.SelectionStart;
            txt.Text = txt.Text.ToUpper();
            txt.SelectionStart = selectionStart;
        }

        private void saveFormSettingsToolStripMenu_Click(object sender, EventArgs e)
        {
            // Uses a fresh SaveAndRestore3 rather than the saveandrestre field, which may still be
            // null here.
            SaveAndRestore3 saveandrestre = new SaveAndRestore3();
            saveandrestre.formPropertiesSave(this);
        }
    }
}
