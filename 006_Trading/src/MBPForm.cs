namespace Trading
{
    /// <summary>
    /// A pooled market-by-price window (MdiTrading.LoadMBPFormData keeps three, shows a free one for
    /// the active row and hides it again on close): the FAO market-by-price window.
    /// </summary>
    public class MBPForm : FAOMBPForm
    {
        public MBPForm(MdiTrading objmdi)
            : base(objmdi)
        {
        }

        /// <summary>True while the window shows a symbol; a hidden window is free for reuse.</summary>
        public bool SetGetShowMBPForm { get; set; }

        public void LoadData(SelectedSymbol a_SelectedSymbol)
        {
            LoadInitialData(a_SelectedSymbol);
        }

        /// <summary>Lays the depth and value fields out again (captions in the current language) for the shown symbol.</summary>
        public void updateMbpFields()
        {
            setFlexGrid();
        }
    }
}
