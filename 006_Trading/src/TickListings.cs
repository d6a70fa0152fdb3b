/*
 * Lists the trades of one instrument as they arrive. LoadInitialData resets the grid, builds a
 * record for the chosen symbol and subscribes it through a RecordUpdater. UpdateWatch runs on the
 * form's thread and puts each new last-traded price in a row under the header. UnSubscribe, also
 * run when the form closes, drops the updater. The grid, the record and the last price are state
 * shared by these steps.
 */
using System;
using System.Windows.Forms;

namespace Trading
{
    /// <summary>
    /// Market movement of one instrument: every trade its quote reports (time, price, quantity,
    /// change and day volume), newest first, with an up or down mark against the trade before.
    /// </summary>
    public partial class TickListings : MagicForm
    {
        /// <summary>Set by the caller once the instrument is loaded.</summary>
        public bool b_AfterLoad;

        /// <summary>
        /// Most data rows the grid keeps. With the header row the grid holds at most 501 rows, and
        /// UpdateWatch drops rows past that.
        /// </summary>
        private const int MAX_TICKS = 500;
        private CiRecord m_record;
        private RecordUpdater m_recUpdate;
        /// <summary>
        /// Price of the previous listed trade, 0 before the first one. UpdateWatch compares against
        /// it for the up or down mark.
        /// </summary>
        private double dLastPrice;

        public TickListings()
        {
            InitializeComponent();
            Icon = MdiTrading.Appl_Ion;
        }

        public void LoadInitialData(SelectedSymbol a_Symbol)
        {
            // Drops the previous instrument's subscription first, so a reload never leaves two
            // updaters feeding one grid. The grid and the mark history are reset even when the new
            // symbol is rejected below.
            UnSubscribe();
            fgcTickListing.Rows = 1;
            dLastPrice = 0;
            if (a_Symbol == null || !MdiTrading.CurrentExchanges.ContainsKey(a_Symbol.strExchange))
                return;
            ExchangeHelper exchange = MdiTrading.CurrentExchanges[a_Symbol.strExchange];
            m_record = new CiRecord();
            m_record.SetDisplayForm(this);
            m_record.LoadFIDs(MdiTrading.WatchFid);
            m_record.p_Exchange = a_Symbol.strExchange;
            m_record.p_strName = a_Symbol.strSymbol;
            m_record.p_strSeries = a_Symbol.strSeries;
            m_record.p_instType = a_Symbol.strInstType;
            m_record.p_expDate = a_Symbol.strExpDate;
            m_record.p_strikePrice = a_Symbol.strStrike;
            m_record.p_optType = a_Symbol.strOptType;
            // The exchange looks up the instrument's RIC before display formats are set and before
            // the updater subscribes with the record.
            exchange.GetRIC(ref m_record, "FD");
            m_record.setVenueDisplayFormat = exchange.SetGetPrecision;
            m_record.SetFieldDisplayFormat();
            lblSymbol.Text = a_Symbol.strExchange + " : " + a_Symbol.strSymbol + " " + a_Symbol.strSeries + " " + a_Symbol.strInstType + " " + a_Symbol.strExpDate + " " + a_Symbol.strStrike + " " + a_Symbol.strOptType;
            m_recUpdate = new RecordUpdater();
            m_recUpdate.SetDisplayRecord(ref m_record);
            m_recUpdate.Subscribe();
        }

        public override void UnSubscribe()
        {
            if (m_recUpdate != null)
            {
                m_recUpdate.UnSubscribe();
                m_recUpdate = null;
            }
        }

        private delegate void DoUpdateDelegate(CiRecord a_rec);

        public override void UpdateWatch(CiRecord a_rec)
        {
            if (this.InvokeRequired)
            {
                if (!IsDisposed)
                    this.BeginInvoke(new DoUpdateDelegate(UpdateWatch), new object[] { a_rec });
                return;
            }
            CiField ltp = a_rec.GetFieldByFid(10);
            if (ltp == null || ltp.p_State != (int)CiField.FIELD_STATE.ACTIVE)
                return;
            // Each trade is listed once: the price field stays active until the next trade.
            ltp.p_State = (int)CiField.FIELD_STATE.INACTIVE;
            double price;
            // A price that does not parse leaves price at 0. That resets dLastPrice, so the next
            // trade gets no mark.
            double.TryParse(Convert.ToString(ltp.p_Data), out price);
            // The new row goes in at index 1, right under the header, so the newest trade is on
            // top.
            fgcTickListing.AddItem("", 1);
            fgcTickListing.SetData(1, "time", FieldText(a_rec, 22));
            fgcTickListing.SetData(1, "ltp", Convert.ToString(ltp.p_Data));
            fgcTickListing.SetData(1, "ltq", FieldText(a_rec, 20));
            fgcTickListing.SetData(1, "change", FieldText(a_rec, 11));
            fgcTickListing.SetData(1, "volume", FieldText(a_rec, 17));
            // No mark for the first trade or an unchanged price. With dLastPrice 100, a trade at
            // 101 is marked Up, a second at 101 gets nothing, and then 99 is marked Down.
            if (dLastPrice != 0 && price != dLastPrice)
            {
                fgcTickListing.SetData(1, "direction", price > dLastPrice ? "Up" : "Down");
            }
            dLastPrice = price;
            // Cutting Rows removes rows from the bottom, so the oldest trade goes: at 502 rows the
            // grid is set back to 501.
            if (fgcTickListing.Rows > MAX_TICKS + 1)
                fgcTickListing.Rows = MAX_TICKS + 1;
        }

        private static string FieldText(CiRecord a_rec, int fid)
        {
            CiField field = a_rec.GetFieldByFid(fid);
            // A field the record lacks gives an empty cell instead of an error.
            return field == null ? "" : Convert.ToString(field.p_Data);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Ends the subscription before the base close handling, so the updater stops feeding
            // this form once it is closed.
            UnSubscribe();
            base.OnFormClosed(e);
        }
    }
}
