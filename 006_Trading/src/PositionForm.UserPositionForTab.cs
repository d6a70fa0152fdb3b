/*
 * Reloads the position form's holdings and intraday grids for one user from a single report
 * request to the order-management service. The method blocks tab switching, stops market-data
 * subscriptions and clears the totals, then builds a delimited query whose segment filters come
 * from the labels returned by selectedTab for the position and intraday tab strips. A successful
 * reply fills the two grids from fixed table positions and re-subscribes using the form's
 * subscription lists. Errors are shown only when MdiTrading.m_bAfterload is set, exceptions are
 * logged, and the finally block re-enables tab switching on every exit path.
 */
#region Using directives
using System;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using FEAPI;
#endregion




namespace Trading
{
	/// <summary>
	/// Summary description for PositionForm.
	/// </summary>
	public partial class PositionForm : MagicForm
	{
        /// <summary>
        /// isStockInHand is passed unchanged to both grid-filling calls; userCode is trimmed and
        /// sent as the ordering user, while the entering user always comes from
        /// MdiTrading.UserDetails.
        /// </summary>
        public void setUserPositionForTab(string userCode, string venueCode, bool isStockInHand)
        {
            // Held false for the whole reload; the finally block restores it even after the early
            // return or an exception.
            allowTabChange = false;
            // Subscriptions are re-established only in the success branch below, so a failed or
            // rejected request leaves the form without them.
            StopSubscribe();
            // The totals are cleared up front, so stale figures do not stay on screen when the
            // reload fails.
            lblTotGainorLossVal.Text = "";
            lblTotalMktVal.Text = "";
            lblTotMktValCash.Text = "";
            lblTotMktValFO.Text = "";
            lblGainLossCash.Text = "";
            lblGainLossFO.Text = "";
            if (venueCode.Equals("ALL"))
            {
                venueCode = "";
            }
            try
            {
                // The ProductType column and the product-convert menu item are shown and enabled
                // together, following chkProduct.
                if (chkProduct.Checked == false)
                {
                    ((C1.Win.C1FlexGrid.RowCol)fgcIntradayPosition.ColumnCollection[fgcIntradayPosition.ColumnCollection.IndexOf("ProductType")]).Visible = false;
                    mnuproductConvertToToolStripMenuItem.Enabled = false;
                }
                else
                {
                    ((C1.Win.C1FlexGrid.RowCol)fgcIntradayPosition.ColumnCollection[fgcIntradayPosition.ColumnCollection.IndexOf("ProductType")]).Visible = true;
                    mnuproductConvertToToolStripMenuItem.Enabled = true;
                }
                
                // Each list has four comma-separated slots; "ALL,,," stays in place when the
                // selected tab matches none of the cases below.
                string sSegmentListPosition = "ALL,,,";
                string sSegmentListIPosition = "ALL,,,";
                // selectedTab(true) gives the label of the position tab strip's current tab, and
                // selectedTab(false) gives the intraday strip's, whose labels carry an extra "I".
                switch (selectedTab(true))
                {
                    case "lblEquity":
                        sSegmentListPosition = "NSE,BSE,,";
                        break;
                    case "lblEquityDerivative":
                        sSegmentListPosition = "NSEFO,BSEFO,,";
                        break;
                    case "lblCurrency":
                        sSegmentListPosition = "NSECD,BSECD,,";
                        break;
                    case "lblCommodity":
                        sSegmentListPosition = "MCX,NMCE,MCXSX,NCDEX";
                        break;
                }
                switch (selectedTab(false))
                {
                    case "lblIEquity":
                        sSegmentListIPosition = "NSE,BSE,,";
                        break;
                    case "lblIEquityDerivative":
                        sSegmentListIPosition = "NSEFO,BSEFO,,";
                        break;
                    case "lblICurrency":
                        sSegmentListIPosition = "NSECD,BSECD,,";
                        break;
                    case "lblICommodity":
                        sSegmentListIPosition = "MCX,NMCE,MCXSX,NCDEX";
                        break;
                }

                OMSMessagingAPI.Messages.Report.Response.ReportResponse userPosResponseForTab = null;
                OMSMessagingAPI.Messages.Report.Request.OMSGeneralReportRequestDTO userPositionRequestForTab = OMSMessagingAPI.Messages.OMSDTOFactory.getInstance().oMSGeneralReportRequestDTO();

                // The session key, method number, message type and init flag are set on the
                // request before the query string is attached.
                userPositionRequestForTab.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
                userPositionRequestForTab.setMethodName(45);
                userPositionRequestForTab.getDTOHeader().setMessageType(83);
                userPositionRequestForTab.setInitRequest(true);
                    
                // The first char 30 separates the database name from the procedure name, char 29
                // ends that header, char 31 separates each parameter name from its value and char
                // 30 ends each pair. With Equity selected on one strip and Commodity on the other,
                // p_App is "NSE,BSE,,|MCX,NMCE,MCXSX,NCDEX". Unused parameters are sent as a
                // single space, P_MISC1 is "E" or "I" from chkExpiry, and P_MISC2 is "ALL" only
                // when chkProduct is unchecked.
                string strQry = "defaultDB" + (char)(30)
                + "FLIP_FE_REPORT_FLIP_SPGETUSERPORTFOLIO_NEW_TAB" + (char)(29) 
                + "p_App" + (char)(31) + sSegmentListPosition + "|" + sSegmentListIPosition + (char)(30) 
                + "p_EnteringUsercode" + (char)(31) + MdiTrading.UserDetails.m_UserCode + (char)(30) 
                + "p_OrderingUsercode" + (char)(31) + userCode.Trim() + (char)(30) 
                + "p_Venue" + (char)(31) + " " + (char)(30) 
                + "p_Type" + (char)(31) + "A" + (char)(30) 
                + "p_Securitycode" + (char)(31) + " " + (char)(30) 
                + "p_InstrumentType" + (char)(31) + " " + (char)(30) 
                + "p_ExpirationDate" + (char)(31) + " " + (char)(30) 
                + "p_CallPut" + (char)(31) + " " + (char)(30) 
                + "p_Style" + (char)(31) + " " + (char)(30) 
                + "p_StrikePrice" + (char)(31) + "0.00000" + (char)(30) 
                + "p_venuescripcode" + (char)(31) + " " + (char)(30) 
                + "p_ProductType" + (char)(31) + "0" + (char)(30) 
                + "P_DEALERROLEID" + (char)(31) + MdiTrading.UserDetails.GetRoleID().ToString() + (char)(30) 
                + "P_MISC1" + (char)(31) + ((chkExpiry.Checked) ? "E" : "I") + (char)(30)
                + "P_MISC2" + (char)(31) + ((!chkProduct.Checked) ? "ALL" : " ") + (char)(30)
                + "P_MISC3" + (char)(31) + " " + (char)(30); 


                userPositionRequestForTab.setGeneralReportStr(strQry);

                // The service call returns the response directly, and the cast assumes it is a
                // ReportResponse.
                userPosResponseForTab = (OMSMessagingAPI.Messages.Report.Response.ReportResponse)MdiTrading.ltOMSService.oMSGeneralReportRequestDTO(userPositionRequestForTab);

                if (userPosResponseForTab != null)
                {
                    // The grids are refilled only when the error code is 0 and the dataset has at
                    // least six tables, although only tables 3 and 4 are read. A zero code with
                    // five or fewer tables matches neither branch, so nothing is shown and the
                    // grids keep their old rows.
                    if ((userPosResponseForTab.getDTOHeader().getErrorCode() == 0) && (userPosResponseForTab.getDataset().Tables.Count > 5))
                    {

                        // Redrawing is switched off during the bulk fill and the saved setting is
                        // put back afterwards, so the grid repaints once rather than row by row.
                        C1.Win.C1FlexGrid.Classic.RedrawSettings redraw = fgcTradePosition.Redraw;
                        fgcTradePosition.Redraw = C1.Win.C1FlexGrid.Classic.RedrawSettings.flexRDNone;
                        SetStockInHandData(userPosResponseForTab.getDataset().Tables[3], isStockInHand);
                        fgcTradePosition.Redraw = redraw;


                        C1.Win.C1FlexGrid.Classic.RedrawSettings redraw1 = fgcIntradayPosition.Redraw;
                        fgcIntradayPosition.Redraw = C1.Win.C1FlexGrid.Classic.RedrawSettings.flexRDNone;
                        SetIntradayData(userPosResponseForTab.getDataset().Tables[4], isStockInHand);
                        fgcIntradayPosition.Redraw = redraw1;

                        // The main subscription is sent first; the duplicate request list and the
                        // m_arUpdate list are subscribed only when they hold entries.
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
                    else if (userPosResponseForTab.getDTOHeader().getErrorCode() > 0)
                    {
                        // A code found in m_Errorcode is shown with its mapped text and an error
                        // icon; any other positive code gets the generic message45 text as
                        // information.
                        if (MdiTrading.m_bAfterload)
                        {
                            if (MdiTrading.ErrCodes.m_Errorcode.ContainsKey(userPosResponseForTab.getDTOHeader().getErrorCode()))
                            {
                                MessageBox.Show(MdiTrading.ErrCodes.m_Errorcode[userPosResponseForTab.getDTOHeader().getErrorCode()], MdiTrading.resources.GetString("message119"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                            }

                            else
                            {
                                System.Windows.Forms.MessageBox.Show(MdiTrading.resources.GetString("message45"), MdiTrading.resources.GetString("message119"), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);   

                            }          

                        }
                       
                        
                    }
                }
                else
                {
                    if (MdiTrading.m_bAfterload)
                    {                        
                        if (MdiTrading.ErrCodes.m_Errorcode.ContainsKey(userPosResponse.getDTOHeader().getErrorCode()))
                        {
                            MessageBox.Show(MdiTrading.ErrCodes.m_Errorcode[userPosResponse.getDTOHeader().getErrorCode()], MdiTrading.resources.GetString("message119"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                        }

                        else
                        {
                            System.Windows.Forms.MessageBox.Show(MdiTrading.resources.GetString("message45"), MdiTrading.resources.GetString("message119"), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);

                        }  
                    }
                }


                // This check runs after either branch whenever a response arrived, looking for a
                // table named ErrorMessage and reading ErrorCode from its first row. TryParse
                // leaves the code at 0 when the value does not parse.
                if (userPosResponseForTab != null && userPosResponseForTab.getDataset().Tables.Contains("ErrorMessage"))
                {
                    DataTable dtErMsgPosForm = userPosResponseForTab.getDataset().Tables["ErrorMessage"];
                    int i_ErrCodePosForm;
                    int.TryParse(GetVal(dtErMsgPosForm.Rows[0], "ErrorCode", dtErMsgPosForm).ToString(), out i_ErrCodePosForm);
                    // Only code 6052 is acted on here; its text is taken straight from
                    // m_Errorcode, and the return still passes through the finally block.
                    if (i_ErrCodePosForm == 6052 && MdiTrading.m_bAfterload)
                    {
                        MessageBox.Show(MdiTrading.ErrCodes.m_Errorcode[i_ErrCodePosForm], MdiTrading.resources.GetString("message119"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                        return;
                    }
                }


            }
            catch (Exception ex)
            {
                // The exception is always logged with its stack trace, but the dialog appears only
                // when m_bAfterload is set.
                if (MdiTrading.m_bAfterload)
                {
                    MessageBox.Show(MdiTrading.resources.GetString("message40"), MdiTrading.resources.GetString("message119"), MessageBoxButtons.OK, MessageBoxIcon.Information);

                }
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Exception in setuserposition" + ex.StackTrace);
            }
            finally
            {

                allowTabChange = true;
            }
	      	}
    }
}
