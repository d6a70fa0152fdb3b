namespace Trading
{
    /// <summary>
    /// Snap quote (Shift+F9): the depth, prices and values of the active row's instrument in one
    /// window, re-seeded from the active row each time it is shown.
    /// </summary>
    public class SnapQuote : FAOMBPForm
    {
        public SnapQuote(MdiTrading objmdi)
            : base(objmdi)
        {
            this.Text = "Snap Quote";
        }

        /// <summary>True while the snap quote is the active window (the order window then takes its symbol).</summary>
        public bool IsActivateSnapQuote;

        protected override void OnActivated(System.EventArgs e)
        {
            IsActivateSnapQuote = true;
            base.OnActivated(e);
        }

        protected override void OnDeactivate(System.EventArgs e)
        {
            IsActivateSnapQuote = false;
            base.OnDeactivate(e);
        }

        private CiRecord m_InitRecord;

        public void SetInitiallData(CiRecord a_rec)
        {
            m_InitRecord = a_rec;
        }

        public void InitialSubscribe()
        {
            UnSubscribe();
            if (m_InitRecord != null)
            {
                LoadInitialData(m_InitRecord);
            }
        }

        public SelectedSymbol GetSnapQuoteSymbol()
        {
            return GetMBPSelectedSymbol();
        }
    }
}
