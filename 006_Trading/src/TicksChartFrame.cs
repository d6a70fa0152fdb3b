/*
 * Keeps one shared window that shows tick data for a chosen symbol as a price chart next to a
 * trades table, with a toolbar for picking another symbol or exporting the data. A caller passes a
 * selected record to setData, which works out venue, category and token, builds a
 * FlipTickChartSymbol and hands it through Show to SetSymbol. SetSymbol shows and raises the
 * window, then asks TicksData to load the symbol. When TicksData raises DataReady, the table and
 * chart are refreshed from it. A close by the user only stops the data and hides the window, so
 * the static instance stays reusable.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ChartsData;
using TickCharts;

namespace Trading
{
	public class TicksChartFrame : Form, ChartsData.IChangeSymbol
	{

		ToolStrip ts = new ToolStrip();
		ToolStripDropDownButton symbol = new ToolStripDropDownButton();
		ToolStripButton button= new ToolStripButton();

		TickCharts.TicksData data = new TickCharts.TicksData();
		TickCharts.TradesTable trades = new TickCharts.TradesTable();
		TickCharts.Chart chart = new TickCharts.Chart();
		MdiTrading frm;
		/// <summary>
		/// This is the instance the static Show uses. It survives user closes because FormClosing
		/// hides it instead of letting it close.
		/// </summary>
		public static TicksChartFrame frame = new TicksChartFrame();
		/// <summary>
		/// Stays null until SetSymbol runs, yet symbol_Click and data_DataReady both dereference
		/// it.
		/// </summary>
		ChartsData.ChartSymbol sym;

		public TicksChartFrame()
		{
			// WinForms docks the last added control first, so adding the fill chart, then the
			// right-docked trades panel, then the toolbar makes the toolbar span the full top and
			// leaves the chart the remaining space.
			setup();
			addChart();
			layoutTrades();

			addToolStrip();
		}

		public void setMdiParent(MdiTrading p_frm)
		{
			this.frm = p_frm;
			this.MdiParent = p_frm;
			this.Icon = p_frm.Icon;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
		}

		private void addToolStrip()
		{
			ts.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			ts.Dock = System.Windows.Forms.DockStyle.Top;
			this.Controls.Add(ts);

			symbol.Text = "Symbol";
			ts.Items.Add(symbol);

			button.Text = "Export";
			ts.Items.Add(button);

			this.button.Click += new System.EventHandler(this.button_Click);
			this.symbol.Click += new System.EventHandler(this.symbol_Click);
		}

		private void button_Click(object sender, EventArgs e)
		{
			SaveFileDialog sf = new SaveFileDialog();
			// Whichever filter is chosen, SaveData writes the same text format through
			// WriteToText.
			sf.Filter = "Excel Documents (*.txt)|*.txt|(*.xls)|*.xls|(*.csv)|*.csv";
			if (sf.ShowDialog() ==  System.Windows.Forms.DialogResult.OK)
			{
				this.SaveData(sf.FileName);
				MessageBox.Show("Data Saved Successfully");
			}
		}

		private void symbol_Click(object sender, EventArgs e)
		{
			sym.ChangeSymbol(this);
		}

		private void addChart()
		{
			CaptionPanel panel = new CaptionPanel();
			panel.Caption = "Chart";
			panel.Dock = DockStyle.Fill;
			panel.Controls.Add(chart);
			this.Controls.Add(panel);
		}

		private void layoutTrades()
		{
			Panel p = new Panel();
			p.Dock = DockStyle.Right;
			// Sized two pixels wider than the table, so the right-docked column fits it exactly.
			p.Width = trades.TableWidth()+2;
			this.Controls.Add(p);

			addTradesView(p);
		}

		private void addTradesView(Panel p)
		{
			CaptionPanel panel = new CaptionPanel();
			panel.Dock = DockStyle.Fill;
			panel.Caption = "Trades";
			panel.Controls.Add(trades);
			// The table and the chart series read from the same TicksData instance.
			trades.SetData(data);
			p.Controls.Add(panel);
		}

		private void setup()
		{
			this.Width = 600;
			this.Height = 300;
			this.Text = "Ticks";
			this.KeyPreview = true;
			this.ShowInTaskbar = false;

			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TicksChartFrame_FormClosing);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TicksChartFrame_KeyDown);

			this.data.DataReady += new DataHandler(data_DataReady);
		}

		private void TicksChartFrame_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Escape)
			{
				this.Close();
			}
		}

		private void data_DataReady()
		{
			// Runs only after SetSymbol has passed a symbol to the data, so sym is set by then.
			this.trades.PriceScale = sym.GetPriceScale();
			this.trades.UpdateAll();
			this.chart.SetSeries(this.data.mkSeries("Price"));
		}

		private void TicksChartFrame_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Data stops on every close, but only a user close is cancelled and turned into a
			// hide. Other close reasons let the form close.
			this.data.Stop();
			if (e.CloseReason == System.Windows.Forms.CloseReason.UserClosing)
			{
				e.Cancel = true;
				this.Hide();
			}
		}

		public void SetSymbol(ChartSymbol sym)
		{
			this.sym = sym;
			symbol.Text = sym.DisplayName();
			if (this.Visible == false)
			{
				this.Show();
			}
			// Mono maps a hidden MDI child shown again at its old stacking place, and BringToFront does nothing
			// for the child already first among its siblings: sent back first, it is raised.
			SendToBack();
			BringToFront();
			// Loading starts after the window is visible, and the resulting DataReady fills the
			// table and chart.
			this.data.SetSymbol(sym);
		}

		public void SaveData(string filename)
		{
			data.WriteToText(filename);
		}

		public Form Frame
		{
			get
			{
				return this;
			}
		}

		public static void Show(ChartSymbol sym)
		{
			frame.SetSymbol(sym);
		}

		#region IChangeSymbol Members

		Form ChartsData.IChangeSymbol.Frame
		{
			get 
			{ 
				return this; 
			}
		}

		#endregion

		/// <summary>
		/// True only when the exchange has an entry in IndexHelpDictionary and that entry lists the
		/// name.
		/// </summary>
		bool symbolIsIndex(string Exchange,string Name)
		{
			if (!ExchangeHelper.IndexHelpDictionary.ContainsKey(Exchange))
			{
				return false;
			}
			return ExchangeHelper.IndexHelpDictionary[Exchange].IndexAndSubject.ContainsKey(Name);
		}

		internal void setData(SelectedSymbol rec)
		{
			// A null record, or an exchange missing from CurrentExchanges, leaves the window
			// unchanged.
			if (rec != null)
			{
				string Id;
				string Venue;
				string Cat;
				string ScripCode;

				ExchangeHelper exgh = null;
				string exgm = rec.strExchange;
				if (MdiTrading.CurrentExchanges.ContainsKey( exgm))
				{
					exgh = MdiTrading.CurrentExchanges[exgm];
				}
				else
				{
					return;
				}

				if (symbolIsIndex(rec.strExchange,rec.strSymbol))
				{
					Id = getIndexCode(rec.strExchange,rec.strSymbol);
					// Only the text after the last dot is kept (the token, as the chart reads it), for
					// example "NSE.0.123" becomes "123"; a code with no dot is used as is.
					int i = Id.LastIndexOf('.');

					if (i >= 0)
					{
						Id = Id.Substring(i + 1);
					}

					Venue = exgh.SetGetExgPrefix;
					// Drops the prefix's last character. The rest must parse as an integer for
					// Convert.ToInt32 below, or a FormatException is thrown.
					Venue = Venue.Substring(0, Venue.Length - 1);
					ScripCode = Id;
					// Category 3 marks an index and 1 any other scrip, and both feed the EOD
					// signature.
					Cat = "3";
				}
				else
				{
					Id = exgh.GetScripCode(rec);
					ScripCode = Id;
					Venue = exgh.SetGetExgPrefix;
					Venue = Venue.Substring(0, Venue.Length - 1);
					Cat = "1";
				}

				// Empty fields in the record leave doubled spaces in the display name.
				string m = rec.strOptType + " " + rec.strStrike + " " + rec.strExpDate + " " +
						   rec.strInstType + " " + rec.strSymbol + " " + rec.strSeries + " - " + rec.strExchange;
				string term = m;


				FlipTickChartSymbol frs = new FlipTickChartSymbol(frm);
				frs.Venue = Convert.ToInt32(Venue);
				frs.Category = Convert.ToInt32(Cat);
				frs.Token = Convert.ToInt32(Id);
				frs.ScripCode = Id;
				frs.Name = term;

				// Futures on venues 4, 5 or 6 key by scrip code; e.g. venue 4, category 1, code
				// 500 gives "F,4.1.500". Other venues use the symbol name, and non-futures give
				// "D,1.500" with no venue.
				if (rec.strInstType.StartsWith("FUT"))
				{
					if (Venue == "4" || Venue == "6" || Venue == "5")
					{
						frs.EODSignature = "F," + Venue + "." + Cat + "." + ScripCode;
					}
					else
					{
						frs.EODSignature = "F," + Venue + "." + Cat + "." + rec.strSymbol;
					}
				}
				else
				{
					frs.EODSignature = "D," + Cat + "." + ScripCode;
				}

				Show(frs);
			}
		}

		private string getIndexCode(string Exchange, string Name)
		{
			// Throws when the key is missing, which is why setData calls it only after
			// symbolIsIndex returns true.
			return ExchangeHelper.IndexHelpDictionary[Exchange].IndexAndSubject[Name];
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			//
			// TicksChartFrame
			//
			this.ClientSize = new System.Drawing.Size(284, 262);
			this.Name = "TicksChartFrame";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ResumeLayout(false);

		}
	}
}
