/*
 * A Windows Forms dialog where a user enters a share request (trade code, NSE or BSE venue,
 * symbol, series, quantity, average rate and narration) and sends it through a sendsharereq
 * object, and which lists existing requests in a grid. The constructor turns the NSE and BSE
 * symbol tables into distinct symbol lists. Picking a venue fills the symbol box from those lists,
 * and picking a symbol fills the series box from the tables. Sending looks up the scrip code for
 * the chosen symbol and series, copies the controls into fields, validates them and calls
 * ShareRequest. Refreshing builds a status filter from the three checkboxes, calls
 * ShareRequestReport and copies the returned rows into dtCrRequest, which the grid displays.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Logging;
using System.Globalization;
using OMSMessagingAPI.Messages.Report.Response;
using OMSMessagingAPI.Messages.Risk.Response;


namespace ShareRequest
{
    /// <summary>
    /// Every request field lives in this form's controls and fields, so the form can handle only
    /// one request entry at a time.
    /// </summary>
    public class Sharerequest : Form
    {
        

        #region "Properties"

        /// <summary>
        /// Dispose disposes this container only when it is non-null.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Static, so every instance of the form writes through the same logger; used for the
        /// request and success lines in sendsharerequest.
        /// </summary>
        public static Logger pLogger = new Logger();
        /// <summary>
        /// Distinct NSE security codes for the instrument type last passed to GetSymbolListnse;
        /// cmbVenue_SelectedIndexChanged copies them into the symbol box.
        /// </summary>
        public List<string> SymListnse;
        /// <summary>
        /// Distinct BSE security codes built by GetSymbolListbse, used the same way for the BSE
        /// venue.
        /// </summary>
        public List<string> SymListbse;
        /// <summary>
        /// Written by getvenuescripcode from the venuescripcode column of the row matching symbol
        /// and series; sendsharerequest copies it into strvenuescripcode.
        /// </summary>
        private string venuescripcode = "";
        /// <summary>
        /// GetRequestStatus sets this together with the status text it returns.
        /// </summary>
        private Color MsgColor;
        /// <summary>
        /// Disposes the designer container before the base form releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Client rows whose first column supplies the trade codes shown in cmbTradecode.
        /// </summary>
        System.Data.DataTable m_dtClientList;
        /// <summary>
        /// The str* fields below are filled from the controls by sendsharerequest just before
        /// ValidateFields reads some of them, so that order must be kept.
        /// </summary>
        string strregion;
        string strlocation;
        string strvenue;        
        string strtrdcode;
        /// <summary>
        /// Trimmed narration text; ValidateFields rejects it when empty, so whitespace-only
        /// narration fails.
        /// </summary>
        string strnarration;
        string ColName;
        string strReq;
        string strquantity;
        string strReqHNIClient;
        string strReqExgName;
        string strWithdrAmt;
        string strvenuescripcode;
        string strseries;
        /// <summary>
        /// Parsed from the quantity box by sendsharerequest; it stays 0 when parsing fails, which
        /// ValidateFields rejects.
        /// </summary>
        double quantity;
        /// <summary>
        /// NSE symbol table; the code reads its InstrumentType, SecurityCode, Series and
        /// venuescripcode columns.
        /// </summary>
        System.Data.DataTable symbolnse;
        /// <summary>
        /// BSE symbol table with the same columns as symbolnse.
        /// </summary>
        System.Data.DataTable symbolbse;
        /// <summary>
        /// Sends new requests (ShareRequest) and fetches the request report (ShareRequestReport).
        /// </summary>
        sendsharereq m_SendReq;
        /// <summary>
        /// Set by sharereqmessage to the same table object as dtCrRequest.
        /// </summary>
        System.Data.DataTable CopyCgdTable = null;

        /// <summary>
        /// Constructor with the request sender, client list and the NSE and BSE symbol tables
        /// </summary>
        public Sharerequest(Dictionary<string, string> Venues, string Region, List<string> Location, bool IsRegionEnabled, DataTable ClientList, sendsharereq SendReq, long CreditLimit, int RoleId, Dictionary<string, string> Product, bool ProductT, string strPrefix, Dictionary<string, string> ProductRM, List<string> a_SymListnse, List<string> a_SymListbse, DataTable dtsymbolnse, DataTable dtsymbolbse)
        {
            // Must run first, because the calls below use controls such as cmbTradecode that are
            // created here.
            InitializeComponent();
            // Uses the icon of the running executable for the window.
            this.Icon = Icon.ExtractAssociatedIcon(System.Windows.Forms.Application.ExecutablePath);
            m_SendReq = SendReq;
            
            symbolnse = dtsymbolnse;
            symbolbse  = dtsymbolbse;
            
            m_dtClientList = ClientList;
            // Must follow the assignment of m_dtClientList, which SetTradeCodes reads.
            SetTradeCodes(ref cmbTradecode);           
            // Both lists are built for instrument type "CM" before the Load event selects the
            // first venue, which reads SymListnse.
            GetSymbolListnse("CM");
            GetSymbolListbse("CM");
        }

        #endregion
     
        #region "symbolList"

        /// <summary>
        /// Clears the list, then adds the SecurityCode of each row with the given InstrumentType,
        /// once per code. Example: rows (ABC, EQ), (ABC, BE) and (XYZ, EQ) give [ABC, XYZ].
        /// </summary>
        public void GetSymbolListnse(string instType)
        {
            if (SymListnse == null)
                SymListnse = new List<string>();

            SymListnse.Clear();
            foreach (DataRow rowEquitySymbol in symbolnse.Select("InstrumentType = '" + instType + "'"))
            {
                if (!SymListnse.Contains(rowEquitySymbol["SecurityCode"].ToString()))
                    SymListnse.Add(rowEquitySymbol["SecurityCode"].ToString());
            }

        }

        /// <summary>
        /// Same steps as GetSymbolListnse, applied to the BSE table and list.
        /// </summary>
        public void GetSymbolListbse(string instType)
        {
            if (SymListbse == null)
                SymListbse = new List<string>();

            SymListbse.Clear();
            foreach (DataRow rowEquitySymbol in symbolbse.Select("InstrumentType = '" + instType + "'"))
            {
                if (!SymListbse.Contains(rowEquitySymbol["SecurityCode"].ToString()))
                    SymListbse.Add(rowEquitySymbol["SecurityCode"].ToString());
            }

        }


     

#endregion

        #region "Routines"

        /// <summary>
        /// Validate Form Fields
        /// </summary>
        /// <returns>true/false</returns>
        private bool ValidateFields()
        {
            // Checks run in order and stop at the first failure: each failure shows a message,
            // focuses the offending control and returns false.
            if (cmbTradecode.Text == "")
            {
                MessageBox.Show("Please Enter a Valid Trade Code", "Flip", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                cmbTradecode.Focus();
                return false;
            }
            // The symbol must exactly equal an item in the symbol box, so typed text that is not
            // in the list is rejected.
            if (cmbSymbol.Text == "" || !(cmbSymbol.Items.Contains(cmbSymbol.Text)))
            {
                MessageBox.Show("Please Enter a Valid Symbol", "Flip", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                cmbSymbol.Focus();
                return false;
            }
           // quantity comes from sendsharerequest's parse, so an empty or unparseable box arrives
           // here as 0.
           if (quantity <= 0)
            {
                MessageBox.Show("Please Enter The Quantity ", "Flip", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtquantity.Focus();
                return false;
            }
           
           // txtprice_Leave turns an empty price box into "0.00", so both checks are needed to
           // catch a missing rate.
           if (txtprice.Text.Equals("") || (txtprice.Text.Equals("0.00")))
            {
                MessageBox.Show("Please Enter The Average Rate", "Flip", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtprice.Focus();
                return false;
            }

            if (strnarration.Equals(""))
            {
                MessageBox.Show("Please Enter the Narration ", "Flip", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                rtxtNarration.Focus();
                return false;

            }

            return true;
        }

        /// <summary>
        /// Rebuilds the series box from the rows of the selected venue's table whose SecurityCode
        /// matches the symbol. A venue other than NSE or BSE leaves the box empty.
        /// </summary>
        public void loadseries()
        {
            string strvenue = cmbVenue.Text;
            // Doubling single quotes keeps a symbol that contains an apostrophe from ending the
            // filter string early.
            string strsec = cmbSymbol.Text.Replace("'", "''");
            cmbSeries.Items.Clear();

            if (strvenue.Equals("NSE"))
            {
                foreach (DataRow rowISIN in symbolnse.Select("SecurityCode like'" + strsec + "'"))
                {
                    cmbSeries.Items.Add(rowISIN["Series"].ToString());
                }
            }
            else if (strvenue.Equals("BSE"))
            {
                foreach (DataRow rowISIN in symbolbse.Select("SecurityCode like'" + strsec + "'"))
                {
                    cmbSeries.Items.Add(rowISIN["Series"].ToString());
                }
            }
            // cmbSeries is sorted, so the series selected here is the alphabetically first one.
            if (cmbSeries.Items.Count > 0)
            {
                cmbSeries.SelectedIndex = 0;
            }
        }


        /// <summary>
        /// Adds a share request to the request table, or updates the status of the request if it already exists
        /// </summary>
        public void sharereqmessage(string Reqid, string Region, string strtradecode, string strseccode, string strseries, string strvenue, string strqty, string stravgrate, string strstatus,string sharereqstatus)
        {
           
            // Looks up a request by id. If one exists, only its status is changed; otherwise a new
            // row is filled with every column and added. The table then accepts its changes and
            // the grid is rebound.
            bool bExist = false;
            DataRow[] foundRow;
            DataRow rowCgd = null;

            // A null Reqid is looked up as an empty id, with quotes doubled for the filter.
            foundRow = dtCrRequest.Select("ReqId='" + (Reqid ?? "").Replace("'", "''") + "'");


            foreach (DataRow rowTemp in foundRow)
            {
                rowCgd = rowTemp;
                bExist = true;
                break;
            }

            if (rowCgd == null)
            {
                rowCgd = dtCrRequest.NewRow();
            }
            if (!bExist)
            {
                // ReqID is a long column, so Reqid must be numeric text for this assignment to
                // convert.
                rowCgd["ReqID"] = Reqid;
                rowCgd["TradeCode"] = strtradecode;
                rowCgd["Exchange"] = strvenue;
                rowCgd["SecurityCode"] = strseccode;
                rowCgd["Series"] = strseries;
                rowCgd["AVGRate"] = stravgrate;
                rowCgd["Quantity"] = strqty;
                rowCgd["Region"] = Region;
                rowCgd["Status"] = sharereqstatus;
                dtCrRequest.Rows.Add(rowCgd);

            }


            else
            {
                rowCgd["Status"] = sharereqstatus;
               
                
            }

              CopyCgdTable = dtCrRequest;
              // Marks all rows unchanged before the grid is rebound.
              dtCrRequest.AcceptChanges();
              ChangeRowColor();
            

        }



        /// <summary>
        /// Binds the request table to the grid
        /// </summary>
        public void ChangeRowColor()
        {

            // Only binds dtCrRequest to the grid; both refresh and sharereqmessage end here so the
            // grid shows the current table.
            fgcsharerequest.DataSource = dtCrRequest;

        }




        /// <summary>
        /// Set Trade Codes
        /// </summary>
        /// <param name="cmbTrdCode">Trade Code Combo box</param>
        private void SetTradeCodes(ref ComboBox cmbTrdCode)
        {
            // With no client list the trade code box stays empty.
            if (m_dtClientList != null)
            {
                foreach (DataRow row in m_dtClientList.Rows)
                {
                    cmbTrdCode.Items.Add(row[0].ToString());
                }
            }
        }

        /// <summary>
        /// Get Response Status
        /// </summary>
        /// <returns></returns>
        private string SetRequestStatus()
        {
            // Builds a comma-separated list of numeric status codes from the checkboxes. Example:
            // Approved and Pending checked give "3,10,0,8,9,", and the trailing comma is removed
            // to give "3,10,0,8,9". The codes match the groups in GetRequestStatus.
            string status = "N";

            // if no checkbox is checked the status stays N
            if (chkAproved.Checked == false && chkRejected.Checked == false && chkPending.Checked == false)
            {
                status = "N";
            }
            else
            {
                string b = "";
                if (chkAproved.Checked)
                    b += "3,10,";
                if (chkRejected.Checked)
                    b += "1,2,4,7,";
                if (chkPending.Checked)
                    b += "0,8,9,";

                // Each appended group ends with a comma, so removing the last character leaves a
                // clean list.
                status = b.Remove(b.Length - 1);
            }
            return status;
        }

        /// <summary>
        /// To Get scrip code from Security code 
        /// </summary>
        

        public void getvenuescripcode()
        {

           // Reads the venue, symbol and series and filters the matching table on both symbol and
           // series. If several rows match, the last one's code wins.
           string strvenue = cmbVenue.Text.Trim();
           string strsec = cmbSymbol.Text.Trim().Replace("'", "''");
           string strseries = cmbSeries.Text.Trim().Replace("'", "''");

           if (strvenue.Equals("NSE"))
           {
               foreach (DataRow row in symbolnse.Select("SecurityCode like'" + strsec + "'" + " and series like '" + strseries + "'"))
               {


                   venuescripcode = row["venuescripcode"].ToString();



               }


           }
           if (strvenue.Equals("BSE"))
           {
               foreach (DataRow row in symbolbse.Select("SecurityCode like'" + strsec + "'" + " and series like '" + strseries + "'"))
               {


                   venuescripcode = row["venuescripcode"].ToString();



               }


           }


        }




     
        
        #endregion

        #region "Events"
        /// <summary>
        /// To Send Request Message by calling Function in Send Request Thread
        /// </summary>
        public void sendsharerequest()
        {
            // Runs first so that strvenuescripcode below reflects the symbol and series currently
            // selected.
            getvenuescripcode();

           
            bool IsValid = false;
            bool IsRequestExists = false;
            strReq = "";
            strvenue = cmbVenue.Text.Trim();
            strregion = txtRegion.Text.Trim();
            strtrdcode = cmbTradecode.Text.Trim();
            strnarration = rtxtNarration.Text.Trim();
            strvenuescripcode = venuescripcode;
            string strsecname = cmbSymbol.Text.Trim();
            strseries = cmbSeries.Text.Trim();
            string stravgrate = txtprice.Text.ToString();
            string strquantity = txtquantity.Text.ToString();

            // TryParse leaves quantity at 0 on failure, so ValidateFields rejects text it cannot
            // parse.
            double.TryParse(strquantity, out quantity);
            string strReqSuccReason = "";

            IsValid = ValidateFields();

            if (IsValid == true)
            {
                // The location is the first two characters of the trade code, taken only when the
                // code is longer than two characters.
                if (strtrdcode.Length > 2)
                    strlocation = cmbTradecode.Text.Trim().Substring(0, 2);


                    // Validation already requires quantity above 0; this also sends values between
                    // 0 and 1 to the message below.
                    if (quantity >= 1)
                        {
                            IsRequestExists = true;
                            // The request string has the form "scripcode,quantity|". Example:
                            // scrip S1 with quantity 25 gives "S1,25|".
                            strReq += strvenuescripcode + "," + quantity + "|";
                            strReqSuccReason += strsecname + " :" + quantity;
                    }
                 
                // If nothing exists - display a message
                if (!IsRequestExists)
                {
                    MessageBox.Show("Enter valid request Quantity ", "Data not found", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // Send the Request to the Server
				pLogger.WriteLine(LogType.Info, "Requested for " + strReqSuccReason);
                // A success message appears only when a response comes back with header error code
                // 0; any other outcome shows nothing here.
                ShareResponseDTO ResponseMessage = m_SendReq.ShareRequest(strregion,strlocation,strtrdcode,strReq,strnarration,strquantity,strvenuescripcode,stravgrate,strseries,strvenue);
                if (ResponseMessage != null && ResponseMessage.getDTOHeader().getErrorCode() == 0)
                {
                    pLogger.WriteLine(LogType.Info, "Request Success for " + strReqSuccReason);
                    MessageBox.Show("Request Success for " + strReqSuccReason, "Success", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
				
            }
             
            // Clears the entry boxes whether validation passed or failed. It does not run after
            // the early return for an invalid quantity.
            txtquantity.Text = "";
            txtprice.Text = "";
            rtxtNarration.Text = "";

        
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            sendsharerequest();
        }

        /// <summary>
        /// Adds the entered request to the grid as a pending row
        /// </summary>
        public void fillsharerequest()
        {
            // Cuts the grid down to one row, then appends one row filled by column key, with its
            // status set to PENDING.
            fgcsharerequest.Rows = 1;
            string strRegion = txtRegion.Text.Trim();
            string strtradecode = cmbTradecode.Text.Trim();
            string strvenue = cmbVenue.Text.Trim();
            string strsec = cmbSymbol.Text.Trim();
            string strseries = cmbSeries.Text.Trim();
            string stravgrate = txtprice.Text.Trim();
            string strquan = txtquantity.Text.Trim();
            int rownumber;
            rownumber = this.fgcsharerequest.Rows;

            this.fgcsharerequest.AddItem("");

            this.fgcsharerequest.SetData(rownumber, "Region", strRegion);
            this.fgcsharerequest.SetData(rownumber, "tradecode", strtradecode);
            this.fgcsharerequest.SetData(rownumber, "venue", strvenue);
            this.fgcsharerequest.SetData(rownumber, "securitycode", strsec);
            this.fgcsharerequest.SetData(rownumber, "series", strseries);
            this.fgcsharerequest.SetData(rownumber, "sharevalue", stravgrate);
            this.fgcsharerequest.SetData(rownumber, "shareqty", strquan);
            this.fgcsharerequest.SetData(rownumber, "status", "PENDING");

        }
       
        /// <summary>
        /// On Venue Change, Load Scrip Combo
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void cmbVenue_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Refills the symbol box from the selected venue's list. Setting SelectedIndex fires
            // cmbSymbol_SelectedIndexChanged, which reloads the series in turn.
            if (cmbVenue.Text.Equals("NSE"))
            {
                cmbSymbol.Items.Clear();
                foreach (string strCapacity in SymListnse)
                {
                    string symbol = strCapacity;

                    cmbSymbol.Items.Add(symbol);
                }
                if (cmbSymbol.Items.Count > 0)
                {
                    cmbSymbol.SelectedIndex = 0;
                }

            }
            else if (cmbVenue.Text.Equals("BSE"))
            {
                cmbSymbol.Items.Clear();
                foreach (string strCapacity in SymListbse)
                {
                    string symbol = strCapacity;

                    cmbSymbol.Items.Add(symbol);
                }
                if (cmbSymbol.Items.Count > 0)
                {
                    cmbSymbol.SelectedIndex = 0;
                }
            }

        }

        /// <summary>
        /// Form Load, Default Value of Combos
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void Sharerequest_Load(object sender, EventArgs e)
        {
            // Clears the entry boxes. Selecting the first venue (NSE) sets off the chain that
            // fills symbols and series.
            txtRegion.Clear();
            txtquantity.Clear();
            txtprice.Clear();
            rtxtNarration.Clear();
            cmbVenue.SelectedIndex = 0;
            
            

            

        }
        /// <summary>
        /// This Method reformats the price on the Up and Down keys
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtprice_KeyDown(object sender, KeyEventArgs e)
        {
            // Up and Down only reformat the existing value to two decimals and move the caret to
            // the end; they do not change the amount. Example: "12.5" with Up gives "12.50". Up is
            // handled only below 9999999.99, and Down reformats only above 0.
            TextBox source = (TextBox)sender;
            double keyresult;
            if (!source.Text.Equals("") && !(source.Text.Equals(".")))
            {
                keyresult = double.Parse(source.Text.ToString());
                if (e.KeyCode == Keys.Up)
                {
                    if (keyresult < 9999999.99)
                    {
                        source.Text = keyresult.ToString("0.00");
                        source.SelectionStart = source.TextLength;
                        e.Handled = true;
                    }
                }
                else if (e.KeyCode == Keys.Down)
                {
                    if (keyresult > 0)
                        source.Text = keyresult.ToString("0.00");
                    source.SelectionStart = source.TextLength;
                }
            }
        }
        /// <summary>
        /// This method only allows 6 digits for value
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtprice_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets through only digits, control keys and one decimal point. Before a point is
            // typed, further digits are blocked once the text is longer than six characters.
            // Example: with "1234567" in the box an eighth digit is refused, but "." is still
            // accepted.
            TextBox source = (TextBox)sender;


            if ((!char.IsDigit(e.KeyChar)) && (!char.IsControl(e.KeyChar)) && (!(e.KeyChar.Equals('.'))))
                e.Handled = true;
            if ((source.Text.Contains(".")) && (!char.IsControl(e.KeyChar)))
            {
                if (e.KeyChar.Equals('.'))
                    e.Handled = true;
            }
            else
            {
                if ((source.Text.Length > 6) && (!char.IsControl(e.KeyChar)) && (!(e.KeyChar.Equals('.'))))
                    e.Handled = true;
            }
        }
        /// <summary>
        /// This method only allows 2 numbers(to decimal)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtprice_KeyUp(object sender, KeyEventArgs e)
        {
            // Cuts decimals beyond two after each key release, without rounding. Example: "12.345"
            // becomes "12.34".
            TextBox source = (TextBox)sender;
            if (source.Text.Contains("."))
            {
                string[] number = source.Text.Split('.');
                if (number[1].Length > 2)
                {
                    source.Text = number[0] + "." + number[1].Remove(2);
                    source.SelectionStart = source.Text.Length;
                }
            }
        }
        /// <summary>
        /// This method is used to update values on leave events
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtprice_Leave(object sender, EventArgs e)
        {
            // Formats the price to two decimals when focus leaves. Text that cannot be parsed
            // becomes 0, giving "0.00", and an empty box also becomes "0.00".
            TextBox source = (TextBox)sender;
            if (!source.Text.Equals(""))
            {
                double src;
                double.TryParse(source.Text.ToString().Trim(), out src);
                source.Text = src.ToString("0.00");
            }
            else
                source.Text = "0.00";
        }
       
        /// <summary>
        /// This Method reformats the quantity on the Up and Down keys
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtquantity_KeyDown(object sender, KeyEventArgs e)
        {
            // Up and Down reformat the quantity as a whole number with the caret at the end; Up is
            // handled only below 9999999, and Down reformats only above 0.
            TextBox source = (TextBox)sender;
            double keyresult;
            if (!source.Text.Equals(""))
            {
                keyresult = double.Parse(source.Text.ToString());
                if (e.KeyCode == Keys.Up)
                {
                    if (keyresult < 9999999)
                    {
                        source.Text = keyresult.ToString("0");
                        source.SelectionStart = source.TextLength;
                        e.Handled = true;
                    }
                }
                else if (e.KeyCode == Keys.Down)
                {
                    if (keyresult > 0)
                        source.Text = keyresult.ToString("0");
                    source.SelectionStart = source.TextLength;
                }
            }
        }
        /// <summary>
        /// This method only allows digits for quantity
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtquantity_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox source = (TextBox)sender;


            // Only digits and control keys such as Backspace are accepted.
            if ((!char.IsDigit(e.KeyChar)) && (!char.IsControl(e.KeyChar)))
                e.Handled = true;
            if ((!char.IsControl(e.KeyChar)))
            {
            }
            else
            {
                if ((source.Text.Length > 6) && (!char.IsControl(e.KeyChar)))
                    e.Handled = true;
            }
        }

        private void txtquantity_KeyUp(object sender, KeyEventArgs e)
        {
            TextBox source = (TextBox)sender;
        }
       
        /// <summary>
        /// This method is used to update values on leave events
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtquantity_Leave(object sender, EventArgs e)
        {
            // Formats the quantity as a whole number when focus leaves. Example: "007" becomes
            // "7". Empty or unparseable text becomes "0".
            TextBox source = (TextBox)sender;
            if (!source.Text.Equals(""))
            {
                double src;
                double.TryParse(source.Text.ToString().Trim(), out src);
                source.Text = src.ToString("0");
            }
            else
                source.Text = "0";
        }

      
                
       

    

        /// <summary>
        /// Each symbol change reloads the series for the chosen venue.
        /// </summary>
        private void cmbSymbol_SelectedIndexChanged(object sender, EventArgs e)
        {
            loadseries();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();

        }
        #endregion

        /// <summary>
        /// Convert the Status from numbers to Text
        /// </summary>
        /// <param name="Status"></param>
        /// <returns></returns>
        private string GetRequestStatus(string Status)
        {
            // Maps a numeric status code to display text and sets MsgColor to match. Codes 0 and 8
            // are pending from risk, 1, 2 and 4 rejected by risk, 7 rejected by approver, 3 and 10
            // approved, and 9 pending from approver. Any other code returns an empty string.
            string RStatus = "";

            switch (Status)
            {
                case "0":
                case "8":
                    RStatus = "Pending From Risk";
                    MsgColor = Color.Black;
                    break;
                case "1":
                case "2":
                case "4":
                    RStatus = "Rejected by Risk";
                    MsgColor = Color.Crimson;
                    break;
                case "7":
                    RStatus = "Rejected by Approver";
                    MsgColor = Color.Crimson;
                    break;
                case "3":
                case "10":
                    RStatus = "Approved";
                    MsgColor = Color.DodgerBlue;
                    break;
                case "9":
                    RStatus = "Pending From Approver";
                    MsgColor = Color.Black;
                    break;

            }
            return RStatus;
        }
        /// <summary>
        /// Empties the table first, so the grid shows no rows when the report returns an error.
        /// Otherwise each Resultset1 row is copied with its response column names mapped onto
        /// dtCrRequest's columns and its status code turned into text. The grid is rebound either
        /// way.
        /// </summary>
        private void refresh()
        {
            dtCrRequest.Rows.Clear();
            DataTable cgdata;

            string strregion = txtRegion.Text.Trim();
            string strvenue, strlocation;
            string strtradecode = txtTradeCode.Text.Trim();
            // The report is requested with an empty location.
            strlocation = "";
            // Uses the checkbox filter, or "N" when no status box is checked.
            string reqstatus = SetRequestStatus();

            ReportResponse cgTradeData = m_SendReq.ShareRequestReport(strregion, strlocation, reqstatus, strtradecode);

            if (cgTradeData.getErrorCode() == 0)
            {

                cgdata = cgTradeData.getDataset().Tables["Resultset1"];

                if (cgTradeData.getDataset().Tables["Resultset1"] != null)
                {
                    int recs = cgTradeData.getDataset().Tables["Resultset1"].Rows.Count;
                    Int32 Records = 1;
                    dtCrRequest.Rows.Clear();
                    foreach (DataRow RowData in cgTradeData.getDataset().Tables["Resultset1"].Rows)
                    {

                        DataRow rowCgd = dtCrRequest.NewRow();

                        string Status = RowData["status"].ToString();
                        rowCgd["ReqID"] = RowData["reqid"].ToString();
                        rowCgd["TradeCode"] = RowData["orderingusercode"].ToString();
                        rowCgd["Exchange"] = RowData["venuecode"].ToString();
                        rowCgd["SecurityCode"] = RowData["securitycode"].ToString();
                        rowCgd["Series"] = RowData["series"].ToString();
                        rowCgd["AVGRate"] = RowData["averageprice"].ToString();
                        rowCgd["Quantity"] = RowData["requestedquantity"].ToString();
                        rowCgd["Region"] = RowData["regionid"].ToString();
                        // The grid shows the text from GetRequestStatus, not the raw code.
                        rowCgd["Status"] = GetRequestStatus(Status);

                        dtCrRequest.Rows.Add(rowCgd);
                    }
                    // Marks the copied rows unchanged after the whole result set is loaded.
                    dtCrRequest.AcceptChanges();
                }
            }
            ChangeRowColor();
        }
        
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            refresh();
        }
        /// <summary>
        /// Setting Text moves the caret, so its position is saved and restored around the
        /// upper-casing.
        /// </summary>
        private void cmbTradecode_TextChanged(object sender, EventArgs e)
        {
            ComboBox source = (ComboBox)sender;

            int position = source.SelectionStart;
            source.Text = source.Text.ToUpper();
            source.SelectionStart = position;
        }
        /// <summary>
        /// Any key other than Escape or Return opens the drop-down list when it has items. Return
        /// selects the first item that starts with the typed text; FindString returns -1 when no
        /// item does.
        /// </summary>
        private void cmbTradecode_KeyDown(object sender, KeyEventArgs e)
        {
            ComboBox source = (ComboBox)sender;

            if (e.KeyCode != Keys.Escape && e.KeyCode != Keys.Return)
            {
                if (source.Items.Count > 0 && !source.DroppedDown)
                    source.DroppedDown = true;
            }

            if (e.KeyCode == Keys.Return)
            {
                if (source.Items.Count > 0)
                    source.SelectedIndex = source.FindString(source.Text);
            }
        }

        private void txtRegion_TextChanged(object sender, EventArgs e)
        {
            txtRegion.Text = txtRegion.Text.ToUpper();
        }

        /// <summary>
        /// Upper-cases symbol text while keeping the caret where the user was typing.
        /// </summary>
        private void cmbSymbol_TextChanged(object sender, EventArgs e)
        {
            ComboBox source = (ComboBox)sender;
            int position = source.SelectionStart;
            source.Text = source.Text.ToUpper();
            source.SelectionStart = position;
        }

       

        /// <summary>
        /// Return moves focus to the report trade code box and refreshes only if that focus
        /// succeeds.
        /// </summary>
        private void Sharerequest_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Return:
                    if (txtTradeCode.Focus()) refresh();

                    break;
            }
        }

        /// <summary>
        /// Return in the report trade code box refreshes the request list.
        /// </summary>
        private void txtTradeCode_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Return:
                    refresh();
                    break;
            }
        }

        /// <summary>
        /// Return in the narration box sends the request, just like the Send button.
        /// </summary>
        private void rtxtNarration_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Return:
                    sendsharerequest();
                    break;
            }
        }

       


        #region windows Generated Code Sucks
        
        /// <summary>
        /// Creates and lays out the controls, wires their events, and defines dtCrRequest's
        /// columns, whose names sharereqmessage and refresh depend on. ReqID is typed long. The
        /// three status checkboxes start checked, so the first refresh asks for every status group.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Sharerequest));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbSeries = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtprice = new System.Windows.Forms.TextBox();
            this.txtquantity = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbSymbol = new System.Windows.Forms.ComboBox();
            this.lblSymbol = new System.Windows.Forms.Label();
            this.lblExchange = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbVenue = new System.Windows.Forms.ComboBox();
            this.txtRegion = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbTradecode = new System.Windows.Forms.ComboBox();
            this.lblOnlineClient = new System.Windows.Forms.Label();
            this.fgcReqEnter = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.label5 = new System.Windows.Forms.Label();
            this.rtxtNarration = new System.Windows.Forms.RichTextBox();
            this.txtTradeCode = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.fgcsharerequest = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.btnclose = new System.Windows.Forms.Button();
            this.chkRejected = new System.Windows.Forms.CheckBox();
            this.chkPending = new System.Windows.Forms.CheckBox();
            this.chkAproved = new System.Windows.Forms.CheckBox();

            this.dsShareRequest = new System.Data.DataSet();
            this.dtCrRequest = new System.Data.DataTable();
            this.DataColumn2 = new System.Data.DataColumn();
            this.DataColumn5 = new System.Data.DataColumn();
            this.DataColumn6 = new System.Data.DataColumn();
            this.DataColumn7 = new System.Data.DataColumn();
            this.DataColumn8 = new System.Data.DataColumn();
            this.DataColumn9 = new System.Data.DataColumn();
            this.DataColumn10 = new System.Data.DataColumn();
            this.DataColumn11 = new System.Data.DataColumn();
            this.DataColumn14 = new System.Data.DataColumn();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcReqEnter)).BeginInit();
            this.panel1.SuspendLayout();

            ((System.ComponentModel.ISupportInitialize)(this.fgcsharerequest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsShareRequest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtCrRequest)).BeginInit();


            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.cmbSeries);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtprice);
            this.groupBox1.Controls.Add(this.txtquantity);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cmbSymbol);
            this.groupBox1.Controls.Add(this.lblSymbol);
            this.groupBox1.Controls.Add(this.lblExchange);
            this.groupBox1.Controls.Add(this.btnSave);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cmbVenue);
            this.groupBox1.Controls.Add(this.txtRegion);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.cmbTradecode);
            this.groupBox1.Controls.Add(this.lblOnlineClient);
            this.groupBox1.Controls.Add(this.fgcReqEnter);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.rtxtNarration);
            this.groupBox1.Location = new System.Drawing.Point(6, 1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(720, 96);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Tag = "";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(274, 15);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(36, 13);
            this.label6.TabIndex = 8;
            this.label6.Text = "Series";
            // 
            // cmbSeries
            // 
            this.cmbSeries.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSeries.FormattingEnabled = true;
            this.cmbSeries.IntegralHeight = false;
            this.cmbSeries.Location = new System.Drawing.Point(274, 33);
            this.cmbSeries.Name = "cmbSeries";
            this.cmbSeries.Size = new System.Drawing.Size(44, 21);
            this.cmbSeries.Sorted = true;
            this.cmbSeries.TabIndex = 9;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(402, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(55, 13);
            this.label4.TabIndex = 12;
            this.label4.Text = "AVG Rate";
            // 
            // txtprice
            // 
            this.txtprice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtprice.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtprice.Location = new System.Drawing.Point(399, 34);
            this.txtprice.MaxLength = 10;
            this.txtprice.Name = "txtprice";
            this.txtprice.Size = new System.Drawing.Size(73, 20);
            this.txtprice.TabIndex = 13;
            this.txtprice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtprice_KeyDown);
            this.txtprice.Leave += new System.EventHandler(this.txtprice_Leave);
            this.txtprice.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtprice_KeyUp);
            this.txtprice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtprice_KeyPress);
            // 
            // txtquantity
            // 
            this.txtquantity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtquantity.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtquantity.Location = new System.Drawing.Point(324, 34);
            this.txtquantity.MaxLength = 10;
            this.txtquantity.Name = "txtquantity";
            this.txtquantity.Size = new System.Drawing.Size(70, 20);
            this.txtquantity.TabIndex = 11;
            this.txtquantity.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtquantity_KeyDown);
            this.txtquantity.Leave += new System.EventHandler(this.txtquantity_Leave);
            this.txtquantity.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtquantity_KeyUp);
            this.txtquantity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtquantity_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(323, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(46, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "Quantity";
            // 
            // cmbSymbol
            // 
            this.cmbSymbol.AllowDrop = true;
            this.cmbSymbol.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbSymbol.FormattingEnabled = true;
            this.cmbSymbol.Location = new System.Drawing.Point(170, 33);
            this.cmbSymbol.Name = "cmbSymbol";
            this.cmbSymbol.Size = new System.Drawing.Size(98, 21);
            this.cmbSymbol.TabIndex = 7;
            this.cmbSymbol.SelectedIndexChanged += new System.EventHandler(this.cmbSymbol_SelectedIndexChanged);
            this.cmbSymbol.TextChanged += new System.EventHandler(this.cmbSymbol_TextChanged);
            // 
            // lblSymbol
            // 
            this.lblSymbol.Location = new System.Drawing.Point(169, 14);
            this.lblSymbol.MinimumSize = new System.Drawing.Size(41, 13);
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSymbol.Size = new System.Drawing.Size(98, 13);
            this.lblSymbol.TabIndex = 6;
            this.lblSymbol.Text = "Symbol";
            // 
            // lblExchange
            // 
            this.lblExchange.Location = new System.Drawing.Point(94, 14);
            this.lblExchange.MinimumSize = new System.Drawing.Size(37, 13);
            this.lblExchange.Name = "lblExchange";
            this.lblExchange.Size = new System.Drawing.Size(69, 13);
            this.lblExchange.TabIndex = 4;
            this.lblExchange.Text = "Venue";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(647, 64);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(69, 23);
            this.btnSave.TabIndex = 17;
            this.btnSave.Text = "&Send ";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(653, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Region";
            this.label1.Visible = false;
            // 
            // cmbVenue
            // 
            this.cmbVenue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVenue.FormattingEnabled = true;
            this.cmbVenue.Items.AddRange(new object[] {
            "NSE",
            "BSE"});
            this.cmbVenue.Location = new System.Drawing.Point(93, 33);
            this.cmbVenue.Name = "cmbVenue";
            this.cmbVenue.Size = new System.Drawing.Size(72, 21);
            this.cmbVenue.TabIndex = 5;
            this.cmbVenue.SelectedIndexChanged += new System.EventHandler(this.cmbVenue_SelectedIndexChanged);
            // 
            // txtRegion
            // 
            this.txtRegion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRegion.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRegion.Location = new System.Drawing.Point(648, 33);
            this.txtRegion.MaxLength = 20;
            this.txtRegion.Name = "txtRegion";
            this.txtRegion.Size = new System.Drawing.Size(67, 20);
            this.txtRegion.TabIndex = 1;
            this.txtRegion.Visible = false;
            this.txtRegion.TextChanged += new System.EventHandler(this.txtRegion_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(18, 14);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(63, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Trade Code";
            // 
            // cmbTradecode
            // 
            this.cmbTradecode.FormattingEnabled = true;
            this.cmbTradecode.Location = new System.Drawing.Point(17, 33);
            this.cmbTradecode.Name = "cmbTradecode";
            this.cmbTradecode.Size = new System.Drawing.Size(70, 21);
            this.cmbTradecode.TabIndex = 3;
            this.cmbTradecode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbTradecode_KeyDown);
            this.cmbTradecode.TextChanged += new System.EventHandler(this.cmbTradecode_TextChanged);
            // 
            // lblOnlineClient
            // 
            this.lblOnlineClient.AutoSize = true;
            this.lblOnlineClient.Location = new System.Drawing.Point(22, 52);
            this.lblOnlineClient.Name = "lblOnlineClient";
            this.lblOnlineClient.Size = new System.Drawing.Size(0, 13);
            this.lblOnlineClient.TabIndex = 16;
            // 
            // fgcReqEnter
            // 
            this.fgcReqEnter.BackColorAlternate = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.fgcReqEnter.BackColorBkg = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.fgcReqEnter.Cols = 0;
            this.fgcReqEnter.ColumnInfo = "0,0,0,0,0,90,Columns:";
            this.fgcReqEnter.ExtendLastCol = true;
            this.fgcReqEnter.FixedCols = 0;
            this.fgcReqEnter.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.fgcReqEnter.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Always;
            this.fgcReqEnter.Location = new System.Drawing.Point(8, 29);
            this.fgcReqEnter.Name = "fgcReqEnter";
            this.fgcReqEnter.NodeClosedPicture = null;
            this.fgcReqEnter.NodeOpenPicture = null;
            this.fgcReqEnter.OutlineCol = -1;
            this.fgcReqEnter.Rows = 2;
            this.fgcReqEnter.ShowSort = false;
            this.fgcReqEnter.Size = new System.Drawing.Size(474, 57);
            this.fgcReqEnter.StyleInfo = resources.GetString("fgcReqEnter.StyleInfo");
            this.fgcReqEnter.TabIndex = 2;
            this.fgcReqEnter.TreeColor = System.Drawing.Color.DarkGray;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(489, 14);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(50, 13);
            this.label5.TabIndex = 14;
            this.label5.Text = "Narration";
            // 
            // rtxtNarration
            // 
            this.rtxtNarration.Location = new System.Drawing.Point(488, 33);
            this.rtxtNarration.MaxLength = 75;
            this.rtxtNarration.Name = "rtxtNarration";
            this.rtxtNarration.Size = new System.Drawing.Size(151, 52);
            this.rtxtNarration.TabIndex = 15;
            this.rtxtNarration.Text = "";
            this.rtxtNarration.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rtxtNarration_KeyDown);
            // 
            // txtTradeCode
            // 
            this.txtTradeCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTradeCode.Location = new System.Drawing.Point(11, 119);
            this.txtTradeCode.MaxLength = 15;
            this.txtTradeCode.Name = "txtTradeCode";
            this.txtTradeCode.Size = new System.Drawing.Size(70, 20);
            this.txtTradeCode.TabIndex = 2;
            this.txtTradeCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTradeCode_KeyDown);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Location = new System.Drawing.Point(13, 103);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(63, 13);
            this.label12.TabIndex = 1;
            this.label12.Text = "Trade Code";
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(89, 117);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(67, 23);
            this.btnRefresh.TabIndex = 3;
            this.btnRefresh.Text = "&Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.fgcsharerequest);
            this.panel1.Location = new System.Drawing.Point(1, 145);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(729, 219);
            this.panel1.TabIndex = 30;
            // 
            // fgcsharerequest
            // 
            this.fgcsharerequest.BackColorBkg = System.Drawing.SystemColors.Window;
            this.fgcsharerequest.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.fgcsharerequest.ColumnInfo = resources.GetString("fgcsharerequest.ColumnInfo");
            this.fgcsharerequest.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcsharerequest.EditOptions = C1.Win.C1FlexGrid.EditFlags.None;
            this.fgcsharerequest.Ellipsis = C1.Win.C1FlexGrid.Classic.EllipsisSettings.All;
            this.fgcsharerequest.ExtendLastCol = true;
            this.fgcsharerequest.FixedCols = 0;
            this.fgcsharerequest.FixedRows = 2;
            this.fgcsharerequest.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.fgcsharerequest.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Always;
            this.fgcsharerequest.Location = new System.Drawing.Point(0, 0);
            this.fgcsharerequest.Name = "fgcsharerequest";
            this.fgcsharerequest.NodeClosedPicture = null;
            this.fgcsharerequest.NodeOpenPicture = null;
            this.fgcsharerequest.OutlineCol = -1;
            this.fgcsharerequest.Rows = 2;
            this.fgcsharerequest.ShowSort = false;
            this.fgcsharerequest.Size = new System.Drawing.Size(729, 219);
            this.fgcsharerequest.StyleInfo = resources.GetString("fgcsharerequest.StyleInfo");
            this.fgcsharerequest.TabIndex = 3;
            this.fgcsharerequest.TabStop = false;
            this.fgcsharerequest.TreeColor = System.Drawing.Color.DarkGray;
            // 
            // btnclose
            // 
            this.btnclose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnclose.Location = new System.Drawing.Point(662, 366);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new System.Drawing.Size(67, 23);
            this.btnclose.TabIndex = 4;
            this.btnclose.Text = "Close";
            this.btnclose.UseVisualStyleBackColor = true;
            this.btnclose.Click += new System.EventHandler(this.button1_Click);
            // 
            // chkRejected
            // 
            this.chkRejected.AutoSize = true;
            this.chkRejected.Checked = true;
            this.chkRejected.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRejected.Location = new System.Drawing.Point(165, 371);
            this.chkRejected.Name = "chkRejected";
            this.chkRejected.Size = new System.Drawing.Size(69, 17);
            this.chkRejected.TabIndex = 33;
            this.chkRejected.Text = "Rejected";
            this.chkRejected.UseVisualStyleBackColor = true;
            // 
            // chkPending
            // 
            this.chkPending.AutoSize = true;
            this.chkPending.Checked = true;
            this.chkPending.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPending.Location = new System.Drawing.Point(86, 371);
            this.chkPending.Name = "chkPending";
            this.chkPending.Size = new System.Drawing.Size(68, 17);
            this.chkPending.TabIndex = 32;
            this.chkPending.Text = " Pending";
            this.chkPending.UseVisualStyleBackColor = true;
            // 
            // chkAproved
            // 
            this.chkAproved.AutoSize = true;
            this.chkAproved.Checked = true;
            this.chkAproved.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAproved.Location = new System.Drawing.Point(7, 371);
            this.chkAproved.Name = "chkAproved";
            this.chkAproved.Size = new System.Drawing.Size(72, 17);
            this.chkAproved.TabIndex = 31;
            this.chkAproved.Text = "Approved";
            this.chkAproved.UseVisualStyleBackColor = true;
            // 
            // dsShareRequest
            // 
            this.dsShareRequest.DataSetName = "Sharerequest";
            this.dsShareRequest.RemotingFormat = System.Data.SerializationFormat.Binary;
            this.dsShareRequest.Tables.AddRange(new System.Data.DataTable[] {
            this.dtCrRequest});
            // 
            // dtCrRequest
            // 
            this.dtCrRequest.CaseSensitive = true;
            this.dtCrRequest.Columns.AddRange(new System.Data.DataColumn[] {
            this.DataColumn2,
            this.DataColumn5,
            this.DataColumn6,
            this.DataColumn7,
            this.DataColumn8,
            this.DataColumn9,
            this.DataColumn10,
            this.DataColumn11,
            this.DataColumn14});
            this.dtCrRequest.Locale = new System.Globalization.CultureInfo("en-US");
            this.dtCrRequest.RemotingFormat = System.Data.SerializationFormat.Binary;
            this.dtCrRequest.TableName = "CrRequest";
            // 
            // DataColumn2
            // 
            this.DataColumn2.Caption = "Req ID";
            this.DataColumn2.ColumnName = "ReqID";
            this.DataColumn2.DataType = typeof(long);
            // 
            // DataColumn5
            // 
            this.DataColumn5.Caption = "Region";
            this.DataColumn5.ColumnName = "Region";
            // 
            // DataColumn6
            // 
            this.DataColumn6.ColumnName = "TradeCode";
            // 
            // DataColumn7
            // 
            this.DataColumn7.Caption = "Exchange";
            this.DataColumn7.ColumnName = "Exchange";
            // 
            // DataColumn8
            // 
            this.DataColumn8.ColumnName = "SecurityCode";
            // 
            // DataColumn9
            // 
            this.DataColumn9.Caption = "Series";
            this.DataColumn9.ColumnName = "Series";
            // 
            // DataColumn10
            // 
            this.DataColumn10.ColumnName = "Quantity";
            // 
            // DataColumn11
            // 
            this.DataColumn11.ColumnName = "AVGRate";
            // 
            // DataColumn14
            // 
            this.DataColumn14.ColumnName = "Status";
            // 
            // Sharerequest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnclose;
            this.ClientSize = new System.Drawing.Size(732, 392);
            this.Controls.Add(this.chkRejected);
            this.Controls.Add(this.chkPending);
            this.Controls.Add(this.chkAproved);
            this.Controls.Add(this.btnclose);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txtTradeCode);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Sharerequest";
            this.Text = "Share Request";
            this.Load += new System.EventHandler(this.Sharerequest_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Sharerequest_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcReqEnter)).EndInit();
            this.panel1.ResumeLayout(false);

            ((System.ComponentModel.ISupportInitialize)(this.fgcsharerequest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsShareRequest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtCrRequest)).EndInit();

            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private GroupBox groupBox1;
        private ComboBox cmbSymbol;
        private Label lblSymbol;
        private Label lblExchange;
        private ComboBox cmbVenue;
        private Label label3;
        private ComboBox cmbTradecode;
        private Label lblOnlineClient;
        private C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcReqEnter;
        private Button btnSave;
        private Label label5;
        private RichTextBox rtxtNarration;
        private TextBox txtRegion;
        private Label label1;
        private TextBox txtquantity;
        private Label label2;
        private Label label4;
        private TextBox txtprice;
        private TextBox txtTradeCode;
        private Label label12;
        private Button btnRefresh;
        private Panel panel1;
        /// <summary>
        /// The grid that ChangeRowColor binds to dtCrRequest and that fillsharerequest writes to.
        /// </summary>
        private C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcsharerequest;
        private Button btnclose;
        private ComboBox cmbSeries;
        private Label label6;
        /// <summary>
        /// Together with chkPending and chkAproved, chooses which status code groups
        /// SetRequestStatus sends with a refresh.
        /// </summary>
        private CheckBox chkRejected;
        private CheckBox chkPending;
        private CheckBox chkAproved;



        /// <summary>
        /// Holds dtCrRequest as its only table.
        /// </summary>
        internal System.Data.DataSet dsShareRequest;
        /// <summary>
        /// The request table shown in the grid; refresh refills it from the report and
        /// sharereqmessage adds or updates single rows.
        /// </summary>
        internal System.Data.DataTable dtCrRequest;
        internal System.Data.DataColumn DataColumn2;
        internal System.Data.DataColumn DataColumn5;
        internal System.Data.DataColumn DataColumn6;
        internal System.Data.DataColumn DataColumn7;
        internal System.Data.DataColumn DataColumn8;
        internal System.Data.DataColumn DataColumn9;
        internal System.Data.DataColumn DataColumn10;
        internal System.Data.DataColumn DataColumn11;
        internal System.Data.DataColumn DataColumn14;
    }
}
