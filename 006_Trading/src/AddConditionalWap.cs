/*
 * Builds a watch workspace from one exchange's symbol table, keeping the contracts whose chosen
 * numeric column meets a comparison. The constructor fills the operator and exchange lists, and
 * selecting an exchange lists its numeric columns. The caller supplies the names in use through
 * SetWspToCoditionalWsp. btnCreate_Click then checks the name and number, scans the rows and sets
 * m_CWspCiRecordList, m_WorkSpcName, ToolLbl and bCreated before closing. Cancel closes with
 * bCreated still false.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

namespace Trading
{
    /// <summary>
    /// File / Conditional workspace: a new watch workspace holding the contracts of an exchange whose
    /// symbol list value meets a condition (e.g. ClosingRate &gt; 500), at most MAX_SYMBOLS of them.
    /// </summary>
    public partial class AddConditionalWap : Form
    {
        private const int MAX_SYMBOLS = 100;
        private MdiTrading frmMdi;
        private ArrayList m_WorkspaceNames = new ArrayList();

        public bool bCreated;
        public string m_WorkSpcName = "";
        /// <summary>The contracts that met the condition, as the watch's saved records.</summary>
        public List<CiRecord> m_CWspCiRecordList = new List<CiRecord>();
        /// <summary>The condition, shown on the watch's tool strip.</summary>
        public string ToolLbl = "";

        public AddConditionalWap(MdiTrading objMdi)
        {
            InitializeComponent();
            Icon = MdiTrading.Appl_Ion;
            frmMdi = objMdi;
            cmbOperator.Items.AddRange(new object[] { ">", ">=", "<", "<=", "=" });
            cmbOperator.SelectedIndex = 0;
            foreach (string strExchange in MdiTrading.CurrentExchanges.Keys)
                cmbExchange.Items.Add(strExchange);
            // InitializeComponent has already wired the handler, so this selection runs
            // cmbExchange_SelectedIndexChanged and fills the field list for the first exchange.
            if (cmbExchange.Items.Count > 0)
                cmbExchange.SelectedIndex = 0;
        }

        /// <summary>The names already in use (open tabs and workspaces); a new name must differ from all.</summary>
        public void SetWspToCoditionalWsp(C1.Win.C1Command.C1DockingTabPages tabPages, ArrayList workspaceNames)
        {
            // The tab page's Name, not its caption, is what counts as a used name.
            foreach (TabPage page in tabPages)
                m_WorkspaceNames.Add(page.Name);
            m_WorkspaceNames.AddRange(workspaceNames);
        }

        /// <summary>
        /// The exchange's numeric symbol list columns (a number in every row that has a value; the list keeps most
        /// columns as text) are the fields a condition can test.
        /// </summary>
        private void cmbExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Cleared first so no field of the previous exchange survives; if the exchange has no
            // table, the list stays empty and Create refuses.
            cmbField.Items.Clear();
            DataTable dt = Symbols();
            if (dt == null)
                return;
            foreach (DataColumn column in dt.Columns)
            {
                bool numeric = false;
                double number;
                // Empty cells are skipped and the first unparsable cell excludes the column. For
                // example, "12.5", "", "300" qualifies, but "12.5", "N/A" does not. A column with
                // no values, or a table with no rows, leaves numeric false.
                foreach (DataRow row in dt.Rows)
                {
                    string text = Convert.ToString(row[column], CultureInfo.InvariantCulture);
                    if (text == "")
                        continue;
                    numeric = double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number);
                    if (!numeric)
                        break;
                }
                if (numeric)
                    cmbField.Items.Add(column.ColumnName);
            }
            // ClosingRate is preselected when it proved numeric.
            if (cmbField.Items.Contains("ClosingRate"))
                cmbField.SelectedItem = "ClosingRate";
            else if (cmbField.Items.Count > 0)
                cmbField.SelectedIndex = 0;
        }

        private DataTable Symbols()
        {
            string strExchange = Convert.ToString(cmbExchange.SelectedItem);
            return MdiTrading.CurrentExchanges.ContainsKey(strExchange) ? MdiTrading.CurrentExchanges[strExchange].getDataTable() : null;
        }

        private void btnCreate_Click(object sender, EventArgs e)
        {
            string name = txtName.Text.Trim();
            double value;
            // ArrayList.Contains compares strings exactly, so names differing only in case are
            // both accepted.
            if (name == "" || m_WorkspaceNames.Contains(name))
            {
                lblMessage.Text = "Enter a workspace name not in use.";
                return;
            }
            DataTable dt = Symbols();
            // The typed number is parsed in the user's culture, while cells are parsed in the
            // invariant culture.
            if (dt == null || cmbField.SelectedItem == null || !double.TryParse(txtValue.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out value))
            {
                lblMessage.Text = "Choose a field and enter a number.";
                return;
            }
            string field = cmbField.SelectedItem.ToString();
            string strExchange = cmbExchange.SelectedItem.ToString();
            // Each scan starts empty, so the list holds only this condition's matches.
            m_CWspCiRecordList.Clear();
            foreach (DataRow row in dt.Rows)
            {
                // Rows are taken in table order, and scanning stops at the hundredth match without
                // looking further.
                if (m_CWspCiRecordList.Count == MAX_SYMBOLS)
                    break;
                double cell;
                // Empty or non-numeric cells in the field are skipped, as are cells that fail the
                // comparison.
                if (!double.TryParse(Convert.ToString(row[field], CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture, out cell) || !Meets(cell, cmbOperator.Text, value))
                    continue;
                CiRecord rec = new CiRecord();
                rec.p_Exchange = strExchange;
                // SecurityCode must be a column of the table; the other columns are optional and
                // become "" when absent.
                rec.p_strName = Convert.ToString(row["SecurityCode"]);
                rec.p_strSeries = dt.Columns.Contains("Series") ? Convert.ToString(row["Series"]) : "";
                rec.p_instType = dt.Columns.Contains("InstrumentType") ? Convert.ToString(row["InstrumentType"]) : "";
                rec.p_expDate = dt.Columns.Contains("ExpirationDate") ? Convert.ToString(row["ExpirationDate"]) : "";
                rec.p_strikePrice = dt.Columns.Contains("StrikePrice") ? Convert.ToString(row["StrikePrice"]) : "";
                rec.p_optType = dt.Columns.Contains("OptionType") ? Convert.ToString(row["OptionType"]) : "";
                rec.p_strScripcode = dt.Columns.Contains("VenueScripCode") ? Convert.ToString(row["VenueScripCode"]) : "";
                m_CWspCiRecordList.Add(rec);
            }
            if (m_CWspCiRecordList.Count == 0)
            {
                lblMessage.Text = "No contract meets the condition.";
                return;
            }
            m_WorkSpcName = name;
            // For example, exchange X, field ClosingRate, operator ">" and text " 500 " give "X :
            // ClosingRate > 500".
            ToolLbl = strExchange + " : " + field + " " + cmbOperator.Text + " " + txtValue.Text.Trim();
            bCreated = true;
            Close();
        }

        /// <summary>The value compared with the condition's number by the chosen operator.</summary>
        private static bool Meets(double cell, string op, double value)
        {
            // A cell of 500 tested against 500 passes ">=" and "<=" but fails ">" and "<". Any
            // operator text other than the four listed falls to exact equality, which covers "=".
            switch (op)
            {
                case ">": return cell > value;
                case ">=": return cell >= value;
                case "<": return cell < value;
                case "<=": return cell <= value;
                default: return cell == value;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
