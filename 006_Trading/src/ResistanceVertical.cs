/*
 * Fills two grids for one symbol. The constructor writes the row labels once. AddSelectedSymbols
 * first clears every value through UnSubscribe, then calls the summary web service on the calling
 * thread with the symbol's exchange and code. It writes the first returned record into the company
 * rows and the six level rows.
 */
using System;
using System.Windows.Forms;
using Trading.WebRefSummary;

namespace Trading
{
    /// <summary>
    /// The Symbol View's support and resistance window: for the workspace's symbol, its company and
    /// series, and the levels from the market summary web service one under the other (second and
    /// first resistance, pivot, close, first and second support).
    /// </summary>
    public partial class ResistanceVertical : MagicForm
    {
        private Workspace pWrkSpc;
        private WsSummary wss;
        private SelectedSymbol m_Symbol;

        /// <summary>
        /// Row order of the level grid: AddSelectedSymbols writes its values array in this same
        /// order, and UnSubscribe clears Levels.Length rows, so a new level needs both lists
        /// changed together.
        /// </summary>
        private static readonly string[] Levels = { "Second Resistance", "First Resistance", "Pivot Point", "Close Price", "First Support", "Second Support" };

        public ResistanceVertical()
        {
            InitializeComponent();
            Icon = MdiTrading.Appl_Ion;
            wss = new WsSummary();
            // The proxy timeout is in milliseconds, so a slow service blocks the call in
            // AddSelectedSymbols for at most about five seconds.
            wss.Timeout = 5000;
            setRange();
        }

        public void SetWorkSpace(Workspace aWrkSpc)
        {
            pWrkSpc = aWrkSpc;
        }

        /// <summary>The level names in the grid's first column (in the user's language).</summary>
        public void setRange()
        {
            for (int i = 0; i < Levels.Length; i++)
                fgcresistancevertical.SetData(i, "level", Levels[i]);
            fgcCompanyInfo.SetData(0, "field", "Company");
            fgcCompanyInfo.SetData(1, "field", "Symbol");
            fgcCompanyInfo.SetData(2, "field", "Series");
        }

        /// <summary>The tool strip names the symbol (Arabic: exchange first).</summary>
        public void SetToolStripText()
        {
            if (m_Symbol == null)
                return;
            // For symbol S on exchange E the label reads "S : E", or "E : S" when Arabic is set.
            tsresistance.Items[0].Text = MdiTrading.Arabic ? m_Symbol.strExchange + " : " + m_Symbol.strSymbol : m_Symbol.strSymbol + " : " + m_Symbol.strExchange;
        }

        public override void AddSelectedSymbols(SelectedSymbol a_Symbol)
        {
            // Clearing first means a null, empty or failing symbol leaves blank values rather than
            // the previous symbol's.
            UnSubscribe();
            m_Symbol = a_Symbol;
            if (a_Symbol == null || a_Symbol.strSymbol == "")
                return;
            SetToolStripText();
            supportResistence[] levels;
            try
            {
                levels = wss.getSupportResistence(a_Symbol.strExchange, a_Symbol.strSymbol);
            }
            catch (Exception ex)
            {
                // Failures are only logged; the window stays blank and no exception leaves the
                // method.
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in support resistance : " + ex.Message);
                return;
            }
            if (levels == null || levels.Length == 0)
                return;
            // Only the first record is shown; any further records are ignored.
            supportResistence sr = levels[0];
            fgcCompanyInfo.SetData(0, "value", sr.company);
            fgcCompanyInfo.SetData(1, "value", sr.symbol);
            fgcCompanyInfo.SetData(2, "value", sr.series);
            object[] values = { sr.secondResistance, sr.firstResistance, sr.pivotPoint, sr.closePrice, sr.firstSupport, sr.secondSupport };
            for (int i = 0; i < values.Length; i++)
                fgcresistancevertical.SetData(i, "value", values[i]);
        }

        public override void UnSubscribe()
        {
            for (int i = 0; i < Levels.Length; i++)
                fgcresistancevertical.SetData(i, "value", null);
            // Three rows, matching the Company, Symbol and Series rows written by setRange.
            for (int i = 0; i < 3; i++)
                fgcCompanyInfo.SetData(i, "value", null);
        }

        public override void SetTheme()
        {
            SaveAndRestore3 saveandrestre = new SaveAndRestore3();
            saveandrestre.setDefaultColorSetting(fgcresistancevertical, null, tsresistance, null);
        }
    }
}
