/*
 * Handles the menus, mouse and key events of the position window, which shows a client's holdings
 * in four grids: buying-power details, cash, stock in hand and intraday positions. A mouse-down on
 * a position grid first selects the clicked row, then turns that grid's context-menu items on or
 * off from the row's product type and quantities, so the menu handlers can read RowSel directly.
 * Buy and sell requests from menus or F1/F2 first record which grid is active and then go through
 * SetBuy or SetSell. The mail command looks up the client's address through the OMS report service
 * and mails the grids as HTML. Other commands open modal dialogs for BTST reports, product
 * conversion and conversion history, or one product-expansion child window that is disposed and
 * cleared when it closes.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Classic;
using C1.Win.C1Command;
using TickCharts;
using System.Security.Cryptography;
using System.Text;
using System.Data.OleDb;
using System.Runtime.InteropServices;
using System.Management;
using System.Net.Sockets;
using OMSMessagingAPI;
using OMSMessagingAPI.Messages;
using System.Windows.Forms.VisualStyles;
using System.ComponentModel.Design.Serialization;
using OMSMessagingAPI.Messages.Report.Response;
using OMSMessagingAPI.Messages.Report.Request;


namespace Trading
{
    public partial class PositionForm : MagicForm
    {
        /// <summary>
        /// Builds an HTML portfolio report from the on-screen grids and hands it to a SendMail
        /// dialog, addressed to the selected client's mail id. The id comes from a report request
        /// sent through MdiTrading.ltOMSService. The grids are read as they are shown, so the mail
        /// holds whatever the form last loaded for that client.
        /// </summary>
        private void mnuSendMail_Click(object sender, EventArgs e)
        {
            
            // Every exception in this handler is logged and reported to the user.
            try
            {
                // A specific client must be chosen. "ALL" or no text stops here with a prompt,
                // because one mailbox per report is needed.
                if (cmbTradeCode.Text != null && cmbTradeCode.Text != "ALL")
                {
                    // The request header carries the logged-in user's id and OMS session key. The
                    // selected client goes in as the ordering user and the current user as the
                    // entering user.
                    lobjDTOFactoryMail = OMSMessagingAPI.Messages.OMSDTOFactory.getInstance();
                    GeneralMessageRequest ltAGMRRequest = lobjDTOFactoryMail.getGeneralMessageRequest();
                    ltAGMRRequest.getDTOHeader().setLoginID(MdiTrading.loginID);
                    ltAGMRRequest.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
                    ltAGMRRequest.setOrderingUserCode(cmbTradeCode.Text);
                    ltAGMRRequest.setEnteringUserCode(MdiTrading.UserDetails.m_UserCode);
                    ltAGMRRequest.setMethodName(24);
                    ltAGMRRequest.setInitRequest(true);
                    // The request is published on the report request topic for this OMS instance,
                    // which is the OMS number followed by ".RPT.REQ". The reply is cast to
                    // ReportResponse.
                    OMSTopic lotAGMRTOMS = new OMSTopic(MdiTrading.m_OMSNO + ".RPT.REQ");
                    ReportResponse ltAGMRResponse = (ReportResponse)MdiTrading.ltOMSService.GeneralReport(ltAGMRRequest, lotAGMRTOMS);
                    // An error code of 0 means success. A non-zero code is looked up in
                    // MdiTrading.ErrCodes for a message further down, and the generic resource
                    // message is the fallback.
                    if (ltAGMRResponse.getDTOHeader().getErrorCode() == 0)
                    {
                        System.Data.DataTable ldtResult = ltAGMRResponse.getDataset().Tables["Result"];
                        if (ldtResult != null)
                        {
                            // Cleared before the loop so an address left from an earlier mail
                            // can't be reused. If several rows come back, the last row's value
                            // wins.
                            strMailId = "";
                            foreach (System.Data.DataRow rowResult in ldtResult.Rows)
                            {
                                // Any row whose EMAILID equals the single null-character string
                                // aborts the whole send. One such row is enough, even if other
                                // rows hold an address.
                                if (GetVal(rowResult, "EMAILID", ldtResult).ToString() != ("\0"))
                                {
                                    strMailId = GetVal(rowResult, "EMAILID", ldtResult).ToString();
                                }
                                else
                                {
                                    MessageBox.Show("NO Mail id for client", MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                                    return;
                                }


                            }
                            // Catches a result table with no rows, or an address that came back
                            // empty.
                            if (string.IsNullOrEmpty(strMailId))
                            {
                                MessageBox.Show("NO Mail id for client", MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                                return;
                            }
                        }
                        else
                        {
                            MessageBox.Show("NO Mail id for client", MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                            return;
                        }

                        {
                            // m_IsFirst is true only for the first section, the BP details. Every
                            // later section is built with it false, so only the first call to
                            // CreateHtmlPageReport gets the first-section flag.
                            bool m_IsFirst = true;
                            int n_iPosRow = fgcCommodity.Rows;
                            int n_iPosCol = this.fgcCommodity.ColumnCollection.Count;
                            int n_iRow = 0;
                            string HTMLTable, HTMLCashTable, HTMLPositiveTable, HTMLMail, HTMLStockinhandTable;
                            SendMail frm = new SendMail();
                            string SectionHeading = "BP Details";
                            HTMLTable = frm.CreateHtmlPageReport(fgcCommodity, n_iPosRow, n_iPosCol, m_IsFirst, n_iRow, SectionHeading);
                            m_IsFirst = false;
                            int n_iPosCashRow = fgcCashNew.Rows;

                            int n_iPosCashCol = this.fgcCashNew.ColumnCollection.Count;
                            int iRow = 0;
                            SectionHeading = "Cash Position";
                            HTMLCashTable = frm.CreateHtmlPageReport(fgcCashNew, n_iPosCashRow, n_iPosCashCol, m_IsFirst, iRow, SectionHeading);
                            int n_iPosHandRow = fgcTradePosition.Rows;

                            // Counts stock-in-hand columns with an empty caption and leaves them
                            // out of the column count given to the report. For example, 14 columns
                            // with 2 blank captions pass 12.
                            int blankhandcol = 0;
                            foreach (Column col in fgcTradePosition.ColumnCollection)
                            {
                                if (col.Caption == "")
                                {
                                    blankhandcol++;
                                }
                            }

                            int n_iPosHandCol = this.fgcTradePosition.ColumnCollection.Count - blankhandcol;
                            int iStockRow = 0;
                            m_IsFirst = false;
                            SectionHeading = "Stock In Hand";
                            HTMLStockinhandTable = frm.CreateHtmlPageReport(fgcTradePosition, n_iPosHandRow, n_iPosHandCol, m_IsFirst, iStockRow, SectionHeading);
                            // Adds one summary row after the stock-in-hand table: market value and
                            // gain/loss, each split into Cash, Der and Net. The values are copied
                            // as text from the form's total labels.
                            string footervalues = HTMLStockinhandTable + "<tr nowrap=\"nowrap\">"
                            + "<td bgcolor=#E5E5E5  nowrap=\"nowrap\"><b>MKT Val</b></td>"
                            + "<td bgcolor=#E5E5E5  nowrap=\"nowrap\">" + "Cash" + "</td>"
                            + "<td bgcolor=#E5E5E5 align=center nowrap=\"nowrap\">" + this.lblTotMktValCash.Text + "</td>"
                            + "<td bgcolor=#E5E5E5  nowrap=\"nowrap\">" + "Der" + "</td>"
                            + "<td bgcolor=#E5E5E5 align=center nowrap=\"nowrap\">" + this.lblTotMktValFO.Text + "</td>"
                            + "<td bgcolor=#E5E5E5  nowrap=\"nowrap\">" + "Net" + "</td>"
                            + "<td bgcolor=#E5E5E5 align=center nowrap=\"nowrap\">" + this.lblTotalMktVal.Text + "</td>"

                            + "<td bgcolor=#E5E5E5  nowrap=\"nowrap\"><b>Gain/Loss</b></td>"
                            + "<td bgcolor=#E5E5E5  nowrap=\"nowrap\">" + "Cash" + "</td>"
                            + "<td bgcolor=#E5E5E5 align=center nowrap=\"nowrap\">" + this.lblGainLossCash.Text + "</td>"
                            + "<td bgcolor=#E5E5E5  nowrap=\"nowrap\">" + "Der" + "</td>"
                            + "<td bgcolor=#E5E5E5 align=center nowrap=\"nowrap\">" + this.lblGainLossFO.Text + "</td>"
                            + "<td bgcolor=#E5E5E5  nowrap=\"nowrap\">" + "Net" + "</td>"
                            + "<td bgcolor=#E5E5E5 align=center nowrap=\"nowrap\">" + this.lblTotGainorLossVal.Text + "</td>"
                            + "<td bgcolor=#E5E5E5 ></td>"
                            + "</tr>";


                            int n_iPosTskRow = fgcIntradayPosition.Rows;

                            int n_iPosTskCol = this.fgcIntradayPosition.ColumnCollection.Count;
                            // The intraday section is added only when the grid has more than its
                            // first row. With only that row, the mail holds the BP, cash and
                            // stock-in-hand sections alone.
                            if (fgcIntradayPosition.Rows > 1)
                            {
                                m_IsFirst = false;
                                int n_iTskRow = 2;
                                SectionHeading = "Intraday Position";
                                HTMLPositiveTable = frm.CreateHtmlPageReport(fgcIntradayPosition, n_iPosTskRow, n_iPosTskCol, m_IsFirst, n_iTskRow, SectionHeading);
                                // The section order in the mail is BP details, cash, stock in hand
                                // with its totals row, then intraday.
                                HTMLMail = HTMLTable + HTMLCashTable + footervalues + HTMLPositiveTable;
                            }
                            else
                            {
                                HTMLMail = HTMLTable + HTMLCashTable + footervalues;
                            }
                            var subject = "Portfolio - " + cmbTradeCode.Text;
                            // The subject names the client code. The SendMail form is shown
                            // modally after sendmail, so the handler waits until it is closed.
                            frm.sendmail(HTMLMail, strMailId, subject);
                            frm.BringToFront();
                            frm.ShowDialog();
                        }



                    }
                    else if (MdiTrading.ErrCodes.m_Errorcode.ContainsKey(ltAGMRResponse.getDTOHeader().getErrorCode()))
                    {
                        MessageBox.Show(MdiTrading.ErrCodes.m_Errorcode[ltAGMRResponse.getDTOHeader().getErrorCode()]
                            , MdiTrading.resources.GetString("message119"),
                            MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    }
                    else
                    {
                        MessageBox.Show(MdiTrading.resources.GetString("message45"), MdiTrading.resources.GetString("message119"),
                            MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);

                    }
                }
                else
                {
                    MessageBox.Show("Select the client id");
                }
            }
            catch (Exception ex)
            {
                // Only the stack trace is logged, with a "Send mail" prefix. The user sees the
                // exception message.
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Send mail" + ex.StackTrace);
                MessageBox.Show(ex.Message, MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
            }
        }


        private void fgcCash_Click(object sender, EventArgs e)
        {

        }

        private void contextmnuStkinHand_Opening(object sender, CancelEventArgs e)
        {

        }

        private void cmbExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A change of exchange sets allowQuery so the next position query is allowed to run.
            allowQuery = true;
        }

        private void FormDeactivate(object sender, EventArgs e)
        {
            // Flips the flag instead of setting false. It stays paired with FormActivated as long
            // as activation and deactivation alternate.
            IsActivePosition = !IsActivePosition;
        }
        private void FormActivated(object sender, EventArgs e)
        {
            IsActivePosition = !IsActivePosition;
            // Only in cascade workspace style is this form registered with the MDI parent as its
            // docked position form.
            if (MdiTrading.m_ActiveWorkSpc.m_wrkSpcStyle.ToString() == "STYLE_CASCADE")
            {
                frmMdi.m_DockPositionForm = this;
            }
        }

        /// <summary>
        /// Double-clicking an intraday row opens the order book through the MDI parent. Nothing
        /// happens if the form has no parent reference.
        /// </summary>
        private void Intraday_mouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (frmMdi != null)
            {
                frmMdi.GetOrderbook();
            }
        }

        /// <summary>
        /// Same as the intraday double-click: it opens the order book through the MDI parent when
        /// one is set.
        /// </summary>
        private void tradeposition_doubleclick(object sender, MouseEventArgs e)
        {

            if (frmMdi != null)
            {
                frmMdi.GetOrderbook();
            }
        }

        /// <summary>
        /// Shows the BTST reports for the selected stock in hand row
        /// </summary>
        private void mnuBTSTReports_Click(object sender, EventArgs e)
        {
            // Works from the stock-in-hand grid's selected row. It does nothing unless the grid
            // has data rows and that row's ProductType is exactly "BTST".
            OrderInfo lobjOrderInfo = new OrderInfo();
            int iResult = 0;
            int selectedRow = fgcTradePosition.RowSel;
            try
            {
                if (fgcTradePosition.Rows > 1 && fgcTradePosition.GetData(selectedRow, fgcTradePosition.get_ColIndex("ProductType")).ToString() == "BTST")
                {
                    // The client code, exchange, scrip, product type and security name from the
                    // row are what GetBTSTReports receives.
                    lobjOrderInfo.SetGetOrdering_User_id = cmbTradeCode.Text;
                    lobjOrderInfo.SetGetScripCode = fgcTradePosition.GetData(selectedRow, "VenueScripCode").ToString();
                    lobjOrderInfo.SetGetExchange = fgcTradePosition.GetData(selectedRow, "VenueCode").ToString();
                    lobjOrderInfo.SetGetProduct_type = fgcTradePosition.GetData(selectedRow, "ProductType").ToString();
                    lobjOrderInfo.SetGetLookup_symbol = fgcTradePosition.GetData(selectedRow, "SecurityName").ToString();

                    BTSTReports lobjBTSTReports = new BTSTReports(this.frmMdi);
                    iResult = lobjBTSTReports.GetBTSTReports(lobjOrderInfo);

                    // The dialog opens only when GetBTSTReports returns 0. Any other result leaves
                    // it unshown with no message.
                    if (iResult == 0)
                    {
                        lobjBTSTReports.BringToFront();
                        lobjBTSTReports.ShowDialog();
                    }
                }
            }

            catch (Exception ex)
            {
                // Failures are only logged. The user gets no dialog.
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "BTST reports" + ex.StackTrace);

            }
        }

        /// <summary>
        /// Opens the product-conversion dialog for the selected intraday row, using its net
        /// position as both quantity and direction.
        /// </summary>
        private void mnuproductConvertToToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OrderInfo objOrderInfo = new OrderInfo();
            int iSelectedRowindex = fgcIntradayPosition.RowSel;
            try
            {
                if (fgcIntradayPosition.Rows > 1)
                {
                    string strTransType;
                    double dblConvertQty, dblNetPos;
                    // TryParse leaves 0 when the cell text is not a number, so an unreadable
                    // NetPos ends at the dblNetPos > 0 check with no dialog.
                    double.TryParse(fgcIntradayPosition.GetData(iSelectedRowindex, "NetPos").ToString(), out dblNetPos);
                    double dblNetPosLot;
                    double.TryParse(fgcIntradayPosition.GetData(iSelectedRowindex, "NetPosLot").ToString(), out dblNetPosLot);
                    // The sign gives the side and the absolute value gives the quantity. For
                    // example, NetPos -50 gives "Sell" with 50 to convert, and NetPos 30 gives
                    // "Buy" with 30. A flat position of 0 opens nothing.
                    if (dblNetPos < 0)
                    {
                        strTransType = "Sell";
                    }
                    else
                    {
                        strTransType = "Buy";
                    }
                    dblNetPos = Math.Abs(dblNetPos);
                    if (dblNetPos > 0)
                    {
                        dblConvertQty = dblNetPos;
                        objOrderInfo.SetGetOrdering_User_id = cmbTradeCode.Text;
                        objOrderInfo.SetGetScripCode = fgcIntradayPosition.GetData(iSelectedRowindex, "VenueScripCode").ToString();
                        objOrderInfo.SetGetExchange = fgcIntradayPosition.GetData(iSelectedRowindex, "VenueCode").ToString();
                        objOrderInfo.SetGetLookup_symbol = fgcIntradayPosition.GetData(iSelectedRowindex, "SecurityName").ToString();
                        objOrderInfo.SetGetSeries = fgcIntradayPosition.GetData(iSelectedRowindex, "Series").ToString();
                        // SetGetQty keeps the grid's signed NetPos text. The unsigned quantity and
                        // the side go to filldata separately.
                        objOrderInfo.SetGetQty = fgcIntradayPosition.GetData(iSelectedRowindex, "NetPos").ToString();
                        objOrderInfo.SetGetProduct_type = fgcIntradayPosition.GetData(iSelectedRowindex, "ProductType").ToString();
                        ProductConversion prdCon = new ProductConversion(frmMdi, this);
                        prdCon.filldata(objOrderInfo, dblConvertQty, strTransType, dblNetPosLot);
                        prdCon.BringToFront();
                        prdCon.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Productconversion" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Always reads the consolidated grid, whatever the argument says. It opens a single
        /// ProductExpansion child window for the market in the selected row.
        /// </summary>
        private void showProductExpansion(bool isProductGrid)
        {
            C1FlexGridClassic flxGrid = fgconsolidated;
            string strMarketCol = "Market";
            SaveAndRestore3 objSaveRestore = new SaveAndRestore3();
            if (flxGrid.Rows > 1)
            {
                int iSelectedRow = flxGrid.RowSel;
                if (flxGrid.GetData(iSelectedRow, strMarketCol) != null)
                {
                    string strMarket = flxGrid.GetData(iSelectedRow, strMarketCol).ToString().Trim().ToUpper();
                    // The markets NMCE, NCDEX and MCX never open an expansion window.
                    if (strMarket.Equals("NMCE") || strMarket.Equals("NCDEX") || strMarket.Equals("MCX"))
                    {
                        return;
                    }
                    // The product name is the market text with '+' turned into a space and
                    // trimmed, so "NSE+" becomes "NSE". The multiplier lookup still uses the
                    // untouched upper-case market text.
                    string strProduct = strMarket.Replace('+', ' ').Trim();
                    if (!expMultValues.ContainsKey(strMarket))
                    {
                        return;
                    }
                    string strExpMul = expMultValues[strMarket];
                    if (strExpMul != null)
                    {
                        decimal dExpMul = 0;
                        // A multiplier that won't parse stays 0. It is passed on as 0 and the
                        // title then shows no EXPMUL part.
                        decimal.TryParse(strExpMul, out dExpMul);
                        if (PrdExpan != null)
                        {
                            // Closing the old window runs PrdExpan_FormClosed, which disposes it
                            // and clears the field. Only one expansion window is open at a time.
                            PrdExpan.Close();
                        }
                        PrdExpan = new ProductExpansion(frmMdi, dExpMul);
                        // The close handler is attached before Show, so every window this method
                        // creates clears PrdExpan when the user closes it.
                        PrdExpan.FormClosed += new FormClosedEventHandler(PrdExpan_FormClosed);
                        PrdExpan.MdiParent = frmMdi;
                        PrdExpan.SetFormDesign(PrdExpan.Name);
                        PrdExpan.Show();

                        // Saved form properties are loaded after Show, once the window exists as
                        // an MDI child.
                        objSaveRestore.LoadFormProperties(PrdExpan);
                        // The title adds the multiplier only above 1. For example, 2.5 gives "...
                        // : NSE  (EXPMUL  -  2.5)", while 1 or 0 leave it out.
                        if (dExpMul > 1)
                        {
                            PrdExpan.Text = "BP Details    " + cmbTradeCode.Text.Trim() + " : " + strProduct + "  (EXPMUL  -  " + dExpMul + ")";
                        }
                        else
                        {
                            PrdExpan.Text = "BP Details    " + cmbTradeCode.Text.Trim() + " : " + strProduct;
                        }
                        // The window is brought forward only when GetBPReport reports success.
                        // Otherwise it stays open behind other windows.
                        if (PrdExpan.GetBPReport(strProduct, cmbTradeCode.Text))
                        {
                            PrdExpan.BringToFront();
                        }
                    }
                }
            }
        }

        private void fgconsolidated_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-click on the consolidated grid opens the expansion only when the
            // ENABLEPIECHART setting is exactly "YES".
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
        /// Disposes the closed expansion window and clears the field, so showProductExpansion sees
        /// null next time.
        /// </summary>
        private void PrdExpan_FormClosed(object sender, FormClosedEventArgs e)
        {
            PrdExpan.Dispose();
            PrdExpan = null;
        }

        /// <summary>
        /// Same cleanup for the square-off window: dispose it, then clear the field.
        /// </summary>
        private void objSquareOff_FormClosed(object sender, FormClosedEventArgs e)
        {
            objSquareOff.Dispose();
            objSquareOff = null;
        }

        /// <summary>
        /// Runs before the grid handles the press. Selecting the row under the pointer first means
        /// a right-click menu works on that row, not on the earlier selection. Row 0 is skipped.
        /// </summary>
        private void fgcIntradayPosition_BeforeMouseDown(object sender, BeforeMouseDownEventArgs e)
        {
            if (fgcIntradayPosition.Rows > 1 && fgcIntradayPosition.MouseRow > 0)
            {
                fgcIntradayPosition.Select(fgcIntradayPosition.MouseRow, fgcIntradayPosition.MouseCol);
            }
            ProductConversionActivate(fgcIntradayPosition);
            enableSqrOffBtn(fgcIntradayPosition);
        }

        /// <summary>
        /// Sets the stock-in-hand conversion and conversion-history menu items from the selected
        /// row. With no data row selected, both are turned off.
        /// </summary>
        private void ProductStockinhandConversionActivate(C1FlexGridClassic FlexGrid)
        {
            double dblConvertedBuyQty = 0;
            double dblConvertedSellQty = 0;
            double dblReceivedBuyQty = 0;
            double dblReceivedSellQty = 0;
            int iSelectedRow = FlexGrid.RowSel;
            if (iSelectedRow < 1)
            {
                mnuprevposproductConvertToToolStripMenuItem.Enabled = false;
                mnustockConversionHistory.Enabled = false;
                return;
            }
            FlexGrid.Focus();
            string strVenueCode = FlexGrid.GetData(iSelectedRow, FlexGrid.ColumnCollection.IndexOf("VenueCode")).ToString();
            // Stores the exchange helper for the row's venue in the shared a_ExgHelper field.
            a_ExgHelper = MdiTrading.CurrentExchanges[strVenueCode];
            string strProductType = FlexGrid.GetData(iSelectedRow, FlexGrid.ColumnCollection.IndexOf("ProductType")).ToString();
            double dblNetPosLot;
            // NetPosLot is always read from the stock-in-hand grid, which is also the grid its
            // only caller passes in.
            double.TryParse(fgcTradePosition.GetData(iSelectedRow, "NetPosLot").ToString(), out dblNetPosLot);
            dblNetPosLot = Math.Abs(dblNetPosLot);
            if (dblNetPosLot > 0)
            {
                mnuprevposproductConvertToToolStripMenuItem.Enabled = true;
            }
            else
            {
                mnuprevposproductConvertToToolStripMenuItem.Enabled = false;
            }
            // Conversion history is offered only for the FAO, FAOINTRADAY, COMMODITY and
            // COMMINTRADAY product types. It needs at least one converted or received buy or sell
            // quantity above zero.
            if (strProductType.Equals("FAO") || strProductType.Equals("FAOINTRADAY") || strProductType.Equals("COMMODITY") || strProductType.Equals("COMMINTRADAY"))
            {
                mnuprevposproductConvertToToolStripMenuItem.Enabled = true;
                double.TryParse(FlexGrid.GetData(iSelectedRow, "convertedbqty").ToString(), out dblConvertedBuyQty);
                double.TryParse(FlexGrid.GetData(iSelectedRow, "convertedsqty").ToString(), out dblConvertedSellQty);
                double.TryParse(FlexGrid.GetData(iSelectedRow, "Recvbqty").ToString(), out dblReceivedBuyQty);
                double.TryParse(FlexGrid.GetData(iSelectedRow, "Recvsqty").ToString(), out dblReceivedSellQty);
                if (dblConvertedBuyQty > 0 || dblConvertedSellQty > 0 || dblReceivedBuyQty > 0 || dblReceivedSellQty > 0)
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
        /// Sets the intraday context-menu items from the selected row. Buy and sell are on for any
        /// data row. Conversion and history depend on the row's quantities and product type.
        /// </summary>
        private void ProductConversionActivate(C1FlexGridClassic FlexGrid)
        {
            double dblNetPos = 0;
            double dblConvertedBuyQty = 0;
            double dblConvertedSellQty = 0;
            double dblReceivedBuyQty = 0;
            double dblReceivedSellQty = 0;
            int iSelectedRow = FlexGrid.RowSel;
            if (iSelectedRow < 1)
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
            string strVenueCode = FlexGrid.GetData(iSelectedRow, FlexGrid.ColumnCollection.IndexOf("VenueCode")).ToString();
            a_ExgHelper = MdiTrading.CurrentExchanges[strVenueCode];
            double.TryParse(FlexGrid.GetData(iSelectedRow, "NetPos").ToString(), out dblNetPos);
            string strProductType = FlexGrid.GetData(iSelectedRow, FlexGrid.ColumnCollection.IndexOf("ProductType")).ToString();
            dblNetPos = Math.Abs(dblNetPos);
            // Conversion is off for a flat position or for OCO, COVER and TSL orders. It is on for
            // any other non-zero position except MTF and the product type "0". For example, NetPos
            // -25 with OCO gives off, and the same position with MTF also gives off.
            if (dblNetPos == 0 || strProductType.Equals("OCO") || strProductType.Equals("COVER") || strProductType.Equals("TSL"))
            {
                mnuproductConvertToToolStripMenuItem.Enabled = false;
            }
            else if (dblNetPos > 0 && !strProductType.Equals("MTF") && !strProductType.Equals("0"))
            {
                mnuproductConvertToToolStripMenuItem.Enabled = true;
            }
            else
            {
                mnuproductConvertToToolStripMenuItem.Enabled = false;
            }
            // History is on when any of the four converted or received quantities is above zero.
            // Unparsable cells count as 0.
            double.TryParse(FlexGrid.GetData(iSelectedRow, "convertedbqty").ToString(), out dblConvertedBuyQty);
            double.TryParse(FlexGrid.GetData(iSelectedRow, "convertedsqty").ToString(), out dblConvertedSellQty);
            double.TryParse(FlexGrid.GetData(iSelectedRow, "Recvbqty").ToString(), out dblReceivedBuyQty);
            double.TryParse(FlexGrid.GetData(iSelectedRow, "Recvsqty").ToString(), out dblReceivedSellQty);
            if (dblConvertedBuyQty > 0 || dblConvertedSellQty > 0 || dblReceivedBuyQty > 0 || dblReceivedSellQty > 0)
            {
                mnuConversionHistory.Enabled = true;
            }
            else
            {
                mnuConversionHistory.Enabled = false;
            }
        }

        /// <summary>
        /// Selects the clicked stock-in-hand row, then sets that grid's menu. Buy and sell are on
        /// for any data row, BTST reports only for BTST rows, and then the conversion items follow.
        /// </summary>
        private void fgcTradePosition_BeforeMouseDown(object sender, BeforeMouseDownEventArgs e)
        {
            if (fgcTradePosition.Rows > 1 && fgcTradePosition.MouseRow > 0)
            {
                fgcTradePosition.Select(fgcTradePosition.MouseRow, fgcTradePosition.MouseCol);
            }
            int iSelectedRow = fgcTradePosition.RowSel;
            if (iSelectedRow < 1)
            {
                mnuBTSTReports.Enabled = false;
                mnuBuystock.Enabled = false;
                mnuSellstock.Enabled = false;
                return;
            }
            mnuBuystock.Enabled = true;
            mnuSellstock.Enabled = true;
            fgcTradePosition.Focus();
            if (fgcTradePosition.GetData(iSelectedRow, fgcTradePosition.get_ColIndex("ProductType")).ToString() != "BTST")
            {
                mnuBTSTReports.Enabled = false;
            }
            else
            {
                mnuBTSTReports.Enabled = true;
            }

            if (fgcTradePosition.Rows > 1 && fgcTradePosition.MouseRow > 0)
            {
                fgcTradePosition.Select(fgcTradePosition.MouseRow, fgcTradePosition.MouseCol);
            }
            ProductStockinhandConversionActivate(fgcTradePosition);
        }

        private void mnuDetails_Click(object sender, EventArgs e)
        {
            // The details menu item reuses the BP grid's double-click path, which opens the
            // product expansion for the consolidated grid's selected row.
            fgcProductBP_MouseDoubleClick(null, null);
        }

        /// <summary>
        /// These focus flags record which position grid the user was last in. Leaving one grid
        /// marks it as the active one.
        /// </summary>
        private void fgcTradePosition_Leave(object sender, EventArgs e)
        {
            TradeFocus = true;
            IntraFocus = false;
        }

        private void fgcIntradayPosition_Leave(object sender, EventArgs e)
        {
            IntraFocus = true;
            TradeFocus = false;
        }

        /// <summary>
        /// Opens ProductConversion in history-only mode for the selected intraday row. Quantity 0
        /// and an empty side are passed, the entry panel is collapsed and the dialog is shortened
        /// to 250 pixels.
        /// </summary>
        private void mnuConversionHistory_Click(object sender, EventArgs e)
        {
            OrderInfo objOrderInfo = new OrderInfo();
            int iSelectedRowindex = fgcIntradayPosition.RowSel;

            objOrderInfo.SetGetOrdering_User_id = cmbTradeCode.Text;
            objOrderInfo.SetGetExchange = fgcIntradayPosition.GetData(iSelectedRowindex, "VenueCode").ToString();
            objOrderInfo.SetGetLookup_symbol = fgcIntradayPosition.GetData(iSelectedRowindex, "SecurityName").ToString();
            ProductConversion prdCon = new ProductConversion(frmMdi, this);
            prdCon.filldata(objOrderInfo, 0, "", 0);
            prdCon.ConversionReports();
            prdCon.splitContainer1.Panel1Collapsed = true;
            prdCon.Height = 250;
            prdCon.Text = "Conversion History";
            prdCon.BringToFront();
            prdCon.ShowDialog();

        }

        /// <summary>
        /// The menu handlers set the focus flags for their own grid before SetBuy or SetSell. The
        /// order then applies to the grid whose menu was used.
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
        /// Starts a buy order entry from the grid in flxGrdFocus. Nothing happens while that field
        /// is null.
        /// </summary>
        public void SetBuy()
        {
            if (flxGrdFocus != null)
            {
                setOrderDetails("BUY", flxGrdFocus, 0, false);
            }
        }

        /// <summary>
        /// Starts a sell order entry from the grid in flxGrdFocus. Nothing happens while that field
        /// is null.
        /// </summary>
        public void SetSell()
        {
            if (flxGrdFocus != null)
            {
                setOrderDetails("SELL", flxGrdFocus, 0, false);
            }
        }
        /// <summary>
        /// The explanation of the four average-rate terms is attached on click. The tooltip only
        /// starts showing after the label has been clicked once.
        /// </summary>
        private void lblStatusTooltip_Click(object sender, EventArgs e)
        {

            string phrase = "Average Rate -> Adjusted after daily MTM of previous days positions for FUT contracts\n" +
                            "Contract Avg -> Life time Weighted average of the contract\n" +
                            "Expiry Avg   -> Average of (Adjusted after daily MTM of previous days positions + Intraday positions in the contract)\n" +
                            "Daily Avg    -> Average of intraday transactions only";

            this.toolTipInfo.SetToolTip(this.lblStatusTooltip, phrase);
        }


        /// <summary>
        /// Saves the product-column choice at once as a setting: 1 when checked, 2 when not.
        /// </summary>
        private void chkProduct_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chkProduct.Checked == true)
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
        /// Shows or hides the intraday ProductType column and turns the conversion menu item on or
        /// off to match the product check box.
        /// </summary>
        private void fieldvisible()
        {
            if (chkProduct.Checked == true)
            {
                this.fgcIntradayPosition.ColumnCollection[fgcIntradayPosition.ColumnCollection.IndexOf("ProductType")].Visible = true;
                this.mnuproductConvertToToolStripMenuItem.Enabled = true;
            }
            else
            {
                this.fgcIntradayPosition.ColumnCollection[fgcIntradayPosition.ColumnCollection.IndexOf("ProductType")].Visible = false;
                this.mnuproductConvertToToolStripMenuItem.Enabled = false;
            }
        }
        
        /// <summary>
        /// F1 means buy and F2 means sell, for whichever position grid has focus. A key is acted on
        /// only when the matching menu item is on, and returning true consumes it. All other keys
        /// go to the base handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.F1 && fgcTradePosition.Focused && this.mnuBuystock.Enabled)
            {
                this.mnuBuystock_Click(null, null);
                return true;
            }
            if (keyData == Keys.F2 && fgcTradePosition.Focused && this.mnuSellstock.Enabled)
            {
                this.mnuSellstock_Click(null, null);
                return true;
            }
            if (keyData == Keys.F1 && fgcIntradayPosition.Focused && this.mnuBuyIntra.Enabled)
            {
                this.mnuBuyIntra_Click(null, null);
                return true;
            }
            if (keyData == Keys.F2 && fgcIntradayPosition.Focused && this.mnuSellintra.Enabled)
            {
                this.mnuSellintra_Click(null, null);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

      

        /// <summary>
        /// Copies the four grids in a fixed order: BP, cash, stock in hand, then intraday. The
        /// grids are passed by reference to CopyToExcel.
        /// </summary>
        private void mnuCopyToExcel_Click(object sender, EventArgs e)
        {
            CommonModule.CopyToExcel(ref this.fgcCommodity);
            CommonModule.CopyToExcel(ref this.fgcCashNew);
            CommonModule.CopyToExcel(ref this.fgcTradePosition);
            CommonModule.CopyToExcel(ref this.fgcIntradayPosition);
        }

        /// <summary>
        /// Does the same work as mnuCopyToExcel_Click, for a second menu.
        /// </summary>
        private void mnuCopyToExcel1_Click(object sender, EventArgs e)
        {
            CommonModule.CopyToExcel(ref this.fgcCommodity);
            CommonModule.CopyToExcel(ref this.fgcCashNew);
            CommonModule.CopyToExcel(ref this.fgcTradePosition);
            CommonModule.CopyToExcel(ref this.fgcIntradayPosition);
        }
    }
}
