/*
 * Handles the order-status window's user actions: key shortcuts, the order filter, forced
 * rejection of pending orders, and the modify, cancel, square-off and order-log commands on the
 * pending and executed order grids. Grid rows are tied to order-book entries in m_OrdBookInfo by
 * the key transaction number plus leg number, so each command first turns a grid row into an
 * OrderInfo through GetRowOrder or the GetTransId/GetLegNo helpers. Filter settings move between
 * m_OrderFilterClass and the toolbar and instrument controls through GetFilterDetails and
 * SetFilterDetails, and ISActiveScrip tests an order against them. The instrument control obj is
 * created on first use by either filter method and placed in panel3. Closing the form either
 * releases or only hides the shared MdiTrading.frmOrderStatus instance, depending on the workspace
 * style.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using Microsoft.Win32;
using System.Net.Sockets;
using System.Net.NetworkInformation;

using System.IO;
using System.Xml.XPath;
using System.Text;
using C1.Win.C1FlexGrid;
using NDde.Server;
using System.Net.Mail;


using FEAPI;
using Charts;
using OMSMessagingAPI;
using OMSMessagingAPI.Messages;

namespace Trading
{
    public partial class OrderStatus : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs before the focused control sees the key, so these shortcuts work while a grid or
        /// toolbar control has focus. Returning true swallows the key; every other key goes on to
        /// the base class.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            // Escape closes the window only from the toolbar text box or its two check boxes; from
            // anywhere else it falls through to the checks below.
            if (tsTxt.Focused || tsChkQry.Focused || tsChkFilter.Focused)
            {
                if (keyData == System.Windows.Forms.Keys.Escape)
                {
                    btnClose_Click(null, null);
                    return true;
                }
            }
            // The portfolio shortcut opens the client position of the focused grid's current row,
            // testing the pending grid first. Rows > 1 means at least one data row below the
            // header row. With neither grid focused and holding data, the general position view
            // opens instead.
            if (keyData == frmMdi.mnuPortfolio.ShortcutKeys)
            {
                if (fgcOrderStatus.Rows > 1 && fgcOrderStatus.Focused)
                {
                    int rowIdx = fgcOrderStatus.Row;
                    frmMdi.GetClientPosition(fgcOrderStatus.GetData(rowIdx, "clientId").ToString(), fgcOrderStatus.GetData(rowIdx, "exchange").ToString(), false);
                    // execactive records which grid the position request came from: false for the
                    // order grid, true for the executed grid.
                    execactive = false;
                }
                else if (fgcExecOrderStatus.Rows > 1 && fgcExecOrderStatus.Focused)
                {
                    int rowIdx = fgcExecOrderStatus.Row;
                    frmMdi.GetClientPosition(fgcExecOrderStatus.GetData(rowIdx, "clientId").ToString(), fgcExecOrderStatus.GetData(rowIdx, "exchange").ToString(), false);
                    execactive = true;
                }
                else
                {
                    frmMdi.mnuPosition_Click(null, null);
                }
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private bool ISActiveScrip(string strClientcode, string strExchange, string strSymbol, string Segement, string InstrumentType, string ExpiryDate, string OptionType, string StrikePrice)
        {

            try
            {
                if (MdiTrading.m_ConnSettingsReader.OrderFilter)
                {
                    return true;
                }
                else if (m_OrderFilterClass.SetGetUserCode.Equals("") || m_OrderFilterClass.SetGetUserCode.Equals("ALL"))
                {
                    // With no user code, a blank or "ALL" exchange together with a blank, "ALL" or
                    // equal symbol passes at once; otherwise the narrower venue checks below run.
                    if (m_OrderFilterClass.SetGetExchange.Equals("ALL") || m_OrderFilterClass.SetGetExchange.Equals(""))
                    {
                        if (m_OrderFilterClass.SetGetSymbol.Equals("ALL") || m_OrderFilterClass.SetGetSymbol.Equals("") || m_OrderFilterClass.SetGetSymbol.Equals(strSymbol))
                        {

                            return true;
                        }
                    }

                    // An equal exchange with symbol "ALL" passes any instrument on that venue.
                    if (m_OrderFilterClass.SetGetExchange.Equals(strExchange) && m_OrderFilterClass.SetGetSymbol.Equals("ALL"))
                    {
                        return true;
                    }
                    else if (Segement.Equals("CM") && m_OrderFilterClass.SetGetExchange.Equals(strExchange) && m_OrderFilterClass.SetGetSymbol.Equals(strSymbol))
                    {
                        return true;
                    }
                    else if (Segement.Equals("FO") && m_OrderFilterClass.SetGetExchange.Equals(strExchange) && m_OrderFilterClass.SetGetInstType.Equals(InstrumentType) && m_OrderFilterClass.SetGetSymbol.Equals(strSymbol) && InstrumentType.StartsWith("FUT"))
                    {
                        // Expiry passes when the filter holds "", "All" in this exact casing, or
                        // the same text as the order's ExpiryDate.
                        if (m_OrderFilterClass.SetGetExpdate.Equals("") || m_OrderFilterClass.SetGetExpdate.Equals("All") || m_OrderFilterClass.SetGetExpdate.Equals(ExpiryDate))
                        {
                            return true;
                        }
                    }
                    else if (Segement.Equals("FO") && m_OrderFilterClass.SetGetExchange.Equals(strExchange) && m_OrderFilterClass.SetGetInstType.Equals(InstrumentType) && m_OrderFilterClass.SetGetSymbol.Equals(strSymbol))
                    {
                        if (m_OrderFilterClass.SetGetExpdate.Equals("") || m_OrderFilterClass.SetGetExpdate.Equals("All") || m_OrderFilterClass.SetGetExpdate.Equals(ExpiryDate))
                        {
                            if (m_OrderFilterClass.SetGetOptType.Equals("") || m_OrderFilterClass.SetGetOptType.Equals("All") || m_OrderFilterClass.SetGetOptType.Equals(OptionType))
                            {
                                // Strikes are compared as numbers, so "100" and "100.00" both
                                // become 100.0 and match. A strike that is not numeric throws, and
                                // the catch returns false.
                                if (m_OrderFilterClass.SetGetStrikePrice.Equals("") || m_OrderFilterClass.SetGetStrikePrice.Equals("All") || Convert.ToDouble(m_OrderFilterClass.SetGetStrikePrice) == Convert.ToDouble(StrikePrice))
                                {
                                    return true;
                                }
                            }
                        }
                    }

                    return false;

                }

                else if (m_OrderFilterClass.SetGetUserCode.Equals(strClientcode))
                {
                    if (m_OrderFilterClass.SetGetExchange.Equals("ALL"))
                    {
                        if (m_OrderFilterClass.SetGetSymbol.Equals("ALL") || m_OrderFilterClass.SetGetSymbol.Equals(strSymbol))
                        {
                            return true;
                        }
                    }
                    if (m_OrderFilterClass.SetGetExchange.Equals(strExchange) && m_OrderFilterClass.SetGetSymbol.Equals("ALL"))
                    {
                        return true;
                    }
                    // A venue and symbol match decides alone only when the filter names no expiry,
                    // option type or strike; otherwise the segment checks below decide.
                    else if (m_OrderFilterClass.SetGetExchange.Equals(strExchange) && m_OrderFilterClass.SetGetSymbol.Equals(strSymbol) && m_OrderFilterClass.SetGetExpdate.Equals("") && m_OrderFilterClass.SetGetOptType.Equals("") && m_OrderFilterClass.SetGetStrikePrice.Equals(""))
                    {
                        return true;
                    }
                    else if (Segement.Equals("CM") && m_OrderFilterClass.SetGetExchange.Equals(strExchange) && m_OrderFilterClass.SetGetSymbol.Equals(strSymbol))
                    {
                        return true;
                    }
                    else if (Segement.Equals("FO") && m_OrderFilterClass.SetGetExchange.Equals(strExchange) && m_OrderFilterClass.SetGetInstType.Equals(InstrumentType) && m_OrderFilterClass.SetGetSymbol.Equals(strSymbol) && InstrumentType.StartsWith("FUT"))
                    {
                        if (m_OrderFilterClass.SetGetExpdate.Equals("") || m_OrderFilterClass.SetGetExpdate.Equals("All") || m_OrderFilterClass.SetGetExpdate.Equals(ExpiryDate))
                        {
                            return true;
                        }

                    }
                    else if (Segement.Equals("FO") && m_OrderFilterClass.SetGetExchange.Equals(strExchange) && m_OrderFilterClass.SetGetInstType.Equals(InstrumentType) && m_OrderFilterClass.SetGetSymbol.Equals(strSymbol))
                    {
                        if (m_OrderFilterClass.SetGetExpdate.Equals("") || m_OrderFilterClass.SetGetExpdate.Equals("All") || m_OrderFilterClass.SetGetExpdate.Equals(ExpiryDate))
                        {
                            if (m_OrderFilterClass.SetGetOptType.Equals("") || m_OrderFilterClass.SetGetOptType.Equals("All") || m_OrderFilterClass.SetGetOptType.Equals(OptionType))
                            {
                                if (m_OrderFilterClass.SetGetStrikePrice.Equals("") || m_OrderFilterClass.SetGetStrikePrice.Equals("All") || Convert.ToDouble(m_OrderFilterClass.SetGetStrikePrice) == Convert.ToDouble(StrikePrice))
                                {
                                    return true;
                                }
                            }
                        }
                    }

                    return false;

                }
                else
                {
                    // Any other user code rejects the order.
                    return false;
                }
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Copies a saved filter into the toolbar combos and the instrument control. The symbol
        /// goes into the combo that belongs to the exchange (BSE, NSE, NSEMF, MSM, MCXSXCM, or the
        /// general one). MSM and MCXSXCM are set through Text; the others are set through
        /// SelectedItem.
        /// </summary>
        private void GetFilterDetails(OrderFilterClass FilterDetails)
        {
            // obj is created once and then reused; SetFilterDetails creates it in the same way if
            // it runs first.
            if (obj == null) 
            {
                obj = new UserCtrlAddInstrument();
                obj.DisableSeries = false;
                panel3.Controls.Add(obj);
            }
            tsTxt.Text = FilterDetails.SetGetUserCode;
            cmbProductType.SelectedItem = FilterDetails.SetGetProductType;
            cmbVenue.SelectedItem = FilterDetails.SetGetExchange;
            cmbSymbol.SelectedItem = FilterDetails.SetGetSymbol;
            cmbStatus.SelectedItem = FilterDetails.SetGetOrdStatus;
            cmbChanel.SelectedItem = FilterDetails.SetGetChannel;
            cmbBuySell.SelectedItem = FilterDetails.SetGetBuySell;
            chkTempOwn.Checked = FilterDetails.SetGetOwnChecked;
            obj.cmbExchange.SelectedItem = FilterDetails.SetGetExchange;
            obj.cmbInstType.SelectedItem = FilterDetails.SetGetInstType;
            if (FilterDetails.SetGetExchange == "BSE") { obj.cmbBSESymbol.SelectedItem = FilterDetails.SetGetSymbol; }
            else if (FilterDetails.SetGetExchange == "NSE") { obj.cmbNSESymbol.SelectedItem = FilterDetails.SetGetSymbol; }
            else if (FilterDetails.SetGetExchange == "NSEMF") { obj.cmbNSEMFSymbol.SelectedItem = FilterDetails.SetGetSymbol; }
            else if (FilterDetails.SetGetExchange == "MSM") { obj.cmbMSMSymbol.Text = FilterDetails.SetGetSymbol; }
            else if (FilterDetails.SetGetExchange == "MCXSXCM") { obj.cmbSymbolMCXSXCM.Text = FilterDetails.SetGetSymbol; }
            else { obj.cmbSymbol.SelectedItem = FilterDetails.SetGetSymbol; }
            obj.cmbSeries.SelectedItem = FilterDetails.SetGetSeries;
            // Expiry is pushed only when it is non-null and not blank after trimming, so a blank
            // filter leaves the date combo as it stands.
            if (FilterDetails.SetGetExpdate != null)
            {

                string strexpdate1 = FilterDetails.SetGetExpdate.ToUpper().Trim();
                if (!strexpdate1.Equals(""))
                {
                    obj.cmbDate.SelectedItem = FilterDetails.SetGetExpdate;
                }
            }
            obj.cmbStrike.SelectedItem = FilterDetails.SetGetStrikePrice;
            obj.cmbOptType.SelectedItem = FilterDetails.SetGetOptType;
        }

        /// <summary>
        /// Reads the controls back into FilterDetails, the reverse of GetFilterDetails. Called from
        /// another thread, it queues itself on the UI thread with BeginInvoke and returns at once,
        /// so the fields are filled later, after the caller has moved on. It expects
        /// cmbProductType, cmbStatus, cmbChanel and cmbBuySell each to have a selected item, since
        /// ToString() is called on each SelectedItem.
        /// </summary>
        private void SetFilterDetails(ref OrderFilterClass FilterDetails)
        {
            if (this.InvokeRequired)
            {
                DoFilterDetailsDelegate FilterDetailsDel = new DoFilterDetailsDelegate(SetFilterDetails);
                this.BeginInvoke(FilterDetailsDel, new object[] { FilterDetails });
            }
            else
            {
                if (obj == null) 
                {
                    obj = new UserCtrlAddInstrument();
                    obj.DisableSeries = false;
                    panel3.Controls.Add(obj);
                }
                FilterDetails.SetGetUserCode = tsTxt.Text;
                FilterDetails.SetGetProductType = cmbProductType.SelectedItem.ToString();
                FilterDetails.SetGetOrdStatus = cmbStatus.SelectedItem.ToString();
                FilterDetails.SetGetChannel = cmbChanel.SelectedItem.ToString();
                FilterDetails.SetGetBuySell = cmbBuySell.SelectedItem.ToString();
                FilterDetails.SetGetOwnChecked = chkTempOwn.Checked;
                // The exchange is taken from the instrument control's combo, not from cmbVenue.
                FilterDetails.SetGetExchange = obj.cmbExchange.Text;
                // The symbol is read from the combo that matches the chosen exchange, mirroring
                // the choice made in GetFilterDetails.
                if (obj.cmbExchange.Text == "BSE") { FilterDetails.SetGetSymbol = obj.cmbBSESymbol.Text; }
                else if (obj.cmbExchange.Text == "NSE") { FilterDetails.SetGetSymbol = obj.cmbNSESymbol.Text; }
                else if (obj.cmbExchange.Text == "NSEMF") { FilterDetails.SetGetSymbol = obj.cmbNSEMFSymbol.Text; }
                else if (obj.cmbExchange.Text == "MSM") { FilterDetails.SetGetSymbol = obj.cmbMSMSymbol.Text; }
                else if (obj.cmbExchange.Text == "MCXSXCM") { FilterDetails.SetGetSymbol = obj.cmbSymbolMCXSXCM.Text; }
                else { FilterDetails.SetGetSymbol = obj.cmbSymbol.Text; }
                FilterDetails.SetGetSeries = obj.cmbSeries.Text;
                if (obj.cmbDate.Text != null)
                {

                    string strDate = obj.cmbDate.Text.ToUpper().Trim();
                    // A blank or "ALL" expiry is stored as "", which ISActiveScrip treats as
                    // matching any expiry.
                    if (!strDate.Equals("") && !strDate.Equals("ALL"))
                    {

                        FilterDetails.SetGetExpdate = obj.cmbDate.Text.Trim().ToString();
                    }
                    else
                    {
                        FilterDetails.SetGetExpdate = "";
                    }
                }

                FilterDetails.SetGetStrikePrice = obj.cmbStrike.Text;
                FilterDetails.SetGetStrikePrice = obj.cmbStrike.Text;
                FilterDetails.SetGetOptType = obj.cmbOptType.Text;
                FilterDetails.SetGetInstType = obj.cmbInstType.Text;
            }
        }


        /// <summary>
        /// Stores a newly chosen product type in the filter. Comparing against m_ProductOld skips
        /// the work when the same item is chosen again, and a null selection changes nothing.
        /// </summary>
        private void cmbProductType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (cmbProductType.SelectedItem != null)
            {
                if (m_ProductOld == cmbProductType.SelectedItem.ToString())
                {
                    return;
                }
                m_ProductOld = m_OrderFilterClass.SetGetProductType = cmbProductType.SelectedItem.ToString();
            }

        }

        private void rejectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only a Yes answer goes on to send the rejections.
            if (MessageBox.Show("Are you sure to reject the selected pending Orders?", MdiTrading.AppName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                OrderRejectionMessage();
            }
        }

        /// <summary>
        /// Sends a rejection for each grid row that is ticked in chkSelect and has status PEND. It
        /// starts at row 1 to skip the header row. blStatus notes that some row matched, and
        /// blFailed that some send failed. With no matching rows, no message box appears.
        /// </summary>
        public void OrderRejectionMessage()
        {
            bool blStatus = false;
            bool blFailed = false;
            for (int i = 1; i <= fgcOrderStatus.Rows - 1; i++)
            {
                if (Convert.ToBoolean(fgcOrderStatus.GetData(i, "chkSelect")) == true && fgcOrderStatus.GetData(i, "Status").ToString() == "PEND")
                {
                    blStatus = true;
                    if (!MessageCreation(i)) { blFailed = true; }
                }
            }
            // The success box shows when at least one row matched and every matched row's
            // rejection was sent; a row whose sending failed (logged) shows an error instead.
            if (blFailed)
            {
                MessageBox.Show("Rejection could not be sent for some of the selected orders", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (blStatus == true)
            {
                MessageBox.Show("Updated Successfully...", "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Builds a NewOrderReject XML message for grid row i from its ordID, transNo, legNo and
        /// exchange. It puts the message on the queue named after the row's exchange and logs it
        /// with the Windows user name and a MAC address. Returns true once the message is sent and
        /// logged; any exception is logged and gives false, which OrderRejectionMessage reports to
        /// the user.
        /// </summary>
        public bool MessageCreation(int i)
        {
            try
            {
                string strOrdID = null;
                string strLmUniqueID = null;
                System.Text.StringBuilder sbTemp = new System.Text.StringBuilder();


                // The unique id joins the NEWCONFIRM prefix, the transaction number, the current
                // time text and its milliseconds.
                strLmUniqueID = LmUniquePrefix.NEWCONFIRM + fgcOrderStatus.GetData(i, "transNo").ToString() + string.Format(DateTime.Now.ToString(), "dd/mm/yyyy HH:MM:ss") + DateTime.Now.Millisecond;

                strOrdID = fgcOrderStatus.GetData(i, "ordID").ToString();

                sbTemp.Append("<NewOrderRejectMSG>");
                sbTemp.Append("<NewOrderReject>");
                sbTemp.Append("<ExecVenueID>" + strOrdID + "</ExecVenueID>");
                sbTemp.Append("<ErrorCD>262</ErrorCD>");
                sbTemp.Append("<ErrorData>Forceful Rejection From Surveillance</ErrorData>");
                sbTemp.Append("<FromCD>LM</FromCD>");
                sbTemp.Append("<LmUniqueID>" + strLmUniqueID + "</LmUniqueID>");
                sbTemp.Append("<TransID>" + fgcOrderStatus.GetData(i, "transNo") + "</TransID>");
                sbTemp.Append("<LegNo>" + fgcOrderStatus.GetData(i, "legNo") + "</LegNo>");
                sbTemp.Append("<ReplyCD>REJ</ReplyCD>");
                sbTemp.Append("<VenueSystem>" + fgcOrderStatus.GetData(i, "exchange") + "</VenueSystem>");
                sbTemp.Append("</NewOrderReject>");
                sbTemp.Append("<MessageHeader>");
                sbTemp.Append("<MsgType>NewOrderReject</MsgType>");
                sbTemp.Append("<MsgID>1186984799999</MsgID>");
                sbTemp.Append("</MessageHeader>");
                sbTemp.Append("</NewOrderRejectMSG>");

                string s = "";
                // The queue name comes from the row, so an order on venue X is sent to
                // "X.EC1.OMS".
                MessageTransporter.GetInstance.ActiveMqRequestByQueue(fgcOrderStatus.GetData(i, "exchange") + ".EC1.OMS", sbTemp.ToString(), 20);

                string mm1 = "";
                // Takes the first network adapter that is up and writes its physical address as
                // colon-separated byte pairs. For example, "001122AABBCC" becomes
                // "00:11:22:AA:BB:CC": a colon follows each odd index except the last. With no
                // adapter up, the address stays "".
                foreach (NetworkInterface adapter in System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces())
                {
                    if (adapter.OperationalStatus == OperationalStatus.Up)
                    {
                        string traceRout = adapter.GetPhysicalAddress().ToString();
                        char[] strr = traceRout.ToCharArray();
                        for (int j = 0; j < strr.Length; j++)
                        {
                            mm1 = mm1 + (strr[j]);
                            if (j % 2 != 0 && j < strr.Length - 1)
                            {
                                mm1 = mm1 + ":";
                            }
                        }
                        s = mm1;
                        break;
                    }
                }

                {
                    string mUserName = System.Environment.UserName;
                    mUserName = "UserName =" + mUserName + "  MAC Address=" + s;
                    MdiTrading.pLogger.WriteLine(Logging.LogType.Info, sbTemp.ToString() + " RequestedToOMS  -" + mUserName + " " + MdiTrading.m_ServerTime.ToLongDateString());
                }
                return true;
            }
            catch (System.Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in pending order rejection:-" + ex.Message);
                return false;
            }
        }

        private void cmbStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While the status filter is PEND, the select column is shown and moved to the front,
            // and the select-all box is shown. Both are hidden for every other status.
            if (cmbStatus.Text == "PEND")
            {
                fgcOrderStatus.ColumnCollection["chkSelect"].Visible = true;
                chkAll.Visible = true;
                fgcOrderStatus.ColumnCollection["chkSelect"].Move(0);
            }
            else
            {
                fgcOrderStatus.ColumnCollection["chkSelect"].Visible = false;
                chkAll.Visible = false;
            }
            // The reject menu item is enabled on the same PEND condition, matching
            // OrderRejectionMessage, which only acts on PEND rows.
            if (cmbStatus.SelectedItem.ToString() == "PEND")
            {
                rejectToolStripMenuItem.Enabled = true;
            }
            else
            {
                rejectToolStripMenuItem.Enabled = false;
            }
        }
        /// <summary>
        /// Rebuilds the order-source combo from a fresh map of display name to value. "" maps to
        /// "-1", "ALL" maps to itself, and each named source maps to the integer of its
        /// FieldType.OrderSourceValue member as text. Because a new dictionary is made on each
        /// call, Add never meets keys left from an earlier fill.
        /// </summary>
        public void FillEcRejection()
        {

            m_OrderSource = new Dictionary<string, string>();
            cmbOrderSource.DataBindings.Clear();


            m_OrderSource.Add("", Convert.ToInt32(-1).ToString());
            m_OrderSource.Add("ALL", "ALL");
            m_OrderSource.Add("NORMAL", Convert.ToInt32(FieldType.OrderSourceValue.NORMAL).ToString());
            m_OrderSource.Add("OFFLINE", Convert.ToInt32(FieldType.OrderSourceValue.OFFLINE).ToString());
            m_OrderSource.Add("BATCH", Convert.ToInt32(FieldType.OrderSourceValue.BATCH).ToString());
            m_OrderSource.Add("FILE", Convert.ToInt32(FieldType.OrderSourceValue.FILE).ToString());
            m_OrderSource.Add("RMS", Convert.ToInt32(FieldType.OrderSourceValue.RMS).ToString());
            m_OrderSource.Add("BASKET", Convert.ToInt32(FieldType.OrderSourceValue.BASKET).ToString());




            // The combo shows each Key and returns its Value, so SelectedValue yields the strings
            // above.
            cmbOrderSource.DataSource = new System.Windows.Forms.BindingSource(m_OrderSource, null);
            cmbOrderSource.DisplayMember = "Key";
            cmbOrderSource.ValueMember = "Value";



        }

        /// <summary>
        /// Shows or hides the filter bar. panel1 and panel2 always change together, and the menu
        /// text and tsChkFilter follow the new state.
        /// </summary>
        private void mnuEnableFilterBar_Click(object sender, EventArgs e)
        {
            // When user want to see the filter bar
            if (panel1.Visible == false)
            {
                panel1.Visible = true;
                mnuEnableFilterBar.Text = "Disable Filter Bar";
                tsChkFilter.Checked = true;
                panel2.Visible = true;
            }
            // When user want to hide the filter bar
            else
            {
                panel1.Visible = false;
                mnuEnableFilterBar.Text = "Enable Filter Bar";
                tsChkFilter.Checked = false;
                panel2.Visible = false;
            }
        }

        private void mnuCopyToExcel_Click(object sender, EventArgs e)
        {
            CommonModule.CopyToExcel(ref fgcOrderStatus);
        }
        /// <summary>
        /// In cascade style, a form tagged "frmOrderStatus" clears the shared
        /// MdiTrading.frmOrderStatus reference, and an untagged form is removed from the workspace
        /// form list. In any other style, the shared instance is only hidden. Focus then returns to
        /// the market watch grid when one exists.
        /// </summary>
        private void OrderStatus_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (MdiTrading.m_ActiveWorkSpc.m_wrkSpcStyle.ToString() == "STYLE_CASCADE")
            {
                if (this.Tag != null)
                {
                    if (this.Tag.ToString() == "frmOrderStatus")
                    {
                        MdiTrading.frmOrderStatus = null;
                    }
                }
                else
                {
                    MdiTrading.m_ActiveWorkSpc.m_wrkSpcForms.Remove(this);
                }
            }
            else
            {
                MdiTrading.frmOrderStatus.Visible = false;
            }

            if (MdiTrading.m_ActiveWorkSpc != null && MdiTrading.m_ActiveWorkSpc.m_frmWatch != null)
            {
                MdiTrading.m_ActiveWorkSpc.m_frmWatch.fgcMarketAll.Focus();
            }
        }

        /// <summary>
        /// Ticks or clears chkSelect on every row from index 0, header row included.
        /// </summary>
        private void chkAll_CheckedChanged(object sender, EventArgs e)
        {
            if (chkAll.Checked == true)
            {
                for (int i = 0; i < fgcOrderStatus.Rows; i++)
                {
                    fgcOrderStatus.SetData(i, "chkSelect", true);
                }
            }
            else
            {
                for (int i = 0; i < fgcOrderStatus.Rows; i++)
                {
                    fgcOrderStatus.SetData(i, "chkSelect", false);
                }
            }
        }

        private void saveCurrentFormPropertyToolStripMenu_Click(object sender, EventArgs e)
        {
            SaveAndRestore3 saveAll = new SaveAndRestore3();
            saveAll.formPropertiesSave(this);
        }

        private void cmbOrderSource_SelectedIndexChanged(object sender, System.EventArgs e)
        {

        }
        /// <summary>
        /// Opens the column chooser for the executed grid, first reapplying the saved buy and sell
        /// row colours when isSaved is set. Afterwards the Type column is moved to the front and
        /// hidden, whatever the user chose for it.
        /// </summary>
        private void fieldChooserToolStripMenuItemexec_Click(object sender, EventArgs e)
        {
            AddRemoveCols objAddremove = new AddRemoveCols();
            saveandrestre = new SaveAndRestore3();
            if (isSaved)
            {
                fgcExecOrderStatus.BackColor = buyRowColor;
                fgcExecOrderStatus.BackColorAlternate = sellRowColor;
            }
            objAddremove.AddColumnDetailsToList("OrderStatusExec", this, ref fgcExecOrderStatus, ref m_WidthDictExecOrdStatus, saveandrestre);
            fgcExecOrderStatus.ColumnCollection["Type"].Move(0);
            fgcExecOrderStatus.Cols[(fgcExecOrderStatus.ColumnCollection.IndexOf("Type"))].Visible = false;

        }

        private void fgcExecOrderStatus_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ViewOrdLogexec();
            }
        }

        private void fgcExecOrderStatus_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ViewOrdLogexec();
        }

        /// <summary>
        /// Returns the trimmed transNO of an executed-grid row. It returns "" for the header row,
        /// for an empty grid, or on any error, which is logged with the row index. GetExecLegNo
        /// works the same way on legNo.
        /// </summary>
        private string GetExecTransId(int rowIdx)
        {
            string transId = "";
            try
            {
                if (fgcExecOrderStatus.Rows > 1 && rowIdx > 0)
                {
                    transId = fgcExecOrderStatus.GetData(rowIdx, "transNO").ToString().Trim();
                }
            }
            catch (Exception Ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in GetTransId() in Orderstatus:" + Ex.Message + ", Stack Trace:" + Ex.StackTrace + ",Row Index:" + rowIdx);
            }
            return transId;
        }

        private string GetExecLegNo(int rowIdx)
        {
            string legNo = "";
            try
            {
                if (fgcExecOrderStatus.Rows > 1 && rowIdx > 0)
                {
                    legNo = fgcExecOrderStatus.GetData(rowIdx, "legNo").ToString().Trim();
                }
            }
            catch (Exception Ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in GetLegNo() in Orderstatus:" + Ex.Message + ", Stack Trace:" + Ex.StackTrace + ",Row Index:" + rowIdx);
            }
            return legNo;
        }


        /// <summary>
        /// Opens the order log for the selected executed-grid row. The book key is the transaction
        /// number followed by the leg number as plain text, so transaction "1234" with leg "0"
        /// looks up "12340". Hidden rows and rows without a book entry open nothing.
        /// </summary>
        private void ViewOrdLogexec()
        {
            string orderSide = "", instrument = "";
            if (fgcExecOrderStatus.Rows > 1 && fgcExecOrderStatus.SelectedRows > 0)
            {
                int index = fgcExecOrderStatus.SelectedRow(0);
                if (fgcExecOrderStatus.get_RowHidden(index)) { return; }
                string key = GetExecTransId(index) + GetExecLegNo(index);
                if (!m_OrdBookInfo.ContainsKey(key)) { return; }
                OrderInfo orderinfo = m_OrdBookInfo[key];

                // The caption names the side, client, exchange and symbol, then the instrument.
                // For FO this is the instrument type, the expiry as day, MonthType name and
                // two-digit year, and for options the strike plus call/put and style. For other
                // segments it is the series.
                orderSide = orderinfo.SetGetBuy_sell.ToString() + " Order of Client - " + orderinfo.SetGetOrdering_client_id + "   Exchange : " + orderinfo.SetGetExchange + "   Symbol : " + orderinfo.SetGetLookup_symbol;
                if (orderinfo.SetGetSegment.ToString().Equals("FO"))
                {
                    instrument = " - " + orderinfo.SetGetInstType + " ";
                    if (orderinfo.SetGetExpDate != null && !orderinfo.SetGetExpDate.Equals(""))
                    {
                        DateTime dateEx = (DateTime)orderinfo.SetGetExpDate;
                        string day = dateEx.Day.ToString();
                        string month = ((MonthType)dateEx.Month).ToString();
                        // Characters 2 and 3 of a four-digit year are its last two digits.
                        string year = dateEx.Year.ToString().Substring(2, 2);
                        instrument = instrument + day + month + year;
                    }
                    if (orderinfo.SetGetInstType.StartsWith("OPT"))
                    {
                        instrument = instrument + " " + orderinfo.SetGetStrikePrice + " " + orderinfo.SetGetCallPut + orderinfo.SetGetStyle;
                    }
                }
                else
                {
                    instrument = " - " + orderinfo.SetGetSeries;
                }
                orderSide = orderSide + instrument + "   Product : " + orderinfo.SetGetProduct_type.ToString() + "   Status : " + orderinfo.SetGetstrOrdStatus.ToString();
                // For SMARTPLUS_ORDER, the instrument, product and status text is appended once
                // more, ending in "S+" for leg 0, or in "L" and the leg number for other legs.
                if (orderinfo.SetGetOrderSubType.ToString().Equals("SMARTPLUS_ORDER"))
                {
                    if (orderinfo.SetGetLegNo == 0)
                    {
                        orderSide = orderSide + instrument + "   Product : " + orderinfo.SetGetProduct_type.ToString() + "   Status : " + orderinfo.SetGetstrOrdStatus.ToString() + "  S+";
                    }
                    else
                    {
                        orderSide = orderSide + instrument + "   Product : " + orderinfo.SetGetProduct_type.ToString() + "   Status : " + orderinfo.SetGetstrOrdStatus.ToString() + "  L" + orderinfo.SetGetLegNo;
                    }
                }
                // Orders with status OMS_REJECT stop here after the caption is built, so no log
                // window opens for them.
                if (orderinfo.SetGetstrOrdStatus.ToString().Equals("OMS_REJECT"))
                {
                    return;
                }
                frmMdi.ViewOrderLogInfo(orderinfo.SetGetTransID, orderinfo.SetGetLegNo, orderSide, orderinfo.SetGetExchange, tsChkQry.Checked, orderinfo.SetGetProduct_type, orderinfo.SetGetLMuniqueID);

            }
        }

        private void fgcExecOrderStatus_Click(object sender, EventArgs e)
        {
            SelectRow_Processexec();
        }


        /// <summary>
        /// Opens the smart order form in modify mode for the selected executed-grid row, after
        /// checking OMS readiness and the network connection. The legs loaded depend on the product
        /// type: SMARTORDER and SMARTPLUS need legs 0, 1 and 2; SMARTONE uses leg 0; SENSEXONE uses
        /// leg 0 plus legs 1 up to its SetGetTotalLegNo. A missing leg abandons the request, and
        /// other product types do nothing.
        /// </summary>
        private void contextExecMnuModifyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (fgcExecOrderStatus.Rows > 1 && fgcExecOrderStatus.SelectedRows > 0)
            {
                if (!MdiTrading.b_OMSStatus)
                {
                    MessageBox.Show("Wait for a moment please...", MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    return;
                }
                if (!MdiTrading.ltOMSService.GetConnectionStatus())
                {
                    MessageBox.Show("Your network is disconnected.Kindly wait till it get connected", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                int index = fgcExecOrderStatus.SelectedRow(0);
                string key = GetExecTransId(index) + GetExecLegNo(index);
                if (!m_OrdBookInfo.ContainsKey(key)) { return; }
                OrderInfo orderinfo = m_OrdBookInfo[key];
                int type = (int)orderinfo.SetGetProduct_type;

                if (type == (int)ProductType.SMARTORDER || type == (int)ProductType.SMARTPLUS)
                {
                    string mainkey, leg1key, leg2key;
                    // Each leg key is the row's transaction number followed by the leg digit,
                    // whichever leg the selected row itself holds.
                    mainkey = GetExecTransId(index) + "0";
                    leg1key = GetExecTransId(index) + "1";
                    leg2key = GetExecTransId(index) + "2";
                    if (!m_OrdBookInfo.ContainsKey(mainkey) || !m_OrdBookInfo.ContainsKey(leg1key) || !m_OrdBookInfo.ContainsKey(leg2key))
                    {
                        MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SmartPlus Modify Order Error:Some Leg Orders Are missing in the Order Status ");
                        return; //Some of the leg is missed id old messages
                    }
                    OrderInfo maininfo, leg1info, leg2info;
                    maininfo = m_OrdBookInfo[mainkey]; leg1info = m_OrdBookInfo[leg1key]; leg2info = m_OrdBookInfo[leg2key];
                    frmMdi.m_newSmartmain.b_modifyorder = true;
                    frmMdi.m_newSmartmain.setOrdInfo(maininfo, leg1info, leg2info, null);
                    frmMdi.m_newSmartmain.Show();
                    frmMdi.m_newSmartmain.BringToFront();
                }
                // For smart-one orders only leg 0 is read; a missing leg 0 abandons the
                // modification.
                if (type == (int)ProductType.SMARTONE)
                {
                    string key0 = GetExecTransId(index) + "0";
                    if (!m_OrdBookInfo.ContainsKey(key0)) { return; }
                    OrderInfo leg1info;
                    leg1info = m_OrdBookInfo[key0];
                    frmMdi.m_newSmartmain.b_modifyorder = true;
                    frmMdi.m_newSmartmain.setOrdInfo(leg1info, null, null, null);
                    frmMdi.m_newSmartmain.Show();
                    frmMdi.m_newSmartmain.BringToFront();
                }
                if (type == (int)ProductType.SENSEXONE)
                {
                    string mlkeycomb = GetExecTransId(index);
                    string mainkey = mlkeycomb + "0";
                    if (!m_OrdBookInfo.ContainsKey(mainkey))
                    {
                        MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SmartPlus Modify Order Error:Main leg order is missing in the Order Status ");
                        return; //Some of the leg is missed id old messages
                    }
                    OrderInfo maininfo = m_OrdBookInfo[mainkey];
                    List<OrderInfo> customconleg = new List<OrderInfo>();
                    // With a SetGetTotalLegNo of 3, the keys ending 1, 2 and 3 are read in that
                    // order and passed as one list; a count of zero or less gives an empty list.
                    for (int k = 1; k <= maininfo.SetGetTotalLegNo; k++)
                    {
                        string legkey = mlkeycomb + k.ToString();
                        if (!m_OrdBookInfo.ContainsKey(legkey))
                        {
                            MessageBox.Show("SmartPlus Modify Order Error: Some leg order is missing in the Order Status", MdiTrading.AppName, MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SmartPlus Modify Order Error:Main leg order is missing in the Order Status ");
                            return; //Some of the leg is missed id old messages
                        }
                        OrderInfo leginfo = m_OrdBookInfo[legkey];
                        customconleg.Add(leginfo);
                    }
                    frmMdi.m_newSmartmain.b_modifyorder = true;
                    frmMdi.m_newSmartmain.setOrdInfo(maininfo, null, null, customconleg);
                    frmMdi.m_newSmartmain.Show();
                    frmMdi.m_newSmartmain.BringToFront();
                }

            }
        }

        private void contextMnuSquareOff_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Convert.ToString turns a null cell into "", and row 0 or an empty grid also gives "", so
        /// these three helpers return text rather than throw.
        /// </summary>
        private string GetTransId(int rowIdx)
        {
            return (fgcOrderStatus.Rows > 1 && rowIdx > 0) ? Convert.ToString(fgcOrderStatus.GetData(rowIdx, "transNO")).Trim() : "";
        }

        private string GetLegNo(int rowIdx)
        {
            return (fgcOrderStatus.Rows > 1 && rowIdx > 0) ? Convert.ToString(fgcOrderStatus.GetData(rowIdx, "legNo")).Trim() : "";
        }

        private string GetProduct(int rowIdx)
        {
            return (fgcOrderStatus.Rows > 1 && rowIdx > 0) ? Convert.ToString(fgcOrderStatus.GetData(rowIdx, "product")).Trim() : "";
        }

        /// <summary>The book entry of a visible grid row, or null.</summary>
        private OrderInfo GetRowOrder(C1.Win.C1FlexGrid.Classic.C1FlexGridClassic grid, int row)
        {
            // Row 0 is the header. Hidden rows count as absent, so orders that are filtered out
            // cannot be acted on.
            if (row < 1 || row >= grid.Rows || grid.get_RowHidden(row)) return null;
            // Any grid other than fgcOrderStatus is read with the executed-grid helpers.
            string key = grid == fgcOrderStatus ? GetTransId(row) + GetLegNo(row) : GetExecTransId(row) + GetExecLegNo(row);
            return m_OrdBookInfo.ContainsKey(key) ? m_OrdBookInfo[key] : null;
        }

        /// <summary>Open orders (the ones ModifyAll accepts) can be modified and cancelled.</summary>
        private static bool IsOpenOrder(OrderInfo info)
        {
            string status = info.SetGetstrOrdStatus.ToString();
            // PEND is not in this list, so pending orders are neither modified nor cancelled
            // through these commands.
            return status.Equals("PEXE") || status.Equals("CONF") || status.Equals("SAVED");
        }

        /// <summary>
        /// Enables modify and cancel, both the buttons and the menu items, only for an open order
        /// in the current row. The order log is enabled for any visible row that has a book entry.
        /// </summary>
        public void SelectRow_Process()
        {
            OrderInfo info = fgcOrderStatus.Rows > 1 ? GetRowOrder(fgcOrderStatus, fgcOrderStatus.Row) : null;
            bool open = info != null && IsOpenOrder(info);
            btnModify.Enabled = contextMnuModify.Enabled = btnCancel.Enabled = contextMnuCancel.Enabled = open;
            contextMnuOrderLog.Enabled = info != null;
        }

        /// <summary>
        /// On the executed grid, modify follows the same open-order test, and square-off needs an
        /// executed quantity above zero.
        /// </summary>
        public void SelectRow_Processexec()
        {
            OrderInfo info = fgcExecOrderStatus.Rows > 1 ? GetRowOrder(fgcExecOrderStatus, fgcExecOrderStatus.Row) : null;
            contextExecMnuModifyToolStripMenuItem.Enabled = info != null && IsOpenOrder(info);
            contextExecMnuSquareOFF.Enabled = info != null && Convert.ToDouble(info.SetGetExecQty) > 0;
        }

        /// <summary>
        /// One flag drives the Next menu item and both the enabled state and the visibility of the
        /// Next toolbar button.
        /// </summary>
        private void EnableDisableNextButton(bool b_enable)
        {
            contextMnuNext.Enabled = tsbNext.Enabled = tsbNext.Visible = b_enable;
        }

        /// <summary>
        /// Modifies the current row's order if it is open, after checking OMS readiness and the
        /// connection. A smart-plus order goes to the smart-plus form only when legs 0, 1 and 2 are
        /// all in the book; otherwise nothing happens. Other orders open the exchange's order form
        /// filled with the order. A missing form or missing venue membership shows a status message
        /// instead.
        /// </summary>
        private void btnModify_Click(object sender, EventArgs e)
        {
            if (!MdiTrading.b_OMSStatus || !MdiTrading.ltOMSService.GetConnectionStatus())
            {
                MessageBox.Show("Your network is disconnected.Kindly wait till it get connected", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            OrderInfo info = GetRowOrder(fgcOrderStatus, fgcOrderStatus.Row);
            if (info == null || !IsOpenOrder(info)) return;
            string transId = GetTransId(fgcOrderStatus.Row);
            // A smart-plus order is modified with its three legs in the smart-plus form.
            if ((int)info.SetGetProduct_type == (int)ProductType.SMARTPLUS)
            {
                if (m_OrdBookInfo.ContainsKey(transId + "0") && m_OrdBookInfo.ContainsKey(transId + "1") && m_OrdBookInfo.ContainsKey(transId + "2"))
                    ShowSmartPlusModify(m_OrdBookInfo[transId + "0"], m_OrdBookInfo[transId + "1"], m_OrdBookInfo[transId + "2"]);
                return;
            }
            ExchangeOrderForm frm = BatchOrder.OrderWindow(frmMdi, info.SetGetExchange);
            if (frm == null || !MdiTrading.UserDetails.m_DictionaryVenue.ContainsKey(info.SetGetExchange))
            {
                frmMdi.SetStausMessage(MdiTrading.resources.GetString("No venue membership"));
                return;
            }
            frmMdi.OrderFormShow(frm);
            frm.FillOrder(true, info, false);
        }

        /// <summary>
        /// Cancels each selected row that holds an open order, asking per order when that popup
        /// style is on.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            List<OrderInfo> orders = new List<OrderInfo>();
            for (int i = 0; i < fgcOrderStatus.SelectedRows; i++)
            {
                OrderInfo info = GetRowOrder(fgcOrderStatus, fgcOrderStatus.SelectedRow(i));
                if (info != null && IsOpenOrder(info)) orders.Add(info);
            }
            CancelOrders(orders, true);
        }

        /// <summary>
        /// Gathers every visible open order, asks once with No as the default button, and then
        /// cancels them without per-order prompts. With no open orders, nothing is asked.
        /// </summary>
        private void btnCancelAll_Click(object sender, EventArgs e)
        {
            List<OrderInfo> orders = new List<OrderInfo>();
            for (int row = 1; row < fgcOrderStatus.Rows; row++)
            {
                OrderInfo info = GetRowOrder(fgcOrderStatus, row);
                if (info != null && IsOpenOrder(info)) orders.Add(info);
            }
            if (orders.Count == 0 || MessageBox.Show("Cancel all " + orders.Count + " open orders?", MdiTrading.AppName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2, MdiTrading.msgOptions) == DialogResult.No)
                return;
            CancelOrders(orders, false);
        }

        /// <summary>Sends a cancel for each order, asking first when the CancelConfirm popup style is on.</summary>
        private void CancelOrders(List<OrderInfo> orders, bool bConfirm)
        {
            // The connection check is skipped for an empty list, which then does nothing.
            if (orders.Count > 0 && !MdiTrading.ltOMSService.GetConnectionStatus())
            {
                MessageBox.Show("Your network is disconnected.Kindly wait till it get connected", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            foreach (OrderInfo info in orders)
            {
                // A No on any prompt ends the loop, so that order and all later ones stay open,
                // while orders before it have already been sent.
                if (bConfirm && MdiTrading.PopupStyle.Contains("CancelConfirm") && MessageBox.Show(MdiTrading.resources.GetString("message120") + info.SetGetBuy_sell.ToString() + MdiTrading.resources.GetString("message121") + info.SetGetLookup_symbol + MdiTrading.resources.GetString("message122"), MdiTrading.resources.GetString("message123"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions) == DialogResult.No)
                    return;
                // A status message is shown for each cancel whose CancelOrder result is above
                // zero.
                if (m_CancelOrderWrapper.CancelOrder(info) > 0)
                    frmMdi.SetStausMessage(MdiTrading.resources.GetString("message124"));
            }
        }

        /// <summary>Opens the order form for the opposite side of an executed order, for its executed quantity.</summary>
        private void SquareOffExeOrder()
        {
            OrderInfo info = GetRowOrder(fgcExecOrderStatus, fgcExecOrderStatus.Row);
            if (info == null || Convert.ToDouble(info.SetGetExecQty) <= 0) return;
            ExchangeOrderForm frm = BatchOrder.OrderWindow(frmMdi, info.SetGetExchange);
            if (frm == null) return;
            OrderInfo sq = new OrderInfo();
            sq.SetGetExchange = info.SetGetExchange;
            // Any side other than "BUY" becomes "BUY", so the new order takes the opposite side.
            sq.SetGetBuy_sell = info.SetGetBuy_sell.ToString().Equals("BUY") ? "SELL" : "BUY";
            sq.SetGetProduct_type = info.SetGetProduct_type;
            // The order uses the market price condition, with the instrument, client and executed
            // quantity copied from the executed order.
            sq.SetGetPrice_cond = "MKT";
            sq.SetGetSegment = info.SetGetSegment;
            sq.SetGetInstType = info.SetGetInstType;
            sq.SetGetLookup_symbol = info.SetGetLookup_symbol;
            sq.SetGetSeries = info.SetGetSeries;
            sq.SetGetExpDate = info.SetGetExpDate;
            sq.SetGetStrikePrice = info.SetGetStrikePrice;
            sq.SetGetCallPut = info.SetGetCallPut;
            sq.SetGetStyle = info.SetGetStyle;
            sq.SetGetQty = info.SetGetExecQty;
            sq.SetGetOrdering_client_id = info.SetGetOrdering_client_id;
            frmMdi.OrderFormShow(frm);
            frm.FillOrder(false, sq, false);
        }

        public Dictionary<string, OrderInfo> GetOrderBookInfo()
        {
            // Returns the form's own dictionary, so callers see later changes, and any change they
            // make shows up here.
            return m_OrdBookInfo;
        }

        /// <summary>Frmmodifyall's price goes to every selected open order (ModifyAll has checked them).</summary>
        public void ModifyAllOrders(double price)
        {
            for (int i = 0; i < fgcOrderStatus.SelectedRows; i++)
            {
                OrderInfo info = GetRowOrder(fgcOrderStatus, fgcOrderStatus.SelectedRow(i));
                if (info == null || !IsOpenOrder(info)) continue;
                // The price is written into the book entry itself before sending, so the book
                // holds the new price even before any reply arrives.
                info.SetGetPrice = price;
                m_CancelOrderWrapper.SendModifyOrder(info);
            }
        }

        private void btnOrderLog_Click(object sender, EventArgs e)
        {
            ViewOrdLog();
        }

        private void OnSelection_Changed(object sender, EventArgs e)
        {
            SelectRow_Process();
        }

        /// <summary>
        /// Enter opens the order log. Delete cancels the selection, but only while the cancel
        /// button is enabled.
        /// </summary>
        private void fgcOrderStatus_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                ViewOrdLog();
            else if (e.KeyCode == Keys.Delete && btnCancel.Enabled)
                btnCancel_Click(sender, e);
        }

        private void fgcOrderStatus_KeyUp(object sender, KeyEventArgs e)
        {
            // Refreshes the button states after keys such as the arrows move the current row.
            SelectRow_Process();
        }

        /// <summary>
        /// Snaps the typed text to the matching list item, so SelectedItem agrees with what is
        /// shown. Text that is not an item leaves the selection unchanged.
        /// </summary>
        private void OnCombo_Leave(object sender, EventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            if (comboBox.Items.Contains(comboBox.Text))
                comboBox.SelectedItem = comboBox.Text;
        }

        private void cmbVenue_Leave(object sender, EventArgs e)
        {
            OnCombo_Leave(sender, e);
        }

        private void cmbSymbol_TextChanged(object sender, EventArgs e)
        {
            // Forces upper case while keeping the caret where the user left it, because setting
            // Text moves it.
            int selectionStart = cmbSymbol.SelectionStart;
            cmbSymbol.Text = cmbSymbol.Text.ToUpper();
            cmbSymbol.SelectionStart = selectionStart;
        }

        /// <summary>
        /// Enter runs the query. Any other key except Escape opens the list when it has items.
        /// </summary>
        private void cmbSymbol_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                btnQuery_Click(sender, e);
            else if (cmbSymbol.Items.Count > 0 && !cmbSymbol.DroppedDown && e.KeyCode != Keys.Escape)
                cmbSymbol.DroppedDown = true;
        }

        private void lblStatusTooltip_MouseClick(object sender, MouseEventArgs e)
        {
            toolTipStatus.SetToolTip(lblStatusTooltip, "PEND -> Pending\nCONF -> Confirmed by the exchange\nEXE -> Executed\nPEXE -> Partly executed\nCAN -> Cancelled\nREJ -> Rejected\nSAVED -> Saved (after market)");
        }

        // Wired to both Activated and Deactivate.
        private void OrderStatus_Activated(object sender, EventArgs e)
        {
            // True only when this form is the active MDI child, or, when it has no MDI parent, the
            // active top-level form.
            IsActivated = IsActiveOrdStatus = (MdiParent != null ? MdiParent.ActiveMdiChild : Form.ActiveForm) == this;
        }

        private void OrderStatus_VisibleChanged(object sender, EventArgs e)
        {
            // b_FormShow mirrors whether the form is visible.
            b_FormShow = this.Visible;
        }

        private void OrderStatus_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The timer is stopped before the close-or-hide decision, so it is stopped both when
            // the form closes and when it is only hidden.
            TimerOrdStatus.Stop();
            // Outside cascade style the main window's one order book is only hidden (as OrderStatus_FormClosed says),
            // so the menu can show it again.
            if (e.CloseReason == CloseReason.UserClosing && this == MdiTrading.frmOrderStatus && MdiTrading.m_ActiveWorkSpc != null
                && MdiTrading.m_ActiveWorkSpc.m_wrkSpcStyle.ToString() != "STYLE_CASCADE")
            {
                e.Cancel = true;
                Visible = false;
            }
        }

        private void OrderStatus_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape inside the grids keeps its usual behaviour (see ProcessCmdKey).
            if (e.KeyCode == Keys.Escape && !fgcOrderStatus.Focused && !fgcExecOrderStatus.Focused)
                btnClose_Click(null, null);
        }
    }
}
