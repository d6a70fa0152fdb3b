using System;
using System.Collections.Generic;
using System.Data;   
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Net.Sockets;
using System.Diagnostics;

using OMSMessagingAPI;
using OMSMessagingAPI.Messages;
using Flip_Alert;
using TIBCO.Rendezvous;
using TickCharts;
using Logging;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Classic;

using OMSMessagingAPI.Messages.Report.Response;
using OMSMessagingAPI.Messages.Report.Request;


namespace Trading
{
    public partial class FrmCreditRequestWithdrawal : Form
    {
        public MdiTrading frmMdi;
        /// <summary>
        /// Maps an upper-cased product name to the message field name that btn_update_Click uses
        /// for that product's withdrawal amount.
        /// </summary>
        public Dictionary<string, string> dictproductfield = new Dictionary<string, string>();
        /// <summary>
        /// Rows whose entered amount failed validation, keyed by the text in grid column 1, with
        /// the grid row number as a string for the value. AfterEdit adds and removes entries,
        /// sendquery clears them and fgcCreditWithdrawal_Click reads them.
        /// </summary>
        public Dictionary<string, string> validate = new Dictionary<string, string>();

        public FrmCreditRequestWithdrawal(Dictionary<string, string> m_Product,DataTable dtproducts,MdiTrading frm)
        {
            InitializeComponent();
            frmMdi = frm;
            // The product filter always offers "ALL" first, followed by every key of m_Product;
            // index 0 makes "ALL" the default, which sendquery sends as the product filter.
            cmbproduct.Items.Clear();     
            cmbproduct.Items.Add("ALL");
            foreach (String key in m_Product.Keys)
            {
                cmbproduct.Items.Add(key.ToString());
            }
            cmbproduct.SelectedIndex = 0;

            dictproductfield.Clear();
            // Seeds the product-to-field map from the table passed in; the Load handler replaces
            // it when the OMS call succeeds. Two product names that are equal once upper-cased
            // make Add throw.
            foreach (DataRow dr in dtproducts.Rows)
            {
                dictproductfield.Add(dr["ProductName"].ToString().ToUpper(), dr["WithdrawField"].ToString());
            }
            validate.Clear();
        }


        /// <summary>
        /// The designer sets KeyPreview, so the form sees these keys even while a child control has
        /// focus: Escape closes the form and Enter runs the same query as the Query button.
        /// </summary>
        private void FrmCreditRequestWithdrawal_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
            if (e.KeyCode == Keys.Return)
            {
                sendquery();
            }
        }
        /// <summary>
        /// Asks the OMS for the product-to-field table for the logged-in user. On error code 0 it
        /// replaces the map built in the constructor; otherwise it shows the error text and the
        /// constructor's map stays in use.
        /// </summary>
        private void FrmCreditRequestWithdrawal_Load(object sender, EventArgs e)
        {
            OMSMessagingAPI.Messages.Report.Response.ReportResponse responseDto;
             
            OMSGeneralReportRequestDTO requestDto = OMSDTOFactory.getInstance().oMSGeneralReportRequestDTO();  
            requestDto.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);  
            requestDto.setMethodName(53);   
            requestDto.getDTOHeader().setMessageType(83);   
            requestDto.setInitRequest(true);   
            requestDto.setRptResponseMsgType(1);
            // Only the ordering user code and the type "A" carry values; the other two parameters
            // are sent as a single space.
            String reportStr = "defaultDB" + "\u001E" + "FLIP_SURVEILLANCE.SPGETUSERBP" +
                                "\u001D" + "P_ENTERINGUSERCODE" + "\u001F" + " " +
                                "\u001E" + "P_ORDERINGUSERCODE" + "\u001F" + MdiTrading.UserDetails.m_UserCode +
                                "\u001E" + "P_VENUE" + "\u001F" + " " +
                                "\u001E" + "P_TYPE" + "\u001F" + "A" + "\u001E";
            requestDto.setGeneralReportStr(reportStr);
            responseDto = (OMSMessagingAPI.Messages.Report.Response.ReportResponse)MdiTrading.ltOMSService.oMSGeneralReportRequestDTO(requestDto);
            if (responseDto.getErrorCode() == 0)
            {
                // The map is cleared only after a good reply, so a failed call never leaves it
                // empty.
                dictproductfield.Clear();  
                DataTable dt = new DataTable();
                dt = responseDto.getDataset().Tables["Resultset1"];
                foreach (DataRow dr in dt.Rows)
                {
                    dictproductfield.Add(dr["ProductName"].ToString().ToUpper(), dr["WithdrawField"].ToString());
                }
            }
            else
            {
                MessageBox.Show("Error from OMS :" + MdiTrading.ErrCodes.m_Errorcode[responseDto.getErrorCode()], "Info", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
            }

        }

        /// <summary>
        /// Clears the grid and fetches withdrawal requests for the user and product filters.
        /// Unchecking chk_all first fires chk_all_CheckedChanged, which unchecks the old rows
        /// before the grid is cut back to its header row.
        /// </summary>
        private void sendquery()
        {
            chk_all.Checked = false;
            validate.Clear(); 
            fgcCreditWithdrawal.Rows = 1;
            String strUserCode=null;
            // An empty user code box is sent as the literal filter "Nill" rather than as an empty
            // value.
            if (txtApprovedUserCode.Text == "")
            {
                strUserCode = "Nill";
            }
            else
            {
                strUserCode = txtApprovedUserCode.Text; 
            }


            OMSMessagingAPI.Messages.Report.Response.ReportResponse responseDto;

            OMSGeneralReportRequestDTO requestDto = OMSDTOFactory.getInstance().oMSGeneralReportRequestDTO();
            requestDto.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
            requestDto.setMethodName(53);
            requestDto.getDTOHeader().setMessageType(83);
            requestDto.setInitRequest(true);
            requestDto.setRptResponseMsgType(1);
            // Type "WR" asks for the list of requests; the request id and withdraw data are sent
            // as a single space because only btn_update_Click's "UD" call fills them.
            String reportStr = "defaultDB" + "\u001E" + "FLIP_SURVEILLANCE.SPGETCREDITUTILITYDETAILS" +
                                "\u001D" + "P_TYPE" + "\u001F" + "WR" +
                                "\u001E" + "P_REQID" + "\u001F" + " " +
                                "\u001E" + "P_USERCODE" + "\u001F" + MdiTrading.UserDetails.m_UserCode +
                                "\u001E" + "P_ROLE" + "\u001F" + MdiTrading.UserDetails.GetRoleID() +
                                "\u001E" + "P_WITHDRAWDATA" + "\u001F" + " " +
                                "\u001E" + "P_FILTERUSERCODE" + "\u001F" + strUserCode +  
                                "\u001E" + "P_FILTERPRODUCT" + "\u001F" + cmbproduct.Text + "\u001E";
            requestDto.setGeneralReportStr(reportStr);
            responseDto = (OMSMessagingAPI.Messages.Report.Response.ReportResponse)MdiTrading.ltOMSService.oMSGeneralReportRequestDTO(requestDto);
            // A non-zero error code shows nothing, so the grid simply stays empty.
            if (responseDto.getErrorCode() == 0)
            {
               
                DataTable dtCR = new DataTable();
                dtCR = responseDto.getDataset().Tables["Resultset1"];
                if (dtCR.Rows.Count > 0)
                {
                    filldata(dtCR);
                }
                else
                {
                    MessageBox.Show("No Data Found", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                }
            }
        }

        /// <summary>
        /// Appends one grid row for each result row. Counting starts at 1 because row 0 is the
        /// header; this matches the new rows only because sendquery first sets Rows to 1. For
        /// example, three result rows become grid rows 1 to 3 and leave Rows at 4.
        /// </summary>
        private void filldata(DataTable dtCR)
        {
            int i = 1;
            foreach (DataRow dr in dtCR.Rows)
            {
                fgcCreditWithdrawal.AddItem("");
                fgcCreditWithdrawal.SetData(i, "checked", false);  
                fgcCreditWithdrawal.SetData(i, "clientcode", dr["CLIENTCODE"]);  
                fgcCreditWithdrawal.SetData(i, "product", dr["PRODUCT"]);  
                fgcCreditWithdrawal.SetData(i, "reqid", dr["REQUID"]);  
                fgcCreditWithdrawal.SetData(i, "RequestedAmount", dr["REQUESTEDAMOUNT"]);  
                fgcCreditWithdrawal.SetData(i, "ApprovedAmount", dr["APPROVEDAMOUNT"]);  
                fgcCreditWithdrawal.SetData(i, "balanceamount",dr["AMOUNTCANBEWITHDRAWN"]); 
                fgcCreditWithdrawal.SetData(i, "UsedAmount", dr["ALREADYUSEDAMOUNT"]); 
                fgcCreditWithdrawal.SetData(i, "Alreadywithdrawn",dr["ALREADYWITHDRAWNAMOUNT"]);  
                // The amount column starts blank, so btn_update_Click rejects a checked row until
                // the user types an amount.
                fgcCreditWithdrawal.SetData(i, "amounttobewithdrawn", "");  
                i++;
            }
          
        }
        /// <summary>
        /// Sets or clears the check mark on every data row from row 1 to Rows - 1, leaving the
        /// header row alone.
        /// </summary>
        private void chk_all_CheckedChanged(object sender, EventArgs e)
        {
            if (chk_all.Checked)
            {
                for (int i = 1; i < fgcCreditWithdrawal.Rows; i++)
                    fgcCreditWithdrawal.SetData(i, "checked", true);  
            }
            else
            {
                for (int i = 1; i < fgcCreditWithdrawal.Rows; i++)
                    fgcCreditWithdrawal.SetData(i, "checked", false);  
            }
        }
        private void btnSendQuery_Click(object sender, EventArgs e)
        {
            sendquery();

        }
        /// <summary>
        /// Walks the data rows and handles each checked one on its own: a rejected row gets a
        /// remark and a message box, and the loop moves on to the next row. The final message
        /// appears only when at least one row was checked and none was flagged, so with nothing
        /// checked no message is shown.
        /// </summary>
        private void btn_update_Click(object sender, EventArgs e)
        {
            bool bSelected =false;
            bool bfound = false;
            double dAmount;
            for (int j = 1; j < fgcCreditWithdrawal.Rows; j++)
            {
                // The check cell holds a bool, whose ToString gives "True" or "False", hence the
                // string compare.
                if (fgcCreditWithdrawal.GetData(j, "checked") != null && fgcCreditWithdrawal.GetData(j, "checked").ToString().Equals("True"))
                {
                    bSelected = true;  
                    if (fgcCreditWithdrawal.GetData(j, "amounttobewithdrawn")==null || fgcCreditWithdrawal.GetData(j, "amounttobewithdrawn").Equals(""))
                    {
                        bfound = true;
                        fgcCreditWithdrawal.SetData(j, "remarks", "No amount found"); 
                        MessageBox.Show("Please Enter an amount,for the ID :"+fgcCreditWithdrawal.GetData(j, "reqid").ToString(), "Info", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    }
                    else if (!double.TryParse(fgcCreditWithdrawal.GetData(j, "amounttobewithdrawn").ToString(), out dAmount) || dAmount <= 0)
                    {
                        bfound = true;
                        fgcCreditWithdrawal.SetData(j, "remarks", "Amount should be a positive amount"); 
                        MessageBox.Show("Amount should be a positive amount,for the ID :" + fgcCreditWithdrawal.GetData(j, "reqid").ToString(), "Info", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    }
                    else if (double.Parse(fgcCreditWithdrawal.GetData(j, "amounttobewithdrawn").ToString()) > double.Parse(fgcCreditWithdrawal.GetData(j, "balanceamount").ToString()))
                    {
                        bfound = true;
                        fgcCreditWithdrawal.SetData(j, "remarks", "Amount should less than Balance Amount");
                        MessageBox.Show("Amount should less than Balance Amount,for the ID :" + fgcCreditWithdrawal.GetData(j, "reqid").ToString(), "Info", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    }
                    else
                    {
                        OMSMessagingAPI.Messages.Report.Response.ReportResponse responseDto;

                        OMSGeneralReportRequestDTO requestDto = OMSDTOFactory.getInstance().oMSGeneralReportRequestDTO();
                        requestDto.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
                        requestDto.setMethodName(53);
                        requestDto.getDTOHeader().setMessageType(83);
                        requestDto.setInitRequest(true);
                        requestDto.setRptResponseMsgType(1);

                        // Type "UD" carries the row's request id and the entered amount; the two
                        // filter parameters are sent as a single space.
                        String reportStr = "defaultDB" + "\u001E" + "FLIP_SURVEILLANCE.SPGETCREDITUTILITYDETAILS" +
                                     "\u001D" + "P_TYPE" + "\u001F" + "UD" +
                                     "\u001E" + "P_REQID" + "\u001F" + fgcCreditWithdrawal.GetData(j, "reqid").ToString() +
                                     "\u001E" + "P_USERCODE" + "\u001F" + MdiTrading.UserDetails.m_UserCode +
                                     "\u001E" + "P_ROLE" + "\u001F" + MdiTrading.UserDetails.GetRoleID() +
                                     "\u001E" + "P_WITHDRAWDATA" + "\u001F" + fgcCreditWithdrawal.GetData(j, "amounttobewithdrawn").ToString() + 
                                     "\u001E" + "P_FILTERUSERCODE" + "\u001F" + " " +
                                     "\u001E" + "P_FILTERPRODUCT" + "\u001F" + " " + "\u001E";
                        requestDto.setGeneralReportStr(reportStr);
                        responseDto = (OMSMessagingAPI.Messages.Report.Response.ReportResponse)MdiTrading.ltOMSService.oMSGeneralReportRequestDTO(requestDto);
                        if (responseDto.getErrorCode() == 0)
                        {

                            DataTable dtBalanceWithdraw = new DataTable();
                            dtBalanceWithdraw = responseDto.getDataset().Tables["Resultset1"];
                            if (dtBalanceWithdraw.Rows.Count > 0)
                            {
                                // The first cell of the first result row is "1" on success; any
                                // other value is copied into the row's remarks as the reason.
                                if (dtBalanceWithdraw.Rows[0][0].ToString() == "1")
                                {

                                    try
                                    {
                                        // Elements 1, 2 and 0 of MdiTrading.rvconnection are
                                        // passed in that order to the NetTransport constructor.
                                        NetTransport transport = new NetTransport(MdiTrading.rvconnection[1], MdiTrading.rvconnection[2], MdiTrading.rvconnection[0]);  
                                        TIBCO.Rendezvous.Message oOrder = new TIBCO.Rendezvous.Message();  
                                        oOrder.AddField("MessageType", "BPUPD");  
                                        oOrder.AddField("TableName", "UserAccount");   
                                        oOrder.AddField("CompanyID", 1);  
                                        oOrder.AddField("UserCode", fgcCreditWithdrawal.GetData(j, "clientcode").ToString());  
                                        // The field name comes from dictproductfield using the
                                        // row's product in upper case. A product missing from the
                                        // map throws here, and the catch below records that as the
                                        // row's error.
                                        oOrder.AddField(dictproductfield[fgcCreditWithdrawal.GetData(j, "product").ToString().ToUpper()].ToString(), (fgcCreditWithdrawal.GetData(j, "amounttobewithdrawn").ToString()));      

                                        oOrder.SendSubject = "OMS.CONFIG"; 
                                        // Waits up to 20 seconds; the reply is not read. The grid
                                        // figures below change only after this call returns.
                                        transport.SendRequest(oOrder, 20.0);   
                                        // Moves the withdrawn amount out of the balance and into
                                        // both the withdrawn and used totals. For example, balance
                                        // 1000, withdrawn 200 and used 300 with an entry of 250
                                        // become 750, 450 and 550.
                                        double dbalanceamount =double.Parse(fgcCreditWithdrawal.GetData(j, "balanceamount").ToString());  
                                        double dwithdrawamt=double.Parse(fgcCreditWithdrawal.GetData(j, "amounttobewithdrawn").ToString());  
                                        dbalanceamount = dbalanceamount - dwithdrawamt;
                                        fgcCreditWithdrawal.SetData(j, "balanceamount", dbalanceamount.ToString());  

                                        double dwithdrawedamt = double.Parse(fgcCreditWithdrawal.GetData(j, "Alreadywithdrawn").ToString());  
                                        dwithdrawedamt = dwithdrawedamt + dwithdrawamt;
                                        fgcCreditWithdrawal.SetData(j, "Alreadywithdrawn", dwithdrawedamt.ToString());

                                        double dusedamt = double.Parse(fgcCreditWithdrawal.GetData(j, "UsedAmount").ToString());  
                                        dusedamt = dusedamt + dwithdrawamt;
                                        fgcCreditWithdrawal.SetData(j, "UsedAmount", dusedamt.ToString());   
                                        fgcCreditWithdrawal.SetData(j, "remarks", "Success");  
                                    }
                                    catch (Exception ex) { MdiTrading.pLogger.WriteLine(LogType.Error, "Error in Buying power RV message: " + ex.Message + " Stacktrace : " + ex.StackTrace); fgcCreditWithdrawal.SetData(j, "remarks", "Error in Buying power RV message: " + ex.Message); bfound = true; }

                                }
                                else
                                {
                                    fgcCreditWithdrawal.SetData(j, "remarks", dtBalanceWithdraw.Rows[0][0].ToString()); 
                                    bfound = true;
                                }
                            }
                        }
                        else
                        {
                            // The OMS error code is turned into text through MdiTrading.ErrCodes
                            // and written to the row's remarks.
                            fgcCreditWithdrawal.SetData(j, "remarks", "Error From OMS : " + MdiTrading.ErrCodes.m_Errorcode[responseDto.getErrorCode()]); 
                            bfound = true;  
                        }
                    }
                }
            }
            if (bSelected && !bfound )
            {
                MessageBox.Show("Completed Successfully,please check the remarks.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
            }
        }


        /// <summary>
        /// Blocks edits to column 9 on rows whose column 0 reads "False", so an amount can only be
        /// typed on a checked row. When column 0 is null, e.Cancel is left as it was.
        /// </summary>
        private void fgcCreditWithdrawal_BeforeEdit(object sender, RowColEventArgs e)
        {
            if (e.Col == 9 && fgcCreditWithdrawal.GetData(e.Row,0)!=null)
            {

                if (fgcCreditWithdrawal.GetData(e.Row, 0).ToString() == "False")
                {
                    e.Cancel = true;
                }
                else
                {
                    e.Cancel = false;
                }

            }
        }

        /// <summary>
        /// Validates column 9 after an edit on a checked row. An empty, non-numeric or negative
        /// value shows a message, reselects the cell and records the row in validate; a valid value
        /// removes the row's entry. Unchecking a row through column 0 also removes its entry, so an
        /// unchecked row is never held by fgcCreditWithdrawal_Click.
        /// </summary>
        private void fgcCreditWithdrawal_AfterEdit(object sender, RowColEventArgs e)
        {
            if (e.Col == 9 && fgcCreditWithdrawal.GetData(e.Row, 0) != null && fgcCreditWithdrawal.GetData(e.Row, 0).ToString()=="True")
            {
                if (fgcCreditWithdrawal.GetData(e.Row, e.Col).ToString() != "")
                {
                    // Zero is not flagged here but is rejected later by btn_update_Click. Text
                    // that is not a number is flagged like a negative amount.
                    double dEntered;
                    if (!double.TryParse(fgcCreditWithdrawal.GetData(e.Row, e.Col).ToString(), out dEntered) || dEntered < 0)
                    {
                        MessageBox.Show("Please enter an amount for the ID: " + fgcCreditWithdrawal.GetData(e.Row, 1).ToString(), "Info", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                        this.fgcCreditWithdrawal.Select(e.Row, e.Col, true);
                        // Keyed by the column-1 text, so a second failure on the same row does not
                        // add a duplicate entry.
                        if (!validate.ContainsKey(fgcCreditWithdrawal.GetData(e.Row, 1).ToString()))
                        {
                            validate.Add(fgcCreditWithdrawal.GetData(e.Row, 1).ToString(), e.Row.ToString());
                        }
                    }
                    else if (validate.ContainsKey(fgcCreditWithdrawal.GetData(e.Row, 1).ToString()))
                    {
                        validate.Remove(fgcCreditWithdrawal.GetData(e.Row, 1).ToString());
                    }
                }
                else
                {
                    // An empty cell is handled the same way as an invalid value: a message, the
                    // cell is reselected and the row is recorded.
                    MessageBox.Show("Please enter an amount for the ID: " + fgcCreditWithdrawal.GetData(e.Row, 1).ToString(), "Info", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    this.fgcCreditWithdrawal.Select(e.Row, e.Col, true);
                    if (!validate.ContainsKey(fgcCreditWithdrawal.GetData(e.Row, 1).ToString()))
                    {
                        validate.Add(fgcCreditWithdrawal.GetData(e.Row, 1).ToString(), e.Row.ToString());
                    }
                }
            }
            if (e.Col == 0 && fgcCreditWithdrawal.GetData(e.Row, 0) != null && fgcCreditWithdrawal.GetData(e.Row, 0).ToString() == "False")
            {
                if (validate.ContainsKey(fgcCreditWithdrawal.GetData(e.Row, 1).ToString()))
                {
                    validate.Remove(fgcCreditWithdrawal.GetData(e.Row, 1).ToString()); 
                }
            }
        }

        /// <summary>
        /// Has no body, so mouse presses add nothing to the grid's own handling.
        /// </summary>
        private void fgcCreditWithdrawal_MouseDown(object sender, MouseEventArgs e)
        {
           
        }

        /// <summary>
        /// While validate holds an entry, a click on any other row shows the message again and
        /// moves the selection back to column 9 of the recorded row. Only the first key the loop
        /// returns is checked, and a click on the recorded row itself does nothing.
        /// </summary>
        private void fgcCreditWithdrawal_Click(object sender, EventArgs e)
        {
            if (validate.Count > 0)
            {
                String strReqid="";
                String strRow="";
                foreach(String key in validate.Keys)
                {
                    strReqid = key;
                    strRow = validate[strReqid];
                    break;
                }

                // The stored row number is parsed back from its string form before it is compared
                // with the grid's current row.
                if ((strReqid != "") && (strRow != "") && fgcCreditWithdrawal.Row != short.Parse(strRow))
                {
                    MessageBox.Show("Please enter an amount for the ID: " + strReqid, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    this.fgcCreditWithdrawal.Select(short.Parse(strRow), 9, true);
                }
            }
        }
    }
}
