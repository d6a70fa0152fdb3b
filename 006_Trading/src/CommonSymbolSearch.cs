/*
 * Edits the contracts whose prices SaveLTPToFile writes, together with the index file path, the
 * symbol file path and the interval. The constructor copies the singleton's current settings and
 * contract rows into m_Symbols. Fill shows them in the grid, and btnEdit_Click lets AddInstruments
 * change a copy of that list. btnSave_Click resolves each contract through Resolve, writes
 * FileLTPSYMB.txt, and then hands the resulting table to the singleton and subscribes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace Trading
{
    /// <summary>
    /// The market data file settings (mode 100): which contracts' prices SaveLTPToFile writes, to
    /// which files and how often. Saved to FileLTPSYMB.txt in the program's folder (the index
    /// file's path, the symbol file's path, the interval, then a contract a line:
    /// exchange,symbol,scrip code,type,expiry,strike,option type,series,RIC), as LoadLTPData reads it.
    /// </summary>
    public partial class CommonSymbolSearch : Form
    {
        private int m_FormMode;
        private MdiTrading frmMdi;
        /// <summary>
        /// The contracts being edited hold only their display fields; Resolve looks up the scrip
        /// code and RIC again each time the grid is filled or saved.
        /// </summary>
        private List<SelectedSymbol> m_Symbols = new List<SelectedSymbol>();

        public CommonSymbolSearch(int FormMode, MdiTrading objMdi)
        {
            InitializeComponent();
            Icon = MdiTrading.Appl_Ion;
            m_FormMode = FormMode;
            frmMdi = objMdi;
            SaveLTPToFile ltp = SaveLTPToFile.getInstance();
            txtIndexFile.Text = ltp.IndexFilePath;
            txtSymbolFile.Text = ltp.SymbolFilePath;
            // A stored interval of 0 is shown as 30, so an unset interval still gives the user a
            // usable number.
            txtInterval.Text = (ltp.TimeInterval == 0 ? 30 : ltp.TimeInterval).ToString();
            // The ScripCode and StrRIC columns are not copied; Fill and btnSave_Click derive them
            // again from the exchange's symbol list.
            foreach (DataRow row in ltp.DtSymbolDetails.Rows)
            {
                SelectedSymbol s = new SelectedSymbol();
                s.strExchange = Convert.ToString(row["Exchange"]);
                s.strSymbol = Convert.ToString(row["Symbol"]);
                s.strInstType = Convert.ToString(row["InstrumentType"]);
                s.strExpDate = Convert.ToString(row["ExpDate"]);
                s.strStrike = Convert.ToString(row["StrikePrice"]);
                s.strOptType = Convert.ToString(row["OptionType"]);
                s.strSeries = Convert.ToString(row["Series"]);
                m_Symbols.Add(s);
            }
            Fill();
        }

        /// <summary>The contract's scrip code and RIC from its exchange's symbol list (null when unknown).</summary>
        private static CiRecord Resolve(SelectedSymbol s)
        {
            if (!MdiTrading.CurrentExchanges.ContainsKey(s.strExchange))
                return null;
            CiRecord rec = new CiRecord();
            rec.p_Exchange = s.strExchange;
            rec.p_strName = s.strSymbol;
            rec.p_strSeries = s.strSeries;
            rec.p_instType = s.strInstType;
            rec.p_expDate = s.strExpDate;
            rec.p_strikePrice = s.strStrike;
            rec.p_optType = s.strOptType;
            // GetRIC fills p_strScripcode and p_RIC on rec in place when it finds the contract; a
            // scrip code that is still empty afterwards counts as not found.
            MdiTrading.CurrentExchanges[s.strExchange].GetRIC(ref rec, "FD");
            return string.IsNullOrEmpty(rec.p_strScripcode) ? null : rec;
        }

        private void Fill()
        {
            // Setting Rows to 1 drops every data row but keeps the header row, so repeated calls
            // after an edit don't stack duplicate rows.
            fgcSymbols.Rows = 1;
            foreach (SelectedSymbol s in m_Symbols)
            {
                CiRecord rec = Resolve(s);
                int r = fgcSymbols.AddItem("").Index;
                fgcSymbols.SetData(r, "Exchange", s.strExchange);
                fgcSymbols.SetData(r, "Symbol", s.strSymbol);
                fgcSymbols.SetData(r, "Series", s.strSeries);
                fgcSymbols.SetData(r, "InstrumentType", s.strInstType);
                fgcSymbols.SetData(r, "ExpDate", s.strExpDate);
                fgcSymbols.SetData(r, "StrikePrice", s.strStrike);
                fgcSymbols.SetData(r, "OptionType", s.strOptType);
                // A contract that no longer resolves stays in the grid with a blank scrip code,
                // which marks it as one that btnSave_Click will leave out.
                fgcSymbols.SetData(r, "ScripCode", rec == null ? "" : rec.p_strScripcode);
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            List<int> deleted = new List<int>();
            AddInstruments frmAdd = new AddInstruments(200);
            if (MdiTrading.Arabic)
                frmMdi.changeFormLayout(frmAdd, true);
            // AddInstruments edits a copy, so Cancel leaves m_Symbols as it was; the copy replaces
            // it only when isOkClick is set.
            List<SelectedSymbol> symbols = new List<SelectedSymbol>(m_Symbols);
            frmAdd.SetWatchInAddSymbol(ref symbols, ref deleted);
            frmAdd.LoadInstrumentsFromPanel();
            frmAdd.ShowDialog();
            if (frmAdd.isOkClick)
            {
                m_Symbols = symbols;
                Fill();
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            int interval;
            // The interval must parse as a positive whole number after trimming (" 45 " gives 45;
            // "0" or "abc" is refused), and the symbol file must be named; the index file may be
            // blank.
            if (!int.TryParse(txtInterval.Text.Trim(), out interval) || interval <= 0 || txtSymbolFile.Text.Trim() == "")
            {
                MessageBox.Show("Enter the symbol file and an interval in seconds.", MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            SaveLTPToFile ltp = SaveLTPToFile.getInstance();
            // Clone gives a table with the same columns as the singleton's current one but no
            // rows.
            DataTable table = ltp.DtSymbolDetails.Clone();
            List<string> lines = new List<string> { txtIndexFile.Text.Trim(), txtSymbolFile.Text.Trim(), interval.ToString() };
            foreach (SelectedSymbol s in m_Symbols)
            {
                CiRecord rec = Resolve(s);
                // Unresolved contracts are left out of both the file and the table, so the saved
                // list can be shorter than the grid.
                if (rec == null)
                    continue;
                DataRow dr = table.NewRow();
                dr["Exchange"] = s.strExchange;
                dr["Symbol"] = s.strSymbol;
                dr["ScripCode"] = rec.p_strScripcode;
                dr["InstrumentType"] = s.strInstType;
                dr["ExpDate"] = s.strExpDate;
                dr["StrikePrice"] = s.strStrike;
                dr["OptionType"] = s.strOptType;
                dr["Series"] = s.strSeries;
                dr["StrRIC"] = rec.p_RIC;
                table.Rows.Add(dr);
                lines.Add(string.Join(",", new string[] { s.strExchange, s.strSymbol, rec.p_strScripcode, s.strInstType, s.strExpDate, s.strStrike, s.strOptType, s.strSeries, rec.p_RIC }));
            }
            // File.WriteAllLines replaces the whole file, writing the two paths and the interval
            // first and then one line per resolved contract.
            File.WriteAllLines(Path.Combine(MdiTrading.AppPath, "FileLTPSYMB.txt"), lines.ToArray());
            ltp.IndexFilePath = txtIndexFile.Text.Trim();
            // The singleton receives the new table, paths and interval before suscribe is called,
            // so the subscription works from the saved list.
            ltp.FillData(table, txtSymbolFile.Text.Trim(), interval.ToString(), false);
            ltp.suscribe();
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
