/*
 * A venue and symbol picker above a market-movement grid. The constructor lists every exchange of
 * type "CM" in the venue combo and selects "NSE" if present, otherwise the first venue. Selecting
 * a venue raises SelectedIndexChanged, which reloads the symbol combo from that exchange's helper.
 * Typed symbols are forced to upper case, keys in the venue combo open its list, and Escape closes
 * the form.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Drawing;
using C1.Win.C1FlexGrid;

namespace Trading
{
    /// <summary>
    /// Description : This Class is used for Display market moments
    /// </summary>
    public class Market_Movement : System.Windows.Forms.Form
    {
        #region "Variables"

        private System.ComponentModel.Container components = null;
        private Label label1;
        private Label label2;
        private ComboBox cmbVenue;
        private ComboBox cmbAddSymbol;
        private Button btnSearch;
        private C1.Win.C1FlexGrid.Classic.C1FlexGridClassic c1MarketMovement;
        #endregion
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Market_Movement));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbVenue = new System.Windows.Forms.ComboBox();
            this.cmbAddSymbol = new System.Windows.Forms.ComboBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.c1MarketMovement = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            ((System.ComponentModel.ISupportInitialize)(this.c1MarketMovement)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Venue";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(208, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(61, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Symbol";
            // 
            // cmbVenue
            // 
            this.cmbVenue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVenue.FormattingEnabled = true;
            this.cmbVenue.Location = new System.Drawing.Point(71, 7);
            this.cmbVenue.Name = "cmbVenue";
            this.cmbVenue.Size = new System.Drawing.Size(121, 21);
            this.cmbVenue.TabIndex = 0;
            this.cmbVenue.SelectedIndexChanged += new System.EventHandler(this.cmbVenue_SelectedIndexChanged);
            this.cmbVenue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbVenue_KeyDown);
            // 
            // cmbAddSymbol
            // 
            this.cmbAddSymbol.FormattingEnabled = true;
            this.cmbAddSymbol.Location = new System.Drawing.Point(275, 6);
            this.cmbAddSymbol.Name = "cmbAddSymbol";
            this.cmbAddSymbol.Size = new System.Drawing.Size(121, 21);
            this.cmbAddSymbol.TabIndex = 1;
            this.cmbAddSymbol.TextChanged += new System.EventHandler(this.cmbAddSymbol_TextChanged);
            // 
            // btnSearch
            // 
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSearch.Location = new System.Drawing.Point(520, 7);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.TabIndex = 2;
            this.btnSearch.Text = "&Search";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // c1MarketMovement
            // 
            this.c1MarketMovement.AutoResize = false;
            this.c1MarketMovement.BackColorFixed = System.Drawing.Color.DarkGray;
            this.c1MarketMovement.BackColorSel = System.Drawing.Color.Transparent;
            this.c1MarketMovement.Cols = 9;
            this.c1MarketMovement.ColumnInfo = resources.GetString("c1MarketMovement.ColumnInfo");
            this.c1MarketMovement.ExtendLastCol = true;
            this.c1MarketMovement.FixedCols = 0;
            this.c1MarketMovement.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.c1MarketMovement.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.c1MarketMovement.ForeColorFixed = System.Drawing.SystemColors.WindowText;
            this.c1MarketMovement.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.c1MarketMovement.GridLinesFixed = C1.Win.C1FlexGrid.Classic.GridStyleSettings.flexGridFlat;
            this.c1MarketMovement.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.c1MarketMovement.Location = new System.Drawing.Point(0, 38);
            this.c1MarketMovement.Name = "c1MarketMovement";
            this.c1MarketMovement.NodeClosedPicture = null;
            this.c1MarketMovement.NodeOpenPicture = null;
            this.c1MarketMovement.OutlineCol = -1;
            this.c1MarketMovement.ShowSort = false;
            this.c1MarketMovement.Size = new System.Drawing.Size(809, 258);
            this.c1MarketMovement.StyleInfo = resources.GetString("c1MarketMovement.StyleInfo");
            this.c1MarketMovement.TabIndex = 5;
            this.c1MarketMovement.TextStyleFixed = C1.Win.C1FlexGrid.Classic.TextStyleSettings.flexTextInsetLight;
            this.c1MarketMovement.TreeColor = System.Drawing.Color.DarkGray;
            // 
            // Market_Movement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(809, 299);
            this.Controls.Add(this.c1MarketMovement);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.cmbAddSymbol);
            this.Controls.Add(this.cmbVenue);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(15, 375);
            this.MaximizeBox = false;
            this.Name = "Market_Movement";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = " Market Movement";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Market_Movement_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.c1MarketMovement)).EndInit();
            this.ResumeLayout(false);

        }

        #region Constructor

        /// <summary>
        ///This function will make initialize all the components in the form 
        ///and h will fill all the exchange
        /// </summary> 
        public Market_Movement()
        {
            this.InitializeComponent();
            // Set here instead of in InitializeComponent. It is the same light blue that other
            // grids in this project use as their background colour.
            c1MarketMovement.BackColorAlternate = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            try
            {
                // Only exchanges whose type is "CM" are offered, so other exchange types never
                // appear as venues.
                foreach (ExchangeHelper a_Exchange in MdiTrading.CurrentExchanges.Values)
                    if (a_Exchange.SetGetExgType.Equals("CM"))
                    {
                        cmbVenue.Items.Add(a_Exchange.SetGetExgName);
                    }
                if (cmbVenue.Items.Contains("NSE"))
                {
                    // Selecting an item raises SelectedIndexChanged, so the symbol list is already
                    // loaded when the constructor finishes.
                    cmbVenue.SelectedItem = "NSE";
                }
                else
                {
                    // If no venue was added, this assignment throws. The empty catch swallows it,
                    // leaving both combos empty.
                    cmbVenue.SelectedIndex = 0;

                }
            }
            catch
            {
            }
        }
        #endregion
        #region Private Function

        private void LoadSymbol()
        {
            // Guards against a cleared selection: with no venue there is no exchange to ask for
            // symbols.
            if (cmbVenue.SelectedItem != null)
                if (true == cmbVenue.Items.Count > 0)
                {
                    ExchangeHelper a_Exchange;
                    string strSelectedExchange = (string)cmbVenue.SelectedItem;
                    if (MdiTrading.CurrentExchanges.ContainsKey(strSelectedExchange) == true)
                    {
                        a_Exchange = MdiTrading.CurrentExchanges[strSelectedExchange];
                    }
                    else
                    {
                        // If the venue name is not a key in CurrentExchanges, the previous symbol
                        // list is left as it was.
                        return;
                    }
                    // Cleared first so that the helper's symbols replace the old venue's list
                    // instead of being added to it.
                    cmbAddSymbol.Items.Clear();
                    a_Exchange.SetAllSymbols(ref cmbAddSymbol);
                }
        }

        #endregion
        /// <summary>
        /// It will call the LoadSymbol function.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbVenue_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadSymbol();
        }
        /// <summary>
        /// Converts the entered symbol text to upper case,
        /// keeping the caret position.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbAddSymbol_TextChanged(object sender, EventArgs e)
        {
            ComboBox a_Cmb = (ComboBox)sender;
            // Assigning Text moves the caret, so its position is saved first. For example, typing
            // "infy" with the caret at 4 shows "INFY" with the caret still at 4.
            int nSelectionStart = a_Cmb.SelectionStart;
            a_Cmb.Text = a_Cmb.Text.ToUpper();
            a_Cmb.SelectionStart = nSelectionStart;

        }
        /// <summary>
        /// It will close the window when Escape key is pressed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Market_Movement_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        private void cmbVenue_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape is left alone so it can close the form. Any other key opens the venue list if
            // it has items and is not already open.
            if (e.KeyCode != Keys.Escape)
            {
                if (cmbVenue.Items.Count > 0)
                {
                    if (false == cmbVenue.DroppedDown)
                    {
                        cmbVenue.DroppedDown = true;
                    }
                }
            }
        }

        #region Save & Restore()
        private void saveFormSettingsToolStripMenu_Click(object sender, EventArgs e)
        {
            SaveAndRestore3 strObj = new SaveAndRestore3();
            strObj.formPropertiesSave(this);
        }
        #endregion

        private void btnSearch_Click(object sender, EventArgs e)
        {

        }
    }

}
