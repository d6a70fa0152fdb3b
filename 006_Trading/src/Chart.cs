/*
 * Runs a chart window that hosts a ChartViewEx filling the form, and keeps a second class that
 * caches futures symbols by expiry. A symbol reaches the chart either from the search dialog
 * (changeSymbol, compareSymbol) or from a CiRecord (AddSymboltoChart). Either way, the exchange is
 * looked up in MdiTrading.CurrentExchanges, index names are resolved through
 * ExchangeHelper.IndexHelpDictionary, and a FlipChartSymbol is built and passed to cv.SetSymbol.
 * The record used for orders is kept in recOrder and is set to null for index symbols. The chart
 * registers itself with MdiTrading's active workspace on click and removes itself from that
 * workspace's ChartList when closing.
 */
using C1.Win.C1Chart;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Trading;
using System.Diagnostics;
using Settings = Charts.Properties.Settings;
namespace Trading
{
	/// <summary>
	/// Each constructor calls populate, so both get the chart view, the hidden name strip and the
	/// "Change Symbol..." menu entry; they differ in which window events they wire.
	/// </summary>
	public class Chart : MagicForm
	{
		private Workspace pWrkSpc;
		public bool m_bIndexChart;
		/// <summary>
		/// Holds the order record for the charted symbol: a CiRecord for tradable symbols and null
		/// for indices. It is read by getOrderDetails and by the double-click handler.
		/// </summary>
		public CiRecord recOrder;
        private CiRecord m_record;        
		private MdiTrading frmMain;
		private ToolStripLabel tslblChartName = new ToolStripLabel();
		private ToolStrip toolStrip2 = new ToolStrip();
		/// <summary>
		/// The chart control that draws the symbol; its context menu receives the "Change
		/// Symbol..." item.
		/// </summary>
		ChartViewEx cv = new ChartViewEx();
        public bool b_FormIndexShow = true;
        public bool b_FormSymbolShow = true;
		/// <summary>
		/// This constructor runs InitializeComponent (292x266 client size, manual start position)
		/// and wires mouse and close handlers, but not the key, activation or closing handlers that
		/// the other constructor adds.
		/// </summary>
		public Chart(MdiTrading frm)
		{
			frmMain = frm;
			populate();
			this.InitializeComponent();
			this.FormClosed += new FormClosedEventHandler(Chart_FormClosed);
            this.MouseDoubleClick += new MouseEventHandler(Chart_MouseDoubleClick);
            this.MouseClick += new MouseEventHandler(Chart_MouseClick);
		}

        /// <summary>
        /// Any click on the form makes this chart the workspace's m_frmNewSymbolChart.
        /// </summary>
        private void Chart_MouseClick(object sender, MouseEventArgs e)
        {
            SetActiveWatch();
        }

		/// <summary>
		/// Inserting at index 0 puts the item at the top of the chart view's existing context menu;
		/// populate calls this once per constructed chart.
		/// </summary>
		private void addChangeSymbol()
        {
            ContextMenuStrip menu = cv.Menu;

            ToolStripMenuItem showHideScollMneuItem = new ToolStripMenuItem();
            showHideScollMneuItem.Text = "Change Symbol...";
            menu.Items.Insert(0, showHideScollMneuItem);
            showHideScollMneuItem.Click += changeSymbol;
		}
		public void LoadTemplate(string name)
		{
			cv.LoadTemplate(name);
		}

		public void LoadChart(string name)
		{
			cv.LoadChart(name);
		}
        /// <summary>
        /// recOrder is null for an index chart, so SetAdvancedGraph may receive null.
        /// </summary>
        private void Chart_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (frmMain != null)
            {
                frmMain.SetAdvancedGraph(this.recOrder);
            }
        }
        
		/// <summary>
		/// Removes the chart from whichever workspace is active at close time, not from pWrkSpc.
		/// </summary>
		private void Chart_FormClosed(object sender, FormClosedEventArgs e)
		{
			MdiTrading.m_ActiveWorkSpc.ChartList.Remove(this);			
		}
        
		/// <summary>
		/// Escape handling and ActiveChart tracking exist only for charts built with this
		/// constructor; the symbols argument is not read.
		/// </summary>
		public Chart(MdiTrading frm, bool symbols)
		{
			frmMain = frm;
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Chart_KeyDown);
			populate();
			this.Deactivate += new EventHandler(Chart_Deactivate);
			this.Activated += new System.EventHandler(this.Chart_Activated);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(Chart_FormClosing);
		}
		
		private void enableCompareMenu()
		{
		}

		private void enableSymbolsMenu()
		{			
		}
		/// <summary>
		/// Only the first selected symbol is used. It is charted through AddSelectedSymbols, then
		/// recOrder is rebuilt field by field from the selection for a tradable symbol, or cleared
		/// for an index. Failures while building the record are logged, and the chart keeps the new
		/// symbol.
		/// </summary>
		private void changeSymbol(object sender, EventArgs e)
		{
            CommonSymbolSearchChart frm = new CommonSymbolSearchChart(100);
            if (this.m_bIndexChart)
            {
                frm.cmbIndexStoke.Checked = true;
            }
            // ShowDialog blocks until the search form closes, so a_AddSym holds the final
            // selection when it is read.
            frm.ShowDialog((IWin32Window)this.FindForm());
			List<SelectedSymbol> searchList = frm.a_AddSym;
			if (searchList != null && searchList.Count > 0)
			{
                AddSelectedSymbols(searchList[0]);

				try
				{
                    if (symbolIsIndex(searchList[0].strExchange, searchList[0].strSymbol) == false)
                    {
                        CiRecord rec = new CiRecord();
                        rec.p_Exchange = searchList[0].strExchange;
                        rec.p_strName = searchList[0].strSymbol;
                        rec.p_strSeries = searchList[0].strSeries;
                        rec.p_instType = searchList[0].strInstType;
                        rec.p_expDate = searchList[0].strExpDate;
                        rec.p_strikePrice = searchList[0].strStrike;
                        rec.p_optType = searchList[0].strOptType;
                        this.setOrderdetails(rec);
                    }
                    else
                    {
                        this.setOrderdetails(null);
                    }
                }
				catch (Exception ex)
				{
					MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in creating ric for order from chart:" + ex.Message);
				}
			}		
		}
		/// <summary>
		/// Opens the same search dialog with the main form's icon, and passes the first selection
		/// to getSelectedSymbol.
		/// </summary>
		private void compareSymbol(object sender, EventArgs e)
		{
			CommonSymbolSearchChart frm = new CommonSymbolSearchChart(100);
            frm.Icon = frmMain.Icon;
            if (this.m_bIndexChart)
            {
                frm.cmbIndexStoke.Checked = true;
            }
			frm.ShowDialog((IWin32Window)this.FindForm());
			List<SelectedSymbol> searchlist = frm.a_AddSym;
			if (searchlist != null && searchlist.Count > 0)
            {
                getSelectedSymbol(searchlist[0]);
			}
		}
	    #region SetToolStripText
        /// <summary>
        /// Doubling '&amp;' makes WinForms show a literal ampersand instead of treating it as a
        /// mnemonic marker. In Arabic mode the fields are reversed and the symbol name is replaced
        /// by a resource lookup keyed on the escaped name.
        /// </summary>
        public void SetToolStripText(CiRecord m_record)
        {
            tslblChartName.Name = m_record.p_strName.Replace("&", "&&");
            if (MdiTrading.Arabic == true)
            {
                tslblChartName.Text = m_record.p_optType + " " + m_record.p_strikePrice + " " + m_record.p_expDate + " " + m_record.p_instType + " " + MdiTrading.resources.GetString(tslblChartName.Name) + " - " + m_record.p_Exchange;
            }
            else
            {
                tslblChartName.Text = m_record.p_Exchange + " - " + m_record.p_strName.Replace("&", "&&") + " " + m_record.p_instType + " " + m_record.p_expDate + " " + m_record.p_strikePrice + " " + m_record.p_optType;
            }
        }

        /// <summary>
        /// Same label layout as the CiRecord overload, taking its fields from a search-dialog
        /// selection.
        /// </summary>
        public void SetToolStripText(SelectedSymbol m_record)
        {
            tslblChartName.Name = m_record.strSymbol.Replace("&", "&&");
            if (MdiTrading.Arabic == true)
            {
                tslblChartName.Text = m_record.strOptType + " " + m_record.strStrike + " " + m_record.strExpDate + " " + m_record.strInstType + " " + MdiTrading.resources.GetString(tslblChartName.Name) + " - " + m_record.strExchange;
            }
            else
            {
                tslblChartName.Text = m_record.strExchange + " - " + m_record.strSymbol.Replace("&", "&&") + " " + m_record.strInstType + " " + m_record.strExpDate + " " + m_record.strStrike + " " + m_record.strOptType;
            }
        }

        #endregion
		/// <summary>
		/// The fill-docked view is added before the top-docked strip, so docking gives the strip
		/// the top edge and the view the rest. The strip is hidden, so label updates from
		/// SetToolStripText are not visible until it is shown.
		/// </summary>
		private void populate()
		{
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Chart";
			this.Text = "Chart";
			this.cv.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Controls.Add(cv);

			toolStrip2.GripStyle = ToolStripGripStyle.Hidden;
			toolStrip2.Dock = DockStyle.Top;
			toolStrip2.Height = 24;
			this.Controls.Add(toolStrip2);
			toolStrip2.Items.Add(this.tslblChartName);
			toolStrip2.Visible = false;
			addChangeSymbol();
		}
		/// <summary>
		/// Returns without changing the chart when the record's exchange is not loaded. Index names
		/// take category "3" and clear recOrder; other records take category "1" and become
		/// recOrder. No exception is caught here, so a non-numeric venue or code throws from
		/// Convert.ToInt32.
		/// </summary>
		public void  AddSymboltoChart(CiRecord rec)
		{
            ExchangeHelper exch = null;
            string Exchange = rec.p_Exchange;
            if (MdiTrading.CurrentExchanges.ContainsKey(Exchange))
            {
                exch = MdiTrading.CurrentExchanges[Exchange];
            }
            else
            {
                return;
            }
            string code, venue, token, expprice, catg;

            int i;
            if (symbolIsIndex(Exchange, rec.p_strName))
            {
                // The index code is cut after its first dot, then again after a second dot if one
                // follows at a position above 0. For example, "A.B.123" becomes "B.123" and then
                // "123".
                code = getIndexCode(Exchange, rec.p_strName);
                i = code.IndexOf('.');
                if (i >= 0)
                {
                    if (i >= 0)
                    {
                        code = code.Substring(i + 1);

                    }
                    i = -1;
                    if (code.IndexOf('.') > 0)
                    {
                        i = code.IndexOf('.');
                    }
                    if (i >= 0)
                    {
                        code = code.Substring(i + 1);
                    }
                }

                // The venue is the exchange prefix without its last character; an empty prefix
                // makes Substring throw.
                venue = exch.SetGetExgPrefix;
                venue = venue.Substring(0, venue.Length - 1);
                token = code;
                recOrder = null;
                catg = "3";
            }
            else
            {
                code = exch.GetScripCode(rec);
                token = code;
                venue = exch.SetGetExgPrefix;
                venue = venue.Substring(0, venue.Length - 1);
                recOrder = rec;
                catg = "1";
            }
            // If parsing fails, result stays 0. A zero strike is left out of the name, but "0.00"
            // parses to a value whose ToString is "0.00", so it stays, as does "250.50".
            decimal result = new decimal(0);
            decimal.TryParse(rec.p_strikePrice, out result);

            string name = rec.p_optType + " " + (result.ToString()=="0"? "":result.ToString()) + " " + rec.p_expDate + " " + rec.p_instType + " " + rec.p_strName + " " + rec.p_strSeries + " - " + rec.p_Exchange;
            FlipChartSymbol sym = null;
            string chartsymname = name;
            // For FO exchanges, venues 4 to 8 and IDX instruments pass the symbol name to
            // FlipChartSymbol. Other FO instruments pass the underlying CM scrip code as an
            // integer, using 0 when none is found. Non-FO exchanges pass an empty string. Venue,
            // Category, Token and Name are set again after construction with the same values.
            if (exch.SetGetExgType.Equals("FO"))
            {
                if (venue == "4" || venue == "6" || venue == "5" || venue == "7" || venue == "8")
                {
                    sym = new FlipChartSymbol(Convert.ToInt32(venue), Convert.ToInt32(catg), Convert.ToInt32(code), chartsymname, rec.p_strName, frmMain);
                    sym.Venue = Convert.ToInt32(venue);
                    sym.Category = Convert.ToInt32(catg);
                    sym.Token = Convert.ToInt32(code);
                    sym.Name = chartsymname;
                }
                else if (rec.p_instType.Contains("IDX")) // For Indices
                {
                    sym = new FlipChartSymbol(Convert.ToInt32(venue), Convert.ToInt32(catg), Convert.ToInt32(code), chartsymname, rec.p_strName, frmMain);
                    sym.Venue = Convert.ToInt32(venue);
                    sym.Category = Convert.ToInt32(catg);
                    sym.Token = Convert.ToInt32(code);
                    sym.Name = chartsymname;
                }
                else
                {
                    expprice = exch.GetUnderlyingCMScripCode(rec.p_strName);
                    if (string.IsNullOrEmpty(expprice))
                    {
                        expprice = "0";
                    }
                    sym = new FlipChartSymbol(Convert.ToInt32(venue), Convert.ToInt32(catg), Convert.ToInt32(code), chartsymname, Convert.ToInt32(expprice), frmMain);               
                    sym.Venue = Convert.ToInt32(venue);
                    sym.Category = Convert.ToInt32(catg);
                    sym.Token = Convert.ToInt32(code);
                    sym.Name = chartsymname;

                }
            }
            else
            {
                sym = new FlipChartSymbol(Convert.ToInt32(venue), Convert.ToInt32(catg), Convert.ToInt32(code), chartsymname, "", frmMain);
                sym.Venue = Convert.ToInt32(venue);
                sym.Category = Convert.ToInt32(catg);
                sym.Token = Convert.ToInt32(code);
                sym.Name = chartsymname;
            }            
			// The chart is switched first, then the label text is updated from the same record.
			cv.SetSymbol(sym);
			SetToolStripText(rec);
		}

        /// <summary>
        /// To Add Symbol to Chart
        /// </summary>
        public void AddSelectedSymbols(SelectedSymbol rec)
        {
            // A null result (null selection or unknown exchange) leaves the chart unchanged.
            // Exceptions, such as a failed Convert.ToInt32, are logged with their stack trace.
            try
            {
                FlipChartSymbol sym = this.getSelectedSymbol(rec);
                if (sym != null)
                {
                    cv.SetSymbol(sym);
                    SetToolStripText(rec);
                }
            }
            catch (System.Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in chart set symbol" + ex.StackTrace.ToString()); 
            }
        }

        /// <summary>
        /// Builds the symbol without applying it to the chart or the label; issaved is not read.
        /// </summary>
        public FlipChartSymbol AddSelectedSymbols(SelectedSymbol rec, bool issaved)
        {
            return this.getSelectedSymbol(rec);
        }

        /// <summary>
        /// Follows the same steps as AddSymboltoChart but works from a search selection, leaves
        /// recOrder alone and puts the strike text into the name unparsed. It returns null for a
        /// null selection or an exchange missing from CurrentExchanges.
        /// </summary>
        private FlipChartSymbol getSelectedSymbol(SelectedSymbol rec)
        {
            if (rec != null)
            {
                ExchangeHelper exch = null;
                string Exchange = rec.strExchange;
                if (MdiTrading.CurrentExchanges.ContainsKey(Exchange))
                {
                    exch = MdiTrading.CurrentExchanges[Exchange];
                }
                else
                {
                    return null;
                }
                string code, venue, token, expDate, catg;
                int i;
                if (symbolIsIndex(Exchange, rec.strSymbol))
                {
                    code = getIndexCode(Exchange, rec.strSymbol);
                    i = code.IndexOf('.');
                    if (i >= 0)
                    {
                        code = code.Substring(i + 1);
                        i = -1;
                        if (code.IndexOf('.') > 0)
                        {
                            i = code.IndexOf('.');
                        }
                        if (i >= 0)
                        {
                            code = code.Substring(i + 1);
                        }

                    }
                    venue = exch.SetGetExgPrefix;
                    venue = venue.Substring(0, venue.Length - 1);
                    token = code;
                    catg = "3";
                }
                else
                {
                    code = exch.GetScripCode(rec);
                    token = code;
                    venue = exch.SetGetExgPrefix;
                    venue = venue.Substring(0, venue.Length - 1);
                    catg = "1";
                    // expDate holds the underlying scrip code here and is looked up again in the
                    // FO branch below before it is used.
                    expDate = exch.GetUnderlyingCMScripCode(rec.strSymbol);
                }
                string name = rec.strOptType + " " + rec.strStrike + " " + rec.strExpDate + " " + rec.strInstType + " " + rec.strSymbol + " " + rec.strSeries + " - " + rec.strExchange;
                string chartsymname = name;
                FlipChartSymbol sym = null;
                if (exch.SetGetExgType.Equals("FO"))
                {
                    if (venue == "4" || venue == "6" || venue == "5" || venue == "7" || venue == "8")
                    {
                        sym = new FlipChartSymbol(Convert.ToInt32(venue), Convert.ToInt32(catg), Convert.ToInt32(code), chartsymname, rec.strSymbol, frmMain);
                        sym.Venue = Convert.ToInt32(venue);
                        sym.Category = Convert.ToInt32(catg);
                        sym.Token = Convert.ToInt32(code);
                        sym.Name = chartsymname;
                    }

                    else if (rec.strInstType.Contains("IDX")) // For Indices
                    {
                        sym = new FlipChartSymbol(Convert.ToInt32(venue), Convert.ToInt32(catg), Convert.ToInt32(code), chartsymname, rec.strSymbol, frmMain);
                        sym.Venue = Convert.ToInt32(venue);
                        sym.Category = Convert.ToInt32(catg);
                        sym.Token = Convert.ToInt32(code);
                        sym.Name = chartsymname;
                    }
                    else
                    {
                        expDate = exch.GetUnderlyingCMScripCode(rec.strSymbol);
                        if (string.IsNullOrEmpty(expDate))
                        {
                            expDate = "0";
                        }
                        sym = new FlipChartSymbol(Convert.ToInt32(venue), Convert.ToInt32(catg), Convert.ToInt32(code), chartsymname, Convert.ToInt32(expDate), frmMain);
                        sym.Venue = Convert.ToInt32(venue);
                        sym.Category = Convert.ToInt32(catg);
                        sym.Token = Convert.ToInt32(code);
                        sym.Name = chartsymname;
                    }
                }
                else
                {
                    sym = new FlipChartSymbol(Convert.ToInt32(venue), Convert.ToInt32(catg), Convert.ToInt32(code), chartsymname, "", frmMain);
                    sym.Venue = Convert.ToInt32(venue);
                    sym.Category = Convert.ToInt32(catg);
                    sym.Token = Convert.ToInt32(code);
                    sym.Name = chartsymname;
                }
                return sym;
            }
            return null;
        }

		/// <summary>
		/// Returns false when the exchange has no index table; otherwise reports whether the name
		/// is a key of its IndexAndSubject map.
		/// </summary>
		private bool symbolIsIndex(string Exchange, string Name)
		{
			if (!ExchangeHelper.IndexHelpDictionary.ContainsKey(Exchange))
			{
				return false;
			}
            return ExchangeHelper.IndexHelpDictionary[Exchange].IndexAndSubject.ContainsKey(Name);
		}

		/// <summary>
		/// The dictionary indexers throw KeyNotFoundException for unknown keys, so both callers
		/// check symbolIsIndex first.
		/// </summary>
		private string getIndexCode(string Exchange, string Name)
		{
			return ExchangeHelper.IndexHelpDictionary[Exchange].IndexAndSubject[Name];
		}

		public void SetWorkSpace(Workspace aWrkSpc)
		{
			pWrkSpc = aWrkSpc;
		}
		
		private void InitializeComponent()
		{
			this.SuspendLayout();			
			// 
			// Chart
			// 			
			this.ClientSize = new System.Drawing.Size(292, 266);
			this.Name = "Chart";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Chart_FormClosed);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Chart_FormClosing);
			this.ResumeLayout(false);
		}
		/// <summary>
		/// Escape closes the chart and, when a market watch exists in the active workspace, moves
		/// focus back to its fgcMarketAll grid.
		/// </summary>
		private void Chart_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
			if (e.KeyCode == System.Windows.Forms.Keys.Escape)
			{
				this.Close();
				if(MdiTrading.m_ActiveWorkSpc != null && MdiTrading.m_ActiveWorkSpc.m_frmWatch != null)
                {
                    MdiTrading.m_ActiveWorkSpc.m_frmWatch.fgcMarketAll.Focus();
                }
			}
		}
		/// <summary>
		/// Keeps the main form's ActiveChart pointing at the focused chart; deactivation clears it
		/// to null.
		/// </summary>
		private void Chart_Activated(object sender, EventArgs e)
		{
			frmMain.ActiveChart = this;
		}
		private void Chart_Deactivate(object sender, EventArgs e)
		{
			frmMain.ActiveChart = null;
		}

		/// <summary>
		/// Sets field 9 of the stored record to 0.0 before returning it. The change applies to
		/// recOrder itself, so later callers see the reset value too. Returns null for index
		/// charts.
		/// </summary>
		public CiRecord getOrderDetails()
		{
			if(recOrder != null && recOrder.GetFieldByFid(9)!=null)
				recOrder.GetFieldByFid(9).p_Data = 0.0;
			return recOrder;
		}
		/// <summary>
		/// Passing null marks the chart as having no order record, which is how index symbols are
		/// handled.
		/// </summary>
		public void setOrderdetails(CiRecord ric)
		{
			recOrder = ric;
		}
		/// <summary>
		/// Requires MdiTrading.m_ActiveWorkSpc to be non-null.
		/// </summary>
		public void SetActiveWatch()
        {
            MdiTrading.m_ActiveWorkSpc.m_frmNewSymbolChart = this;
        }

		/// <summary>
		/// Runs before FormClosed, which performs the same removal.
		/// </summary>
		private void Chart_FormClosing(object sender, FormClosingEventArgs e)
		{
			MdiTrading.m_ActiveWorkSpc.ChartList.Remove(this);
		}
	}

	/// <summary>
	/// Futures symbols stored under their expiry key in a sorted list; Expires always reports true
	/// for this kind of venue item.
	/// </summary>
	public class VenueListFuture : VenueListItem
	{
		private string[] expiryList;
		/// <summary>
		/// SortedList keeps keys ordered, so ExpiryList returns expiries in key order.
		/// </summary>
		private SortedList<string, AutoSearchSymbol> ht = new SortedList<string, AutoSearchSymbol>();
        /// <summary>
        /// SortedList.Add throws ArgumentException for a duplicate expiry and ArgumentNullException
        /// for a null one.
        /// </summary>
        public override void Add(string expiry, AutoSearchSymbol sym)
		{
			ht.Add(expiry, sym);
		}
        public override bool Expires()
		{
			return true;
		}
        /// <summary>
        /// The array is built on the first call from each stored symbol's Expirydate and returned
        /// unchanged after that, so symbols added later are not listed.
        /// </summary>
        public override string[] ExpiryList()
		{
			if (expiryList != null)
			{
				return expiryList;
			}
			int n = ht.Count;
			expiryList = new string[n];
			for (int i = 0; i < n; i++)
			{
				expiryList[i] = ht.Values[i].Expirydate ;
			}
			return expiryList;
		}
        /// <summary>
        /// The expiry is first converted with ConvertExpiryDate into the key format used by Add; a
        /// missing key throws KeyNotFoundException.
        /// </summary>
        public override AutoSearchSymbol GetSymbol(string expiry)
		{
			string dt = AutoSearchSymbol.ConvertExpiryDate(expiry);
			return ht[dt];
		}
	}
	
}
