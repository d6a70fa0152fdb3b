/*
 * Fetches a per-user detail report from the order service and, when the booster store is enabled,
 * writes it to a CSV file with a matching schema.ini and hands the store a text-table reference to
 * that file. Most of the remaining methods open, toggle or refocus child windows, each held in a
 * field. For group creation, client group mapping, time and sales and trade download, a
 * FormClosing handler nulls that field so the next menu click builds a fresh window. Other helpers
 * load group data into the booster store, move net obligation updates onto the UI thread, set
 * fonts and grid alignment, and reverse grid columns while giving them resource captions.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Resources;
using System.IO;
using OMSMessagingAPI;
using OMSMessagingAPI.Messages;
using OMSMessagingAPI.Messages.Report.Request;
using OMSMessagingAPI.Messages.Report.Response;
using System.Xml;
using System.Data;
using C1.Win.C1FlexGrid;

namespace Trading
{
    public partial class MdiTrading : Form
    {
        /// <summary>
        /// Only the booster settings gate the reload. With m_bEnableBooster off, every call
        /// requests the report. With it on, the request runs only after an end-of-day change or for
        /// a new user; otherwise the method returns and InitialLoading and ClientDetailsUpdated
        /// keep their previous values.
        /// </summary>
        public void LoadMarinvoilationData()
        {
            if (!m_bEnableBooster || b_IsEodChange || b_NewUser)
            {
                if (m_bEnableBooster && b_IsEodChange)
                {
                    m_FlipBooster.DeleteUnqueId();
                }
                if (m_bEnableBooster)
                    CommonModule.UniqueId = m_FlipBooster.GetUnqueId();
                if (!m_bEnableBooster || b_IsEodChange || b_NewUser || m_FlipBooster.GetCountUserdetails() == 0)
                {
                    // These flags mark a load in progress; ClientDetailsUpdated is set back to
                    // true at 71 or 76 whatever the outcome, so code waiting on it is released
                    // even after an error code or exception.
                    InitialLoading = true;
                    ClientDetailsUpdated = false;
                    if (m_bEnableBooster)
                        m_FlipBooster.DeleteUSERDELAILS();
                    OMSGeneralReportRequestDTO oMSGeneralReportRequestDTO = OMSDTOFactory.getInstance().oMSGeneralReportRequestDTO();
                    oMSGeneralReportRequestDTO.getDTOHeader().setSessionKey(OmsSesssionKey);
                    // Method 45 and message type 83 are fixed codes; LoadGroupInfo sends the same
                    // pair for its report request.
                    oMSGeneralReportRequestDTO.setMethodName(45);
                    oMSGeneralReportRequestDTO.getDTOHeader().setMessageType(83);
                    oMSGeneralReportRequestDTO.setInitRequest(true);
                    // Request layout: database name, char 30, procedure name, char 29, then each
                    // parameter as name, char 31, value, char 30. For a loginID of U1 this gives
                    // defaultDB<30>FLIP_FE_REPORT_FLIP_MARGINVOILATIONUSERDETAILS<29>p_ENTERINGUSERCODE<31>U1<30>.
                    string generalReportStr = "defaultDB" + ((char)30) + "FLIP_FE_REPORT_FLIP_MARGINVOILATIONUSERDETAILS" + ((char)29).ToString() + "p_ENTERINGUSERCODE" + ((char)31).ToString() + loginID + ((char)30).ToString();
                    oMSGeneralReportRequestDTO.setGeneralReportStr(generalReportStr);
                    try
                    {
                        ReportResponse oMSGeneralReportResponseDTO = (ReportResponse)ltOMSService.oMSGeneralReportRequestDTO(oMSGeneralReportRequestDTO);
                        DataTable dt = new DataTable();
                        if (oMSGeneralReportResponseDTO.getDTOHeader().getErrorCode() == 0)
                        {
                            DataSet m_Dataset = oMSGeneralReportResponseDTO.getDataset();
                            if (m_Dataset.Tables.Count >= 2)
                            {
                                dt = m_Dataset.Tables[1];
                                // WriteToFile must finish writing the CSV before the booster store
                                // is called, because the store gets only the text-table reference
                                // returned by WriteToFile, not the DataTable.
                                if (m_bEnableBooster)
                                    m_FlipBooster.UpdateUserDetailsFromMsgLog(WriteToFile(dt));
                            }
                        }
                        else
                        {
                            // Known error codes are logged with their text from
                            // ErrCodes.m_Errorcode; unknown codes are logged by number only.
                            if (ErrCodes.m_Errorcode.ContainsKey(oMSGeneralReportResponseDTO.getDTOHeader().getErrorCode()))
                            {
                                pLogger.WriteLine(Logging.LogType.Error, "Error in LoadMarinvoilationData() ErrorCode:" + oMSGeneralReportResponseDTO.getDTOHeader().getErrorCode() + ",Message:" + ErrCodes.m_Errorcode[oMSGeneralReportResponseDTO.getDTOHeader().getErrorCode()]);
                            }
                            else
                            {
                                pLogger.WriteLine(Logging.LogType.Error, "Error in LoadMarinvoilationData() ErrorCode:" + oMSGeneralReportResponseDTO.getDTOHeader().getErrorCode());
                            }
                            if (dt == null)
                            {
                                dt = new DataTable();
                            }
                        }
                        ClientDetailsUpdated = true;
                    }
                    catch (Exception ex)
                    {
                        // Failures from the service call or the ReportResponse cast are logged and
                        // swallowed, so callers see no exception.
                        pLogger.WriteLine(Logging.LogType.Error, "Error in LoadMarinvoilationData():" + ex.Message);
                        ClientDetailsUpdated = true;
                    }
                }
                else
                {
                    InitialLoading = false;
                    ClientDetailsUpdated = true;
                }
            }
        }

        /// <summary>
        /// Writes schema.ini and MarginvoilationUserdeails.csv into the application startup folder,
        /// then returns a text-driver reference that names the folder as the database and the CSV
        /// as the table. An exception is logged and the same reference is still returned, so the
        /// return value alone does not show whether the write succeeded.
        /// </summary>
        string WriteToFile(System.Data.DataTable dt)
        {
            try
            {
                // Both files are deleted first because every writer below opens in append mode;
                // without the deletes, new content would be added after the previous run's
                // content.
                if (File.Exists(Application.StartupPath + "\\" + "MarginvoilationUserdeails.csv"))
                {
                    File.Delete(Application.StartupPath + "\\" + "MarginvoilationUserdeails.csv");
                }

                if (File.Exists(Application.StartupPath + "\\" + "schema.ini"))
                {
                    File.Delete(Application.StartupPath + "\\" + "schema.ini");
                }

                // In schema.ini the section name must equal the CSV file name. ColNameHeader =
                // TRUE marks the first CSV line as the header, CSVDelimited sets commas as
                // separators, and each ColN line gives the name and type of the Nth column by
                // position.
                var newfile2 = new System.IO.StreamWriter(Application.StartupPath + "\\" + "schema.ini", true);

                newfile2.Write("[MarginvoilationUserdeails.csv]");
                newfile2.Write("\n");

                newfile2.Write("ColNameHeader = TRUE");
                newfile2.Write("\n");

                newfile2.Write("Format = CSVDelimited");
                newfile2.Write("\n");

                // USERCODE is declared 1000 characters wide and every other column 100. The column
                // order here must match the header written at 316 and the column order of dt,
                // because rows are written by index.
                newfile2.Write("Col1=USERCODE Char Width 1000");
                newfile2.Write("\n");

                newfile2.Write("Col2=BANKCASHDEPOSIT Char Width 100");
                newfile2.Write("\n");

                newfile2.Write("Col3=BANKCASHWITHRAW Char Width 100");
                newfile2.Write("\n");

                newfile2.Write("Col4=CASHLEDGER Char Width 100");
                newfile2.Write("\n");

                newfile2.Write("Col5=COMLedger Char Width 100");
                newfile2.Write("\n");

                newfile2.Write("Col6=BANKCOMDEPOSIT Char Width 100");
                newfile2.Write("\n");

                newfile2.Write("Col7=BANKCOMWITHDRAW Char Width 100");
                newfile2.Write("\n");

                newfile2.Write("Col8=FAOLedger Char Width 100");
                newfile2.Write("\n");

                newfile2.Write("Col9=BANKFAODEPOSIT Char Width 100");
                newfile2.Write("\n");

                newfile2.Write("Col10=BANKFAOWITHDRAW Char Width 100");
                newfile2.Write("\n");

                newfile2.Write("Col11=CLIENTTYPE Char Width 100");
                newfile2.Write("\n");

                newfile2.Write("Col12=COMPANYID Char Width 100");
                newfile2.Write("\n");

                newfile2.Write("Col13=LOCATION Char Width 100");
                newfile2.Write("\n");

                newfile2.Write("Col14=REGION Char Width 100");
                newfile2.Write("\n");

                newfile2.Write("Col15=BOCLIENTTYPE Char Width 100");
                newfile2.Write("\n");

                newfile2.Write("Col16=EXCLUDERMSUSERS Char Width 100");
                newfile2.Write("\n");

                newfile2.Write("Col17=ADDMARGINNSEFO Char Width 100");
                newfile2.Write("\n");

                newfile2.Write("Col18=ADDMARGINNSECD Char Width 100");
                newfile2.Write("\n");

                newfile2.Write("Col19=ADDMARGINNMCE Char Width 100");
                newfile2.Write("\n");

                newfile2.Write("Col20=ADDMARGINNCDEX Char Width 100");
                newfile2.Write("\n");

                newfile2.Write("Col21=ADDMARGINMCX Char Width 100");
                newfile2.Write("\n");

                newfile2.Write("Col22=ADDMARGINMCXSX Char Width 100");
                newfile2.Write("\n");

                newfile2.Write("Col23=ADDMARGINDGCX Char Width 100");
                newfile2.Write("\n");

                newfile2.Write("Col24=SPANMARGINNMCE Char Width 100");
                newfile2.Write("\n");

                newfile2.Write("Col25=SPANMARGINMCX Char Width 100");
                newfile2.Write("\n");

                newfile2.Write("Col26=SPANMARGINNSEFO Char Width 100");
                newfile2.Write("\n");

                newfile2.Write("Col27=SPANMARGINNSECD Char Width 100");
                newfile2.Write("\n");

                newfile2.Write("Col28=SPANMARGINNCDEX Char Width 100");
                newfile2.Write("\n");

                newfile2.Write("Col29=SPANMARGINMCXSX Char Width 100");
                newfile2.Write("\n");

                newfile2.Write("Col30=SPANMARGINDGCX Char Width 100");
                newfile2.Write("\n");

                newfile2.Write("Col31=ADDMARGINDGCXINTRADAY Char Width 100");
                newfile2.Write("\n");

                newfile2.Write("Col32=ADDMARGINMCXINTRADAY Char Width 100");
                newfile2.Write("\n");

                newfile2.Write("Col33=ADDMARGINNCDEXINTRADAY Char Width 100");
                newfile2.Write("\n");

                newfile2.Write("Col34=ADDMARGINNMCEINTRADAY Char Width 100");
                newfile2.Write("\n");

                newfile2.Write("Col35=ADDMARGINBSEFOINTRADAY Char Width 100");
                newfile2.Write("\n");

                newfile2.Write("Col36=ADDMARGINNSECDINTRADAY Char Width 100");
                newfile2.Write("\n");

                newfile2.Write("Col37=ADDMARGINNSEFOINTRADAY Char Width 100");
                newfile2.Write("\n");

                newfile2.Write("Col38=ADDMARGINBSEFO Char Width 100");
                newfile2.Write("\n");

                newfile2.Write("Col39=SPANMARGINBSEFO Char Width 100");
                newfile2.Write("\n");

                newfile2.Write("Col40=CASHSALES Char Width 100");
                newfile2.Write("\n");

                newfile2.Write("Col41=BTSTMARGINBOOKED Char Width 100");
                newfile2.Write("\n");

                newfile2.Write("Col42=BTSTMARGINRELEASED Char Width 100");
                newfile2.Write("\n");

                newfile2.Write("Col43=MTFMARGINBOOKED Char Width 100");
                newfile2.Write("\n");

                newfile2.Write("Col44=MTFMARGINRELEASED Char Width 100");
                newfile2.Write("\n");

                newfile2.Write("Col45=MARGINPANDL Char Width 100");
                newfile2.Write("\n");

                newfile2.Write("Col46=CASHPANDL Char Width 100");
                newfile2.Write("\n");

                newfile2.Write("Col47=FAOPANDL Char Width 100");
                newfile2.Write("\n");

                newfile2.Write("Col48=COMPANDL Char Width 100");
                newfile2.Write("\n");

                newfile2.Write("Col49=BTSTPANDL Char Width 100");
                newfile2.Write("\n");

                newfile2.Write("Col50=MTFPANDL Char Width 100");
                newfile2.Write("\n");

                newfile2.Write("Col51=CASHPURCHASE Char Width 100");
                newfile2.Write("\n");

                newfile2.Write("Col52=PREMIUMBOOKED Char Width 100");
                newfile2.Write("\n");

                newfile2.Write("Col53=MARGINPURCHASE Char Width 100");
                newfile2.Write("\n");

                newfile2.Write("Col54=MARGINSALES Char Width 100");
                newfile2.Write("\n");

                newfile2.Write("Col55=PREMIUMRELESED Char Width 100");
                newfile2.Write("\n");

                newfile2.Write("Col56=ADDMGNMCXSXINTRADAY Char Width 100");
                newfile2.Write("\n");

                newfile2.Write("Col57=CDLEDGER Char Width 100");
                newfile2.Write("\n");

                newfile2.Write("Col58=ADDMGNMCXSXFO Char Width 100");
                newfile2.Write("\n");

                newfile2.Write("Col59=ADDMGNMCXSXFOINTRADAY Char Width 100");
                newfile2.Write("\n");

                newfile2.Write("Col60=SPANMARGINMCXSXFO Char Width 100");
                newfile2.Write("\n");

                newfile2.Write("Col61=PENDINGCHECK Char Width 100");
                newfile2.Write("\n");

                newfile2.Write("Col62=BP Char Width 100");
                newfile2.Write("\n");

                newfile2.Write("Col63=PLEDGEVALUE Char Width 100");
                newfile2.Write("\n");

                newfile2.Write("Col64=ACTUALHOLDINGVALUE Char Width 100");
                newfile2.Write("\n");

                newfile2.Write("Col65=EXCLUDERMSMESSAGEPOPUP Char Width 100");
                newfile2.Write("\n");

                // The last schema entry is written without a trailing newline; the file is flushed
                // and closed before the CSV is opened.
                newfile2.Write("Col66=ADMINDEPOSIT Char Width 100");

                newfile2.Flush();
                newfile2.Close();

                pLogger.WriteLine(Logging.LogType.Info, "Loading userdetails to CSV file started");

                var newfile = new System.IO.StreamWriter(Application.StartupPath + "\\" + "MarginvoilationUserdeails.csv", true);

                // Header names follow the same order as the Col1..Col66 entries; the header line
                // is written and the file closed before any data row is appended.
                newfile.Write("USERCODE,BANKCASHDEPOSIT,BANKCASHWITHRAW,CASHLEDGER,COMLEDGER,BANKCOMDEPOSIT,BANKCOMWITHDRAW,FAOLEDGER,BANKFAODEPOSIT,BANKFAOWITHDRAW,CLIENTTYPE,COMPANYID,LOCATION,REGION,BOCLIENTTYPE,EXCLUDERMSUSERS,ADDMARGINNSEFO,ADDMARGINNSECD,ADDMARGINNMCE,ADDMARGINNCDEX,ADDMARGINMCX,ADDMARGINMCXSX,ADDMARGINDGCX,SPANMARGINNMCE,SPANMARGINMCX,SPANMARGINNSEFO,SPANMARGINNSECD,SPANMARGINNCDEX,SPANMARGINMCXSX,SPANMARGINDGCX,ADDMARGINDGCXINTRADAY,ADDMARGINMCXINTRADAY,ADDMARGINNCDEXINTRADAY,ADDMARGINNMCEINTRADAY,ADDMARGINBSEFOINTRADAY,ADDMARGINNSECDINTRADAY,ADDMARGINNSEFOINTRADAY,ADDMARGINBSEFO,SPANMARGINBSEFO,CASHSALES,BTSTMARGINBOOKED,BTSTMARGINRELEASED,MTFMARGINBOOKED,MTFMARGINRELEASED,MARGINPANDL,CASHPANDL,FAOPANDL,COMPANDL,BTSTPANDL,MTFPANDL,CASHPURCHASE,PREMIUMBOOKED,MARGINPURCHASE,MARGINSALES,PREMIUMRELESED,ADDMGNMCXSXINTRADAY,CDLEDGER, ADDMGNMCXSXFO,ADDMGNMCXSXFOINTRADAY,SPANMARGINMCXSXFO,PENDINGCHECK,BP,PLEDGEVALUE,ACTUALHOLDINGVALUE,EXCLUDERMSMESSAGEPOPUP,ADMINDEPOSIT");
                newfile.Write("\n");
                newfile.Flush();
                newfile.Close();

                // Each row reopens the file in append mode, writes one line and closes it. Fields
                // are taken by column index, so dt must supply columns in header order. A DBNull
                // value leaves an empty field: a row of A, DBNull, C becomes A,,C.
                foreach (System.Data.DataRow row in dt.Rows)
                {
                    newfile = new System.IO.StreamWriter(Application.StartupPath + "\\" + "MarginvoilationUserdeails.csv", true);
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        if (!Convert.IsDBNull(row[i]))
                        {
                            newfile.Write(row[i].ToString());
                        }
                        // A comma follows every field except the last, so each line has exactly
                        // Columns.Count - 1 commas and no trailing comma.
                        if (i < dt.Columns.Count - 1)
                        {
                            newfile.Write(",");
                        }
                    }
                    newfile.Write("\n");
                    newfile.Flush();
                    newfile.Close();
                }

                pLogger.WriteLine(Logging.LogType.Info, "Loading userdetails to CSV file completed");
            }
            catch (Exception ex)
            {
                pLogger.WriteLine(Logging.LogType.Error, "Error in WriteToFile():" + ex.Message);
            }
            // With a startup folder of D:\App this returns
            // [Text;HDR=YES;FMT=Delimited;Database=D:\App\;].MarginvoilationUserdeails.csv, built
            // whether or not the files were written.
            return "[Text;HDR=YES;FMT=Delimited;Database=" + Application.StartupPath + @"\;]" + @"." + @"MarginvoilationUserdeails.csv";
        }

        /// <summary>
        /// Sets Marginvoilationloaded from the given table. A null table leaves the flag unchanged.
        /// A non-null table sets it to true even when the table has no rows, and that empty case is
        /// also logged. An exception sets it to false.
        /// </summary>
        public void updateledger(DataTable dtUserDetails)
        {
            try
            {
                pLogger.WriteLine(Logging.LogType.Info, "Marginvoilation information loading to class started");

                if (dtUserDetails != null)
                {
                    if (dtUserDetails.Rows.Count > 0)
                    {
                        Marginvoilationloaded = true;
                    }
                    pLogger.WriteLine(Logging.LogType.Info, "Marginvoilation information loading to class completed");

                    Marginvoilationloaded = true;
                    if (dtUserDetails.Rows.Count == 0 || dtUserDetails == null)
                    {
                        pLogger.WriteLine(Logging.LogType.Info, "No data found for margin voilation");
                    }
                }
            }
            catch (Exception ex)
            {
                Marginvoilationloaded = false;
                pLogger.WriteLine(Logging.LogType.Error, "Error in updateledger() in MDITRADING:" + ex.Message);
            }
        }

        /// <summary>
        /// UI work must run on the thread that owns statusTrading1. When called from another
        /// thread, the method posts itself through BeginInvoke with the same arguments and returns
        /// at once, so CalcNetOblication runs later on the UI thread, not before this call returns.
        /// </summary>
        public void Netoblication(string Exchange, string Type, decimal Val)
        {
            if (objNetObligation.statusTrading1.InvokeRequired)
            {
                UpdateOblication ctoadd_1 = new UpdateOblication(Netoblication);
                this.BeginInvoke(ctoadd_1, new Object[] { Exchange, Type, Val });
            }
            else
            {
                objNetObligation.CalcNetOblication(Exchange, Type, Val);
            }
        }
        public void loadViolationdetails()
        {
        }

        /// <summary>
        /// Only the form's direct child controls are changed; controls nested in panels or group
        /// boxes keep their fonts. Labels keep their current size and switch to regular Tahoma.
        /// Every other control gets regular Tahoma at 8 points, so a 10-point button becomes
        /// 8-point.
        /// </summary>
        public void FormAllignment(Form frm)
        {
            float fontSize = 0f;
            foreach (Control ctrl in frm.Controls)
            {
                if (ctrl is Label)
                {
                    fontSize = ctrl.Font.Size;
                    ctrl.Font = new System.Drawing.Font("Tahoma", fontSize, System.Drawing.FontStyle.Regular);
                }
                else
                {
                    ctrl.Font = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Regular);
                }
            }
        }

        /// <summary>
        /// Does nothing while the active workspace name starts with Start Page, Customer Care or
        /// Technical Analysis. Otherwise the menu check mark is toggled and decides visibility:
        /// checked shows the form, unchecked only hides it and keeps the instance.
        /// </summary>
        private void mnuGroupCreation_Click(object sender, EventArgs e)
        {
            if (m_ActiveWorkSpc.GetName().StartsWith("Start Page") || m_ActiveWorkSpc.GetName().StartsWith("Customer Care") || m_ActiveWorkSpc.GetName().StartsWith("Technical Analysis"))
            {
                return;
            }
            mnuGroupCreation.Checked = !mnuGroupCreation.Checked;
            // The form is created once and reused across clicks; the FormClosing hook nulls the
            // field, so a closed form is never reused and the next click builds a new one.
            if (frmgroupcreation == null)
            {
                frmgroupcreation = new GroupCreation(this);
                RecalcLayout(frmgroupcreation);
                frmgroupcreation.FormClosing += new FormClosingEventHandler(frmgroupcreation_FormClosing);
            }
            if (mnuGroupCreation.Checked)
            {
                FormAllignment(frmgroupcreation);
                frmgroupcreation.BringToFront();
                frmgroupcreation.Visible = true;
            }
            else
            {
                frmgroupcreation.Visible = false;
            }
        }

        private void frmgroupcreation_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clearing the check mark together with the field keeps menu state in step with the
            // form: after a close, the next click checks the item and creates a new form.
            mnuGroupCreation.Checked = false;
            frmgroupcreation = null;
        }

        private void frmclientgroupmapping_FormClosing(object sender, FormClosingEventArgs e)
        {
            mnuClientGroupMapping.Checked = false;
            frmclientgroupmapping = null;
        }

        /// <summary>
        /// Uses the same toggle-and-reuse scheme as group creation, with any exception logged
        /// instead of raised to the menu event.
        /// </summary>
        private void mnuClientGroupMapping_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_ActiveWorkSpc.GetName().StartsWith("Start Page") || m_ActiveWorkSpc.GetName().StartsWith("Customer Care") || m_ActiveWorkSpc.GetName().StartsWith("Technical Analysis"))
                {
                    return;
                }
                mnuClientGroupMapping.Checked = !mnuClientGroupMapping.Checked;
                if (frmclientgroupmapping == null)
                {
                    frmclientgroupmapping = new ClientGroupMapping(this);
                    RecalcLayout(frmclientgroupmapping);
                    frmclientgroupmapping.FormClosing += new FormClosingEventHandler(frmclientgroupmapping_FormClosing);
                }
                if (mnuClientGroupMapping.Checked)
                {
                    FormAllignment(frmclientgroupmapping);
                    frmclientgroupmapping.BringToFront();
                    frmclientgroupmapping.Visible = true;
                }
                else
                {
                    frmclientgroupmapping.Visible = false;
                }
            }
            catch (Exception ex)
            {
                pLogger.WriteLine(Logging.LogType.Error, "Error in loading clientgroupmapping:" + ex.Message);
            }
        }

        /// <summary>
        /// Requests group master and client group mapping data for the current user and passes the
        /// returned DataSet to the booster store's group order object. p_EUSER carries
        /// UserDetails.m_UserCode, and p_Misc1 to p_Misc3 are each sent as a single space.
        /// </summary>
        public void LoadGroupInfo()
        {
            try
            {
                OMSGeneralReportRequestDTO groupRequest = OMSDTOFactory.getInstance().oMSGeneralReportRequestDTO();
                groupRequest.getDTOHeader().setSessionKey(OmsSesssionKey);
                groupRequest.setMethodName(45);
                groupRequest.getDTOHeader().setMessageType(83);
                groupRequest.setInitRequest(true);
                string generalReportStr = "defaultDB" + ((char)30) + "FLIP_FE_REPORT_FLIP_SPGETTABLEGMANDCGMDETAILS" + ((char)29).ToString()
                    + "p_EUSER" + ((char)31).ToString() + UserDetails.m_UserCode.ToString() + ((char)30).ToString()
                    + "p_Misc1" + ((char)31).ToString() + " " + ((char)30).ToString()
                    + "p_Misc2" + ((char)31).ToString() + " " + ((char)30).ToString()
                    + "p_Misc3" + ((char)31).ToString() + " " + ((char)30).ToString();
                groupRequest.setGeneralReportStr(generalReportStr);
                ReportResponse groupResponse = (ReportResponse)ltOMSService.oMSGeneralReportRequestDTO(groupRequest);
                if (groupResponse.getDTOHeader().getErrorCode() == 0)
                {
                    DataSet groupDataset = groupResponse.getDataset();
                    // A false return from InserGMAndUsersDetails is only logged; the method
                    // returns normally either way.
                    if (!m_FlipBooster.grouporder.InserGMAndUsersDetails(groupDataset))
                    {
                        pLogger.WriteLine(Logging.LogType.Error, "Error in loading GroupMaster and Users Details:");
                    }
                }
                else if (groupResponse.getDTOHeader().getErrorCode() > 0 && ErrCodes.m_Errorcode.ContainsKey(groupResponse.getDTOHeader().getErrorCode()))
                {
                    pLogger.WriteLine(Logging.LogType.Error, "Error in loading GroupMaster/ClientGroupMapping details and MdiTrading:" + ErrCodes.m_Errorcode[groupResponse.getDTOHeader().getErrorCode()]);
                }
            }
            catch (Exception ex)
            {
                pLogger.WriteLine(Logging.LogType.Error, "Error in loading GroupMaster/ClientGroupMapping details and MdiTrading:" + ex.Message);
            }
        }

        /// <summary>
        /// Shows a position window for the current workspace and, when usercode is non-empty, fills
        /// the trade code and exchange boxes and loads that user's position. IsOldPositionForm
        /// chooses between PositionFormOld and PositionForm. The expiry argument is not read here.
        /// </summary>
        public void GetClientPosition(string usercode, string exchange, bool expiry)
        {
            SaveAndRestore3 saveRestore = new SaveAndRestore3();
            if (m_ActiveWorkSpc.GetName().StartsWith("Start Page"))
            {
                return;
            }
            TagVisible = new List<string>();
            // TagVisible is replaced by the dictionary entry for mnuPortfolio. When an entry
            // exists, its second item (index 1) equal to F in any case hides the portfolio and the
            // method returns, so an entry needs at least two items.
            if (DicTagName.TryGetValue(mnuPortfolio, out TagVisible) && TagVisible[1].ToUpper() == "F")
            {
                return;
            }
            // Outside cascade style a single shared instance is kept per form kind: it is built on
            // first use, and later calls only bring it to the front and make it visible.
            if (m_ActiveWorkSpc.m_wrkSpcStyle.ToString() != "STYLE_CASCADE")
            {
                if (IsOldPositionForm)
                {
                    if (m_PositonfrmOld == null)
                    {
                        m_PositonfrmOld = new PositionFormOld(this);
                        // Height is reduced by the GTL panel and, when visible, by the net
                        // obligation panel. For example, a 600-pixel form with a 30-pixel GTL
                        // panel and a visible 40-pixel obligation panel ends at 530.
                        m_PositonfrmOld.Height = m_PositonfrmOld.Height - tspGTLPanel.Height;
                        if (PannelNetOblication.Visible)
                        {
                            m_PositonfrmOld.Height = m_PositonfrmOld.Height - PannelNetOblication.Height;
                        }
                        m_PositonfrmOld.Tag = "Potfolio";
                        RecalcLayout(m_PositonfrmOld);
                        saveRestore.LoadFormProperties(m_PositonfrmOld);
                    }
                    else
                    {
                        m_PositonfrmOld.BringToFront();
                        m_PositonfrmOld.Visible = true;
                    }
                }
                else if (m_Positonfrm == null)
                {
                    m_Positonfrm = new PositionForm(this);
                    m_Positonfrm.Height = m_Positonfrm.Height - tspGTLPanel.Height;
                    if (PannelNetOblication.Visible)
                    {
                        m_Positonfrm.Height = m_Positonfrm.Height - PannelNetOblication.Height;
                    }
                    m_Positonfrm.Tag = "Potfolio";
                    RecalcLayout(m_Positonfrm);
                    saveRestore.LoadFormProperties(m_Positonfrm);
                }
                else
                {
                    m_Positonfrm.BringToFront();
                    m_Positonfrm.Visible = true;
                }
                // The trade code and exchange boxes are set before setUserPosition, so the form
                // shows the same user and exchange that it loads.
                if (!string.IsNullOrEmpty(usercode))
                {
                    if (IsOldPositionForm)
                    {
                        m_PositonfrmOld.cmbTradeCode.Text = usercode;
                        m_PositonfrmOld.cmbExchange.Text = exchange;
                        m_PositonfrmOld.setUserPosition(usercode, exchange);
                    }
                    else
                    {
                        m_Positonfrm.cmbTradeCode.Text = usercode;
                        m_Positonfrm.cmbExchange.Text = exchange;
                        m_Positonfrm.setUserPosition(usercode, exchange);
                    }
                }
            }
            // In cascade style every call builds a new position form, adds it to the workspace's
            // form list and overwrites the dock field, so earlier instances stay only in that
            // list.
            if (m_ActiveWorkSpc.m_wrkSpcStyle.ToString() == "STYLE_CASCADE")
            {
                if (IsOldPositionForm)
                {
                    m_DockPositionFormOld = new PositionFormOld(this);
                    m_DockPositionFormOld.Height = m_DockPositionFormOld.Height - tspGTLPanel.Height;
                    m_ActiveWorkSpc.m_wrkSpcForms.Add(m_DockPositionFormOld);
                    if (PannelNetOblication.Visible)
                    {
                        m_DockPositionFormOld.Height = m_DockPositionFormOld.Height - PannelNetOblication.Height;
                    }
                    // The new form is given the active form's selected symbol before layout and
                    // saved properties are applied.
                    GetActiveFrmSelectedSymbol(m_DockPositionFormOld);
                    RecalcLayout(m_DockPositionFormOld);
                    saveRestore.LoadFormProperties(m_DockPositionFormOld);
                    m_DockPositionFormOld.MinimizeBox = true;
                    m_DockPositionFormOld.BringToFront();
                    if (!string.IsNullOrEmpty(usercode))
                    {
                        m_DockPositionFormOld.cmbTradeCode.Text = usercode;
                        m_DockPositionFormOld.cmbExchange.Text = exchange;
                        m_DockPositionFormOld.setUserPosition(usercode, exchange);
                    }
                }
                else
                {
                    m_DockPositionForm = new PositionForm(this);
                    m_DockPositionForm.Height = m_DockPositionForm.Height - tspGTLPanel.Height;
                    m_ActiveWorkSpc.m_wrkSpcForms.Add(m_DockPositionForm);
                    if (PannelNetOblication.Visible)
                    {
                        m_DockPositionForm.Height = m_DockPositionForm.Height - PannelNetOblication.Height;
                    }
                    GetActiveFrmSelectedSymbol(m_DockPositionForm);
                    RecalcLayout(m_DockPositionForm);
                    saveRestore.LoadFormProperties(m_DockPositionForm);
                    m_DockPositionForm.MinimizeBox = true;
                    m_DockPositionForm.BringToFront();
                    if (!string.IsNullOrEmpty(usercode))
                    {
                        m_DockPositionForm.cmbTradeCode.Text = usercode;
                        m_DockPositionForm.cmbExchange.Text = exchange;
                        m_DockPositionForm.setUserPosition(usercode, exchange);
                    }
                }
            }
        }

        /// <summary>
        /// Reverses the column order and sets each caption from the resource key formed by grid
        /// name plus column name. The loop always takes column 0 and moves it to the current
        /// target. For columns A,B,C: target 2 gives B,C,A; target 1 gives C,B,A; target 0 leaves
        /// C,B,A. Each column is captioned exactly once.
        /// </summary>
        public void GridReverse(C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgc)
        {
            pLogger.WriteLine(Logging.LogType.Info, "Flex name " + fgc.Name + " Text " + fgc.Text);
            if (fgc.ColumnCollection != null)
            {
                int colCount = fgc.Cols;
                for (int target = colCount - 1; target >= 0; target--)
                {
                    Column col = fgc.ColumnCollection[0];
                    col.Caption = resources.GetString(fgc.Name + col.Name);
                    fgc.ColumnCollection.Move(0, target);
                }
                // For Arabic the horizontal scroll is set to minus twice the grid width, so a
                // 400-pixel grid gets X = -800; otherwise X is reset to 0. Y is kept in both
                // cases.
                if (Arabic)
                {
                    fgc.ScrollPosition = new System.Drawing.Point(-(fgc.Width * 2), fgc.ScrollPosition.Y);
                }
                else
                {
                    fgc.ScrollPosition = new System.Drawing.Point(0, fgc.ScrollPosition.Y);
                }
            }
        }

        /// <summary>
        /// Every column except the one named corporate is right-aligned in cells, fixed cells and
        /// images; corporate is centred, and only that column also has ImageAlignFixed set.
        /// </summary>
        public void SetColumnallign(C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgc)
        {
            foreach (Column col in fgc.ColumnCollection)
            {
                if (col.Name != "corporate")
                {
                    col.TextAlign = TextAlignEnum.RightCenter;
                    col.TextAlignFixed = TextAlignEnum.RightCenter;
                    col.ImageAlign = ImageAlignEnum.RightCenter;
                }
                else
                {
                    col.TextAlign = TextAlignEnum.CenterCenter;
                    col.TextAlignFixed = TextAlignEnum.CenterCenter;
                    col.ImageAlign = ImageAlignEnum.CenterCenter;
                    col.ImageAlignFixed = ImageAlignEnum.CenterCenter;
                }
            }
        }

        /// <summary>
        /// The time and sales window is created once as an MDI child. Every click, first or later,
        /// reloads it from the workspace's active row when one exists, then brings it to the front.
        /// </summary>
        private void mnuTimeandsalesAll_Click_1(object sender, EventArgs e)
        {
            if (objTimeSales == null)
            {
                objTimeSales = new TimeSalesAll(this);
                objTimeSales.FormClosing += new FormClosingEventHandler(objTimeSales_FormClosing);
                if (m_ActiveWorkSpc.GetActiveRow() != null)
                {
                    objTimeSales.LoadInitialData(m_ActiveWorkSpc.GetActiveRow());
                }
                objTimeSales.MdiParent = this;
                objTimeSales.Icon = Icon;
                objTimeSales.Show();
                objTimeSales.BringToFront();
            }
            else
            {
                if (m_ActiveWorkSpc.GetActiveRow() != null)
                {
                    objTimeSales.LoadInitialData(m_ActiveWorkSpc.GetActiveRow());
                }
                objTimeSales.BringToFront();
            }
        }

        private void objTimeSales_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Nulling the field on close makes the next menu click build a new window instead of
            // touching a disposed one.
            objTimeSales = null;
        }

        /// <summary>
        /// OnClick_TopRankings receives the item's current check state with an exchange and
        /// instrument type, and returns the check state to apply; the MCXSX handlers below differ
        /// only in those arguments.
        /// </summary>
        private void mnuMCXSXCMRank_Click(object sender, EventArgs e)
        {
            bool isChecked = OnClick_TopRankings(mnuMCXSXCMRank.Checked, "MCXSXCM", "");
            mnuMCXSXCMRank.Checked = isChecked;
        }

        private void mnuMCXSXFORankFUTSTK_Click(object sender, EventArgs e)
        {
            bool isChecked = OnClick_TopRankings(mnuMCXSXFORankFUTSTK.Checked, "MCXSXFO", "FUTSTK");
            mnuMCXSXFORankFUTSTK.Checked = isChecked;
        }

        private void mnuMCXSXFORankOPTSK_Click(object sender, EventArgs e)
        {
            bool isChecked = OnClick_TopRankings(mnuMCXSXFORankOPTSK.Checked, "MCXSXFO", "OPTSTK");
            mnuMCXSXFORankOPTSK.Checked = isChecked;
        }

        private void mnuMCXSXFORankOPTIDX_Click(object sender, EventArgs e)
        {
            bool isChecked = OnClick_TopRankings(mnuMCXSXFORankOPTIDX.Checked, "MCXSXFO", "OPTIDX");
            mnuMCXSXFORankOPTIDX.Checked = isChecked;
        }

        private void testToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The trade download report is created once as an MDI child and laid out by RecalcLayout;
        /// later clicks only bring the same instance to the front until its FormClosing handler
        /// clears the field.
        /// </summary>
        private void mnuConsoldatedTradeFile_Click(object sender, EventArgs e)
        {
            if (objTradeDownloadReport == null)
            {
                objTradeDownloadReport = new TradeDownloadReport(this);
                objTradeDownloadReport.FormClosing += new FormClosingEventHandler(objTradeDownloadReport_FormClosing);
                objTradeDownloadReport.MdiParent = this;
                objTradeDownloadReport.Icon = Icon;
                RecalcLayout(objTradeDownloadReport);
            }
            objTradeDownloadReport.BringToFront();
        }

        private void objTradeDownloadReport_FormClosing(object sender, FormClosingEventArgs e)
        {
            objTradeDownloadReport = null;
        }

        private void mnuAdvancedGraphMain_Click_1(object sender, EventArgs e)
        {
        }
    }
}
