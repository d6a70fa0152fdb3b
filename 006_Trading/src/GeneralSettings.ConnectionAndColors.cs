/*
 * Holds the connection, validation and color handlers of the settings form. These handlers move
 * values between WinForms controls and the shared m_ConnectionSettings object. ValidateFields
 * checks the entered values and returns false after showing a message for each rule that fails.
 * The OTR getter and setter copy values between the controls and m_ConnectionSettings, and once
 * MdiTrading.m_bAfterload is set they push them to the main form through m_frmMdi. Protocol and
 * connection-type handlers refill port fields from m_ObjServType, or from a ServerType found in
 * m_ServerSettings, and toggle which inputs can be edited. Color handlers keep their choices in
 * button BackColors, in collections on m_ConnectionSettings saved through m_settings, or in the
 * ExchangeHelper entries of MdiTrading.AllExchanges, where they raise the changed flag.
 */
using System;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace Trading
{
    /// <summary>
    ///     Settings form.
    /// </summary>
    public partial class GeneralSettings : Form
    {
        /// <summary>
        ///     Validates the settings fields.
        /// </summary>
        /// <returns></returns>
        private bool ValidateFields()
        {
            // Every check below runs even after an earlier one has failed, so one call can show
            // several messages. bResult only ever moves from true to false, and focus ends on the
            // control of the last failing rule.
            var dOTOTime = txtOTOTime.Text.Trim();
            var bOTRAcceptTime = chkOTRAcceptTime.Checked;
            int iOrdThreadCount = 0;

            bool bResult = true;

            int logout_time = 0;
            int lock_time = 0;

            // TryParse leaves iOrdThreadCount at 0 for empty, non-numeric or out-of-range text,
            // and the thread-count rule below rejects 0.
            Int32.TryParse(txtThreadCount.Text, out iOrdThreadCount);

            // An empty logout time fails only while the logout option is checked. When it is
            // unchecked, neither logout nor lock time is examined.
            if ((chkLogoutTime.Checked) && (txtLogoutTime.Text == string.Empty))
            {
                MessageBox.Show(MdiTrading.resources.GetString("LogoutTimeNull"), MdiTrading.resources.GetString("Settings"), MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                txtLogoutTime.Focus();
                bResult = false;
            }

            else if (chkLogoutTime.Checked)
            {
                // Text that cannot be parsed becomes 0 for either value. Logout must be strictly
                // greater than lock: logout 10 with lock 10 fails, and logout 15 with lock 10
                // passes. An empty lock box gives 0, so any positive logout passes.
                int.TryParse(txtLogoutTime.Text, out logout_time);
                int.TryParse(txtLockTime.Text, out lock_time);

                if (lock_time >= logout_time)
                {
                    MessageBox.Show("Please choose logout time greater than lock time", MdiTrading.resources.GetString("Settings"), MessageBoxButtons.OK,
                      MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    txtLogoutTime.Focus();
                    bResult = false;
                }
            }

            // dOTOTime was trimmed when read, so a box holding only spaces counts as empty here
            // while automatic OTR accept is checked.
            if ((bOTRAcceptTime) && (dOTOTime == string.Empty))
            {
                MessageBox.Show(MdiTrading.resources.GetString("OTRAcceptTimeNull"), MdiTrading.resources.GetString("Settings"),
                  MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                txtOTOTime.Focus();
                bResult = false;
            }

            // With the option on, accepted thread counts run from 1 to 30. A zero here covers an
            // explicit 0 as well as empty or unparseable text, so 31 and an empty box fail alike.
            if ((chkAllowOrdThread.Checked) && ((iOrdThreadCount == 0) || (iOrdThreadCount > 30)))
            {
                MessageBox.Show(MdiTrading.resources.GetString("msgOrdThreadCount"), MdiTrading.resources.GetString("Settings"), MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                txtThreadCount.Focus();
                bResult = false;
            }

            // The chart interval is checked only when the box has text, so an empty box skips this
            // rule. double.Parse reads the text with the current culture, and the value must be at
            // least MdiTrading.MINIMUMCHARTPLOTINGINTERVAL seconds.
            if (txtChartPlotingInterval.Text != null && txtChartPlotingInterval.Text != "")
            {
                Double chartplotinginterval = double.Parse(txtChartPlotingInterval.Text.ToString());
                if ((chartplotinginterval < MdiTrading.MINIMUMCHARTPLOTINGINTERVAL))
                {
                    MessageBox.Show("Please Enter the Chart Ploting Interval greater than or equal to " + MdiTrading.MINIMUMCHARTPLOTINGINTERVAL + " sec", MdiTrading.resources.GetString("Settings"), MessageBoxButtons.OK,
                      MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    txtChartPlotingInterval.Focus();
                    bResult = false;
                }
            }

            // Auto refresh is required: an empty box takes the else branch and gets the same
            // message as a value under 5. For example, 4 fails and 5 is the smallest value
            // accepted.
            if (txtautorefresh.Text != null && txtautorefresh.Text != "")
            {
                int autorefreshinterval = int.Parse(txtautorefresh.Text.ToString());
                if ((autorefreshinterval < 5))
                {
                    MessageBox.Show("Please Enter the Auto refresh Interval greater than or equal to 5 sec", MdiTrading.resources.GetString("Settings"), MessageBoxButtons.OK,
                      MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    bResult = false;
                    // On failure every other tab page is removed from the control, not just
                    // hidden. The auto refresh page is then inserted at index 0 and selected
                    // before Focus is called, because a control on an unselected tab page is not
                    // visible and cannot take focus.
                    tctrlGeneralSettings.TabPages.Clear();
                    tctrlGeneralSettings.TabPages.Insert(0, tpgAutoRefresh);
                    tctrlGeneralSettings.SelectedIndex = 0;
                    txtautorefresh.Focus();
                }
            }
            else
            {
                MessageBox.Show("Please Enter the Auto refresh Interval greater than or equal to 5 sec", MdiTrading.resources.GetString("Settings"), MessageBoxButtons.OK,
                      MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                bResult = false;
                tctrlGeneralSettings.TabPages.Clear();
                tctrlGeneralSettings.TabPages.Insert(0, tpgAutoRefresh);
                tctrlGeneralSettings.SelectedIndex = 0;
                txtautorefresh.Focus();
            }

            // Callers receive false if any rule above failed; every failing rule has already shown
            // its own message box.
            return bResult;
        }

        /// <summary>
        /// Typed keys other than digits and control keys such as Backspace are swallowed by setting
        /// Handled. So a decimal point cannot be typed here, although ValidateFields parses the
        /// text as a double.
        /// </summary>
        private void txtChartPlotingInterval_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        ///     Update logout settings to the main trreminal form.
        /// </summary>
        private void LogoutTerminalSettings()
        {
            // The logout change reaches m_frmMdi only when MdiTrading.m_bAfterload is set;
            // otherwise this method does nothing.
            if (MdiTrading.m_bAfterload)
                m_frmMdi.ChangeLogoutTime();
        }

        /// <summary>
        ///     Loads stroke time out settings from the active profile.
        /// </summary>
        private void GetOTReceiverSettings()
        {
            // The stored timeout text is shown only when auto accept is on. Otherwise txtOTOTime
            // keeps whatever text it already had and is only disabled.
            if (m_ConnectionSettings.b_isOTRAutoAccept)
                txtOTOTime.Text = m_ConnectionSettings.OTRAcceptTimeOut;

            txtOTOTime.Enabled = m_ConnectionSettings.b_isOTRAutoAccept;
            chkOTRAcceptTime.Checked = m_ConnectionSettings.b_isOTRAutoAccept;

            // The OTR popup box is checked exactly when the popups collection holds the "MsgOTR"
            // entry.
            chkOTRPopup.Checked = m_ConnectionSettings.popups.Contains("MsgOTR");
        }

        /// <summary>
        ///     Set OTR settings to the active profile selected.
        /// </summary>
        /// <returns></returns>
        private bool SetOTReceiverSettings()
        {
            // The trimmed timeout and the check state are both copied into m_ConnectionSettings,
            // so a timeout string is stored even while auto accept is off.
            var OTROrderAcceptTimeOut = txtOTOTime.Text.Trim();
            var b_AutomaticOTROrderAccept = chkOTRAcceptTime.Checked;

            m_ConnectionSettings.OTRAcceptTimeOut = OTROrderAcceptTimeOut;
            m_ConnectionSettings.b_isOTRAutoAccept = b_AutomaticOTROrderAccept;

            // Checking the popup box adds "MsgOTR". An unchecked box neither adds nor removes the
            // entry here.
            if (chkOTRPopup.Checked)
                m_ConnectionSettings.popups.Add("MsgOTR");

            // m_frmMdi is told to apply the OTR accept time only once the main form has loaded.
            // The method returns true on every path.
            if (MdiTrading.m_bAfterload)
            {
                m_frmMdi.ChangeOTROrderAcceptTime();
            }
            return true;
        }

        private bool checkIP(ref string ip)
        {
            // str starts as null, so an input that is empty or all spaces leaves it null. The
            // caller's ip is then set to null and the method returns false.
            string str = null;
            var chArray = ip.GetEnumerator();
            chArray.Reset();
            while (chArray.MoveNext())
            {
                if (!(chArray.Current == ' '))
                    str = str + chArray.Current;
            }
            ip = str;
            if (ip == null)
                return false;

            var strarray = ip.Split('.');
            bool flag = true;
            if (strarray.Length != 4)
            {
                flag = false;
                return flag;
            }
            // A part that fails int.Parse ends the method with false at once; examples are an
            // empty part from "1..2.3" or letters. A part over 255 only clears flag, and the loop
            // still checks the remaining parts.
            for (int i = 0; i < 4; i++)
            {
                var str2 = strarray[i];
                try
                {
                    if (int.Parse(str2) > 255)
                        flag = false;
                }
                catch
                {
                    return false;
                }
            }
            return flag;
        }

        private void GeneralSettings_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the form. Handled is then set to false, so the key is not marked as
            // consumed.
            if (e.KeyCode == Keys.Escape)
                Close();
            e.Handled = false;
        }

        /// <summary>
        /// Handle the Proxy check box change event.
        /// </summary>
        private void chkEnableProxy_CheckedChanged(object sender, EventArgs e)
        {
            // The proxy address and port boxes are editable only while the proxy option is
            // checked.
            if (chkEnableProxy.Checked)
            {
                txtProxyIP.Enabled = true;
                txtProxyPort.Enabled = true;
            }
            else
            {
                txtProxyIP.Enabled = false;
                txtProxyPort.Enabled = false;
            }
        }

        /// <summary>
        /// Handles the IP text change event.
        /// </summary>
        private void txtServerIP_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Handle the TCP check change event.
        /// </summary>
        private void OnTCPClick(object sender, EventArgs e)
        {
            // Choosing TCP unchecks and locks the proxy option, then loads the TCP port and the
            // secondary server port from m_ObjServType. If rdbTcp is not checked when this runs,
            // only the proxy box is re-enabled.
            if (rdbTcp.Checked)
            {
                chkEnableProxy.Checked = false;
                chkEnableProxy.Enabled = false;
                txtServerPort.Text = m_ObjServType.m_TCPport.ToString();
                txtsecondaryserverport.Text = m_ObjServType.m_secondaryserverport.ToString();
            }
            else
                chkEnableProxy.Enabled = true;

            // The UDP port boxes and chkTcp are disabled or hidden on every call; OnUDPClick
            // enables and shows them again.
            txtUDPPort.Enabled = false;
            txtsecondaryudpport.Enabled = false;

            chkTcp.Visible = false;
        }

        /// <summary>
        /// Handle the  HTTP check change event.
        /// </summary>
        private void OnHTTPClick(object sender, EventArgs e)
        {
            // Only the primary port depends on rdbHttp being checked. The secondary port and the
            // UDP field states are reset on every call, and the proxy option is left as it is.
            if (rdbHttp.Checked)
                txtServerPort.Text = m_ObjServType.m_HTTPport.ToString();

            txtsecondaryserverport.Text = m_ObjServType.m_secondaryserverport.ToString();
            txtUDPPort.Enabled = false;
            txtsecondaryudpport.Enabled = false;
            chkTcp.Visible = false;
        }

        /// <summary>
        /// Handle the UDP check change event.
        /// </summary>
        private void OnUDPClick(object sender, EventArgs e)
        {
            // The UDP port boxes and chkTcp become usable on every call, even when rdbUdp is not
            // the checked radio.
            txtUDPPort.Enabled = true;
            txtsecondaryudpport.Enabled = true;

            chkTcp.Visible = true;
            // With UDP selected the proxy is forced off. The server port comes from m_RemotePort
            // and the UDP port from m_UDPport. Both TCP server port boxes are editable only while
            // chkTcp is checked, the same rule chkTcp_CheckedChanged applies.
            if (rdbUdp.Checked)
            {
                chkEnableProxy.Checked = false;
                chkEnableProxy.Enabled = false;
                txtServerPort.Text = m_ObjServType.m_RemotePort.ToString();
                txtUDPPort.Text = m_ObjServType.m_UDPport.ToString();

                txtServerPort.Enabled = chkTcp.Checked;
                txtsecondaryserverport.Text = m_ObjServType.m_secondaryserverport.ToString();
                txtsecondaryudpport.Text = m_ObjServType.m_secondaryudpport.ToString();

                txtServerPort.Enabled = chkTcp.Checked;
                txtsecondaryserverport.Enabled = chkTcp.Checked;
            }
            else
            {
                // When UDP is not selected, the proxy option and both server port boxes are
                // re-enabled.
                chkEnableProxy.Enabled = true;
                txtServerPort.Enabled = true;
                txtsecondaryserverport.Enabled = true;
            }
        }

        private void txtIdleTime_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The box is taken from sender, so this handler works for any TextBox it is attached
            // to.
            var txtIdleTime = (TextBox)sender;

            // Digits, control keys and '.' pass; any other key is swallowed before the selection
            // logic runs.
            if (!(char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar)))
            {
                if (!e.KeyChar.Equals('.'))
                {
                    e.Handled = true;
                    return;
                }
            }
            // If any text is selected, the whole box is cleared before the key is applied, not
            // just the selected part. This also happens for control keys such as Backspace.
            if (txtIdleTime.SelectionLength > 0)
                txtIdleTime.Clear();
        }

        /// <summary>
        /// Handle the connection type change event.
        /// </summary>
        private void rdbtnConnType_Click(object sender, EventArgs e)
        {
            // Each radio maps to a key in m_ConnectionSettings.m_ServerSettings: "Leased", "VSAT"
            // or "Localnetwork". Picking VSAT also checks chkAllowOrdThread. Through its
            // state-change handler, that enables the thread count and fills in 10 if the box is
            // empty or "0".
            string connType = "";

            if (rdbtnLeased.Checked)
                connType = "Leased";
            else if (rdbtnVSAT.Checked)
            {
                chkAllowOrdThread.Checked = true;
                connType = "VSAT";
            }
            else
                connType = "Localnetwork";

            // A connection type with no saved server settings leaves the fields unchanged;
            // otherwise LoadandSet fills them from that ServerType.
            if (m_ConnectionSettings.m_ServerSettings.ContainsKey(connType))
            {
                ServerType serv = m_ConnectionSettings.m_ServerSettings[connType];
                LoadandSet(serv);
            }
        }

        /// <summary>
        /// Handles the connection test button click event.
        /// </summary>
        private void btnTestConnection_Click(object sender, EventArgs e)
        {
            // Copies the chosen transaction, market, download and market-data endpoints, protocol
            // and proxy into a TestConnectionForm and shows it modally. Any exception in this
            // block is reported as a download path problem.
            try
            {

                TestConnectionForm objTestConnectionfrm = new TestConnectionForm();

                if (MdiTrading.Arabic)
                {                                      
                    // In the Arabic layout the test dialog is first passed to
                    // m_frmMdi.changeFormLayout.
                    m_frmMdi.changeFormLayout(objTestConnectionfrm, true);
                    objTestConnectionfrm.BringToFront();
                }
                // MdiTrading.Connectiontype is set to whether Leased is checked. This happens
                // before the download path check, so it is set even when the dialog is never
                // shown.
                MdiTrading.Connectiontype = rdbtnLeased.Checked;

                // The primary transaction server is used only when rdbPrimary is checked; in every
                // other state the secondary box is used.
                if (rdbPrimary.Checked)
                {
                    objTestConnectionfrm.m_trans = tXtTranServer.Text.Trim();
                }
                else // rdbSecondary.Checked
                {
                    objTestConnectionfrm.m_trans = txtSecondaryTrans.Text.Trim();
                }

                objTestConnectionfrm.m_market = txtWebservice.Text.Trim();
                objTestConnectionfrm.m_down = txtDownloadCenter.Text.Trim();


                objTestConnectionfrm.tcpEnabled = chkTcp.Checked;

                // The market-data address and ports come from the primary or the secondary set;
                // ports that fail to parse reach the test form as 0.
                if (rdbprimarymds.Checked)
                {
                    objTestConnectionfrm.m_mdsip = txtServerIP.Text.Trim();
                    Int32.TryParse(txtServerPort.Text, out objTestConnectionfrm.m_mdsport);
                    Int32.TryParse(txtUDPPort.Text, out objTestConnectionfrm.m_udpPort);
                }
                else
                {
                    objTestConnectionfrm.m_mdsip = txtsecondaryserverIP.Text.Trim();
                    Int32.TryParse(txtsecondaryserverport.Text, out objTestConnectionfrm.m_mdsport);
                    Int32.TryParse(txtsecondaryudpport.Text, out objTestConnectionfrm.m_udpPort);
                }

                // m_protocol is taken from the first checked radio among TCP, UDP and HTTP. With
                // none checked, it is not assigned here.
                if (rdbTcp.Checked)
                    objTestConnectionfrm.m_protocol = "TCP";
                else if (rdbUdp.Checked)
                    objTestConnectionfrm.m_protocol = "UDP";
                else if (rdbHttp.Checked)
                    objTestConnectionfrm.m_protocol = "HTTP";

                // b_IsSecured is assigned only for leased connections.
                if (rdbtnLeased.Checked)
                    objTestConnectionfrm.b_IsSecured = true;

                //If Proxy is forwarding to appropriate fields
                if (chkEnableProxy.Checked)
                {
                    objTestConnectionfrm.m_proxyip = txtProxyIP.Text.Trim();
                    Int32.TryParse(txtProxyPort.Text, out objTestConnectionfrm.m_proxyport);
                    objTestConnectionfrm.m_proxy = true;
                }
                else
                {
                    // Without a proxy the proxy fields are set explicitly to empty, 0 and false,
                    // so no proxy values reach the test form.
                    objTestConnectionfrm.m_proxyip = "";
                    objTestConnectionfrm.m_proxyport = 0;
                    objTestConnectionfrm.m_proxy = false;
                }

                // The download centre check comes after all fields are filled, so an empty box
                // returns before ShowDialog. The comparison uses the untrimmed text.
                if (txtDownloadCenter.Text.Equals(""))
                {
                    MessageBox.Show("DownLoad Path not correct", "URL ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, 0);
                    return;
                }

                objTestConnectionfrm.ShowDialog();

            }
            catch (Exception)
            {
                MessageBox.Show("Check DownLoad Path ", "URL ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, 0);
            }
        }

        /// <summary>
        /// Handles the logout check box change event.
        /// </summary>
        private void On_LogoutTime_CheckedChange(object sender, EventArgs e)
        {
            // The logout box is editable only while the option is checked, and ValidateFields
            // enforces its value only in that state as well.
            txtLogoutTime.Enabled = chkLogoutTime.Checked;
        }

        /// <summary>
        /// Handle the Auto OTR accept check change event.
        /// </summary>
        private void chkOTRAcceptTime_CheckedChanged(object sender, EventArgs e)
        {
            // The OTR timeout box is editable only while automatic accept is checked, matching the
            // emptiness rule in ValidateFields.
            txtOTOTime.Enabled = chkOTRAcceptTime.Checked;
        }

        /// <summary>
        /// Handle the Thread Count change event.
        /// </summary>
        private void txtThtreadCount_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and control keys reach the thread count box.
            if (!(char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Handle the order through thread check change event.
        /// </summary>
        private void chkAllowOrdThread_CheckStateChanged(object sender, EventArgs e)
        {
            // Turning the option on restores a default of 10 threads when the box is empty or "0",
            // a value inside the 1 to 30 range that ValidateFields accepts. Turning it off blanks
            // the box, and the count is validated only while the option is checked.
            if (chkAllowOrdThread.Checked)
            {
                txtThreadCount.Enabled = true;
                if (txtThreadCount.Text.Equals("") || txtThreadCount.Text.Equals("0"))
                {
                    txtThreadCount.Text = "10";
                }
            }
            else
            {
                txtThreadCount.Enabled = false;
                txtThreadCount.Text = "";
            }
        }

        /// <summary>
        /// Handle the Telephone number change event.
        /// </summary>
        private void txtPhoneno_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Reports whether the custodian radio now checked differs from the strCustodian value in
        /// the settings passed in. The parameter hides the form field with the same name. Example:
        /// stored "INST" with rdBtnISTN unchecked returns true.
        /// </summary>
        private bool CustodianChanged(Connection m_ConnectionSettings)
        {
            bool b_changed = false;
            // Only "CUSTODIAN", "DEFAULT" and "INST" are compared; any other stored value returns
            // false.
            switch (m_ConnectionSettings.strCustodian)
            {
                case "CUSTODIAN":
                    {
                        if (rdBtnCustodian.Checked != true) b_changed = true;
                    }
                    break;
                case "DEFAULT":
                    {
                        if (rdBtnDefault.Checked != true) b_changed = true;
                    }
                    break;
                case "INST":
                    {
                        if (rdBtnISTN.Checked != true) b_changed = true;
                    }
                    break;
            }
            return b_changed;
        }

        private void tpgOrder_Click(object sender, EventArgs e)
        {
        }

        private void txtLockTime_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox txtIdleTime = (TextBox)sender;

            // Only digits and control keys are accepted into the lock time box.
            if (!(char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        private void groupBox2_Enter(object sender, EventArgs e)
        {
        }

        private void IPCheckedChanged(object sender, EventArgs e)
        {
        }

        private void rdBtnISTN_CheckedChanged(object sender, EventArgs e)
        {
            // The chained assignment sets both Enabled and Checked of chkINST to the radio's
            // state, so leaving the INST option also unchecks and disables chkINST.
            chkINST.Enabled =
             chkINST.Checked = rdBtnISTN.Checked;
        }

        private void txtOMSReqTimeOut_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The OMS request timeout box accepts only digits and control keys.
            if (!(char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        private void txtReportTimeout_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The report timeout box uses the same digit-only filter.
            if (!(char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        private void txtLogoutTime_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The logout time box accepts only digits and control keys, so ValidateFields sees at
            // most a digit string.
            if (!(char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        private void chkTcp_CheckedChanged(object sender, EventArgs e)
        {
            // Both TCP server port boxes follow chkTcp, which OnUDPClick makes visible only for
            // UDP.
            txtServerPort.Enabled = chkTcp.Checked;
            txtsecondaryserverport.Enabled = chkTcp.Checked;
        }

        private void chkShowOrderstatusSettings_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void btnBuyOrderColor_Click(object sender, EventArgs e)
        {
            // All order color buttons share clrdlg, and a cancelled dialog leaves the button color
            // unchanged. These handlers only recolor the button; nothing here writes to
            // m_ConnectionSettings.
            if (this.clrdlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.btnBuyOrderColor.BackColor = this.clrdlg.Color;
            }
        }

        private void btnSellOrderColor_Click(object sender, EventArgs e)
        {
            if (this.clrdlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.btnSellOrderColor.BackColor = this.clrdlg.Color;
            }
        }

        private void btnCancelOrderColor_Click(object sender, EventArgs e)
        {
            if (this.clrdlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.btnCancelOrderColor.BackColor = this.clrdlg.Color;
            }
        }

        private void btnRejectionOrderCOlor_Click(object sender, EventArgs e)
        {
            if (this.clrdlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.btnRejectionOrderCOlor.BackColor = this.clrdlg.Color;
            }
        }
        private void label19_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// This handler, named for a rejection color, actually sets btnbuyExColor, which
        /// defaultcolorsetting stores under "BuyExecutionColor".
        /// </summary>
        private void btnbuyRejColor_Click(object sender, EventArgs e)
        {
            if (this.clrdlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.btnbuyExColor.BackColor = this.clrdlg.Color;
            }
        }

        /// <summary>
        /// This handler, also named for a rejection color, sets btnSellExeColor, which
        /// defaultcolorsetting stores under "SellExecutionColor".
        /// </summary>
        private void btnSellRejcolor_Click(object sender, EventArgs e)
        {
            if (this.clrdlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.btnSellExeColor.BackColor = this.clrdlg.Color;
            }
        }

        /// <summary>
        /// Resets the six message-area colors on the buttons, then rebuilds m_MsgColorDictionary
        /// from those button colors as ARGB ints and saves through m_settings.
        /// </summary>
        public void defaultcolorsetting()
        {
            this.btnBuyOrderColor.BackColor = System.Drawing.Color.Blue;
            this.btnbuyExColor.BackColor = System.Drawing.Color.Blue;
            this.btnSellOrderColor.BackColor = System.Drawing.Color.Red;
            this.btnSellExeColor.BackColor = System.Drawing.Color.Red;
            this.btnRejectionOrderCOlor.BackColor = System.Drawing.Color.Red;
            this.btnCancelOrderColor.BackColor = System.Drawing.Color.Black;

            // Clear runs first, so each of the six keys is added to an empty collection.
            m_ConnectionSettings.m_MsgColorDictionary.Clear();

            m_ConnectionSettings.m_MsgColorDictionary.Add("BuyOrderColor", btnBuyOrderColor.BackColor.ToArgb());
            m_ConnectionSettings.m_MsgColorDictionary.Add("BuyExecutionColor", btnbuyExColor.BackColor.ToArgb());
            m_ConnectionSettings.m_MsgColorDictionary.Add("SellOrderColor", btnSellOrderColor.BackColor.ToArgb());
            m_ConnectionSettings.m_MsgColorDictionary.Add("SellExecutionColor", btnSellExeColor.BackColor.ToArgb());
            m_ConnectionSettings.m_MsgColorDictionary.Add("RejectionOrderColor", btnRejectionOrderCOlor.BackColor.ToArgb());
            m_ConnectionSettings.m_MsgColorDictionary.Add("CancelOrderColor", btnCancelOrderColor.BackColor.ToArgb());

            // The collection goes to m_settings.SetMsgAreaColor and is then saved; the saved
            // values come from the button BackColors, not from the Color constants directly.
            m_ConnectionSettings.m_settings.SetMsgAreaColor(m_ConnectionSettings.m_MsgColorDictionary);
            m_ConnectionSettings.m_settings.Save();
        }

        /// <summary>
        /// Paints market up blue and market down red, stores both as ARGB ints under "MarketUp" and
        /// "MarketDown", and saves.
        /// </summary>
        public void DefaultMarketColor()
        {
            this.btnUP.BackColor = System.Drawing.Color.Blue;
            this.btnDown.BackColor = System.Drawing.Color.Red;
            
            // Unlike defaultcolorsetting, this method adds to m_MktUpDownColor without clearing it
            // first.
            m_ConnectionSettings.m_MktUpDownColor.Add("MarketUp", btnUP.BackColor.ToArgb());
            m_ConnectionSettings.m_MktUpDownColor.Add("MarketDown", btnDown.BackColor.ToArgb());

            m_ConnectionSettings.m_settings.SetMarketUpDownColor(m_ConnectionSettings.m_MktUpDownColor);
            m_ConnectionSettings.m_settings.Save();
        }

        public void DefaultOrderWindowColor()
        {
            // Order window defaults are added to m_OrderWindowColor first. The buttons are then
            // painted by reading those entries back through Convert.ToInt32 and Color.FromArgb.
            this.m_ConnectionSettings.m_OrderWindowColor.Add("CashBuy", Color.Navy.ToArgb());
                this.m_ConnectionSettings.m_OrderWindowColor.Add("CashSell", Color.IndianRed.ToArgb());
                // The keys are spelled "InradayBuy" and "InradaySell" here, and lookups must use
                // the same spelling.
                this.m_ConnectionSettings.m_OrderWindowColor.Add("InradayBuy", Color.SteelBlue.ToArgb());
                this.m_ConnectionSettings.m_OrderWindowColor.Add("InradaySell", Color.PaleVioletRed.ToArgb());
                
                btnCashBuy.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(this.m_ConnectionSettings.m_OrderWindowColor["CashBuy"]));
                btnCashSell.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(this.m_ConnectionSettings.m_OrderWindowColor["CashSell"]));
                btnIntradayBuy.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(this.m_ConnectionSettings.m_OrderWindowColor["InradayBuy"]));
                btnIntradaySell.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(this.m_ConnectionSettings.m_OrderWindowColor["InradaySell"]));
            // The collection is handed to m_settings.SetOrderWindowColor and saved only after all
            // four buttons have been painted.
            m_ConnectionSettings.m_settings.SetOrderWindowColor(this.m_ConnectionSettings.m_OrderWindowColor);
            m_ConnectionSettings.m_settings.Save();
        }
        private void rdbtnHODB_CheckedChanged(object sender, EventArgs e)
        {
            // The row count box and its two labels are usable only while rdbtnHODB is checked.
            if (rdbtnHODB.Checked)
            {
                lblshowpart.Enabled = true;
                lblRemainPart.Enabled = true;
                txtRowCount.Enabled = true;
            }

            else
            {
                lblshowpart.Enabled = false;
                lblRemainPart.Enabled = false;
                txtRowCount.Enabled = false;
            }
        }

        private void btnTTT_Click(object sender, EventArgs e)
        {
            // SetTradeToTradecolor chooses the exchange from the Name of the clicked button.
            SetTradeToTradecolor(sender);
        }

        private void btnColorclick(object sender, EventArgs e)
        {
            SetEchangeColor(sender);           
        }             

        /// <summary>
        /// Matches the clicked button's Name against one button per exchange and opens m_colorDlg.
        /// The exchange key is looked up in MdiTrading.AllExchanges only after the dialog returns
        /// OK, so for an exchange missing from that map the dialog still shows but nothing changes.
        /// Every branch repeats this pattern with its own key.
        /// </summary>
        private void SetTradeToTradecolor(object sender)
        {
            // A sender that is not a Button throws InvalidCastException here.
            Button m_sender = (Button)sender;
            ExchangeHelper exchHelper;
            if (m_sender.Name == btnNseTTT.Name)
            {
                if (m_colorDlg.ShowDialog() == DialogResult.OK && MdiTrading.AllExchanges.ContainsKey("NSE"))
                {
                    exchHelper = MdiTrading.AllExchanges["NSE"];
                    if (MdiTrading.m_bAfterload)
                    {
                        // The comparison is on strings of the ARGB int. Pure blue, for example, is
                        // stored as "-16776961", so picking the same color again leaves changed
                        // untouched.
                        if (!exchHelper.SetTradetoTradeColor.Equals(m_colorDlg.Color.ToArgb().ToString()))
                        {
                            changed = true;
                        }
                    }
                    // The value is written even when it is unchanged and even before load; only
                    // the changed flag depends on m_bAfterload.
                    exchHelper.SetTradetoTradeColor = m_colorDlg.Color.ToArgb().ToString();
                    // The button shows the chosen color as a Color, while ExchangeHelper keeps the
                    // decimal ARGB string.
                    btnNseTTT.BackColor = m_colorDlg.Color;
                }
            }
            else if (m_sender.Name == btnBseTTT.Name)
            {
                if (m_colorDlg.ShowDialog() == DialogResult.OK && MdiTrading.AllExchanges.ContainsKey("BSE"))
                {
                    exchHelper = MdiTrading.AllExchanges["BSE"];
                    if (MdiTrading.m_bAfterload)
                    {
                        if (!exchHelper.SetTradetoTradeColor.Equals(m_colorDlg.Color.ToArgb().ToString()))
                        {
                            changed = true;
                        }
                    }
                    exchHelper.SetTradetoTradeColor = m_colorDlg.Color.ToArgb().ToString();
                    btnBseTTT.BackColor = m_colorDlg.Color;
                }
            }
            else if (m_sender.Name == btnNsefoTTT.Name)
            {
                if (m_colorDlg.ShowDialog() == DialogResult.OK && MdiTrading.AllExchanges.ContainsKey("NSEFO"))
                {
                    exchHelper = MdiTrading.AllExchanges["NSEFO"];
                    if (MdiTrading.m_bAfterload)
                    {
                        if (!exchHelper.SetTradetoTradeColor.Equals(m_colorDlg.Color.ToArgb().ToString()))
                        {
                            changed = true;
                        }
                    }
                    exchHelper.SetTradetoTradeColor = m_colorDlg.Color.ToArgb().ToString();
                    btnNsefoTTT.BackColor = m_colorDlg.Color;
                }
            }
 else if (m_sender.Name == btnNcdexTTT.Name)
            {
                if (m_colorDlg.ShowDialog() == DialogResult.OK && MdiTrading.AllExchanges.ContainsKey("NCDEX"))
                {
                    exchHelper = MdiTrading.AllExchanges["NCDEX"];
                    if (MdiTrading.m_bAfterload)
                    {
                        if (!exchHelper.SetTradetoTradeColor.Equals(m_colorDlg.Color.ToArgb().ToString()))
                        {
                            changed = true;
                        }
                    }
                    exchHelper.SetTradetoTradeColor = m_colorDlg.Color.ToArgb().ToString();
                    btnNcdexTTT.BackColor = m_colorDlg.Color;
                }
            }
 else if (m_sender.Name == btnNmceTTT.Name)
            {
                if (m_colorDlg.ShowDialog() == DialogResult.OK && MdiTrading.AllExchanges.ContainsKey("NMCE"))
                {
                    exchHelper = MdiTrading.AllExchanges["NMCE"];
                    if (MdiTrading.m_bAfterload)
                    {
                        if (!exchHelper.SetTradetoTradeColor.Equals(m_colorDlg.Color.ToArgb().ToString()))
                        {
                            changed = true;
                        }
                    }
                    exchHelper.SetTradetoTradeColor = m_colorDlg.Color.ToArgb().ToString();
                    btnNmceTTT.BackColor = m_colorDlg.Color;
                }
            }
 else if (m_sender.Name == btnNsecdTTT.Name)
            {
                if (m_colorDlg.ShowDialog() == DialogResult.OK && MdiTrading.AllExchanges.ContainsKey("NSECD"))
                {
                    exchHelper = MdiTrading.AllExchanges["NSECD"];
                    if (MdiTrading.m_bAfterload)
                    {
                        if (!exchHelper.SetTradetoTradeColor.Equals(m_colorDlg.Color.ToArgb().ToString()))
                        {
                            changed = true;
                        }
                    }
                    exchHelper.SetTradetoTradeColor = m_colorDlg.Color.ToArgb().ToString();
                    btnNsecdTTT.BackColor = m_colorDlg.Color;
                }
            }
                           else if (m_sender.Name == btnNsemfTTT.Name)
            {
                if (m_colorDlg.ShowDialog() == DialogResult.OK && MdiTrading.AllExchanges.ContainsKey("NSEMF"))
                {
                    exchHelper = MdiTrading.AllExchanges["NSEMF"];
                    if (MdiTrading.m_bAfterload)
                    {
                        if (!exchHelper.SetTradetoTradeColor.Equals(m_colorDlg.Color.ToArgb().ToString()))
                        {
                            changed = true;
                        }
                    }
                    exchHelper.SetTradetoTradeColor = m_colorDlg.Color.ToArgb().ToString();
                    btnNsemfTTT.BackColor = m_colorDlg.Color;
                }
            }
                           else if (m_sender.Name == btnMcxsxTTT.Name)
            {
                if (m_colorDlg.ShowDialog() == DialogResult.OK && MdiTrading.AllExchanges.ContainsKey("MCXSX"))
                {
                    exchHelper = MdiTrading.AllExchanges["MCXSX"];
                    if (MdiTrading.m_bAfterload)
                    {
                        if (!exchHelper.SetTradetoTradeColor.Equals(m_colorDlg.Color.ToArgb().ToString()))
                        {
                            changed = true;
                        }
                    }
                    exchHelper.SetTradetoTradeColor = m_colorDlg.Color.ToArgb().ToString();
                    btnMcxsxTTT.BackColor = m_colorDlg.Color;
                }
            }
                                      else if (m_sender.Name == btnMcxTTT.Name)
            {
                if (m_colorDlg.ShowDialog() == DialogResult.OK && MdiTrading.AllExchanges.ContainsKey("MCX"))
                {
                    exchHelper = MdiTrading.AllExchanges["MCX"];
                    if (MdiTrading.m_bAfterload)
                    {
                        if (!exchHelper.SetTradetoTradeColor.Equals(m_colorDlg.Color.ToArgb().ToString()))
                        {
                            changed = true;
                        }
                    }
                    exchHelper.SetTradetoTradeColor = m_colorDlg.Color.ToArgb().ToString();
                    btnMcxTTT.BackColor = m_colorDlg.Color;
                }
            }
                       else if (m_sender.Name == btnBsefoTTT.Name)
            {
                if (m_colorDlg.ShowDialog() == DialogResult.OK && MdiTrading.AllExchanges.ContainsKey("BSEFO"))
                {
                    exchHelper = MdiTrading.AllExchanges["BSEFO"];
                    if (MdiTrading.m_bAfterload)
                    {
                        if (!exchHelper.SetTradetoTradeColor.Equals(m_colorDlg.Color.ToArgb().ToString()))
                        {
                            changed = true;
                        }
                    }
                    exchHelper.SetTradetoTradeColor = m_colorDlg.Color.ToArgb().ToString();
                    btnBsefoTTT.BackColor = m_colorDlg.Color;
                }
            }
                     else if (m_sender.Name == btnDgcxTTT.Name)
            {
                if (m_colorDlg.ShowDialog() == DialogResult.OK && MdiTrading.AllExchanges.ContainsKey("DGCX"))
                {
                    exchHelper = MdiTrading.AllExchanges["DGCX"];
                    if (MdiTrading.m_bAfterload)
                    {
                        if (!exchHelper.SetTradetoTradeColor.Equals(m_colorDlg.Color.ToArgb().ToString()))
                        {
                            changed = true;
                        }
                    }
                    exchHelper.SetTradetoTradeColor = m_colorDlg.Color.ToArgb().ToString();
                    btnDgcxTTT.BackColor = m_colorDlg.Color;
                }
            }
                        else if (m_sender.Name == btnMSMTTT.Name)
                        {
                            // The last three branches follow the same pattern for the "MSM",
                            // "MCXSXCM" and "MCXSXFO" keys.
                            if (m_colorDlg.ShowDialog() == DialogResult.OK && MdiTrading.AllExchanges.ContainsKey("MSM"))
                            {
                                exchHelper = MdiTrading.AllExchanges["MSM"];
                                if (MdiTrading.m_bAfterload)
                                {
                                    if (!exchHelper.SetTradetoTradeColor.Equals(m_colorDlg.Color.ToArgb().ToString()))
                                    {
                                        changed = true;
                                    }
                                }

                                exchHelper.SetTradetoTradeColor = m_colorDlg.Color.ToArgb().ToString();
                                btnMSMTTT.BackColor = m_colorDlg.Color;
                            }
                        }
                        else if (m_sender.Name == btnMCXSXCMTTT.Name)
                        {
                            if (m_colorDlg.ShowDialog() == DialogResult.OK && MdiTrading.AllExchanges.ContainsKey("MCXSXCM"))
                            {
                                exchHelper = MdiTrading.AllExchanges["MCXSXCM"];
                                if (MdiTrading.m_bAfterload)
                                {
                                    if (!exchHelper.SetTradetoTradeColor.Equals(m_colorDlg.Color.ToArgb().ToString()))
                                    {
                                        changed = true;
                                    }
                                }

                                exchHelper.SetTradetoTradeColor = m_colorDlg.Color.ToArgb().ToString();
                                btnMCXSXCMTTT.BackColor = m_colorDlg.Color;
                            }
                        }
                        else if (m_sender.Name == btnMCXSXFOTTT.Name)
                        {
                            // A sender matching no button name falls past every branch, so no
                            // dialog opens and nothing changes.
                            if (m_colorDlg.ShowDialog() == DialogResult.OK && MdiTrading.AllExchanges.ContainsKey("MCXSXFO"))
                            {
                                exchHelper = MdiTrading.AllExchanges["MCXSXFO"];
                                if (MdiTrading.m_bAfterload)
                                {
                                    if (!exchHelper.SetTradetoTradeColor.Equals(m_colorDlg.Color.ToArgb().ToString()))
                                    {
                                        changed = true;
                                    }
                                }

                                exchHelper.SetTradetoTradeColor = m_colorDlg.Color.ToArgb().ToString();
                                btnMCXSXFOTTT.BackColor = m_colorDlg.Color;
                            }
                        }
        }           
    }
}
