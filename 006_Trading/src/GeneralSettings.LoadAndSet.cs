/*
 * Fills the settings form's controls from a ServerType record, the shared m_ConnectionSettings
 * object and static state on MdiTrading: the signed-in user's details, the connection settings
 * reader and the booster flag. LoadandSet is the main path. It copies connection endpoints and
 * ports, then picks radio buttons and check boxes from token lookups in popups,
 * SymbollistDownloadblock and exchanges, then loads colour buttons from stored ARGB integers.
 * Several controls are assigned more than once inside LoadandSet, so whichever assignment runs
 * last decides what the user sees. disableRetainOrdDet and SetTabpages only ever switch controls
 * off. Picking a node in the settings tree hands off to SelectTreeNode.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Trading {
    public partial class GeneralSettings : Form {
        /// <summary>
        /// For a signed-in client user (m_bClient true), clears the four retain-order check boxes
        /// and the dealer location, whatever they held before, and disables their inputs. With no
        /// user details, or a non-client user, nothing changes, and nothing here ever re-enables
        /// these controls.
        /// </summary>
        public void disableRetainOrdDet() {
            if (null != MdiTrading.UserDetails && MdiTrading.UserDetails.m_bClient) {
                chkClientCode.Checked = false;
                chkQuantity.Checked = false;
                chkprice.Checked = false;
                chkSymbol.Checked = false;
                gpbOrder.Enabled = false;
                txtDealerLocation.Text = "";
                txtDealerLocation.Enabled = false;
            }
        }

        private void SetMessagingService() {
            if (m_ConnectionSettings.m_MessagingService.Equals("ActiveMq")) {
                return;
            }
            m_ConnectionSettings.m_MessagingService.Equals("RV");
        }



        /// <summary>
        /// When editing is not allowed, locks five group boxes and the secondary market-data radio.
        /// When editing is allowed it does nothing, so it only narrows what the form allows and
        /// never restores access.
        /// </summary>
        private void SetTabpages() {
            if (m_ConnectionSettings.m_AllowEditing == false) {
                groupBox7.Enabled = false;
                groupBox6.Enabled = false;
                groupBox8.Enabled = false;
                groupBox9.Enabled = false;
                groupBox1.Enabled = false;
                rdbSecondarymds.Enabled = false;
            }
        }

        /// <summary>
        /// Remembers the server object in m_ObjServType and pushes its values and the connection
        /// settings into the form. Most fields are assigned unconditionally, so calling this again
        /// overwrites user edits. The proxy port, logout time, thread count and custodian
        /// sub-option are the exceptions: they are only written on some branches and otherwise keep
        /// their previous text.
        /// </summary>
        private void LoadandSet(ServerType m_server) {
            m_ObjServType = m_server;
            // All four port boxes start at "0", so any port the server stores as 0, or the chosen
            // protocol does not fill, still shows "0" rather than stale text.
            this.txtServerPort.Text = "0";
            this.txtsecondaryserverport.Text = "0";
            this.txtUDPPort.Text = "0";
            this.txtsecondaryudpport.Text = "0";
            this.txtServerIP.Text = m_server.m_serverip;
            this.txtProxyIP.Text = m_server.m_proxyip;
            this.txtsecondaryserverIP.Text = m_server.m_secondaryserverip;

            // A zero proxy port leaves txtProxyPort untouched, because unlike the other ports it
            // is not reset to "0" first.
            if (m_server.m_proxyport != 0) {
                this.txtProxyPort.Text = m_server.m_proxyport.ToString();
            }
            // The proxy check box and the editability of the proxy address and port follow
            // m_bProxy together, so the fields are greyed out whenever the proxy is off.
            if (true == m_server.m_bProxy) {
                this.chkEnableProxy.Checked = true;
                this.txtProxyIP.Enabled = true;
                this.txtProxyPort.Enabled = true;
            } else {
                this.chkEnableProxy.Checked = false;
                this.txtProxyIP.Enabled = false;
                this.txtProxyPort.Enabled = false;
            }
            // These market-data radios are provisional: further down they are reassigned from the
            // "SecondaryMDSIP" popup token, and that later value is the one that stays.
            this.rdbSecondarymds.Checked = m_server.m_secondaryMDSIpcheck;
            this.rdbprimarymds.Checked = m_server.m_primaryMDSIpCheck;
            this.txtUDPPort.Enabled = false;

            // Defaults for the non-UDP case: the TCP-fallback box hidden, the TCP port boxes
            // editable, the UDP port boxes locked. The UDP case overrides all of these.
            chkTcp.Visible = false;
            chkTcp.Checked = m_server.m_EnableTcp;
            txtServerPort.Enabled = true;
            txtsecondaryserverport.Enabled = true;
            txtsecondaryudpport.Enabled = false;

            // Matching is exact and case-sensitive. Any other protocol string checks no protocol
            // radio and leaves every port at "0".
            switch (m_server.m_connprotocol) {
                case "HTTP":
                    this.rdbHttp.Checked = true;

                    if (m_server.m_HTTPport != 0) {
                        this.txtServerPort.Text = m_server.m_HTTPport.ToString();
                    }
                    // Unlike the primary port this is copied even when zero, which gives the same
                    // "0" the reset already put there.
                    this.txtsecondaryserverport.Text = m_server.m_HTTPport.ToString();
                    break;
                case "TCP":
                    this.rdbTcp.Checked = true;

                    if (m_server.m_TCPport != 0) {
                        this.txtServerPort.Text = m_server.m_TCPport.ToString();
                    }
                    // Under TCP each port is filled only when non-zero. For example, m_TCPport
                    // 9000 with m_secondaryserverport 0 shows 9000 and "0".
                    if (m_server.m_secondaryserverport != 0) {
                        this.txtsecondaryserverport.Text = m_server.m_secondaryserverport.ToString();
                    }
                    break;
                case "UDP":
                    this.txtUDPPort.Enabled = true;
                    this.txtsecondaryudpport.Enabled = true;
                    this.rdbUdp.Checked = true;
                    chkTcp.Visible = true;
                     
                    // In UDP mode the TCP port boxes are editable only while the TCP fallback is
                    // enabled.
                    txtServerPort.Enabled = m_server.m_EnableTcp;
                    txtsecondaryserverport.Enabled = m_server.m_EnableTcp;
                    // The UDP port and the primary server port are filled together, and only when
                    // m_UDPport is non-zero. With m_UDPport 0 and m_RemotePort 7000 both boxes
                    // stay "0".
                    if (m_server.m_UDPport != 0) {
                        this.txtUDPPort.Text = m_server.m_UDPport.ToString();
                        this.txtServerPort.Text = m_server.m_RemotePort.ToString();
                    }

                    // Likewise the secondary server port is only copied when the secondary UDP
                    // port is non-zero, even if the server port itself is set.
                    if (m_server.m_secondaryudpport != 0) {
                        this.txtsecondaryserverport.Text = m_server.m_secondaryserverport.ToString();
                        this.txtsecondaryudpport.Text = m_server.m_secondaryudpport.ToString();
                    }
                break;
            }
            // Download-center and web-service URLs come from m_frmMdi.URL_Dict under keys prefixed
            // by connection type ("Leased…", "VSAT…", or no prefix for Localnetwork). A missing
            // key or an unknown type leaves the box's current text.
            switch (m_server.m_conntype) {
                case "Leased":
                    this.rdbtnLeased.Checked = true;
                    if (m_frmMdi.URL_Dict.ContainsKey("LeasedDownloadCenter")) {
                        txtDownloadCenter.Text = m_frmMdi.URL_Dict["LeasedDownloadCenter"];
                    }
                    if (m_frmMdi.URL_Dict.ContainsKey("LeasedWebService")) {
                        txtWebservice.Text = m_frmMdi.URL_Dict["LeasedWebService"];
                    }
                    break;
                case "VSAT":

                    this.rdbtnVSAT.Checked = true;
                    if (m_frmMdi.URL_Dict.ContainsKey("VSATDownloadCenter")) {
                        txtDownloadCenter.Text = m_frmMdi.URL_Dict["VSATDownloadCenter"];
                    }
                    if (m_frmMdi.URL_Dict.ContainsKey("VSATWebService")) {
                        txtWebservice.Text = m_frmMdi.URL_Dict["VSATWebService"];
                    }
                    break;
                case "Localnetwork":
                    this.rdbtnLocal.Checked = true;
                    if (m_frmMdi.URL_Dict.ContainsKey("DownloadCenter")) {
                        txtDownloadCenter.Text = m_frmMdi.URL_Dict["DownloadCenter"];
                    }
                    if (m_frmMdi.URL_Dict.ContainsKey("WebService")) {
                        txtWebservice.Text = m_frmMdi.URL_Dict["WebService"];
                    }
                    break;
            }
            this.tXtTranServer.Text = m_server.m_transip;
            txtSecondaryTrans.Text = m_server.m_SecondaryTransIP;
            // When download editing is allowed, the server's own URLs replace whatever URL_Dict
            // supplied, and the boxes become editable. Otherwise the boxes are read-only and keep
            // the URL_Dict values.
            if (m_ConnectionSettings.m_DownloadEdit) {
                this.txtDownloadCenter.ReadOnly = false;
                this.txtWebservice.ReadOnly = false;
                this.txtDownloadCenter.Text = m_server.m_downloadcenter;
                this.txtWebservice.Text = m_server.m_webservice;
            } else {
                this.txtDownloadCenter.ReadOnly = true;
                this.txtWebservice.ReadOnly = true;
            }

            // An empty or whitespace-only URL box falls back to the server's stored value, so the
            // boxes are filled even when URL_Dict lacks the key.
            if (txtDownloadCenter.Text.Trim() == "") {
                this.txtDownloadCenter.Text = m_server.m_downloadcenter;
            }
            if (txtWebservice.Text.Trim() == "") {
                this.txtWebservice.Text = m_server.m_webservice;
            }
            txtDealerLocation.Text = m_ConnectionSettings.GetDealerLocation();

            txtOMSReqTimeOut.Text = m_ConnectionSettings.GetOmsReqTimeOut();
            txtReportTimeout.Text = m_ConnectionSettings.GetOmsReportTimeOut();
            txtChartPlotingInterval.Text = m_ConnectionSettings.GetChartPlotingInterval();
            // The row-count label and text box are enabled only when the saved popups contain
            // "HODB". This reads the saved value at this point; the booster and role block further
            // down may set rdbtnHODB again.
            rdbtnHODB.Checked = m_ConnectionSettings.popups.Contains("HODB");
            if (rdbtnHODB.Checked == false) {
                lblshowpart.Enabled = false;
                lblRemainPart.Enabled = false;
                txtRowCount.Enabled = false;
            } else {
                lblshowpart.Enabled = true;
                lblRemainPart.Enabled = true;
                txtRowCount.Enabled = true;
            }
            txtRowCount.Text = m_ConnectionSettings.SetGetHOQueryRowCount.ToString();
            txtCallBackno.Text = m_ConnectionSettings.GetCallBackNo();
            txtMailHostName.Text = m_ConnectionSettings.GetMailHostName();
            txtLockTime.Text = m_ConnectionSettings.LockTime;
            // The logout time text is only written when logout is on. When it is off the box keeps
            // its earlier text and is simply disabled.
            if (m_ConnectionSettings.b_Logout)
                txtLogoutTime.Text = m_ConnectionSettings.LogoutTime;
            txtLogoutTime.Enabled = m_ConnectionSettings.b_Logout;
            chkLogoutTime.Checked = m_ConnectionSettings.b_Logout;
            chkDefaultOrdStatusFocus.Checked = m_ConnectionSettings.b_DefaultOrdStatusFocus;
            chkShowOrderstatusSettings.Checked = m_ConnectionSettings.ShowOrderStatusSettings;
            chkCreateResearchWorkspace.Checked = m_ConnectionSettings.showResearchWatch;
            chkMarketData.Checked = m_ConnectionSettings.m_SaveLTPMarketData;
            cb_ManualSquareOff.Checked = m_ConnectionSettings.m_ManualSquareOff;
            cb_PortfolioExpiry.Checked = m_ConnectionSettings.m_PortfolioExpiry;
            txtautorefresh.Text = m_ConnectionSettings.SetGetautorereshinterval.ToString();
            // The two colour-mode radios are always set as a pair, so exactly one of them is
            // checked after this.
            if (m_ConnectionSettings.b_ForeColor) {
                rdbForeColor.Checked = true;
                rdbBackColorImage.Checked = false;
            } else {
                rdbForeColor.Checked = false;
                rdbBackColorImage.Checked = true;
            }
            chkOrderFilter.Checked = m_ConnectionSettings.OrderFilter;
            chkRemoveStatus.Checked = m_ConnectionSettings.RemoveStatus;
            // The comparison is case-sensitive against single letters: "E", "C" and "D" pick
            // Expiry, Contract and Daily. Anything else, including lower case, selects Normal.
            if (m_ConnectionSettings.strFOGainLoss.Equals("E")) {
                rdbExpiry.Checked = true;
            } else if (m_ConnectionSettings.strFOGainLoss.Equals("C")) {
                rdbContract.Checked = true;
            } else if (m_ConnectionSettings.strFOGainLoss.Equals("D")) {
                rdbDaily.Checked = true;
            } else {
                rdbNormal.Checked = true;
            }

            // Runs at this point in the sequence, between the F&O gain/loss choice and the
            // popup-driven focus settings.
            GetOTReceiverSettings();

            chkProductTypeFocus.Checked = m_ConnectionSettings.popups.Contains("FocusProductType");
            chkAlert.Checked = m_ConnectionSettings.popups.Contains("Alert");
            chkOrderConfirmation.Checked = m_ConnectionSettings.popups.Contains("OrderConfirm");
            chkCancelConfirmation.Checked = m_ConnectionSettings.popups.Contains("CancelConfirm");
            chkLMTtoMKTOrder.Checked = m_ConnectionSettings.popups.Contains("LMTtoMKT");
            // The four focus radios each follow their own token. If none of the tokens is saved,
            // the order-lot focus radio becomes the default so that one focus option is always
            // selected.
            rdbOrderLotFocus.Checked = m_ConnectionSettings.popups.Contains("FocusLot");
            rdbFocuslot.Checked = m_ConnectionSettings.popups.Contains("FocusonLot");
            rdbFocusqty.Checked = m_ConnectionSettings.popups.Contains("FocusonQty");
            rdbFocusonqty.Checked = m_ConnectionSettings.popups.Contains("FocusQty");
            if (rdbOrderLotFocus.Checked == false && rdbFocuslot.Checked == false && rdbFocusqty.Checked == false && rdbFocusonqty.Checked == false) {
                rdbOrderLotFocus.Checked = true;
            }

            chkIntradayPositionAll.Checked = m_ConnectionSettings.popups.Contains("IntradayPositionAll");
            chkTradeSummary.Checked = m_ConnectionSettings.popups.Contains("TradeSummaryAll");
            chkClientCode.Checked = m_ConnectionSettings.popups.Contains("ClientCode");
            chkSymbol.Checked = m_ConnectionSettings.popups.Contains("Symbol");
            chkQuantity.Checked = m_ConnectionSettings.popups.Contains("Quantity");
            chkprice.Checked = m_ConnectionSettings.popups.Contains("Price");
            // These boxes read the symbol-list download block list, a different collection from
            // the exchanges read further down. Note that the BSE F&O entry is looked up here under
            // the token "BSEFAO".
            chkNSE1.Checked = m_ConnectionSettings.SymbollistDownloadblock.Contains("NSE");
            chkBSE1.Checked = m_ConnectionSettings.SymbollistDownloadblock.Contains("BSE");
            chkNSECD1.Checked = m_ConnectionSettings.SymbollistDownloadblock.Contains("NSECD");
            chkNMCE1.Checked = m_ConnectionSettings.SymbollistDownloadblock.Contains("NMCE");
            chkNCDEX1.Checked = m_ConnectionSettings.SymbollistDownloadblock.Contains("NCDEX");
            chkNSEFO1.Checked = m_ConnectionSettings.SymbollistDownloadblock.Contains("NSEFO");
            chkBSEFO1.Checked = m_ConnectionSettings.SymbollistDownloadblock.Contains("BSEFAO");
            chkMCXSX1.Checked = m_ConnectionSettings.SymbollistDownloadblock.Contains("MCXSX");
            chkMCX1.Checked = m_ConnectionSettings.SymbollistDownloadblock.Contains("MCX");
            chkNSEMF1.Checked = m_ConnectionSettings.SymbollistDownloadblock.Contains("NSEMF");
            chkDGCX1.Checked = m_ConnectionSettings.SymbollistDownloadblock.Contains("DGCX");
            chkMCXSXCM1.Checked = m_ConnectionSettings.SymbollistDownloadblock.Contains("MCXSXCM");
            chkMCXSXFO1.Checked = m_ConnectionSettings.SymbollistDownloadblock.Contains("MCXSXFO");
            chkMSM1.Checked = m_ConnectionSettings.SymbollistDownloadblock.Contains("MSM");
            // The transaction-server radios follow the "SecondaryIP" token and the market-data
            // radios follow "SecondaryMDSIP"; each falls back to primary when its token is absent.
            // The market-data result replaces the values copied from the server above.
            if (false == m_ConnectionSettings.popups.Contains("SecondaryIP")) {
                this.rdbPrimary.Checked = true;
            } else {
                this.rdbSecondary.Checked = true;
            }
            if (false == m_ConnectionSettings.popups.Contains("SecondaryMDSIP")) {
                this.rdbprimarymds.Checked = true;
            } else {
                this.rdbSecondarymds.Checked = true;
            }

            // Only for a leased line with ShowURL set does the reader's URL replace a transaction
            // server box, and only then is Validate enabled. The secondary box is replaced if the
            // secondary radio was just chosen, the primary box otherwise, so this must stay after
            // the radio selection above.
            if (rdbtnLeased.Checked) {
                if (MdiTrading.m_ConnSettingsReader.ShowURL) {
                    if (rdbSecondary.Checked) {
                        txtSecondaryTrans.Text = MdiTrading.m_ConnSettingsReader.URL;
                        btnValidate.Enabled = true;
                    } else {
                        tXtTranServer.Text = MdiTrading.m_ConnSettingsReader.URL;
                        btnValidate.Enabled = true;
                    }
                } else {
                    btnValidate.Enabled = false;
                }
            } else {
                btnValidate.Enabled = false;
            }

            // Role "15" may use the saved order-book-all choice, and other signed-in roles have it
            // forced off and locked. With no user details the saved choice is used and the box
            // keeps its current enabled state.
            if (null != MdiTrading.UserDetails) {
                if (MdiTrading.UserDetails.SetGetRoleID.Equals("15")) {
                    this.chkOrderBookAll.Checked = m_ConnectionSettings.popups.Contains("OrderBookAll");
                } else {
                    this.chkOrderBookAll.Checked = false;
                    this.chkOrderBookAll.Enabled = false;
                }
            } else {
                this.chkOrderBookAll.Checked = m_ConnectionSettings.popups.Contains("OrderBookAll");
            }

            chkOrderExecution.Checked = m_ConnectionSettings.popups.Contains("OrderExec");
            chkMarketOpenClose.Checked = m_ConnectionSettings.popups.Contains("MktOpen");
            chkCashMarket.Checked = m_ConnectionSettings.popups.Contains("MktPointerCash");
            chkComodity.Checked = m_ConnectionSettings.popups.Contains("MktPointerComodity");
            chkMsgCMAnnounc.Checked = m_ConnectionSettings.popups.Contains("MsgCMAnnouncements");
            chkMsgFOAnnounc.Checked = m_ConnectionSettings.popups.Contains("MsgFOAnnouncements");
            chkMsgCMpointer.Checked = m_ConnectionSettings.popups.Contains("MsgCMPointer");
            chkMsgFOpointer.Checked = m_ConnectionSettings.popups.Contains("MsgFOPointer");
            chkMsgOrder.Checked = m_ConnectionSettings.popups.Contains("MsgOrder");
            chkTrdtoTrd.Checked = m_ConnectionSettings.popups.Contains("MsgTrdtoTrd");
            chkCallMargin.Checked = m_ConnectionSettings.popups.Contains("CallMargin");
            chkSuareOff.Checked = m_ConnectionSettings.popups.Contains("SquareOff");
            chkRMSMessages.Checked = m_ConnectionSettings.popups.Contains("RMSMessages");
            // This value is provisional. chkOfflineEnable and chkAvoidRowByRowCanConfirm are both
            // assigned again near the end of this method from their own string settings, and those
            // later values are what the form shows.
            chkOfflineEnable.Checked = m_ConnectionSettings.popups.Contains("OfflineDisable");
            chkOnlineConfirmation.Checked = m_ConnectionSettings.popups.Contains("OnlineConfirm");
            chkAvoidRowByRowCanConfirm.Checked = m_ConnectionSettings.popups.Contains("AvoidRowByRowCanConfirm");

            // Both database radios are re-enabled first so that the branch below starts from a
            // known state on every load.
            rdbtnHODB.Enabled = true;
            rdbtnLocalDB.Enabled = true;

            // With no user details the role defaults to 50, which passes the check below. A
            // non-numeric role id makes int.Parse throw. For example, role "15" parses to 15,
            // which is below 50, so the form is forced to HODB with both radios locked, and the
            // same happens whenever the booster is off.
            int roleid = (null != MdiTrading.UserDetails) ? int.Parse(MdiTrading.UserDetails.SetGetRoleID) : 50;
            if (!MdiTrading.m_bEnableBooster || roleid < 50) {
                rdbtnHODB.Checked = true;
                rdbtnHODB.Enabled = false;
                rdbtnLocalDB.Checked = false;
                rdbtnLocalDB.Enabled = false;
            } else {
                // Otherwise each radio follows its own token, so these two assignments decide the
                // final database choice shown.
                rdbtnHODB.Checked = m_ConnectionSettings.popups.Contains("HODB");
                rdbtnLocalDB.Checked = m_ConnectionSettings.popups.Contains("LocalDB");
            }

            // The interval shown depends on the mode. In tick mode it comes from GetTickInterval
            // on the reader's m_settings, otherwise from GetTimeInterval. Either way it is read
            // from m_ConnSettingsReader, not from m_ConnectionSettings.
            if (m_ConnectionSettings.IsTickOrTime) {
                txtMTMInterval.Text = MdiTrading.m_ConnSettingsReader.m_settings.GetTickInterval().ToString();
                rdbByTick.Checked = true;
            } else {
                txtMTMInterval.Text = MdiTrading.m_ConnSettingsReader.m_settings.GetTimeInterval().ToString();
                rdbByTime.Checked = true;
            }

            // An empty message-colour dictionary falls back to defaultcolorsetting. Otherwise each
            // stored value is converted to Int32 and passed to Color.FromArgb, which treats the
            // top byte as alpha. For example, -65536 (0xFFFF0000) is opaque red.
            if (m_ConnectionSettings.m_MsgColorDictionary.Count == 0)
                defaultcolorsetting();
            else {
                btnBuyOrderColor.BackColor = Color.FromArgb(Convert.ToInt32(m_ConnectionSettings.m_MsgColorDictionary["BuyOrderColor"]));
                btnbuyExColor.BackColor = Color.FromArgb(Convert.ToInt32(m_ConnectionSettings.m_MsgColorDictionary["BuyExecutionColor"]));
                btnSellOrderColor.BackColor = Color.FromArgb(Convert.ToInt32(m_ConnectionSettings.m_MsgColorDictionary["SellOrderColor"]));
                btnSellExeColor.BackColor = Color.FromArgb(Convert.ToInt32(m_ConnectionSettings.m_MsgColorDictionary["SellExecutionColor"]));
                btnRejectionOrderCOlor.BackColor = Color.FromArgb(Convert.ToInt32(m_ConnectionSettings.m_MsgColorDictionary["RejectionOrderColor"]));
                btnCancelOrderColor.BackColor = Color.FromArgb(Convert.ToInt32(m_ConnectionSettings.m_MsgColorDictionary["CancelOrderColor"]));
            }

            // Unlike the other colour groups there is no default routine here. With an empty
            // dictionary these exchange buttons keep whatever colours they already had.
            if (m_ConnectionSettings.m_OrderStatusColor.Count != 0) {
                btnColorNseBuy.BackColor = Color.FromArgb(Convert.ToInt32(m_ConnectionSettings.m_OrderStatusColor["btnColorNseBuy"]));
                btnColorNseSell.BackColor = Color.FromArgb(Convert.ToInt32(m_ConnectionSettings.m_OrderStatusColor["btnColorNseSell"]));
                btnColorNsefoBuy.BackColor = Color.FromArgb(Convert.ToInt32(m_ConnectionSettings.m_OrderStatusColor["btnColorNsefoBuy"]));
                btnColorNsefoSell.BackColor = Color.FromArgb(Convert.ToInt32(m_ConnectionSettings.m_OrderStatusColor["btnColorNsefoSell"]));
                btnColorNsecdBuy.BackColor = Color.FromArgb(Convert.ToInt32(m_ConnectionSettings.m_OrderStatusColor["btnColorNsecdBuy"]));
                btnColorNsecdSell.BackColor = Color.FromArgb(Convert.ToInt32(m_ConnectionSettings.m_OrderStatusColor["btnColorNsecdSell"]));
                btnColorNsemfBuy.BackColor = Color.FromArgb(Convert.ToInt32(m_ConnectionSettings.m_OrderStatusColor["btnColorNsemfBuy"]));
                btnColorNsemfSell.BackColor = Color.FromArgb(Convert.ToInt32(m_ConnectionSettings.m_OrderStatusColor["btnColorNsemfSell"]));
                btnColorBseBuy.BackColor = Color.FromArgb(Convert.ToInt32(m_ConnectionSettings.m_OrderStatusColor["btnColorBseBuy"]));
                btnColorBseSell.BackColor = Color.FromArgb(Convert.ToInt32(m_ConnectionSettings.m_OrderStatusColor["btnColorBseSell"]));
                btnColorBsefoBuy.BackColor = Color.FromArgb(Convert.ToInt32(m_ConnectionSettings.m_OrderStatusColor["btnColorBsefoBuy"]));
                btnColorBsefoSell.BackColor = Color.FromArgb(Convert.ToInt32(m_ConnectionSettings.m_OrderStatusColor["btnColorBsefoSell"]));
                btnColorNcdexBuy.BackColor = Color.FromArgb(Convert.ToInt32(m_ConnectionSettings.m_OrderStatusColor["btnColorNcdexBuy"]));
                btnColorNcdexSell.BackColor = Color.FromArgb(Convert.ToInt32(m_ConnectionSettings.m_OrderStatusColor["btnColorNcdexSell"]));
                btnColorNmceBuy.BackColor = Color.FromArgb(Convert.ToInt32(m_ConnectionSettings.m_OrderStatusColor["btnColorNmceBuy"]));
                btnColorNmceSell.BackColor = Color.FromArgb(Convert.ToInt32(m_ConnectionSettings.m_OrderStatusColor["btnColorNmceSell"]));
                btnColorMcxBuy.BackColor = Color.FromArgb(Convert.ToInt32(m_ConnectionSettings.m_OrderStatusColor["btnColorMcxBuy"]));
                btnColorMcxSell.BackColor = Color.FromArgb(Convert.ToInt32(m_ConnectionSettings.m_OrderStatusColor["btnColorMcxSell"]));
                btnColorMcxsxBuy.BackColor = Color.FromArgb(Convert.ToInt32(m_ConnectionSettings.m_OrderStatusColor["btnColorMcxsxBuy"]));
                btnColorMcxsxSell.BackColor = Color.FromArgb(Convert.ToInt32(m_ConnectionSettings.m_OrderStatusColor["btnColorMcxsxSell"]));
            }

            // Market up/down colours and order-window colours follow the same rule: defaults when
            // their dictionary is empty, stored ARGB values otherwise. Note that the intraday
            // entries are read under the keys "InradayBuy" and "InradaySell".
            if (m_ConnectionSettings.m_MktUpDownColor.Count == 0)
                DefaultMarketColor();
            else {
                btnUP.BackColor = Color.FromArgb(Convert.ToInt32(m_ConnectionSettings.m_MktUpDownColor["MarketUp"]));
                btnDown.BackColor = Color.FromArgb(Convert.ToInt32(m_ConnectionSettings.m_MktUpDownColor["MarketDown"]));
            }

            if (m_ConnectionSettings.m_OrderWindowColor.Count == 0)
                DefaultOrderWindowColor();
            else {
                btnCashBuy.BackColor = Color.FromArgb(Convert.ToInt32(m_ConnectionSettings.m_OrderWindowColor["CashBuy"]));
                btnCashSell.BackColor = Color.FromArgb(Convert.ToInt32(m_ConnectionSettings.m_OrderWindowColor["CashSell"]));
                btnIntradayBuy.BackColor = Color.FromArgb(Convert.ToInt32(m_ConnectionSettings.m_OrderWindowColor["InradayBuy"]));
                btnIntradaySell.BackColor = Color.FromArgb(Convert.ToInt32(m_ConnectionSettings.m_OrderWindowColor["InradaySell"]));
            }

            // The exchanges collection uses its own tokens, for example "BSEFO" here against
            // "BSEFAO" in the symbol-list block above.
            chkNSE.Checked = m_ConnectionSettings.exchanges.Contains("NSE");
            chkBSE.Checked = m_ConnectionSettings.exchanges.Contains("BSE");
            chkNSEFAO.Checked = m_ConnectionSettings.exchanges.Contains("NSEFO");
            chkBSEFAO.Checked = m_ConnectionSettings.exchanges.Contains("BSEFO");
            chkTadawul.Checked = m_ConnectionSettings.exchanges.Contains("TADAWUL");
            chkNCDEX.Checked = m_ConnectionSettings.exchanges.Contains("NCDEX");
            chkNMCE.Checked = m_ConnectionSettings.exchanges.Contains("NMCE");
            chkMSM.Checked = m_ConnectionSettings.exchanges.Contains("MSM");
            chkNSECD.Checked = m_ConnectionSettings.exchanges.Contains("NSECD");
            chkMCXSX.Checked = m_ConnectionSettings.exchanges.Contains("MCXSX");
            chkMCX.Checked = m_ConnectionSettings.exchanges.Contains("MCX");
            chkNSEMF.Checked = m_ConnectionSettings.exchanges.Contains("NSEMF");
            chkDGCX.Checked = m_ConnectionSettings.exchanges.Contains("DGCX");
            chkMCXSXCM.Checked = m_ConnectionSettings.exchanges.Contains("MCXSXCM");
            chkMCXSXFO.Checked = m_ConnectionSettings.exchanges.Contains("MCXSXFO");
            chkMSM.Checked = m_ConnectionSettings.exchanges.Contains("MSM");
            // Converting to a trimmed, lower-case string accepts either a bool or a string value.
            // With threading on, a blank or "0" count shows "10" and any other count is shown
            // trimmed. For example, 0 shows "10" and 4 shows "4".
            if (m_ConnectionSettings.ordThread.ToString().Trim().ToLower().Equals("true")) {
                chkAllowOrdThread.Checked = true;
                if (m_ConnectionSettings.ordThreadCount.ToString().Trim().Equals("") || m_ConnectionSettings.ordThreadCount.ToString().Trim().Equals("0"))
                    txtThreadCount.Text = "10";
                else
                    txtThreadCount.Text = m_ConnectionSettings.ordThreadCount.ToString().Trim();
                txtThreadCount.Enabled = true;
            } else {
                chkAllowOrdThread.Checked = false;
                txtThreadCount.Text = "";
                txtThreadCount.Enabled = false;
            }
            // A VSAT connection turns order threading on even when the saved setting is off, using
            // the same "10" default for a blank or zero count.
            if (rdbtnVSAT.Checked) {
                chkAllowOrdThread.Checked = true;
                if (m_ConnectionSettings.ordThreadCount.ToString().Trim().Equals("") || m_ConnectionSettings.ordThreadCount.ToString().Trim().Equals("0"))
                    txtThreadCount.Text = "10";
                else
                    txtThreadCount.Text = m_ConnectionSettings.ordThreadCount.ToString().Trim();
                txtThreadCount.Enabled = true;
            }
            // The same string comparison as for ordThread, so a bool true or any casing of "true"
            // ticks the bandwidth box.
            if (m_ConnectionSettings.b_BandWidth.ToString().Trim().ToLower().Equals("true")) {
                chkBandwidth.Checked = true;
            } else {
                chkBandwidth.Checked = false;
            }

            // Only INDIA also hides the Oman and Saudi group boxes. OMAN, SAUDI and ALL change
            // Enabled alone and leave visibility as it was. Matching is case-sensitive, and any
            // other value leaves all three boxes untouched.
            if (m_ConnectionSettings.strCountry.Equals("INDIA")) {
                gBoxOman.Enabled = false;
                gBoxOman.Visible = false;
                gboxSaudi.Enabled = false;
                gboxSaudi.Visible = false;
                gboxIndia.Enabled = true;
            } else if (m_ConnectionSettings.strCountry.Equals("OMAN")) {
                gBoxOman.Enabled = true;
                gboxSaudi.Enabled = false;
                gboxIndia.Enabled = false;
            } else if (m_ConnectionSettings.strCountry.Equals("SAUDI")) {
                gBoxOman.Enabled = false;
                gboxSaudi.Enabled = true;
                gboxIndia.Enabled = false;
            } else if (m_ConnectionSettings.strCountry.Equals("ALL")) {
                gBoxOman.Enabled = true;
                gboxSaudi.Enabled = true;
                gboxIndia.Enabled = true;
            }

            // The optimise-bandwidth box is the inverse of the blink timer: it is ticked when
            // BlinkTimer is "false" in any casing.
            chkOptimizeBw.Checked = m_ConnectionSettings.BlinkTimer.ToUpper().Equals("FALSE");

            // These two assignments override the popup-token values set earlier in this method, so
            // the dedicated string settings decide these boxes.
            chkOfflineEnable.Checked = m_ConnectionSettings.OfflineDisable.ToUpper().Equals("TRUE");

            chkAvoidRowByRowCanConfirm.Checked = m_ConnectionSettings.AvoidRowByRowCanConfirm.ToUpper().Equals("TRUE");

            // The custodian mode is matched after trimming and upper-casing. Only INST also loads
            // chkINST, and an unrecognised value selects none of the three radios.
            if (m_ConnectionSettings.strCustodian.Trim().ToUpper().Equals("CUSTODIAN"))
                rdBtnCustodian.Checked = true;
            else if (m_ConnectionSettings.strCustodian.Trim().ToUpper().Equals("DEFAULT"))
                rdBtnDefault.Checked = true;
            else if (m_ConnectionSettings.strCustodian.Trim().ToUpper().Equals("INST")) {
                rdBtnISTN.Checked = true;
                chkINST.Checked = m_ConnectionSettings.b_ShowINST;
            }


            chkoverrideExchangeColor.Checked = m_ConnectionSettings.OverrideExchangeColor.ToUpper().Equals("TRUE");

            chkSelectClientcode.Checked = m_ConnectionSettings.popups.Contains("SelectClientCode");

            chkAllowSurveillaneMsg.Checked = m_ConnectionSettings.ShowSurMsg;
            txtMarginvoilationpct.Text = m_ConnectionSettings.Updationpct;


        }

        /// <summary>
        /// Every tree selection change is forwarded to SelectTreeNode, with no filtering on the
        /// node or on the kind of action.
        /// </summary>
        private void treeGeneralSettings_AfterSelect(object sender, TreeViewEventArgs e) {
            SelectTreeNode();
        }
    }
}
