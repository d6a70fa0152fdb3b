/*
 * Handles the Save button of the general settings form: it checks the form's input, then copies
 * every setting on the form into the shared m_ConnectionSettings object and into a ServerType
 * entry keyed by connection type. When MdiTrading.m_bAfterload is set, it first compares the form
 * against the stored values and sets the form's changed field for any difference. This comparison
 * must run before the write-back, because the write-back clears and refills the same lists it
 * reads. It then sends the user's chosen field list to the OMS service and persists the settings
 * with SaveSettings. Plugin settings forms are applied, the user is told whether a re-login is
 * needed, and the form closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Trading;
using C1.Win.C1Command;
using Trading.Plugin;
using PluginInterface;
using System.Collections.Generic;
using System.Resources;
using System.Drawing.Text;
using System.Linq;
using System.Net.NetworkInformation;

namespace Trading
{
    /// <summary>
    /// Summary description for GeneralSettings.
    /// </summary>
    public partial class GeneralSettings : System.Windows.Forms.Form
    {
        /// <summary>
        /// The steps run in a fixed order: validation, reading radio and text values, change
        /// detection, writing into the shared objects, and then persisting. Each validation failure
        /// returns before anything is written. The failures after SetOTReceiverSettings and after
        /// the OMS error prompt also return, but by then the in-memory settings already hold the
        /// new values.
        /// </summary>
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            // This blank instance is used only for the comparisons when no saved entry exists
            // for the active type.
            ServerType serverSetting = new ServerType();
            #region Validations
            // If the venue check fails, a message is shown, the tab control is rebuilt with
            // tpgIndia as its first page so the user can fix the selection, and nothing is saved.
            if (!VenueSelectCheck())
            {
                MessageBox.Show(MdiTrading.resources.GetString("message66"), MdiTrading.AppName + MdiTrading.resources.GetString("message119"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                tctrlGeneralSettings.TabPages.Clear();
                tctrlGeneralSettings.TabPages.Insert(0, tpgIndia);
                tctrlGeneralSettings.SelectedIndex = 1;
                return;
            }

            // The download center URL is required, but only an exact empty string is rejected
            // here; a value of spaces passes this check and is trimmed to empty at the store step.
            if (txtDownloadCenter.Text.Equals(""))
            {
                MessageBox.Show("URL empty", "URL ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }


            // ValidateFields reports its own errors, so this line only stops the save when it
            // returns false.
            if (!ValidateFields())
            {
                return;
            }
            // Primary check
            if (rdbprimarymds.Checked == true)
            {
                // The checks depend on the MDS radio: with rdbprimarymds checked, the primary IP
                // and its ports are required; otherwise the secondary set is required. The other
                // set is still saved, even if it is blank.
                if ((txtServerIP.Text == null) || (txtServerIP.Text == ""))
                {
                    MessageBox.Show(MdiTrading.resources.GetString("message259"), MdiTrading.resources.GetString("Settings"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    txtServerIP.Focus();
                    return;
                }

                // Each port box is required only while it is enabled, so a disabled, empty port
                // passes and later parses to 0 through TryParse.
                if (txtServerPort.Enabled == true)
                {
                    if ((txtServerPort.Text == "") || (txtServerPort.Text == null))
                    {
                        MessageBox.Show("Invalid Server Port", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        txtServerPort.Focus();
                        return;
                    }
                }

                if (txtUDPPort.Enabled == true)
                {
                    if ((txtUDPPort.Text == "") || (txtUDPPort.Text == null))
                    {
                        MessageBox.Show("Invalid UDPPort", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        txtUDPPort.Focus();
                        return;
                    }
                }
            }

            // Secondary check
            else
            {
                if (txtsecondaryserverIP.Text == null || txtsecondaryserverIP.Text == "")
                {
                    MessageBox.Show(MdiTrading.resources.GetString("message259"), MdiTrading.resources.GetString("Settings"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    txtsecondaryserverIP.Focus();
                    return;
                }
                if (txtsecondaryserverport.Enabled == true)
                {
                    if ((txtsecondaryserverport.Text == "") || (txtsecondaryserverport.Text == null))
                    {
                        MessageBox.Show("Invalid Server Port", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        txtsecondaryserverport.Focus();
                        return;
                    }
                }

                if (txtsecondaryudpport.Enabled == true)
                {
                    if ((txtsecondaryudpport.Text == "") || (txtsecondaryudpport.Text == null))
                    {
                        MessageBox.Show("Invalid UDPPort", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        txtsecondaryudpport.Focus();
                        return;
                    }
                }
            }
            // The proxy IP is only required when the proxy is enabled; Trim makes a value of
            // spaces count as empty.
            if ((txtProxyIP.Text.Trim() == "") && (chkEnableProxy.Checked == true))
            {
                MessageBox.Show(MdiTrading.resources.GetString("message260"), MdiTrading.resources.GetString("Settings"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                return;
            }
            #endregion

            #region Declaration
            int serverPort, proxyPort, udpPort, secondaryserverport, secondaryudpport;
            // The base confirmation text; it gets the re-login lines appended further down when
            // any setting is found to have changed.
            string messageString = MdiTrading.resources.GetString("message255") + "\n";
            // When a server entry already exists for the active connection type, the comparisons
            // and the writes below use that entry. Otherwise they use the blank instance created
            // above.
            if (m_ConnectionSettings.m_ServerSettings.ContainsKey(m_ConnectionSettings.ActiveConnType))
            {
                serverSetting = m_ConnectionSettings.m_ServerSettings[m_ConnectionSettings.ActiveConnType];
            }
            string connectiontype = "";
            // The connection type comes from the radio buttons, and "Localnetwork" is the fallback
            // when neither Leased nor VSAT is checked. This string is also the dictionary key
            // under which serverSetting is stored again.
            if (rdbtnLeased.Checked == true)
            {
                connectiontype = "Leased";
            }
            else if (rdbtnVSAT.Checked == true)
            {
                connectiontype = "VSAT";
            }
            else
            {
                connectiontype = "Localnetwork";
            }
            // Removing the key here lets the Add inside the try block succeed for the same key.
            // Dictionary.Add throws ArgumentException if the key is still present.
            m_ConnectionSettings.m_ServerSettings.Remove(connectiontype);
            // If none of the three protocol radios is checked, the protocol stays empty, and the
            // port switch further down then matches no case.
            string protocolSelected = "";
            if (rdbHttp.Checked == true)
            {
                protocolSelected = "HTTP";
            }
            else if (rdbTcp.Checked == true)
            {
                protocolSelected = "TCP";
            }
            else if (rdbUdp.Checked == true)
            {
                protocolSelected = "UDP";
            }
            // TryParse leaves 0 in the output on empty or non-numeric text. For example, a
            // disabled UDP port box holding "" gives udpPort 0, and 0 is what gets compared
            // against the stored entry.
            int.TryParse(txtServerPort.Text, out serverPort);
            int.TryParse(txtProxyPort.Text, out proxyPort);
            int.TryParse(txtUDPPort.Text, out udpPort);
            int.TryParse(txtsecondaryserverport.Text, out secondaryserverport);
            int.TryParse(txtsecondaryudpport.Text, out secondaryudpport);
            string ExpirySymbol;
            // The F&O gain/loss mode is kept as a one-letter code: E, N or D for the three radios,
            // with C as the fallback when none is checked. It is written to the shared settings
            // right away and is not part of the change detection.
            if (rdbExpiry.Checked == true)
            {
                ExpirySymbol = "E";
            }
            else if (rdbNormal.Checked == true)
            {
                ExpirySymbol = "N";
            }

            else if (rdbDaily.Checked == true)
            {
                ExpirySymbol = "D";
            }
            else
            {
                ExpirySymbol = "C";
            }
            m_ConnectionSettings.strFOGainLoss = ExpirySymbol;

            #endregion

            #region Carriying out update

            // Change detection runs only when this flag is set. Any single difference sets the
            // form-level changed field, which decides later whether the user is offered a logout.
            // Nothing in this method sets changed back to false.
            if (MdiTrading.m_bAfterload)
            {
                // Compares the parsed and raw form values with the stored server entry. The text
                // fields are compared untrimmed here but stored trimmed below, so a value with a
                // trailing space counts as a change on every save.
                if (!txtServerIP.Text.Equals(serverSetting.m_serverip)
                    || serverSetting.m_bProxy != chkEnableProxy.Checked
                    || serverSetting.m_serverport != serverPort
                    || serverSetting.m_proxyport != proxyPort
                    || !serverSetting.m_connprotocol.Equals(protocolSelected)
                    || !serverSetting.m_conntype.Equals(connectiontype)
                    || !serverSetting.m_proxyip.Equals(txtProxyIP.Text)
                    || serverSetting.m_webservice != txtWebservice.Text
                    || serverSetting.m_downloadcenter != txtDownloadCenter.Text
                    || serverSetting.m_transip != tXtTranServer.Text
                    || serverSetting.m_SecondaryTransIP != txtSecondaryTrans.Text
                    || serverSetting.m_UDPport != udpPort
                    || serverSetting.m_secondaryudpport != secondaryudpport
                    || serverSetting.m_secondaryserverport != secondaryserverport
                    || !txtsecondaryserverIP.Text.Equals(serverSetting.m_secondaryserverip)
                    || !txtautorefresh.Text.Equals(m_ConnectionSettings.SetGetautorereshinterval.ToString())
                    )
                {
                    changed = true;

                }
                // popups still holds the previous save's flags at this point; it is cleared and
                // refilled further down. A stored "SecondaryIP" flag with Primary now selected, or
                // the reverse, therefore counts as a change.
                if ((m_ConnectionSettings.popups.Contains("SecondaryIP") && rdbPrimary.Checked) ||
                    (m_ConnectionSettings.popups.Contains("PrimaryIP") && rdbSecondary.Checked))
                {
                    changed = true;
                }
                // Same check for the market data server choice. The code uses "ip" as the flag for
                // the primary MDS and "SecondaryMDSIP" as the flag for the secondary one, matching
                // the flags added further down.
                if ((m_ConnectionSettings.popups.Contains("SecondaryMDSIP") && rdbprimarymds.Checked) ||
                  (m_ConnectionSettings.popups.Contains("ip") && rdbSecondarymds.Checked))
                {
                    changed = true;
                }

                // Each exchange checkbox is compared with whether the saved exchanges list
                // contains its code. This must happen before the list is cleared and rebuilt.
                if (m_ConnectionSettings.exchanges.Contains("NSE") != chkNSE.Checked
                    || m_ConnectionSettings.exchanges.Contains("BSE") != chkBSE.Checked
                    || m_ConnectionSettings.exchanges.Contains("NSEFO") != chkNSEFAO.Checked
                    || m_ConnectionSettings.exchanges.Contains("BSEFO") != chkBSEFAO.Checked
                    || m_ConnectionSettings.exchanges.Contains("NCDEX") != chkNCDEX.Checked
                    || m_ConnectionSettings.exchanges.Contains("NMCE") != chkNMCE.Checked
                    || m_ConnectionSettings.exchanges.Contains("TADAWUL") != chkTadawul.Checked
                    || m_ConnectionSettings.exchanges.Contains("MSM") != chkMSM.Checked
                    || m_ConnectionSettings.exchanges.Contains("NSECD") != chkNSECD.Checked
                    || m_ConnectionSettings.exchanges.Contains("MCXSX") != chkMCXSX.Checked
                    || m_ConnectionSettings.exchanges.Contains("MCX") != chkMCX.Checked
                    || m_ConnectionSettings.exchanges.Contains("NSEMF") != chkNSEMF.Checked
                    || m_ConnectionSettings.exchanges.Contains("DGCX") != chkDGCX.Checked
                    || m_ConnectionSettings.exchanges.Contains("MCXSXCM") != chkMCXSXCM.Checked
                     || m_ConnectionSettings.exchanges.Contains("MCXSXFO") != chkMCXSXFO.Checked)
                {
                    changed = true;
                }
                // The thread count only matters when order threading is checked, so a changed
                // count while threading is off does not set changed.
                if (!m_ConnectionSettings.GetDealerLocation().Equals(txtDealerLocation.Text)
                    || !m_ConnectionSettings.GetOmsReqTimeOut().Equals(txtOMSReqTimeOut.Text)
                    || !m_ConnectionSettings.GetOmsReportTimeOut().Equals(txtReportTimeout.Text)
                    || !m_ConnectionSettings.ordThread.Equals(chkAllowOrdThread.Checked)
                    || !m_ConnectionSettings.b_BandWidth.Equals(chkBandwidth.Checked)
                    || ((chkAllowOrdThread.Checked) && !m_ConnectionSettings.ordThreadCount.ToString().Equals(txtThreadCount.Text.Trim())))
                {
                    changed = true;
                }
                // BlinkTimer is stored as the inverse of the optimize-bandwidth box. Equality with
                // the current box state therefore means the box was toggled. For example, stored
                // "True" means optimize was off; if it is now checked, "TRUE" equals "TRUE" and
                // changed is set.
                if ((m_ConnectionSettings.BlinkTimer.ToUpper()).Equals(chkOptimizeBw.Checked.ToString().ToUpper()))
                {
                    changed = true;
                }
                if (!m_ConnectionSettings.LockTime.Equals(txtLockTime.Text))
                {
                    changed = true;
                }
                // The TCP fallback checkbox counts as a change only when UDP is the selected
                // protocol.
                if (rdbUdp.Checked && chkTcp.Checked != serverSetting.m_EnableTcp)
                {
                    changed = true;
                }
                if (m_ConnectionSettings.b_ForeColor != rdbForeColor.Checked)
                {
                    changed = true;
                }
                // OverrideExchangeColor is kept as the text form of a bool, so the comparison
                // upper-cases both sides to ignore case.
                if (!m_ConnectionSettings.OverrideExchangeColor.ToUpper().Equals(chkoverrideExchangeColor.Checked.ToString().ToUpper()))
                {
                    changed = true;
                }
            }
            // From here on the form values are written into serverSetting. Text is trimmed before
            // it is stored, and the ports use TryParse straight into the entry's fields, so bad
            // input stores 0.
            serverSetting.m_connprotocol = protocolSelected;
            serverSetting.m_serverip = txtServerIP.Text.Trim();
            serverSetting.m_proxyip = txtProxyIP.Text.Trim();
            int.TryParse(txtServerPort.Text.Trim(), out serverSetting.m_serverport);
            int.TryParse(txtProxyPort.Text.Trim(), out serverSetting.m_proxyport);
            int.TryParse(txtUDPPort.Text.Trim(), out serverSetting.m_UDPport);
            serverSetting.m_primaryMDSIpCheck = rdbprimarymds.Checked;

            serverSetting.m_secondaryserverip = txtsecondaryserverIP.Text.Trim();
            int.TryParse(txtsecondaryserverport.Text.Trim(), out serverSetting.m_secondaryserverport);
            int.TryParse(txtsecondaryudpport.Text.Trim(), out serverSetting.m_secondaryudpport);
            serverSetting.m_secondaryMDSIpcheck = rdbSecondarymds.Checked;

            // For a leased line with URL display enabled, the transaction server text goes to the
            // settings reader's URL instead of the entry. Primary or Secondary decides which text
            // box is used, and the Validate button is enabled. In the other branch the two
            // transaction addresses are stored on the entry and Validate is disabled.
            if (rdbtnLeased.Checked == true && MdiTrading.m_ConnSettingsReader.ShowURL == true)
            {
                if (rdbPrimary.Checked == true)
                {
                    MdiTrading.m_ConnSettingsReader.URL = tXtTranServer.Text;
                    btnValidate.Enabled = true;
                }
                else
                {
                    MdiTrading.m_ConnSettingsReader.URL = txtSecondaryTrans.Text;
                    btnValidate.Enabled = true;
                }
            }
            else
            {
                serverSetting.m_transip = tXtTranServer.Text.Trim();
                serverSetting.m_SecondaryTransIP = txtSecondaryTrans.Text.Trim();
                btnValidate.Enabled = false;
            }


            serverSetting.m_webservice = txtWebservice.Text.Trim();
            serverSetting.m_downloadcenter = txtDownloadCenter.Text.Trim();
            serverSetting.m_bProxy = chkEnableProxy.Checked;
            serverSetting.m_EnableTcp = chkTcp.Checked;
            serverSetting.m_conntype = connectiontype;
            // The single server port is also copied into the field for the chosen protocol. For
            // example, TCP on port 9000 sets m_TCPport to 9000, and the HTTP and remote port
            // fields keep their previous values.
            switch (serverSetting.m_connprotocol)
            {
                case "TCP":
                    serverSetting.m_TCPport = serverSetting.m_serverport;
                    break;

                case "UDP":
                    serverSetting.m_RemotePort = serverSetting.m_serverport;
                    break;

                case "HTTP":
                    serverSetting.m_HTTPport = serverSetting.m_serverport;
                    break;
            }

            // decimal.TryParse yields 0 on bad input, so text such as "abc" is stored as "0". A
            // value such as "2.5" is stored as "2.5".
            decimal marginviolationpct = 0;
            decimal.TryParse(txtMarginvoilationpct.Text.Trim(), out marginviolationpct);

            m_ConnectionSettings.Updationpct = marginviolationpct.ToString();

            // ActiveConnType is switched to the connection type chosen on the form, so the next
            // save looks up the entry that this save stores.
            m_ConnectionSettings.ActiveConnType = connectiontype;
            m_ConnectionSettings.DealerLocation = txtDealerLocation.Text;
            m_ConnectionSettings.OMSTimeOut = txtOMSReqTimeOut.Text;
            m_ConnectionSettings.OMSReportTimeOut = txtReportTimeout.Text;
            m_ConnectionSettings.ChartPlotingInterval = txtChartPlotingInterval.Text;
            // Convert.ToInt32 throws FormatException on empty or non-numeric row-count text,
            // unlike the TryParse calls above, and this line is outside the try block.
            m_ConnectionSettings.SetGetHOQueryRowCount = Convert.ToInt32(txtRowCount.Text);
            m_ConnectionSettings.LogoutTime = txtLogoutTime.Text;
            m_ConnectionSettings.LockTime = txtLockTime.Text;
            m_ConnectionSettings.b_Logout = chkLogoutTime.Checked;
            m_ConnectionSettings.CallBackNo = txtCallBackno.Text;
            m_ConnectionSettings.MailHostName = txtMailHostName.Text;
            m_ConnectionSettings.b_DefaultOrdStatusFocus = chkDefaultOrdStatusFocus.Checked;
            m_ConnectionSettings.ShowOrderStatusSettings = chkShowOrderstatusSettings.Checked;
            m_ConnectionSettings.showResearchWatch = chkCreateResearchWorkspace.Checked;
            m_ConnectionSettings.m_SaveLTPMarketData = chkMarketData.Checked;
            m_ConnectionSettings.m_ManualSquareOff = cb_ManualSquareOff.Checked;
            m_ConnectionSettings.m_PortfolioExpiry = cb_PortfolioExpiry.Checked;

            m_ConnectionSettings.OrderFilter = chkOrderFilter.Checked;
            m_ConnectionSettings.RemoveStatus = chkRemoveStatus.Checked;
            // Each color dictionary is cleared and refilled, so the fixed keys are never added
            // twice. ToArgb packs each button's back color into one 32-bit ARGB int.
            m_ConnectionSettings.m_MsgColorDictionary.Clear();
            m_ConnectionSettings.m_MsgColorDictionary.Add("BuyOrderColor", btnBuyOrderColor.BackColor.ToArgb());
            m_ConnectionSettings.m_MsgColorDictionary.Add("BuyExecutionColor", btnbuyExColor.BackColor.ToArgb());
            m_ConnectionSettings.m_MsgColorDictionary.Add("SellOrderColor", btnSellOrderColor.BackColor.ToArgb());
            m_ConnectionSettings.m_MsgColorDictionary.Add("SellExecutionColor", btnSellExeColor.BackColor.ToArgb());
            m_ConnectionSettings.m_MsgColorDictionary.Add("RejectionOrderColor", btnRejectionOrderCOlor.BackColor.ToArgb());
            m_ConnectionSettings.m_MsgColorDictionary.Add("CancelOrderColor", btnCancelOrderColor.BackColor.ToArgb());
            m_ConnectionSettings.m_MktUpDownColor.Clear();
            m_ConnectionSettings.m_MktUpDownColor.Add("MarketUp", btnUP.BackColor.ToArgb());
            m_ConnectionSettings.m_MktUpDownColor.Add("MarketDown", btnDown.BackColor.ToArgb());
            m_ConnectionSettings.m_OrderWindowColor.Clear();
            m_ConnectionSettings.m_OrderWindowColor.Add("CashBuy", btnCashBuy.BackColor.ToArgb());
            m_ConnectionSettings.m_OrderWindowColor.Add("CashSell", btnCashSell.BackColor.ToArgb());
            m_ConnectionSettings.m_OrderWindowColor.Add("InradayBuy", btnIntradayBuy.BackColor.ToArgb());
            m_ConnectionSettings.m_OrderWindowColor.Add("InradaySell", btnIntradaySell.BackColor.ToArgb());
            m_ConnectionSettings.m_OrderStatusColor.Clear();
            // The order-status color keys reuse the button names as dictionary keys.
            m_ConnectionSettings.m_OrderStatusColor.Add("btnColorNseBuy", btnColorNseBuy.BackColor.ToArgb());
            m_ConnectionSettings.m_OrderStatusColor.Add("btnColorNseSell", btnColorNseSell.BackColor.ToArgb());
            m_ConnectionSettings.m_OrderStatusColor.Add("btnColorNsefoBuy", btnColorNsefoBuy.BackColor.ToArgb());
            m_ConnectionSettings.m_OrderStatusColor.Add("btnColorNsefoSell", btnColorNsefoSell.BackColor.ToArgb());
            m_ConnectionSettings.m_OrderStatusColor.Add("btnColorNsecdBuy", btnColorNsecdBuy.BackColor.ToArgb());
            m_ConnectionSettings.m_OrderStatusColor.Add("btnColorNsecdSell", btnColorNsecdSell.BackColor.ToArgb());
            m_ConnectionSettings.m_OrderStatusColor.Add("btnColorNsemfBuy", btnColorNsemfBuy.BackColor.ToArgb());
            m_ConnectionSettings.m_OrderStatusColor.Add("btnColorNsemfSell", btnColorNsemfSell.BackColor.ToArgb());
            m_ConnectionSettings.m_OrderStatusColor.Add("btnColorBseBuy", btnColorBseBuy.BackColor.ToArgb());
            m_ConnectionSettings.m_OrderStatusColor.Add("btnColorBseSell", btnColorBseSell.BackColor.ToArgb());
            m_ConnectionSettings.m_OrderStatusColor.Add("btnColorBsefoBuy", btnColorBsefoBuy.BackColor.ToArgb());
            m_ConnectionSettings.m_OrderStatusColor.Add("btnColorBsefoSell", btnColorBsefoSell.BackColor.ToArgb());
            m_ConnectionSettings.m_OrderStatusColor.Add("btnColorNcdexBuy", btnColorNcdexBuy.BackColor.ToArgb());
            m_ConnectionSettings.m_OrderStatusColor.Add("btnColorNcdexSell", btnColorNcdexSell.BackColor.ToArgb());
            m_ConnectionSettings.m_OrderStatusColor.Add("btnColorNmceBuy", btnColorNmceBuy.BackColor.ToArgb());
            m_ConnectionSettings.m_OrderStatusColor.Add("btnColorNmceSell", btnColorNmceSell.BackColor.ToArgb());
            m_ConnectionSettings.m_OrderStatusColor.Add("btnColorMcxBuy", btnColorMcxBuy.BackColor.ToArgb());
            m_ConnectionSettings.m_OrderStatusColor.Add("btnColorMcxSell", btnColorMcxSell.BackColor.ToArgb());
            m_ConnectionSettings.m_OrderStatusColor.Add("btnColorMcxsxBuy", btnColorMcxsxBuy.BackColor.ToArgb());
            m_ConnectionSettings.m_OrderStatusColor.Add("btnColorMcxsxSell", btnColorMcxsxSell.BackColor.ToArgb());
            // These radios map to 1, 2 and 3. Each if runs on its own, so if none is checked the
            // previously stored style is kept.
            if (rdbtnlastExecTotal.Checked == true)
            {
                m_ConnectionSettings.SetGetExecPopStyle = 1;
            }
            if (rdbtnlastExec.Checked == true)
            {
                m_ConnectionSettings.SetGetExecPopStyle = 2;
            }
            if (rdbtnTotalExec.Checked == true)
            {
                m_ConnectionSettings.SetGetExecPopStyle = 3;
            }

            // The order view style is set the same way: 1 for client orders, 2 for all orders, 3
            // for own orders, and unchanged if no radio is checked.
            if (rdbtnClientOrd.Checked == true)
            {
                m_ConnectionSettings.SetGetshowOrderStyle = 1;
            }
            if (rdbtnAllOrd.Checked == true)
            {
                m_ConnectionSettings.SetGetshowOrderStyle = 2;
            }
            if (rdbtnOwnOrders.Checked == true)
            {
                m_ConnectionSettings.SetGetshowOrderStyle = 3;
            }
            // With threading on, the count is parsed straight into the shared field, and bad text
            // leaves 0. With threading off, parsing "0" sets the count to 0.
            if (chkAllowOrdThread.Checked == true)
            {
                m_ConnectionSettings.ordThread = true;
                int.TryParse(txtThreadCount.Text.Trim(), out m_ConnectionSettings.ordThreadCount);
            }
            else
            {
                m_ConnectionSettings.ordThread = false;
                int.TryParse("0", out m_ConnectionSettings.ordThreadCount);
            }

            #region Bandwidth
            m_ConnectionSettings.b_BandWidth = chkBandwidth.Checked;
            #endregion
            #region ForeColor
            m_ConnectionSettings.b_ForeColor = rdbForeColor.Checked;
            #endregion

            // The exchanges list is rebuilt from scratch, one code per checked box, in this fixed
            // order. The next save's comparison then reads these codes.
            m_ConnectionSettings.exchanges.Clear();
            if (chkNSE.Checked == true)
            {
                m_ConnectionSettings.exchanges.Add("NSE");
            }

            if (chkBSE.Checked == true)
            {
                m_ConnectionSettings.exchanges.Add("BSE");
            }

            if (chkNSEFAO.Checked == true)
            {
                m_ConnectionSettings.exchanges.Add("NSEFO");
            }

            if (chkBSEFAO.Checked == true)
            {
                m_ConnectionSettings.exchanges.Add("BSEFO");
            }

            if (chkTadawul.Checked == true)
            {
                m_ConnectionSettings.exchanges.Add("TADAWUL");
            }

            if (chkNCDEX.Checked == true)
            {
                m_ConnectionSettings.exchanges.Add("NCDEX");
            }

            if (chkNMCE.Checked == true)
            {
                m_ConnectionSettings.exchanges.Add("NMCE");
            }

            if (chkMSM.Checked == true)
            {
                m_ConnectionSettings.exchanges.Add("MSM");
            }

            if (chkNSECD.Checked == true)
            {
                m_ConnectionSettings.exchanges.Add("NSECD");
            }

            if (chkMCXSX.Checked == true)
            {
                m_ConnectionSettings.exchanges.Add("MCXSX");
            }

            if (chkMCX.Checked == true)
            {
                m_ConnectionSettings.exchanges.Add("MCX");
            }
            if (chkNSEMF.Checked == true)
            {
                m_ConnectionSettings.exchanges.Add("NSEMF");
            }
            if (chkDGCX.Checked == true)
            {
                m_ConnectionSettings.exchanges.Add("DGCX");
            }

            if (chkMCXSXCM.Checked == true)
            {
                m_ConnectionSettings.exchanges.Add("MCXSXCM");
            }

            if (chkMCXSXFO.Checked == true)
            {
                m_ConnectionSettings.exchanges.Add("MCXSXFO");
            }


            // The second set of exchange checkboxes, whose names end in 1, fills a separate
            // SymbollistDownloadblock list with the same exchange codes.
            m_ConnectionSettings.SymbollistDownloadblock.Clear();
            if (chkNSE1.Checked == true)
            {
                m_ConnectionSettings.SymbollistDownloadblock.Add("NSE");
            }

            if (chkBSE1.Checked == true)
            {
                m_ConnectionSettings.SymbollistDownloadblock.Add("BSE");
            }

            if (chkNSEFO1.Checked == true)
            {
                m_ConnectionSettings.SymbollistDownloadblock.Add("NSEFO");
            }

            if (chkBSEFO1.Checked == true)
            {
                m_ConnectionSettings.SymbollistDownloadblock.Add("BSEFO");
            }

            if (chkNCDEX1.Checked == true)
            {
                m_ConnectionSettings.SymbollistDownloadblock.Add("NCDEX");
            }

            if (chkNMCE1.Checked == true)
            {
                m_ConnectionSettings.SymbollistDownloadblock.Add("NMCE");
            }

            if (chkNSECD1.Checked == true)
            {
                m_ConnectionSettings.SymbollistDownloadblock.Add("NSECD");
            }

            if (chkMCXSX1.Checked == true)
            {
                m_ConnectionSettings.SymbollistDownloadblock.Add("MCXSX");
            }

            if (chkMCX1.Checked == true)
            {
                m_ConnectionSettings.SymbollistDownloadblock.Add("MCX");
            }

            if (chkNSEMF1.Checked == true)
            {
                m_ConnectionSettings.SymbollistDownloadblock.Add("NSEMF");
            }

            if (chkDGCX1.Checked == true)
            {
                m_ConnectionSettings.SymbollistDownloadblock.Add("DGCX");
            }

            if (chkMCXSXCM1.Checked == true)
            {
                m_ConnectionSettings.SymbollistDownloadblock.Add("MCXSXCM");
            }

            if (chkMCXSXFO1.Checked == true)
            {
                m_ConnectionSettings.SymbollistDownloadblock.Add("MCXSXFO");
            }

            if (chkMSM1.Checked == true)
            {
                m_ConnectionSettings.SymbollistDownloadblock.Add("MSM");
            }


            // popups is a flat list of string flags that mixes popup toggles, focus options,
            // server selection markers and the database choice. Clearing it here means every flag
            // is re-derived from the current form state. The one exception is "SelectClientCode",
            // which is added later.
            m_ConnectionSettings.popups.Clear();

            if (chkProductTypeFocus.Checked == true)
            {
                m_ConnectionSettings.popups.Add("FocusProductType");
            }

            if (chkAlert.Checked == true)
            {
                m_ConnectionSettings.popups.Add("Alert");
            }

            if (chkMarketOpenClose.Checked == true)
            {
                m_ConnectionSettings.popups.Add("MktOpen");
            }

            if (chkOrderConfirmation.Checked == true)
            {
                m_ConnectionSettings.popups.Add("OrderConfirm");
            }

            if (chkCancelConfirmation.Checked == true)
            {
                m_ConnectionSettings.popups.Add("CancelConfirm");
            }

            if (chkLMTtoMKTOrder.Checked == true)
            {
                m_ConnectionSettings.popups.Add("LMTtoMKT");
            }

            // The four focus radios each add their own flag independently. Every radio that is
            // checked contributes a flag.
            if (rdbOrderLotFocus.Checked == true)
            {
                m_ConnectionSettings.popups.Add("FocusLot");
            }
            if (rdbFocuslot.Checked == true)
            {
                m_ConnectionSettings.popups.Add("FocusonLot");
            }
            if (rdbFocusqty.Checked == true)
            {
                m_ConnectionSettings.popups.Add("FocusonQty");
            }
            if (rdbFocusonqty.Checked == true)
            {
                m_ConnectionSettings.popups.Add("FocusQty");
            }
            if (chkIntradayPositionAll.Checked == true)
            {
                m_ConnectionSettings.popups.Add("IntradayPositionAll");
            }

            if (chkClientCode.Checked == true)
            {
                m_ConnectionSettings.popups.Add("ClientCode");
            }

            if (chkSymbol.Checked == true)
            {
                m_ConnectionSettings.popups.Add("Symbol");
            }

            if (chkQuantity.Checked == true)
            {
                m_ConnectionSettings.popups.Add("Quantity");
            }

            if (chkprice.Checked == true)
            {
                m_ConnectionSettings.popups.Add("Price");
            }

            // The primary or secondary transaction server choice is recorded as a flag that the
            // change detection above reads on the next save.
            if (rdbPrimary.Checked == true)
            {
                m_ConnectionSettings.popups.Add("PrimaryIP");
            }

            else if (rdbSecondary.Checked == true)
            {
                m_ConnectionSettings.popups.Add("SecondaryIP");
            }

            // For the market data server, "ip" marks the primary choice and "SecondaryMDSIP" the
            // secondary choice.
            if (rdbprimarymds.Checked == true)
            {
                m_ConnectionSettings.popups.Add("ip");
            }
            else if (rdbSecondarymds.Checked == true)
            {
                m_ConnectionSettings.popups.Add("SecondaryMDSIP");
            }

            if (chkTradeSummary.Checked == true)
            {
                m_ConnectionSettings.popups.Add("TradeSummaryAll");
            }

            if (chkOrderBookAll.Checked == true)
            {
                m_ConnectionSettings.popups.Add("OrderBookAll");
            }

            if (chkOrderExecution.Checked == true)
            {
                m_ConnectionSettings.popups.Add("OrderExec");
            }

            if (chkCashMarket.Checked == true)
            {
                m_ConnectionSettings.popups.Add("MktPointerCash");
            }

            if (chkComodity.Checked == true)
            {
                m_ConnectionSettings.popups.Add("MktPointerComodity");
            }

            if (chkMsgCMAnnounc.Checked == true)
            {
                m_ConnectionSettings.popups.Add("MsgCMAnnouncements");
            }

            if (chkMsgFOAnnounc.Checked == true)
            {
                m_ConnectionSettings.popups.Add("MsgFOAnnouncements");
            }

            if (chkMsgCMpointer.Checked == true)
            {
                m_ConnectionSettings.popups.Add("MsgCMPointer");
            }

            if (chkMsgFOpointer.Checked == true)
            {
                m_ConnectionSettings.popups.Add("MsgFOPointer");
            }

            if (chkMsgOrder.Checked == true)
            {
                m_ConnectionSettings.popups.Add("MsgOrder");
            }

            if (chkTrdtoTrd.Checked == true)
            {
                m_ConnectionSettings.popups.Add("MsgTrdtoTrd");
            }
            if (chkCallMargin.Checked == true)
            {
                m_ConnectionSettings.popups.Add("CallMargin");
            }

            if (chkSuareOff.Checked == true)
            {
                m_ConnectionSettings.popups.Add("SquareOff");
            }
            if (chkRMSMessages.Checked == true)
            {
                m_ConnectionSettings.popups.Add("RMSMessages");
            }

            if (chkOfflineEnable.Checked == true)
            {
                m_ConnectionSettings.popups.Add("OfflineDisable");
            }
            if (chkOnlineConfirmation.Checked == true)
            {
                m_ConnectionSettings.popups.Add("OnlineConfirm");
            }

            if (chkAvoidRowByRowCanConfirm.Checked == true)
            {
                m_ConnectionSettings.popups.Add("AvoidRowByRowCanConfirm");
            }
            // Choosing the head-office database or the local database adds its flag and also
            // immediately shows or deletes the query status on the main window. This happens
            // before the settings are persisted.
            if (rdbtnHODB.Checked == true)
            {
                m_ConnectionSettings.popups.Add("HODB");
                m_frmMdi.showQueryStatus();
            }
            if (rdbtnLocalDB.Checked == true)
            {
                m_ConnectionSettings.popups.Add("LocalDB");
                m_frmMdi.deleteQueryStatus();
            }


            //MTM Interval
            m_ConnectionSettings.IsTickOrTime = rdbByTick.Checked;
            // In tick mode a non-zero value sets the tick interval and sets the time interval to
            // 1. A zero value changes neither interval. In time mode the value becomes the time
            // interval and the tick interval becomes 0. For example, by tick with "5" gives tick 5
            // and time 1. Convert.ToInt32 throws on non-numeric text.
            if (rdbByTick.Checked == true)
            {
                if (Convert.ToInt32(txtMTMInterval.Text) != 0)
                {
                    m_ConnectionSettings.SetGetTickInterval = Convert.ToInt32(txtMTMInterval.Text);
                    m_ConnectionSettings.SetGetTimeInterval = 1;
                }

            }
            else
            {
                m_ConnectionSettings.SetGetTimeInterval = Convert.ToInt32(txtMTMInterval.Text);
                m_ConnectionSettings.SetGetTickInterval = 0;

            }

            //Optimize bandwidth
            m_ConnectionSettings.BlinkTimer = (!chkOptimizeBw.Checked).ToString();
            // OfflineDisable stores the checkbox as "True" or "False". The same checkbox also
            // added the "OfflineDisable" popup flag above.
            m_ConnectionSettings.OfflineDisable = chkOfflineEnable.Checked.ToString();

            //Avoid RowByRowCanConfirmation
            m_ConnectionSettings.AvoidRowByRowCanConfirm = chkAvoidRowByRowCanConfirm.Checked.ToString();

            //Override Exchange Color
            m_ConnectionSettings.OverrideExchangeColor = chkoverrideExchangeColor.Checked.ToString();

            #region Portfolioclient
            // The portfolio client mode is written as CUSTODIAN, DEFAULT or INST. Only INST also
            // stores the show-INST checkbox. If no radio is checked, the previous value stays.
            if (rdBtnCustodian.Checked)
            {
                m_ConnectionSettings.strCustodian = "CUSTODIAN";
            }
            else if (rdBtnDefault.Checked)
            {
                m_ConnectionSettings.strCustodian = "DEFAULT";

            }
            else if (rdBtnISTN.Checked)
            {
                m_ConnectionSettings.strCustodian = "INST";
                m_ConnectionSettings.b_ShowINST = chkINST.Checked;
            }
            #endregion

            // If the OT receiver settings are rejected, the method returns without persisting and
            // without closing the form. The assignments above remain in the shared settings
            // object.
            if (!SetOTReceiverSettings())
                return;

            //Allow Selecting client code
            if (chkSelectClientcode.Checked == true)
            {
                // This flag is added after the popups rebuild, so it is part of the list that
                // SaveSettings writes.
                m_ConnectionSettings.popups.Add("SelectClientCode");
            }
            #region Autorefresh
            // Int32.Parse throws on empty or non-numeric text. The comparison at the top also
            // compared this text with the stored interval.
            m_ConnectionSettings.SetGetautorereshinterval = Int32.Parse(txtautorefresh.Text);
            #endregion
            // Save user data start
            if (MdiTrading.m_bAfterload)
            {
                // The request type is DELETEUSERDATA when the selected-fields list is empty and
                // INSERTUSERDATA otherwise.
                string trdTypeDelete = "DELETEUSERDATA";
                if (listBoxSelectedfileds.Items.Count > 0)
                {
                    trdTypeDelete = "INSERTUSERDATA";

                }

                // The selected field names are joined with '|' and the trailing separator is
                // removed. For example, items A and B give "A|B". An empty list sends "NODATA".
                string userData = "";
                foreach (string lbItem in listBoxSelectedfileds.Items)
                {
                    userData = userData + lbItem + "|";
                }
                if (userData.Length > 0)
                {
                    userData = userData.Remove(userData.Length - 1);
                }
                else
                {
                    userData = "NODATA";
                }
                // A general report request is built with the OMS session key, method 45 and the
                // user-data-save message type.
                OMSMessagingAPI.Messages.Report.Request.OMSGeneralReportRequestDTO objOMSGeneralReportRequestDTO;
                objOMSGeneralReportRequestDTO = OMSMessagingAPI.Messages.OMSDTOFactory.getInstance().oMSGeneralReportRequestDTO();
                objOMSGeneralReportRequestDTO.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
                objOMSGeneralReportRequestDTO.setMethodName(45);
                objOMSGeneralReportRequestDTO.getDTOHeader().setMessageType((int)OMSMessagingAPI.Messages.ReportEnums.ReportMesgTypes.MESGT_REPORT_USERDATA_SAVE);
                objOMSGeneralReportRequestDTO.setInitRequest(true);

                // The query string names the target, the stored procedure and three parameters:
                // P_TYPE, P_USERCODE and P_DATA. Key_Control ends each entry, Value_Control
                // follows the procedure name, and Field_Control separates each parameter name from
                // its value. userData is inserted as is, so a field name containing one of these
                // control characters would break the layout.
                string Query = "defaultDB" + Convert.ToChar((int)Constants_Methodname.Key_Control) + "FLIP_FE_REPORT_FLIP_GETORSETTRADEDWNLDFORMAT" + Convert.ToChar((int)Constants_Methodname.Value_Control) + "P_TYPE" + Convert.ToChar((int)Constants_Methodname.Field_Control) + trdTypeDelete + Convert.ToChar((int)Constants_Methodname.Key_Control) + "P_USERCODE" + Convert.ToChar((int)Constants_Methodname.Field_Control) + MdiTrading.UserDetails.m_UserCode + Convert.ToChar((int)Constants_Methodname.Key_Control) + "P_DATA" + Convert.ToChar((int)Constants_Methodname.Field_Control) + userData + Convert.ToChar((int)Constants_Methodname.Key_Control);
                objOMSGeneralReportRequestDTO.setGeneralReportStr(Query);
                OMSMessagingAPI.Messages.Report.Response.ReportResponse objReportResponse;
                // The call blocks until the OMS service replies, and the result is cast to
                // ReportResponse.
                objReportResponse = (OMSMessagingAPI.Messages.Report.Response.ReportResponse)Trading.MdiTrading.ltOMSService.oMSGeneralReportRequestDTO(objOMSGeneralReportRequestDTO);
                // A non-zero error code asks the user whether to go on. No returns before anything
                // is persisted; Yes continues with the save.
                if (objReportResponse.getErrorCode() != 0)
                {
                    if (MessageBox.Show("An Error occured in Saving Trade download settings,Do you want to continue?", MdiTrading.resources.GetString("Settings"),
                     MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions) == DialogResult.No)
                    {
                        return;
                    }
                }

            }
            // Save user data end
            try
            {
                // Storing the entry under the chosen connection type works because that key was
                // removed earlier. Any exception from here through the plugin handling is caught
                // below.
                m_ConnectionSettings.m_ServerSettings.Add(connectiontype, serverSetting);
                m_ConnectionSettings.ShowSurMsg = chkAllowSurveillaneMsg.Checked;
                m_ConnectionSettings.SaveSettings();
                LogoutTerminalSettings();
                // Every registered plugin settings form applies its own settings. When
                // email-to-client is enabled and a plugin is loaded, the configuration is
                // refreshed from the plugin's initial settings on each pass. A plugin that reports
                // a successful SaveToXml also counts as a change.
                if (MdiTrading.m_settingForm.Count > 0 || Plugin.Global.newPlugin != null)
                {
                    //Addded for displaying general settings of plugin
                    foreach (string strkey in MdiTrading.m_settingForm.Keys)
                    {
                        IPluginSettings ipluginSetting;
                        ipluginSetting = (IPluginSettings)MdiTrading.m_settingForm[strkey];
                        ipluginSetting.setSettings();
                        if (MdiTrading.SENDEMAILTOCLIENT && Trading.Plugin.Global.newPlugin != null)
                        {
                            MdiTrading.objConfiguration = Trading.Plugin.Global.newPlugin.Instance.InitialSettings;
                        }
                    }

                    if ((Plugin.Global.newPlugin != null) && Plugin.Global.newPlugin.Instance.SaveToXml())
                    {
                        changed = true;
                    }
                }

                // When something changed, the re-login lines are appended and the user gets a
                // Yes/No prompt, where Yes logs them out. Otherwise the base message is shown with
                // OK only.
                if (changed)
                {
                    messageString = messageString + MdiTrading.resources.GetString("message256") + "\n" + MdiTrading.resources.GetString("message257");
                }
                if (changed)
                {
                    if (MessageBox.Show(messageString, MdiTrading.resources.GetString("Settings"), MessageBoxButtons.YesNo,
                        MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions) == DialogResult.Yes)
                    {
                        m_frmMdi.LogOutUser();
                    }
                }
                else
                {
                    MessageBox.Show(messageString, MdiTrading.resources.GetString("Settings"),
                        MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                }
            }
            catch (Exception ex)
            {
                // On failure the user sees a generic error and the exception message is logged.
                // Execution then falls through to Close like a successful save.
                MessageBox.Show(MdiTrading.resources.GetString("message261"), MdiTrading.resources.GetString("Settings"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Failed to change settings :" + ex.Message);
            }
            // The form closes after both a successful save and a caught exception. The early
            // returns above skip this line and leave the form open.
            Close();

            #endregion
        }
    }
}
