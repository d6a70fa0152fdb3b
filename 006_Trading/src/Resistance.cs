/*
 * Fetches support and resistance levels for one exchange and symbol through an asynchronous web
 * service call and shows the returned rows in a grid. The constructor sets up the grid and creates
 * the service proxy. It fills the exchange list with exchanges of type "CM" and hooks the
 * completion handler. A request starts from the View button, from Enter in the symbol box, or from
 * LoadInitialData, and each of these first cuts the grid back to its header row. Results arrive
 * only in wss_getSupportResistenceCompleted, which appends one row per record and enables View
 * again.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Web;
using System.Windows.Forms;

namespace Trading
{
    public class Resistance : Form
    {
       
        private System.ComponentModel.IContainer components;
        private Label lblSelect;        
        private Button btnView;
        private Panel panel1;
        private C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcResistance;        
        public ComboBox cmbExg;
        private Label lblExg;                
        private TextBox txtSymbol;

        /// <summary>
        /// Every request path shares this proxy, and its completion event is the only place where
        /// results come back.
        /// </summary>
        public WebRefSummary.WsSummary wss;
        /// <summary>
        /// Holds the latest result array, which is replaced on each successful completion.
        /// </summary>
        public WebRefSummary.supportResistence[]  resistanceObj;
    
        private SaveAndRestore3 saveandrestre;

        protected override void Dispose(bool disposing)
        {
            
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Resistance));
            this.lblSelect = new System.Windows.Forms.Label();
            this.btnView = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtSymbol = new System.Windows.Forms.TextBox();
            this.cmbExg = new System.Windows.Forms.ComboBox();
            this.lblExg = new System.Windows.Forms.Label();
            this.fgcResistance = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcResistance)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSelect
            // 
            this.lblSelect.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelect.Location = new System.Drawing.Point(239, 11);
            this.lblSelect.Name = "lblSelect";
            this.lblSelect.Size = new System.Drawing.Size(50, 13);
            this.lblSelect.TabIndex = 5;
            this.lblSelect.Text = "Symbol";
            // 
            // btnView
            // 
            this.btnView.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnView.Location = new System.Drawing.Point(750, 8);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(60, 20);
            this.btnView.TabIndex = 2;
            this.btnView.Text = "View";
            this.btnView.UseVisualStyleBackColor = true;
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtSymbol);
            this.panel1.Controls.Add(this.cmbExg);
            this.panel1.Controls.Add(this.lblExg);
            this.panel1.Controls.Add(this.btnView);
            this.panel1.Controls.Add(this.lblSelect);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(815, 34);
            this.panel1.TabIndex = 7;
            // 
            // txtSymbol
            // 
            this.txtSymbol.CharacterCasing = CharacterCasing.Upper;
            this.txtSymbol.Location = new System.Drawing.Point(289, 7);
            this.txtSymbol.Name = "txtSymbol";
            this.txtSymbol.Size = new System.Drawing.Size(129,21);
            this.txtSymbol.TabIndex = 1;
            this.txtSymbol.KeyDown += new KeyEventHandler(this.txtSymbol_KeyDown);
            // 
            // cmbExg
            // 
            this.cmbExg.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbExg.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbExg.FormattingEnabled = true;
            this.cmbExg.IntegralHeight = false;
            this.cmbExg.Location = new System.Drawing.Point(64, 7);
            this.cmbExg.MaxDropDownItems = 5;
            this.cmbExg.Name = "cmbExg";
            this.cmbExg.Size = new System.Drawing.Size(88, 21);
            this.cmbExg.TabIndex = 0;
            this.cmbExg.SelectionChangeCommitted += new EventHandler(this.cmbExg_SelectionChangeCommitted);
            this.cmbExg.KeyDown += new KeyEventHandler(this.cmbExg_KeyDown);
            // 
            // lblExg
            // 
            this.lblExg.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExg.Location = new System.Drawing.Point(3, 11);
            this.lblExg.Name = "lblExg";
            this.lblExg.Size = new System.Drawing.Size(62, 13);
            this.lblExg.TabIndex = 4;
            this.lblExg.Text = "Exchange";
            // 
            // fgcResistance
            // 
            this.fgcResistance.AutoResize = false;
            this.fgcResistance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcResistance.BackColorBkg = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcResistance.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcResistance.BackColorSel = System.Drawing.SystemColors.Window;
            this.fgcResistance.ForeColorSel = System.Drawing.SystemColors.WindowText;
            this.fgcResistance.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.fgcResistance.Cols = 9;
            this.fgcResistance.ColumnInfo = resources.GetString("fgcResistance.ColumnInfo");
            this.fgcResistance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcResistance.ExtendLastCol = true;
            this.fgcResistance.FixedCols = 0;
            this.fgcResistance.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgcResistance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fgcResistance.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.fgcResistance.Location = new System.Drawing.Point(0, 34);
            this.fgcResistance.Name = "fgcResistance";
            this.fgcResistance.NodeClosedPicture = null;
            this.fgcResistance.NodeOpenPicture = null;
            this.fgcResistance.OutlineCol = -1;
            this.fgcResistance.Rows = 1;
            this.fgcResistance.ShowSort = false;
            this.fgcResistance.Size = new System.Drawing.Size(815, 241);
            this.fgcResistance.StyleInfo = resources.GetString("fgcResistance.StyleInfo");
            this.fgcResistance.TabIndex = 3;
            this.fgcResistance.TextStyleFixed = C1.Win.C1FlexGrid.Classic.TextStyleSettings.Raised;
            this.fgcResistance.TreeColor = System.Drawing.Color.DarkGray;
            this.fgcResistance.KeyDown += new KeyEventHandler(this.fgcResistance_KeyDown);
            // 
            // Resistance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(815, 275);
            this.Controls.Add(this.fgcResistance);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Resistance";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Resistance and Support Levels";
            this.Load += new EventHandler (this.Resistance_Load);
            this.KeyDown += new KeyEventHandler(this.Resistance_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcResistance)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
        
        public Resistance()
        {
            InitializeComponent();
            // Replaces the icon loaded from resources with the application-wide one.
            this.Icon = MdiTrading.Appl_Ion;
            saveandrestre = new SaveAndRestore3();
            saveandrestre.setDefaultColorSetting(fgcResistance, null, null, null);
                    
            // Sorting is turned off for every column, so the rows stay in the order the service
            // returned them.
            for (int cols = 0; cols < fgcResistance.Cols; cols++)
            {
                this.fgcResistance.ColumnCollection[cols].AllowSorting = false;
            }

            // If creating the proxy throws, an error message is shown and Close is called.
            try
            {
                wss = new WebRefSummary.WsSummary();
            }
            catch
            {
                MessageBox.Show(MdiTrading.resources.GetString("message27"), MdiTrading.resources.GetString(MdiTrading.AppName), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                this.Close();
            }

            try
            {
                // Only exchanges whose SetGetExgType equals "CM" are added to the list.
                foreach (ExchangeHelper Exghelp in MdiTrading.CurrentExchanges.Values)
                {
                    if (Exghelp.SetGetExgType.Equals("CM"))
                    {
                        cmbExg.Items.Add(Exghelp.SetGetExgName);
                    }
                }
                // NSE is preselected when present and the first entry otherwise. With an empty
                // list, setting SelectedIndex to 0 throws ArgumentOutOfRangeException, the empty
                // catch swallows it, and nothing is selected.
                if (cmbExg.Items.Contains("NSE"))
                {
                    cmbExg.SelectedItem = "NSE";
                }
                else
                {
                    cmbExg.SelectedIndex = 0;
                }
            }
            catch { }
            txtSymbol.Focus();
           
            wss.getSupportResistenceCompleted += new Trading.WebRefSummary.getSupportResistenceCompletedEventHandler(wss_getSupportResistenceCompleted);
            
        }
        private void wss_getSupportResistenceCompleted(object sender, Trading.WebRefSummary.getSupportResistenceCompletedEventArgs e)
        {
            try
            {
                // On a failed call a message is shown and View is enabled again so the user can
                // retry. The grid keeps only its header row.
                if (e.Error != null)
                {
                    MessageBox.Show(MdiTrading.resources.GetString("message45"), MdiTrading.resources.GetString(MdiTrading.AppName), MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    btnView.Enabled = true;
                    return;
                }
                resistanceObj = e.Result;
                // Each record appends one row, and columns are found by key through IndexOf
                // instead of by position. For example, three records take Rows from 1 to 4, with
                // data in rows 1 to 3.
                for (int i = 0; i < resistanceObj.Length; i++)
                {
                    // The reply can arrive after the form has closed, so filling stops once the
                    // form is disposed.
                    if (this.IsDisposed)
                    {
                        return;
                    }
                    fgcResistance.AddItem("");
                    fgcResistance.SetData(fgcResistance.Rows - 1, fgcResistance.ColumnCollection.IndexOf("symbol"), resistanceObj[i].symbol);
                    fgcResistance.SetData(fgcResistance.Rows - 1, fgcResistance.ColumnCollection.IndexOf("closeprice"), resistanceObj[i].closePrice);
                    fgcResistance.SetData(fgcResistance.Rows - 1, fgcResistance.ColumnCollection.IndexOf("firstSupport"), resistanceObj[i].firstSupport);
                    fgcResistance.SetData(fgcResistance.Rows - 1, fgcResistance.ColumnCollection.IndexOf("firstResistance"), resistanceObj[i].firstResistance);
                    fgcResistance.SetData(fgcResistance.Rows - 1, fgcResistance.ColumnCollection.IndexOf("secondSupport"), resistanceObj[i].secondSupport);
                    fgcResistance.SetData(fgcResistance.Rows - 1, fgcResistance.ColumnCollection.IndexOf("secondResistance"), resistanceObj[i].secondResistance);
                    // series, company and pivotPoint are converted with ToString, while the other
                    // fields are stored as they are.
                    fgcResistance.SetData(fgcResistance.Rows - 1, fgcResistance.ColumnCollection.IndexOf("series"), resistanceObj[i].series.ToString());
                    fgcResistance.SetData(fgcResistance.Rows - 1, fgcResistance.ColumnCollection.IndexOf("company"), resistanceObj[i].company.ToString());
                    fgcResistance.SetData(fgcResistance.Rows - 1, fgcResistance.ColumnCollection.IndexOf("PivotPoint"), resistanceObj[i].pivotPoint.ToString());
                }
                btnView.Enabled = true;
                txtSymbol.Focus();
            }
            catch
            {
                // Any exception while filling keeps the rows already added and enables View again.
                btnView.Enabled = true;
            }
        }
        private void Resistance_Load(object sender, EventArgs e)
        {
            // Theme colours are stored as strings of ARGB integers and parsed with int.Parse. They
            // are applied only when a theme name is set.
            if (!string.IsNullOrEmpty(MdiTrading.strThemes))
            {
                fgcResistance.BackColorAlternate = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorAlternate));
                fgcResistance.BackColorBkg = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorBkg));
                fgcResistance.BackColor = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColor));
            }
        }

        public bool LoadInitialData()
        {
            // Rows = 1 keeps only the fixed header row and drops the previous results.
            fgcResistance.Rows = 1;
            btnView.Enabled = false;
            // Sends an empty symbol. The true return only means the request was sent, and the rows
            // arrive later through the completion handler.
            wss.getSupportResistenceAsync((cmbExg.SelectedItem).ToString(), "");
            return true;
        }

        #region private Methods

        private void btnView_Click(object sender, EventArgs e)
        {
            // View is disabled before the call and enabled again only by the completion handler,
            // so the button cannot start overlapping requests.
            btnView.Enabled = false;
            fgcResistance.Rows = 1;
            string exg = cmbExg.SelectedItem.ToString();
            String symbolname = txtSymbol.Text;
            wss.getSupportResistenceAsync(exg, symbolname);
        }

        private void cmbExg_KeyDown(object sender, KeyEventArgs e)
        {
            // Any key except Escape opens the drop-down when it has items. Escape is left for the
            // form's handler, which closes the window.
            if (e.KeyCode != Keys.Escape && cmbExg.Items.Count > 0)
            {
                if (!cmbExg.DroppedDown)
                {
                    cmbExg.DroppedDown = true;
                }
            }
        }
        #endregion

        private void fgcResistance_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void Resistance_KeyDown(object sender, KeyEventArgs e)
        {
            // Because KeyPreview is set, this catches Escape from any child control.
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                this.Close();
            }
        }

        private void cmbExg_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Picking another exchange clears the symbol box and puts focus back there for a new
            // entry.
            txtSymbol.Clear();
            txtSymbol.Focus();
        }

        private void txtSymbol_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter sends the same request as View but does not disable the button.
            if (e.KeyCode == Keys.Return)
            {
                fgcResistance.Rows = 1;
                string exg = cmbExg.SelectedItem.ToString();
                String symbolname = txtSymbol.Text;
                wss.getSupportResistenceAsync(exg, symbolname);
            }
        }

        private void fgcResistance_Click(object sender, EventArgs e)
        {

        }

        private void saveFormSettingsToolStripMenu(object sender, EventArgs e)
        {
            // Uses a new SaveAndRestore3 to save this form's properties.
            SaveAndRestore3 snr_3 = new SaveAndRestore3();
            snr_3.formPropertiesSave(this);
        }

    }
}
