/*
 * Resets and initialises a position screen's grids, labels and tabs, restores each grid's saved or
 * themed colours and fonts, and routes key presses to search, close and credit-request actions.
 * Load applies theme colours, the product checkbox, setFlexGrid and then per-grid colour
 * restoration, so saved per-grid colours override theme colours on the two summary grids.
 * clearData empties the position and summary grids and raises m_ClearData. GetActiveRow maps the
 * selected row of whichever position grid has focus to its record through the numeric Key column.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Threading;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Classic;
using C1.Win.C1Command;

namespace Trading
{
    public partial class PositionForm : MagicForm
    {
        /// <summary>
        /// Stops the subscription first, then unbinds both position grids and cuts them to one row,
        /// which keeps only header row 0.
        /// </summary>
        private void clearData()
        {
            StopSubscribe();
            fgcTradePosition.DataSource = null;
            fgcIntradayPosition.DataSource = null;

            fgcTradePosition.Rows = 1;

            lblTotGainorLossVal.Text = "";
            lblTotalMktVal.Text = "";
            lblTotMktValCash.Text = "";
            lblTotMktValFO.Text = "";
            lblGainLossCash.Text = "";
            lblGainLossFO.Text = "";

            txtName.Text = "";
            lblTotBuyVal.Text = "";
            lblTotSellVal.Text = "";
            lblTotNetVal.Text = "";
            lblTradeVal.Text = "";

            lblmtmval.Text = "";
            lblntpl.Text = "";
            lblBKpl.Text = "";
            lblNewMTMVAL.Text = "";

            fgcIntradayPosition.Rows = 1;

            selectTab("lblStock", true);
            selectTab("lblIntra", false);

            // The consolidated grid keeps its two market names in rows 1 and 2, while their
            // figures are blanked.
            fgconsolidated.SetData(1, "Market", "CASH");
            fgconsolidated.SetData(1, "Available", "");
            fgconsolidated.SetData(1, "Used", "");
            fgconsolidated.SetData(1, "Ledger", "");

            fgconsolidated.SetData(2, "Market", "COMMODITY");
            fgconsolidated.SetData(2, "Available", "");
            fgconsolidated.SetData(2, "Used", "");
            fgconsolidated.SetData(2, "Ledger", "");

            // Only value columns 1 and 3 are blanked, so the caption cells in the other columns
            // survive. Column 3 reaches one row further than column 1 in both grids.
            fgcCashNew.SetData(2, 1, "");
            fgcCashNew.SetData(3, 1, "");
            fgcCashNew.SetData(4, 1, "");
            fgcCashNew.SetData(5, 1, "");
            fgcCashNew.SetData(6, 1, "");
            fgcCashNew.SetData(7, 1, "");
            fgcCashNew.SetData(8, 1, "");

            fgcCashNew.SetData(2, 3, "");
            fgcCashNew.SetData(3, 3, "");
            fgcCashNew.SetData(4, 3, "");
            fgcCashNew.SetData(5, 3, "");
            fgcCashNew.SetData(6, 3, "");
            fgcCashNew.SetData(7, 3, "");
            fgcCashNew.SetData(8, 3, "");
            fgcCashNew.SetData(9, 3, "");

            fgcCommodity.SetData(2, 1, "");
            fgcCommodity.SetData(3, 1, "");
            fgcCommodity.SetData(4, 1, "");
            fgcCommodity.SetData(5, 1, "");
            fgcCommodity.SetData(6, 1, "");

            fgcCommodity.SetData(2, 3, "");
            fgcCommodity.SetData(3, 3, "");
            fgcCommodity.SetData(4, 3, "");
            fgcCommodity.SetData(5, 3, "");
            fgcCommodity.SetData(6, 3, "");
            fgcCommodity.SetData(7, 3, "");
            expMultValues.Clear();
            // Marks that the screen was emptied. Callers elsewhere may read this flag.
            m_ClearData = true;


        }

        /// <summary>
        /// One-shot handler: disposing its own timer stops further ticks, then queries are allowed
        /// again and the field is cleared.
        /// </summary>
        private void SuspendTimer_Tick(object sender, EventArgs e)
        {
            System.Windows.Forms.Timer t = (System.Windows.Forms.Timer)sender;
            t.Dispose();
            allowQuery = true;
            SuspendTimer = null;
        }




        private void PositionForm_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Escape closes the form only when it is not nested three parents deep. If the
                // parent chain is broken, the dereference throws and the empty catch leaves the
                // form open.
                if ((int)e.KeyCode == (int)System.Windows.Forms.Keys.Escape && this.Parent.Parent.Parent == null)
                {
                   this.Close();                    
                }
            }
            catch
            {
            }


            if ((int)e.KeyCode == (int)Keys.Enter)
            {
                if (cmbTradeCode.ContainsFocus == true && cmbTradeCode.Items.Count > 0)
                {
                    // FindString does a prefix match, so typing a partial code selects the first
                    // matching item. With no match it returns -1, which clears the selection.
                    cmbTradeCode.SelectedIndex = cmbTradeCode.FindString(cmbTradeCode.Text);
                }

                // Enter always runs the search, even when the combo is not focused, and is marked
                // handled so it goes no further.
                btnSearch_Click(true);
                cmbTradeCode.DroppedDown = false;
                e.Handled = true;
            }
            //For showing the Credit Request Window
            if (e.Control && e.KeyCode == System.Windows.Forms.Keys.C)
            {
                frmMdi.CreditRequest(cmbTradeCode.Text);
            }
        }

        private void txtUser_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void cmbExchange_KeyDown(object sender, KeyEventArgs e)
        {
            // Any key except Escape opens the exchange list, if it has items and is still closed.
            if ((int)e.KeyCode != (int)Keys.Escape && cmbExchange.Items.Count > 0 && cmbExchange.DroppedDown == false)
            {
                cmbExchange.DroppedDown = true;
            }
        }

        private void PositionForm_Load(object sender, EventArgs e)
        {
            cmbTradeCode.Focus();
            // Key presses are also forwarded to the MDI parent's handler.
            this.KeyDown += new KeyEventHandler(frmMdi.MdiTrading_KeyDown);

            RestoreFlexSettings(fgcIntradayPosition);
            RestoreFlexSettings(fgcTradePosition);
            // The theme colours are stored as ARGB integers in string form, looked up by the
            // current theme name.
            if (!string.IsNullOrEmpty(MdiTrading.strThemes))
            {
                fgcCashNew.BackColorAlternate = fgcCommodity.BackColorAlternate = Color.FromArgb(Int32.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes]
                    .SetGetBackColorAlternate));
                fgcCashNew.BackColorBkg = fgcCommodity.BackColorBkg = Color.FromArgb(Int32.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes]
                    .SetGetBackColorBkg));
                fgcCashNew.BackColor = fgcCommodity.BackColor = Color.FromArgb(Int32.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes]
                    .SetGetBackColor));
            }
            // The product checkbox is ticked only when the setting equals 1 and chkpd is false.
            // fieldvisible runs before the box is set in the ticked branch and after it in the
            // other branch.
            if (MdiTrading.m_ConnSettingsReader.m_settings.GetPostionProd() == 1 && !MdiTrading.chkpd)
            {
                chkProduct.Checked = true;
                fieldvisible();
            }
            else
            {
                fieldvisible();
                chkProduct.Checked = false;
            }
            // Colour restoration runs last, so it overrides the theme colours set above for
            // fgcCashNew and fgcCommodity.
            setFlexGrid();
            RestoreColorCustomization(fgcTradePosition);
            RestoreColorCustomization(fgcIntradayPosition);
            RestoreColorCustomization(fgcCommodity);
            RestoreColorCustomization(fgcCashNew);
            RestoreColorCustomization(fgconsolidated);
            
        }

        /// <summary>
        /// LoadCols fills ColumnInfo with one grid's saved look. Indexes 0, 2 and 4 to 7 hold
        /// colours, 1 and 3 hold the header and cell fonts, 8 the grid-line style, 9 the selection
        /// colour and 10 the focus colour. colDetails is rebuilt on every call. Any parse or index
        /// failure ends the method silently in the empty catch, and settings applied before that
        /// point stay.
        /// </summary>
        private void RestoreColorCustomization(C1.Win.C1FlexGrid.Classic.C1FlexGridClassic grid)
        {
            List<string> ColumnInfo = new List<string>();
            C1.Win.C1FlexGrid.Classic.C1FlexGridClassic FG1 = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            List<int> ColumnWidth = new List<int>();
            colDetails = new Dictionary<string, bool>();
            string themes = "";
            string frmcaption = "";

            try
            {
                ColumnInfo.Clear();

                saveandrestre.LoadCols(this.Name, grid, FG1, ref colDetails, ref ColumnWidth, ref ColumnInfo, false, ref themes, frmcaption);

                if (ColumnInfo.Count != 0)
                {
                    grid.BackColorFixed = Color.FromArgb(int.Parse(ColumnInfo[0]));
                    grid.ForeColor = Color.FromArgb(int.Parse(ColumnInfo[4]));
                    grid.BackColor = Color.FromArgb(int.Parse(ColumnInfo[5]));
                    grid.BackColorAlternate = Color.FromArgb(int.Parse(ColumnInfo[6]));
                    // buyRowColor and sellRowColor are shared form fields, so each call overwrites
                    // them. After Load, the last grid processed decides them, unless its call
                    // fails first.
                    buyRowColor = grid.BackColorAlternate;
                    sellRowColor = grid.BackColor;
                    grid.BackColorBkg = Color.FromArgb(int.Parse(ColumnInfo[7]));
                    grid.BackColorSel = Color.FromArgb(int.Parse(ColumnInfo[9]));
                    grid.Styles.Focus.BackColor = Color.FromArgb(int.Parse(ColumnInfo[10]));

                    // A stored style name other than flat gives no grid lines at all.
                    if (ColumnInfo[8] == GridStyleSettings.flexGridFlat.ToString())
                    {
                        grid.GridLinesFixed = C1.Win.C1FlexGrid.Classic.GridStyleSettings.flexGridFlat;
                        grid.GridLines = C1.Win.C1FlexGrid.Classic.GridStyleSettings.flexGridFlat;
                    }
                    else
                    {
                        grid.GridLinesFixed = C1.Win.C1FlexGrid.Classic.GridStyleSettings.flexGridNone;
                        grid.GridLines = C1.Win.C1FlexGrid.Classic.GridStyleSettings.flexGridNone;
                    }

                    string[] headerFont = { "", "", "" };
                    // The font string has the form name:size:bold:italic. For example,
                    // "Arial:9:True:False" gives bold 9pt Arial. Bold wins over italic, and a flag
                    // that is neither True nor False leaves the font unchanged.
                    headerFont = ColumnInfo[1].Split(':');

                    if (headerFont[2] != null && headerFont[2].Equals("True"))
                    {
                        grid.Styles.Fixed.Font = new Font(headerFont[0], float.Parse(headerFont[1].ToString()), FontStyle.Bold);
                    }
                    else if (headerFont[3] != null && headerFont[3].Equals("True"))
                    {
                        grid.Styles.Fixed.Font = new Font(headerFont[0], float.Parse(headerFont[1].ToString()), FontStyle.Italic);
                    }
                    else if (headerFont[2] != null && headerFont[2].Equals("False") && headerFont[3] != null && headerFont[3].Equals("False"))
                    {
                        grid.Styles.Fixed.Font = new Font(headerFont[0], float.Parse(headerFont[1].ToString()), FontStyle.Regular);
                    }

                    grid.Styles.Fixed.ForeColor = Color.FromArgb(int.Parse(ColumnInfo[2]));


                    string[] fgcFont = { "", "", "" };
                    fgcFont = ColumnInfo[3].Split(':');

                    if (fgcFont[2] != null && fgcFont[2].Equals("True"))
                    {
                        grid.Font = new Font(fgcFont[0], float.Parse(fgcFont[1].ToString()), FontStyle.Bold);
                    }
                    else if (fgcFont[3] != null && fgcFont[3].Equals("True"))
                    {
                        grid.Font = new Font(fgcFont[0], float.Parse(fgcFont[1].ToString()), FontStyle.Italic);
                    }
                    else if (fgcFont[2] != null && fgcFont[2].Equals("False"))
                    {
                        grid.Font = new Font(fgcFont[0], float.Parse(fgcFont[1].ToString()), FontStyle.Regular);
                    }

                }
                else
                {
                    // No saved layout, so default row colours apply. If LoadCols reported a theme
                    // name, it is applied to the whole form through a lazily created ApplyThemes.
                    isSaved = true;
                    sellRowColor = Color.OrangeRed;
                    buyRowColor = Color.CornflowerBlue;
                    if (!string.IsNullOrEmpty(themes))
                    {

                        if (frmApplyThemes == null)
                        {
                            frmApplyThemes = new ApplyThemes(frmMdi);
                        }
                        frmApplyThemes.SetThemesInForms(this, themes);
                    }

                }
            }
            catch (Exception)
            {
            }
        }

        public CiRecord GetActiveRow()
        {
            C1FlexGridClassic fg;
            Dictionary<int, CiRecord> dic;

            // The trade grid takes priority when both focus flags are set. With neither set there
            // is no active row.
            if (TradeFocus)
            {
                fg = fgcTradePosition;
                dic = m_arStkInHandRecords;

            }
            else if (IntraFocus)
            {
                fg = fgcIntradayPosition;
                dic = m_arIntradayRecords;


            }
            else
            {
                return null;
            }

            // Row 0 is the header, so a positive RowSel means a data row is selected. The key
            // itself is read from the current Row, though.
            if (fg.RowSel > 0)
            {
                string key = fg.get_TextMatrix(fg.Row, fg.ColumnCollection.IndexOf("Key"));



                // The parsed key is also kept in the rowkey field. A non-numeric key makes
                // int.Parse throw, and a key missing from the dictionary makes the indexer throw
                // KeyNotFoundException.
                rowkey = int.Parse(key);
                return dic[rowkey];
            }
            return null;
        }

        /// <summary>
        /// Returns the typed trade-code text, which may not match any combo item.
        /// </summary>
        public string GetClientName()
        {
            return cmbTradeCode.Text;
        }
    }
}
