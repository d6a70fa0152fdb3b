/*
 * Handles the position form's menus, mouse and keys: it emails a portfolio snapshot built from the
 * four position grids, and opens BTST report, product conversion, conversion history and product
 * expansion windows for the selected grid row. BeforeMouseDown handlers select the row under the
 * mouse and set the context menu items' Enabled flags from that row's product type and quantities.
 * Click handlers and ProcessCmdKey then read the selected row or check those flags. Buy and sell
 * go through SetBuy/SetSell, after the menu handlers set TradeFocus and IntraFocus. Window
 * references PrdExpan and objSquareOff are cleared by their FormClosed handlers.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using OMSMessagingAPI;
using OMSMessagingAPI.Messages;
using OMSMessagingAPI.Messages.Order.Request;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Classic;
using OMSMessagingAPI.Messages.Report.Response;
using OMSMessagingAPI.Messages.Report.Request;

namespace Trading
{
    public partial class PositionFormOld : MagicForm
    {
        /// <summary>
        /// Looks up the selected client's email address through a general report request. It then
        /// renders the BP, cash, stock in hand and, when it has data rows, intraday grids to HTML
        /// and hands the joined markup to SendMail. Any exception is logged with its stack trace
        /// and shown as "Mail could not be sent".
        /// </summary>
        private void mnuSendMail_Click(object sender, EventArgs e)
        {
            try
            {
                // A specific client code is needed; a null text or the "ALL" entry falls through
                // to the "Select the client id" prompt.
                if (cmbTradeCode.Text != null && cmbTradeCode.Text != "ALL")
                {
                    lobjDTOFactoryMail = OMSDTOFactory.getInstance();

                    DataTable lobjDTResult;
                    GeneralMessageRequest lobjGeneralMessageRequest = lobjDTOFactoryMail.getGeneralMessageRequest();

                    // The header carries the login and session key; the selected client is the
                    // ordering user and the logged-in user is the entering user. Method 24 is sent
                    // as given.
                    lobjGeneralMessageRequest.getDTOHeader().setLoginID(MdiTrading.loginID);
                    lobjGeneralMessageRequest.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
                    lobjGeneralMessageRequest.setOrderingUserCode(cmbTradeCode.Text);
                    lobjGeneralMessageRequest.setEnteringUserCode(MdiTrading.UserDetails.m_UserCode);
                    lobjGeneralMessageRequest.setMethodName(24);
                    lobjGeneralMessageRequest.setInitRequest(true);


                    // The topic name is the OMS number followed by ".RPT.REQ"; an OMS number of 3
                    // gives "3.RPT.REQ".
                    OMSTopic objGetTopic = new OMSTopic(MdiTrading.m_OMSNO + ".RPT.REQ");

                    // The report call returns its response directly; if the result is not a
                    // ReportResponse the cast throws and the catch block reports the failure.
                    ReportResponse lobjReportResponseMail = (ReportResponse)MdiTrading.ltOMSService.GeneralReport(lobjGeneralMessageRequest, objGetTopic);

                    // Error code 0 means success. Other codes show their text from ErrCodes when
                    // it is known, and the generic message45 otherwise.
                    if (lobjReportResponseMail.getDTOHeader().getErrorCode() == 0)
                    {
                        lobjDTResult = lobjReportResponseMail.getDataset().Tables["Result"];
                        if (lobjDTResult != null)
                        {
                            strMailId = "";
                            // Each row overwrites strMailId, so with several rows the last row's
                            // address is used. Any row whose EMAILID is a string holding one null
                            // character stops the whole send.
                            foreach (DataRow dr in lobjDTResult.Rows)
                            {
                                if (GetVal(dr, "EMAILID", lobjDTResult).ToString() != "\0")
                                {
                                    strMailId = GetVal(dr, "EMAILID", lobjDTResult).ToString();
                                }
                                else
                                {
                                    MessageBox.Show("NO Mail id for client", MdiTrading.AppName,
                                                    MessageBoxButtons.OK, MessageBoxIcon.Question,
                                                    MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                                    return;
                                }
                            }
                            // Catches a result table with no rows, and a last row whose address
                            // came back empty.
                            if (string.IsNullOrEmpty(strMailId))
                            {
                                MessageBox.Show("NO Mail id for client", MdiTrading.AppName,
                                                MessageBoxButtons.OK, MessageBoxIcon.Question,
                                                MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                                return;
                            }
                        }
                        else
                        {
                            MessageBox.Show("NO Mail id for client", MdiTrading.AppName,
                                                     MessageBoxButtons.OK, MessageBoxIcon.Question,
                                                     MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                            return;

                        }

                        // HeadingAlign is true only for the first section, the BP table; every
                        // later call passes false.
                        bool HeadingAlign = true;


                        // The row and column counts are read here and passed in, so each call
                        // renders the grid's current size.
                        int fgcTradeBPRows = fgcProductBP.Rows;
                        int fgcTradeBPField = fgcProductBP.ColumnCollection.Count;
                        int HeadingSet = 0;

                        SendMail objMail = new SendMail();
                        string defHeading = "BP Details";
                        string bpDetails = objMail.CreateHtmlPageReport(fgcProductBP, fgcTradeBPRows, fgcTradeBPField, HeadingAlign, HeadingSet, defHeading);
                        HeadingAlign = false;



                        int fgcCashRows = fgcCash.Rows;
                        int fgcCashField = fgcCash.ColumnCollection.Count;
                        HeadingSet = 0;
                        defHeading = "Cash Position";
                        string cashDetails = objMail.CreateHtmlPageReport(fgcCash, fgcCashRows, fgcCashField, HeadingAlign, HeadingSet, defHeading);

                        // Columns with an empty caption are counted so the field count passed for
                        // this grid is reduced by that many. For example, 20 columns with 3 blank
                        // captions pass 17.
                        int fgcTradeposRows = fgcTradePosition.Rows;
                        int StockField = 0;
                        foreach (Column col in fgcTradePosition.ColumnCollection)
                        {
                            if (col.Caption == "")
                            {
                                StockField++;
                            }
                        }
                        int fgcTradeposField = fgcTradePosition.ColumnCollection.Count - StockField;
                        HeadingSet = 0;
                        HeadingAlign = false;
                        defHeading = "Stock In Hand";
                        string tradePosDetails = objMail.CreateHtmlPageReport(fgcTradePosition, fgcTradeposRows, fgcTradeposField, HeadingAlign, HeadingSet, defHeading);

                        // Appends one extra table row to the stock section. It holds the market
                        // value and gain/loss totals for cash, derivatives and net, copied as raw
                        // text from the summary labels.
                        tradePosDetails = tradePosDetails + "<tr nowrap=\"nowrap\"><td bgcolor=#E5E5E5  nowrap=\"nowrap\"><b>MKT Val</b></td><td bgcolor=#E5E5E5  nowrap=\"nowrap\">Cash</td><td bgcolor=#E5E5E5 align=center nowrap=\"nowrap\">" + lblTotMktValCash.Text + "</td><td bgcolor=#E5E5E5  nowrap=\"nowrap\">Der</td><td bgcolor=#E5E5E5 align=center nowrap=\"nowrap\">" + lblTotMktValFO.Text + "</td><td bgcolor=#E5E5E5  nowrap=\"nowrap\">Net</td><td bgcolor=#E5E5E5 align=center nowrap=\"nowrap\">" + lblTotalMktVal.Text + "</td><td bgcolor=#E5E5E5  nowrap=\"nowrap\"><b>Gain/Loss</b></td><td bgcolor=#E5E5E5  nowrap=\"nowrap\">Cash</td><td bgcolor=#E5E5E5 align=center nowrap=\"nowrap\">" + lblGainLossCash.Text + "</td><td bgcolor=#E5E5E5  nowrap=\"nowrap\">Der</td><td bgcolor=#E5E5E5 align=center nowrap=\"nowrap\">" + lblGainLossFO.Text + "</td><td bgcolor=#E5E5E5  nowrap=\"nowrap\">Net</td><td bgcolor=#E5E5E5 align=center nowrap=\"nowrap\">" + lblTotGainorLossVal.Text + "</td><td bgcolor=#E5E5E5 ></td></tr>";

                        int fgcIntradayPositionRows = fgcIntradayPosition.Rows;
                        int fgcIntradayPositionField = fgcIntradayPosition.ColumnCollection.Count;

                        string intraPosDetails;

                        // Row 0 is the header, so Rows > 1 means at least one intraday data row;
                        // with none, the intraday section is left out of the mail.
                        if (fgcIntradayPosition.Rows > 1)
                        {
                            HeadingAlign = false;
                            HeadingSet = 2;
                            defHeading = "Intraday Position";
                            intraPosDetails = objMail.CreateHtmlPageReport(fgcIntradayPosition, fgcIntradayPositionRows, fgcIntradayPositionField, HeadingAlign, HeadingSet, defHeading);
                            // Sections are joined in a fixed order, BP, cash, stock in hand, then
                            // intraday, and the result is kept in bpDetails.
                            bpDetails = bpDetails + cashDetails + tradePosDetails + intraPosDetails;
                        }
                        else
                        {
                            bpDetails = bpDetails + cashDetails + tradePosDetails;
                        }
                        // The subject is "Portfolio - " plus the client code. After sendmail gets
                        // the body, address and subject, the SendMail form is shown modally.
                        string subject = "Portfolio - " + cmbTradeCode.Text;
                        objMail.sendmail(bpDetails, strMailId, subject);
                        objMail.BringToFront();
                        objMail.ShowDialog();
                    }
                    else if (MdiTrading.ErrCodes.m_Errorcode.ContainsKey(lobjReportResponseMail.getDTOHeader().getErrorCode()))
                    {

                        MessageBox.Show(MdiTrading.ErrCodes.m_Errorcode[lobjReportResponseMail.getDTOHeader().getErrorCode()], MdiTrading.resources.GetString("message119"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);

                    }
                    else
                    {
                        MessageBox.Show(MdiTrading.resources.GetString("message45"), MdiTrading.resources.GetString("message119"), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);


                    }
                }
                else
                {
                    MessageBox.Show("Select the client id");
                }
            }
            catch (Exception objException)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Send mail" + objException.StackTrace);
                MessageBox.Show("Mail could not be sent", MdiTrading.AppName,
                                MessageBoxButtons.OK, MessageBoxIcon.Error,
                                MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
            }


        }

        private void fgcCash_Click(object sender, EventArgs e)
        {

        }

        private void contextmnuStkinHand_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }
        /// <summary>
        /// Changing the exchange only sets allowQuery; no query runs in this handler.
        /// </summary>
        private void cmbExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            allowQuery = true;

        }

        /// <summary>
        /// Each of the Deactivate and Activated handlers flips IsActivePosition instead of setting
        /// it, so its value depends on the two events alternating.
        /// </summary>
        private void FormDeactivate(object sender, EventArgs e)
        {
            IsActivePosition = !IsActivePosition;
        }

        private void FormActivated(object sender, EventArgs e)
        {

            IsActivePosition = !IsActivePosition;
            // In the cascade workspace style this form registers itself with the MDI parent as its
            // docked position form.
            if (MdiTrading.m_ActiveWorkSpc.m_wrkSpcStyle.ToString() == "STYLE_CASCADE")
            {
                frmMdi.m_DockPositionFormOld = this;
            }
        }

        /// <summary>
        /// Double-clicking the intraday grid opens the order book through the MDI parent; nothing
        /// happens when there is no parent reference.
        /// </summary>
        private void Intraday_mouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (frmMdi != null)
            {
                frmMdi.GetOrderbook();
            }
        }

        private void tradeposition_doubleclick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (frmMdi != null)
            {
                frmMdi.GetOrderbook();
            }
        }

        /// <summary>
        /// Opens the BTST report dialog for the selected stock in hand row, only when that row's
        /// product type is exactly "BTST" and the grid has a data row. Errors are only logged, with
        /// no message to the user.
        /// </summary>
        private void mnuBTSTReports_Click(object sender, EventArgs e)
        {
            OrderInfo lobjOrderInfoSetting = new OrderInfo();
            int RetValue;
            int sel_row = fgcTradePosition.RowSel;
            try
            {
                if (fgcTradePosition.Rows > 1)
                {


                    // ToString on an empty cell throws; the catch below logs it.
                    if (fgcTradePosition.GetData(sel_row, fgcTradePosition.get_ColIndex("ProductType")).ToString() == "BTST")
                    {

                        {
                            // The order info carries the client code and the row's venue scrip
                            // code, venue, product type and security name, which GetBTSTReports
                            // uses.
                            lobjOrderInfoSetting.SetGetOrdering_User_id = cmbTradeCode.Text;
                            lobjOrderInfoSetting.SetGetScripCode = fgcTradePosition.GetData(sel_row, "VenueScripCode").ToString();
                            lobjOrderInfoSetting.SetGetExchange = fgcTradePosition.GetData(sel_row, "VenueCode").ToString();
                            lobjOrderInfoSetting.SetGetProduct_type = fgcTradePosition.GetData(sel_row, "ProductType").ToString();

                            lobjOrderInfoSetting.SetGetLookup_symbol = fgcTradePosition.GetData(sel_row, "SecurityName").ToString();


                            BTSTReports obj_Reports1 = new BTSTReports(this.frmMdi);
                            RetValue = obj_Reports1.GetBTSTReports(lobjOrderInfoSetting);
                            // The dialog is shown only when GetBTSTReports returns 0; any other
                            // value leaves it unshown.
                            if (RetValue == 0)
                            {
                                obj_Reports1.BringToFront();
                                obj_Reports1.ShowDialog();
                            }

                        }
                    }
                }
            }
            catch (Exception objException)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "BTST reports" + objException.StackTrace);
            }

        }

        /// <summary>
        /// Opens the product conversion dialog for the selected intraday row, with the side and
        /// quantity taken from that row's net position.
        /// </summary>
        private void mnuproductConvertToToolStripMenuItem_Click(object sender, EventArgs e)
        {

            OrderInfo lobjOrderInfoSetting = new OrderInfo();
            int sel_row = fgcIntradayPosition.RowSel;
            try
            {
                if (fgcIntradayPosition.Rows <= 1)
                {
                    return;
                }
                double converQty;
                string cb_NetPos;
                double IntraTrdQty;
                double intraLotqty;
                // The sign of NetPos gives the side and its absolute value the quantity. NetPos
                // "-40" gives "Sell" and 40, and "25" gives "Buy" and 25. Text that does not parse
                // becomes 0 and returns at the next check.
                double.TryParse(fgcIntradayPosition.GetData(sel_row, "NetPos").ToString(), out IntraTrdQty);

                double.TryParse(fgcIntradayPosition.GetData(sel_row, "NetPosLot").ToString(), out intraLotqty);
                cb_NetPos = IntraTrdQty < 0 ? "Sell" : "Buy";
                IntraTrdQty = Math.Abs(IntraTrdQty);

                if (!(IntraTrdQty > 0))
                {
                    return;
                }

                // The absolute quantity goes to filldata, while SetGetQty below keeps the signed
                // NetPos text from the grid.
                converQty = IntraTrdQty;

                lobjOrderInfoSetting.SetGetOrdering_User_id = cmbTradeCode.Text;
                lobjOrderInfoSetting.SetGetScripCode = fgcIntradayPosition.GetData(sel_row, "VenueScripCode").ToString();
                lobjOrderInfoSetting.SetGetExchange = fgcIntradayPosition.GetData(sel_row, "VenueCode").ToString();
                lobjOrderInfoSetting.SetGetLookup_symbol = fgcIntradayPosition.GetData(sel_row, "SecurityName").ToString();
                lobjOrderInfoSetting.SetGetSeries = fgcIntradayPosition.GetData(sel_row, "Series").ToString();
                lobjOrderInfoSetting.SetGetQty = fgcIntradayPosition.GetData(sel_row, "NetPos").ToString();
                lobjOrderInfoSetting.SetGetProduct_type = fgcIntradayPosition.GetData(sel_row, "ProductType").ToString();
                ProductConversion obj = new ProductConversion(this.frmMdi, this);
                obj.filldata(lobjOrderInfoSetting, converQty, cb_NetPos, intraLotqty);
                obj.BringToFront();
                obj.ShowDialog();
            }
            catch (Exception objException)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Productconversion" + objException.StackTrace);
            }
        }

        /// <summary>
        /// Shows the BP expansion window for the market in the selected row. The product grid is
        /// read from its PRODUCTNAME column and the consolidated grid from its Market column.
        /// </summary>
        private void showProductExpansion(bool isProductGrid)
        {
            C1FlexGridClassic grd = isProductGrid ? fgcProductBP : fgconsolidated;
            string Market = isProductGrid ? "PRODUCTNAME" : "Market";
            SaveAndRestore3 loadForm = new SaveAndRestore3();

            if (grd.Rows > 1)
            {
                int _SelRow = grd.RowSel;

                if (grd.GetData(_SelRow, Market) != null)
                {
                    string _MktName = grd.GetData(_SelRow, Market).ToString().Trim().ToUpper();

                    // Markets named NMCE, NCDEX and MCX, compared trimmed and in upper case, open
                    // no expansion window.
                    if (_MktName.Equals("NMCE") || _MktName.Equals("NCDEX") || _MktName.Equals("MCX"))
                    {
                        return;
                    }

                    // The '+' signs become spaces for display and the report call, so "A+B"
                    // becomes "A B". The expMultValues lookup still uses the original name with
                    // '+'.
                    string _MktVal = _MktName.Replace('+', ' ').Trim();

                    if (expMultValues.ContainsKey(_MktName))
                    {
                        string _MktExpMult = expMultValues[_MktName];

                        if (_MktExpMult != null)
                        {
                            decimal v_expMul = new decimal(0);
                            // A multiplier that does not parse leaves v_expMul at 0, and the title
                            // then shows no EXPMUL part.
                            decimal.TryParse(_MktExpMult, out v_expMul);

                            // Only one expansion window is kept. An open one is closed first, and
                            // its FormClosed handler disposes it and clears PrdExpan before the
                            // new instance is assigned.
                            if (PrdExpan == null)
                            {
                                PrdExpan = new ProductExpansion(this.frmMdi, v_expMul);
                                PrdExpan.FormClosed += new FormClosedEventHandler(PrdExpan_FormClosed);

                                PrdExpan.MdiParent = this.frmMdi;
                                PrdExpan.SetFormDesign(PrdExpan.Name);
                                PrdExpan.Show();
                            }
                            else
                            {
                                PrdExpan.Close();
                                PrdExpan = new ProductExpansion(this.frmMdi, v_expMul);
                                PrdExpan.FormClosed += new FormClosedEventHandler(PrdExpan_FormClosed);

                                PrdExpan.MdiParent = this.frmMdi;
                                PrdExpan.SetFormDesign(PrdExpan.Name);
                                PrdExpan.Show();
                            }

                            // Saved layout is applied after Show, once the window exists as an MDI
                            // child.
                            loadForm.LoadFormProperties(PrdExpan);
                            // The multiplier appears in the title only when it is above 1; a value
                            // of 2 adds "(EXPMUL  -  2)".
                            if (v_expMul > 1)
                            {
                                PrdExpan.Text = "BP Details    " + cmbTradeCode.Text.Trim() + " : " + _MktVal + "  (EXPMUL  -  " + v_expMul + ")";
                            }
                            else
                            {
                                PrdExpan.Text = "BP Details    " + cmbTradeCode.Text.Trim() + " : " + _MktVal;
                            }

                            // The window is brought to the front only when GetBPReport returns
                            // true.
                            bool showChart = PrdExpan.GetBPReport(_MktVal, cmbTradeCode.Text);
                            if (showChart)
                            {
                                PrdExpan.BringToFront();
                            }
                        }
                    }
                }
            }
        }

        private void fgconsolidated_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // The consolidated grid opens the expansion only when the ENABLEPIECHART setting is
            // "YES"; the product grid has no such check.
            if (Util.GetUltSetting("ENABLEPIECHART") == "YES")
            {
                showProductExpansion(false);
            }
        }

        private void fgcProductBP_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            showProductExpansion(true);

        }

        /// <summary>
        /// Disposes the closed expansion window and clears the reference, so showProductExpansion
        /// creates a new one next time.
        /// </summary>
        void PrdExpan_FormClosed(object sender, FormClosedEventArgs e)
        {
            PrdExpan.Dispose();
            PrdExpan = null;
        }

        /// <summary>
        /// Same clean-up for the square-off window: dispose it and clear objSquareOff.
        /// </summary>
        void objSquareOff_FormClosed(object sender, FormClosedEventArgs e)
        {
            objSquareOff.Dispose();
            objSquareOff = null;
        }

        /// <summary>
        /// Before a click is handled, the row under the mouse is selected, when it is a data row,
        /// so the menu state set next matches the clicked row. Otherwise the current selection is
        /// used.
        /// </summary>
        private void fgcIntradayPosition_BeforeMouseDown(object sender, BeforeMouseDownEventArgs e)
        {
            if (fgcIntradayPosition.Rows > 1 && fgcIntradayPosition.MouseRow > 0)
            {
                fgcIntradayPosition.Select(fgcIntradayPosition.MouseRow, fgcIntradayPosition.MouseCol);
                ProductConversionActivate(fgcIntradayPosition);
            }
            else
            {
                ProductConversionActivate(fgcIntradayPosition);
            }

            enableSqrOffBtn(fgcIntradayPosition);
        }

        /// <summary>
        /// Sets the stock in hand conversion menu items from the selected row. With no data row
        /// selected (RowSel below 1), both items are disabled.
        /// </summary>
        private void ProductStockinhandConversionActivate(C1FlexGridClassic FlexGrid)
        {
            double convertedbqty = 0, convertedsqty = 0, recvbqty = 0, recvsqty = 0;
            int sel_row = FlexGrid.RowSel;
            if (sel_row < 1)
            {
                mnuprevposproductConvertToToolStripMenuItem.Enabled = false;
                mnustockConversionHistory.Enabled = false;
                return;
            }
            FlexGrid.Focus();
            string venueCode = FlexGrid.GetData(sel_row, FlexGrid.ColumnCollection.IndexOf("VenueCode")).ToString();
            a_ExgHelper = MdiTrading.CurrentExchanges[venueCode];
            string productType = FlexGrid.GetData(sel_row, FlexGrid.ColumnCollection.IndexOf("ProductType")).ToString();
            double StkintraLotqty;
            double.TryParse(fgcTradePosition.GetData(sel_row, "NetPosLot").ToString(), out StkintraLotqty);
            StkintraLotqty = Math.Abs(StkintraLotqty);

            // The convert item depends on the absolute lot quantity; for example NetPosLot -2
            // gives 2 and enables it.
            if (StkintraLotqty > 0)
            {
                mnuprevposproductConvertToToolStripMenuItem.Enabled = true;
            }
            else
            {
                mnuprevposproductConvertToToolStripMenuItem.Enabled = false;
            }
            // Conversion history is offered only for FAO, FAOINTRADAY, COMMODITY and COMMINTRADAY
            // rows, and only when any converted or received buy or sell quantity is above 0.
            if (productType.Equals("FAO") ||
                productType.Equals("FAOINTRADAY") ||
                productType.Equals("COMMODITY") ||
                productType.Equals("COMMINTRADAY"))
            {
                mnuprevposproductConvertToToolStripMenuItem.Enabled = true;

                double.TryParse(FlexGrid.GetData(sel_row, "convertedbqty").ToString(), out convertedbqty);
                double.TryParse(FlexGrid.GetData(sel_row, "convertedsqty").ToString(), out convertedsqty);
                double.TryParse(FlexGrid.GetData(sel_row, "Recvbqty").ToString(), out recvbqty);
                double.TryParse(FlexGrid.GetData(sel_row, "Recvsqty").ToString(), out recvsqty);

                if (convertedbqty > 0 || convertedsqty > 0 || recvbqty > 0 || recvsqty > 0)
                {
                    mnustockConversionHistory.Enabled = true;
                }
                else
                {
                    mnustockConversionHistory.Enabled = false;
                }
            }
            else
            {
                mnuprevposproductConvertToToolStripMenuItem.Enabled = false;
                mnustockConversionHistory.Enabled = false;
            }
            mnuprevposproductConvertToToolStripMenuItem.Enabled = false;
        }
        /// <summary>
        /// Sets the intraday conversion, history, buy and sell menu items from the selected row.
        /// With no data row selected all four are disabled; otherwise buy and sell are enabled.
        /// </summary>
        private void ProductConversionActivate(C1FlexGridClassic FlexGrid)
        {
            double intraTrdQty = 0, convertedbqty = 0, convertedsqty = 0, recvbqty = 0, recvsqty = 0;
            int sel_row = FlexGrid.RowSel;
            if (sel_row < 1)
            {
                mnuproductConvertToToolStripMenuItem.Enabled = false;
                mnuConversionHistory.Enabled = false;
                mnuSellintra.Enabled = false;
                mnuBuyIntra.Enabled = false;
                return;
            }
            mnuSellintra.Enabled = true;
            mnuBuyIntra.Enabled = true;
            FlexGrid.Focus();
            string venueCode = FlexGrid.GetData(sel_row, FlexGrid.ColumnCollection.IndexOf("VenueCode")).ToString();
            a_ExgHelper = MdiTrading.CurrentExchanges[venueCode];
            double.TryParse(FlexGrid.GetData(sel_row, "NetPos").ToString(), out intraTrdQty);
            string productType = FlexGrid.GetData(sel_row, FlexGrid.ColumnCollection.IndexOf("ProductType")).ToString();
            intraTrdQty = Math.Abs(intraTrdQty);
            // Convert is enabled only for a nonzero net position whose product type is not OCO,
            // COVER, TSL, MTF or "0". NetPos -10 on FAOINTRADAY enables it; NetPos 5 on COVER does
            // not.
            if (intraTrdQty == 0 || productType.Equals("OCO") || productType.Equals("COVER") || productType.Equals("TSL"))
            {
                mnuproductConvertToToolStripMenuItem.Enabled = false;
            }
            else
                if (intraTrdQty > 0 && !productType.Equals("MTF") && !productType.Equals("0"))
            {
                mnuproductConvertToToolStripMenuItem.Enabled = true;
            }
            else
            {
                mnuproductConvertToToolStripMenuItem.Enabled = false;
            }
            double.TryParse(FlexGrid.GetData(sel_row, "convertedbqty").ToString(), out convertedbqty);
            double.TryParse(FlexGrid.GetData(sel_row, "convertedsqty").ToString(), out convertedsqty);
            double.TryParse(FlexGrid.GetData(sel_row, "Recvbqty").ToString(), out recvbqty);
            double.TryParse(FlexGrid.GetData(sel_row, "Recvsqty").ToString(), out recvsqty);


            // History is enabled when any of the four converted or received quantities is
            // positive; cells that do not parse count as 0.
            if (convertedbqty > 0 || convertedsqty > 0 || recvbqty > 0 || recvsqty > 0)
            {
                mnuConversionHistory.Enabled = true;
            }
            else
            {
                mnuConversionHistory.Enabled = false;
            }

        }

        /// <summary>
        /// Selects the clicked stock in hand row, then sets buy, sell and BTST items. Buy and sell
        /// are enabled for any data row, BTST only when the product type is "BTST". After that, the
        /// stock conversion items are set.
        /// </summary>
        private void fgcTradePosition_BeforeMouseDown(object sender, BeforeMouseDownEventArgs e)
        {
            int sel_row;
            if (fgcTradePosition.Rows > 1 && fgcTradePosition.MouseRow > 0)
            {
                fgcTradePosition.Select(fgcTradePosition.MouseRow, fgcTradePosition.MouseCol);
                sel_row = fgcTradePosition.RowSel;
                // With no data row selected, all three items are disabled and the conversion items
                // are left as they were.
                if (sel_row < 1)
                {
                    mnuBTSTReports.Enabled = false;
                    mnuBuystock.Enabled = false;
                    mnuSellstock.Enabled = false;
                    return;
                }
                mnuBuystock.Enabled = true;
                mnuSellstock.Enabled = true;
                fgcTradePosition.Focus();
                if (fgcTradePosition.GetData(sel_row, fgcTradePosition.get_ColIndex("ProductType")).ToString() != "BTST")
                {
                    mnuBTSTReports.Enabled = false;
                }
                else
                {
                    mnuBTSTReports.Enabled = true;
                }
            }
            else
            {
                sel_row = fgcTradePosition.RowSel;
                if (sel_row < 1)
                {
                    mnuBTSTReports.Enabled = false;
                    mnuBuystock.Enabled = false;
                    mnuSellstock.Enabled = false;
                    return;
                }
                mnuBuystock.Enabled = true;
                mnuSellstock.Enabled = true;
                fgcTradePosition.Focus();
                if (fgcTradePosition.GetData(sel_row, fgcTradePosition.get_ColIndex("ProductType")).ToString() != "BTST")
                {
                    mnuBTSTReports.Enabled = false;
                }
                else
                {
                    mnuBTSTReports.Enabled = true;
                }
            }


            // The row is selected again before the conversion check, so
            // ProductStockinhandConversionActivate reads the same row as the items above.
            if (fgcTradePosition.Rows > 1 && fgcTradePosition.MouseRow > 0)
            {
                fgcTradePosition.Select(fgcTradePosition.MouseRow, fgcTradePosition.MouseCol);
                ProductStockinhandConversionActivate(fgcTradePosition);
            }
            else
            {
                ProductStockinhandConversionActivate(fgcTradePosition);
            }
        }

        /// <summary>
        /// Reuses the product grid double-click handler; it ignores its arguments, so the nulls are
        /// harmless.
        /// </summary>
        private void mnuDetails_Click(object sender, EventArgs e)
        {
            fgcProductBP_MouseDoubleClick(null, null);

        }

        /// <summary>
        /// Leaving a grid records it as the one the user last worked in: leaving the stock grid
        /// sets TradeFocus and clears IntraFocus.
        /// </summary>
        private void fgcTradePosition_Leave(object sender, EventArgs e)
        {
            TradeFocus = true;
            IntraFocus = false;
        }

        /// <summary>
        /// Leaving the intraday grid sets IntraFocus and clears TradeFocus.
        /// </summary>
        private void fgcIntradayPosition_Leave(object sender, EventArgs e)
        {
            IntraFocus = true;
            TradeFocus = false;
        }
        /// <summary>
        /// Opens the conversion dialog in history-only mode for the selected intraday row. Only the
        /// client, venue and security are set, with zero quantity and empty side; the entry panel
        /// is collapsed and the height fixed at 250.
        /// </summary>
        private void mnuConversionHistory_Click(object sender, EventArgs e)
        {

            OrderInfo lobjOrderInfoSetting = new OrderInfo();
            int sel_row = fgcIntradayPosition.RowSel;

            lobjOrderInfoSetting.SetGetOrdering_User_id = cmbTradeCode.Text;

            lobjOrderInfoSetting.SetGetExchange = fgcIntradayPosition.GetData(sel_row, "VenueCode").ToString();
            lobjOrderInfoSetting.SetGetLookup_symbol = fgcIntradayPosition.GetData(sel_row, "SecurityName").ToString();
            ProductConversion obj = new ProductConversion(this.frmMdi, this);
            obj.filldata(lobjOrderInfoSetting, 0, "", 0);
            obj.ConversionReports();
            obj.splitContainer1.Panel1Collapsed = true;
            obj.Height = 250;
            obj.Text = "Conversion History";
            obj.BringToFront();
            obj.ShowDialog();

        }
        /// <summary>
        /// Each buy and sell menu handler sets the focus flags for its grid before calling SetBuy
        /// or SetSell, so the order targets that grid.
        /// </summary>
        private void mnuBuystock_Click(object sender, EventArgs e)
        {
            TradeFocus = true;
            IntraFocus = false;
            SetBuy();
        }
        private void mnuSellstock_Click(object sender, EventArgs e)
        {
            TradeFocus = true;
            IntraFocus = false;
            SetSell();
        }
        private void mnuBuyIntra_Click(object sender, EventArgs e)
        {
            IntraFocus = true;
            TradeFocus = false;
            SetBuy();
        }
        private void mnuSellintra_Click(object sender, EventArgs e)
        {
            IntraFocus = true;
            TradeFocus = false;
            SetSell();
        }
        /// <summary>
        /// Does nothing while flxGrdFocus is null; otherwise passes "BUY", the grid, 0 and false to
        /// setOrderDetails.
        /// </summary>
        public void SetBuy()
        {
            if (flxGrdFocus != null)
            {
                setOrderDetails("BUY", flxGrdFocus, 0, false);
            }
        }
        /// <summary>
        /// Same as SetBuy, with "SELL".
        /// </summary>
        public void SetSell()
        {
            if (flxGrdFocus != null)
            {
                setOrderDetails("SELL", flxGrdFocus, 0, false);
            }
        }

        /// <summary>
        /// The tooltip text, which explains the four average columns, is attached on click, so it
        /// shows on hover only after the label has been clicked once.
        /// </summary>
        private void lblStatusTooltip_Click(object sender, EventArgs e)
        {
            string ToolTipformat = "Average Rate -> Adjusted after daily MTM of previous days positions for FUT contracts\nContract Avg -> Life time Weighted average of the contract\nExpiry Avg   -> Average of (Adjusted after daily MTM of previous days positions + Intraday positions in the contract)\nDaily Avg    -> Average of intraday transactions only";
            toolTipInfo.SetToolTip(lblStatusTooltip, ToolTipformat);
        }

        /// <summary>
        /// The product setting is stored as 1 when checked and 2 when unchecked, and saved at once.
        /// </summary>
        private void chkProduct_CheckedChanged(object sender, EventArgs e)
        {
            if (chkProduct.Checked)
            {
                MdiTrading.m_ConnSettingsReader.SetGetPostionProd = 1;
                MdiTrading.m_ConnSettingsReader.SaveSettings();
            }
            else
            {
                MdiTrading.m_ConnSettingsReader.SetGetPostionProd = 2;
                MdiTrading.m_ConnSettingsReader.SaveSettings();
            }
        }

        /// <summary>
        /// Shows or hides the intraday ProductType column and enables or disables the convert item
        /// to match the product checkbox.
        /// </summary>
        private void fieldvisible()
        {
            if (chkProduct.Checked)
            {
                fgcIntradayPosition.ColumnCollection[fgcIntradayPosition.ColumnCollection.IndexOf("ProductType")].Visible = true;
                mnuproductConvertToToolStripMenuItem.Enabled = true;
            }
            else
            {
                fgcIntradayPosition.ColumnCollection[fgcIntradayPosition.ColumnCollection.IndexOf("ProductType")].Visible = false;
                mnuproductConvertToToolStripMenuItem.Enabled = false;
            }
        }
        /// <summary>
        /// F1 buys and F2 sells in whichever position grid has focus. Each key works only when the
        /// matching menu item is enabled, so it follows the row rules above. Returning true
        /// consumes the key; other keys go to the base form.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if ((keyData == (Keys.F1)) && fgcTradePosition.Focused && mnuBuystock.Enabled)
            {
                mnuBuystock_Click(null, null);
                return true;
            }
            if ((keyData == (Keys.F2)) && fgcTradePosition.Focused && mnuSellstock.Enabled)
            {
                mnuSellstock_Click(null, null);
                return true;
            }
            if ((keyData == (Keys.F1)) && fgcIntradayPosition.Focused && mnuBuyIntra.Enabled)
            {
                mnuBuyIntra_Click(null, null);
                return true;
            }
            if ((keyData == (Keys.F2)) && fgcIntradayPosition.Focused && mnuSellintra.Enabled)
            {
                mnuSellintra_Click(null, null);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// Passes the BP, cash, stock in hand and intraday grids to CopyToExcel in that order.
        /// </summary>
        private void mnuCopyToExcel_Click(object sender, EventArgs e)
        {
            CommonModule.CopyToExcel(ref this.fgcProductBP);
            CommonModule.CopyToExcel(ref this.fgcCash);
            CommonModule.CopyToExcel(ref this.fgcTradePosition);
            CommonModule.CopyToExcel(ref this.fgcIntradayPosition);
        }
        /// <summary>
        /// Same as mnuCopyToExcel_Click, for the second menu entry.
        /// </summary>
        private void mnuCopyToExcel1_Click(object sender, EventArgs e)
        {
            CommonModule.CopyToExcel(ref this.fgcProductBP);
            CommonModule.CopyToExcel(ref this.fgcCash);
            CommonModule.CopyToExcel(ref this.fgcTradePosition);
            CommonModule.CopyToExcel(ref this.fgcIntradayPosition);
        }
    }
}
