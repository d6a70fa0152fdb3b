/*
 * Runs a Windows Forms screen for raising credit, credit-withdraw and HNI client-type requests and
 * for tracking how they are approved. The constructor picks venue mode (one amount column for each
 * entry in the venue dictionary) or product mode (a product combo plus one amount box), and
 * CreateForm then builds matching columns in the entry grid, the request grid and the HNI grid.
 * btnSave_Click validates the inputs and encodes the amounts as "code,amount|" items. It sends
 * them through the SendCreditReq object and, on success, appends a row through FillCreditDetails
 * or FillHNIDetails. Approval messages arrive through SetCreditApprove, and the Refresh button
 * rebuilds the grids from report tables; both update rows by matching the ReqID cell. For role 31,
 * a recent Outlook inbox item can be attached, and its stripped body is logged in 700-character
 * chunks after a credit request succeeds.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1Command;
using C1.Win.C1FlexGrid.Classic;
using OMSMessagingAPI.Messages;
using OMSMessagingAPI.Messages.Risk.Response;
using OMSMessagingAPI.Services;
using System.Data;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Outlook = Microsoft.Office.Interop.Outlook;
using System.Text.RegularExpressions;

namespace CreditRequest
{
    /// <summary>
    /// The form runs in one of two modes, fixed by m_ProductT in the constructor. In venue mode
    /// only m_Venues is assigned, and in product mode only m_Product is assigned. Almost every
    /// method branches on m_ProductT before touching either dictionary, so any new code that reads
    /// them must do the same check.
    /// </summary>
    public class CreditRequest : System.Windows.Forms.Form
    {
        /// <summary>
        /// These ranges cover fixed header cells of fgcCreditReq that span header rows 0 and 1.
        /// CreateForm fills in their caption and alignment.
        /// </summary>
        CellRange SelRegion;
        CellRange Loc;
        CellRange Tcode;
        CellRange Narration;
        CellRange ReqAmt;
        CellRange AprvAmt;
        CellRange Ptype;

        CellRange SelProduct;
        CellRange SelAmount;
        CellRange Protype;
        CellRange RAmount;
        CellRange AAmound;
        /// <summary>
        /// The prefixes build grid column names from venue keys, so key "X" gives "RAmtX" for the
        /// requested amount and "AAmtX" for the approved amount. The approval and report methods
        /// rebuild names the same way to find their columns, so a prefix change here reaches all of
        /// them.
        /// </summary>
        String strReqName = "RAmt";
        String strAprvName = "AAmt";
        string m_Region;
        /// <summary>
        /// Set by btnSave_Click to 0 for the DIRECT type and to 9 for any other type.
        /// </summary>
        int v_status;
        private SendCreditReq m_SendReq;
        /// <summary>
        /// Replaced by the RoleId constructor argument. FillType compares it with 40 and 50, and
        /// the mail features compare it with 31.
        /// </summary>
        private int m_RoleID = 50;
        string strregion;
        String strlocation;
        String strtrdcode;
        String strnarration;
        String ColName;
        String strReq;
        String strReqHNIClient;
        string strReqExgName;
        string strWithdrAmt;
        string strtype;
        /// <summary>
        /// One shared parse target that the request loops in btnSave_Click reuse. Each
        /// double.TryParse overwrites it, and a failed parse leaves 0.
        /// </summary>
        double Amount;
        /// <summary>
        /// Holds the result of bool.TryParse for each venue cell while an HNI request string is
        /// built; an unparsable cell gives false.
        /// </summary>
        bool b_HNIExg = false;
        System.Collections.Generic.List<string> m_lstLocation = new System.Collections.Generic.List<string>();

        /// <summary>
        /// Maps the venue caption shown to the user (the key) to the venue code (the value). The
        /// code is the column name in fgcReqEnter and is what gets sent in request strings.
        /// Incoming responses carry codes, so the methods below search values to get back to the
        /// key.
        /// </summary>
        Dictionary<string, string> m_Venues;
        /// <summary>
        /// Maps a product display name to its product code. It is assigned only in product mode.
        /// </summary>
        Dictionary<string, string> m_Product;
        /// <summary>
        /// Written as a side effect of GetRequestStatus and then passed to SetCreditReqMsg.
        /// GetRequestStatus must therefore run before each popup is raised.
        /// </summary>
        Color MsgColor;
        DataTable m_dtClientList;
        /// <summary>
        /// The credit limit passed to the constructor. CreditReportDetails subtracts approved and
        /// pending totals from it to get the balance.
        /// </summary>
        long TotLimit;
        private bool m_ProductT = false;
        /// <summary>
        /// Set only by cmbProductType_SelectedIndexChanged. While it is null, the product-mode
        /// branches read the amount as "0", so the request is refused as having no valid amount.
        /// </summary>
        private string ProductTypeCode = null;
        /// <summary>
        /// When this is not empty, it is placed in the trade-code boxes at start-up and again after
        /// every Cleardata.
        /// </summary>
        private string strClientIDPrefix = "";
        /// <summary>
        /// An alternative product list, used when the approval type is not DIRECT and the
        /// dictionary is not empty. SetProductType and cmbProductType_SelectedIndexChanged apply
        /// the same test, so the list shown and the code lookup always use the same dictionary.
        /// </summary>
        private Dictionary<string, string> ProductRM = new Dictionary<string, string>();
        /// <summary>
        /// This static logger is shared by every instance of the form.
        /// </summary>
        public static Logging.Logger pLogger = new Logging.Logger();
        /// <summary>
        /// These mail fields are filled by bt_attatch_Click and read by FillCreditDetails when it
        /// logs an attached mail.
        /// </summary>
        public string mailsender="";
        public string mailsubject = "";
        public string mailbody = "";
        /// <summary>
        /// Holds the time the form was created until a mail is attached, when it is replaced by the
        /// date of the selected mail.
        /// </summary>
        public DateTime date = DateTime.Now;
        public string loginID = "";
        public string OmsSesssionKey = "";
        public OMSServices ltOMSService;
        public string attatchmailmsg = "";

        public CreditRequest(Dictionary<string, string> Venues, string Region, System.Collections.Generic.List<string> Location,
            bool IsRegionEnabled, DataTable ClientList, SendCreditReq SendReq, long CreditLimit, int RoleId,Dictionary<string,string> Product, bool ProductT, string strPrefix, Dictionary<string, string> ProductRM, string usercode, string SesssionKey,OMSServices omsservices)
        {
            // The controls must exist before anything below sets their text or visibility, so this
            // call comes first.
            InitializeComponent();
            this.Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            m_SendReq = SendReq;
            m_ProductT = ProductT;
            strClientIDPrefix = strPrefix;
            this.ProductRM = ProductRM;
            // The prefix is written into cmbTradecode again a few lines below, whether or not it
            // is empty.
            if (strClientIDPrefix != "")
            {
                this.cmbTradecode.Text = strClientIDPrefix;
                this.txtTradeCode.Text = strClientIDPrefix;
            }
            loginID = usercode;
            OmsSesssionKey = SesssionKey;
            ltOMSService = omsservices;
            this.cmbTradecode.Text = strClientIDPrefix;
            // In product mode the HNI features are turned off and the HNI tab page is removed.
            // This matters because the HNI code paths read m_Venues, which stays null in this
            // mode.
            if (m_ProductT)
            {
                m_Product = Product;
                ProductTypeMode();
                rdbHNIReq.Enabled = false;
                tabReports.TabPages.Remove(tbpHNIClients);
                rdbHNIDetails.Enabled = false;
            }
            else
            {
                // The dictionary is the caller's own object, and no copy is made. Removing "NSEMF"
                // below therefore also changes the dictionary the caller holds.
                m_Venues = Venues;
                VeneuMode();
                // The removal happens before CreateForm, so "NSEMF" gets no column in any grid.
                if (m_Venues.ContainsKey("NSEMF"))
                {
                    m_Venues.Remove("NSEMF");
                }
            }

            // m_Region must be set before CreateForm, which shows it upper-cased in txtRegion.
            m_Region = Region;
            m_lstLocation = Location;
            m_dtClientList = ClientList;
            m_RoleID = RoleId;
            CreateForm();
            txtRegion.Enabled = IsRegionEnabled;
            if (!m_ProductT)
            {
                // The HNI radio button is usable only when the region box is locked.
                rdbHNIReq.Enabled = !IsRegionEnabled;
            }
            TotLimit = CreditLimit;
            lblCreditLimit.Text = CreditLimit.ToString("0");
            // FillType selects "DIRECT", which raises cmbtype_SelectedIndexChanged and fills the
            // product list. It runs last so that m_Product and ProductRM are already in place.
            FillType();
            cmbTradecode.Focus();
        }

        /// <summary>
        /// Shows the product combo, the amount box and their labels, and hides the per-venue entry
        /// grid.
        /// </summary>
        public void ProductTypeMode()
        {
            fgcReqEnter.Visible = false;
            cmbProductType.Visible = true;
            label7.Visible = true;
            label10.Visible = true;
            label4.Visible = false;
            txtAmount.Visible = true;
        }

        /// <summary>
        /// The reverse of ProductTypeMode: shows the per-venue entry grid and hides the product
        /// controls.
        /// </summary>
        public void VeneuMode()
        {
            fgcReqEnter.Visible = true;
            cmbProductType.Visible = false;
            label7.Visible = false;
            label10.Visible = false;
            label4.Visible = true;
            txtAmount.Visible = false;
        }

        /// <summary>
        /// Finds the client row by USERCODE and parses its third column (index 2) as an int. It
        /// returns 0 when no row matches or the value is not numeric. Single quotes are doubled for
        /// the DataTable filter, so a code AB'1 gives the filter USERCODE = 'AB''1'. btnSave_Click
        /// turns down an HNI request when the result is below 11.
        /// </summary>
        private int GetClientDetails(string TrdCode)
        {
            int nClientType = 0;
            DataRow[] dr = null;
            // Select throws if m_dtClientList is null, because no check is made here.
            dr = m_dtClientList.Select("USERCODE = '" + (TrdCode ?? "").Replace("'", "''") + "'");
            if (dr != null && dr.Length > 0)
            {
                int.TryParse(dr[0].ItemArray[2].ToString(), out nClientType);
            }
            return nClientType;
        }

        /// <summary>
        /// Copies each location string into the combo in list order, after any items it already
        /// holds.
        /// </summary>
        private void SetLocations(ref ComboBox cmbLoc)
        {
            foreach (string loc in m_lstLocation)
            {
                cmbLoc.Items.Add(loc);
            }
        }

        /// <summary>
        /// Adds the first column of every client row as a trade code. A null client table leaves
        /// the combo unchanged.
        /// </summary>
        private void SetTradeCodes(ref ComboBox cmbTrdCode)
        {
            if (m_dtClientList != null)
            {
                foreach (DataRow dr in m_dtClientList.Rows)
                {
                    cmbTrdCode.Items.Add(dr[0].ToString());
                }
            }
        }

        /// <summary>
        /// Refills the product combo. It uses m_Product when the type is "DIRECT" or empty, or when
        /// ProductRM is empty; otherwise it uses ProductRM. In venue mode m_Product is null, so the
        /// combo ends up empty.
        /// </summary>
        public void SetProductType(ref ComboBox cmbProductType, string Type)
        {
            if (Type == "DIRECT" || Type == "" || ProductRM.Count==0)
            {
                cmbProductType.Items.Clear();
                if (m_Product != null)
                foreach (object product in m_Product.Keys)
                {
                    cmbProductType.Items.Add(product.ToString());
                }
            }
            else
            {
                cmbProductType.Items.Clear();
                foreach (object product in ProductRM.Keys)
                {
                    cmbProductType.Items.Add(product.ToString());
                }
            }
        }
        #region Create Credit Req Form

        /// <summary>
        /// Builds the request grid's columns in this order: the 4 designer columns, then the
        /// requested columns, the approved columns, and finally Type, Status, Narration and
        /// HONarration. Example with two venues: requested in columns 4–5, approved in 6–7, then
        /// Type 8, Status 9, Narration 10, HONarration 11. In product mode the layout is
        /// ProductType 4, Requested Amount 5, Approved Amount 6, Type 7. If an exception occurs,
        /// setup stops at that point with no message.
        /// </summary>
        private void CreateForm()
        {
            try
            {
                txtRegion.Text = m_Region.ToUpper();
                SetTradeCodes(ref cmbTradecode);

                // Only fixed cells merge. Row 0 merges across columns so a single caption can span
                // a group of venue columns, and the merged columns join header rows 0 and 1 into
                // one caption cell.
                fgcCreditReq.AllowMerging = AllowMergingEnum.FixedOnly;

                fgcCreditReq.set_MergeRow(0, true);

                fgcCreditReq.set_MergeCol(0, true);
                fgcCreditReq.set_MergeCol(1, true);
                fgcCreditReq.set_MergeCol(2, true);
                fgcCreditReq.set_MergeCol(3, true);

                SelRegion = fgcCreditReq.GetCellRange(0, 1, 1, 1);
                SelRegion.StyleNew.TextAlign = TextAlignEnum.LeftCenter;
                SelRegion.Data = "Region";

                Loc = fgcCreditReq.GetCellRange(0, 2, 1, 2);
                Loc.StyleNew.TextAlign = TextAlignEnum.LeftCenter;
                Loc.Data = "Loc";

                Tcode = fgcCreditReq.GetCellRange(0, 3, 1, 3);
                Tcode.StyleNew.TextAlign = TextAlignEnum.LeftCenter;
                Tcode.Data = "T. Code";

                String colName;
                // Captures the first column index that CreateForm adds (4 with the designer
                // layout). The requested-amount header later spans from this index to the last
                // column.
                int iPtype = fgcCreditReq.Cols;


                fgcReqEnter.Editable = EditableSettings.flexEDKbdMouse;
                // The HNI grid's venue columns are inserted from index 6 onward, so the first six
                // designer columns stay ahead of them.
                int i = 6;
                if (!m_ProductT)
                {
                    // Each venue adds three columns. The entry-grid column is named by the venue
                    // code and captioned with the key, while the request-grid and HNI-grid columns
                    // are named with the prefix plus the key. FillCreditDetails joins these up
                    // again through the entry column's caption.
                    foreach (string Venue in m_Venues.Keys)
                    {
                        colName = strReqName + (Venue);

                        strReqExgName = m_Venues[Venue];
                        fgcReqEnter.ColumnCollection.Add().Name = strReqExgName;
                        fgcReqEnter.ColumnCollection[strReqExgName].Caption = Venue;
                        fgcReqEnter.ColumnCollection[strReqExgName].TextAlignFixed = TextAlignEnum.CenterCenter;
                        fgcReqEnter.ColumnCollection[strReqExgName].DataType = typeof(int);
                        fgcReqEnter.ColumnCollection[strReqExgName].AllowSorting = false;
                        fgcReqEnter.ColumnCollection[strReqExgName].AllowEditing = true;

                        fgcReqEnter.ColumnCollection[strReqExgName].TextAlign = TextAlignEnum.RightCenter;
                        fgcReqEnter.ColumnCollection[strReqExgName].Width = 63;

                        fgcCreditReq.ColumnCollection.Add().Name = colName;
                        fgcCreditReq.ColumnCollection[colName].TextAlignFixed = TextAlignEnum.CenterCenter;
                        fgcCreditReq.ColumnCollection[colName].StyleNew.TextAlign = TextAlignEnum.RightCenter;
                        fgcCreditReq.ColumnCollection[colName].DataType = typeof(int);

                        fgcCreditReq.ColumnCollection[colName].Width = 65;
                        // Row 1 of the request grid holds the per-venue sub-caption under the
                        // merged row-0 group header.
                        fgcCreditReq.SetData(1, colName, Venue);

                        fgcHNIClientList.ColumnCollection.Insert(i++).Name = colName;
                        fgcHNIClientList.ColumnCollection[colName].Caption = Venue;
                        fgcHNIClientList.ColumnCollection[colName].TextAlignFixed = TextAlignEnum.CenterCenter;
                        fgcHNIClientList.ColumnCollection[colName].StyleNew.TextAlign = TextAlignEnum.RightCenter;
                        fgcHNIClientList.ColumnCollection[colName].DataType = typeof(bool);
                        fgcHNIClientList.ColumnCollection[colName].AllowSorting = false;
                        fgcHNIClientList.ColumnCollection[colName].Width = 50;
                        fgcHNIClientList.SetData(0, colName, Venue);



                    }
                }

                else
                {
                    fgcCreditReq.ColumnCollection.Add().Name = "ProductType";
                    fgcCreditReq.ColumnCollection["ProductType"].TextAlignFixed = TextAlignEnum.CenterCenter;
                    fgcCreditReq.ColumnCollection["ProductType"].StyleNew.TextAlign = TextAlignEnum.RightCenter;
                    fgcCreditReq.ColumnCollection["ProductType"].DataType = typeof(string);

                    fgcCreditReq.ColumnCollection["ProductType"].Width = 80;
                    // The hard-coded column indices 4, 5 and 6 in product mode depend on the
                    // designer leaving exactly four columns before this point.
                    fgcCreditReq.set_MergeCol(4, true);

                    Protype = fgcCreditReq.GetCellRange(0, 4, 1, 4);
                    Protype.StyleNew.TextAlign = TextAlignEnum.LeftCenter;
                    Protype.Data = "ProductType";
                }

                int iNext;
                if (!m_ProductT)
                {
                    // Row 0 from iPtype through the last column added becomes one merged
                    // "Requested Amount" caption above the per-venue captions in row 1.
                    iNext = fgcCreditReq.Cols - 1;
                    ReqAmt = fgcCreditReq.GetCellRange(0, iPtype, 0, iNext);
                    ReqAmt.StyleNew.TextAlign = TextAlignEnum.CenterCenter;
                    ReqAmt.Data = "Requested Amount";
                }
                else
                {
                    fgcCreditReq.ColumnCollection.Add().Name = "Requested Amount";
                    fgcCreditReq.ColumnCollection["Requested Amount"].TextAlignFixed = TextAlignEnum.CenterCenter;
                    fgcCreditReq.ColumnCollection["Requested Amount"].StyleNew.TextAlign = TextAlignEnum.RightCenter;
                    fgcCreditReq.ColumnCollection["Requested Amount"].DataType = typeof(float);

                    fgcCreditReq.ColumnCollection["Requested Amount"].Width = 110;
                    fgcCreditReq.set_MergeCol(5, true);

                    RAmount = fgcCreditReq.GetCellRange(0, 5, 1, 5);
                    RAmount.StyleNew.TextAlign = TextAlignEnum.LeftCenter;
                    RAmount.Data = "Requested Amount";
                }
                
                // Marks where the approved-amount columns begin, so their shared caption can span
                // from here to the end.
                int iAmt = fgcCreditReq.Cols;

                if (!m_ProductT)
                {
                    foreach (string Venue in m_Venues.Keys)
                    {
                        colName = strAprvName + (Venue);
                        fgcCreditReq.ColumnCollection.Add().Name = colName;
                        fgcCreditReq.ColumnCollection[colName].TextAlignFixed = TextAlignEnum.CenterCenter;
                        fgcCreditReq.ColumnCollection[colName].StyleNew.TextAlign = TextAlignEnum.RightCenter;
                        fgcCreditReq.ColumnCollection[colName].DataType = typeof(int);

                        fgcCreditReq.ColumnCollection[colName].Width = 65;
                        fgcCreditReq.SetData(1, colName, Venue);
                    }
                    iNext = fgcCreditReq.Cols - 1;
                    AprvAmt = fgcCreditReq.GetCellRange(0, iAmt, 0, iNext);
                    AprvAmt.StyleNew.TextAlign = TextAlignEnum.CenterCenter;
                    AprvAmt.Data = "Approved Amount";
                }
                else
                {
                    fgcCreditReq.ColumnCollection.Add().Name = "Approved Amount";
                    fgcCreditReq.ColumnCollection["Approved Amount"].TextAlignFixed = TextAlignEnum.CenterCenter;
                    fgcCreditReq.ColumnCollection["Approved Amount"].StyleNew.TextAlign = TextAlignEnum.RightCenter;
                    fgcCreditReq.ColumnCollection["Approved Amount"].DataType = typeof(float);

                    fgcCreditReq.ColumnCollection["Approved Amount"].Width = 100;
                    fgcCreditReq.set_MergeCol(6, true);

                    AAmound = fgcCreditReq.GetCellRange(0, 6, 1, 6);
                    AAmound.StyleNew.TextAlign = TextAlignEnum.LeftCenter;
                    AAmound.Data = "Approved Amount";
                }

                // Each trailing column is merged over both header rows. The caption range variable
                // Narration is reused for all four, and the "Type" column is captioned "Approver".
                fgcCreditReq.ColumnCollection.Add().Name = "Type";
                int TypeNext = fgcCreditReq.Cols - 1;

                fgcCreditReq.set_MergeCol(TypeNext, true);

                Narration = fgcCreditReq.GetCellRange(0, TypeNext, 1, TypeNext);
                Narration.StyleNew.TextAlign = TextAlignEnum.LeftCenter;
                fgcCreditReq.ColumnCollection["Type"].Width = 70;
                Narration.Data = "Approver";

                fgcCreditReq.ColumnCollection.Add().Name = "Status";
                TypeNext = fgcCreditReq.Cols - 1;

                fgcCreditReq.set_MergeCol(TypeNext, true);

                Narration = fgcCreditReq.GetCellRange(0, TypeNext, 1, TypeNext);
                Narration.StyleNew.TextAlign = TextAlignEnum.LeftCenter;
                fgcCreditReq.ColumnCollection["Status"].Width = 150;
                Narration.Data = "Status";

                fgcCreditReq.ColumnCollection.Add().Name = "Narration";
                TypeNext = fgcCreditReq.Cols - 1;

                fgcCreditReq.set_MergeCol(TypeNext, true);

                Narration = fgcCreditReq.GetCellRange(0, TypeNext, 1, TypeNext);
                Narration.StyleNew.TextAlign = TextAlignEnum.LeftCenter;
                fgcCreditReq.ColumnCollection["Narration"].Width = 100;
                Narration.Data = "Narration";

                fgcCreditReq.ColumnCollection.Add().Name = "HONarration";
                TypeNext = fgcCreditReq.Cols - 1;

                fgcCreditReq.set_MergeCol(TypeNext, true);

                Narration = fgcCreditReq.GetCellRange(0, TypeNext, 1, TypeNext);
                Narration.StyleNew.TextAlign = TextAlignEnum.LeftCenter;
                fgcCreditReq.ColumnCollection["HONarration"].Width = 100;
                Narration.Data = "HO Narration";
                // Every column of the request grid is made read-only and unsortable, so its rows
                // change only through code.
                foreach (Column column in fgcCreditReq.ColumnCollection)
                {
                    column.AllowSorting = false;
                    column.AllowEditing = false;
                }
            }
            catch
            {

            }
        }
        #endregion

        #region Send Credit Request
        /// <summary>
        /// Reads the form into fields, validates them, and then follows the checked radio button:
        /// credit, HNI client type, or withdraw. The credit and withdraw branches encode each
        /// amount of at least 1 as "code,amount|"; for withdraw the amount is negated, giving
        /// "code,-amount|". Example: code X1 with 2500 entered gives strReq "X1,2500.00|" and log
        /// text "X :2500.00Rs , ". Trimming the last two characters turns that into "X :2500.00Rs
        /// ". The report tab is selected again at the end unless an early return happens.
        /// </summary>
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            try
            {
                bool bFlag = false,b=false;
                strReq = "";
                strregion = txtRegion.Text.Trim();
                strtrdcode = cmbTradecode.Text.Trim();
                strnarration = rtxtNarration.Text.Trim();
                strtype = cmbtype.Text.Trim();
                // cmbtype holds "DIRECT", "RM" or "SH" (see FillType). Every value other than
                // DIRECT records status 9.
                if (strtype.Equals("DIRECT"))
                {
                    v_status = 0;
                }
                else
                {
                    v_status = 9;
                }

                string Req = "";
                // ValidateFields reads the fields just assigned, so the reads above must come
                // first.
                bFlag = ValidateFields();

                if (bFlag == true)
                {

                    // The location is the first two characters of the trade code. Codes of two
                    // characters or fewer leave strlocation holding its earlier value.
                    if (strtrdcode.Length > 2)
                        strlocation = cmbTradecode.Text.Trim().Substring(0, 2);
                    if (rdbCreditReq.Checked)
                    {
                        if (!m_ProductT)
                        {
                            foreach (string venues in m_Venues.Keys)
                            {
                                string strRequest = "" != null ? ((fgcReqEnter).GetData(1, m_Venues[venues]) != null ? (fgcReqEnter).GetData(1, m_Venues[venues]).ToString() : "0") : "0";
                                {
                                    double.TryParse(strRequest, out Amount);
                                    // Cells that are empty, not numeric, or below 1 are skipped.
                                    // If every cell is skipped, b stays false and the user is
                                    // asked for a valid amount.
                                    if (Amount >= 1)
                                    {
                                        b = true;
                                        strReq = strReq + m_Venues[venues] + "," + Amount.ToString("0.00") + "|";
                                        Req = Req + venues + " :" + Amount.ToString("0.00") + "Rs , ";
                                    }
                                }
                            }
                        }
                        else
                        {
                            string strRequest = ProductTypeCode != null ? txtAmount.Text.ToString() : "0";
                            {
                                double.TryParse(strRequest, out Amount);
                                if (Amount >= 1)
                                {
                                    b = true;
                                    strReq = strReq + ProductTypeCode + "," + Amount.ToString("0.00") + "|";
                                    Req = Req + (ProductTypeCode) + " :" + Amount.ToString("0.00") + "Rs , ";
                                }
                            }
                        }

                        if (!b)
                        {
                            MessageBox.Show("Enter valid request amount ", "Data not found", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            fgcReqEnter.Focus();
                            return;
                        }


                        // Inside the credit branch rdbCreditReq is the checked button, so the flag
                        // sent is "D".
                        if (rdbCreditReq.Checked)
                        {
                            strWithdrAmt = "D";
                        }
                        else if (rdbWithdrReq.Checked)
                        {
                            strWithdrAmt = "W";
                        }
                        // Req always ends with "Rs , " at this point, because b is true only after
                        // an item was appended. Dropping the last two characters removes the
                        // trailing comma and space.
                        Req = Req.Substring(0, Req.Length - 2);
                        pLogger.WriteLine(Logging.LogType.Info, "Requested for " + Req);
                        CRResponseDTO retVal = m_SendReq.CreditRequest(strregion, strlocation, strtrdcode, strReq, strnarration,strWithdrAmt,strtype);
                        // Error code 0 means success. A positive request ID adds a row to the
                        // grid, and the form is cleared only on success, so a failed send keeps
                        // what the user typed.
                        if (retVal!=null && retVal.getDTOHeader().getErrorCode() == 0)
                        {
                            pLogger.WriteLine(Logging.LogType.Info, "Requested Success for " + Req);
                            if (retVal.getReqID() > 0)
                            {
                                FillCreditDetails(retVal.getReqID().ToString(), retVal);
                            }
                            Cleardata();
                        }
                        else if (retVal != null && retVal.getDTOHeader().getErrorCode() == 20215)
                        {
                            MessageBox.Show("Approvers Maximum Limit Exceeded", "Credit Limit", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    else if (rdbHNIReq.Checked)
                    {
                        // The client type comes from the third column of the client table; values
                        // below 11, including clients that are not found (0), are refused.
                        if (GetClientDetails(strtrdcode) < 11)
                        {
                            MessageBox.Show("Not a valid client type", "Client Type Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                        // Every venue is sent, checked or not: "code,1|" for a checked cell and
                        // "code,0|" for an unchecked or empty one. Example: two venues with only
                        // the first checked give "A1,1|B1,0|".
                        foreach (string venues in m_Venues.Keys)
                        {
                            string strHNIRequest = "" != null ? ((fgcReqEnter).GetData(1, m_Venues[venues]) != null ? (fgcReqEnter).GetData(1, m_Venues[venues]).ToString() : "0") : "0";
                            {
                                bool.TryParse(strHNIRequest, out b_HNIExg);
                                if (b_HNIExg)
                                {
                                    strReq = strReq + m_Venues[venues] + "," + "1" + "|";
                                }
                                else
                                {
                                    strReq = strReq + m_Venues[venues] + "," + "0" + "|";
                                }
                            }
                        }
                        if (MessageBox.Show("Do you want to change " + strtrdcode + " as HNI client ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Information)
                            == DialogResult.Yes)
                        {
                            // The location here is the value set from the trade-code prefix above.
                            CLTypeChangeResponseDTO retVal = m_SendReq.ClientTypeRequest(strregion, strlocation, strtrdcode, strReq, strnarration);
                            if (retVal != null && retVal.getDTOHeader().getErrorCode() == 0)
                            {
                                FillHNIDetails(retVal.getReqID().ToString());

                            }
                        }
                    }
                    else if (rdbWithdrReq.Checked)
                    {
                        if (!m_ProductT)
                        {

                            // The same as the credit loop, except the amount is prefixed with "-"
                            // in both the request string and the log text, for example
                            // "X1,-2500.00|".
                            foreach (string venues in m_Venues.Keys)
                            {
                                string strRequest = "" != null ? ((fgcReqEnter).GetData(1, m_Venues[venues]) != null ? (fgcReqEnter).GetData(1, m_Venues[venues]).ToString() : "0") : "0";
                                {
                                    double.TryParse(strRequest, out Amount);
                                    if (Amount >= 1)
                                    {
                                        b = true;
                                        strReq = strReq + m_Venues[venues] + ",-" + Amount.ToString("0.00") + "|";
                                        Req = Req + venues + " :-" + Amount.ToString("0.00") + "Rs , ";
                                    }
                                }
                            }
                        }
                        else
                        {
                            string strRequest = ProductTypeCode != null ? txtAmount.Text.ToString() : "0";
                            {
                                double.TryParse(strRequest, out Amount);
                                if (Amount >= 1)
                                {
                                    b = true;
                                    strReq = strReq + ProductTypeCode + ",-" + Amount.ToString("0.00") + "|";
                                    Req = Req + (ProductTypeCode) + " :-" + Amount.ToString("0.00") + "Rs , ";
                                }
                            }
                        }

                        if (!b)
                        {
                            MessageBox.Show("Enter valid request amount ", "Data not found", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            fgcReqEnter.Focus();
                            return;
                        }


                        // Inside the withdraw branch rdbWithdrReq is the checked button, so the
                        // flag sent is "W".
                        if (rdbCreditReq.Checked)
                        {
                            strWithdrAmt = "D";
                        }
                        else if (rdbWithdrReq.Checked)
                        {
                            strWithdrAmt = "W";
                        }
                        Req = Req.Substring(0, Req.Length - 2);
                        pLogger.WriteLine(Logging.LogType.Info, "Requested for " + Req);
                        CRResponseDTO retVal = m_SendReq.CreditRequest(strregion, strlocation, strtrdcode, strReq, strnarration, strWithdrAmt,strtype);
                        if (retVal != null && retVal.getDTOHeader().getErrorCode() == 0)
                        {
                            pLogger.WriteLine(Logging.LogType.Info, "Requested Success for " + Req);
                            if (retVal.getReqID() > 0)
                            {
                                FillCreditDetails(retVal.getReqID().ToString(), retVal);
                            }
                            Cleardata();
                        }
                    }

                }
                tabReports.SelectedIndex = 0;
            }
            catch(Exception ex)
            {
                // Any exception shows its stack trace in a message box, and the rest of the click
                // is skipped.
                MessageBox.Show(ex.StackTrace.ToString());
            }
        }
        #endregion

        #region fill HNI Details
        /// <summary>
        /// Appends one HNI grid row from the fields btnSave_Click captured. The new row's index
        /// equals the old row count, so with the header row alone the first request lands in row 1.
        /// </summary>
        private void FillHNIDetails(string ReqID)
        {
            try
            {
                int iHNIItemAdd = fgcHNIClientList.Rows;
                fgcHNIClientList.AddItem("");
                fgcHNIClientList.SetData(iHNIItemAdd, "ReqID", ReqID);
                fgcHNIClientList.SetData(iHNIItemAdd, "Region", strregion);
                fgcHNIClientList.SetData(iHNIItemAdd, "Location", strlocation);
                fgcHNIClientList.SetData(iHNIItemAdd, "TrdCode", strtrdcode);
                fgcHNIClientList.SetData(iHNIItemAdd, "Narration", strnarration);
                fgcHNIClientList.SetData(iHNIItemAdd, "type", strtype);
                Cleardata();
            }
            catch
            { }
        }
        #endregion

        #region Updating the Credit Main Grid
        /// <summary>
        /// Appends one request-grid row for a request the server accepted. It must run before
        /// Cleardata, because it reads the amounts still sitting in the entry grid or the amount
        /// box. Venue cells are copied into "RAmt"+caption columns; the caption is the venue key,
        /// so the name matches what CreateForm created. Withdraw amounts get a leading "-". An
        /// empty cell gives "0.00".
        /// </summary>
        private void FillCreditDetails(string ReqID, CRResponseDTO CreditReq)
        {
            try
            {
                int iItemAdd = fgcCreditReq.Rows;
                string strRAmount="0";
                string strMailAmount = "";
                fgcCreditReq.AddItem("");
                fgcCreditReq.SetData(iItemAdd, "ReqID", ReqID);
                if (!m_ProductT)
                {
                    foreach (string VenueName in m_Venues.Keys)
                    {
                        if (rdbWithdrReq.Checked)
                        {
                            strRAmount = "-" + ((fgcReqEnter).GetData(1, m_Venues[VenueName]) != null ? (fgcReqEnter).GetData(1, m_Venues[VenueName]).ToString() : "0.00");
                        }
                        else
                        {
                            strRAmount = (((fgcReqEnter).GetData(1, m_Venues[VenueName])) != null ? ((fgcReqEnter).GetData(1, m_Venues[VenueName])).ToString() : "0.00");
                        }
                        ColName = strReqName + fgcReqEnter.ColumnCollection[m_Venues[VenueName]].Caption.ToString();
                        fgcCreditReq.SetData(iItemAdd, ColName, strRAmount);
                        // strMailAmount collects "key,amount|" for every venue, including zero
                        // ones, for the mail log below.
                        strMailAmount = strMailAmount + VenueName + "," + strRAmount + "|";

                    }
                }
                else
                {
                    if (rdbWithdrReq.Checked)
                    {
                        strRAmount = "-" + (ProductTypeCode != null ? txtAmount.Text.ToString() : "0.00");
                    }
                    else
                    {
                        strRAmount = ProductTypeCode != null ? txtAmount.Text.ToString() : "0.00";
                    }                
                    fgcCreditReq.SetData(iItemAdd, "ProductType", cmbProductType.Text);
                    fgcCreditReq.SetData(iItemAdd, "Requested Amount", strRAmount);
                    strMailAmount = cmbProductType.Text + "," + strRAmount + "|";
                    // In product mode the text fields are read again from the controls, untrimmed,
                    // because Cleardata has not run yet.
                    strregion = txtRegion.Text;
                    strtrdcode = cmbTradecode.Text;
                    strnarration = rtxtNarration.Text;
                    strtype = cmbtype.SelectedItem.ToString();
                }
                fgcCreditReq.SetData(iItemAdd, "Region", strregion);
                fgcCreditReq.SetData(iItemAdd, "Location", strlocation);
                fgcCreditReq.SetData(iItemAdd, "TrdCode", strtrdcode);
                // The initial status text follows the same rule as GetRequestStatus: DIRECT starts
                // as "Pending From Risk" and any other type as "Pending From Approver".
                if (strtype.Equals("DIRECT"))
                {
                    fgcCreditReq.SetData(iItemAdd, "Status", "Pending From Risk");
                }
                else
                {
                    fgcCreditReq.SetData(iItemAdd, "Status", "Pending From Approver");
                }
                fgcCreditReq.SetData(iItemAdd, "Narration", strnarration);
                fgcCreditReq.SetData(iItemAdd, "Type", strtype);
                Cleardata();
                // The mail log runs only for role 31 when a mail is attached, meaning
                // txt_attatchdetails was filled by bt_attatch_Click. The body is stripped of HTML
                // and its line-break and tab characters are swapped for '|', '{' and '}', then
                // sent 700 characters at a time. Example: a 1500-character body gives three
                // requests covering 0–699, 700–1399 and 1400–1499, each repeating the same header
                // parameters.
                if (m_RoleID == 31 && txt_attatchdetails.Text!="")
                {
                    try
                    {
                        mailbody = StripHTML(mailbody);
                        mailbody = mailbody.Replace('\n', '|').Trim();
                        mailbody = mailbody.Replace('\r', '{').Trim();
                        mailbody = mailbody.Replace('\t', '}').Trim();
                        int k=0, j=0;
                        while (k < mailbody.Length)
                        {
                            OMSMessagingAPI.Messages.Report.Request.OMSGeneralReportRequestDTO OMSGeneralReportRequestDTO = OMSMessagingAPI.Messages.OMSDTOFactory.getInstance().oMSGeneralReportRequestDTO();
                            OMSGeneralReportRequestDTO.getDTOHeader().setSessionKey(OmsSesssionKey);
                            OMSGeneralReportRequestDTO.setMethodName(53);
                            OMSGeneralReportRequestDTO.getDTOHeader().setMessageType(83);
                            OMSGeneralReportRequestDTO.setInitRequest(true);
                            string mailbody1 = mailbody.Substring(k, Math.Min(700, mailbody.Length - k));
                            // The parameters are packed with control characters: 29 after the
                            // procedure name, 31 between each parameter name and its value, and 30
                            // after each value. DateTime is joined with its default ToString, so
                            // the format follows the current culture.
                            string setGeneralReportStr = "defaultDB" + Convert.ToChar(30) + "FLIP_FE_ICREDITREQUESTMAILLOG" + Convert.ToChar(29) +
                                                         "P_CREDITREQUESTID" + Convert.ToChar(31) + ReqID + Convert.ToChar(30) +
                                                         "P_EUSER" + Convert.ToChar(31) + loginID + Convert.ToChar(30) +
                                                         "P_MAILDATE" + Convert.ToChar(31) + date + Convert.ToChar(30) +
                                                         "P_MAILSENDER" + Convert.ToChar(31) + mailsender + Convert.ToChar(30) +
                                                         "P_MAILSUBJECT" + Convert.ToChar(31) + mailsubject + Convert.ToChar(30) +
                                                         "P_APPROVEAMOUNT" + Convert.ToChar(31) + strMailAmount + "New Credit Request" + Convert.ToChar(30) +
                                                         "P_MAILBODY" + Convert.ToChar(31) + mailbody1 + Convert.ToChar(30);
                            OMSGeneralReportRequestDTO.setGeneralReportStr(setGeneralReportStr);
                            OMSMessagingAPI.Messages.Report.Response.ReportResponse response = (OMSMessagingAPI.Messages.Report.Response.ReportResponse)this.ltOMSService.oMSGeneralReportRequestDTO(OMSGeneralReportRequestDTO);
                            int responseresend = response.getDTOHeader().getErrorCode();
                            k = k + 700;
                            j++;
                        }

                    }
                    catch (Exception)
                    {
                    }
                    // Whether or not the sends succeed, the attachment is cleared and the mail
                    // grid is cut back to its header row. The next visit to the mail tab then
                    // reloads the inbox.
                    txt_attatchdetails.Text = "";
                    cgdmail.Rows = 1;
                    tabReports.SelectedIndex = 0;
                }
            }
            catch
            {
            }
        }
        #endregion
        #region HTMLBody To Body

        /// <summary>
        /// Turns an HTML mail body into plain text. It flattens existing line breaks, deletes head,
        /// script and style blocks, and turns td into a tab and br, li, div, tr and p into carriage
        /// returns. It then removes all other tags, maps a few named entities to text, and shrinks
        /// runs of breaks and tabs. On any exception it shows "Error" and returns the input
        /// unchanged.
        /// </summary>
        private string StripHTML(string source)
        {
            try
            {
                string result;

                // Remove new lines since they are not visible in HTML
                result = source.Replace("\r", " ");
                result = result.Replace("\n", " ");

                // Remove tab spaces
                result = result.Replace("\t", string.Empty);

                // Remove multiple white spaces from HTML
                result = Regex.Replace(result, "( )+", " ");
                //
                // Remove HEAD tag
                result = Regex.Replace(result, "<( )*head([^>])*>", "<head>", RegexOptions.IgnoreCase);
                result = Regex.Replace(result, "(<( )*(/)( )*head( )*>)", "</head>", RegexOptions.IgnoreCase);
                // The opening and closing tags are normalised first, so that this greedy pattern
                // matches from the first <head> to the last </head>. Because line breaks were
                // already replaced by spaces, the match can cross what were lines.
                result = Regex.Replace(result, "(<head>).*(</head>)", string.Empty, RegexOptions.IgnoreCase);
                //
                // Remove any JavaScript
                result = Regex.Replace(result, "<( )*script([^>])*>", "<script>", RegexOptions.IgnoreCase);
                result = Regex.Replace(result, "(<( )*(/)( )*script( )*>)", "</script>", RegexOptions.IgnoreCase);
                result = Regex.Replace(result, "(<script>).*(</script>)", string.Empty, RegexOptions.IgnoreCase);
                //
                // Remove any CSS
                result = Regex.Replace(result, "<( )*style([^>])*>", "<style>", RegexOptions.IgnoreCase);
                result = Regex.Replace(result, "(<( )*(/)( )*style( )*>)", "</style>", RegexOptions.IgnoreCase);
                result = Regex.Replace(result, "(<style>).*(</style>)", string.Empty, RegexOptions.IgnoreCase);
                //
                // Insert tabs in spaces of <td> tags
                result = Regex.Replace(result, "<( )*td([^>])*>", "\t", RegexOptions.IgnoreCase);
                //
                // Insert line breaks in places of <BR> and <LI> tags
                result = Regex.Replace(result, "<( )*br( )*>", "\r", RegexOptions.IgnoreCase);
                result = Regex.Replace(result, "<( )*li( )*>", "\r", RegexOptions.IgnoreCase);
                //
                // Insert line paragraphs (double new lines)
                // in place of <div> and <p> tags
                result = Regex.Replace(result, "<( )*div([^>])*>", "\r\r", RegexOptions.IgnoreCase);
                result = Regex.Replace(result, "<( )*tr([^>])*>", "\r\r", RegexOptions.IgnoreCase);
                result = Regex.Replace(result, "<( )*p([^>])*>", "\r\r", RegexOptions.IgnoreCase);
                //
                // Remove remaining tags like <a>, links, images,
                // comments etc - anything thats enclosed inside < >
                result = Regex.Replace(result, "<[^>]*>", string.Empty, RegexOptions.IgnoreCase);
                result = Regex.Replace(result, " ", " ", RegexOptions.IgnoreCase);
                result = Regex.Replace(result, "&bull;", " * ", RegexOptions.IgnoreCase);
                result = Regex.Replace(result, "&lsaquo;", "<", RegexOptions.IgnoreCase);
                result = Regex.Replace(result, "&rsaquo;", ">", RegexOptions.IgnoreCase);
                result = Regex.Replace(result, "&trade;", "(tm)", RegexOptions.IgnoreCase);
                result = Regex.Replace(result, "&frasl;", "/", RegexOptions.IgnoreCase);
                result = Regex.Replace(result, "&lt;", "<", RegexOptions.IgnoreCase);
                result = Regex.Replace(result, "&gt;", ">", RegexOptions.IgnoreCase);
                result = Regex.Replace(result, "&copy;", "(c)", RegexOptions.IgnoreCase);
                result = Regex.Replace(result, "&reg;", "(r)", RegexOptions.IgnoreCase);
                // Drops any entity not handled above whose name is 2–6 characters, e.g. "&amp;"
                // disappears entirely.
                result = Regex.Replace(result, "&(.{2,6});", string.Empty, RegexOptions.IgnoreCase);

                // Replace multiple new lines with single new line
                result = result.Replace("\n", "\r");
                result = Regex.Replace(result, "(\r)( )+(\r)", "\r\r", RegexOptions.IgnoreCase);
                result = Regex.Replace(result, "(\t)( )+(\t)", "\t\t", RegexOptions.IgnoreCase);
                result = Regex.Replace(result, "(\t)( )+(\r)", "\t\r", RegexOptions.IgnoreCase);
                result = Regex.Replace(result, "(\r)( )+(\t)", "\r\t", RegexOptions.IgnoreCase);
                result = Regex.Replace(result, "(\r)(\t)+(\r)", "\r\r", RegexOptions.IgnoreCase);
                result = Regex.Replace(result, "(\r)(\t)+", "\r\t", RegexOptions.IgnoreCase);

                // Remove repeating new lines (replace them with double new lines)
                string replaceThis = "\r\r\r";
                string replacement = "\t\t\t\t\t";
                // Each pass replaces the current run length with a run one shorter, then grows the
                // pattern by one character and loops only while the longer pattern is still
                // present. Example: "\r\r\r" becomes "\r\r"; "\r\r\r\r" is not found, so the loop
                // stops.
                while (true)
                {
                    result = result.Replace(replaceThis, "\r\r");
                    result = result.Replace(replacement, "\t\t\t\t");
                    replaceThis += "\r";
                    replacement += "\t";

                    if (result.Contains(replaceThis) || result.Contains(replacement)) continue;
                    break;
                }

                return result;
            }
            catch
            {
                MessageBox.Show("Error");
                return source;
            }


        }
        #endregion

        #region Validate request fields
        /// <summary>
        /// Checks the fields in a fixed order and stops at the first empty one: region, type, trade
        /// code, then (in product mode) product and amount, then narration. It focuses the matching
        /// control. In product mode an amount of "0.00", which txtAmount_Leave writes for an empty
        /// box, counts as missing.
        /// </summary>
        private bool ValidateFields()
        {
            if (strregion.Equals(""))
            {
                MessageBox.Show("Enter the region", "Selfie", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtRegion.Focus();
                return false;
            }
            if ( strtype.Equals(""))
            {
                MessageBox.Show("Please enter a type", "Selfie", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cmbtype.Focus();
                return false;
            }
            if (strtrdcode.Equals(""))
            {
                MessageBox.Show("Please enter a trade code", "Selfie", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cmbTradecode.Focus();
                return false;
            }
            if (cmbProductType.Text.Equals("") && m_ProductT)
            {
                MessageBox.Show("Please enter a ProductType", "Selfie", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cmbProductType.Focus();
                return false;
            }
            if ((txtAmount.Text.Equals("") || (txtAmount.Text.Equals("0.00"))) && m_ProductT)
            {
                MessageBox.Show("Please enter a Amount", "Selfie", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtAmount.Focus();
                return false;
            }
            if (strnarration.Equals(""))
            {
                MessageBox.Show("Enter the narration ", "Selfie", MessageBoxButtons.OK, MessageBoxIcon.Information);
                rtxtNarration.Focus();
                return false;
            }
            return true;
        }
        #endregion

        #region Approve From Credit Server
        /// <summary>
        /// Handles one approval message as a Hashtable. NUL characters are turned into spaces and
        /// trimmed. The user code gets a trailing space because it starts the popup text. When "D"
        /// equals "21", the "CRResponse" items update the request grid; otherwise "ApprovedTime"
        /// and "HNIResponse" update the HNI grid. A missing key makes its ToString call throw, and
        /// the empty catch then drops the whole update.
        /// </summary>
        public void SetCreditApprove(Hashtable CrTable)
        {
            try
            {
                string strReqid;
                string strHONarratioin;
                string strStatus;
                string Result;
                string strUserCode = "";
                string strCrResponse = "";
                string[] arrCResponse;
                string strAprovedTime;
                string Data;
                strReqid = CrTable["ReqId"].ToString().Replace('\0', ' ').Trim();
                strUserCode = CrTable["OrderingUserCode"].ToString().Trim().Replace('\0', ' ').Trim();
                strUserCode += " ";
                strStatus = CrTable["Status"].ToString().Replace('\0', ' ').Trim();
                strHONarratioin = CrTable["ApproverRemarks"].ToString().Replace('\0', ' ').Trim();
                Result = CrTable["D"].ToString().Replace('\0', ' ').Trim();
                if (Result.Equals("21"))
                {
                    strCrResponse = CrTable["CRResponse"].ToString().Replace('\0', ' ');
                    arrCResponse = strCrResponse.Split('|');
                    SetCreditApprovalDetails(strReqid, arrCResponse, strStatus, strHONarratioin, strUserCode);
                }
                else
                {
                    strAprovedTime = CrTable["ApprovedTime"].ToString().Replace('\0', ' ');
                    Data = CrTable["HNIResponse"].ToString().Replace('\0', ' ');
                    arrCResponse = Data.Split('|');
                    SetHNIClientApprovalDetails(strReqid, strAprovedTime, arrCResponse, strStatus, strHONarratioin, strUserCode);
                }
            }
            catch
            {
            }
        }
        #endregion

        #region Updating Approved Credit Request
        /// <summary>
        /// Finds the HNI grid row whose ReqID matches, scanning from row 1 past the single header
        /// row. Each item "code,flag,value" with at least three parts sets the "RAmt"+key checkbox,
        /// and flag "1" means checked. The time, remarks and status are written only when a row was
        /// found. The popup is raised either way, with text such as "U1 HNI Request Approved".
        /// </summary>
        private void SetHNIClientApprovalDetails(string strReqid, string strAprovedTime, string[] strHNIRespons, string strstatus, string strHoRemarks, string strPopupMsg)
        {
            int iItemAdd = 0;
            string strVenueName;
            bool bHNIStatus = false;
            string strColName = "";
            string Prefix = "HNI Request ";
            strPopupMsg += Prefix; ;
            // GetRequestStatus is called here so MsgColor is set before SetCreditReqMsg uses it.
            string reqStatus = GetRequestStatus(strstatus);
            try
            {
                for (int row = 1; row < fgcHNIClientList.Rows; row++)
                {

                    if (fgcHNIClientList.GetData(row, "ReqID").ToString().Trim().Equals(strReqid))
                    {
                        iItemAdd = row;
                        break;
                    }
                }
                for (int i = 0; i < strHNIRespons.Length; i++)
                {
                    string s = strHNIRespons[i];
                    string[] strResponse;

                    strResponse = s.Split(',');
                    if (strResponse.Length >= 3)
                    {
                        strVenueName = strResponse[0].Trim();
                        if (strResponse[1].ToString().Trim().Equals("1"))
                        {
                            bHNIStatus = true;
                        }
                        else
                        {
                            bHNIStatus = false;
                        }
                        string RetValue = strResponse[2].ToString();

                        // Incoming items carry the venue code, so the dictionary is searched by
                        // value to recover the key that names the column.
                        foreach (string venues in m_Venues.Keys)
                        {
                            if (m_Venues[venues].Equals(strVenueName))
                            {
                                strColName = strReqName + venues;
                                break;
                            }
                        }

                        if (iItemAdd > 0 && !strColName.Equals(""))
                        {
                            fgcHNIClientList.SetData(iItemAdd, strColName, bHNIStatus);
                        }

                    }
                }
                if (iItemAdd > 0)
                {

                    fgcHNIClientList.SetData(iItemAdd, "ApprovedTime", strAprovedTime);
                    fgcHNIClientList.SetData(iItemAdd, "HONarration", strHoRemarks);
                    fgcHNIClientList.SetData(iItemAdd, "Status", reqStatus);
                }
                strPopupMsg += reqStatus;
                m_SendReq.SetCreditReqMsg(strPopupMsg, Prefix, MsgColor);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.StackTrace);
            }
        }

        /// <summary>
        /// Finds the request row by ReqID, starting at row 2 because the grid has two fixed header
        /// rows. Each item "code,amount" adds a line of the form "key amount" to the popup. Product
        /// mode also writes the product name and approved amount into the row. Status and HO
        /// remarks are set whenever the row exists.
        /// </summary>
        private void SetCreditApprovalDetails(string strReqid, string[] strCrRespons, string strstatus, string strHoRemarks, string strPopupMsg)
        {
            int iItemAdd = 0;
            string strVenueName, strApprovedAmount;
            string strColName = "";
            string Prefix = "Credit Request ";
            strPopupMsg += Prefix; ;
            string reqStatus = GetRequestStatus(strstatus);
            strPopupMsg += reqStatus;
            for (int rows = 2; rows < fgcCreditReq.Rows; rows++)
            {
                if (fgcCreditReq.GetData(rows, "ReqID").ToString().Trim().Equals(strReqid))
                {
                    iItemAdd = rows;
                    break;
                }

            }
            for (int i = 0; i < strCrRespons.Length; i++)
            {
                string s = strCrRespons[i];
                string[] strResponse;
                strResponse = s.Split(',');

                if (strResponse.Length >= 2)
                {
                    strVenueName = strResponse[0];
                    strApprovedAmount = strResponse[1];
                    if (!m_ProductT)
                    {
                        foreach (string venues in m_Venues.Keys)
                        {
                            if (m_Venues[venues].Equals(strVenueName))
                            {
                                strColName = strAprvName + venues;
                                strPopupMsg += " " + venues + "  " + strApprovedAmount + "   \n";
                                break;
                            }
                        }
                    }
                    else
                    {                        
                        foreach (string venues in m_Product.Keys)
                        {
                            if (m_Product[venues] == strVenueName)
                            {
                                strColName = venues;
                                strPopupMsg += " " + venues + " " + strApprovedAmount + " \n";
                                break;
                            }
                        }
                    }



                    // Only product mode writes approved amounts into the grid here. In venue mode
                    // the approved figures appear only in the popup text until a report refresh
                    // fills the "AAmt" columns.
                    if (iItemAdd > 0 && !strColName.Equals("") && m_ProductT)
                    {
                        fgcCreditReq.SetData(iItemAdd, "ProductType", strColName);
                        fgcCreditReq.SetData(iItemAdd, "Approved Amount", strApprovedAmount);
                    }

                }
            }
            if (iItemAdd > 0)
            {
                fgcCreditReq.SetData(iItemAdd, "Status", reqStatus);
                fgcCreditReq.SetData(iItemAdd, "HONarration", strHoRemarks);
            }
            m_SendReq.SetCreditReqMsg(strPopupMsg, Prefix, MsgColor);
        }
        /// <summary>
        /// Maps a server status code to display text and sets MsgColor: 0/8 pending from risk,
        /// 1/2/4 rejected by risk, 7 rejected by approver, 3/10 approved, 9 pending from approver.
        /// Any other code returns an empty string and leaves MsgColor as it was.
        /// </summary>
        private string GetRequestStatus(string Status)
        {
            string reqstatus = "";
            switch (Status)
            {
                case "0":
                case "8":
                    reqstatus = "Pending From Risk";
                    MsgColor = Color.Black;
                    break;

                case "1":
                case "2":
                case "4":
                    reqstatus = "Rejected by Risk";
                    MsgColor = Color.Crimson;
                    break;

                case "7":
                    reqstatus = "Rejected by Approver";
                    MsgColor = Color.Crimson;
                    break;

                case "3":
                case "10":
                    reqstatus = "Approved";
                    MsgColor = Color.DodgerBlue;
                    break;

                case "9":
                    reqstatus = "Pending From Approver";
                    MsgColor = Color.Black;
                    break;

            }
            return reqstatus;
        }
        /// <summary>
        /// Builds the status filter from the three checkboxes. All three checked give "", meaning
        /// no filter, and none checked gives "N", which the caller refuses. Any other mix gives a
        /// comma list of codes that matches GetRequestStatus. Example: Approved plus Pending builds
        /// "3,10,0,8,9," and the last comma is then removed.
        /// </summary>
        private string SetRequestStatus()
        {
            string strSatus = "N";
            if (chkAproved.Checked && chkRejected.Checked && chkPending.Checked)
            {
                strSatus = "";
            }
            else if (!chkAproved.Checked && !chkRejected.Checked && !chkPending.Checked)
            {
                strSatus = "N";
            }
            else
            {
                string strSelectStatus = "";
                if (chkAproved.Checked)
                {
                    strSelectStatus += "3,10,";
                }
                if (chkRejected.Checked)
                {
                    strSelectStatus += "1,2,4,7,";
                }
                if (chkPending.Checked)
                {
                    strSelectStatus += "0,8,9,";
                }
                strSatus = strSelectStatus.Remove(strSelectStatus.Length - 1);
            }
            return strSatus;
        }
        #endregion

        #region Refresh Button Click
        /// <summary>
        /// Does nothing on the mail tab. Otherwise it runs the report chosen by the hidden radio
        /// buttons that On_Tab_Change keeps in step with the selected tab. The region is sent
        /// wrapped in single quotes and the location is always empty. Only the credit report takes
        /// the trade-code filter from txtTradeCode.
        /// </summary>
        private void On_RefreshClick(object sender, System.EventArgs e)
        {
            if (tabReports.SelectedTab.Name != "tpgattatchmail")
            {
                string strRegId = "'" + txtRegion.Text.Trim() + "'";
                string strLocation = "";
                string strTrdCode = txtTradeCode.Text.ToString();
                string strStatus = SetRequestStatus();
                if (strStatus.Equals("N"))
                {
                    MessageBox.Show("Select a status type ", "Invalid Request", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (rdbCreditDetails.Checked)
                {
                    OMSMessagingAPI.Messages.Report.Response.ReportResponse retValue = m_SendReq.CreditRequestReport(strRegId, strLocation, strStatus, strTrdCode);
                    if (retValue.getErrorCode() == 0)
                    {
                        CreditReportDetails(retValue.getDataset().Tables["Result"]);
                    }
                    else
                    {
                        MessageBox.Show(" Credit report request failed", "Data not Found", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // On failure the grid is cut back to its two header rows, so rows from the
                        // previous report do not stay on screen.
                        fgcCreditReq.Rows = 2;
                        return;
                    }
                }
                else if (rdbHNIDetails.Checked)
                {
                    OMSMessagingAPI.Messages.Report.Response.ReportResponse retValue = m_SendReq.CLTypeReport(strRegId, strLocation, strStatus);
                    if (retValue.getErrorCode() == 0)
                    {
                        HNIClientReportDetails(retValue.getDataset().Tables["Result"]);
                    }
                    else
                    {
                        MessageBox.Show(" HNI client report request failed", "Data not Found", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
        }
        #endregion

        #region CreditReportDetails
        /// <summary>
        /// Rebuilds the request grid from a report table that holds one row per request and venue.
        /// A negative REQID marks a summary row, whose APPROVERREMARKS field holds
        /// "approved|pending" and drives the limit labels. For other rows, a grid row with the same
        /// ReqID gets that venue's columns filled in; when bVenue stays false, a new grid row is
        /// appended.
        /// </summary>
        private void CreditReportDetails(DataTable CreditDetails)
        {
            string reqID;
            string AprvName = "";
            string ReqName = "";
            string TrdCode;
            string ApprAmount;
            string Amount;
            string Venuename;
            string RegionName;
            string Location;
            string Narration;
            string Status;
            string Hnarration;
            Boolean bVenue = false;
            string[] arrHnarration;
            string Approved;
            string Pending;
            double dApproved, dPending;
            DataTable Result;
            // Cut back to the header rows first, so every ReqID match below is against rows added
            // from this same table.
            fgcCreditReq.Rows = 2;

            Result = CreditDetails;

            foreach (DataRow row in Result.Rows)
            {
                bVenue = false;
                reqID = row["REQID"].ToString();
                AprvName = "";
                row["ENTERINGUSERCODE"].ToString();
                TrdCode = row["ORDERINGUSERCODE"].ToString();
                Amount = row["REQAMOUNT"].ToString();
                ApprAmount = row["APPROVEDAMOUNT"].ToString();
                Venuename = row["VENUEID"].ToString().Replace('\0', ' ').Trim();
                Status = row["STATUS"].ToString();
                Hnarration = row["APPROVERREMARKS"].ToString();
                Narration = row["REQUESTERREMARKS"].ToString();
                RegionName = row["REGIONID"].ToString();
                Location = row["LOCATIONID"].ToString();
                Int64 lReqId = 0;
                Int64.TryParse(reqID, out lReqId);
                // Example: a limit of 100000 and remarks "30000|20000" show Approved 30000,
                // Pending 20000 and Balance 100000 − (30000 + 20000) = 50000. The split must yield
                // at least two parts or the index throws.
                if (lReqId < 0)
                {
                    arrHnarration = Hnarration.Split('|');
                    Approved = arrHnarration[0];
                    Pending = arrHnarration[1];
                    double dbalance;
                    Double.TryParse(Approved, out dApproved);
                    Double.TryParse(Pending, out dPending);
                    lblApproved.Text = dApproved.ToString();
                    lblPending.Text = dPending.ToString();
                    dbalance = TotLimit - (dApproved + dPending);
                    lblBalance.Text = dbalance.ToString();
                }
                else
                {
                    string strproductCode = "";
                    for (int row1 = 2; row1 < fgcCreditReq.Rows; row1++)
                    {
                        if (fgcCreditReq.GetData(row1, "ReqID").ToString().Equals(reqID))
                        {
                            if (!m_ProductT)
                            {
                                // bVenue is set only here, in venue mode, when the row's venue
                                // code matches a dictionary value.
                                foreach (string venues in m_Venues.Keys)
                                {
                                    if (m_Venues[venues].Equals(Venuename))
                                    {
                                        AprvName = strAprvName + venues;
                                        ReqName = strReqName + venues;
                                        bVenue = true;
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                AprvName = "Approved Amount";
                                ReqName = "Requested Amount";

                                foreach (object venues in m_Product.Keys)
                                {
                                    try
                                    {
                                        if (m_Product[venues.ToString()] == Venuename)
                                        {
                                            strproductCode = venues.ToString();
                                            break;
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                            // An unknown venue code leaves AprvName empty; the existing row is
                            // then left alone for this report row.
                            if (AprvName.Equals(""))
                            {
                                break;
                            }
                            fgcCreditReq.SetData(row1, AprvName, ApprAmount);
                            fgcCreditReq.SetData(row1, ReqName, Amount);
                            // A row that already shows "Approved" keeps that status even when a
                            // later report row for the same request carries a different code.
                            if (fgcCreditReq.GetData(row1, "Status").ToString().Equals("Approved"))
                            {
                                break;
                            }
                            fgcCreditReq.SetData(row1, "Status", GetRequestStatus(Status));


                            break;
                        }
                    }
                    if (!bVenue)
                    {
                        // datarow takes the current row count before AddItem, so it is the index
                        // of the row about to be appended.
                        int datarow = fgcCreditReq.Rows;
                        {
                            if (!m_ProductT)
                            {
                                foreach (string venues in m_Venues.Keys)
                                {
                                    if (m_Venues[venues].Equals(Venuename))
                                    {
                                        AprvName = strAprvName + venues;
                                        ReqName = strReqName + venues;
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                AprvName = "Approved Amount";
                                ReqName = "Requested Amount";

                                foreach (object venues in m_Product.Keys)
                                {
                                    try
                                    {
                                        if (m_Product[venues.ToString()] == Venuename)
                                        {
                                            strproductCode = venues.ToString();
                                            break;
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                        }
                        // Rows whose venue code matches no dictionary value are not appended in
                        // venue mode. In product mode AprvName is always set, so the row is added
                        // even when no product code matched.
                        if (!AprvName.Equals(""))
                        {
                            fgcCreditReq.AddItem("");
                            fgcCreditReq.SetData(datarow, AprvName, ApprAmount);
                            fgcCreditReq.SetData(datarow, ReqName, Amount);
                            fgcCreditReq.SetData(datarow, "ReqID", reqID);
                            if(m_ProductT)
                            {
                                fgcCreditReq.SetData(datarow, "ProductType", strproductCode.ToString());
                            }
                            fgcCreditReq.SetData(datarow, "Region", RegionName);
                            fgcCreditReq.SetData(datarow, "Location", Location);
                            fgcCreditReq.SetData(datarow, "TrdCode", TrdCode);
                            fgcCreditReq.SetData(datarow, "HONarration", Hnarration);
                            fgcCreditReq.SetData(datarow, "Narration", Narration);
                            fgcCreditReq.SetData(datarow, "Status", GetRequestStatus(Status));
                            // The "Type" column is filled from the approvalauthority field, which
                            // is why its header reads "Approver".
                            fgcCreditReq.SetData(datarow, "Type", row["approvalauthority"].ToString());
                        }
                    }

                }
            }

        }

        #endregion

        #region HNI Client report Details
        /// <summary>
        /// Rebuilds the HNI grid from a report table, working the same way as CreditReportDetails
        /// but with one header row. REQCLIENTTYPE "1" checks the venue's box. Rows for an existing
        /// ReqID only update that venue's checkbox and the status, while unseen requests are
        /// appended with all their details.
        /// </summary>
        private void HNIClientReportDetails(DataTable HNIDetails)
        {
            string reqID;
            string ReqName = "";
            string TrdCode;
            string Venuename;
            string RegionName;
            string Location;
            string Narration;
            string Status;
            string Hnarration;
            string ReqClientStatus;
            string Requester;
            string ApprovedTime;
            Boolean bVenue = false;
            Boolean bRequested = false;

            fgcHNIClientList.Rows = 1;

            foreach (DataRow row in HNIDetails.Rows)
            {
                bVenue = false;
                reqID = row["REQID"].ToString();
                ReqName = "";
                Requester = row["ENTERINGUSERCODE"].ToString();
                TrdCode = row["ORDERINGUSERCODE"].ToString();
                ApprovedTime = row["APPROVEDTIME"].ToString();
                Venuename = row["VENUEID"].ToString().Replace('\0', ' ').Trim();
                Status = row["STATUS"].ToString();
                Hnarration = row["APPROVERREMARKS"].ToString();
                Narration = row["REQUESTERREMARKS"].ToString();
                RegionName = row["REGIONID"].ToString();
                Location = row["LOCATIONID"].ToString();
                ReqClientStatus = row["REQCLIENTTYPE"].ToString();
                if (ReqClientStatus.Equals("1"))
                {
                    bRequested = true;
                }
                else
                {
                    bRequested = false;
                }
                for (int HNIRow = 1; HNIRow < fgcHNIClientList.Rows; HNIRow++)
                {
                    if (fgcHNIClientList[HNIRow, "ReqID"].ToString().Equals(reqID))
                    {
                        foreach (string venues in m_Venues.Keys)
                        {
                            if (m_Venues[venues].Equals(Venuename))
                            {
                                ReqName = strReqName + venues;
                                bVenue = true;
                                break;
                            }
                        }
                        if (ReqName.Equals(""))
                        {
                            break;
                        }
                        fgcHNIClientList.SetData(HNIRow, ReqName, bRequested);
                        // A status cell that is empty, or that already reads "Approved", is not
                        // overwritten.
                        if (fgcHNIClientList.GetData(HNIRow, "Status") == null || fgcHNIClientList.GetData(HNIRow, "Status").ToString().Equals("Approved"))
                        {
                            break;
                        }
                        fgcHNIClientList.SetData(HNIRow, "Status", GetRequestStatus(Status));
                        break;
                    }
                }
                if (!bVenue)
                {
                    int datarow = fgcHNIClientList.Rows;
                    foreach (string venues in m_Venues.Keys)
                    {
                        if (m_Venues[venues].Equals(Venuename))
                        {
                            ReqName = strReqName + venues;
                            break;
                        }
                    }
                    if (!ReqName.Equals(""))
                    {
                        fgcHNIClientList.AddItem("");
                        fgcHNIClientList.SetData(datarow, ReqName, bRequested);
                        fgcHNIClientList.SetData(datarow, "ReqID", reqID);
                        fgcHNIClientList.SetData(datarow, "Region", RegionName);
                        fgcHNIClientList.SetData(datarow, "Requester", Requester);
                        fgcHNIClientList.SetData(datarow, "ApprovedTime", ApprovedTime);
                        fgcHNIClientList.SetData(datarow, "Location", Location);
                        fgcHNIClientList.SetData(datarow, "TrdCode", TrdCode);
                        fgcHNIClientList.SetData(datarow, "HONarration", Hnarration);
                        fgcHNIClientList.SetData(datarow, "Narration", Narration);
                        fgcHNIClientList.SetData(datarow, "Status", GetRequestStatus(Status));

                    }
                }
            }
        }
        #endregion

        #region Cleardata
        /// <summary>
        /// Resets the input controls after a send and when the request kind changes; the client
        /// prefix is placed back in the trade code. Credit and withdraw modes empty every venue
        /// cell, or the amount box in product mode. HNI mode sets every venue cell to true, so all
        /// venues start selected.
        /// </summary>
        private void Cleardata()
        {
           cmbTradecode.Text = "";
            rtxtNarration.Text = "";
            cmbProductType.Text = "";
            cmbtype.Text = "";
            if (strClientIDPrefix != "")
            {
                cmbTradecode.Text = strClientIDPrefix;
            }
            if (rdbCreditReq.Checked || rdbWithdrReq.Checked)
            {
                if (!m_ProductT)
                {
                    if (cmbProductType.Items.Count > 0)
                    {
                        cmbProductType.SelectedIndex = 0;
                    }
                    foreach (string Venue in m_Venues.Keys)
                    {
                        fgcReqEnter.SetData(1, m_Venues[Venue], null);
                    }
                }
                else
                {
                    txtAmount.Text = "";
                    // Returning here skips the venue loop below, which would otherwise read
                    // m_Venues, and that is null in product mode.
                    return;
                }

            }
            else
            {
                foreach (string Venue in m_Venues.Keys)
                {
                    fgcReqEnter.SetData(1, m_Venues[Venue], true);
                    txtAmount.Text = "";
                }
            }
        }
        #endregion

        #region SelectCreditOrHNIReq
        /// <summary>
        /// Switches the entry grid between numeric amount cells (credit, formatted "f") and
        /// checkbox cells (HNI) whenever the request kind changes; product mode has no entry grid
        /// to switch. Cleardata runs first with the new radio state, and the HNI loop sets every
        /// cell to true again after the column type changes.
        /// </summary>
        private void SelectCreditOrHNIReq()
        {
            if (!m_ProductT)
            {
                Cleardata();
                if (rdbCreditReq.Checked)
                {
                    foreach (string Venue in m_Venues.Keys)
                    {

                        strReqExgName = m_Venues[Venue];
                        fgcReqEnter.ColumnCollection[strReqExgName].DataType = typeof(double);
                        fgcReqEnter.ColumnCollection[strReqExgName].Format = "f";
                        fgcReqEnter.ColumnCollection[strReqExgName].TextAlign = TextAlignEnum.RightCenter;

                    }
                }
                else
                {
                    foreach (string Venue in m_Venues.Keys)
                    {

                        strReqExgName = m_Venues[Venue];
                        fgcReqEnter.ColumnCollection[strReqExgName].DataType = typeof(bool);
                        fgcReqEnter.ColumnCollection[strReqExgName].Format = "";
                        fgcReqEnter.ColumnCollection[strReqExgName].TextAlign = TextAlignEnum.CenterCenter;
                        fgcReqEnter.SetData(1, strReqExgName, true);

                    }
                }
            }


        }
        #endregion

        private void On_ComboTextChange(object sender, System.EventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;
            // The caret position is saved and put back, because assigning Text moves the caret to
            // the start.
            int curSelStart = cmb.SelectionStart;
            cmb.Text = cmb.Text.ToUpper();
            cmb.SelectionStart = curSelStart;
            // SelectedItem is null when nothing has been picked, and ToString would then throw.
            txtcheckbound.Text = Getcheckbounce(cmbTradecode.SelectedItem.ToString());

        }
        private void On_ComboKeydown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;
            // Any key other than Escape or Return opens the drop-down list while typing, as long
            // as there are items.
            if (e.KeyCode != System.Windows.Forms.Keys.Escape && e.KeyCode != System.Windows.Forms.Keys.Return && cmb.Items.Count > 0 && !cmb.DroppedDown)
            {
                cmb.DroppedDown = true;
            }
            if (e.KeyCode == Keys.Return && cmb.Items.Count > 0)
            {
                // Return selects the first item that starts with the typed text. When nothing
                // matches, FindString returns -1 and the selection is cleared.
                cmb.SelectedIndex = cmb.FindString(cmb.Text);
            }
        }

        /// <summary>
        /// Wired to both Click and CheckedChanged of the credit and HNI buttons, so one switch can
        /// run it more than once. Each run resets the same state, so the result is the same.
        /// </summary>
        private void On_RdbCheckedChange(object sender, System.EventArgs e)
        {
            SelectCreditOrHNIReq();
        }

        private void btnClose_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// KeyPreview is on, so Escape closes the form from any focused control.
        /// </summary>
        private void frmMarginReq_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }
        #region Grid Controls
        /// <summary>
        /// Keeps the hidden report radio buttons in step with the tab: index 0 selects the credit
        /// report and any other index selects HNI. When the mail tab opens with only a header row,
        /// it fills the grid from the Outlook inbox the same way bt_refreshmail_Click does, except
        /// that mail items show the full sent time.
        /// </summary>
        private void On_Tab_Change(object sender, EventArgs e)
        {
            if (tabReports.SelectedIndex == 0)
            {
                rdbHNIDetails.Checked = false;
                rdbCreditDetails.Checked = true;
            }
            else
            {
                rdbCreditDetails.Checked = false;
                rdbHNIDetails.Checked = true;
            }
            if (tabReports.SelectedTab.Name == "tpgattatchmail")
            {
                if (cgdmail.Rows == 1)
                {
                    Outlook.Application oApp = null;
                    Outlook._NameSpace oNS = null;
                    Outlook.MAPIFolder oAP = null;
                    try
                    {
                        oApp = new Outlook.ApplicationClass();
                        oNS = oApp.GetNamespace("MAPI");
                        //Logon using Profile settings 
                        oNS.Logon(null, null, false, false);
                        oAP = oNS.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderInbox);
                        int viewCount = oAP.Items.Count;
                        int j = 1;
                        // Outlook item indices start at 1. The loop walks down from the highest
                        // index and stops at the first item sent two or more days ago, so only
                        // items above that point are listed. Items that are not mail, post or
                        // meeting items are skipped.
                        while (viewCount > 0)
                        {
                            object inn = oAP.Items[viewCount];
                            if (inn is Outlook.MailItem)
                            {
                                Outlook.MailItem m = inn as Outlook.MailItem;
                                DateTime a = (DateTime)m.SentOn;
                                if (m.SentOn <= DateTime.Now.AddDays(-2))
                                {
                                    break;
                                }
                                cgdmail.AddItem("");
                                cgdmail.SetData(j, "date", m.SentOn.ToString());
                                if (m.SenderName != null)
                                {
                                    cgdmail.SetData(j, "from", m.SenderName.ToString());
                                }
                                if (m.Subject != null)
                                {
                                    cgdmail.SetData(j, "subject", m.Subject.ToString());
                                }
                                if (m.Body != null)
                                {
                                    cgdmail.SetData(j, "body", m.Body.ToString().Trim());
                                    cgdmail.SetData(j, "html", m.HTMLBody.ToString().Trim());
                                }

                            }
                            else if (inn is Outlook.PostItem)
                            {
                                Outlook.PostItem m = inn as Outlook.PostItem;
                                DateTime a = (DateTime)m.SentOn;
                                if (m.SentOn <= DateTime.Now.AddDays(-2))
                                {
                                    break;
                                }
                                cgdmail.AddItem("");
                                cgdmail.SetData(j, "date", m.SentOn.ToString());
                                if (m.SenderName != null)
                                {
                                    cgdmail.SetData(j, "from", m.SenderName.ToString());
                                }
                                if (m.Subject != null)
                                {
                                    cgdmail.SetData(j, "subject", m.Subject.ToString());
                                }
                                if (m.Body != null)
                                {
                                    cgdmail.SetData(j, "body", m.HTMLBody.ToString().Trim());
                                }
                            }
                            else if (inn is Outlook.MeetingItem)
                            {
                                Outlook.MeetingItem m = inn as Outlook.MeetingItem;
                                DateTime a = (DateTime)m.SentOn;
                                if (m.SentOn <= DateTime.Now.AddDays(-2))
                                {
                                    break;
                                }
                                cgdmail.AddItem("");
                                cgdmail.SetData(j, "date", m.SentOn.ToString());
                                if (m.SenderName != null)
                                {
                                    cgdmail.SetData(j, "from", m.SenderName.ToString());
                                }
                                if (m.Subject != null)
                                {
                                    cgdmail.SetData(j, "subject", m.Subject.ToString());
                                }
                                if (m.Body != null)
                                {
                                    cgdmail.SetData(j, "body", m.ToString().Trim());
                                }

                            }
                            viewCount--;
                            // j follows the grid's row count, so the next item is written into the
                            // row that the next AddItem creates.
                            j = cgdmail.Rows;
                        }
                        bt_attatch.Focus();
                    }
                    catch (COMException ex)
                    {
                        MessageBox.Show(ex.ToString());
                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// Only digits and control keys reach the entry cells, so amounts there are whole numbers;
        /// Delete and Backspace are handled in KeyDownEdit.
        /// </summary>
        private void fgcReqEnter_KeyPressEdit(object sender, KeyPressEditEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }

        }

        private void fgcReqEnter_AfterEdit(object sender, RowColEventArgs e)
        {

            e.Cancel = true;
        }

        private void fgcReqEnter_KeyDownEdit(object sender, C1.Win.C1FlexGrid.KeyEditEventArgs e)
        {

            // Delete and Backspace both empty the cell completely instead of removing one
            // character.
            if (e.KeyCode == System.Windows.Forms.Keys.Delete)
            {

                fgcReqEnter.SetData(e.Row, e.Col, null);
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.Back)
            {
                fgcReqEnter.SetData(e.Row, e.Col, null);
            }
        }

        /// <summary>
        /// Shows "ONLINE CLIENT" when the client's CLIENTTYPE is "1", and refreshes the
        /// cheque-bounce box for the code the user picked.
        /// </summary>
        private void cmbTradecode_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            lblOnlineClient.Text = "";
            if (cmbTradecode.SelectedItem != null)
            {
                if (GetClientType(cmbTradecode.SelectedItem.ToString()).Equals("1"))
                {
                    lblOnlineClient.Text = "ONLINE CLIENT";
                }
                txtcheckbound.Text = Getcheckbounce(cmbTradecode.SelectedItem.ToString());

            }
        }

        /// <summary>
        /// Returns the CLIENTTYPE of the first client row matching the code. It returns an empty
        /// string when the table is empty, the code is not found, the column is absent, or an
        /// exception occurs.
        /// </summary>
        public string GetClientType(string ClientCode)
        {
            string ClientType = "";
            try
            {
                if (m_dtClientList != null && m_dtClientList.Rows.Count > 0)
                {
                    DataRow[] drRow = m_dtClientList.Select("USERCODE = '" + (ClientCode ?? "").Replace("'", "''") + "'");

                    foreach (DataRow tippingAccount in drRow)
                    {
                        if (m_dtClientList.Columns.Contains("CLIENTTYPE"))
                        {
                            ClientType = tippingAccount["CLIENTTYPE"].ToString();
                            break;
                        }
                    }
                }
                return ClientType;
            }
            catch
            {
                return ClientType;
            }
        }
        /// <summary>
        /// Returns the CHECKBOUNCE value for the code with the same lookup and fallbacks as
        /// GetClientType; the result fills the read-only cheque-bounce box.
        /// </summary>
        public string Getcheckbounce(string ClientCode)
        {
            string ClientType = "";
            try
            {
                if (m_dtClientList != null && m_dtClientList.Rows.Count > 0)
                {
                    DataRow[] drRow = m_dtClientList.Select("USERCODE = '" + (ClientCode ?? "").Replace("'", "''") + "'");

                    foreach (DataRow tippingAccount in drRow)
                    {
                        if (m_dtClientList.Columns.Contains("CHECKBOUNCE"))
                        {
                            ClientType = tippingAccount["CHECKBOUNCE"].ToString();
                            break;
                        }
                    }
                }
                return ClientType;
            }
            catch
            {
                return ClientType;
            }
        }
        /// <summary>
        /// Maps the chosen product name to its code using the dictionary picked by the rule in
        /// SetProductType. If the name is missing, the lookup throws, the exception is caught, and
        /// ProductTypeCode keeps its earlier value.
        /// </summary>
        private void cmbProductType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbtype.Text == "DIRECT" || ProductRM.Count==0)
                {
                    ProductTypeCode = m_Product[cmbProductType.Text.ToString()].ToString();
                }
                else
                {
                    ProductTypeCode = ProductRM[cmbProductType.Text.ToString()].ToString();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Up and Down do not change the value; they only reformat the text to two decimals. Up
        /// does so below 9999999.99 and Down above 0. Empty text and a lone "." are skipped because
        /// double.Parse would throw on them.
        /// </summary>
        private void txtAmount_KeyDown(object sender, KeyEventArgs e)
        {
            TextBox txtbx = (TextBox)sender;
            if (!txtbx.Text.Equals("") && !txtbx.Text.Equals("."))
            {
                double txtamount = double.Parse(txtbx.Text.ToString());
                if (e.KeyCode == Keys.Up)
                {
                    if (txtamount < 9999999.99)
                    {
                        txtbx.Text = txtamount.ToString("0.00");
                        txtbx.SelectionStart = txtbx.TextLength;
                        e.Handled = true;
                    }
                }
                else if (e.KeyCode == Keys.Down)
                {
                    if (txtamount > 0)
                    {
                        txtbx.Text = txtamount.ToString("0.00");
                    }
                    txtbx.SelectionStart = txtbx.TextLength;
                }
            }
        }

        /// <summary>
        /// Allows digits, control keys and a single '.'. Without a '.', more than seven characters
        /// blocks everything but '.', so the integer part stays at seven digits at most. Example:
        /// after "1234567", typing 8 is blocked but '.' is accepted.
        /// </summary>
        private void txtAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox txtbx = (TextBox)sender;
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                if (!e.KeyChar.Equals('.'))
                {
                    e.Handled = true;
                }
            }
            if (txtbx.Text.Contains(".") && !char.IsControl(e.KeyChar))
            {
                if (e.KeyChar.Equals('.'))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (txtbx.Text.Length > 6 && !char.IsControl(e.KeyChar))
            {
                if (!e.KeyChar.Equals('.'))
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Cuts the fraction to two digits after each key, so "12.345" becomes "12.34" and the
        /// caret moves to the end.
        /// </summary>
        private void txtAmount_KeyUp(object sender, KeyEventArgs e)
        {
            TextBox txtbx = (TextBox)sender;
            if (txtbx.Text.Contains("."))
            {
                string s = txtbx.Text;
                string[] strq = s.Split('.');
                if (strq[1].Length > 2)
                {
                    txtbx.Text = strq[0] + "." + strq[1].Remove(2);
                    txtbx.SelectionStart = txtbx.Text.Length;
                }
            }
        }


        /// <summary>
        /// Normalises the box on leaving: "12.5" becomes "12.50" and an empty box becomes "0.00",
        /// which ValidateFields treats as no amount.
        /// </summary>
        private void txtAmount_Leave(object sender, EventArgs e)
        {

            TextBox txtbx = (TextBox)sender;
            if (!txtbx.Text.Equals(""))
            {
                double txtamount = double.Parse(txtbx.Text.ToString().Trim());
                txtbx.Text = txtamount.ToString("0.00");
            }
            else
            {
                txtbx.Text = "0.00";
            }
        }

         /// <summary>
         /// Offers "DIRECT" to every role and adds "RM" and "SH" only for roles 40 and 50; other
         /// roles get a disabled combo. Selecting "DIRECT" fires cmbtype_SelectedIndexChanged,
         /// which fills the product list. Errors are logged rather than shown.
         /// </summary>
         private void FillType()
        {
            try
            {
                cmbtype.Items.Clear();
                cmbtype.Items.Add("DIRECT");            
                
                if (m_RoleID == 40 || m_RoleID == 50)
                {
                    cmbtype.Items.Add("RM");
                    cmbtype.Items.Add("SH");
                    cmbtype.Enabled = true;
                }
                else
                {
                    cmbtype.Enabled = false;
                }
                cmbtype.SelectedItem="DIRECT";
            }
            catch(Exception ex)
            {
                pLogger.WriteLine(Logging.LogType.Error, "Error on filltype in creditrequest: " + ex.Message);
            }
        }
         private void CreditRequest_Load(object sender, EventArgs e)
         {
             // The mail tab is kept only for role 31, the same role FillCreditDetails checks
             // before logging an attached mail.
             if (m_RoleID != 31)
             {
                 tabReports.TabPages.Remove(tpgattatchmail);
             }
             // The html column stays hidden because it only supplies the body text for
             // bt_attatch_Click.
             cgdmail.ColumnCollection["html"].Visible = false;
         }
         #region cmbcontrol events
         /// <summary>
         /// "DIRECT" shows m_Product, and "RM" and "SH" both take the ProductRM path in
         /// SetProductType.
         /// </summary>
         private void cmbtype_SelectedIndexChanged(object sender, EventArgs e)
         {
             if (cmbtype.Text == "DIRECT")
             {
                 SetProductType(ref cmbProductType, "DIRECT");
             }
             else
             {
                 SetProductType(ref cmbProductType, "RM");
             }
         }
         private void cmbTradecode_SelectedIndexChanged(object sender, EventArgs e)
         {
             if (cmbTradecode.SelectedItem != null)
             {
                 txtcheckbound.Text = Getcheckbounce(cmbTradecode.SelectedItem.ToString());
             }
         }
         private void cmbTradecode_TextChanged(object sender, EventArgs e)
         {
             ComboBox cmb = (ComboBox)sender;
             int curSelStart = cmb.SelectionStart;
             cmb.Text = cmb.Text.ToUpper();
             cmb.SelectionStart = curSelStart;
         }

         private void cmbTradecode_Leave(object sender, EventArgs e)
         {
             if (cmbTradecode.SelectedItem != null)
             {
                 txtcheckbound.Text = Getcheckbounce(cmbTradecode.SelectedItem.ToString());
             }
         }
         private void txtTradeCode_TextChanged(object sender, EventArgs e)
         {
         }
         #endregion
         /********************MAIL ATTATCH******************************/
         private void bt_attatch_Click(object sender, EventArgs e)
         {
             // Takes the first row whose checkbox reads "True" and copies its date, sender,
             // subject and body into the mail fields. The HTML body is preferred over the plain
             // body. It writes a summary into txt_attatchdetails, and that non-empty text is what
             // lets FillCreditDetails log the mail. If nothing is checked, the user is asked to
             // select one.
             attatchmailmsg = "";
             for (int i = 1; i < cgdmail.Rows; i++)
             {
                 if (cgdmail.GetData(i, "istrue") != null)
                 {
                     if (cgdmail.GetData(i, "istrue").ToString() == "True")
                     {
                         attatchmailmsg = "Mail Date: " + cgdmail.GetData(i, "date") + ", Sender: " + cgdmail.GetData(i, "from") + ", Subject :" + cgdmail.GetData(i, "subject") + ", User: " + loginID;
                         // The date cell may hold a DateTime or a string, depending on which
                         // loader filled it; it goes through ToString and then DateTime.Parse.
                         date = DateTime.Parse(cgdmail.GetData(i, "date").ToString());
                         mailsender = cgdmail.GetData(i, "from").ToString();
                         if (cgdmail.GetData(i, "subject") != null)
                         {
                             mailsubject = cgdmail.GetData(i, "subject").ToString();
                         }
                         mailbody = Convert.ToString(cgdmail.GetData(i, "html") ?? cgdmail.GetData(i, "body"));
                         break;
                     }
                     else
                     {
                         attatchmailmsg = "";
                     }
                 }
             }
             if (!attatchmailmsg.Equals(""))
             {
                 txt_attatchdetails.Text = attatchmailmsg;                
             }
             else
             {
                 MessageBox.Show("Please select one Mail", "Info", MessageBoxButtons.OK,MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
             }

         }

         /// <summary>
         /// A click in the checkbox column of a data row clears every other row's checkbox. This
         /// keeps the choice to at most one mail, matching bt_attatch_Click, which takes only the
         /// first checked row.
         /// </summary>
         private void cgdmail_MouseClick(object sender, MouseEventArgs e)
         {
             C1.Win.C1FlexGrid.HitTestInfo hti = cgdmail.HitTest(e.X, e.Y);
             if (cgdmail.Rows > 1)
             {
                 if (hti.Row > 0)
                 {
                     if (hti.Column == 0)
                     {
                         for (int i = 1; i < cgdmail.Rows; i++)
                         {
                             if (i != hti.Row)
                             {
                                 cgdmail.SetData(i, "istrue", false);
                             }
                         }
                     }
                 }
             }
         }
         /// <summary>
         /// Clears any attachment and reloads the inbox list with the same walk-back and two-day
         /// stop as On_Tab_Change. Here mail items store only the date part of their sent time.
         /// </summary>
         private void bt_refreshmail_Click(object sender, EventArgs e)
         {
             txt_attatchdetails.Text = "";
             attatchmailmsg = "";
             cgdmail.Rows = 1;

             Outlook.Application oApp = null;
             Outlook._NameSpace oNS = null;
             Outlook.MAPIFolder oAP = null;
             try
             {
                 oApp = new Outlook.ApplicationClass();
                 oNS = oApp.GetNamespace("MAPI");
                 //Logon using Profile settings 
                 oNS.Logon(null, null, false, false);
                 oAP = oNS.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderInbox);
                 int viewCount = oAP.Items.Count;
                 int j = 1;
                 while (viewCount > 0)
                 {
                     object inn = oAP.Items[viewCount];
                     if (inn is Outlook.MailItem)
                     {
                         Outlook.MailItem m = inn as Outlook.MailItem;
                         DateTime a = (DateTime)m.SentOn;
                         if (m.SentOn <= DateTime.Now.AddDays(-2))
                         {
                             break;
                         }
                         cgdmail.AddItem("");
                         cgdmail.SetData(j, "date", m.SentOn.Date);
                         if (m.SenderName != null)
                         {
                             cgdmail.SetData(j, "from", m.SenderName.ToString());
                         }
                         if (m.Subject != null)
                         {
                             cgdmail.SetData(j, "subject", m.Subject.ToString());
                         }
                         if (m.Body != null)
                         {
                             cgdmail.SetData(j, "body", m.Body.ToString().Trim());
                             cgdmail.SetData(j, "html", m.HTMLBody.ToString().Trim());
                         }

                     }
                     else if (inn is Outlook.PostItem)
                     {
                         Outlook.PostItem m = inn as Outlook.PostItem;
                         DateTime a = (DateTime)m.SentOn;
                         if (m.SentOn <= DateTime.Now.AddDays(-2))
                         {
                             break;
                         }
                         cgdmail.AddItem("");
                         cgdmail.SetData(j, "date", m.SentOn.ToString());
                         if (m.SenderName != null)
                         {
                             cgdmail.SetData(j, "from", m.SenderName.ToString());
                         }
                         if (m.Subject != null)
                         {
                             cgdmail.SetData(j, "subject", m.Subject.ToString());
                         }
                         if (m.Body != null)
                         {
                             cgdmail.SetData(j, "body", m.HTMLBody.ToString().Trim());
                         }
                     }
                     else if (inn is Outlook.MeetingItem)
                     {
                         Outlook.MeetingItem m = inn as Outlook.MeetingItem;
                         DateTime a = (DateTime)m.SentOn;
                         if (m.SentOn <= DateTime.Now.AddDays(-2))
                         {
                             break;
                         }
                         cgdmail.AddItem("");
                         cgdmail.SetData(j, "date", m.SentOn.ToString());
                         if (m.SenderName != null)
                         {
                             cgdmail.SetData(j, "from", m.SenderName.ToString());
                         }
                         if (m.Subject != null)
                         {
                             cgdmail.SetData(j, "subject", m.Subject.ToString());
                         }
                         if (m.Body != null)
                         {
                             cgdmail.SetData(j, "body", m.ToString().Trim());
                         }

                     }
                     viewCount--;
                     j = cgdmail.Rows;
                 }
                 bt_attatch.Focus();
             }
             catch (COMException ex)
             {
                 MessageBox.Show(ex.ToString());
             }
         }
        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released here, and only when called with disposing set
            // to true.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreditRequest));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.txtcheckbound = new System.Windows.Forms.TextBox();
            this.lbltype = new System.Windows.Forms.Label();
            this.cmbtype = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbTradecode = new System.Windows.Forms.ComboBox();
            this.txtAmount = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbProductType = new System.Windows.Forms.ComboBox();
            this.lblOnlineClient = new System.Windows.Forms.Label();
            this.fgcReqEnter = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.btnSave = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.rtxtNarration = new System.Windows.Forms.RichTextBox();
            this.txtRegion = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtTradeCode = new System.Windows.Forms.TextBox();
            this.tabReports = new C1.Win.C1Command.C1DockingTab();
            this.tbpCreditDetails = new C1.Win.C1Command.C1DockingTabPage();
            this.fgcCreditReq = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.tbpHNIClients = new C1.Win.C1Command.C1DockingTabPage();
            this.fgcHNIClientList = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.tpgattatchmail = new C1.Win.C1Command.C1DockingTabPage();
            this.bt_refreshmail = new System.Windows.Forms.Button();
            this.txt_attatchdetails = new System.Windows.Forms.TextBox();
            this.bt_attatch = new System.Windows.Forms.Button();
            this.cgdmail = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.rdbHNIDetails = new System.Windows.Forms.RadioButton();
            this.rdbCreditDetails = new System.Windows.Forms.RadioButton();
            this.chkRejected = new System.Windows.Forms.CheckBox();
            this.chkPending = new System.Windows.Forms.CheckBox();
            this.chkAproved = new System.Windows.Forms.CheckBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rdbWithdrReq = new System.Windows.Forms.RadioButton();
            this.rdbHNIReq = new System.Windows.Forms.RadioButton();
            this.rdbCreditReq = new System.Windows.Forms.RadioButton();
            this.label9 = new System.Windows.Forms.Label();
            this.lblBalance = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblApproved = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblCreditLimit = new System.Windows.Forms.Label();
            this.lblMaxLimit = new System.Windows.Forms.Label();
            this.lblPending = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.rdbWithdrDetails = new System.Windows.Forms.RadioButton();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcReqEnter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabReports)).BeginInit();
            this.tabReports.SuspendLayout();
            this.tbpCreditDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcCreditReq)).BeginInit();
            this.tbpHNIClients.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcHNIClientList)).BeginInit();
            this.tpgattatchmail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cgdmail)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.txtcheckbound);
            this.groupBox1.Controls.Add(this.lbltype);
            this.groupBox1.Controls.Add(this.cmbtype);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.cmbTradecode);
            this.groupBox1.Controls.Add(this.txtAmount);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.cmbProductType);
            this.groupBox1.Controls.Add(this.fgcReqEnter);
            this.groupBox1.Controls.Add(this.btnSave);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.rtxtNarration);
            this.groupBox1.Controls.Add(this.txtRegion);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.lblOnlineClient);
            this.groupBox1.Location = new System.Drawing.Point(126, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(725, 73);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Tag = "";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(473, 8);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(52, 13);
            this.label14.TabIndex = 106;
            this.label14.Text = "Narration";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(381, 8);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(82, 13);
            this.label13.TabIndex = 105;
            this.label13.Text = "Cheque Bounce";
            // 
            // txtcheckbound
            // 
            this.txtcheckbound.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.txtcheckbound.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtcheckbound.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtcheckbound.Location = new System.Drawing.Point(385, 26);
            this.txtcheckbound.MaxLength = 20;
            this.txtcheckbound.Name = "txtcheckbound";
            this.txtcheckbound.ReadOnly = true;
            this.txtcheckbound.Size = new System.Drawing.Size(80, 21);
            this.txtcheckbound.TabIndex = 104;
            // 
            // lbltype
            // 
            this.lbltype.AutoSize = true;
            this.lbltype.Location = new System.Drawing.Point(79, 8);
            this.lbltype.Name = "lbltype";
            this.lbltype.Size = new System.Drawing.Size(74, 13);
            this.lbltype.TabIndex = 2;
            this.lbltype.Text = "App Authority";
            // 
            // cmbtype
            // 
            this.cmbtype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbtype.FormattingEnabled = true;
            this.cmbtype.Location = new System.Drawing.Point(79, 26);
            this.cmbtype.Name = "cmbtype";
            this.cmbtype.Size = new System.Drawing.Size(70, 21);
            this.cmbtype.TabIndex = 3;
            this.cmbtype.SelectedIndexChanged += new System.EventHandler(this.cmbtype_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(153, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(63, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Trade Code";
            // 
            // cmbTradecode
            // 
            this.cmbTradecode.FormattingEnabled = true;
            this.cmbTradecode.Location = new System.Drawing.Point(154, 26);
            this.cmbTradecode.Name = "cmbTradecode";
            this.cmbTradecode.Size = new System.Drawing.Size(70, 21);
            this.cmbTradecode.TabIndex = 5;
            this.cmbTradecode.SelectionChangeCommitted += new System.EventHandler(this.cmbTradecode_SelectionChangeCommitted);
            this.cmbTradecode.SelectedIndexChanged += new System.EventHandler(this.cmbTradecode_SelectedIndexChanged);
            this.cmbTradecode.Leave += new System.EventHandler(this.cmbTradecode_Leave);
            this.cmbTradecode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.On_ComboKeydown);
            this.cmbTradecode.TextChanged += new System.EventHandler(this.cmbTradecode_TextChanged);
            // 
            // txtAmount
            // 
            this.txtAmount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAmount.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAmount.Location = new System.Drawing.Point(310, 26);
            this.txtAmount.MaxLength = 20;
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(70, 21);
            this.txtAmount.TabIndex = 9;
            this.txtAmount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAmount_KeyDown);
            this.txtAmount.Leave += new System.EventHandler(this.txtAmount_Leave);
            this.txtAmount.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtAmount_KeyUp);
            this.txtAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAmount_KeyPress);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(308, 8);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(44, 13);
            this.label10.TabIndex = 8;
            this.label10.Text = "Amount";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(227, 8);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(71, 13);
            this.label7.TabIndex = 6;
            this.label7.Text = "Product Type";
            // 
            // cmbProductType
            // 
            this.cmbProductType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProductType.FormattingEnabled = true;
            this.cmbProductType.Location = new System.Drawing.Point(229, 26);
            this.cmbProductType.Name = "cmbProductType";
            this.cmbProductType.Size = new System.Drawing.Size(76, 21);
            this.cmbProductType.TabIndex = 7;
            this.cmbProductType.SelectedIndexChanged += new System.EventHandler(this.cmbProductType_SelectedIndexChanged);
            // 
            // lblOnlineClient
            // 
            this.lblOnlineClient.AutoSize = true;
            this.lblOnlineClient.Location = new System.Drawing.Point(22, 52);
            this.lblOnlineClient.Name = "lblOnlineClient";
            this.lblOnlineClient.Size = new System.Drawing.Size(0, 13);
            this.lblOnlineClient.TabIndex = 13;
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
            this.fgcReqEnter.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.fgcReqEnter.Location = new System.Drawing.Point(151, 23);
            this.fgcReqEnter.Name = "fgcReqEnter";
            this.fgcReqEnter.NodeClosedPicture = null;
            this.fgcReqEnter.NodeOpenPicture = null;
            this.fgcReqEnter.OutlineCol = -1;
            this.fgcReqEnter.Rows = 2;
            this.fgcReqEnter.ShowSort = false;
            this.fgcReqEnter.Size = new System.Drawing.Size(319, 45);
            this.fgcReqEnter.StyleInfo = resources.GetString("fgcReqEnter.StyleInfo");
            this.fgcReqEnter.TabIndex = 2;
            this.fgcReqEnter.TreeColor = System.Drawing.Color.DarkGray;
            this.fgcReqEnter.KeyPressEdit += new C1.Win.C1FlexGrid.KeyPressEditEventHandler(this.fgcReqEnter_KeyPressEdit);
            this.fgcReqEnter.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgcReqEnter_AfterEdit);
            this.fgcReqEnter.KeyDownEdit += new C1.Win.C1FlexGrid.KeyEditEventHandler(this.fgcReqEnter_KeyDownEdit);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(664, 45);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(58, 23);
            this.btnSave.TabIndex = 12;
            this.btnSave.Text = "&Send ";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(149, 24);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(79, 13);
            this.label4.TabIndex = 103;
            this.label4.Text = "Amount Details";
            // 
            // rtxtNarration
            // 
            this.rtxtNarration.Location = new System.Drawing.Point(473, 26);
            this.rtxtNarration.Name = "rtxtNarration";
            this.rtxtNarration.Size = new System.Drawing.Size(187, 42);
            this.rtxtNarration.TabIndex = 11;
            this.rtxtNarration.Text = "";
            // 
            // txtRegion
            // 
            this.txtRegion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRegion.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRegion.Location = new System.Drawing.Point(5, 26);
            this.txtRegion.MaxLength = 20;
            this.txtRegion.Name = "txtRegion";
            this.txtRegion.Size = new System.Drawing.Size(70, 21);
            this.txtRegion.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 13);
            this.label1.TabIndex = 100;
            this.label1.Text = "Region";
            // 
            // txtTradeCode
            // 
            this.txtTradeCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTradeCode.Location = new System.Drawing.Point(251, 93);
            this.txtTradeCode.Name = "txtTradeCode";
            this.txtTradeCode.Size = new System.Drawing.Size(70, 21);
            this.txtTradeCode.TabIndex = 3;
            this.txtTradeCode.TextChanged += new System.EventHandler(this.txtTradeCode_TextChanged);
            // 
            // tabReports
            // 
            this.tabReports.Controls.Add(this.tbpCreditDetails);
            this.tabReports.Controls.Add(this.tbpHNIClients);
            this.tabReports.Controls.Add(this.tpgattatchmail);
            this.tabReports.Location = new System.Drawing.Point(3, 92);
            this.tabReports.Name = "tabReports";
            this.tabReports.SelectedIndex = 0;
            this.tabReports.Size = new System.Drawing.Size(857, 253);
            this.tabReports.TabIndex = 2;
            this.tabReports.TabStyle = C1.Win.C1Command.TabStyleEnum.Office2003;
            this.tabReports.SelectedIndexChanged += new System.EventHandler(this.On_Tab_Change);
            // 
            // tbpCreditDetails
            // 
            this.tbpCreditDetails.Controls.Add(this.fgcCreditReq);
            this.tbpCreditDetails.Location = new System.Drawing.Point(2, 26);
            this.tbpCreditDetails.Name = "tbpCreditDetails";
            this.tbpCreditDetails.Size = new System.Drawing.Size(853, 225);
            this.tbpCreditDetails.TabIndex = 32;
            this.tbpCreditDetails.Text = "Credit Details";
            // 
            // fgcCreditReq
            // 
            this.fgcCreditReq.BackColorBkg = System.Drawing.SystemColors.Window;
            this.fgcCreditReq.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Fixed3D;
            this.fgcCreditReq.Cols = 4;
            this.fgcCreditReq.ColumnInfo = resources.GetString("fgcCreditReq.ColumnInfo");
            this.fgcCreditReq.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcCreditReq.EditOptions = C1.Win.C1FlexGrid.EditFlags.None;
            this.fgcCreditReq.Ellipsis = C1.Win.C1FlexGrid.Classic.EllipsisSettings.flexEllipsisEnd;
            this.fgcCreditReq.ExtendLastCol = true;
            this.fgcCreditReq.FixedCols = 0;
            this.fgcCreditReq.FixedRows = 2;
            this.fgcCreditReq.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.fgcCreditReq.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.fgcCreditReq.Location = new System.Drawing.Point(0, 0);
            this.fgcCreditReq.Name = "fgcCreditReq";
            this.fgcCreditReq.NodeClosedPicture = null;
            this.fgcCreditReq.NodeOpenPicture = null;
            this.fgcCreditReq.OutlineCol = -1;
            this.fgcCreditReq.Rows = 2;
            this.fgcCreditReq.ShowSort = false;
            this.fgcCreditReq.Size = new System.Drawing.Size(853, 225);
            this.fgcCreditReq.StyleInfo = resources.GetString("fgcCreditReq.StyleInfo");
            this.fgcCreditReq.TabIndex = 66;
            this.fgcCreditReq.TabStop = false;
            this.fgcCreditReq.TreeColor = System.Drawing.Color.DarkGray;
            // 
            // tbpHNIClients
            // 
            this.tbpHNIClients.Controls.Add(this.fgcHNIClientList);
            this.tbpHNIClients.Location = new System.Drawing.Point(2, 26);
            this.tbpHNIClients.Name = "tbpHNIClients";
            this.tbpHNIClients.Size = new System.Drawing.Size(853, 225);
            this.tbpHNIClients.TabIndex = 31;
            this.tbpHNIClients.Text = "HNI Clients";
            // 
            // fgcHNIClientList
            // 
            this.fgcHNIClientList.BackColorBkg = System.Drawing.SystemColors.Window;
            this.fgcHNIClientList.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Fixed3D;
            this.fgcHNIClientList.ColumnInfo = resources.GetString("fgcHNIClientList.ColumnInfo");
            this.fgcHNIClientList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcHNIClientList.EditOptions = C1.Win.C1FlexGrid.EditFlags.None;
            this.fgcHNIClientList.Ellipsis = C1.Win.C1FlexGrid.Classic.EllipsisSettings.flexEllipsisEnd;
            this.fgcHNIClientList.ExtendLastCol = true;
            this.fgcHNIClientList.FixedCols = 0;
            this.fgcHNIClientList.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.fgcHNIClientList.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.fgcHNIClientList.Location = new System.Drawing.Point(0, 0);
            this.fgcHNIClientList.Name = "fgcHNIClientList";
            this.fgcHNIClientList.NodeClosedPicture = null;
            this.fgcHNIClientList.NodeOpenPicture = null;
            this.fgcHNIClientList.OutlineCol = -1;
            this.fgcHNIClientList.Rows = 1;
            this.fgcHNIClientList.ShowSort = false;
            this.fgcHNIClientList.Size = new System.Drawing.Size(853, 225);
            this.fgcHNIClientList.StyleInfo = resources.GetString("fgcHNIClientList.StyleInfo");
            this.fgcHNIClientList.TabIndex = 0;
            this.fgcHNIClientList.TabStop = false;
            this.fgcHNIClientList.TreeColor = System.Drawing.Color.DarkGray;
            // 
            // tpgattatchmail
            // 
            this.tpgattatchmail.Controls.Add(this.bt_refreshmail);
            this.tpgattatchmail.Controls.Add(this.txt_attatchdetails);
            this.tpgattatchmail.Controls.Add(this.bt_attatch);
            this.tpgattatchmail.Controls.Add(this.cgdmail);
            this.tpgattatchmail.Location = new System.Drawing.Point(2, 26);
            this.tpgattatchmail.Name = "tpgattatchmail";
            this.tpgattatchmail.Size = new System.Drawing.Size(853, 225);
            this.tpgattatchmail.TabIndex = 33;
            this.tpgattatchmail.Text = "Attatch Mail";
            // 
            // bt_refreshmail
            // 
            this.bt_refreshmail.Location = new System.Drawing.Point(772, 0);
            this.bt_refreshmail.Name = "bt_refreshmail";
            this.bt_refreshmail.Size = new System.Drawing.Size(81, 23);
            this.bt_refreshmail.TabIndex = 10;
            this.bt_refreshmail.Text = "Refresh Mail";
            this.bt_refreshmail.UseVisualStyleBackColor = true;
            this.bt_refreshmail.Click += new System.EventHandler(this.bt_refreshmail_Click);
            // 
            // txt_attatchdetails
            // 
            this.txt_attatchdetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_attatchdetails.Location = new System.Drawing.Point(135, 1);
            this.txt_attatchdetails.Name = "txt_attatchdetails";
            this.txt_attatchdetails.ReadOnly = true;
            this.txt_attatchdetails.Size = new System.Drawing.Size(637, 21);
            this.txt_attatchdetails.TabIndex = 9;
            // 
            // bt_attatch
            // 
            this.bt_attatch.Location = new System.Drawing.Point(-1, 0);
            this.bt_attatch.Name = "bt_attatch";
            this.bt_attatch.Size = new System.Drawing.Size(136, 23);
            this.bt_attatch.TabIndex = 8;
            this.bt_attatch.Text = "Click here to Attatch Mail";
            this.bt_attatch.UseVisualStyleBackColor = true;
            this.bt_attatch.Click += new System.EventHandler(this.bt_attatch_Click);
            // 
            // cgdmail
            // 
            this.cgdmail.AllowFreezing = C1.Win.C1FlexGrid.AllowFreezingEnum.Both;
            this.cgdmail.BackColor = System.Drawing.Color.Transparent;
            this.cgdmail.BackColorAlternate = System.Drawing.Color.Transparent;
            this.cgdmail.BackColorBkg = System.Drawing.Color.Transparent;
            this.cgdmail.BackColorFixed = System.Drawing.Color.PowderBlue;
            this.cgdmail.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Fixed3D;
            this.cgdmail.Cols = 6;
            this.cgdmail.ColumnInfo = resources.GetString("cgdmail.ColumnInfo");
            this.cgdmail.Editable = C1.Win.C1FlexGrid.Classic.EditableSettings.flexEDKbdMouse;
            this.cgdmail.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.cgdmail.Location = new System.Drawing.Point(0, 23);
            this.cgdmail.Name = "cgdmail";
            this.cgdmail.NodeClosedPicture = null;
            this.cgdmail.NodeOpenPicture = null;
            this.cgdmail.OutlineCol = -1;
            this.cgdmail.Rows = 1;
            this.cgdmail.Size = new System.Drawing.Size(850, 197);
            this.cgdmail.StyleInfo = resources.GetString("cgdmail.StyleInfo");
            this.cgdmail.TabIndex = 7;
            this.cgdmail.TreeColor = System.Drawing.Color.DarkGray;
            this.cgdmail.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cgdmail_MouseClick);
            // 
            // rdbHNIDetails
            // 
            this.rdbHNIDetails.AutoSize = true;
            this.rdbHNIDetails.Location = new System.Drawing.Point(108, 344);
            this.rdbHNIDetails.Name = "rdbHNIDetails";
            this.rdbHNIDetails.Size = new System.Drawing.Size(43, 17);
            this.rdbHNIDetails.TabIndex = 6;
            this.rdbHNIDetails.Text = "HNI";
            this.rdbHNIDetails.UseVisualStyleBackColor = true;
            this.rdbHNIDetails.Visible = false;
            // 
            // rdbCreditDetails
            // 
            this.rdbCreditDetails.AutoSize = true;
            this.rdbCreditDetails.Checked = true;
            this.rdbCreditDetails.Location = new System.Drawing.Point(28, 344);
            this.rdbCreditDetails.Name = "rdbCreditDetails";
            this.rdbCreditDetails.Size = new System.Drawing.Size(54, 17);
            this.rdbCreditDetails.TabIndex = 5;
            this.rdbCreditDetails.TabStop = true;
            this.rdbCreditDetails.Text = "Credit";
            this.rdbCreditDetails.UseVisualStyleBackColor = true;
            this.rdbCreditDetails.Visible = false;
            // 
            // chkRejected
            // 
            this.chkRejected.AutoSize = true;
            this.chkRejected.Checked = true;
            this.chkRejected.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRejected.Location = new System.Drawing.Point(157, 359);
            this.chkRejected.Name = "chkRejected";
            this.chkRejected.Size = new System.Drawing.Size(69, 17);
            this.chkRejected.TabIndex = 10;
            this.chkRejected.Text = "Rejected";
            this.chkRejected.UseVisualStyleBackColor = true;
            // 
            // chkPending
            // 
            this.chkPending.AutoSize = true;
            this.chkPending.Checked = true;
            this.chkPending.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPending.Location = new System.Drawing.Point(88, 358);
            this.chkPending.Name = "chkPending";
            this.chkPending.Size = new System.Drawing.Size(67, 17);
            this.chkPending.TabIndex = 9;
            this.chkPending.Text = " Pending";
            this.chkPending.UseVisualStyleBackColor = true;
            // 
            // chkAproved
            // 
            this.chkAproved.AutoSize = true;
            this.chkAproved.Checked = true;
            this.chkAproved.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAproved.Location = new System.Drawing.Point(9, 358);
            this.chkAproved.Name = "chkAproved";
            this.chkAproved.Size = new System.Drawing.Size(73, 17);
            this.chkAproved.TabIndex = 8;
            this.chkAproved.Text = "Approved";
            this.chkAproved.UseVisualStyleBackColor = true;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(787, 354);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(67, 23);
            this.btnClose.TabIndex = 20;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.rdbWithdrReq);
            this.groupBox3.Controls.Add(this.rdbHNIReq);
            this.groupBox3.Controls.Add(this.rdbCreditReq);
            this.groupBox3.Location = new System.Drawing.Point(3, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(117, 73);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Request";
            // 
            // rdbWithdrReq
            // 
            this.rdbWithdrReq.AutoSize = true;
            this.rdbWithdrReq.Location = new System.Drawing.Point(7, 31);
            this.rdbWithdrReq.Name = "rdbWithdrReq";
            this.rdbWithdrReq.Size = new System.Drawing.Size(103, 17);
            this.rdbWithdrReq.TabIndex = 1;
            this.rdbWithdrReq.Text = "Credit Withdraw";
            this.rdbWithdrReq.UseVisualStyleBackColor = true;
            this.rdbWithdrReq.Visible = false;
            // 
            // rdbHNIReq
            // 
            this.rdbHNIReq.AutoSize = true;
            this.rdbHNIReq.Enabled = false;
            this.rdbHNIReq.Location = new System.Drawing.Point(7, 48);
            this.rdbHNIReq.Name = "rdbHNIReq";
            this.rdbHNIReq.Size = new System.Drawing.Size(73, 17);
            this.rdbHNIReq.TabIndex = 1;
            this.rdbHNIReq.Text = "HNI Client";
            this.rdbHNIReq.UseVisualStyleBackColor = true;
            this.rdbHNIReq.Click += new System.EventHandler(this.On_RdbCheckedChange);
            this.rdbHNIReq.CheckedChanged += new System.EventHandler(this.On_RdbCheckedChange);
            // 
            // rdbCreditReq
            // 
            this.rdbCreditReq.AutoSize = true;
            this.rdbCreditReq.Checked = true;
            this.rdbCreditReq.Location = new System.Drawing.Point(7, 14);
            this.rdbCreditReq.Name = "rdbCreditReq";
            this.rdbCreditReq.Size = new System.Drawing.Size(54, 17);
            this.rdbCreditReq.TabIndex = 2;
            this.rdbCreditReq.TabStop = true;
            this.rdbCreditReq.Text = "Credit";
            this.rdbCreditReq.UseVisualStyleBackColor = true;
            this.rdbCreditReq.Click += new System.EventHandler(this.On_RdbCheckedChange);
            this.rdbCreditReq.CheckedChanged += new System.EventHandler(this.On_RdbCheckedChange);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(257, 361);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(77, 13);
            this.label9.TabIndex = 11;
            this.label9.Text = "Branch Limit";
            // 
            // lblBalance
            // 
            this.lblBalance.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblBalance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblBalance.Location = new System.Drawing.Point(550, 358);
            this.lblBalance.Name = "lblBalance";
            this.lblBalance.Size = new System.Drawing.Size(65, 20);
            this.lblBalance.TabIndex = 19;
            this.lblBalance.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(549, 344);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(44, 13);
            this.label8.TabIndex = 18;
            this.label8.Text = "Balance";
            // 
            // lblApproved
            // 
            this.lblApproved.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblApproved.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblApproved.Location = new System.Drawing.Point(408, 358);
            this.lblApproved.Name = "lblApproved";
            this.lblApproved.Size = new System.Drawing.Size(65, 20);
            this.lblApproved.TabIndex = 15;
            this.lblApproved.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(406, 344);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(54, 13);
            this.label6.TabIndex = 14;
            this.label6.Text = "Approved";
            // 
            // lblCreditLimit
            // 
            this.lblCreditLimit.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblCreditLimit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCreditLimit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCreditLimit.Location = new System.Drawing.Point(337, 358);
            this.lblCreditLimit.Name = "lblCreditLimit";
            this.lblCreditLimit.Size = new System.Drawing.Size(65, 20);
            this.lblCreditLimit.TabIndex = 13;
            this.lblCreditLimit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMaxLimit
            // 
            this.lblMaxLimit.AutoSize = true;
            this.lblMaxLimit.Location = new System.Drawing.Point(336, 344);
            this.lblMaxLimit.Name = "lblMaxLimit";
            this.lblMaxLimit.Size = new System.Drawing.Size(50, 13);
            this.lblMaxLimit.TabIndex = 12;
            this.lblMaxLimit.Text = "Avaliable";
            // 
            // lblPending
            // 
            this.lblPending.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblPending.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPending.Location = new System.Drawing.Point(479, 358);
            this.lblPending.Name = "lblPending";
            this.lblPending.Size = new System.Drawing.Size(65, 20);
            this.lblPending.TabIndex = 17;
            this.lblPending.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(478, 344);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(70, 13);
            this.label11.TabIndex = 16;
            this.label11.Text = "App Pending ";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(345, 378);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(254, 13);
            this.label2.TabIndex = 21;
            this.label2.Text = "* Click Refresh button to view updated Branch Limit";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(249, 77);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(63, 13);
            this.label12.TabIndex = 26;
            this.label12.Text = "Trade Code";
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(327, 93);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(67, 23);
            this.btnRefresh.TabIndex = 4;
            this.btnRefresh.Text = "&Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.On_RefreshClick);
            // 
            // rdbWithdrDetails
            // 
            this.rdbWithdrDetails.AutoSize = true;
            this.rdbWithdrDetails.Location = new System.Drawing.Point(165, 344);
            this.rdbWithdrDetails.Name = "rdbWithdrDetails";
            this.rdbWithdrDetails.Size = new System.Drawing.Size(109, 17);
            this.rdbWithdrDetails.TabIndex = 7;
            this.rdbWithdrDetails.Text = "Credit Withdrawn";
            this.rdbWithdrDetails.UseVisualStyleBackColor = true;
            this.rdbWithdrDetails.Visible = false;
            // 
            // CreditRequest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(856, 395);
            this.Controls.Add(this.rdbWithdrDetails);
            this.Controls.Add(this.txtTradeCode);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.lblPending);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.lblBalance);
            this.Controls.Add(this.lblApproved);
            this.Controls.Add(this.lblCreditLimit);
            this.Controls.Add(this.rdbHNIDetails);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.rdbCreditDetails);
            this.Controls.Add(this.chkRejected);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.chkPending);
            this.Controls.Add(this.chkAproved);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lblMaxLimit);
            this.Controls.Add(this.tabReports);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CreditRequest";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Credit  Request ";
            this.Load += new System.EventHandler(this.CreditRequest_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMarginReq_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcReqEnter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabReports)).EndInit();
            this.tabReports.ResumeLayout(false);
            this.tbpCreditDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fgcCreditReq)).EndInit();
            this.tbpHNIClients.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fgcHNIClientList)).EndInit();
            this.tpgattatchmail.ResumeLayout(false);
            this.tpgattatchmail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cgdmail)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtRegion;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbTradecode;
        private System.Windows.Forms.RichTextBox rtxtNarration;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
        private C1.Win.C1Command.C1DockingTab tabReports;
        private C1.Win.C1Command.C1DockingTabPage tbpCreditDetails;
        /// <summary>
        /// The request grid: two fixed header rows, followed by one row per request, matched by its
        /// ReqID cell.
        /// </summary>
        private C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcCreditReq;
        private C1.Win.C1Command.C1DockingTabPage tbpHNIClients;
        private System.Windows.Forms.CheckBox chkRejected;
        private System.Windows.Forms.CheckBox chkPending;
        private System.Windows.Forms.CheckBox chkAproved;
        /// <summary>
        /// The HNI grid: one fixed header row, then one row per client-type request, with a
        /// checkbox column for each venue.
        /// </summary>
        private C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcHNIClientList;
        /// <summary>
        /// The entry grid: row 1 holds the values being entered, one column per venue code.
        /// </summary>
        private C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcReqEnter;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton rdbHNIReq;
        private System.Windows.Forms.RadioButton rdbCreditReq;
        private System.Windows.Forms.RadioButton rdbHNIDetails;
        private System.Windows.Forms.RadioButton rdbCreditDetails;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblMaxLimit;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblOnlineClient;
        private System.Windows.Forms.TextBox txtAmount;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cmbProductType;
        private System.Windows.Forms.TextBox txtTradeCode;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.RadioButton rdbWithdrReq;
        private System.Windows.Forms.RadioButton rdbWithdrDetails;
        private System.Windows.Forms.Label lbltype;
        private System.Windows.Forms.ComboBox cmbtype;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtcheckbound;
        private System.Windows.Forms.Label label14;
        private C1.Win.C1Command.C1DockingTabPage tpgattatchmail;
        private System.Windows.Forms.Button bt_refreshmail;
        private System.Windows.Forms.TextBox txt_attatchdetails;
        private System.Windows.Forms.Button bt_attatch;
        /// <summary>
        /// The mail grid holds the columns istrue, date, from, subject, body and html. Row 0 is the
        /// header, so Rows equal to 1 means no mail is loaded.
        /// </summary>
        private C1.Win.C1FlexGrid.Classic.C1FlexGridClassic cgdmail;
        /// <summary>
        /// These labels are internal rather than private, so other code in the assembly can reach
        /// the limit figures.
        /// </summary>
        internal System.Windows.Forms.Label lblBalance;
        internal System.Windows.Forms.Label lblApproved;
        internal System.Windows.Forms.Label lblCreditLimit;
        internal System.Windows.Forms.Label lblPending;

    }
}
