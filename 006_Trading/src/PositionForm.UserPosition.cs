/*
 * Loads one user's position report from the OMS service and shows it on the position form. The
 * search handler checks the trade code and exchange and holds off repeat searches with a
 * three-second timer. It then clears old data, calls setUserPosition and enables menu items based
 * on how many rows the position grids end up with. setUserPosition builds the request from the
 * form's checkboxes. On success it turns the CashPosition table into summary cells on the cash and
 * commodity grids, keeps per-category breakdown strings in form fields that PopupMenu later reads
 * through GetDataToDisplay, passes the other report tables to their fill methods and restarts
 * market data subscriptions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Classic;
using OMSMessagingAPI.Messages;
using OMSMessagingAPI.Messages.Report.Request;
using OMSMessagingAPI.Messages.Report.Response;
using FEAPI;
using System.Diagnostics;

namespace Trading
{
    public partial class PositionForm : MagicForm
    {
        #region Public Variables and Objects

        #endregion

        #region Private Objects and Variables


        #region PopUp Logic


        #endregion      

        #endregion

        #region Private Methods

        /// <summary>
        /// Sends one position request for userCode on venueCode and fills the labels, grids and
        /// popup strings from the reply. Any error produces a message box only once
        /// MdiTrading.m_bAfterload is set; before that it is silent or only logged. It writes
        /// straight to WinForms controls, so it has to run on the form's UI thread.
        /// </summary>
        public void setUserPosition(string userCode, string venueCode)
        {
            // Subscriptions are stopped before the request and subscribed again only on the
            // success branch below. After a failed request the grids therefore get no live
            // updates.
            StopSubscribe();
            // The total labels are blanked first, so an error or early return never leaves the
            // previous user's figures on screen.
            this.lblTotGainorLossVal.Text = "";
            this.lblTotalMktVal.Text = "";
            this.lblTotMktValCash.Text = "";
            this.lblTotMktValFO.Text = "";
            this.lblGainLossCash.Text = "";
            this.lblGainLossFO.Text = "";

            // The "ALL" entry of the exchange list is sent as an empty venue code; any other value
            // is passed on unchanged. Equals is called on venueCode, so a null value throws into
            // the outer catch.
            if (venueCode.Equals("ALL")) 
            {
                venueCode = "";
            }
            try
            {
                // Only the user code, venue, Misc1 and Misc2 depend on input; type filter "A", the
                // init flag, row 0 and direction 0 are the same on every call. Session key and
                // role ID come from the shared MdiTrading login state.
                lobjDTOFactory = OMSDTOFactory.getInstance();
                UserPositionRequest lobjUserPosRequest = lobjDTOFactory.getUserPositionRequest();
                lobjUserPosRequest.setUserCode(userCode.Trim());
                lobjUserPosRequest.setVenueCode(venueCode);
                lobjUserPosRequest.setEnteringUserCode(MdiTrading.loginID);
                lobjUserPosRequest.setTypeFilter("A");
                lobjUserPosRequest.setInitRequest(true);
                lobjUserPosRequest.setRowNo(0);
                lobjUserPosRequest.setDirection(0);
                lobjUserPosRequest.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
                lobjUserPosRequest.setRoleID(MdiTrading.UserDetails.GetRoleID().ToString());
                // Misc1 carries the expiry checkbox: "E" when checked, "I" when not.
                if (chkExpiry.Checked)
                {
                    lobjUserPosRequest.setMisc1("E");
                }
                else
                {
                    lobjUserPosRequest.setMisc1("I");
                }
                // With product unchecked, Misc2 is set to "ALL", and the ProductType column and
                // the product-convert menu are turned off. With it checked, Misc2 is left unset
                // and both are turned on. IndexOf must find "ProductType", otherwise the column
                // indexer throws into the outer catch.
                if(!chkProduct.Checked)
                {
                    lobjUserPosRequest.setMisc2("ALL");
                    fgcIntradayPosition.ColumnCollection[fgcIntradayPosition.ColumnCollection.IndexOf("ProductType")].Visible = false;
                    mnuproductConvertToToolStripMenuItem.Enabled = false;
                }
                else
                { 
                    fgcIntradayPosition.ColumnCollection[fgcIntradayPosition.ColumnCollection.IndexOf("ProductType")].Visible = true;
                    mnuproductConvertToToolStripMenuItem.Enabled = true;    
                }


                // The service call is synchronous, so the form waits on this line until the reply
                // arrives.
                userPosResponse = (ReportResponse)MdiTrading.ltOMSService.getUserPosition(lobjUserPosRequest);
                // An ErrorMessage table is checked before the header code. Only code 6052 with
                // m_bAfterload set ends the method here. Any other code, or 6052 before loading
                // has finished, falls through to the header check. Rows[0] is read directly, so an
                // empty ErrorMessage table throws into the outer catch. If the code does not
                // parse, TryParse leaves iErrCode at 0.
                if (userPosResponse.getDataset().Tables.Contains("ErrorMessage"))
                {
                    DataTable reportErrorDT = userPosResponse.getDataset().Tables["ErrorMessage"];
                    int iErrCode = 0;
                    int.TryParse(GetVal(reportErrorDT.Rows[0], "ErrorCode", reportErrorDT).ToString(), out iErrCode);
                    
                    if ((iErrCode == 6052) && MdiTrading.m_bAfterload)
                    {
                        MessageBox.Show(MdiTrading.ErrCodes.m_Errorcode[iErrCode], MdiTrading.resources.GetString("message119"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                        return;
                    }
                }
                // A header error code of 0 is the only case that fills grids and subscribes; any
                // nonzero code goes to the message branch further down.
                if (userPosResponse.getDTOHeader().getErrorCode() == 0)
                {
                    // In CashPosition, row 0 carries the equity and F&O figures read first, and
                    // row 1 carries the commodity figures read in the second block.
                    if (userPosResponse.getDataset().Tables.Contains("CashPosition"))
                    {
                        DataTable TableCashPosition = userPosResponse.getDataset().Tables["CashPosition"];
                        if (TableCashPosition.Rows.Count > 0)
                        {
                            // Every amount starts at 0, so a missing column or a value that fails
                            // to parse counts as zero in all sums below.
                            double dLedger = 0;
                            double dPreVioMarginSpan = 0;
                            double dPreVioMarginCommodity = 0;
                            double dFaPndL = 0;
                            double dIntraPndL = 0;
                            double dCashPndL = 0;
                            double dSpendL = 0;
                            double dIntraday = 0;
                            double dAdminCashDeposit = 0;
                            double dBankCashDeposit = 0;
                            double dStockBoughtvalue = 0;
                            double dBrokerage = 0;
                            double dFixedMargin = 0;
                            double dCashPurchase = 0;
                            double dCashSale = 0;
                            double dMarginPurchase = 0;
                            double dMarginSales = 0;
                            double dNewPostionSpan = 0;
                            double dRelPosSpan = 0;
                            double dFnoSpanPosition = 0;
                            double dPremBooked = 0;
                            double dPremReleased = 0;
                            double dWithDraw = 0;
                            double dSpndMgnBooked = 0;
                            double dSpndMgnReleased = 0;

                            // Each value is read through GetVal and parsed with double.TryParse.
                            // If a read throws, the remaining reads are skipped and stay 0. The
                            // exception is only logged, and the grid is still filled with whatever
                            // was parsed.
                            try
                            {
                                double.TryParse(GetVal(TableCashPosition.Rows[0], "LEDGER", TableCashPosition).ToString(), out dLedger);
                                double.TryParse(GetVal(TableCashPosition.Rows[0], "PREVIOUSDAYSPAN", TableCashPosition).ToString(), out dPreVioMarginSpan);
                                double.TryParse(GetVal(TableCashPosition.Rows[0], "PREVPREMREL", TableCashPosition).ToString(), out dPreVioMarginCommodity);
                                double.TryParse(GetVal(TableCashPosition.Rows[0], "FAOPANDL", TableCashPosition).ToString(), out dFaPndL);
                                double.TryParse(GetVal(TableCashPosition.Rows[0], "FAOPANDLINTRADAY", TableCashPosition).ToString(), out dIntraPndL);
                                double.TryParse(GetVal(TableCashPosition.Rows[0], "CASHPANDL", TableCashPosition).ToString(), out dCashPndL);
                                double.TryParse(GetVal(TableCashPosition.Rows[0], "SMARTPLUSPANDL", TableCashPosition).ToString(), out dSpendL);
                                double.TryParse(GetVal(TableCashPosition.Rows[0], "Intradaypandl", TableCashPosition).ToString(), out dIntraday);
                                double.TryParse(GetVal(TableCashPosition.Rows[0], "ADMINCASHDEPOSIT", TableCashPosition).ToString(), out dAdminCashDeposit);
                                double.TryParse(GetVal(TableCashPosition.Rows[0], "BANKCASHDEPOSIT", TableCashPosition).ToString(), out dBankCashDeposit);
                                double.TryParse(GetVal(TableCashPosition.Rows[0], "HOLDINGVALSOLD", TableCashPosition).ToString(), out dStockBoughtvalue);
                                double.TryParse(GetVal(TableCashPosition.Rows[0], "BROKERAGE", TableCashPosition).ToString(), out dBrokerage);
                                double.TryParse(GetVal(TableCashPosition.Rows[0], "COLLATERALFIXEDMARGIN", TableCashPosition).ToString(), out dFixedMargin);
                                double.TryParse(GetVal(TableCashPosition.Rows[0], "CASHPURCHASE", TableCashPosition).ToString(), out dCashPurchase);
                                double.TryParse(GetVal(TableCashPosition.Rows[0], "CASHSALES", TableCashPosition).ToString(), out dCashSale);
                                double.TryParse(GetVal(TableCashPosition.Rows[0], "MARGINPURCHASE", TableCashPosition).ToString(), out dMarginPurchase);
                                double.TryParse(GetVal(TableCashPosition.Rows[0], "MARGINSALES", TableCashPosition).ToString(), out dMarginSales);
                                double.TryParse(GetVal(TableCashPosition.Rows[0], "ADDMGNBOOKED", TableCashPosition).ToString(), out dNewPostionSpan);
                                double.TryParse(GetVal(TableCashPosition.Rows[0], "ADDMGNRELEASED", TableCashPosition).ToString(), out dRelPosSpan);
                                double.TryParse(GetVal(TableCashPosition.Rows[0], "SPANMARGIN", TableCashPosition).ToString(), out dFnoSpanPosition);
                                double.TryParse(GetVal(TableCashPosition.Rows[0], "PREMIUMBOOKED", TableCashPosition).ToString(), out dPremBooked);
                                double.TryParse(GetVal(TableCashPosition.Rows[0], "PREMIUMRELESED", TableCashPosition).ToString(), out dPremReleased);
                                double.TryParse(GetVal(TableCashPosition.Rows[0], "Withdraw", TableCashPosition).ToString(), out dWithDraw);
                                double.TryParse(GetVal(TableCashPosition.Rows[0], "SMARTPLUSMGNBOOKED", TableCashPosition).ToString(), out dSpndMgnBooked);
                                double.TryParse(GetVal(TableCashPosition.Rows[0], "SMARTPLUSMGNRELEASED", TableCashPosition).ToString(), out dSpndMgnReleased);
                            }
                            catch (Exception e)
                            {
                                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Exception in CASH POSITION DATA" + e.StackTrace);
                            }

                            // Redraw is saved, switched off while the cells are written and
                            // restored at the end, so the grid repaints once rather than after
                            // every SetData.
                            C1.Win.C1FlexGrid.Classic.RedrawSettings rsettingNeww = fgcCashNew.Redraw;
                            fgcCashNew.Redraw = C1.Win.C1FlexGrid.Classic.RedrawSettings.No;

                            // The grid is set to ten rows so that rows 2 to 9, addressed below,
                            // exist whatever the grid held before.
                            fgcCashNew.Rows = 10;
                            // Each popup string has the form
                            // "Title|label:value;label:value;...;TOTAL:value". The part before the
                            // bar is the category title and the entries are separated by
                            // semicolons. Example: Ledger 1000, previous day margin 200 and
                            // premium released 50 give "Cash|Ledger(+):1000...;TOTAL:1250", with
                            // each number formatted by MdiTrading.strDecPre.
                            popCashEqv = new StringBuilder();
                            popCashEqv.Append("Cash|");
                            popCashEqv.Append("Ledger(+):" + dLedger.ToString(MdiTrading.strDecPre));
                            popCashEqv.Append(";Previous Day Margin(+):" + dPreVioMarginSpan.ToString(MdiTrading.strDecPre));
                            popCashEqv.Append(";Previous Premium Released(+):" + dPreVioMarginCommodity.ToString(MdiTrading.strDecPre));
                            popCashEqv.Append(";TOTAL:" + (dLedger + dPreVioMarginSpan + dPreVioMarginCommodity).ToString(MdiTrading.strDecPre));

                            popPL = new StringBuilder();
                            popPL.Append("P&L|");
                            // Convert.ToChar(160) puts a non-breaking space into the label text.
                            popPL.Append("F&O" + Convert.ToChar(160) + " Cash P&L(+):" + dFaPndL.ToString(MdiTrading.strDecPre));
                            popPL.Append(";F&O" + Convert.ToChar(160) + " Intraday P&L(+):" + dIntraPndL.ToString(MdiTrading.strDecPre));
                            popPL.Append(";Equity Cash P&L(+):" + dCashPndL.ToString(MdiTrading.strDecPre));
                            popPL.Append(";Equity Intraday P&L(+):" + dIntraday.ToString(MdiTrading.strDecPre));
                            popPL.Append(";Smart Plus P&L(+):" + dSpendL.ToString(MdiTrading.strDecPre));
                            // The P&L total is the sum of all five P&L inputs. For example 100,
                            // -40, 250, 30 and 0 give 340.
                            popPL.Append(";TOTAL:" + (dFaPndL + dIntraPndL + dCashPndL + dIntraday + dSpendL).ToString(MdiTrading.strDecPre));

                            popDeposite = new StringBuilder();
                            popDeposite.Append("Deposit|");
                            popDeposite.Append("Admin Cash Deposit(+):" + dAdminCashDeposit.ToString(MdiTrading.strDecPre));
                            popDeposite.Append(";Bank Cash Deposit(+):" + dBankCashDeposit.ToString(MdiTrading.strDecPre));
                            popDeposite.Append(";TOTAL:" + (dAdminCashDeposit + dBankCashDeposit).ToString(MdiTrading.strDecPre));

                            popEquity = new StringBuilder();
                            popEquity.Append("Equity|");
                            popEquity.Append("Stock Bought - NRML(+):" + dCashPurchase.ToString(MdiTrading.strDecPre));
                            popEquity.Append(";Stock Sold - NRML(-):" + dCashSale.ToString(MdiTrading.strDecPre));
                            popEquity.Append(";Stock Bought - Intraday(+):" + dMarginPurchase.ToString(MdiTrading.strDecPre));
                            popEquity.Append(";Stock Sold - Intraday(-):" + dMarginSales.ToString(MdiTrading.strDecPre));
                            // In the equity total, purchases are added and sales subtracted. For
                            // example cash purchase 500, cash sale 200, margin purchase 100 and
                            // margin sale 50 give 500 - 200 + 100 - 50 = 350.
                            popEquity.Append(";TOTAL:" + (dCashPurchase - dCashSale + dMarginPurchase - dMarginSales).ToString(MdiTrading.strDecPre));

                            popMargins = new StringBuilder();
                            popMargins.Append("Margins|");
                            popMargins.Append("F&O New" + Convert.ToChar(160) + " Position(+):" + dNewPostionSpan.ToString(MdiTrading.strDecPre));
                            popMargins.Append(";F&O Close Position(+):" + dRelPosSpan.ToString(MdiTrading.strDecPre));
                            popMargins.Append(";F&O Positions(+):" + dFnoSpanPosition.ToString(MdiTrading.strDecPre));
                            // The margin total is new-position margin minus released margin plus
                            // F&O span. For example 300 - 100 + 400 = 600.
                            popMargins.Append(";TOTAL:" + (dNewPostionSpan - dRelPosSpan + dFnoSpanPosition).ToString(MdiTrading.strDecPre));

                            popOptionPremium = new StringBuilder();
                            popOptionPremium.Append("Option Premium|");
                            popOptionPremium.Append("Option Buy(+):" + dPremBooked.ToString(MdiTrading.strDecPre));
                            popOptionPremium.Append(";Option Sell(-):" + dPremReleased.ToString(MdiTrading.strDecPre));
                            // The option premium total is buy minus sell. For example 800 booked
                            // and 300 released give 500.
                            popOptionPremium.Append(";TOTAL:" + (dPremBooked - dPremReleased).ToString(MdiTrading.strDecPre));

                            splusMargin = new StringBuilder();
                            splusMargin.Append("Smart Plus|");
                            splusMargin.Append("Margin Booked(+):" + dSpndMgnBooked.ToString(MdiTrading.strDecPre));
                            splusMargin.Append(";Margin Released(-):" + dSpndMgnReleased.ToString(MdiTrading.strDecPre));
                            splusMargin.Append(";TOTAL:" + (dSpndMgnBooked - dSpndMgnReleased).ToString(MdiTrading.strDecPre));

                            // Column 1 of the cash grid is written with these sums. Rows 2 to 4
                            // repeat the Cash, P&L and Deposit popup totals, rows 5 and 6 hold the
                            // holding value and the fixed margin, and row 8 holds the sum of all
                            // twelve inputs. Row 7 of this column is not written here.
                            fgcCashNew.SetData(2, 1, (dLedger + dPreVioMarginSpan + dPreVioMarginCommodity).ToString(MdiTrading.strDecPre));
                            fgcCashNew.SetData(3, 1, (dFaPndL + dIntraPndL + dCashPndL + dIntraday + dSpendL).ToString(MdiTrading.strDecPre));
                            fgcCashNew.SetData(4, 1, (dAdminCashDeposit + dBankCashDeposit).ToString(MdiTrading.strDecPre));
                            fgcCashNew.SetData(5, 1, dStockBoughtvalue.ToString(MdiTrading.strDecPre));
                            fgcCashNew.SetData(6, 1, dFixedMargin.ToString(MdiTrading.strDecPre));
                            fgcCashNew.SetData(8, 1, (dLedger + dPreVioMarginSpan +
                                                    dPreVioMarginCommodity + dFaPndL +
                                                    dIntraPndL + dCashPndL +
                                                    dIntraday + dSpendL +
                                                    dAdminCashDeposit + dBankCashDeposit +
                                                    dStockBoughtvalue + dFixedMargin).ToString(MdiTrading.strDecPre));


                            // Column 3 is written with the other side. Rows 2 to 5 repeat the
                            // Equity, Margins, Option Premium and Smart Plus popup totals, rows 6
                            // and 7 hold brokerage and withdrawal, and row 8 holds a sum of those
                            // inputs.
                            fgcCashNew.SetData(2, 3, (dCashPurchase - dCashSale + dMarginPurchase - dMarginSales).ToString(MdiTrading.strDecPre));
                            fgcCashNew.SetData(3, 3, (dNewPostionSpan - dRelPosSpan + dFnoSpanPosition).ToString(MdiTrading.strDecPre));
                            fgcCashNew.SetData(4, 3, (dPremBooked - dPremReleased).ToString(MdiTrading.strDecPre));
                            fgcCashNew.SetData(5, 3, (dSpndMgnBooked - dSpndMgnReleased).ToString(MdiTrading.strDecPre));
                            fgcCashNew.SetData(6, 3, (dBrokerage).ToString(MdiTrading.strDecPre));
                            fgcCashNew.SetData(7, 3, (dWithDraw).ToString(MdiTrading.strDecPre));

                            // This row 8 value is computed again from the raw inputs, not read
                            // back from the cells above, so any change to a formula in rows 2 to 7
                            // has to be repeated here and in row 9.
                            fgcCashNew.SetData(8, 3, (dCashPurchase - dCashSale + dMarginPurchase - 
                                                        dMarginSales + dNewPostionSpan + dRelPosSpan + 
                                                        dFnoSpanPosition + dPremBooked - dPremReleased +
                                                        dSpndMgnBooked - dSpndMgnReleased + dBrokerage + dWithDraw).ToString(MdiTrading.strDecPre));

                            // Row 9 is the column 1 total minus the column 3 total, both rebuilt
                            // from the inputs. For example 5000 on the first side and 3200 on the
                            // second give 1800.
                            fgcCashNew.SetData(9, 3, ((dLedger + dPreVioMarginSpan +
                                                    dPreVioMarginCommodity + dFaPndL +
                                                    dIntraPndL + dCashPndL +
                                                    dIntraday + dSpendL +
                                                    dAdminCashDeposit + dBankCashDeposit +
                                                    dStockBoughtvalue + dFixedMargin) -
                                                    (dCashPurchase - dCashSale + dMarginPurchase -
                                                        dMarginSales + dNewPostionSpan + dRelPosSpan +
                                                        dFnoSpanPosition + dPremBooked - dPremReleased +
                                                        dSpndMgnBooked - dSpndMgnReleased + dBrokerage + dWithDraw)).ToString(MdiTrading.strDecPre));

                            fgcCashNew.Redraw = rsettingNeww;
                        }

                        // The commodity block runs only when a second row exists. With a one-row
                        // table, fgcCommodity and the commodity popup fields are not touched by
                        // this call.
                        if (TableCashPosition.Rows.Count > 1)
                        {
                            double dLedgerCom = 0;
                            double dPreVioMarginSpanCom = 0;
                            double dFaPndLCom = 0;
                            double dIntraPndLCom = 0;
                            double dSpendLCom = 0;
                            double dAdminCashDepositCom = 0;
                            double dBankCashDepositCom = 0;
                            double dBroker = 0;
                            double dNewPostionSpanCom = 0;
                            double dWithDrawCom = 0; 
                            double dSpndMgnBookedCom = 0;

                            // This uses the same read pattern as the cash block: each unparsable
                            // value stays 0, and an exception skips the remaining reads and is
                            // only logged.
                            try
                            {
                                double.TryParse(GetVal(TableCashPosition.Rows[1], "COMMLEDGER", TableCashPosition).ToString(), out dLedgerCom);
                                double.TryParse(GetVal(TableCashPosition.Rows[1], "PREVIOUSDAYSPANCOMM", TableCashPosition).ToString(), out dPreVioMarginSpanCom);
                                double.TryParse(GetVal(TableCashPosition.Rows[1], "COMPANDL", TableCashPosition).ToString(), out dFaPndLCom);
                                double.TryParse(GetVal(TableCashPosition.Rows[1], "COMPANDLINTRADAY", TableCashPosition).ToString(), out dIntraPndLCom);
                                double.TryParse(GetVal(TableCashPosition.Rows[0], "SMARTPLUSCOMPANDL", TableCashPosition).ToString(), out dSpendLCom);
                                double.TryParse(GetVal(TableCashPosition.Rows[1], "ADMINCOMNORMALDEPOSIT", TableCashPosition).ToString(), out dAdminCashDepositCom);
                                double.TryParse(GetVal(TableCashPosition.Rows[1], "BANKCOMDEPOSIT", TableCashPosition).ToString(), out dBankCashDepositCom);
                                double.TryParse(GetVal(TableCashPosition.Rows[1], "BROKERAGEBOOKEDCOMM", TableCashPosition).ToString(), out dBroker);
                                double.TryParse(GetVal(TableCashPosition.Rows[1], "ADDMARGINCOMMODITY", TableCashPosition).ToString(), out dNewPostionSpanCom);
                                double.TryParse(GetVal(TableCashPosition.Rows[1], "BANKCOMWITHDRAW", TableCashPosition).ToString(), out dWithDrawCom);
                                double.TryParse(GetVal(TableCashPosition.Rows[1], "SMARTPLUSCOMMMGNBOOKED", TableCashPosition).ToString(), out dSpndMgnBookedCom);
                                
                            }
                            catch (Exception e)
                            {
                                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Exception in CASH POSITION DATA 2" + e.StackTrace);
                            }

                            C1.Win.C1FlexGrid.Classic.RedrawSettings rsettinComm = fgcCommodity.Redraw;
                            fgcCommodity.Redraw = C1.Win.C1FlexGrid.Classic.RedrawSettings.No;

                            // The commodity grid is set to eight rows. Column 1 rows 2 to 4 get
                            // the Cash, P&L and Deposit totals, row 5 is blanked and row 6 gets
                            // their sum. Column 3 rows 2 to 5 get additional margin, Smart Plus
                            // margin booked, brokerage and withdrawal, row 6 their sum and row 7
                            // the difference.
                            fgcCommodity.Rows = 8;
                            popCashEqvCom = new StringBuilder();
                            popCashEqvCom.Append("Cash|");
                            popCashEqvCom.Append("Ledger(+):" + dLedgerCom.ToString(MdiTrading.strDecPre));
                            popCashEqvCom.Append(";Previous Day Margin(+):" + dPreVioMarginSpanCom.ToString(MdiTrading.strDecPre));
                            // Unlike the cash popup, the commodity Cash total has only two parts.
                            // For example ledger 1500 and previous day margin 100 give 1600.
                            popCashEqvCom.Append(";TOTAL:" + (dLedgerCom + dPreVioMarginSpanCom).ToString(MdiTrading.strDecPre));

                            popPLCom = new StringBuilder();
                            popPLCom.Append("P&L|");
                            popPLCom.Append("Commodity Cash P&L(+):" + dFaPndLCom.ToString(MdiTrading.strDecPre));
                            popPLCom.Append(";Commodity" + Convert.ToChar(160) + " Intraday P&L(+):" + dIntraPndLCom.ToString(MdiTrading.strDecPre));
                            popPLCom.Append(";Smart Plus P&L(+):" + dSpendLCom.ToString(MdiTrading.strDecPre));
                            popPLCom.Append(";TOTAL:" + (dFaPndLCom + dIntraPndLCom + dSpendLCom).ToString(MdiTrading.strDecPre));

                            popDepositeCom = new StringBuilder();
                            popDepositeCom.Append("Deposit|");
                            popDepositeCom.Append("Admin Cash Deposit(+):" + dAdminCashDepositCom.ToString(MdiTrading.strDecPre));
                            popDepositeCom.Append(";Bank Cash Deposit(+):" + dBankCashDepositCom.ToString(MdiTrading.strDecPre));
                            popDepositeCom.Append(";TOTAL:" + (dAdminCashDepositCom + dBankCashDepositCom).ToString(MdiTrading.strDecPre));

                            fgcCommodity.SetData(2, 1, (dLedgerCom + dPreVioMarginSpanCom).ToString(MdiTrading.strDecPre));
                            fgcCommodity.SetData(3, 1, (dFaPndLCom + dIntraPndLCom + dSpendLCom).ToString(MdiTrading.strDecPre));
                            fgcCommodity.SetData(4, 1, (dAdminCashDepositCom + dBankCashDepositCom).ToString(MdiTrading.strDecPre));
                            fgcCommodity.SetData(5, 1, "");
                            fgcCommodity.SetData(6, 1, (dLedgerCom + dPreVioMarginSpanCom +
                                        dFaPndLCom + dIntraPndLCom + dSpendLCom +
                                        dAdminCashDepositCom + dBankCashDepositCom).ToString(MdiTrading.strDecPre));

                            fgcCommodity.SetData(2, 3, dNewPostionSpanCom.ToString(MdiTrading.strDecPre));
                            fgcCommodity.SetData(3, 3, dSpndMgnBookedCom.ToString(MdiTrading.strDecPre));
                            fgcCommodity.SetData(4, 3, dBroker.ToString(MdiTrading.strDecPre));
                            fgcCommodity.SetData(5, 3, dWithDrawCom.ToString(MdiTrading.strDecPre));
                            fgcCommodity.SetData(6, 3, (dNewPostionSpanCom + dSpndMgnBookedCom + dBroker + dWithDrawCom).ToString(MdiTrading.strDecPre));
                            // Row 7 is the column 1 row 6 sum minus the column 3 row 6 sum. For
                            // example 2000 available and 750 used give 1250.
                            fgcCommodity.SetData(7, 3, ((dLedgerCom + dPreVioMarginSpanCom +
                                                dFaPndLCom + dIntraPndLCom + dSpendLCom +
                                                dAdminCashDepositCom + dBankCashDepositCom) -
                                                (dNewPostionSpanCom + dSpndMgnBookedCom + dBroker + dWithDrawCom)).ToString(MdiTrading.strDecPre));

                            fgcCommodity.Redraw = rsettinComm;
                        }
                    }
                    // The in-hand table goes to SetStockInHandData with redraw suspended on its
                    // grid. A report without the table leaves that grid as clearData or an earlier
                    // call left it.
                    if (userPosResponse.getDataset().Tables.Contains("InHand"))
                    {
                        C1.Win.C1FlexGrid.Classic.RedrawSettings rsetting = fgcTradePosition.Redraw;
                        fgcTradePosition.Redraw = C1.Win.C1FlexGrid.Classic.RedrawSettings.No;
                        SetStockInHandData(userPosResponse.getDataset().Tables["InHand"], true);
                        fgcTradePosition.Redraw = rsetting;
                    }

                    // The intraday table is handled the same way, with redraw suspended on
                    // fgcIntradayPosition during the fill.
                    if (userPosResponse.getDataset().Tables.Contains("Intraday"))
                    {
                        C1.Win.C1FlexGrid.Classic.RedrawSettings rsetting = fgcIntradayPosition.Redraw;
                        fgcIntradayPosition.Redraw = C1.Win.C1FlexGrid.Classic.RedrawSettings.No;
                        SetIntradayData(userPosResponse.getDataset().Tables["Intraday"], false);
                        fgcIntradayPosition.Redraw = rsetting;
                    }

                    // The Common table fills the consolidated grid, again with redraw off for the
                    // duration of the fill.
                    if (userPosResponse.getDataset().Tables.Contains("Common"))
                    {
                        C1.Win.C1FlexGrid.Classic.RedrawSettings rsetting = fgconsolidated.Redraw;
                        fgconsolidated.Redraw = C1.Win.C1FlexGrid.Classic.RedrawSettings.No;
                        SetConsolidatedData(userPosResponse.getDataset().Tables["Common"]);
                        fgconsolidated.Redraw = rsetting;
                    }

                    // Subscriptions are renewed only after all grids are filled.
                    // m_subscriptionRequest is always subscribed, while the duplicate request and
                    // the m_arUpdate list are subscribed only when they are not empty.
                    MdsRequests.Subscribe(m_subscriptionRequest);
                    if (m_DupsubscriptionRequest.Count() > 0)
                    {
                        MdsRequests.Subscribe(m_DupsubscriptionRequest);
                    }
                    if (m_arUpdate.Count > 0)
                    {
                        SubscribeDupe(m_arUpdate);
                    }

                }
                else if (MdiTrading.m_bAfterload)
                {
                    // For a nonzero header code, the mapped text is shown when ErrCodes has an
                    // entry for that code; otherwise the generic message45 is shown. Before
                    // loading has finished, nothing is shown.
                    if (MdiTrading.ErrCodes.m_Errorcode.ContainsKey(userPosResponse.getDTOHeader().getErrorCode()))
                    {
                        MessageBox.Show(MdiTrading.ErrCodes.m_Errorcode[userPosResponse.getDTOHeader().getErrorCode()], MdiTrading.resources.GetString("message119"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    }
                    else
                    {
                        MessageBox.Show(MdiTrading.resources.GetString("message45"), MdiTrading.resources.GetString("message119"), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    }

                }
            }
            catch (Exception ex)
            {
                // Any exception raised in the request or the grid filling ends up here. The
                // message appears only after load, while the stack trace is always logged. Cells
                // written before the exception keep their new values.
                if (MdiTrading.m_bAfterload)
                {
                    MessageBox.Show(MdiTrading.resources.GetString("message40"), MdiTrading.resources.GetString("message119"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Exception in setuserposition" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Returns the breakdown string stored for a category title. isCash picks the equity and
        /// F&amp;O strings over the commodity ones. Commodity has only Cash, P&amp;L and Deposit
        /// strings, so the other titles return "" for it, as does any unknown title. The strings
        /// are whatever the last successful setUserPosition built.
        /// </summary>
        private string GetDataToDisplay(string colName, bool isCash)
        {
            switch (colName)
            {
                case "Cash":
                    if (isCash)
                    {
                        return popCashEqv.ToString();
                    }
                    else
                    {
                        return popCashEqvCom.ToString();
                    }

                case "P&L":
                    if (isCash)
                    {
                        return popPL.ToString();
                    }
                    else
                    {
                        return popPLCom.ToString();
                    }

                case "Deposit":
                    if (isCash)
                    {
                        return popDeposite.ToString();
                    }
                    else
                    {
                        return popDepositeCom.ToString();
                    }

                case "Equity":
                    if (isCash)
                    {
                        return popEquity.ToString();
                    }
                    else
                    {
                        return "";
                    }

                case "Margins":
                    if (isCash)
                    {
                        return popMargins.ToString();
                    }
                    else
                    {
                        return "";
                    }

                case "Options":
                    if (isCash)
                    {
                        return popOptionPremium.ToString();
                    }
                    else
                    {
                        return "";
                    }

                case "Smart Plus":
                    if (isCash)
                    {
                        return splusMargin.ToString();
                    }
                    else
                    {
                        return "";
                    }

                default:
                    return "";
            }
        }

        /// <summary>
        /// Opens the breakdown popup for a clicked category. An empty breakdown hides the current
        /// popup and returns. Otherwise the current popup is hidden and a new PopUp instance
        /// replaces it. windowpopup must already be non-null, because Hide is called on it before
        /// anything else.
        /// </summary>
        public void PopupMenu(string colName, C1.Win.C1FlexGrid.Classic.C1FlexGridClassic sender, bool isCash)
        {
            string strCaption = GetDataToDisplay(colName, isCash);
            if (string.IsNullOrEmpty(strCaption))
            {
                windowpopup.Hide();
                return;
            }
            windowpopup.Hide();
            // The popup takes the clicked grid's name, and the same grid is later handed to
            // SetDataToPopUPPositionForm.
            C1.Win.C1FlexGrid.Classic.C1FlexGridClassic grid = (C1.Win.C1FlexGrid.Classic.C1FlexGridClassic)sender;
            string name = grid.Name;
            windowpopup = new PopUp();
            windowpopup.TopLevel = false;
            windowpopup.Name = name;
            // Parenting to frmMdi is tried first. If that throws, the form itself becomes the
            // parent, so the popup is still shown.
            try
            {
                windowpopup.Parent = frmMdi;
            }
            catch
            {
                windowpopup.Parent = this;
            }

            Point pt = Cursor.Position;
            int left = pt.X;
            int top = pt.Y;
            Rectangle rctScreen = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea;
            if (!MdiTrading.Arabic)
            {
                if (left > rctScreen.Width - windowpopup.Width) left = left - windowpopup.Width - 10;
                // In non-Arabic mode, a cursor too close to the bottom of the working area moves
                // the popup up. Example: working height 1000, popup height 300 and cursor Y 800
                // give fixPopPosY 690 and shift 110, so top = 800 - 110 - 20 = 670.
                if (top > rctScreen.Height - windowpopup.Height - 10)
                {
                    int fixPopPosY = rctScreen.Height - windowpopup.Height - 10;
                    int requiredShift = top - fixPopPosY;
                    top = top - requiredShift - 20;
                }
            }
            if (MdiTrading.Arabic)
            {
                left = rctScreen.Width - left;
            }
            // The horizontal position comes only from the splitter: its distance plus 30 percent
            // of it, truncated by Convert.ToInt32. For example a distance of 400 puts the popup at
            // x = 520 and y = top.
            windowpopup.Location = new Point(splitContainer3.SplitterDistance + Convert.ToInt32(splitContainer3.SplitterDistance * 0.3), top);
            // The grid and breakdown string are handed to the popup before it is brought to the
            // front and shown.
            windowpopup.SetDataToPopUPPositionForm(grid, strCaption);
            windowpopup.BringToFront();
            windowpopup.Show();
        }

        #endregion

        #region Event Handlers
        /// <summary>
        /// A click runs the search with validation messages enabled.
        /// </summary>
        public void btnSearch_Click(object sender, EventArgs e)
        {
            btnSearch_Click(true);
        }

        /// <summary>
        /// Main search entry point. Passing showValidation false runs the same search but
        /// suppresses the warning dialogs for an empty trade code or a missing exchange.
        /// </summary>
        public void btnSearch_Click(bool showValidation)
        {
            // allowQuery gates the search. It is cleared below once a search gets past this check,
            // and nothing in this method sets it back.
            if (!allowQuery)
            {
                return;
            }
            // Any earlier timer is disposed before a new one is created, so this method keeps at
            // most one live timer, set to 3000 ms, with SuspendTimer_Tick attached.
            if (SuspendTimer != null)
            {
                SuspendTimer.Dispose();
            }
            SuspendTimer = new System.Windows.Forms.Timer();
            SuspendTimer.Enabled = true;
            SuspendTimer.Interval = 3000;
            SuspendTimer.Start();
            SuspendTimer.Tick += new EventHandler(SuspendTimer_Tick);
            // allowQuery is cleared before validation, so a search that fails the checks below
            // still uses up the allowed query.
            allowQuery = false;
            // A warning appears only when the form is visible and showValidation is true, but the
            // method returns in every case with an empty trade code.
            if (string.IsNullOrEmpty(cmbTradeCode.Text.Trim()))
            {
                if (this.Visible)
                {
                    if (showValidation)
                    {
                        MessageBox.Show(MdiTrading.resources.GetString("message128"), MdiTrading.resources.GetString("message129"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                        cmbTradeCode.Focus();
                    }
                }
                return;
            }

            // An exchange must be selected, because its text is passed to setUserPosition below.
            if (cmbExchange.SelectedItem == null)
            {
                if (this.Visible)
                {
                    if (showValidation)
                    {
                        MessageBox.Show(MdiTrading.resources.GetString("message80"), MdiTrading.resources.GetString("message129"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    }
                }
                return;
            }

            // Old data is cleared only after both checks pass, so a rejected search leaves the
            // previous results on screen.
            clearData();
            // The role ID is parsed with Convert.ToInt32, and a non-numeric value throws out of
            // this handler. Only non-client users with role 50 or above get the name filled in,
            // and only when the typed code matches one of the combo items.
            if (MdiTrading.UserDetails != null && !(MdiTrading.UserDetails.SetGetRoleID.Equals("")))
            {
                int ruleID = Convert.ToInt32(MdiTrading.UserDetails.SetGetRoleID);
                if (ruleID >= 50 && !MdiTrading.UserDetails.m_bClient)
                {
                    if (cmbTradeCode.Items.Contains(cmbTradeCode.Text))
                    {
                        txtName.Text = MdiTrading.m_ClientDetails.GetUserName(cmbTradeCode.Text);
                    }
                }
            }
            // The trade code is passed untrimmed because setUserPosition trims it itself. The
            // exchange item's text is passed as it stands, including "ALL".
            setUserPosition(cmbTradeCode.Text, cmbExchange.SelectedItem.ToString());
            // The mail menus are enabled only when either position grid has more than its header
            // row and the frmMdi mail option equals "True" exactly, a case-sensitive match.
            if (fgcIntradayPosition.Rows > 1 || fgcTradePosition.Rows > 1)
            {
                if (frmMdi.setGetMailSentOption.Equals("True"))
                {
                    mnuSendMails.Enabled = mnuSendMail.Enabled = true;
                }
                else
                {
                    mnuSendMails.Enabled = mnuSendMail.Enabled = false;
                }
            }
            else
            {
                mnuSendMails.Enabled = mnuSendMail.Enabled = false;
            }
            // This overrides the product-convert state that setUserPosition set from chkProduct.
            // The menu ends up enabled whenever the intraday grid has data rows, whatever the
            // checkbox says.
            if (fgcIntradayPosition.Rows > 1)
            {
                mnuproductConvertToToolStripMenuItem.Enabled = true;
            }
            else
            {
                mnuproductConvertToToolStripMenuItem.Enabled = false;
            }
            // BTST reports are enabled only when the trade position grid holds at least one row
            // beyond the first.
            if (fgcTradePosition.Rows > 1)
            {
                mnuBTSTReports.Enabled = true;
            }
            else
            {
                mnuBTSTReports.Enabled = false;
            }
        }
        #endregion
    }
}
