/*
 * Keeps a grid of live index and security quotes in a form, with one row per market-data record.
 * Records are held in m_arDispRecs under keys 1..n, and each record's updater sits at position
 * key-1 of m_arUpdate. Every grid row also carries its key in the hidden "Key" column, which ties
 * a row back to its record after a sort or a deletion. Feed updates arrive through UpdateWatch on
 * any thread and are posted to DoUpdate on the UI thread. DoUpdate finds the current row through
 * rowMapInitial, writes the changed fields and starts a timer whose tick clears the change images.
 * Adding, deleting and sorting must keep keys, p_RowIndex and rowMapInitial in step.
 */
namespace Trading
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Text;
	using System.Windows.Forms;
	using C1.Win.C1FlexGrid;
	using C1.Win.C1FlexGrid.Classic;
	using FEAPI;
	using Logging;
	using System.Timers;

	/// <summary>
	/// Summary description for Index.
	/// </summary>
	public class Index : MagicForm
	{
		#region "Global Dec"
		/// <summary>
		/// Index_MouseDown, fgcIndex_MouseDown and tstripIndex_MouseDown send these two values
		/// through SendMessage right after ReleaseCapture. Windows then treats a left press on the
		/// form, grid or tool strip as a press on the title bar, so the window can be dragged by
		/// its body.
		/// </summary>
		public const int WM_NCLBUTTONDOWN = 0xA1;
		public const int HT_CAPTION = 0x2;
		/// <summary>
		/// Keeps the Details of Index
		/// </summary>
		CiRecord m_CiDispRecs = null;

		/// <summary>
		/// Dictionary holds column key and recored of the particular index.
		/// </summary>
		public Dictionary<int, CiRecord> m_arDispRecs;
		/// <summary>
		/// Lets UpdateWatch hand a record to DoUpdate through BeginInvoke, so grid cells are only
		/// written on the UI thread.
		/// </summary>
		private delegate void DoUpdateDelegate(CiRecord a_rec);

		/// <summary>
		/// Filled from saved settings by LoadIndex in the constructor, and only when the form is
		/// not built for a workspace. SetIndexPopupRec rebuilds rows from it only while the grid
		/// has no records.
		/// </summary>
		public Dictionary<int, CiRecord> savedm_arDispRecs;
		/// <summary>
		/// LIST OF RECORD UPDATERS
		/// </summary>
		private List<RecordUpdater> m_arUpdate;

		/// <summary>
		/// Record updater
		/// </summary>
		private RecordUpdater m_RecUpdater;

		/// <summary>
		/// This dictionary stores saved symbols.
		/// </summary>
		public Dictionary<int, CiRecord> m_lstSavedCiRecords;

		/// <summary>
		/// Stores exchange name
		/// </summary>
		private Dictionary<string, string> IndexNames= new Dictionary<string, string>();

		/// <summary>
		/// Current Exchange
		/// </summary>
		private string CurrentExc = "";

		/// <summary>
		/// Carries a record key from OnTimer, which runs on a timer thread, to OnTickTimer on the
		/// UI thread.
		/// </summary>
		private delegate void TimerDelegate(int nIDEvent);

		/// <summary>
		/// Separate window
		/// </summary>
		private bool SeperateWindow = false;

		/// <summary>
		/// It is poup window
		/// </summary>
		public bool b_IsPopup = false;

		/// <summary>
		/// Handle column heading
		/// </summary>
		public bool b_ShowHead = true;

		/// <summary>
		/// Handle title
		/// </summary>
		public bool b_ShowTitle = true;

		/// <summary>
		/// Check workspace object
		/// </summary>
		private Workspace pWrkSpc = null;

		/// <summary>
		/// Timer instance
		/// </summary>
		CTimer m_Timer;

		/// <summary>
		/// Creates the context expander
		/// </summary>
		private ContextMenuStrip contextExgIndex;
		private ToolStripMenuItem tsHideFixedCol;
		private ToolStripMenuItem tsHideHead;
		private ToolStripSeparator tsseperater;
		private ToolStripMenuItem tsOnTop;
		private ToolStripMenuItem tsClose;
		/// <summary>
		/// Maps each grid column name to its width, and a designer width of -1 is stored as 90. The
		/// field chooser receives it by ref.
		/// </summary>
		private Dictionary<string, int> m_WidthDict = new Dictionary<string, int>();
		/// <summary>
		/// Created in the constructor and replaced by new instances in tsSaveColumns_Click and
		/// tsFieldChooser_Click. SetFormDesign and tsSaveIndex_Click use whichever instance is
		/// current at that moment.
		/// </summary>
		private SaveAndRestore3 saveandrestre;
		private SaveAndRestore2 saveandrestre2;
		/// <summary>
		/// Filled by LoadCols in SetFormDesign with column names and visible flags, in the order
		/// the columns are to appear.
		/// </summary>
		private Dictionary<string, bool> colDetails;
		private ToolStripMenuItem tsColorAndFond;
		private ToolStripMenuItem tsFieldChooser;
		private ToolStripSeparator tsseperater1;
		private ToolStripMenuItem tsSaveColumns;
		/// <summary>
		/// Created only when MdiTrading.TestSegment is not "FO", which is why
		/// contextExgIndex_Opening checks it for null before every use.
		/// </summary>
		private ToolStripMenuItem tsCreateIndexWorkspace;
		private ToolStripMenuItem tsSaveIndex;
		public ToolStripStatusLabel StatusLabel;
		/// <summary>
		/// Holds only the updaters made by LUTSubscribe, which are kept apart from the row updaters
		/// in m_arUpdate. StopSubscribe unsubscribes this list, and it stays null until
		/// LUTSubscribe runs.
		/// </summary>
		private List<RecordUpdater> m_RecUpdateList;
		private ApplyThemes frmApplyThemes;
		[System.Runtime.InteropServices.DllImport("user32.dll")]
		public static extern bool ReleaseCapture();
		private MdiTrading frmMdi;
		public bool b_FormShow = true;
		/// <summary>
		/// The AddInstruments dialog fills this list by ref with symbols to add. a_DeletedSymWatch
		/// receives the keys of records to remove in the same way.
		/// </summary>
		public List<SelectedSymbol> a_AddSymWatch;
		public List<int> a_DeletedSymWatch;
		/// <summary>
		/// True when the form is built for a workspace. In that case there is no Securities menu
		/// item, no saved rows are loaded, and the form cannot be dragged by its body.
		/// </summary>
		private bool fromws;
		[System.Runtime.InteropServices.DllImport("user32.dll")]
		public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
		#endregion

		#region "Index Constructor"
		/// <summary>
		/// constructor
		/// </summary>
		public Index(MdiTrading frm, bool fromworkfromwsspace)
		{
			// Stored first because setIndexContextMenu and the menu wiring below both read it
			// during construction.
			fromws = fromworkfromwsspace;
			InitializeComponent();
			this.Icon = MdiTrading.Appl_Ion;
			this.fgcIndex.SelectionMode = SelModeSettings.ByRow;
			this.fgcIndex.AllowSelection = true;
			this.fgcIndex.AllowBigSelection = false;
			// The three dictionaries must exist before LoadIndex at the end of the constructor
			// fills savedm_arDispRecs, and before any subscription adds rows.
			this.m_arDispRecs = new Dictionary<int, CiRecord>();
			this.savedm_arDispRecs = new Dictionary<int, CiRecord>();
			this.m_lstSavedCiRecords = new Dictionary<int, CiRecord>();

			this.frmMdi = frm;
			this.Icon = this.frmMdi.Icon;
			//turning off the top most property
			this.TopMost = false;
			// Hides every column except the seven named here. ShowAllColumns and SetFormDesign can
			// later change which columns are shown.
			foreach (Column col in this.fgcIndex.ColumnCollection)
			{
				if (!col.Name.Equals("40") && !col.Name.Equals("10") && !col.Name.Equals("11") && !col.Name.Equals("83") && !col.Name.Equals("84") && !col.Name.Equals("85") && !col.Name.Equals("12"))
				{
					int indexval = col.Index;
					this.fgcIndex.set_ColHidden(indexval, true);
				}
			}
			this.SeperateWindow = false;
			this.b_IsPopup = false;
			this.m_arUpdate = new List<RecordUpdater>();

			// Builds one submenu per exchange, each listing that exchange's indices, before the
			// optional Securities item is appended.
			this.contextExgIndex = new ContextMenuStrip();
			this.setIndexContextMenu();

			// The context menu is attached to the grid only in this branch, so a form built for a
			// workspace gets no grid menu from the constructor.
			if (!fromws)
			{
				ToolStripMenuItem toolStripMenuItemSec = new ToolStripMenuItem();
				toolStripMenuItemSec.Name = "Securities";
				toolStripMenuItemSec.Text = "Securities";
				toolStripMenuItemSec.Click += new System.EventHandler(this.tsSecurities_Click);
				this.contextExgIndex.Items.Add(toolStripMenuItemSec);
				this.fgcIndex.ContextMenuStrip = this.contextExgIndex;
			}
			// Each time the menu opens, the handler sets the text and visibility of the
			// create-workspace item from the selected row.
			this.contextExgIndex.Opening += new System.ComponentModel.CancelEventHandler(this.contextExgIndex_Opening);
			saveandrestre = new SaveAndRestore3();
			// Records every column's width by name. A column with width -1 gets 90, so the field
			// chooser always has a concrete width to restore.
			foreach (Column col in this.fgcIndex.ColumnCollection)
			{
				if (col.Width == -1)
				{
					m_WidthDict.Add(col.Name, 90);
				}
				else
				{
					m_WidthDict.Add(col.Name, col.Width);
				}
			}
			a_AddSymWatch = new List<SelectedSymbol>();
			a_DeletedSymWatch = new List<int>();
			if (!fromws)
			{
				// Passes this form and the saved-records dictionary by ref; SetIndexPopupRec
				// rebuilds rows from that dictionary later.
				saveandrestre.LoadIndex(this, ref savedm_arDispRecs);
			}
		}

		private void tsSecurities_Click(object sender, EventArgs e)
		{
			// The Securities menu item opens the instrument dialog for this form.
			this.AddInstruments();
		}

		#endregion

		#region "Methods"
		/// <summary>
		/// Adds one security as a new row. If its exchange is not in MdiTrading.CurrentExchanges,
		/// only a blank-row request adds anything, and the method returns before the subscribe call
		/// at the end. A symbol whose RIC is already shown only has its existing row selected.
		/// Otherwise the record gets key and row count+1, an updater at position key-1 of
		/// m_arUpdate, and a subscription through MdsRequests.
		/// </summary>
		public void AddSymbolsToWatch(SelectedSymbol a_symbol)
		{
			string ricNm = "";
			MdiTrading.changed = true;
			System.Drawing.Image s = Trading.Properties.Resources.sound;
			ExchangeHelper exchange = null;
			SubscriptionRequest subscriptionRequest = new SubscriptionRequest(SubscriptionReqType.Subscribe);
			string strScripcode = "";

			// The exchange name is trimmed and upper-cased before lookup, so " nse " is looked up
			// as "NSE".
			string strExchange = a_symbol.strExchange.Trim().ToUpper();
			if (MdiTrading.CurrentExchanges.ContainsKey(strExchange))
			{
				exchange = MdiTrading.CurrentExchanges[strExchange];
			}
			else if (MdiTrading.CurrentExchanges.ContainsKey(strExchange))
			{
				exchange = MdiTrading.CurrentExchanges[strExchange];
			}
			else
			{
				// A blank row gets no exchange, no updater subjects and no subscription. It still
				// takes a key and an updater slot so that the key-1 position rule of m_arUpdate
				// holds for later rows.
				if (a_symbol.IsBlankRow)
				{
					CiRecord riRecord = new CiRecord("");
					riRecord.p_AddBlankRow = true;
					// The key is the count plus one. With three records already present, the blank
					// row gets key 4, row 4 and updater position 3.
					this.m_arDispRecs.Add(this.m_arDispRecs.Count + 1, riRecord);
					riRecord.p_Key = this.m_arDispRecs.Count;
					int ir = this.m_arDispRecs.Count;
					riRecord.p_RowIndex = ir;
					// AddItem with a row argument inserts at that position. Because the new key
					// equals the data-row count, that position is just after the last row.
					this.fgcIndex.AddItem("", ir);
					this.fgcIndex.set_TextMatrix(ir, this.fgcIndex.ColumnCollection.IndexOf("Key"), riRecord.p_Key.ToString());
					RecordUpdater blankUpdater = new RecordUpdater();
					blankUpdater.SetDisplayRecord(ref riRecord);
					this.m_arUpdate.Add(blankUpdater);
				}
				return;
			}
			CiRecord c = new CiRecord(a_symbol.strSymbol);
			c.p_Exchange = strExchange;
			c.p_instType = a_symbol.strInstType;
			c.p_expDate = a_symbol.strExpDate;
			c.p_strikePrice = a_symbol.strStrike;
			c.p_optType = a_symbol.strOptType;
			c.p_strSeries = a_symbol.strSeries;
			strScripcode = exchange.GetScripCode(a_symbol);
			// A record whose scrip code is still empty after GetRIC is dropped here, with no row
			// and no subscription.
			exchange.GetRIC(ref c, "FD");
			if (c.p_strScripcode.Equals(""))
			{
				return;
			}
			ricNm = c.p_RIC;
			bool bScripExist = false;

			// Duplicates are detected by RIC across every shown record. A match only moves the
			// grid selection to the existing row.
			foreach (int key in m_arDispRecs.Keys)
			{
				CiRecord newRec = m_arDispRecs[key];
				if (newRec.p_RIC == ricNm)
				{
					bScripExist = true;
					fgcIndex.Select(newRec.p_RowIndex, 0);
					break;
				}
			}

			if (!bScripExist)
			{

				bool showComment = false;
				showComment = ExchangeHelper.ShowComment(c.p_Exchange, strScripcode);
				c.p_SetComments = showComment;
				// The key, the row index and the new grid row all equal the new count. For
				// example, a fifth record gets key 5 and is written to grid row 5, under the
				// header row 0.
				m_arDispRecs.Add(m_arDispRecs.Count + 1, c);
				c.p_Key = m_arDispRecs.Count;
				int i = m_arDispRecs.Count;
				c.p_RowIndex = i;

				// The field list is loaded before the display format is set, and the format is set
				// before GetArrayList is read.
				c.LoadFIDs(MdiTrading.WatchFid);
				string actualName = c.p_strName;
				Symbol mktsymbol = exchange.GetSymbol(actualName);
				// The count worked out from the symbol's DecimalLocator text is stored in
				// setVenueDisplayFormat before SetFieldDisplayFormat is called.
				int counter = 0;
				string mulFact = mktsymbol.DecimalLocator.ToString();
				for (int l = 0; l < mulFact.Length - 1; l++)
				{
					if (mulFact[1].ToString() == "0")
					{
						counter++;
					}
				}
				c.setVenueDisplayFormat = counter;
				c.SetFieldDisplayFormat();
				string sct = CommonModule.GetScripType(exchange.GetScripType(c.p_strScripcode));
				c.GetArrayList();

				// Appends a row at the end, which is row i because the grid holds exactly one row
				// per record below the header.
				fgcIndex.AddItem("");
				fgcIndex.set_TextMatrix(i, fgcIndex.ColumnCollection.IndexOf("40"), c.p_strName);
				fgcIndex.set_TextMatrix(i, fgcIndex.ColumnCollection.IndexOf("Series"), c.p_strSeries);
				fgcIndex.set_TextMatrix(i, fgcIndex.ColumnCollection.IndexOf("Key"), c.p_Key.ToString());
				fgcIndex.set_TextMatrix(i, fgcIndex.ColumnCollection.IndexOf("Exchange"), c.p_Exchange.ToString());
				fgcIndex.set_TextMatrix(i, fgcIndex.ColumnCollection.IndexOf("instType"), c.p_instType);
				// An empty expiry date is written as null rather than as an empty string.
				if (c.p_expDate == "")
				{
					fgcIndex.set_TextMatrix(i, fgcIndex.ColumnCollection.IndexOf("expDate"), null);
				}
				else
				{
					fgcIndex.set_TextMatrix(i, fgcIndex.ColumnCollection.IndexOf("expDate"), c.p_expDate);
				}
				if (!string.IsNullOrEmpty(c.p_strikePrice))
				{
					fgcIndex.set_TextMatrix(i, fgcIndex.ColumnCollection.IndexOf("strike"), System.Convert.ToDouble(c.p_strikePrice).ToString("0.00"));
				}
				fgcIndex.set_TextMatrix(i, fgcIndex.ColumnCollection.IndexOf("optType"), c.p_optType);
				// Rows added here get "1" in the Security column. Index rows added by
				// Subscribe(string, string) get "0" there.
				fgcIndex.set_TextMatrix(i, fgcIndex.ColumnCollection.IndexOf("Security"), "1");
				c.is_security = true;
				c.SetDisplayForm(this);
				RecordUpdater updater = new RecordUpdater();
				// Both subjects are the RIC. The deletion path in the list overload puts an
				// updater into the unsubscribe request only when its RemoveSubject is not empty.
				updater.ListenSubject = c.p_RIC;
				updater.RemoveSubject = c.p_RIC;
				updater.SetDisplayRecord(ref c);
				this.m_arUpdate.Add(updater);
				subscriptionRequest.Add((IRecordUpdateClient)updater);
				// A new row starts with an identity entry in rowMapInitial, so DoUpdate writes to
				// the row the record was given until a sort changes the mapping.
				rowMapInitial[i] = i;
			}
			// A single subscribe request is sent at the end. When the symbol was a duplicate, no
			// updater has been added to it.
			MdsRequests.Subscribe(subscriptionRequest);
		}

		/// <summary>
		/// Applies the AddInstruments dialog result. It first removes the records whose keys are in
		/// a_deletedSymbol, then adds each symbol in List_arSymbols. New keys therefore continue
		/// from the compacted count: after removing 2 of 5 records, the first addition gets key 4.
		/// </summary>
		public override void AddSymbolsToWatch(List<SelectedSymbol> List_arSymbols, List<int> a_deletedSymbol)
		{
			string ricNm = "";
			MdiTrading.changed = true;
			System.Drawing.Image s = Trading.Properties.Resources.sound;
			CiRecord newRecord = default(CiRecord);
            ExchangeHelper exchange = null;
			// Keys are handled from highest to lowest, so [2, 5, 3] becomes [5, 3, 2]. The
			// renumbering below only shifts keys above the one just removed, so keys still waiting
			// in the list keep pointing at the right records.
			a_deletedSymbol.Sort();
			a_deletedSymbol.Reverse();
			// When the delete list is as long as the record dictionary, everything is treated as
			// removed. Alerts for those scrip codes are dropped, both updater lists are
			// unsubscribed, both collections are cleared, and the grid is cut back to its header
			// row.
			if (m_arDispRecs.Count == a_deletedSymbol.Count)
			{
                foreach (int rowKey in a_deletedSymbol)
                {
                    if (MdiTrading.DicAlert.ContainsKey(m_arDispRecs[rowKey].p_strScripcode))
                    { 
                        MdiTrading.DicAlert.Remove(m_arDispRecs[rowKey].p_strScripcode);
                    }
                } 
                StopSubscribe();
				UnSubscribeRows();
				m_arDispRecs.Clear();
				m_arUpdate.Clear();
				this.fgcIndex.Rows = 1;
			}
			else
			{
				// The first pass collects one unsubscribe request for every deleted row whose
				// updater has a RemoveSubject. Blank rows have none, so they are left out.
				SubscriptionRequest subscriptionRequestRemove = new SubscriptionRequest(SubscriptionReqType.Unsubscribe);
				foreach (int rowKey in a_deletedSymbol)
				{
					RecordUpdater recordUpdaterToRemove = m_arUpdate[rowKey - 1];
					newRecord = m_arDispRecs[rowKey];
					RecordUpdater updater = m_arUpdate[newRecord.p_Key - 1];
					if (!string.IsNullOrEmpty(updater.RemoveSubject))
					{
						subscriptionRequestRemove.Add((FEAPI.IRecordUpdateClient)m_arUpdate[newRecord.p_Key - 1]);
					}
				}
				// The unsubscribe request goes out through the same Subscribe call as new
				// subscriptions. The request type set in its constructor is what makes it an
				// unsubscribe.
				MdsRequests.Subscribe(subscriptionRequestRemove);
				foreach (int rowKey in a_deletedSymbol)
				{
					RecordUpdater recordUpdaterToRemove = m_arUpdate[rowKey - 1];
					// Row indexes are read back from the Key column first, since a sort may have
					// moved rows.
					SetRowIdx();
					if (fgcIndex.Rows > 0)
					{
						// Removes the grid row at the record's row index, which the SetRowIdx call
						// just above made current.
						fgcIndex.RemoveItem(m_arDispRecs[rowKey].p_RowIndex);
					}
					// After the record and its updater are removed, every later updater moves down
					// one position in m_arUpdate. The key renumbering below brings the keys into
					// line with the new positions.
					m_arDispRecs[rowKey].ResetContent();
					m_arDispRecs[rowKey] = null;
					m_arDispRecs.Remove(rowKey);
					m_arUpdate[rowKey - 1] = null;
					m_arUpdate.RemoveAt(rowKey - 1);
					// Called again so that every remaining record's p_RowIndex matches its row
					// after the removal, before Key cells are rewritten through p_RowIndex.
					SetRowIdx();
					// Moves every key above the removed one down by one. With keys 1 to 5 and key
					// 3 removed, the count is 4 and the loop runs for i = 4 and 5. Record 4
					// becomes key 3 and record 5 becomes key 4, and their Key cells are rewritten.
					for (int i = rowKey + 1; i <= m_arDispRecs.Count + 1; i++)
					{
						CiRecord record = m_arDispRecs[i];
						int newKey = record.p_Key - 1;
						m_arDispRecs.Remove(i);
						m_arDispRecs.Add(newKey, record);
						record.p_Key = newKey;
						fgcIndex.set_TextMatrix(record.p_RowIndex, fgcIndex.ColumnCollection.IndexOf("Key"), record.p_Key.ToString());
					}
				}
			}
			// All additions share one subscribe request, sent after the loop.
			SubscriptionRequest subscriptionRequest = new SubscriptionRequest(SubscriptionReqType.Subscribe);
			// Follows the same steps as the single-symbol overload. The difference is that an
			// unknown exchange or an empty scrip code skips only this symbol and moves on to the
			// next.
			foreach (SelectedSymbol a_symbol in List_arSymbols)
			{
				string strScripcode = "";
				string strExchange = a_symbol.strExchange.Trim().ToUpper();
				if (MdiTrading.CurrentExchanges.ContainsKey(strExchange))
				{
					exchange = MdiTrading.CurrentExchanges[strExchange];
				}
				else
				{
					if (a_symbol.IsBlankRow)
					{
						CiRecord riRecord = new CiRecord("");
						riRecord.p_AddBlankRow = true;
						this.m_arDispRecs.Add(this.m_arDispRecs.Count + 1, riRecord);
						riRecord.p_Key = this.m_arDispRecs.Count;
						int ir = this.m_arDispRecs.Count;
						riRecord.p_RowIndex = ir;
						this.fgcIndex.AddItem("", ir);
						this.fgcIndex.set_TextMatrix(ir, this.fgcIndex.ColumnCollection.IndexOf("Key"), riRecord.p_Key.ToString());
						RecordUpdater blankUpdater = new RecordUpdater();
						blankUpdater.SetDisplayRecord(ref riRecord);
						this.m_arUpdate.Add(blankUpdater);
					}

					continue;
				}

				CiRecord c = new CiRecord(a_symbol.strSymbol);
				c.p_Exchange = strExchange;
				c.p_instType = a_symbol.strInstType;
				c.p_expDate = a_symbol.strExpDate;
				c.p_strikePrice = a_symbol.strStrike;
				c.p_optType = a_symbol.strOptType;
				c.p_strSeries = a_symbol.strSeries;
				strScripcode = exchange.GetScripCode(a_symbol);
				exchange.GetRIC(ref c, "FD");
				if (c.p_strScripcode.Equals(""))
				{
					continue;
				}

				ricNm = c.p_RIC;

				bool bScripExist = false;

				foreach (int key in m_arDispRecs.Keys)
				{
					CiRecord newRec = m_arDispRecs[key];
					if (newRec.p_RIC == ricNm)
					{
						bScripExist = true;
						fgcIndex.Select(newRec.p_RowIndex, 0);
						break;
					}
				}

				if (!bScripExist)
				{

					bool showComment = false;
					showComment = ExchangeHelper.ShowComment(c.p_Exchange, strScripcode);
					c.p_SetComments = showComment;
					m_arDispRecs.Add(m_arDispRecs.Count + 1, c);
					c.p_Key = m_arDispRecs.Count;
					int i = m_arDispRecs.Count;
					c.p_RowIndex = i;

					c.LoadFIDs(MdiTrading.WatchFid);
					string actualName = c.p_strName;
					Symbol mktsymbol = exchange.GetSymbol(actualName);
					int counter = 0;
					string mulFact = mktsymbol.DecimalLocator.ToString();
					for (int l = 0; l < mulFact.Length - 1; l++)
					{
						if (mulFact[1].ToString() == "0")
						{
							counter++;
						}
					}
					c.setVenueDisplayFormat = counter;
					c.SetFieldDisplayFormat();
					string sct = CommonModule.GetScripType(exchange.GetScripType(c.p_strScripcode));
					c.GetArrayList();

					fgcIndex.AddItem("");
					fgcIndex.set_TextMatrix(i, fgcIndex.ColumnCollection.IndexOf("40"), c.p_strName);
					fgcIndex.set_TextMatrix(i, fgcIndex.ColumnCollection.IndexOf("Series"), c.p_strSeries);
					fgcIndex.set_TextMatrix(i, fgcIndex.ColumnCollection.IndexOf("Key"), c.p_Key.ToString());
					fgcIndex.set_TextMatrix(i, fgcIndex.ColumnCollection.IndexOf("Exchange"), c.p_Exchange.ToString());
					fgcIndex.set_TextMatrix(i, fgcIndex.ColumnCollection.IndexOf("instType"), c.p_instType);
					if (c.p_expDate == "")
					{
						fgcIndex.set_TextMatrix(i, fgcIndex.ColumnCollection.IndexOf("expDate"), null);
					}
					else
					{
						fgcIndex.set_TextMatrix(i, fgcIndex.ColumnCollection.IndexOf("expDate"), c.p_expDate);
					}
					if (!string.IsNullOrEmpty(c.p_strikePrice))
					{
						fgcIndex.set_TextMatrix(i, fgcIndex.ColumnCollection.IndexOf("strike"), System.Convert.ToDouble(c.p_strikePrice).ToString("0.00"));
					}
					fgcIndex.set_TextMatrix(i, fgcIndex.ColumnCollection.IndexOf("optType"), c.p_optType);
					fgcIndex.set_TextMatrix(i, fgcIndex.ColumnCollection.IndexOf("Security"), "1");
					c.is_security = true;
					c.SetDisplayForm(this);
					RecordUpdater updater = new RecordUpdater();
					updater.ListenSubject = c.p_RIC;
					updater.RemoveSubject = c.p_RIC;
					updater.SetDisplayRecord(ref c);
					this.m_arUpdate.Add(updater);
					subscriptionRequest.Add((IRecordUpdateClient)updater);
					rowMapInitial[i] = i;
				}
			}
			MdsRequests.Subscribe(subscriptionRequest);
		}

		/// <summary>
		/// Opens the instrument dialog modally with the current rows, in grid order. Both lists are
		/// cleared first and handed to the dialog by ref, and they are applied only when the user
		/// confirms with OK.
		/// </summary>
		public void AddInstruments()
		{
			MdiTrading.changed = true;
			AddInstruments AddInstruments = new AddInstruments(100);
			AddInstruments.SetCurrentInstruments(this.GetSymbolsRec(), "");
			a_AddSymWatch.Clear();
			a_DeletedSymWatch.Clear();
			AddInstruments.SetWatchInAddSymbol(ref a_AddSymWatch, ref a_DeletedSymWatch);
			AddInstruments.ShowDialog();
			if (AddInstruments.isOkClick)
			{
				this.AddSymbolsToWatch(a_AddSymWatch, a_DeletedSymWatch);
			}
		}

		/// <summary>
		/// Walks the grid rows from top to bottom and reads each row's Key cell, so the result
		/// follows the order on screen, including after a sort. A key with no record is skipped; an
		/// empty cell converts to 0, which is never a key.
		/// </summary>
		public Dictionary<int, CiRecord> GetSymbolsRec()
		{
			Dictionary<int, CiRecord> symDict = new Dictionary<int, CiRecord>();
			for (int i = 1; i <= this.fgcIndex.Rows - 1; i++)
			{
				string key = fgcIndex.get_TextMatrix(i, fgcIndex.ColumnCollection.IndexOf("Key"));
				int keyInt = Convert.ToInt32(key);
				if (m_arDispRecs.ContainsKey(keyInt))
				{
					symDict.Add(keyInt, m_arDispRecs[keyInt]);
				}
			}
			return symDict;
		}

		/// <summary>
		/// Function to Show/Hide column for each index when we are expanding
		/// </summary>
		/// <param name="strExchange">exchange</param>
		public void ShowAllColumns(string strExchange)
		{
			// Turns each column's Visible flag into the grid's hidden flag, then hides "Key" again
			// whatever its flag says.
			this.SeperateWindow = true;
			foreach (Column col in this.fgcIndex.ColumnCollection)
			{
				bool visible = col.Visible;
				int i = col.Index;
				this.fgcIndex.set_ColHidden(i, !visible);
			}
			int indexval = this.fgcIndex.ColumnCollection.IndexOf("Key");
			this.fgcIndex.set_ColHidden(indexval, true);
		}

		/// <summary>
		/// Context menu popup
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">Instance of cancel event args</param>
		private void contextExgIndex_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Row 0 is the header, so only a data row gives a selected record. With no data row
			// selected, the create-workspace item is hidden.
			int selectedIndx = this.fgcIndex.Row;
			if (fgcIndex.Row > 0)
			{
				string key = fgcIndex.get_TextMatrix(selectedIndx, fgcIndex.ColumnCollection.IndexOf("Key"));
				// The record is found through the row's Key cell and not the row number, because a
				// sort can reorder rows.
				int keyInt = int.Parse(key);
				CiRecord selectedRecord = this.m_arDispRecs[keyInt];
				// NSE and BSE rows get the index name in the item text. For other exchanges the
				// item is hidden here, but the Security check below runs afterwards and can show
				// it again.
				if (selectedRecord.p_Exchange == "NSE" || selectedRecord.p_Exchange == "BSE")
				{
					string indxName = selectedRecord.p_strName;
					if (tsCreateIndexWorkspace != null)
					{
						tsCreateIndexWorkspace.Text = "Create " + indxName + " Workspace";
					}
				}
				else if (tsCreateIndexWorkspace != null)
				{
					tsCreateIndexWorkspace.Enabled = false;
					tsCreateIndexWorkspace.Visible = false;
				}
				// The Security check decides the final state whenever the item exists. A cell
				// reading "True" hides the item, and any other value or an empty cell shows it.
				if (tsCreateIndexWorkspace != null && this.fgcIndex.GetData(selectedIndx, this.fgcIndex.ColumnCollection.IndexOf("Security")) != null)
				{
					if (this.fgcIndex.GetData(selectedIndx, this.fgcIndex.ColumnCollection.IndexOf("Security")).ToString() == "True")
					{
						tsCreateIndexWorkspace.Enabled = false;
						tsCreateIndexWorkspace.Visible = false;
					}
					else
					{
						tsCreateIndexWorkspace.Enabled = true;
						tsCreateIndexWorkspace.Visible = true;
					}
				}
				else if (tsCreateIndexWorkspace != null)
				{
					tsCreateIndexWorkspace.Enabled = true;
					tsCreateIndexWorkspace.Visible = true;
				}
			}
			else if (tsCreateIndexWorkspace != null)
			{
				tsCreateIndexWorkspace.Enabled = false;
				tsCreateIndexWorkspace.Visible = false;
			}
		}

		#region "Exchange & Instrument"
		/// <summary>
		/// Filling the exchanges in combo
		/// </summary>
		public void LoadExchanges()
		{
			// Adds each exchange from IndexHelpDictionary once, so repeated calls do not duplicate
			// combo entries.
			foreach (string strData in ExchangeHelper.IndexHelpDictionary.Keys)
			{
				if (!this.tscmbExcIndex.Items.Contains(strData))
				{
					this.tscmbExcIndex.Items.Add(strData);
				}
			}
		}
		#endregion

		/// <summary>
		/// Subscription for index
		/// </summary>
		public void InitialSubscribe()
		{
			// Starts from the default exchange. If that exchange is in the combo, its index list
			// is filled and the first entry "ALL" is selected. SelectIndexSubscribe then
			// subscribes every index of the exchange, and the saved records follow. Otherwise the
			// first exchange is selected and only the saved records are subscribed.
			CurrentExc = MdiTrading.DefaultExchange;
			this.SetExchange(CurrentExc);
			this.LoadExchanges();
			if (this.tscmbExcIndex.Items.Contains(CurrentExc))
			{
				this.tscmbExcIndex.SelectedItem = CurrentExc;
				this.SetIndexNamesInCombo(CurrentExc);
				this.SelectIndexSubscribe();
				// Indices already added by the "ALL" subscription are skipped, because
				// Subscribe(string, string) checks the RIC first.
				InitialViewReportSubscribe(m_lstSavedCiRecords);
			}
			else
			{
				if (this.tscmbExcIndex.Items.Count > 0)
				{
					this.tscmbExcIndex.SelectedItem = this.tscmbExcIndex.Items[0];
				}
				foreach (CiRecord ciRec in this.m_lstSavedCiRecords.Values)
				{
					this.Subscribe(ciRec.p_Exchange, ciRec.p_strName);
				}
			}
		}

		/// <summary>
		/// To Create an Index form without the combobox,i.e.,minimized form.
		/// </summary>
		/// <param name="m_arCiRecord">Array list containing data to be displayed on the form.</param>
		public void InitialSubscribe(Dictionary<int, CiRecord> m_arCiRecord)
		{
			// Subscribes the given records first. Because Subscribe sets CurrentExc each time, the
			// exchange is reset to the default afterwards.
			foreach (CiRecord ciRec in m_arCiRecord.Values)
			{
				this.Subscribe(ciRec.p_Exchange, ciRec.p_strName);
			}

			CurrentExc = MdiTrading.DefaultExchange;
			this.SetExchange(CurrentExc);
			this.LoadExchanges();
			this.tscmbExcIndex.SelectedItem = CurrentExc;
			// The index combo is filled only for an exchange that has index data, because
			// SetIndexNamesInCombo reads IndexHelpDictionary with the exchange as key.
			if (ExchangeHelper.IndexHelpDictionary.ContainsKey(CurrentExc))
			{
				this.SetIndexNamesInCombo(CurrentExc);
			}
		}

		/// <summary>
		/// To create an view report window on the index to be displayed when clicked on 'view report'.
		/// </summary>
		public void InitialViewReportSubscribe(Dictionary<int, CiRecord> m_arCiRecord)
		{
			// Sets the default exchange and fills the exchange combo, then subscribes each record.
			// Records whose RIC is already shown are skipped.
			CurrentExc = MdiTrading.DefaultExchange;
			this.SetExchange(CurrentExc);
			this.LoadExchanges();
			foreach (CiRecord ciRec in m_arCiRecord.Values)
			{
				this.Subscribe(ciRec.p_Exchange, ciRec.p_strName);
			}
		}

		public void SetWorkSpace(Workspace aWrkSpc)
		{
			this.pWrkSpc = aWrkSpc;
		}

		/// <summary>
		/// Sets exchange according to the parameter
		/// </summary>
		/// <param name="strExc">Exchange</param>
		public void SetExchange(string strExc)
		{
			this.CurrentExc = strExc;
		}

		/// <summary>
		/// gets the current exchange
		/// </summary>
		/// <returns>Current exchange</returns>
		public string GetExchange()
		{
			return this.CurrentExc;
		}

        /// <summary>
        /// False only while fgcIndex_AfterSort rebuilds rowMapInitial. DoUpdate drops every update
        /// while it is false.
        /// </summary>
        private bool allowFeed = true;
		private void fgcIndex_BeforeSort(object sender, C1.Win.C1FlexGrid.SortColEventArgs e)
		{

		}

		/// <summary>
		/// Maps the row a record was given when it was added, its p_RowIndex, to the grid row it
		/// occupies now. Adds and SetRowIdx set identity entries, and fgcIndex_AfterSort rewrites
		/// them after a sort.
		/// </summary>
		public Dictionary<int, int> rowMapInitial = new Dictionary<int, int>();
		public Dictionary<int, int> rowMapNew = new Dictionary<int, int>();

		/// <summary>
		/// After a sort the grid rows no longer match each record's p_RowIndex. Each row's Key
		/// cell leads to its record, so this rebuilds rowMapInitial from the record's p_RowIndex
		/// to the current row, with allowFeed off so DoUpdate skips updates meanwhile.
		/// </summary>
		private void fgcIndex_AfterSort(object sender, C1.Win.C1FlexGrid.SortColEventArgs e)
		{
			try
			{
				// allowFeed is set back to true in both the success and the failure path, so a
				// failed remap does not stop updates for good.
				allowFeed = false;
				for (int i = 1; i < fgcIndex.Rows; i++)
				{
					string name = Convert.ToString(fgcIndex.GetData(i, fgcIndex.ColumnCollection.IndexOf("40")));
					string strExchangeKey = fgcIndex.get_TextMatrix(i, fgcIndex.ColumnCollection.IndexOf("Key"));
					// A record added at row 2 and sorted to row 5 gives rowMapInitial[2] = 5.
					rowMapInitial[m_arDispRecs[Convert.ToInt32(strExchangeKey)].p_RowIndex] = Convert.ToInt32(i);
				}
				//variable to control the update row mapping;
				allowFeed = true;
			}
			catch (Exception ex)
			{
                allowFeed = true;
				MdiTrading.pLogger.WriteLine(LogType.Error, "Error in fgcIndex_AfterSort : " + ex.StackTrace.ToString());
			}
		}

		/// <summary>
		/// Subscribe and inserting records into dictionary and array.
		/// </summary>
		/// <param name="strExchange">Exchange Name</param>
		public void Subscribe(string strExchange)
		{
			// Adds every index of the exchange that is not already shown, checking by RIC. All the
			// new updaters go into one batched subscribe request. Each new record gets key and row
			// count+1. The m_CiDispRecs field is replaced with a new record on each pass, so
			// earlier records stay in the dictionary.
			CurrentExc = strExchange;
			int iIdx = 1;
            SubscriptionRequest subscriptionRequest = new SubscriptionRequest(SubscriptionReqType.Subscribe);
			foreach (string strInd in ExchangeHelper.IndexHelpDictionary[strExchange].IndexAndSubject.Keys)
			{
				bool exists = false;

				m_CiDispRecs = new CiRecord();
				m_CiDispRecs.p_strName = strInd;
				m_CiDispRecs.p_Exchange = strExchange;
				ExchangeHelper.GetRIC(ref m_CiDispRecs);
				foreach (CiRecord crec in m_arDispRecs.Values)
				{
					if (m_CiDispRecs.p_RIC.Equals(crec.p_RIC))
					{
						exists = true;
						break;
					}
				}
				if (!exists)
				{
					iIdx = m_arDispRecs.Count + 1;
					m_CiDispRecs.LoadFIDs(MdiTrading.IndexFid);
					m_CiDispRecs.SetDisplayForm(this);
					m_CiDispRecs.p_Key = iIdx;
					m_CiDispRecs.p_RowIndex = iIdx;
					m_CiDispRecs.SetFieldDisplayFormat();
					m_RecUpdater = new RecordUpdater();
					m_RecUpdater.ListenSubject = m_CiDispRecs.p_RIC;
					m_RecUpdater.RemoveSubject = m_CiDispRecs.p_RIC;
					m_RecUpdater.SetDisplayRecord(ref m_CiDispRecs);
					m_arUpdate.Add(m_RecUpdater);
					m_arDispRecs.Add(iIdx, m_CiDispRecs);
                    subscriptionRequest.Add(m_RecUpdater);

					fgcIndex.AddItem("");
					fgcIndex.set_TextMatrix(m_CiDispRecs.p_RowIndex, fgcIndex.ColumnCollection.IndexOf("40"), m_CiDispRecs.p_strName.ToUpper());
					fgcIndex.set_TextMatrix(m_CiDispRecs.p_RowIndex, fgcIndex.ColumnCollection.IndexOf("Key"), m_CiDispRecs.p_Key.ToString());
					// The Exchange column of an index row holds its original row number.
					fgcIndex.set_TextMatrix(m_CiDispRecs.p_RowIndex, fgcIndex.ColumnCollection.IndexOf("Exchange"), iIdx.ToString());
					rowMapInitial[iIdx] = iIdx;
				}
			}
			MdsRequests.Subscribe(subscriptionRequest);
		}

		/// <summary>
		/// Subscribe and inserting records into dictionary and array.
		/// </summary>
		/// <param name="strExchange">Exchange Name</param>
		/// <param name="strIndexName">Index name</param>
		public void Subscribe(string strExchange, string strIndexName)
		{
			// Adds a single index row, unless its RIC is already shown. Unlike the exchange-wide
			// overload, the updater subscribes itself through m_RecUpdater.Subscribe instead of a
			// batched MdsRequests call.
			CurrentExc = strExchange;
			int iIdx = 1;
			bool exists = false;

			m_CiDispRecs = new CiRecord();
			m_CiDispRecs.p_strName = strIndexName;
			m_CiDispRecs.p_Exchange = strExchange;
			ExchangeHelper.GetRIC(ref m_CiDispRecs);
			foreach (CiRecord crec in m_arDispRecs.Values)
			{
				if (m_CiDispRecs.p_RIC.Equals(crec.p_RIC))
				{
					exists = true;
					break;
				}
			}
			if (!exists)
			{
				iIdx = m_arDispRecs.Count + 1;
				m_CiDispRecs.LoadFIDs(MdiTrading.IndexFid);
				m_CiDispRecs.SetDisplayForm(this);
				m_CiDispRecs.p_Key = iIdx;
				m_CiDispRecs.p_RowIndex = iIdx;
				m_CiDispRecs.SetFieldDisplayFormat();
				m_RecUpdater = new RecordUpdater();
				m_RecUpdater.SetDisplayRecord(ref m_CiDispRecs);
				m_arUpdate.Add(m_RecUpdater);
				m_arDispRecs.Add(iIdx, m_CiDispRecs);
				fgcIndex.AddItem("");
				fgcIndex.set_TextMatrix(m_CiDispRecs.p_RowIndex, fgcIndex.ColumnCollection.IndexOf("40"), m_CiDispRecs.p_strName.ToUpper());
				fgcIndex.set_TextMatrix(m_CiDispRecs.p_RowIndex, fgcIndex.ColumnCollection.IndexOf("Key"), m_CiDispRecs.p_Key.ToString());
				// The "0" in the Security column and is_security set to false mark this as an
				// index row. SetIndexPopupRec uses is_security to choose between this method and
				// AddSymbolsToWatch when it restores rows.
				fgcIndex.set_TextMatrix(m_CiDispRecs.p_RowIndex, fgcIndex.ColumnCollection.IndexOf("Security"), "0");
				m_CiDispRecs.is_security = false;
				m_RecUpdater.Subscribe();
				rowMapInitial[iIdx] = iIdx;
			}
		}

		/// <summary>
		/// UnSubscribing
		/// </summary>
		public void StopSubscribe()
		{
			// Unsubscribes only the updaters made by LUTSubscribe. Row updaters are unsubscribed
			// by UnSubscribeRows.
			if (m_RecUpdateList != null)
			{
				foreach (RecordUpdater r in this.m_RecUpdateList)
				{
					r.UnSubscribe();
				}
			}
		}

		/// <summary>
		/// Setting exchange names in combo
		/// </summary>
		private void SetExchangeInCombo()
		{
			// An empty exchange leaves the combo selection as it is.
			if (!this.CurrentExc.Equals(""))
			{
				this.tscmbExcIndex.SelectedItem = this.CurrentExc;
			}
		}

		/// <summary>
		/// Setting Index name according to the exchange 
		/// </summary>
		/// <param name="strExchange">exchane name</param>
		private void SetIndexNamesInCombo(string strExchange)
		{
			// Rebuilds the index combo with "ALL" at position 0, followed by the exchange's
			// indices. Selecting position 0 makes SelectIndexSubscribe subscribe the whole
			// exchange.
			this.tscmbIndex.Items.Clear();
			this.tscmbIndex.Text = "";
			this.tscmbIndex.Items.Add("ALL");
			foreach (string strInd in ExchangeHelper.IndexHelpDictionary[strExchange].IndexAndSubject.Keys)
			{
				this.tscmbIndex.Items.Add(strInd);
			}
			if (this.tscmbIndex.Items.Count > 0)
			{
				this.tscmbIndex.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Selects index and Subscribe
		/// </summary>
		private void SelectIndexSubscribe()
		{
			// Nothing happens unless both combos have a selection. "ALL" subscribes the whole
			// exchange; any other entry subscribes that single index.
			string strExc = "";
			string strInd = "";
			if (this.tscmbIndex.SelectedItem != null && this.tscmbIndex.SelectedItem.Equals("ALL") && this.tscmbExcIndex.SelectedItem != null)
			{
				strExc = this.tscmbExcIndex.SelectedItem.ToString();
				this.Subscribe(strExc);
				return;
			}
			if (this.tscmbIndex.SelectedItem != null && this.tscmbExcIndex.SelectedItem != null)
			{
				strExc = this.tscmbExcIndex.SelectedItem.ToString();
				strInd = this.tscmbIndex.SelectedItem.ToString();
				this.Subscribe(strExc, strInd);
			}
		}

		/// <summary>
		/// Updates the recors
		/// </summary>
		/// <param name="rec">CiReocrd instance</param>
		public override void UpdateWatch(CiRecord rec)
		{
			// Inform the UI thread to update the Grid
			if (!this.IsDisposed)
			{
				// BeginInvoke queues DoUpdate on the UI thread and returns at once, so the feed
				// thread never waits for the grid to be written.
				DoUpdateDelegate del = new DoUpdateDelegate(this.DoUpdate);
				this.BeginInvoke(del, new object[] { rec });
			}
		}

		/// <summary>
		/// doing update
		/// </summary>
		/// <param name="a_rec">CiRecord instance</param>
		public void DoUpdate(CiRecord a_rec)
		{
            // Updates that arrive while rows are being remapped after a sort, or for a grid row
            // that was never mapped, are dropped.
            if (!allowFeed || (a_rec.p_RowIndex > 0 && !rowMapInitial.ContainsKey(a_rec.p_RowIndex)))
				return;

            // rowMapInitial turns the row a record was given when it was added into the grid row
            // it sits in now, which differs after a sort. Row 0 records have no grid row.
            int rowIdx = a_rec.p_RowIndex > 0 ? rowMapInitial[a_rec.p_RowIndex] : 0;

			// Each field in the ACTIVE state is written once and then set to INACTIVE, so a later
			// pass does not write the same value again. Columns are found by the field id written
			// as text. colKey >= 1 skips ids that have no column, which give -1, and column 0.
			// Records at row 0, such as those from LUTSubscribe, only reach the branch for field
			// id 22.
			int colKey = 0;
			CiField ciFld;

			IList<CiField> fldArr = a_rec.GetArrayList().Values;
			for (int i = 0; i < fldArr.Count; i++)
			{
				ciFld = fldArr[i];
				if (ciFld.p_State == (int)CiField.FIELD_STATE.ACTIVE)
				{
					ciFld.p_State = (int)CiField.FIELD_STATE.INACTIVE;
					if (rowIdx > 0 && ciFld.p_Fid != 22)
					{
						colKey = this.fgcIndex.ColumnCollection.IndexOf(ciFld.p_Fid.ToString());
						if (colKey >= 1)
						{
							fgcIndex.SetData(rowIdx, colKey, ciFld.p_Data);
							// Change images are drawn only while the form is visible. The cell
							// image is set only in columns that are not hidden, and field id 10
							// also sets the arrow image on the name column "40".
							if (ciFld.p_ShowIndicator && this.Visible)
							{
								if (!fgcIndex.get_ColHidden(colKey))
								{
									CellColorBlink(rowIdx, colKey, ciFld.p_Indicator);
								}
								if (ciFld.p_Fid == 10)
								{
									this.SetIndicatorImage(rowIdx, ciFld.p_Indicator);
								}
							}
						}
					}
					else if (ciFld.p_Fid == 22)
					{
						// Field id 22 goes to the tool-strip label named after the record's
						// exchange. For "NSE" the text becomes " NSE : " followed by the field
						// data; CreateLastUpdateLabel creates these labels.
						foreach(ToolStripItem tsi in tstripIndex.Items)
						{
							if(tsi is ToolStripLabel && tsi.Name.Equals(a_rec.p_Exchange))
								tsi.Text = " " + tsi.Name + " : " + ciFld.p_Data;
						}
					}
				}
			}
			if (this.Visible)
			{
				try
				{
					// Each update of a visible form starts its own one-shot CTimer, given the
					// record key and 2000. When it elapses, OnTickTimer clears that record's
					// change images.
					m_Timer = new CTimer(a_rec.p_Key, 2000);
					m_Timer.Elapsed += new System.Timers.ElapsedEventHandler(this.OnTimer);
					m_Timer.Start();
				}
				catch (Exception e)
				{
					MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Index Update: " + e.Message);
				}


			}
		}

		/// <summary>
		/// on timer event
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">timer elapsed event</param>
		public void OnTimer(object sender, System.Timers.ElapsedEventArgs e)
		{
			try
			{
				// Stops the timer so it fires only once, then passes its key to the UI thread. The
				// timer is disposed only when the form is still alive.
				CTimer Current = (CTimer)sender;
				Current.Stop();
				if (!this.IsDisposed)
				{
					TimerDelegate del = new TimerDelegate(this.OnTickTimer);
					this.BeginInvoke(del, new object[] { Current.nTimerID });
					Current.Dispose();
				}
			}
			catch (Exception err)
			{
				MdiTrading.pLogger.WriteLine(LogType.Error, "OnTimer  " + err.Message);
			}
		}

		/// <summary>
		/// On Tick Timer
		/// </summary>
		/// <param name="nIDEvent">Key</param>
		public void OnTickTimer(int nIDEvent)
		{
			try
			{
				// A key that is no longer present, because its record was deleted or renumbered,
				// is ignored.
				if (m_arDispRecs.ContainsKey(nIDEvent))
				{
					CiRecord orec = m_arDispRecs[nIDEvent];
					int rowIndex = orec.p_RowIndex;
					int colKey = 0;
					CiField ciFld;
					IList<CiField> fldArr = orec.GetArrayList().Values;
					for (int i = 0; i < fldArr.Count; i++)
					{
						ciFld = fldArr[i];
						colKey = this.fgcIndex.ColumnCollection.IndexOf(ciFld.p_Fid.ToString());
						// Only cells of fields that can carry an indicator have their image
						// cleared, in the columns DoUpdate writes (a field with no column is skipped).
						if (ciFld.p_ShowIndicator && colKey >= 1)
						{
							Image imgBlank = null;
							CellRange cR = this.fgcIndex.GetCellRange(rowIndex, colKey, rowIndex, colKey);
							cR.Image = imgBlank;
						}
					}
				}
			}
			catch (Exception e)
			{
				MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "OnTimer Closed  " + e.Message);
			}
		}

		/// <summary>
		/// 'E' leaves the cell unchanged, 'U' and 'D' set the up or down image, and any other
		/// character sets a null image, which clears the cell. The range gets its own style with
		/// Overlay and Tile, so the image fills the cell behind its text.
		/// </summary>
		public void CellColorBlink(int a_rowNo, int a_colNo, char indicator)
		{
			Image img = null;
			if (indicator.Equals('E')) return;
			else if (indicator.Equals('U'))
			{
				img = Trading.Properties.Resources.Up_blue;
			}
			else if (indicator.Equals('D'))
			{
				img = Trading.Properties.Resources.Down_red;
			}
			CellRange cellRange = this.fgcIndex.GetCellRange(a_rowNo, a_colNo, a_rowNo, a_colNo);
			cellRange.Image = img;
			cellRange.StyleNew.Display = DisplayEnum.Overlay;
			cellRange.StyleNew.ImageAlign = ImageAlignEnum.Tile;
		}

		/// <summary>
		/// Sets the arrow image on the name column "40" for 'E', 'U' or 'D'. Any other character
		/// leaves the image as it is.
		/// </summary>
		public void SetIndicatorImage(int a_rowNo, char indicator)
		{
			if (indicator.Equals('E'))
			{
				Image img = Trading.Properties.Resources.normalarrow;
				fgcIndex.SetCellImage(a_rowNo, fgcIndex.ColumnCollection.IndexOf("40"), img);

			}
			else if (indicator.Equals('U'))
			{
				Image img = Trading.Properties.Resources.uparrow;
				fgcIndex.SetCellImage(a_rowNo, fgcIndex.ColumnCollection.IndexOf("40"), img);
			}
			else if (indicator.Equals('D'))
			{
				Image img = Trading.Properties.Resources.downarrow1;
				fgcIndex.SetCellImage(a_rowNo, fgcIndex.ColumnCollection.IndexOf("40"), img);
			}
		}

		/// <summary>
		/// Exchange selection change
		/// </summary>
		/// <param name="sender">Item is toolstipcombobox</param>
		/// <param name="e">Selection change event</param>
		private void tscmbExcIndex_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Changing the exchange only refills the index combo. Nothing is subscribed until
			// Enter is pressed in the index combo.
			string strExc = "";
			if (this.tscmbExcIndex.SelectedItem != null)
			{
				strExc = this.tscmbExcIndex.SelectedItem.ToString();
				this.SetIndexNamesInCombo(strExc);
			}
		}

		private void Index_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Both updater lists are unsubscribed when the form closes: the LUT list through
			// StopSubscribe and the row list through UnSubscribeRows.
			StopSubscribe();
			UnSubscribeRows();
		}

		private void UnSubscribeRows()
		{
			foreach (RecordUpdater r in this.m_arUpdate)
			{
				r.UnSubscribe();
			}
		}

		/// <summary>
		/// Every resize brings the form to the front.
		/// </summary>
		private void Index_Resize(object sender, EventArgs e)
		{
			this.BringToFront();
		}

		private void Index_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Escape hides a form that has no workspace and leaves it, and its subscriptions, in
			// place. A form in a workspace ignores Escape.
			if (e.KeyCode == Keys.Escape)
			{
				if (this.pWrkSpc == null)
				{
					this.Hide();
				}
			}
		}

		/// <summary>
		/// Any key other than Enter opens the exchange drop-down. Enter moves focus to the index
		/// combo and is marked handled.
		/// </summary>
		private void tscmbExcIndex_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (this.tscmbExcIndex.Items.Count > 0 && !this.tscmbExcIndex.DroppedDown && e.KeyCode != Keys.Return)
			{
				this.tscmbExcIndex.DroppedDown = true;
			}
			if (e.KeyCode == Keys.Return)
			{
				this.tscmbIndex.Focus();
				e.Handled = true;
			}
		}

		/// <summary>
		/// creates a common method to create commn menu items
		/// </summary>
		public void CreatecontextMnuFrmSettings()
		{
			// Each item is added only when no item with its name exists yet, so RemoveEvents and
			// SetContextMenus can both call this method without making duplicates.
			if (!this.contextExgIndex.Items.ContainsKey("contextMnuFieldChooser"))
			{
				tsseperater1 = new ToolStripSeparator();
				this.contextExgIndex.Items.Add(tsseperater1);
				tsFieldChooser = new ToolStripMenuItem();
				tsFieldChooser.Name = "contextMnuFieldChooser";
				tsFieldChooser.Text = "FieldChooser";
				tsFieldChooser.Click += new System.EventHandler(this.tsFieldChooser_Click);
				this.contextExgIndex.Items.Add(tsFieldChooser);
			}
			if (!this.contextExgIndex.Items.ContainsKey("contextMnuColorFontSettings"))
			{
				tsColorAndFond = new ToolStripMenuItem();
				tsColorAndFond.Name = "contextMnuColorFontSettings";
				tsColorAndFond.Text = "Color && Font Settings";
				tsColorAndFond.Click += new System.EventHandler(this.tsColorAndFond_Click);
				this.contextExgIndex.Items.Add(tsColorAndFond);
			}
			if (!this.contextExgIndex.Items.ContainsKey("contextMnuColumnSettings"))
			{
				tsSaveColumns = new ToolStripMenuItem();
				tsSaveColumns.Name = "contextMnuColumnSettings";
				tsSaveColumns.Text = "Save Column Settings";
				tsSaveColumns.Click += new System.EventHandler(this.tsSaveColumns_Click);
				this.contextExgIndex.Items.Add(tsSaveColumns);
			}

			//create Workspace saves workspace files
			if (!MdiTrading.TestSegment.Equals("FO"))
			{
				if (!this.contextExgIndex.Items.ContainsKey("contextMnuCreateWorkspace"))
				{
					tsCreateIndexWorkspace = new ToolStripMenuItem();
					tsCreateIndexWorkspace.Name = "contextMnuCreateWorkspace";
					tsCreateIndexWorkspace.Click += new System.EventHandler(this.tsCreateIndexWorkspace_Click);
					this.contextExgIndex.Items.Add(tsCreateIndexWorkspace);
				}
			}
			if (!this.contextExgIndex.Items.ContainsKey("contextMnuIndexSave"))
			{
				tsSaveIndex = new ToolStripMenuItem();
				tsSaveIndex.Name = "contextMnuIndexSave";
				tsSaveIndex.Click += new System.EventHandler(this.tsSaveIndex_Click);
				this.contextExgIndex.Items.Add(tsSaveIndex);
				// The save item is named "Save Indices/Securities" outside a workspace and "Save
				// Indices" inside one.
				if (!fromws)
				{
					tsSaveIndex.Text = "Save Indices/Securities";
				}
				else
				{
					tsSaveIndex.Text = "Save Indices";
				}
			}
		}

		/// <summary>
		/// Saves every record in the dictionary. An exception is swallowed with no message, so the
		/// user sees only the success box or nothing.
		/// </summary>
		public void tsSaveIndex_Click(object sender, EventArgs e)
		{
			try
			{
				saveandrestre.saveIndexViewReport(this.m_arDispRecs);
				MessageBox.Show("Saved Successfully.", MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
			}
			catch
			{

			}
		}

		/// <summary>
		/// Builds the workspace name as exchange + "-" + index name and refuses a name that already
		/// exists, ignoring case. The name is then split on '-', so "NSE-NIFTY" yields "NSE" and
		/// "NIFTY". The workspace is created only when that index is in the exchange's
		/// IndexAndSymbol map.
		/// </summary>
		private void tsCreateIndexWorkspace_Click(object sender, EventArgs e)
		{
			string SysWorkSpcName = null;
			bool cantCreate = false;
			if (this.fgcIndex.Rows > 0)
			{
				CiRecord selectedRecord;
				// Reads RowSel, the selected row, and finds the record through its Key cell.
				int selectedIndx = this.fgcIndex.RowSel;
				string key = fgcIndex.get_TextMatrix(selectedIndx, fgcIndex.ColumnCollection.IndexOf("Key"));
				int keyInt = int.Parse(key);
				selectedRecord = this.m_arDispRecs[keyInt];
				SysWorkSpcName = selectedRecord.p_Exchange + "-" + selectedRecord.p_strName;
				foreach (string id in this.frmMdi.m_Workspaces.Keys)
				{
					if (SysWorkSpcName.Equals(id, StringComparison.OrdinalIgnoreCase))
					{
						cantCreate = true;
						MessageBox.Show("Index workspace already created.Please choose another Index.", "Index Workspace Exists ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
						break;
					}
				}
				if (!cantCreate)
				{
					string[] strSplit = SysWorkSpcName.Split(new char[] { '-' });
					if (MdiTrading.CurrentExchanges.ContainsKey(strSplit[0]))
					{
						if (ExchangeHelper.IndexHelpDictionary.ContainsKey(strSplit[0]))
						{
							if (ExchangeHelper.IndexHelpDictionary[strSplit[0]].IndexAndSymbol.Count > 0)
							{
								if (ExchangeHelper.IndexHelpDictionary[strSplit[0]].IndexAndSymbol.ContainsKey(strSplit[1]))
								{
									this.frmMdi.CreateIndexWorkSpace(selectedRecord.p_Exchange, selectedRecord.p_strName);
								}
							}
							else
							{
								MessageBox.Show("No data available to create Index workspace.", "Cannot create Index workspace", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
							}
						}
					}
					else
					{
						MessageBox.Show("No data available to create Index workspace.", "Cannot create Index workspace", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
					}
				}
			}
		}

		/// <summary>
		/// A workspace name is passed only for a cascade-style workspace; otherwise an empty string
		/// is passed. A new SaveAndRestore3 is used, with no second grid, and its file is closed
		/// after Save. Errors are swallowed with no message.
		/// </summary>
		private void tsSaveColumns_Click(object sender, EventArgs e)
		{
			try
			{
				string strWksNameandCsv = "";
				if (this.pWrkSpc != null && this.pWrkSpc.m_wrkSpcStyle.ToString() == "STYLE_CASCADE")
				{
					strWksNameandCsv = this.pWrkSpc.m_wrkSpcName;
				}
				C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcRosterNew = null;
				saveandrestre = new SaveAndRestore3();
				saveandrestre.Save(this, this.fgcIndex, fgcRosterNew, false, strWksNameandCsv);
				saveandrestre.CloseFile();
				MessageBox.Show("Saved Successfully.", MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
			}
			catch
			{
			}
		}

		private void tsColorAndFond_Click(object sender, EventArgs e)
		{
			bool isCallFromAssignMenu = false;
			// Opens the colour and font dialog modally, passing the grid by ref.
			ColorFontSettings colorAndFont = new ColorFontSettings(ref fgcIndex, isCallFromAssignMenu);
			colorAndFont.ColorFontSetFormName(this, false);
			colorAndFont.ShowDialog();
		}

		private void tsFieldChooser_Click(object sender, EventArgs e)
		{
			// Gives the column chooser this grid, the width map by ref and a new SaveAndRestore3
			// instance.
			saveandrestre = new SaveAndRestore3();
			AddRemoveCols frm = new AddRemoveCols();
			frm.AddColumnToList(this, ref fgcIndex, ref m_WidthDict, saveandrestre);
		}

		/// <summary>
		/// Detaches the label's click, double-click and hover handlers, so clicking "Index" no
		/// longer opens View_Index. It then resets the label text from resources, adds the settings
		/// menu items and stores the exchange.
		/// </summary>
		public void RemoveEvents(string strExg)
		{
			this.tslMBPAll.DoubleClick -= new EventHandler(this.tslMBPAll_DoubleClick);
			this.tslMBPAll.Click -= new EventHandler(this.tslMBPAll_DoubleClick);
			this.tslMBPAll.MouseHover -= new System.EventHandler(this.tslMBPAll_MouseHover);
			this.tslMBPAll.Text = MdiTrading.resources.GetString("Index");
			this.CreatecontextMnuFrmSettings();
			this.SetExchange(strExg);
		}

		public void RestoreForm()
		{
			// Switches to the compact popup look: the tool strip is hidden, the top panel
			// collapsed, a bold font set, grid lines removed and three fixed column widths
			// applied.
			this.b_IsPopup = true;

			this.tstripIndex.Visible = false;
			this.tstripIndex.Enabled = false;
			this.splitMBP.Panel1Collapsed = true;
			this.fgcIndex.Font = new Font("Tahoma", 9.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.fgcIndex.GridLines = GridStyleSettings.None;
			this.fgcIndex.OutlineBar = OutlineBarSettings.None;
			this.fgcIndex.SheetBorder = Color.Transparent;

			this.fgcIndex.set_ColWidth(fgcIndex.ColumnCollection.IndexOf("40"), 120);
			this.fgcIndex.set_ColWidth(fgcIndex.ColumnCollection.IndexOf("10"), 90);
			this.fgcIndex.set_ColWidth(fgcIndex.ColumnCollection.IndexOf("11"), 70);
		}

		/// <summary>
		/// Unlike CreatecontextMnuFrmSettings, the separator and the four items below are added
		/// without a name check. tsSaveIndex exists by the last lines because
		/// CreatecontextMnuFrmSettings is called first.
		/// </summary>
		public void SetContextMenus()
		{
			this.CreatecontextMnuFrmSettings();
			tsseperater = new ToolStripSeparator();
			this.contextExgIndex.Items.Add(tsseperater);
			tsHideFixedCol = new ToolStripMenuItem();
			tsHideFixedCol.Name = "HideShowFixed";
			tsHideFixedCol.Text = "Hide Column Headings";
			tsHideFixedCol.Click += new System.EventHandler(this.tsHideFixedCol_Click);
			this.contextExgIndex.Items.Add(tsHideFixedCol);
			tsHideHead = new ToolStripMenuItem();
			tsHideHead.Name = "HideShowTitle";
			tsHideHead.Text = "Hide Index Head";
			tsHideHead.Click += new System.EventHandler(this.tsHideHead_Click);
			this.contextExgIndex.Items.Add(tsHideHead);
			tsOnTop = new ToolStripMenuItem();
			tsOnTop.Name = "OnTop";
			tsOnTop.Text = "On Top";
			tsOnTop.Click += new System.EventHandler(this.tsOnTop_Click);
			this.contextExgIndex.Items.Add(tsOnTop);
			tsClose = new ToolStripMenuItem();
			tsClose.Name = "Close";
			tsClose.Text = "Close";
			tsClose.Click += new System.EventHandler(this.tsClose_Click);
			this.contextExgIndex.Items.Add(tsClose);
			tsSaveIndex.Enabled = true;
			tsSaveIndex.Visible = true;
		}

		/// <summary>
		/// Hiding the title makes the form borderless, and hiding the head hides header row 0. The
		/// two menu checks mirror these flags, so SetContextMenus must have created those items
		/// first.
		/// </summary>
		public void ShowHideHead_Title(bool b_Head, bool b_Title)
		{
			this.b_ShowHead = b_Head;
			this.b_ShowTitle = b_Title;
			tsHideHead.Checked = !this.b_ShowTitle;
			if (!this.b_ShowTitle)
			{
				this.FormBorderStyle = FormBorderStyle.None;
			}
			else
			{
				this.FormBorderStyle = FormBorderStyle.Sizable;
			}
			tsHideFixedCol.Checked = !this.b_ShowHead;
			this.fgcIndex.set_RowHidden(0, !this.b_ShowHead);
		}

		/// <summary>
		/// When saved records exist and the grid is still empty, rows are rebuilt from them. A
		/// record is skipped if its exchange is not current or its valid-until date is before the
		/// server date. A security whose symbol is found is re-added through AddSymbolsToWatch;
		/// every other record is subscribed as an index. Without saved records, each given symbol
		/// is subscribed as an index.
		/// </summary>
		public void SetIndexPopupRec(List<SelectedSymbol> a_Symbol)
		{
			if (savedm_arDispRecs.Count > 0)
			{
				if (m_arDispRecs.Count == 0)
				{
					foreach (CiRecord recd in this.savedm_arDispRecs.Values)
					{
						ExchangeHelper m_exchange = null;
						if (MdiTrading.CurrentExchanges.ContainsKey(recd.p_Exchange) && !string.IsNullOrEmpty(recd.p_Exchange))
						{
							m_exchange = MdiTrading.CurrentExchanges[recd.p_Exchange];
							if (!string.IsNullOrEmpty(recd.p_ValidUpto.Trim()))
							{
								// Parsed with Convert.ToDateTime in the current culture. Only the
								// dates are compared, so a record valid until today's server date
								// is kept.
								DateTime eDate = Convert.ToDateTime(recd.p_ValidUpto);
								if (MdiTrading.m_ServerTime.Date > eDate.Date)
								{
									continue;
								}
							}
							string symName = recd.p_strName;
							Symbol mktSymbol = m_exchange.GetSymbol(symName);
							SelectedSymbol a_symbol = new SelectedSymbol();
							a_symbol.strSymbol = recd.p_strName;
							a_symbol.strExchange = recd.p_Exchange;
							a_symbol.strInstType = recd.p_instType;
							a_symbol.strExpDate = recd.p_expDate;
							a_symbol.strStrike = recd.p_strikePrice;
							a_symbol.strOptType = recd.p_optType;
							a_symbol.strSeries = recd.p_strSeries;
							if (recd.is_security && mktSymbol != null)
							{
								this.AddSymbolsToWatch(a_symbol);
							}
							else
							{
								// Menu-style "&&" is turned back into "&" and the name
								// upper-cased, matching the names that tsEachIndex_Click passes.
								Subscribe(recd.p_Exchange, recd.p_strName.Replace("&&", "&").ToUpper());
							}
						}
					}
				}
			}
			else
			{
			foreach (SelectedSymbol a_symbol in a_Symbol)
			{
				string strIndName = a_symbol.strSymbol.Replace("&&", "&").ToUpper();
				string strExgName = a_symbol.strExchange;
				Subscribe(strExgName, strIndName);
				}
			}
		}

		private void tsClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void tsHideHead_Click(object sender, EventArgs e)
		{
			// Toggles the check mark; a checked item means no title, so the form becomes
			// borderless.
			tsHideHead.Checked = !tsHideHead.Checked;
			this.b_ShowTitle = !tsHideHead.Checked;
			if (tsHideHead.Checked)
			{
				this.FormBorderStyle = FormBorderStyle.None;
			}
			else
			{
				this.FormBorderStyle = FormBorderStyle.Sizable;
			}
		}

		private void tsOnTop_Click(object sender, EventArgs e)
		{
			// The form is hidden and shown again around setting TopMost; unchecking clears TopMost
			// and brings the form to the front.
			this.tsOnTop.Checked = !this.tsOnTop.Checked;
			if (this.tsOnTop.Checked)
			{
				this.Visible = false;
				this.TopMost = true;
				this.Show();
			}
			else
			{
				this.TopMost = false;
				this.BringToFront();
			}
		}

		private void tsHideFixedCol_Click(object sender, EventArgs e)
		{
			// The check mark hides header row 0, and b_ShowHead keeps the opposite value.
			tsHideFixedCol.Checked = !tsHideFixedCol.Checked;
			this.b_ShowHead = !tsHideFixedCol.Checked;
			this.fgcIndex.set_RowHidden(0, tsHideFixedCol.Checked);
		}

		private void tslMBPAll_DoubleClick(object sender, EventArgs e)
		{
			// Wired to both Click and DoubleClick. It opens View_Index through pWrkSpc, so
			// SetWorkSpace must have run before a click on a form that has rows.
			if (this.m_arDispRecs.Count > 0)
			{
				this.pWrkSpc.m_frmMdi.View_Index(this.m_arDispRecs);
			}
		}

		private void tslMBPAll_MouseHover(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.Hand;
		}

		private void tslMBPAll_MouseLeave(object sender, EventArgs e)
		{
			this.Cursor = Cursors.Default;
		}

		private void tscmbExcIndex_Leave(object sender, EventArgs e)
		{
			// Tries to select whatever text was typed. Text that is not an item leaves no
			// selection, and the index combo is then cleared.
			tscmbExcIndex.SelectedItem = this.tscmbExcIndex.Text;

			if (tscmbExcIndex.SelectedItem == null)
			{
				tscmbIndex.Text = "";
				tscmbIndex.Items.Clear();
			}
		}

		private void tscmbIndex_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				SelectIndexSubscribe();
			}
		}

		private void cmbo_TextChanged(object sender, EventArgs e)
		{
			// Upper-cases the text and puts the caret back where it was, so typing "ns" shows "NS"
			// with the caret after the "S".
			ToolStripComboBox cmbo = (ToolStripComboBox)sender;
			int i = cmbo.SelectionStart;
			cmbo.Text = cmbo.Text.ToUpper();
			cmbo.SelectionStart = i;
		}

		/// <summary>
		/// Runs on the Delete key for the selected data row. The record's updater is unsubscribed,
		/// then its row, record, updater and map entry are removed. SetRowIdx then refreshes the
		/// row indexes, and keys above the removed one shift down. With keys 1 to 4 and key 2
		/// deleted, 3 becomes 2 and 4 becomes 3.
		/// </summary>
		private void DeleteIndex()
		{
			if (this.fgcIndex.Row > 0)
			{
				int selectedIndx = this.fgcIndex.Row;
				string key = fgcIndex.get_TextMatrix(selectedIndx, fgcIndex.ColumnCollection.IndexOf("Key"));
				int keyInt = int.Parse(key);
				CiRecord selectedRecord = this.m_arDispRecs[keyInt];

				// The removal steps run only when the Key cell matches the record's own key.
				if (key.Equals(selectedRecord.p_Key.ToString()))
				{
					RecordUpdater updater = this.m_arUpdate[keyInt - 1];
					updater.UnSubscribe();
					this.fgcIndex.RemoveItem(selectedIndx);
					this.m_arDispRecs.Remove(keyInt);
					this.m_arUpdate.RemoveAt(keyInt - 1);
                    rowMapInitial.Remove(Convert.ToInt32(keyInt));
				}
				SetRowIdx();
				for (int i = keyInt + 1; i <= m_arDispRecs.Count + 1; i++)
				{
					CiRecord record = m_arDispRecs[i];
					int newKey = record.p_Key - 1;
					m_arDispRecs.Remove(i);
					m_arDispRecs.Add(newKey, record);
					record.p_Key = newKey;
					fgcIndex.set_TextMatrix(record.p_RowIndex, fgcIndex.ColumnCollection.IndexOf("Key"), record.p_Key.ToString());
				}
			}
		}

		/// <summary>
		/// Reads each row's Key cell and sets that record's p_RowIndex to the row, with an identity
		/// entry in rowMapInitial. This replaces any mapping left from a sort. An empty or
		/// non-numeric Key cell makes int.Parse throw.
		/// </summary>
		public void SetRowIdx()
		{
			for (int i = 1; i < fgcIndex.Rows; i++)
			{
				string key = fgcIndex.get_TextMatrix(i, fgcIndex.ColumnCollection.IndexOf("Key"));
				int keyInt = int.Parse(key);
				this.m_arDispRecs[keyInt].p_RowIndex = i;
				rowMapInitial[i] = i;
			}
			fgcIndex.Refresh();
		}

		private void fgcIndex_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Delete)
			{
				this.DeleteIndex();
			}
		}

		/// <summary>
		/// Builds one submenu per exchange with one item per index. '&amp;' is doubled because menu
		/// text treats a single '&amp;' as a mnemonic marker. The two branches differ only in that
		/// the non-workspace submenu text ends in " Index".
		/// </summary>
		public void setIndexContextMenu()
		{

			if (!fromws)
			{
				string strIndName = "";
				foreach (string indExgName in ExchangeHelper.IndexHelpDictionary.Keys)
				{
					ToolStripMenuItem ExchangeExpIndex = new ToolStripMenuItem();
					ExchangeExpIndex.Name = indExgName;
					ExchangeExpIndex.Text = indExgName + " Index";
					foreach (string indName in ExchangeHelper.IndexHelpDictionary[indExgName].IndexAndSubject.Keys)
					{
						ToolStripMenuItem IndexExchangeExp = new ToolStripMenuItem();
						strIndName = indName;
						if (indName.Contains("&"))
						{
							strIndName = indName.Replace("&", "&&");
						}
						IndexExchangeExp.Name = strIndName;
						IndexExchangeExp.Text = strIndName;
						IndexExchangeExp.Click += new System.EventHandler(this.tsEachIndex_Click);
						ExchangeExpIndex.DropDown.Items.Add(IndexExchangeExp);
					}
					this.contextExgIndex.Items.Add(ExchangeExpIndex);
				}
			}
			else
			{
				string strIndName = "";
				foreach (string indExgName in ExchangeHelper.IndexHelpDictionary.Keys)
				{
					ToolStripMenuItem ExchangeExpIndex = new ToolStripMenuItem();
					ExchangeExpIndex.Name = indExgName;
					ExchangeExpIndex.Text = indExgName;
					foreach (string indName in ExchangeHelper.IndexHelpDictionary[indExgName].IndexAndSubject.Keys)
					{
						ToolStripMenuItem IndexExchangeExp = new ToolStripMenuItem();
						strIndName = indName;
						if (indName.Contains("&"))
						{
							strIndName = indName.Replace("&", "&&");
						}
						IndexExchangeExp.Name = strIndName;
						IndexExchangeExp.Text = strIndName;
						IndexExchangeExp.Click += new System.EventHandler(this.tsEachIndex_Click);
						ExchangeExpIndex.DropDown.Items.Add(IndexExchangeExp);
					}
					this.contextExgIndex.Items.Add(ExchangeExpIndex);
				}
			}
		}

		/// <summary>
		/// Undoes the doubling, so "S&amp;&amp;P" becomes "S&amp;P", and upper-cases the name. The
		/// exchange comes from the Name of the parent submenu.
		/// </summary>
		private void tsEachIndex_Click(object sender, EventArgs e)
		{
			ToolStripMenuItem tsSelected = (ToolStripMenuItem)sender;
			string stIndName = tsSelected.Name.Replace("&&", "&").ToUpper();
			string stExgName = tsSelected.OwnerItem.Name;
			this.Subscribe(stExgName, stIndName);
		}

		/// <summary>
		/// With a theme set, the tool-strip image and three grid colours come from that theme's
		/// settings, with colours parsed as ARGB integers. Otherwise the default colours are
		/// applied. A non-empty TTV value is appended to the caption of column "82".
		/// </summary>
		private void Index_Load(object sender, EventArgs e)
		{
			if (!String.IsNullOrEmpty(MdiTrading.strThemes))
			{
				this.tstripIndex.BackgroundImage = (Image)Trading.Properties.Resources.ResourceManager.GetObject(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackGroundImage);
				this.fgcIndex.BackColorAlternate = Color.FromArgb(Int32.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorAlternate));
				this.fgcIndex.BackColorBkg = Color.FromArgb(Int32.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorBkg));
				this.fgcIndex.BackColor = Color.FromArgb(Int32.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColor));
			}
			else
			{
				if (saveandrestre == null)
				{
					saveandrestre = new SaveAndRestore3();
				}
				saveandrestre.setDefaultColorSetting(fgcIndex, null, tstripIndex, null);
			}
			if (MdiTrading.TTV != "")
			{
				fgcIndex.ColumnCollection["82"].Caption = "Mkt.Cap (Rs. " + MdiTrading.TTV + ")";
			}
		}
		/// <summary>
		/// Returns the form's own dictionary, so callers read and change the same instance.
		/// </summary>
		public Dictionary<int, CiRecord> GetIndexRecords()
		{
			return this.m_arDispRecs;
		}

		/// <summary>
		/// Restores a saved layout under the name strFrmName. Entries in strLstProp are used by
		/// position: 0, 2, 4, 5, 6, 7, 9 and 10 are colours as ARGB integers, 1 and 3 are fonts, 8
		/// is the grid-line style, and 11 and 12 are the width and height. Any exception is logged
		/// and ends the restore, leaving the settings already applied in place.
		/// </summary>
		public void SetFormDesign(string strFrmName)
		{
			C1.Win.C1FlexGrid.Classic.C1FlexGridClassic newfgc = null;
			List<int> columnWidthInfo = new List<int>();
			List<string> strLstProp = new List<string>();
			colDetails = new Dictionary<string, bool>();
			string themesname = "";

			try
			{
				string strWksNameandCsv = "";
				if (this.pWrkSpc != null && this.pWrkSpc.m_wrkSpcStyle.ToString() == "STYLE_CASCADE")
				{
					strWksNameandCsv = this.pWrkSpc.m_wrkSpcName;
				}
				// The form name is set first because LoadCols reads the saved layout by this.Name.
				this.Name = strFrmName;
				strLstProp.Clear();
				saveandrestre.LoadCols(this.Name, this.fgcIndex, newfgc, ref colDetails, ref columnWidthInfo, ref strLstProp, false, ref themesname, strWksNameandCsv);

				if (strLstProp.Count != 0)
				{
					this.fgcIndex.BackColorFixed = Color.FromArgb(int.Parse(strLstProp[0]));
					this.fgcIndex.ForeColor = Color.FromArgb(int.Parse(strLstProp[4]));
					this.fgcIndex.BackColor = Color.FromArgb(int.Parse(strLstProp[5]));
					this.fgcIndex.BackColorAlternate = Color.FromArgb(int.Parse(strLstProp[6]));
					this.fgcIndex.BackColorBkg = Color.FromArgb(int.Parse(strLstProp[7]));
					this.fgcIndex.BackColorSel = Color.FromArgb(int.Parse(strLstProp[9]));
					this.fgcIndex.Styles.Focus.BackColor = Color.FromArgb(int.Parse(strLstProp[10]));
					this.Size = new Size(int.Parse(strLstProp[11]),int.Parse(strLstProp[12]));
					if (strLstProp[8] == GridStyleSettings.Flat.ToString())
					{
						this.fgcIndex.GridLinesFixed = GridStyleSettings.Flat;
						this.fgcIndex.GridLines = GridStyleSettings.Flat;
					}
					else
					{
						this.fgcIndex.GridLinesFixed = GridStyleSettings.None;
						this.fgcIndex.GridLines = GridStyleSettings.None;
					}
					String[] strFixedProp = new String[] { "", "", "" };
					// A font entry has the form name:size:bold:italic, so "Tahoma:8.25:True:False"
					// gives bold 8.25-point Tahoma. Bold wins over italic, and regular is used
					// only when both flags are "False".
					strFixedProp = strLstProp[1].Split(new char[] { ':' });
					if ((strFixedProp[2] != null) && (strFixedProp[2].Equals("True")))
					{
						this.fgcIndex.Styles.Fixed.Font = new Font(strFixedProp[0], float.Parse(strFixedProp[1].ToString()), FontStyle.Bold);
					}
					else if ((strFixedProp[3] != null) && (strFixedProp[3].Equals("True")))
					{
						this.fgcIndex.Styles.Fixed.Font = new Font(strFixedProp[0], float.Parse(strFixedProp[1].ToString()), FontStyle.Italic);
					}
					else if ((strFixedProp[2] != null) && strFixedProp[2].Equals("False") && (strFixedProp[3] != null) && strFixedProp[3].Equals("False"))
					{
						this.fgcIndex.Styles.Fixed.Font = new Font(strFixedProp[0], float.Parse(strFixedProp[1].ToString()), FontStyle.Regular);
					}
					this.fgcIndex.Styles.Fixed.ForeColor = Color.FromArgb(int.Parse(strLstProp[2]));
					String[] strCellProp = new String[] { "", "", "" };
					// The cell font follows the same format as the fixed font, but regular needs
					// only the bold flag to be "False".
					strCellProp = strLstProp[3].Split(new char[] { ':' });
					if ((strCellProp[2] != null) && (strCellProp[2].Equals("True")))
					{
						this.fgcIndex.Font = new Font(strCellProp[0], float.Parse(strCellProp[1].ToString()), FontStyle.Bold);
					}
					else if ((strCellProp[3] != null) && (strCellProp[3].Equals("True")))
					{
						this.fgcIndex.Font = new Font(strCellProp[0], float.Parse(strCellProp[1].ToString()), FontStyle.Italic);
					}
					else if ((strCellProp[2] != null) && (strCellProp[2].Equals("False")))
					{
						this.fgcIndex.Font = new Font(strCellProp[0], float.Parse(strCellProp[1].ToString()), FontStyle.Regular);
					}
				}
				if (!string.IsNullOrEmpty(themesname))
				{
					if (frmApplyThemes == null)
					{
						frmApplyThemes = new ApplyThemes(frmMdi);
					}
					frmApplyThemes.SetThemesInForms(this, themesname);
				}
				int i = 0;
				// Shown columns are moved to the front in the saved order and given widths by
				// position; hidden columns stay where they are. With {A: shown, B: hidden, C:
				// shown}, A goes to 0 with width 0 and C to 1 with width 1.
				foreach (string key in colDetails.Keys)
				{
					bool isvisible = colDetails[key];
					int colIndex = fgcIndex.get_ColIndex(key);
					fgcIndex.set_ColHidden(colIndex, !isvisible);
					if (isvisible)
					{
						fgcIndex.ColumnCollection.Move(colIndex, i);
						fgcIndex.set_ColWidth(i, columnWidthInfo[i]);
						i++;
					}
				}
			}
			catch (Exception ex)
			{
				MdiTrading.pLogger.WriteLine(LogType.Error, "Index restore " + ex.Message.ToString());
			}
		}

		/// <summary>
		/// For each exchange only the first index is subscribed, because of the break. Its record
		/// has key and row 0, so it never gets a grid row, and DoUpdate uses it only to update that
		/// exchange's field-22 label. The updaters are kept in m_RecUpdateList for StopSubscribe.
		/// </summary>
		public void LUTSubscribe()
		{
            m_RecUpdateList = new List<RecordUpdater>();
			foreach (string strExchange in ExchangeHelper.IndexHelpDictionary.Keys)
			{
				foreach (string strInd in ExchangeHelper.IndexHelpDictionary[strExchange].IndexAndSubject.Keys)
				{
					CiRecord ciRecList = new CiRecord();
					ciRecList.p_strName = strInd;
					ciRecList.p_Exchange = strExchange;
					ExchangeHelper.GetRIC(ref ciRecList);
					ciRecList.LoadFIDs(MdiTrading.IndexFid);
					ciRecList.SetDisplayForm(this);
					ciRecList.p_Key = 0;
					ciRecList.p_RowIndex = 0;
					
					ciRecList.SetFieldDisplayFormat();
					RecordUpdater r1 = new RecordUpdater();
                    r1.SetDisplayRecord(ref ciRecList);
                    r1.Subscribe();
                    this.m_RecUpdateList.Add(r1);
                    break;
				}
			}
		}

		/// <summary>
		/// Adds a fixed "Last Updated On" label, then one empty label per exchange named after that
		/// exchange. DoUpdate finds these labels by name when field id 22 arrives.
		/// </summary>
		public void CreateLastUpdateLabel()
		{
			ToolStripLabel s = new ToolStripLabel();
			s.AutoSize = true;
			s.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			s.Anchor = AnchorStyles.Right;
			s.Alignment = ToolStripItemAlignment.Left;
			s.TextAlign = ContentAlignment.MiddleCenter;
			s.Text = "     Last Updated On - ";
			this.tstripIndex.Items.Add(s);

			foreach (string strExc in ExchangeHelper.IndexHelpDictionary.Keys)
			{
				ToolStripLabel t = new ToolStripLabel();
				t.Name = strExc;
				t.AutoSize = true;
				t.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
				t.Anchor = AnchorStyles.Right;
				t.Alignment = ToolStripItemAlignment.Left;
				t.TextAlign = ContentAlignment.MiddleCenter;

				this.tstripIndex.Items.Add(t);
			}
		}

		/// <summary>
		/// Stores the reference that InitialSubscribe later reads; the dictionary itself is not
		/// copied.
		/// </summary>
		public void SetSaveSymbolsRec(Dictionary<int, CiRecord> lst_CiRec)
		{
			this.m_lstSavedCiRecords = lst_CiRec;

		}
		public Dictionary<int, CiRecord> GetSavedSymbolsRec()
		{
			return this.m_lstSavedCiRecords;
		}

		private void saveFormSettingsToolStripMenu_Click(object sender, EventArgs e)
		{
			// Uses a new local SaveAndRestore3, which hides the field of the same name, to save
			// the form's properties.
			SaveAndRestore3 saveandrestre = new SaveAndRestore3();
			saveandrestre.formPropertiesSave(this);
		}

		private void Index_MouseDown(object sender, MouseEventArgs e)
		{
			// Body dragging is turned off for forms in a workspace.
			if (e.Button == MouseButtons.Left && !fromws)
			{
				ReleaseCapture();
				SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
			}
		}
		private void fgcIndex_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left && !fromws)
			{
				ReleaseCapture();
				SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
			}
		}

		private void tstripIndex_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left && !fromws)
			{
				ReleaseCapture();
				SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
			}
		}
		#endregion

		#region "WIndows form designer generated code"

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private SplitContainer splitMBP;
		private ToolStripComboBox tscmbExcIndex;
		private ToolStripButton toolStripButton1;
		public ToolStripLabel tslMBPAll;
		private ToolStripComboBox tscmbIndex;
		public ToolStrip tstripIndex;
		/// <summary>
		/// Columns are named by field id as text, plus named columns such as "Key", "Series",
		/// "Exchange" and "Security". DoUpdate and the add methods find them through
		/// ColumnCollection.IndexOf.
		/// </summary>
		public C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcIndex;
		private ContextMenuStrip cntxSaveFrmSettings;
		private ToolStripMenuItem saveFormSettingsToolStripMenuItem;
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only the designer container is disposed here before the base form's own disposal.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Index));
			this.splitMBP = new System.Windows.Forms.SplitContainer();
			this.tstripIndex = new System.Windows.Forms.ToolStrip();
			this.tslMBPAll = new System.Windows.Forms.ToolStripLabel();
			this.tscmbIndex = new System.Windows.Forms.ToolStripComboBox();
			this.tscmbExcIndex = new System.Windows.Forms.ToolStripComboBox();
			this.fgcIndex = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
			this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
			this.cntxSaveFrmSettings = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.saveFormSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.splitMBP.Panel1.SuspendLayout();
			this.splitMBP.Panel2.SuspendLayout();
			this.splitMBP.SuspendLayout();
			this.tstripIndex.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fgcIndex)).BeginInit();
			this.cntxSaveFrmSettings.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitMBP
			// 
			this.splitMBP.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitMBP.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitMBP.IsSplitterFixed = true;
			this.splitMBP.Location = new System.Drawing.Point(0, 0);
			this.splitMBP.Name = "splitMBP";
			this.splitMBP.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitMBP.Panel1
			// 
			this.splitMBP.Panel1.Controls.Add(this.tstripIndex);
			this.splitMBP.Panel1MinSize = 0;
			// 
			// splitMBP.Panel2
			// 
			this.splitMBP.Panel2.Controls.Add(this.fgcIndex);
			this.splitMBP.Size = new System.Drawing.Size(805, 177);
			this.splitMBP.SplitterDistance = 25;
			this.splitMBP.SplitterWidth = 1;
			this.splitMBP.TabIndex = 1;
			// 
			// tstripIndex
			// 
			this.tstripIndex.BackgroundImage = global::Trading.Properties.Resources.bg_2;
			this.tstripIndex.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tstripIndex.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tstripIndex.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tstripIndex.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslMBPAll,
            this.tscmbIndex,
            this.tscmbExcIndex});
			this.tstripIndex.Location = new System.Drawing.Point(0, 0);
			this.tstripIndex.Name = "tstripIndex";
			this.tstripIndex.Size = new System.Drawing.Size(805, 25);
			this.tstripIndex.TabIndex = 4;
			this.tstripIndex.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tstripIndex_MouseDown);
			// 
			// tslMBPAll
			// 
			this.tslMBPAll.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tslMBPAll.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.tslMBPAll.Name = "tslMBPAll";
			this.tslMBPAll.Size = new System.Drawing.Size(58, 22);
			this.tslMBPAll.Text = "Index ...";
			this.tslMBPAll.MouseHover += new System.EventHandler(this.tslMBPAll_MouseHover);
			this.tslMBPAll.MouseLeave += new System.EventHandler(this.tslMBPAll_MouseLeave);
			this.tslMBPAll.DoubleClick += new System.EventHandler(this.tslMBPAll_DoubleClick);
			this.tslMBPAll.Click += new System.EventHandler(this.tslMBPAll_DoubleClick);
			// 
			// tscmbIndex
			// 
			this.tscmbIndex.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.tscmbIndex.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.tscmbIndex.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.tscmbIndex.Name = "tscmbIndex";
			this.tscmbIndex.Size = new System.Drawing.Size(121, 25);
			this.tscmbIndex.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tscmbIndex_KeyDown);
			this.tscmbIndex.TextUpdate += new System.EventHandler(this.cmbo_TextChanged);
			// 
			// tscmbExcIndex
			// 
			this.tscmbExcIndex.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.tscmbExcIndex.AutoSize = false;
			this.tscmbExcIndex.AutoToolTip = true;
			this.tscmbExcIndex.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tscmbExcIndex.Margin = new System.Windows.Forms.Padding(1, 3, 1, 0);
			this.tscmbExcIndex.Name = "tscmbExcIndex";
			this.tscmbExcIndex.Size = new System.Drawing.Size(70, 21);
			this.tscmbExcIndex.ToolTipText = "Choose Exchange";
			this.tscmbExcIndex.SelectedIndexChanged += new System.EventHandler(this.tscmbExcIndex_SelectedIndexChanged);
			this.tscmbExcIndex.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tscmbExcIndex_KeyDown);
			this.tscmbExcIndex.Leave += new System.EventHandler(this.tscmbExcIndex_Leave);
			this.tscmbExcIndex.TextChanged += new System.EventHandler(this.cmbo_TextChanged);
			// 
			// fgcIndex
			// 
			this.fgcIndex.AutoResize = false;
			this.fgcIndex.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(237)))), ((int)(((byte)(250)))));
			this.fgcIndex.BackColorBkg = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(237)))), ((int)(((byte)(250)))));
			this.fgcIndex.BackColorFixed = System.Drawing.Color.DarkGray;
			this.fgcIndex.BackColorSel = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(204)))), ((int)(((byte)(51)))));
			this.fgcIndex.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None;
			this.fgcIndex.Cols = 25;
			this.fgcIndex.ColumnInfo = resources.GetString("fgcIndex.ColumnInfo");
			this.fgcIndex.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fgcIndex.ExplorerBar = C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.SortShow;
			this.fgcIndex.ExtendLastCol = true;
			this.fgcIndex.FixedCols = 0;
			this.fgcIndex.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
			this.fgcIndex.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.fgcIndex.ForeColorSel = System.Drawing.SystemColors.WindowText;
			this.fgcIndex.GridColorFixed = System.Drawing.SystemColors.ControlDark;
			this.fgcIndex.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
			this.fgcIndex.Location = new System.Drawing.Point(0, 0);
			this.fgcIndex.Name = "fgcIndex";
			this.fgcIndex.NodeClosedPicture = null;
			this.fgcIndex.NodeOpenPicture = null;
			this.fgcIndex.OutlineCol = -1;
			this.fgcIndex.Rows = 1;
			this.fgcIndex.SelectionMode = C1.Win.C1FlexGrid.Classic.SelModeSettings.ByRow;
			this.fgcIndex.SheetBorder = System.Drawing.Color.Transparent;
			this.fgcIndex.ShowSort = false;
			this.fgcIndex.Size = new System.Drawing.Size(805, 151);
			this.fgcIndex.StyleInfo = resources.GetString("fgcIndex.StyleInfo");
			this.fgcIndex.TabIndex = 4;
			this.fgcIndex.TextStyleFixed = C1.Win.C1FlexGrid.Classic.TextStyleSettings.InsetLight;
			this.fgcIndex.TreeColor = System.Drawing.Color.DarkGray;
			this.fgcIndex.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fgcIndex_KeyDown);
			this.fgcIndex.MouseDown += new System.Windows.Forms.MouseEventHandler(this.fgcIndex_MouseDown);
			this.fgcIndex.AfterSort += new C1.Win.C1FlexGrid.SortColEventHandler(this.fgcIndex_AfterSort);
			this.fgcIndex.BeforeSort += new C1.Win.C1FlexGrid.SortColEventHandler(this.fgcIndex_BeforeSort);
			// 
			// toolStripButton1
			// 
			this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
			this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton1.Name = "toolStripButton1";
			this.toolStripButton1.Size = new System.Drawing.Size(23, 22);
			this.toolStripButton1.Text = "toolStripButton1";
			// 
			// cntxSaveFrmSettings
			// 
			this.cntxSaveFrmSettings.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveFormSettingsToolStripMenuItem});
			this.cntxSaveFrmSettings.Name = "contextMenuStrip1";
			this.cntxSaveFrmSettings.Size = new System.Drawing.Size(175, 26);
			// 
			// saveFormSettingsToolStripMenuItem
			// 
			this.saveFormSettingsToolStripMenuItem.Name = "saveFormSettingsToolStripMenuItem";
			this.saveFormSettingsToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
			this.saveFormSettingsToolStripMenuItem.Text = "Save Form Settings";
			this.saveFormSettingsToolStripMenuItem.Click += new System.EventHandler(this.saveFormSettingsToolStripMenu_Click);
			// 
			// Index
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(805, 177);
			this.Controls.Add(this.splitMBP);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Index";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Index";
			this.Load += new System.EventHandler(this.Index_Load);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Index_MouseDown);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Index_FormClosing);
			this.Resize += new System.EventHandler(this.Index_Resize);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Index_KeyDown);
			this.splitMBP.Panel1.ResumeLayout(false);
			this.splitMBP.Panel1.PerformLayout();
			this.splitMBP.Panel2.ResumeLayout(false);
			this.splitMBP.ResumeLayout(false);
			this.tstripIndex.ResumeLayout(false);
			this.tstripIndex.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.fgcIndex)).EndInit();
			this.cntxSaveFrmSettings.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
