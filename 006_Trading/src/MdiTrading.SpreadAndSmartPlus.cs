/*
 * Menu handlers and helpers of the main MDI trading window that open, reuse, hide or close its
 * child windows and route order requests into the spread and smart-plus order forms. Each child
 * window lives in one field. A click builds the form while that field is null and otherwise shows
 * it or brings it forward. Its closing handler either clears the field, so the next click builds a
 * new window, or hides the form and keeps the instance. The order paths share one sequence: take
 * the given record, the active row of the current workspace, or the last record kept in
 * m_OldCirec, then take its venue or the default venue, check the per-venue permission code and
 * venue membership, and finally fill and show the order form. Message listeners pass credit
 * replies to the credit request window, and small helpers fill quantity boxes, pick combo items,
 * read the debug switch file and check the session hours.
 */
#region U S I N G

using System;
using System.IO;
using System.IO.Ports;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;



#endregion

namespace Trading
{
    public partial class MdiTrading : Form
    {
        /// <summary>
        /// Keeps a single cancel window in objfrmCancelGTCGTDOrder. It is built and laid out only
        /// while the field is null, and later clicks only bring it forward; the closing handler
        /// below clears the field, so the next click builds a fresh window.
        /// </summary>
        private void mnuCancelGTCGTDOrder_Click(object sender, EventArgs e)
        {
            if (objfrmCancelGTCGTDOrder == null)
            {
                objfrmCancelGTCGTDOrder = new frmCancelGTCGTDOrder(this);
                // The closing handler is hooked before layout, so the field is cleared however the
                // window ends up closed.
                objfrmCancelGTCGTDOrder.FormClosing += new System.Windows.Forms.FormClosingEventHandler(objfrmCancelGTCGTDOrder_FormClosing);
                objfrmCancelGTCGTDOrder.MinimizeBox = false;
                objfrmCancelGTCGTDOrder.MaximizeBox = false;
                objfrmCancelGTCGTDOrder.MdiParent = this;
                objfrmCancelGTCGTDOrder.Icon = this.Icon;
                this.RecalcLayout(objfrmCancelGTCGTDOrder);
            }

            objfrmCancelGTCGTDOrder.BringToFront();
        }

        private void objfrmCancelGTCGTDOrder_FormClosing(object sender, FormClosingEventArgs e)
        {
            objfrmCancelGTCGTDOrder = null;
        }

        public void SetTickGraphDetails(CiRecord a_Rec)
        {
            try
            {
                if (a_Rec != null)
                {
                    SelectedSymbol m_objSelectedSymbol = new SelectedSymbol();

                    string exchg = a_Rec.p_Exchange;
                    // A record whose venue is not among CurrentExchanges is dropped silently, and
                    // the chart keeps whatever it showed before.
                    if (CurrentExchanges.ContainsKey(exchg))
                    {
                        ExchangeHelper loc_exch = CurrentExchanges[exchg];
                    }
                    else
                    {
                        return;
                    }
                    // The record's identifying fields are copied into a new SelectedSymbol, which
                    // is what the chart frame receives through setData.
                    m_objSelectedSymbol.strExchange = exchg;
                    m_objSelectedSymbol.strSymbol = a_Rec.p_strName;
                    m_objSelectedSymbol.strVenuScripCode = a_Rec.p_strScripcode;
                    m_objSelectedSymbol.strSeries = a_Rec.p_strSeries;
                    m_objSelectedSymbol.strOptType = a_Rec.p_optType;
                    m_objSelectedSymbol.strExpDate = a_Rec.p_expDate;
                    m_objSelectedSymbol.strStrike = a_Rec.p_strikePrice;
                    m_objSelectedSymbol.strInstType = a_Rec.p_instType;
                    TicksChartFrame.frame.setData(m_objSelectedSymbol);
                }
            }
            catch (Exception ex)
            {
                // Any failure while copying or handing over the symbol is logged and swallowed, so
                // the caller carries on.
                pLogger.WriteLine(Logging.LogType.Error, "Error on setgraphdetails in mditrading exception:" + ex.Message);
            }
        }

        private void mnuExternalOrder_Click(object sender, EventArgs e)
        {
            // Nothing opens while the start-page workspace is active. The external order window is
            // then built once and reused, and in a cascade-style workspace it is added to that
            // workspace's form list on each click before layout.
            if (m_ActiveWorkSpc.GetName().StartsWith("Start Page"))
                return;

            SelectedSymbol m_objActiveFrmSelectedSymbol_X = new SelectedSymbol();
            if (m_externalOrders == null)
            {
                m_externalOrders = new ExternalOrders(this);
                m_externalOrders.Icon = this.Icon;
                m_externalOrders.FormClosing += new FormClosingEventHandler(m_externalOrders_FormClosing);
            }

            if ((m_ActiveWorkSpc.m_wrkSpcStyle).ToString() == WorkSpaceStyle.STYLE_CASCADE.ToString())
            {
                m_ActiveWorkSpc.m_wrkSpcForms.Add(m_externalOrders);
            }
            this.RecalcLayout(m_externalOrders);

            // The venue comes from the symbol the active form has selected. An empty venue falls
            // back to a fixed default venue code before SetVenue is called.
            m_objActiveFrmSelectedSymbol_X = GetActiveFrmSelectedSymbol(m_externalOrders);
            if (m_objActiveFrmSelectedSymbol_X.strExchange.ToString() == "")
            {
                m_objActiveFrmSelectedSymbol_X.strExchange = "TADAWUL";//default exchange
            }
            m_externalOrders.SetVenue(m_objActiveFrmSelectedSymbol_X.strExchange.ToString());
            m_externalOrders.BringToFront();
        }

        private void m_externalOrders_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_externalOrders = null;
        }           

        private void mnuMessenger_Click(object sender, EventArgs e)
        {
        } 

        private void mnuSurveillance_Click(object sender, EventArgs e)
        {

        }

        private void mnu_spreadmbp_Click(object sender, EventArgs e)
        {
            this.setspreadMBPForm();
        }

        private void mnuManageFunds_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The buy and sell spread menu entries share setSpreadOrderWindow and differ only in the
        /// side flag.
        /// </summary>
        private void MenuSpreadOrderBuy_Click(object sender, EventArgs e)
        {
            this.setSpreadOrderWindow(true);
        }

        private void MenuSpreadOrderSell_Click(object sender, EventArgs e)
        {
            this.setSpreadOrderWindow(false);
        }

        /// <summary>
        /// Opens the spread order form for the workspace's active row. A null row falls back to
        /// m_OldCirec, and the record finally chosen is stored back there, so a later call with no
        /// selected row reuses it. With no record at all, the venue stays empty unless the user is
        /// a member of DefaultExchange.
        /// </summary>
        public void setSpreadOrderWindow(bool m_bBuy)
        {
            string exchange = "";
            CiRecord rec = null;
            CustomInfo cInfo = null;
            // No order window opens while a workspace whose name starts with one of these prefixes
            // is active.
            if (m_ActiveWorkSpc.GetName().StartsWith("Start Page") || m_ActiveWorkSpc.GetName().StartsWith("Customer Care")
                || m_ActiveWorkSpc.GetName().StartsWith("Technical Analysis"))
            {
                return;
            }

            rec = m_ActiveWorkSpc.GetActiveRow();
            
            if (rec == null)
            {
                rec = m_OldCirec;
            }
            m_OldCirec = rec;
            
            if (m_OldCirec != null)
            {
                exchange = m_OldCirec.p_Exchange;                
            }
            
            if ((exchange == "") && UserDetails.m_DictionaryVenue.ContainsKey(DefaultExchange))
            {
                exchange = DefaultExchange;
            }

            // Per-venue permission codes work as follows: V refuses every order, B refuses sells,
            // and S refuses buys; a venue with no entry passes. Example: a sell on a venue mapped
            // to B stops here with the no-sell status message. These checks run only when a record
            // exists.
            if (rec != null)
            {
                if (OrdPermissionsExgs.ContainsKey(exchange) && OrdPermissionsExgs[exchange].Equals("V"))
                {
                    this.SetStausMessage(MdiTrading.resources.GetString("View only terminal"));
                    return;
                }
                else if (!m_bBuy && OrdPermissionsExgs.ContainsKey(exchange) && OrdPermissionsExgs[exchange].Equals("B"))
                {
                    this.SetStausMessage(MdiTrading.resources.GetString("No sell order permission"));
                    return;
                }
                else if (m_bBuy && OrdPermissionsExgs.ContainsKey(exchange) && OrdPermissionsExgs[exchange].Equals("S"))
                {
                    this.SetStausMessage(MdiTrading.resources.GetString("No buy order permission"));
                    return;
                }
            }

            // Venue membership is checked whether or not a record was found, and it is checked
            // before CurrentExchanges is indexed.
            if (!UserDetails.m_DictionaryVenue.ContainsKey(exchange))
            {
                this.SetStausMessage(MdiTrading.resources.GetString("No venue membership"));
                return;
            }
 
            cInfo = m_ActiveWorkSpc.m_CustomerInfo;
 
            // One spread form is kept. It is created with the venue on first use and reloaded for
            // the current venue on later calls, and its closing handler only hides it, so the
            // field keeps the instance.
            if (OrderfrmNCDEXSpread == null)
            {
                OrderfrmNCDEXSpread = new SpreadOrderNCDEX(this, exchange);
                OrderfrmNCDEXSpread.Icon = this.Icon;
                OrderfrmNCDEXSpread.FormClosing += new FormClosingEventHandler(OrderfrmNCDEXSpread_FormClosing);
            }
            else
            {
                OrderfrmNCDEXSpread.ReloadFormWthExchange(exchange);
            }

            ExchangeHelper exch = CurrentExchanges[exchange];

            // The form is filled and shown only when the venue helper marks the record as a spread
            // (Y) and the venue is one of the four listed codes; in every other case nothing is
            // shown here, even though the form was created or reloaded above.
            if (exch.GetIsSpread(rec) == "Y")
            {
                if (exchange == "NCDEX" || exchange=="NSEFO" || exchange=="NSECD" || exchange == "MCX")
                {
                    OrderFormShow(OrderfrmNCDEXSpread);
                    // FillOrder receives the side, the fixed CASH value, the record and the
                    // workspace's customer info.
                    OrderfrmNCDEXSpread.FillOrder(m_bBuy, "CASH", rec,cInfo);
                    OrderfrmNCDEXSpread.BringToFront();
                }
            }
        }

        /// <summary>
        /// Same steps as the overload above, except that the caller supplies the record instead of
        /// the workspace's active row. A null record still falls back to m_OldCirec, and the chosen
        /// record is stored back there.
        /// </summary>
        public void setSpreadOrderWindow(bool m_bBuy, CiRecord m_rec)
        {
            string exchange = "";
            CustomInfo cInfo = null;
            if (m_ActiveWorkSpc.GetName().StartsWith("Start Page") || m_ActiveWorkSpc.GetName().StartsWith("Customer Care")
                || m_ActiveWorkSpc.GetName().StartsWith("Technical Analysis"))
            {
                return;
            }

            if (m_rec == null)
            {
                m_rec = m_OldCirec;
            }
            m_OldCirec = m_rec;

            if (m_OldCirec != null)
            {
                exchange = m_OldCirec.p_Exchange;
            }

            if ((exchange == "") && UserDetails.m_DictionaryVenue.ContainsKey(DefaultExchange))
            {
                exchange = DefaultExchange;
            }

            if (m_rec != null)
            {
                if (OrdPermissionsExgs.ContainsKey(exchange) && OrdPermissionsExgs[exchange].Equals("V"))
                {
                    this.SetStausMessage(MdiTrading.resources.GetString("View only terminal"));
                    return;
                }
                else if (!m_bBuy && OrdPermissionsExgs.ContainsKey(exchange) && OrdPermissionsExgs[exchange].Equals("B"))
                {
                    this.SetStausMessage(MdiTrading.resources.GetString("No sell order permission"));
                    return;
                }
                else if (m_bBuy && OrdPermissionsExgs.ContainsKey(exchange) && OrdPermissionsExgs[exchange].Equals("S"))
                {
                    this.SetStausMessage(MdiTrading.resources.GetString("No buy order permission"));
                    return;
                }
            }

            if (!UserDetails.m_DictionaryVenue.ContainsKey(exchange))
            {
                this.SetStausMessage(MdiTrading.resources.GetString("No venue membership"));
                return;
            }

            cInfo = m_ActiveWorkSpc.m_CustomerInfo;

            if (OrderfrmNCDEXSpread == null)
            {
                OrderfrmNCDEXSpread = new SpreadOrderNCDEX(this, exchange);
                OrderfrmNCDEXSpread.Icon = this.Icon;
                OrderfrmNCDEXSpread.FormClosing += new FormClosingEventHandler(OrderfrmNCDEXSpread_FormClosing);
            }
            else
            {
                OrderfrmNCDEXSpread.ReloadFormWthExchange(exchange);
            }

            ExchangeHelper exch = CurrentExchanges[exchange];

            if (exch.GetIsSpread(m_rec) == "Y")
            {
                if (exchange == "NCDEX" || exchange == "NSEFO" || exchange == "NSECD" || exchange == "MCX")
                {
                    OrderFormShow(OrderfrmNCDEXSpread);
                    OrderfrmNCDEXSpread.FillOrder(m_bBuy, "CASH", m_rec, cInfo);
                    OrderfrmNCDEXSpread.BringToFront();
                }
            }
        }

        public void OrderfrmNCDEXSpread_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only hides the spread form and leaves the field set, so the next spread request
            // takes the ReloadFormWthExchange branch instead of building a new form.
            OrderfrmNCDEXSpread.Visible = false;
        }

        public void OrderfrmFOSpread_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Like the other order-form handlers here, this one hides its form on closing and does
            // not clear its field.
            OrderfrmFOSpread.Visible = false;
        }

        public void OrderfrmnsecdSpread_FormClosing(object sender, FormClosingEventArgs e)
        {
            OrderfrmnsecdSpread.Visible = false;
        }

        public void m_OnlineOrderNSE_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_OnlineOrderNSE.Visible = false;
        }

        public void m_OnlineOrderNSEFO_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_OnlineOrderNSEFO.Visible = false;
        }

        public void m_OnlineOrderNSECD_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_OnlineOrderNSECD.Visible = false;
        }

        public void m_OnlineOrderBSE_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_OnlineOrderBSE.Visible = false;
        }

        /// <summary>
        /// A reply on the CRM service (CRMRequest.SubscribeToCRMService): a credit ("21") or HNI reply, read as 011 reads
        /// the order server's risk replies, goes to the credit request window as the order listener's credit replies do.
        /// </summary>
        public void CRMListener_MessageReceived(object listener, TIBCO.Rendezvous.MessageReceivedEventArgs messageReceivedEventArgs)
        {
            try
            {
                TIBCO.Rendezvous.Message message = messageReceivedEventArgs.Message;
                OMSMessagingAPI.Util.JMSMessageOMSDTOMapper mapper = OMSMessagingAPI.Util.JMSMessageOMSDTOMapper.getInstance();
                // NUL padding in field D is turned into spaces and trimmed before the comparison,
                // so a padded 21 still selects the credit mapper; every other value goes to the
                // HNI mapper.
                Hashtable crMap = message.GetField("D").Value.ToString().Replace('\0', ' ').Trim().Equals("21") ? mapper.getCRResponse(message) : mapper.getHNIResponse(message);
                // With no credit request window open, the mapped reply is discarded.
                if (m_CreditReq != null)
                    m_CreditReq.SetCreditApprove(crMap);
            }
            catch (Exception ex)
            {
                // A missing field D or a mapping failure lands here and is only logged.
                pLogger.WriteLine(Logging.LogType.Error, "CRMListener_MessageReceived : " + ex.Message);
            }
        }

        /// <summary>A share request message (CRMRequest.SubscribeToSRMessage): no share request window is kept, so it is logged.</summary>
        public void SRListener_MessageReceived(object listener, TIBCO.Rendezvous.MessageReceivedEventArgs messageReceivedEventArgs)
        {
            // Only the send subject is written to the log; the message body is not read.
            pLogger.WriteLine(Logging.LogType.Info, "Share request message on " + messageReceivedEventArgs.Message.SendSubject);
        }

        private void mnuAdminMessageReport_Click_1(object sender, System.EventArgs e)
        {
               // Ignored in the four listed workspaces. The menu check flips first and then
               // decides what happens. On first use the report is created, laid out and given its
               // saved properties whatever the new check state is. After that, a checked item
               // shows and raises the report, and an unchecked one closes it.
               if (m_ActiveWorkSpc.GetName().StartsWith("Start Page") || m_ActiveWorkSpc.GetName().StartsWith("Customer Care")
                 || m_ActiveWorkSpc.GetName().StartsWith("Technical Analysis") || m_ActiveWorkSpc.GetName().StartsWith("World Indices"))
                      return;
            mnuAdminMessageReport.Checked = !mnuAdminMessageReport.Checked;
            SaveAndRestore3 objNCDEXmbp = new SaveAndRestore3();
            if (ObjAdminReport == null)
            {
                ObjAdminReport = new frmUserwiseAdminMessageReport(this);

                RecalcLayout(ObjAdminReport);
                // The saved properties are applied after RecalcLayout, so they are the last values
                // set on a new report.
                objNCDEXmbp.LoadFormProperties(ObjAdminReport);
                ObjAdminReport.FormClosed += new FormClosedEventHandler(ObjAdminReport_FormClosed);
            }
            else
            {
                if (mnuAdminMessageReport.Checked)
                {
                    ObjAdminReport.Visible = true;
                    ObjAdminReport.BringToFront();  
                }
                else 
                {
                    ObjAdminReport.Close();
                }
            }
  
        }
        private void Researchmsgtoolstripmenu_Click(object sender, System.EventArgs e)
        {
            this.mnuSendMessage_Click(null, null);
        }

        private void ResearchMessageReport_Click(object sender, System.EventArgs e)
        {
            // mnuAdminMessageReport_Click_1 never reads its sender or event arguments, so passing
            // nulls is enough to reuse it.
            this.mnuAdminMessageReport_Click_1(null, null);
        }
      

        #region "Frames Creation"

        private void mnuMarginviolation_Click(object sender, EventArgs e)
        {
            // Ignored on the start-page workspace. A new margin violation window is built when the
            // field is null; otherwise the kept one is shown. Its data is reloaded on every click
            // either way, and closing clears the field and unchecks the menu item.
            if (m_ActiveWorkSpc.GetName().StartsWith("Start Page"))
                return;
            if (m_Marginviolation == null)
            {
                m_Marginviolation = new MarginViolation(this);
                this.RecalcLayout(m_Marginviolation);
                m_Marginviolation.FormClosing += new FormClosingEventHandler(m_Marginviolation_FormClosing);
            }
            else
            {
                m_Marginviolation.Visible = true;
                m_Marginviolation.BringToFront();
            }
            
            m_Marginviolation.LoadInitialData();
        }

        private void m_Marginviolation_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_Marginviolation = null;
            this.mnuMarginviolation.Checked = false;
        }

        private void m_frmAutoSquareofflog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clearing the field lets MnuRMSLog build a new log window on its next click.
            m_frmAutoSquareofflog = null;
        }
            #endregion

        public void setNewSmartPlusWindow(bool m_bBuy, CiRecord activerec)
        {
            // The form is hidden, shown again, switched out of modify mode and reset to a new
            // order before any check runs, so it is already visible when a later check returns
            // early. Record choice follows the spread path: the explicit record, else the active
            // row, else m_OldCirec, and the result is stored back.
            m_Smartmain.Visible = false;
            m_Smartmain.Visible = true;
            m_Smartmain.b_modifyorder = false;
            m_Smartmain.setneworder();
            string exchange = "";
            CiRecord rec = null;
            bool bBuy = m_bBuy;

            if (m_ActiveWorkSpc.GetName().StartsWith("Start Page") || m_ActiveWorkSpc.GetName().StartsWith("Customer Care")
                || m_ActiveWorkSpc.GetName().StartsWith("Technical Analysis"))
            {
                return;
            }

            if (activerec == null)
                rec = m_ActiveWorkSpc.GetActiveRow();
            else
                rec = activerec;

            if (rec == null)
            {
                rec = m_OldCirec;
            }
            m_OldCirec = rec;

            if (m_OldCirec != null)
            {
                exchange = m_OldCirec.p_Exchange;
            }

            // Records whose spread flag is S are refused without any message. The warning box
            // appears only when no record was found at all.
            if (rec != null && rec.p_isSpread.Equals("S"))
                return;

            if (rec == null)
            {
                MessageBox.Show("No Symbol Selected", AppName, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, msgOptions);
                return;
            }

            if (m_Smartmain != null)
            {
                // The form receives the record and side before the venue checks, so a refused
                // permission still leaves it holding that record.
                m_Smartmain.setactiverowric(rec, bBuy);
            }

            if ((exchange == "") && UserDetails.m_DictionaryVenue.ContainsKey(DefaultExchange))
            {
                exchange = DefaultExchange;
            }

            // These are the same V/B/S permission codes as the spread path, but here a record
            // always exists by this point, so the codes are always checked.
            if (OrdPermissionsExgs.ContainsKey(exchange) && OrdPermissionsExgs[exchange].Equals("V"))
            {
                this.SetStausMessage(MdiTrading.resources.GetString("View only terminal"));
                return;
            }
            else if (!m_bBuy && OrdPermissionsExgs.ContainsKey(exchange) && OrdPermissionsExgs[exchange].Equals("B"))
            {
                this.SetStausMessage(MdiTrading.resources.GetString("No sell order permission"));
                return;
            }
            else if (m_bBuy && OrdPermissionsExgs.ContainsKey(exchange) && OrdPermissionsExgs[exchange].Equals("S"))
            {
                this.SetStausMessage(MdiTrading.resources.GetString("No buy order permission"));
                return;
            }

            int mdiwidth = 5;
            int mdiheight;

            // The form is centred in the parent width, shifted 5 pixels left, with its top one
            // tenth of the way down the client area. Example: a parent width of 1280 and a form
            // width of 600 give (1280-600)/2-5 = 335, and a client height of 900 gives 90. An odd
            // width difference is truncated by integer division.
            mdiwidth = (this.Width - m_Smartmain.Width)/2;
            mdiwidth = mdiwidth - 5;
            mdiheight = this.ClientSize.Height / 10;

            #region checking if exchange membership is there in the exchange list
            if (!UserDetails.m_DictionaryVenue.ContainsKey(exchange))
            {
                this.SetStausMessage(MdiTrading.resources.GetString("No venue membership"));
                return;
            }
            #endregion
            // RecalcLayoutsmartplus makes the form a visible MDI child before the computed
            // location is applied.
            this.RecalcLayoutsmartplus(m_Smartmain);
            this.m_Smartmain.Location = new System.Drawing.Point(mdiwidth, mdiheight);
            this.m_Smartmain.BringToFront();
        }

        public void CallCreateOrderScreens()
        {
            // Builds the spare smart-plus form m_newSmartmain as an MDI child. Making it visible
            // and then hiding it straight away makes WinForms create its handle and raise Load
            // while it stays out of sight, so later callers only need to show it.
            m_newSmartmain = new SmartPlusMainForm(this, false);
            m_newSmartmain.FormClosing += new FormClosingEventHandler(m_newSmartmain_FormClosing);
            m_newSmartmain.MdiParent = this;
            m_newSmartmain.MinimizeBox = false;
            m_newSmartmain.MaximizeBox = false;
            m_newSmartmain.Visible = true;
            m_newSmartmain.Visible = false;
        }

        public void RecalcLayoutsmartplus(Form frm)
        {
            // Turns any form into a visible MDI child with no minimize box and no taskbar entry;
            // the parent takes focus before the child is shown.
            frm.MinimizeBox = false;
            frm.ShowInTaskbar = false;
            frm.MdiParent = this;
            this.Focus();
            frm.Visible = true;
        }

        public void m_newSmartmain_FormClosing(object sender, FormClosingEventArgs e)
        {
            ((sender as Form) ?? m_newSmartmain).Visible = false;
            // The close is cancelled and the form hidden instead, so the smart-plus form made by
            // CallCreateOrderScreens survives for the session. The sender is used when it is a
            // Form, and the field otherwise.
            e.Cancel = true;
        }

        public void setSmartPlusMBPForm()
        {
            // Shows m_newSmartmain loaded with a symbol. The first call, while
            // SetGetShowSmrtPlusMBPForm is still false, loads the symbol selected for the
            // smart-plus form itself and then sets that flag. Every later call leaves count at 0
            // and loads the symbol selected on faoMbpfrm instead. The later path clears
            // b_AfterLoad before loading, and both paths set it after loading.
            SelectedSymbol m_objActiveFrmSelectedSymbol_X = null;
            int count = 0;
            if (m_newSmartmain != null)
            {
                m_SmartplsMbp.Add(m_newSmartmain);
                if (!m_newSmartmain.SetGetShowSmrtPlusMBPForm)
                {
                    count++;
                    m_newSmartmain.b_Load = false;
                    m_objActiveFrmSelectedSymbol_X = GetActiveFrmSelectedSymbol(m_newSmartmain);

                    // For this one venue code the form is neither loaded nor shown. On the first
                    // path the flag also stays false, so the next call tries the first path again.
                    if (m_objActiveFrmSelectedSymbol_X.strExchange.Equals("NSEMF"))
                        return;

                    if (this.AvoidSymbolLoad)
                        m_newSmartmain.LoadInitData(m_objActiveFrmSelectedSymbol_X);
                    else
                        m_newSmartmain.LoadInitData(m_objActiveFrmSelectedSymbol_X);
                    m_newSmartmain.b_AfterLoad = true;
                    m_newSmartmain.Visible = true;
                    m_newSmartmain.BringToFront();
                    m_newSmartmain.SetGetShowSmrtPlusMBPForm = true;
                }
            }

            if (count == 0)
            {
                m_newSmartmain.b_AfterLoad = false;
                m_objActiveFrmSelectedSymbol_X = GetActiveFrmSelectedSymbol(faoMbpfrm);

                if (m_objActiveFrmSelectedSymbol_X.strExchange.Equals("NSEMF"))
                    return;

                if (this.AvoidSymbolLoad)
                    m_newSmartmain.LoadInitData(m_objActiveFrmSelectedSymbol_X);
                else
                    m_newSmartmain.LoadInitData(m_objActiveFrmSelectedSymbol_X);
                m_newSmartmain.b_AfterLoad = true;
                m_newSmartmain.Visible = true;
                m_newSmartmain.BringToFront();
            }
        }

        private void mnubuySmartPlusNew_Click(object sender, EventArgs e)
        {
            // The new buy and sell entries open the OCO type, the same as the OCO submenu entries
            // below.
            ShowSmartPlusOrderWindow(true, "OCO");            
        }

        private void mnusellSmartPlusNew_Click(object sender, EventArgs e)
        {
            ShowSmartPlusOrderWindow(false, "OCO");
        }

        private void mnuActionWatch_Click(object sender, EventArgs e)
        {
            // Toggles the ActionWatch tab. Its splitter workspace is created with no forms the
            // first time and kept in m_Workspaces afterwards. An unchecked item opens the tab and
            // becomes checked. A checked item tries to remove the tab and stays checked only when
            // RemoveExistingTab reports failure.
            string m_key = "ActionWatch";
            bool bFlag = true; 
            if (!m_Workspaces.ContainsKey(m_key))
            {
                ArrayList alt = new ArrayList();
                Workspace tb = new Workspace(this, m_key, WorkSpaceStyle.STYLE_SPLITTER);
                tb.CreateForms(alt);
                m_Workspaces.Add(m_key, tb);
            }
            if (!this.mnuActionWatch.Checked)
            {
                CreateNewTab(m_key);
            }
            else
            {
                bFlag = !RemoveExistingTab(m_key);
            }
            this.mnuActionWatch.Checked = bFlag;

        }

        private void mnuDeliveryReport_Click(object sender, EventArgs e)
        {
        }

        private void MnuRMSLog_Click(object sender, EventArgs e)
        {
            // Ignored on the start-page workspace. The log window is built and centred on screen
            // the first time, and later clicks show the kept one. The closing handler above clears
            // the field, so a closed window is built anew on the next click.
            if (m_ActiveWorkSpc.GetName().StartsWith("Start Page"))
                return;
            if (m_frmAutoSquareofflog == null)
            {
                m_frmAutoSquareofflog = new frmAutoSquareofflog(this);
                this.RecalcLayout(m_frmAutoSquareofflog);
                m_frmAutoSquareofflog.StartPosition = FormStartPosition.CenterScreen;
                m_frmAutoSquareofflog.FormClosing += new FormClosingEventHandler(this.m_frmAutoSquareofflog_FormClosing);
            }
            else
            {
                m_frmAutoSquareofflog.Visible = true;
                m_frmAutoSquareofflog.BringToFront();
            }


        }

        private void Mnuitemfochain_Click(object sender, EventArgs e)
        {
            this.FOChainShow();
        }

        public void FOChainShow()
        {
            // Shows the FOChain window for the active row. This happens only for the two listed
            // venue codes and only when the active workspace is not cascade style; any other case
            // does nothing. The window is created while the field is null and reloaded on each
            // call with the symbol details looked up by the row's script code.
            CiRecord rec = null;
            rec = m_ActiveWorkSpc.GetActiveRow();
            if (rec != null)
            {
                if (rec.p_Exchange == "NSEFO" || rec.p_Exchange == "NSECD")
                {
                    ExchangeHelper exch = CurrentExchanges[rec.p_Exchange];
                    if ((m_ActiveWorkSpc.m_wrkSpcStyle).ToString() != WorkSpaceStyle.STYLE_CASCADE.ToString())
                    {
                        if (m_FOChain == null)
                        {
                            m_FOChain = new FOChain(this, rec);
                            m_FOChain.Tag = "FO Chain";
                        }
                        this.RecalcLayout(m_FOChain);
                        m_FOChain.Icon = this.Icon;
                        m_FOChain.FormClosing += new FormClosingEventHandler(m_FOChain_FormClosing);
                        if (Arabic)
                        {
                            this.changeFormLayout(m_FOChain, true);
                        }

                        if (rec != null)
                        {
                            m_FOChain.LoadInitialData(exch.GetSymbolDetails(rec.p_strScripcode));
                        }
                        m_FOChain.BringToFront();
                    }
                }
            }
        }

        private void m_FOChain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clearing the field makes the next FOChainShow build a new window. Focus then returns
            // to the watch grid when the active workspace has one.
            m_FOChain = null;
            if (m_ActiveWorkSpc != null && m_ActiveWorkSpc.m_frmWatch != null)
                m_ActiveWorkSpc.m_frmWatch.fgcMarketAll.Focus();
        }

        private void tspSymbolwiseHoldingReport_Click(object sender, EventArgs e)
        {
            // One holding report instance serves the session. Its closing is cancelled and the
            // form hidden, so later clicks only make it visible again.
            if (objSymbolwiseHoldingReport == null)
            {
                objSymbolwiseHoldingReport = new symbolwiseholdingreport(this);
                objSymbolwiseHoldingReport.MdiParent = this;
                objSymbolwiseHoldingReport.FormClosing += new FormClosingEventHandler(objSymbolwiseHoldingReport_FormClosing);
                objSymbolwiseHoldingReport.Show();
                objSymbolwiseHoldingReport.BringToFront();
            }
            else
            {
                objSymbolwiseHoldingReport.Visible = true;
                objSymbolwiseHoldingReport.BringToFront();
            }
        }

        private void objSymbolwiseHoldingReport_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = true;
            objSymbolwiseHoldingReport.Visible = false;        
        }

        private void tstripSymbolSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape in the symbol search box hands focus back to the market watch grid of the
            // active workspace, when there is one.
            if (e.KeyCode == Keys.Escape && m_ActiveWorkSpc != null && m_ActiveWorkSpc.m_frmWatch != null)
                m_ActiveWorkSpc.m_frmWatch.fgcMarketAll.Focus();
        }

        #region Change in Tradeframe * 2

        private void mnuSynchronizeMessages_Click(object sender, EventArgs e)
        {
            // The synchronize window opens only when none is open, and an open one is not brought
            // forward; closing clears the field.
            if (objfrmsynchronize == null)
            {
                objfrmsynchronize = new frmsynchronize(this);
                objfrmsynchronize.FormClosing += new FormClosingEventHandler(objfrmsynchronize_FormClosing);
                objfrmsynchronize.MdiParent = this;
                objfrmsynchronize.Show();

            }
        }

        private void objfrmsynchronize_FormClosing(object sender, FormClosingEventArgs e)
        {
            objfrmsynchronize = null;        	
        }     
        #endregion

        #region chage in tradeframe * 10001
        private void objfrminthemoney_FormClosing(object sender, FormClosingEventArgs e)
        {
            objfrminthemoney = null;       	
        }

        private void MenuSpreadOrder_Click(object sender, EventArgs e)
        {

        }

        private void MnuIntheMoneyContract_Click(object sender, EventArgs e)
        {
            // Unlike the synchronize window, an open in-the-money window is brought to the front
            // on a repeat click.
            if (objfrminthemoney == null)
            {
                objfrminthemoney = new FrmInTheMoneyContract();
                objfrminthemoney.FormClosing += new FormClosingEventHandler(objfrminthemoney_FormClosing);
                objfrminthemoney.MdiParent = this;
                objfrminthemoney.Show();
            }
            else
                objfrminthemoney.BringToFront();
        }


        #endregion 
        private void mnuChartWeb_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens an external chart page. The THIRDPARTYURL setting is joined to a query
                // holding the login id, the OMS session key, two fixed parameters and the role id.
                // Process.Start then hands the result to the system's default handler, and any
                // exception is ignored without a message.
                string third = Util.GetUltSetting("THIRDPARTYURL");
                string eds, rest, Roleid;
                int iii = UserDetails.GetRoleID();
                Roleid = iii.ToString();
                // The setting and the query are joined with nothing between them, so the setting
                // must already end where the query text begins.
                eds="u=" + loginID + "&s=" + OmsSesssionKey + "&m=th&t=ad&ut=" + Roleid;
                rest = third+eds;
                System.Diagnostics.Process.Start(rest);

            }
            catch (System.Exception)
            {
            }
            
                
        }


        public void SetIndex(ref ComboBox cmbSymbol)
        {
            // Selects the combo item that matches the typed text. An exact match wins; otherwise
            // the first item starting with the text is used, and both searches ignore case.
            // Example: with items ABCD and ABC, the text ABC selects index 1 and the text AB
            // selects index 0. With no match the index is -1, which clears the selection.
            int index = 0;
            index = cmbSymbol.FindStringExact(cmbSymbol.Text);
            if (index < 0)
            {
                index = cmbSymbol.FindString(cmbSymbol.Text);
            }
            cmbSymbol.SelectedIndex = index;
        }

        private void SetDebug()
        {
            // Reads the debug switch from config\EnableDebug.txt under the application base
            // directory. A non-empty first line is trimmed into debugKey and turns debug logging
            // on. An empty file, a missing file or any read error turns it off. A line of only
            // spaces counts as non-empty, so logging turns on with an empty key.
            try
            {
                AppDomain currentDomain =  AppDomain.CurrentDomain;
                string fileName = currentDomain.BaseDirectory +@"config\EnableDebug.txt";
                using (StreamReader sr = new StreamReader(fileName))
                {
                    string key = sr.ReadLine();

                    if (string.IsNullOrEmpty(key))
                    {
                        enableDebugLog = false;
                        return;
                    }

                    debugKey = key.Trim();
                    enableDebugLog = true;
                }
            }
            catch (Exception)
            {
                enableDebugLog = false;
                return;
            }
        }

        private void tscmbSearchType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab) //Fix: in some peculiar cases pressing tab didn't move cursor to next control. Also in this particular case opening dropdown doesn't make sense.
                return;

            // Any key other than Tab or Return opens the drop-down while the search type list has
            // items and is not already open; Return is left alone.
            if (this.tscmbSearchType.Items.Count > 0 && !this.tscmbSearchType.DroppedDown && e.KeyCode != Keys.Return)
                this.tscmbSearchType.DroppedDown = true;
        }

        #region gt_changes
        /// <summary>
        /// Sets the quantity in order window.
        /// </summary>
        /// <param name="m_bBuy">if set to <c>true</c> [m_b buy].</param>
        /// <param name="txtQty">The TXT qty.</param>
        /// <param name="dQty">The d qty.</param>
        public void SetQuantity(bool m_bBuy, ref TextBox txtQty, decimal dQty)
        {
            // Fills the quantity box from a signed position. A buy proposes the size of a negative
            // position, a sell proposes the size of a positive one, and otherwise the box is
            // cleared. Example: -30 on a buy gives 30, 20 on a buy gives an empty box, and 20 on a
            // sell gives 20. Focus moves to the box in every case.
            if (m_bBuy)
            {
                if (dQty < 0)
                    txtQty.Text = (dQty * (-1)).ToString();
                else
                    txtQty.Text = "";

                txtQty.Focus();
            }
            else
            {
                if (dQty > 0)
                    txtQty.Text = (dQty).ToString();
                else
                    txtQty.Text = "";

                txtQty.Focus();
            }
        }

        /// <summary>
        /// Sets the quantity in order window.
        /// </summary>
        /// <param name="m_bBuy">if set to <c>true</c> [m_b buy].</param>
        /// <param name="txtQty">The TXT qty.</param>
        /// <param name="dQty">The d qty.</param>
        /// <param name="actQty">The act qty.</param>
        public void SetQuantity(bool m_bBuy, ref TextBox txtQty, ref TextBox txtLot
                                            , ref TextBox txtPrice, decimal dQtyy, long actQty)
        {
            decimal dQty = 0;
            decimal.TryParse(dQtyy.ToString(), out dQty);
            // Works in lots. A buy with a zero or negative position proposes its size as lots,
            // while a positive position proposes one lot; a sell mirrors this. The quantity box is
            // lots times actQty, and focus goes to the price box. Example with actQty 50: a buy at
            // -3 gives 3 lots and 150, a buy at 2 gives 1 lot and 50, a sell at 4 gives 4 lots and
            // 200, and a sell at -2 gives 1 lot and 50.
            if (m_bBuy)
            {
                if (dQty <= 0)
                    txtLot.Text = (dQty * (-1)).ToString();
                else
                    txtLot.Text = "1";

                txtPrice.Focus();

                txtQty.Text = (((dQty <= 0) ? (dQty * (-1)) : 1) * actQty).ToString();
            }
            else
            {
                if (dQty <= 0)
                    txtLot.Text = "1";
                else
                    txtLot.Text = dQty.ToString();

                txtPrice.Focus();

                txtQty.Text = (((dQty <= 0) ? 1 : dQty) * actQty).ToString();
            }
        }

        public bool ValidateOfflineSmartPlusOrder(string m_Exchage)
        {
           
            // Allows smart-plus orders only strictly inside the venue's online session. The
            // exchange prefix, with dots turned into spaces and trimmed, keys m_TimeStructDics. A
            // server time equal to the start or the end already counts as offline and brings up
            // the message box.
            string sOMSExchange = CurrentExchanges[m_Exchage].SetGetExgPrefix.Replace('.', ' ').Trim();

            OmsTimeStruct m_ExgTimeStruct;

            m_ExgTimeStruct = new OmsTimeStruct();

            m_ExgTimeStruct = m_TimeStructDics[sOMSExchange];

            DateTime Onlinestart = m_ExgTimeStruct.OnlineStartTime;
            DateTime OnlineEnd = m_ExgTimeStruct.OnlineEndTime;

            if (M_ServerTime.CompareTo(Onlinestart)  <= 0 || (M_ServerTime.CompareTo(OnlineEnd)  >= 0))
            {
                MessageBox.Show("Smart plus orders are not allowed in offline hours", AppName, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, msgOptions);
                return false;
            }
            return true;
        }
        #endregion
       
        private void mnuSmartplusOco_Click(object sender, EventArgs e)
        {

        }

        private void mnuSmartplusCover_Click(object sender, EventArgs e)
        {

        }

        private void mnuSmartplusTsl_Click(object sender, EventArgs e)
        {

        }

        private void mnuSmartplusOcoBuy_Click(object sender, EventArgs e)
        {
            ShowSmartPlusOrderWindow(true, "OCO");
        }

        private void mnuSmartplusOcoSell_Click(object sender, EventArgs e)
        {
            ShowSmartPlusOrderWindow(false, "OCO");
        }

        private void mnuSmartplusCoverBuy_Click(object sender, EventArgs e)
        {
            ShowSmartPlusOrderWindow(true, "COVER");
        }

        private void mnuSmartplusCoverSell_Click(object sender, EventArgs e)
        {
            ShowSmartPlusOrderWindow(false, "COVER");
        }

        private void mnuSmartplusTslBuy_Click(object sender, EventArgs e)
        {
            ShowSmartPlusOrderWindow(true, "TSL");
        }

        private void mnuSmartplusTslSell_Click(object sender, EventArgs e)
        {
            ShowSmartPlusOrderWindow(false, "TSL");
        }

        public void ShowSmartPlusOrderWindow(bool isBuy, string productType)
        {
            // Gate for every smart-plus menu entry. With b_SmartPlusEnable false only a red status
            // message appears; otherwise SetOrderWindow receives the side and the product type
            // string, which the callers here pass as OCO, COVER or TSL.
            if (b_SmartPlusEnable)
                SetOrderWindow(isBuy, productType);
            else
                SetStausMessage("Smart plus not active", System.Drawing.Color.Red);
        }

        private void mnuTradeTicker_Click(object sender, EventArgs e)
        {
            // Toggles the trade ticker. The panel's visibility and enabled state follow the new
            // check, and the active workspace is rearranged to match. Hiding the panel also clears
            // the trade form's ticker when that form exists.
            this.mnuTradeTicker.Checked = !this.mnuTradeTicker.Checked;
                tradeTickerPanel.Visible = mnuTradeTicker.Checked;
            tradeTickerPanel.Enabled = mnuTradeTicker.Checked;
            m_ActiveWorkSpc.Arrange();
            this.ShowActiveForms();
            if (!tradeTickerPanel.Visible && m_TradeFrm != null)
                m_TradeFrm.ClearTicker();
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer component container before the base form runs its own cleanup.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
