/*
 * Fetches a trading user's positions and balances from the order-management service and loads them
 * into the form's grids, labels and menus. There are two loading paths. setUserPosition sends a
 * dedicated user-position request and reads tables by name (BPDet, Cash, InHand, Intraday,
 * Common). setUserPositionForTab builds a delimited stored-procedure statement from the selected
 * tabs and reads tables by index. btnSearch_Click validates the trade code and exchange, throttles
 * repeated searches with a three-second timer, clears the form through clearData and then calls
 * setUserPosition. Both loaders stop current market-data subscriptions first and subscribe again
 * only after a response with error code 0 has filled the grids.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Trading
{
	/// <summary>
	/// Terminal External Interface - Positions
	/// 
	/// Description:
	/// Processing outgoing requests and incoming responses for Positions.
	/// </summary>
	public partial class PositionFormOld : MagicForm
	{
		#region Methods

		/// <summary>
		/// Reloads positions for the currently selected tab pair through a general report request,
		/// filling only the in-hand and intraday grids.
		/// </summary>
		public  void setUserPositionForTab(string userCode, string venueCode, bool isStockInHand)
		{
			// Tab changes stay blocked while the request runs; the finally block turns them back
			// on even after an exception or the early return on error 6052.
			allowTabChange = false;
			StopSubscribe();

			lblTotGainorLossVal.Text = "";
			lblTotalMktVal.Text = "";
			lblTotMktValCash.Text = "";
			lblTotMktValFO.Text = "";

			lblGainLossCash.Text = "";
			lblGainLossFO.Text = "";

			range1.Data = MdiTrading.resources.GetString("DEBITS");
			range2.Data = MdiTrading.resources.GetString("CREDITS");
			
			if ( venueCode.Equals("ALL"))
			{
				venueCode = "";
			}

			try
			{
				if (!chkProduct.Checked)
				{
					// chkProduct drives both the ProductType column and the convert menu here, and
					// also decides the P_MISC2 value sent in the statement below.
					fgcIntradayPosition.ColumnCollection[fgcIntradayPosition.ColumnCollection.IndexOf("ProductType")].Visible = false;
					mnuproductConvertToToolStripMenuItem.Enabled = false;
				}
				else
				{
					fgcIntradayPosition.ColumnCollection[fgcIntradayPosition.ColumnCollection.IndexOf("ProductType")].Visible = true;
					mnuproductConvertToToolStripMenuItem.Enabled = true;
				}

				// Each value holds four comma-separated exchange slots, padded with empty entries.
				// A tab matching no case keeps "ALL,,,". For example, an equity tab over an
				// equity-derivative tab yields p_App "NSE,BSE,,|NSEFO,BSEFO,,".
				string tabValCash = "ALL,,,";
				string tabValDeriv = "ALL,,,";

				// The first switch sets tabValCash from the tab reported for true; the second sets
				// tabValDeriv from the tab reported for false, whose case names carry the extra I.
				switch (selectedTab(true))
				{
					case "lblEquity":
						tabValCash = "NSE,BSE,,";
						
						break;
					case "lblEquityDerivative":
						tabValCash = "NSEFO,BSEFO,,";
						
						break;
					case "lblCurrency":
						tabValCash = "NSECD,BSECD,,";

						break;
					case "lblCommodity":
						tabValCash = "MCX,NMCE,MCXSX,NCDEX";

						break;
				}
				switch (selectedTab(false))
				{
					case "lblIEquity":
						tabValDeriv = "NSE,BSE,,";
						break;
					case "lblIEquityDerivative":
						tabValDeriv = "NSEFO,BSEFO,,";
						break;
					case "lblICurrency":
						tabValDeriv = "NSECD,BSECD,,";
						break;
					case "lblICommodity":
						tabValDeriv = "MCX,NMCE,MCXSX,NCDEX";
						break;
				}

				OMSMessagingAPI.Messages.Report.Response.ReportResponse UserPositionResponse = null;


				OMSMessagingAPI.Messages.OMSDTOFactory oMSDTOFactory = OMSMessagingAPI.Messages.OMSDTOFactory.getInstance();
				OMSMessagingAPI.Messages.Report.Request.OMSGeneralReportRequestDTO UserPositionGenReq = oMSDTOFactory.oMSGeneralReportRequestDTO();

				UserPositionGenReq.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);

				UserPositionGenReq.setMethodName(45);
				UserPositionGenReq.getDTOHeader().setMessageType(83);
				UserPositionGenReq.setInitRequest(true);

				string statement;
				// The statement is the database name, a \x1E, and the procedure name, then \x1D.
				// After that come name/value pairs, with \x1F between each name and its value and
				// \x1E after each pair. Blank parameters are sent as a single space, the strike
				// price as "0.00000" and the product type as "0". P_MISC1 is "E" when chkExpiry is
				// checked and "I" otherwise.
				statement = "defaultDB" + '\x1E' + "FLIP_FE_REPORT_FLIP_SPGETUSERPORTFOLIO_NEW_TAB" + '\x1D' + "p_App" + '\x1F' + tabValCash + "|" + tabValDeriv + '\x1E' +
						 "p_EnteringUsercode" + '\x1F' + MdiTrading.UserDetails.m_UserCode + '\x1E' + "p_OrderingUsercode" + '\x1F' + userCode.Trim() + '\x1E' + "p_Venue" + '\x1F' + " " + '\x1E' + "p_Type" + '\x1F' + "A" + '\x1E' + "p_Securitycode" + '\x1F' + " " + '\x1E' + "p_InstrumentType" + '\x1F' + " " + '\x1E' +
						  "p_ExpirationDate" + '\x1F' + " " + '\x1E' + "p_CallPut" + '\x1F' + " " + '\x1E' + "p_Style" + '\x1F' + " " + '\x1E' + "p_StrikePrice" + '\x1F' + "0.00000" + '\x1E' +
						   "p_venuescripcode" + '\x1F' + " " + '\x1E' +
						   "p_ProductType" + '\x1F' + "0" + '\x1E' +
						  "P_DEALERROLEID" + '\x1F' + MdiTrading.UserDetails.GetRoleID() + '\x1E' + "P_MISC1" + '\x1F' + (chkExpiry.Checked ? "E" : "I") + '\x1E' + "P_MISC2" + '\x1F' + (!chkProduct.Checked ? "ALL" : " ") + '\x1E' + "P_MISC3" + '\x1F' + " " + '\x1E';

				UserPositionGenReq.setGeneralReportStr(statement);
				
				// If the service returns another runtime type, the cast throws and the catch block
				// below handles it.
				UserPositionResponse = (OMSMessagingAPI.Messages.Report.Response.ReportResponse)MdiTrading.ltOMSService.oMSGeneralReportRequestDTO(UserPositionGenReq);

				if (UserPositionResponse != null)
				{
					// Success needs error code 0 and more than five tables, although only
					// Tables[3] (in hand) and Tables[4] (intraday) are read. A response with fewer
					// tables and error code 0 shows nothing.
					if (UserPositionResponse.getDTOHeader().getErrorCode() == 0 && UserPositionResponse.getDataset().Tables.Count > 5)
					{
						#region Buying and selling position
						// Redraw is switched off while the grid fills and then set back to its
						// earlier value, so the grid repaints once.
						C1.Win.C1FlexGrid.Classic.RedrawSettings savedRedraw = fgcTradePosition.Redraw;
						fgcTradePosition.Redraw = C1.Win.C1FlexGrid.Classic.RedrawSettings.flexRDNone;
						SetStockInHandData(UserPositionResponse.getDataset().Tables[3], isStockInHand);
						fgcTradePosition.Redraw = savedRedraw;
						#endregion
						#region Buy Sell Position
						
						C1.Win.C1FlexGrid.Classic.RedrawSettings savedRedraw1 = fgcIntradayPosition.Redraw;
						fgcIntradayPosition.Redraw = C1.Win.C1FlexGrid.Classic.RedrawSettings.flexRDNone;
						// Here the caller's isStockInHand flag goes to SetIntradayData, whereas
						// setUserPosition always passes false.
						SetIntradayData(UserPositionResponse.getDataset().Tables[4], isStockInHand);
						fgcIntradayPosition.Redraw = savedRedraw1;
						#endregion	
						
						// Subscriptions resume only after both grids are filled. The duplicate
						// request list is sent only when it is non-empty, and m_arUpdate entries
						// go through SubscribeDupe.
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
					else if (UserPositionResponse.getDTOHeader().getErrorCode() > 0)
					{
						// Every message box in this method depends on m_bAfterload; when it is
						// false, errors pass without any prompt.
						if (MdiTrading.m_bAfterload)
						{
							// A code found in the error map shows its mapped text with an error
							// icon; any other code shows the generic message45.
							if (MdiTrading.ErrCodes.m_Errorcode.ContainsKey(UserPositionResponse.getDTOHeader().getErrorCode()))
							{
								MessageBox.Show(MdiTrading.ErrCodes.m_Errorcode[UserPositionResponse.getDTOHeader().getErrorCode()], MdiTrading.resources.GetString("message119"), MessageBoxButtons.OK, MessageBoxIcon.Error,
									MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
							}
							else
							{
								MessageBox.Show(MdiTrading.resources.GetString("message45"),
								MdiTrading.resources.GetString("message119"), MessageBoxButtons.OK,
								MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
							}
						}
					}                   
				}
				else
				{
					if (MdiTrading.m_bAfterload)
					{
						// This branch reads the userPosResponse field, not UserPositionResponse.
						if (MdiTrading.ErrCodes.m_Errorcode.ContainsKey(userPosResponse.getDTOHeader().getErrorCode()))
						{
							MessageBox.Show(MdiTrading.ErrCodes.m_Errorcode[userPosResponse.getDTOHeader().getErrorCode()], MdiTrading.resources.GetString("message119"), MessageBoxButtons.OK, MessageBoxIcon.Error,
								MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
						}
						else
						{
							MessageBox.Show(MdiTrading.resources.GetString("message45"),
							MdiTrading.resources.GetString("message119"), MessageBoxButtons.OK,
							MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
						}
					}
				}

				// The ErrorMessage table is checked even after a successful load. Its first row's
				// ErrorCode is parsed, and a failed parse leaves 0. Only code 6052 is reported,
				// and it ends the method, with the finally block still running.
				if (UserPositionResponse != null && UserPositionResponse.getDataset().Tables.Contains("ErrorMessage"))
				{
					System.Data.DataTable ErrData = UserPositionResponse.getDataset().Tables["ErrorMessage"];
					int iErrCode;
					int.TryParse(GetVal(ErrData.Rows[0], "ErrorCode", ErrData).ToString(), out iErrCode);
					if (iErrCode == 6052 && MdiTrading.m_bAfterload)
					{
						MessageBox.Show(MdiTrading.ErrCodes.m_Errorcode[iErrCode],
									 MdiTrading.resources.GetString("message119"), MessageBoxButtons.OK, MessageBoxIcon.Error,
									 MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
						return;
					}
				}
				
			}
			catch (Exception e)
			{
				// Any exception is logged with its stack trace; the user sees only the generic
				// message40, and only after load.
				if ( MdiTrading.m_bAfterload)
				{
					MessageBox.Show(MdiTrading.resources.GetString("message40"),
						MdiTrading.resources.GetString("message119"), MessageBoxButtons.OK, 
						MessageBoxIcon.Asterisk);
				}
				MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Exception in setuserposition"+e.StackTrace);
			}
			finally
			{
				allowTabChange = true;
			}

		}

		/// <summary>
		/// Loads every section of the user's positions through the dedicated user-position request:
		/// balances, product-wise buying power, in-hand stock, intraday positions and the
		/// consolidated view. The result is kept in the userPosResponse field.
		/// </summary>
		public  void setUserPosition(string userCode, string venueCode)
		{
			StopSubscribe();

			lblTotGainorLossVal.Text = "";
			lblTotalMktVal.Text = "";
			lblTotMktValCash.Text = "";
			lblTotMktValFO.Text = "";

			lblGainLossCash.Text = "";
			lblGainLossFO.Text = "";

			range1.Data = MdiTrading.resources.GetString("DEBITS");
			range2.Data = MdiTrading.resources.GetString("CREDITS");
			
			if ( venueCode.Equals("ALL"))
			{
				venueCode = "";
			}

			try
			{
				
				// The factory instance is stored in the lobjDTOFactory field rather than in a
				// local.
				lobjDTOFactory = OMSMessagingAPI.Messages.OMSDTOFactory.getInstance();
				OMSMessagingAPI.Messages.Report.Request.UserPositionRequest UserPositionReq = lobjDTOFactory.getUserPositionRequest();

				UserPositionReq.setUserCode(userCode.Trim());
				UserPositionReq.setVenueCode(venueCode);
				// This path sends MdiTrading.loginID as the entering user, while the tab path
				// sends UserDetails.m_UserCode.
				UserPositionReq.setEnteringUserCode(MdiTrading.loginID);
				UserPositionReq.setTypeFilter("A");	
				UserPositionReq.setInitRequest(true);
				UserPositionReq.setRowNo(0);
				UserPositionReq.setDirection(0);
				UserPositionReq.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);

				UserPositionReq.setRoleID(MdiTrading.UserDetails.GetRoleID().ToString());

				if (chkExpiry.Checked)
				{
					UserPositionReq.setMisc1("E");
				}
				else
				{
					UserPositionReq.setMisc1("I");
				}

				// Misc2 is set to "ALL" only when chkProduct is unchecked; when it is checked,
				// Misc2 is left unset on the request.
				if (!chkProduct.Checked)
				{
					UserPositionReq.setMisc2("ALL");
					fgcIntradayPosition.ColumnCollection[fgcIntradayPosition.ColumnCollection.IndexOf("ProductType")].Visible = false;
					mnuproductConvertToToolStripMenuItem.Enabled = false;
				}
				else
				{
					fgcIntradayPosition.ColumnCollection[fgcIntradayPosition.ColumnCollection.IndexOf("ProductType")].Visible = true;
					mnuproductConvertToToolStripMenuItem.Enabled = true;
				}
				
				userPosResponse = (OMSMessagingAPI.Messages.Report.Response.ReportResponse)MdiTrading.ltOMSService.getUserPosition(UserPositionReq);

				// The ErrorMessage table is checked before the header error code, so error 6052
				// returns before any grid has been filled.
				if (userPosResponse.getDataset().Tables.Contains("ErrorMessage"))
				{
					System.Data.DataTable ErrData = userPosResponse.getDataset().Tables["ErrorMessage"];
					int iErrCode;
					int.TryParse(GetVal(ErrData.Rows[0], "ErrorCode", ErrData).ToString(), out iErrCode);
					if (iErrCode == 6052 && MdiTrading.m_bAfterload)
					{
						MessageBox.Show(MdiTrading.ErrCodes.m_Errorcode[iErrCode],
									 MdiTrading.resources.GetString("message119"), MessageBoxButtons.OK, MessageBoxIcon.Error,
									 MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
						return;
					}
				}
				

				if (userPosResponse.getDTOHeader().getErrorCode() == 0)
				{
					#region Trade BP
					// Tables[name] returns null for a missing table, which is why this test
					// differs from the Contains checks below. All balance values come from the
					// first row. TryParse writes 0 on failure, so an unparsable field shows as
					// zero.
					if (userPosResponse.getDataset().Tables["BPDet"] != null)
					{
						#region Variables
						double deposit = 0;
						double brokerage = 0;
						double cashsales = 0;
						double marginsales = 0;
						double premiumreleased = 0;
						double withdraw = 0;
						double cashpurchase = 0;
						double marginpurchase = 0;
						double premiumbooked = 0;
						double addmgnbooked = 0;
						double addmgnrelased = 0;
						double spanmargin = 0;
						double ProvisionalLedger = 0;

						userPosResponse.getDataset();
						System.Data.DataTable dtBP = userPosResponse.getDataset().Tables["BPDet"];

                        #endregion
                        double tIsRmsExclude;
                        // A flag of exactly 1 unchecks cb_rmsflag; any other value, including a
                        // missing or unparsable one that parses to 0, checks it.
                        double.TryParse(GetVal(dtBP.Rows[0], "ExcludeRMSUserFlag", dtBP).ToString(), out tIsRmsExclude);
                        if (tIsRmsExclude == 1)
                            cb_rmsflag.Checked = false;
                        else
                            cb_rmsflag.Checked = true;
                        double.TryParse(GetVal(dtBP.Rows[0], "DEPOSIT", dtBP).ToString(), out deposit);
						double.TryParse(GetVal(dtBP.Rows[0], "CashSales", dtBP).ToString(), out cashsales);
						double.TryParse(GetVal(dtBP.Rows[0], "MarginSales", dtBP).ToString(), out marginsales);
						double.TryParse(GetVal(dtBP.Rows[0], "PremiumRelesed", dtBP).ToString(), out premiumreleased);
						double.TryParse(GetVal(dtBP.Rows[0], "Withdraw", dtBP).ToString(), out withdraw);
						double.TryParse(GetVal(dtBP.Rows[0], "CashPurchase", dtBP).ToString(), out cashpurchase);
						double.TryParse(GetVal(dtBP.Rows[0], "MarginPurchase", dtBP).ToString(), out marginpurchase);
						double.TryParse(GetVal(dtBP.Rows[0], "PremiumBooked", dtBP).ToString(), out premiumbooked);
						double.TryParse(GetVal(dtBP.Rows[0], "Addmgnbooked", dtBP).ToString(), out addmgnbooked);
						double.TryParse(GetVal(dtBP.Rows[0], "Addmgnreleased", dtBP).ToString(), out addmgnrelased);
						double.TryParse(GetVal(dtBP.Rows[0], "SpanMargin", dtBP).ToString(), out spanmargin);
						double.TryParse(GetVal(dtBP.Rows[0], "BROKERAGEBOOKED", dtBP).ToString(), out brokerage);
						double.TryParse(GetVal(dtBP.Rows[0], "ProvisionalLedger", dtBP).ToString(), out ProvisionalLedger);

						C1.Win.C1FlexGrid.Classic.RedrawSettings savedRedraw1 = fgcCash.Redraw;
						fgcCash.Redraw = C1.Win.C1FlexGrid.Classic.RedrawSettings.flexRDNone;

						// In fgcCash, rows 1 to 6 pair a column-"1" value with a column-"3" value:
						// cash purchase/sales, margin purchase/sales, additional margin
						// booked/released, premium booked/released, withdraw/deposit, and span
						// margin/provisional ledger. Brokerage sits alone in row 7. All values use
						// the strDecPre format.
						fgcCash.SetData(1, fgcCash.ColumnCollection.IndexOf("1"), cashpurchase.ToString(MdiTrading.strDecPre));
						fgcCash.SetData(1, fgcCash.ColumnCollection.IndexOf("3"), cashsales.ToString(MdiTrading.strDecPre));

						fgcCash.SetData(2, fgcCash.ColumnCollection.IndexOf("1"), marginpurchase.ToString(MdiTrading.strDecPre));
						fgcCash.SetData(2, fgcCash.ColumnCollection.IndexOf("3"), marginsales.ToString(MdiTrading.strDecPre));

						fgcCash.SetData(3, fgcCash.ColumnCollection.IndexOf("1"), addmgnbooked.ToString(MdiTrading.strDecPre));
						fgcCash.SetData(3, fgcCash.ColumnCollection.IndexOf("3"), addmgnrelased.ToString(MdiTrading.strDecPre));

						fgcCash.SetData(4, fgcCash.ColumnCollection.IndexOf("1"), premiumbooked.ToString(MdiTrading.strDecPre));
						fgcCash.SetData(4, fgcCash.ColumnCollection.IndexOf("3"), premiumreleased.ToString(MdiTrading.strDecPre));

						fgcCash.SetData(5, fgcCash.ColumnCollection.IndexOf("1"), withdraw.ToString(MdiTrading.strDecPre));
						fgcCash.SetData(5, fgcCash.ColumnCollection.IndexOf("3"), deposit.ToString(MdiTrading.strDecPre));

						fgcCash.SetData(6, fgcCash.ColumnCollection.IndexOf("1"), spanmargin.ToString(MdiTrading.strDecPre));
						fgcCash.SetData(6, fgcCash.ColumnCollection.IndexOf("3"), ProvisionalLedger.ToString(MdiTrading.strDecPre));

						fgcCash.SetData(7, fgcCash.ColumnCollection.IndexOf("1"), brokerage.ToString(MdiTrading.strDecPre));
						fgcCash.Redraw = savedRedraw1;
					}
					#endregion

					#region Cash
					if (userPosResponse.getDataset().Tables.Contains("Cash"))
					{
						C1.Win.C1FlexGrid.Classic.RedrawSettings savedRedraw1 = fgcProductBP.Redraw;
						fgcProductBP.Redraw = C1.Win.C1FlexGrid.Classic.RedrawSettings.flexRDNone;

						// The Cash table is bound directly as the data source; the MultiReport_Id
						// column is hidden when present.
						fgcProductBP.DataSource = userPosResponse.getDataset().Tables["Cash"];
						if (fgcProductBP.ColumnCollection.Contains("MultiReport_Id"))
						{
							fgcProductBP.set_ColHidden(fgcProductBP.ColumnCollection.IndexOf("MultiReport_Id"), true);
						}
						// Row 0 is the header. Each data row gets an arrow image in PRODUCTNAME.
						// Every cell from column 1 onward is parsed as decimal and rewritten with
						// two decimals, so 12.5 becomes "12.50" and text that does not parse
						// becomes "0.00".
						for (int i = 1; i < fgcProductBP.Rows; i++)
						{
							fgcProductBP.SetCellImage(i, fgcProductBP.ColumnCollection.IndexOf("PRODUCTNAME") , Properties.Resources.arrow1);
							fgcProductBP.ColumnCollection["PRODUCTNAME"].ImageAlign = C1.Win.C1FlexGrid.ImageAlignEnum.LeftCenter;
							for (int j = 1; j < fgcProductBP.Cols; j++)
							{
								fgcProductBP.ColumnCollection[j].StyleNew.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
								decimal _value;
								decimal.TryParse(fgcProductBP.GetData(i, j).ToString(), out _value);
								fgcProductBP.SetData(i, j, _value.ToString("0.00"));
							}

							// expMultValues is keyed by upper-cased product name and keeps the
							// first EXPMUL seen for each product; clearData empties it before each
							// search.
							if (!expMultValues.ContainsKey(fgcProductBP.GetData(i, "PRODUCTNAME").ToString().ToUpper()))
							{
								expMultValues.Add(fgcProductBP.GetData(i, "PRODUCTNAME").ToString().ToUpper(), fgcProductBP.GetData(i, "EXPMUL").ToString());
							}
						}
						fgcProductBP.Redraw = savedRedraw1;
					}
					#endregion
					#region In Hand Commom Grid for Stock and Deriv
					if (userPosResponse.getDataset().Tables.Contains("InHand"))
					{
						C1.Win.C1FlexGrid.Classic.RedrawSettings savedRedraw1 = fgcTradePosition.Redraw;
						fgcTradePosition.Redraw = C1.Win.C1FlexGrid.Classic.RedrawSettings.flexRDNone;
						// The in-hand grid always gets true in this path, and the intraday grid
						// below gets false.
						SetStockInHandData(userPosResponse.getDataset().Tables["InHand"],true);
						fgcTradePosition.Redraw = savedRedraw1;
					}
					#endregion

					#region Buy Sell Position
					if (userPosResponse.getDataset().Tables.Contains("Intraday"))
					{
						C1.Win.C1FlexGrid.Classic.RedrawSettings savedRedraw1 = fgcIntradayPosition.Redraw;
						fgcIntradayPosition.Redraw = C1.Win.C1FlexGrid.Classic.RedrawSettings.flexRDNone;
						SetIntradayData(userPosResponse.getDataset().Tables["Intraday"],false);
						fgcIntradayPosition.Redraw = savedRedraw1;
					}
					#endregion

					if (userPosResponse.getDataset().Tables.Contains("Common"))
					{
						C1.Win.C1FlexGrid.Classic.RedrawSettings savedRedraw1 = fgconsolidated.Redraw;
						fgconsolidated.Redraw = C1.Win.C1FlexGrid.Classic.RedrawSettings.flexRDNone;
						SetConsolidatedData(userPosResponse.getDataset().Tables["Common"]);
						fgconsolidated.Redraw = savedRedraw1;
					}
					// Subscriptions run only on this error-code-0 branch; on failure the form
					// stays unsubscribed until the next successful load.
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
				else if ( MdiTrading.m_bAfterload)
				{
					if (MdiTrading.ErrCodes.m_Errorcode.ContainsKey(userPosResponse.getDTOHeader().getErrorCode()))
					{
						MessageBox.Show(MdiTrading.ErrCodes.m_Errorcode[userPosResponse.getDTOHeader().getErrorCode()], MdiTrading.resources.GetString("message119"), MessageBoxButtons.OK, MessageBoxIcon.Error,
							MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
					}
					else
					{
						MessageBox.Show(MdiTrading.resources.GetString("message45"),
						MdiTrading.resources.GetString("message119"), MessageBoxButtons.OK,
						MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
					}
				}
			}
			catch (Exception e)
			{
				if ( MdiTrading.m_bAfterload)
				{
				MessageBox.Show(MdiTrading.resources.GetString("message40"),
					MdiTrading.resources.GetString("message119"), MessageBoxButtons.OK, 
					MessageBoxIcon.Asterisk);
				}
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Exception in setuserposition" + e.StackTrace);
			}
		}

		/// <summary>
		/// A button click always searches with validation prompts enabled.
		/// </summary>
		public void btnSearch_Click(object sender, EventArgs e)
		{
			btnSearch_Click(true);		
		}

		/// <summary>
		/// Runs a search with validation. Repeat searches are throttled: allowQuery goes false
		/// before validation, so even a rejected search blocks new ones until the timer ticks after
		/// 3000 ms. An existing timer is disposed first so that only one can re-enable queries.
		/// </summary>
		public void btnSearch_Click(bool showValidation)
		{
			if (!allowQuery)
			{
				return;
			}
			if (SuspendTimer != null)
			{
				SuspendTimer.Dispose();
			}
			SuspendTimer = new System.Windows.Forms.Timer();
			SuspendTimer.Enabled = true;
			SuspendTimer.Interval = 3000;
			SuspendTimer.Start();
			SuspendTimer.Tick += new EventHandler(SuspendTimer_Tick);
			allowQuery = false;
			// An empty trade code or a missing exchange ends the search. The prompt appears only
			// when the form is visible and showValidation is true.
			if (cmbTradeCode.Text.Trim().Length == 0)
			{
				if (this.Visible)
				{
					if (showValidation)
					{
					MessageBox.Show(MdiTrading.resources.GetString("message128"),
						MdiTrading.resources.GetString("message129"),
						MessageBoxButtons.OK, MessageBoxIcon.Exclamation, 
						MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
					cmbTradeCode.Focus();
					}
				}
				return;
			} else if (cmbExchange.SelectedItem == null) {
				if (this.Visible)
				{
					if (showValidation)
					{
					MessageBox.Show(MdiTrading.resources.GetString("message80"),
						MdiTrading.resources.GetString("message129"),
						MessageBoxButtons.OK, MessageBoxIcon.Exclamation, 
						MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
					}
				}
				return;
			}

			// Clearing first resets the grids, labels and expMultValues, so leftover rows from the
			// previous user cannot remain if the new load fails.
			clearData();

			#region Populate User Name, If Front Office user
			// SetGetRoleID must hold an integer string here, since Convert.ToInt32 runs outside
			// any try block. The name is filled only for role IDs of 50 or more, for non-client
			// users, and for a trade code that is in the combo list.
			if (MdiTrading.UserDetails != null && (!MdiTrading.UserDetails.SetGetRoleID.Equals("")))
			{
				int roleId = Convert.ToInt32(MdiTrading.UserDetails.SetGetRoleID);

				if (roleId >= 50 &&(!MdiTrading.UserDetails.m_bClient) && cmbTradeCode.Items.Contains(cmbTradeCode.Text))
				{
					txtName.Text = MdiTrading.m_ClientDetails.GetUserName(cmbTradeCode.Text);
				}
			}
			#endregion

			// The exchange item's text is passed as the venue; "ALL" becomes an empty venue inside
			// setUserPosition.
			setUserPosition(cmbTradeCode.Text, cmbExchange.SelectedItem.ToString());

			// The mail menus need at least one data row beyond the header in any of the three
			// grids, and the mail option string must equal "True".
			if ((fgcCash.Rows > 1 || fgcIntradayPosition.Rows > 1 || fgcTradePosition.Rows > 1) && frmMdi.setGetMailSentOption.Equals("True"))
			{
				mnuSendMails.Enabled = mnuSendMail.Enabled = true; ;

			}
			else
			{
				mnuSendMails.Enabled = mnuSendMail.Enabled = false;;
			}
			// This overrides the convert-menu state that setUserPosition set from chkProduct: it
			// now depends only on whether intraday rows exist.
			if (fgcIntradayPosition.Rows > 1)
			{
				mnuproductConvertToToolStripMenuItem.Enabled = true;
			}
			else
			{
				mnuproductConvertToToolStripMenuItem.Enabled = false;
			}
			if (fgcTradePosition.Rows > 1)
			{
				mnuBTSTReports.Enabled = true;
			}
			else
			{
				mnuBTSTReports.Enabled = false;
			}
		}

		/// <summary>
		/// Clears the grids and fields.
		/// </summary>
		private void clearData()
		{
			// Resets the form before a new search. It stops subscriptions, unbinds the grids and
			// trims them to the header row, and blanks the fgcCash values while keeping its
			// layout. It then resets the tabs and rewrites the two consolidated row labels.
			StopSubscribe();
			#region Clear DataSource
			fgcTradePosition.DataSource = null;
			fgcIntradayPosition.DataSource = null;
			fgcTradePosition.Rows = 1;
			
			fgcProductBP.DataSource = null;
			fgcProductBP.Rows = 1;
			#endregion

			#region Clear Fields
			lblTotGainorLossVal.Text = "";
			lblTotalMktVal.Text = "";
			lblTotMktValCash.Text = "";
			lblTotMktValFO.Text = "";
			lblGainLossCash.Text = "";
			lblGainLossFO.Text = "";

			txtName.Text = "";

			lblTotBuyVal.Text = "";
			lblTotSellVal.Text = "";
			lblTotNetVal.Text = "";
			lblTradeVal.Text = "";
			lblmtmval.Text = "";
			lblntpl.Text = "";
			lblBKpl.Text = "";
			lblNewMTMVAL.Text = "";
			#endregion

			#region clear fg contents
			for (int i = 1; i < fgcCash.Rows; i++)
			{
				fgcCash.SetData(i, fgcCash.ColumnCollection.IndexOf("1"), "");
				fgcCash.SetData(i, fgcCash.ColumnCollection.IndexOf("3"), "");
			}
			for (int j = 0; j < fgcCash.Cols; j++)
			{
				// Row 6 of fgcCash has its foreground colour reset to black in every column.
				fgcCash.set_Cell(C1.Win.C1FlexGrid.Classic.CellPropertySettings.flexcpForeColor, 6, j, System.Drawing.Color.Black);
			}
			fgcIntradayPosition.Rows = 1;
			selectTab("lblStock", true);
			selectTab("lblIntra", false);
			fgconsolidated.SetData(1, "Market", "CASH");
			fgconsolidated.SetData(1, "Available", "");
			fgconsolidated.SetData(1, "Used", "");
			fgconsolidated.SetData(1, "Ledger", "");
			fgconsolidated.SetData(2, "Market", "COMMODITY");
			fgconsolidated.SetData(2, "Available", "");
			fgconsolidated.SetData(2, "Used", "");
			fgconsolidated.SetData(2, "Ledger", "");
			#endregion
			#region clear other varaibles
			expMultValues.Clear();
			#endregion

			m_ClearData = true;
		}

		/// <summary>
		/// Disposes the timer that fired and allows queries again. Nulling the field keeps the next
		/// search from disposing a timer that is already gone.
		/// </summary>
		private void SuspendTimer_Tick(object sender, EventArgs e)
		{
			System.Windows.Forms.Timer slider = (System.Windows.Forms.Timer)sender;
			slider.Dispose();
			allowQuery = true;
			SuspendTimer = null;
		}

		private void PositionFormOld_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				// Escape closes the form only when its third-level parent is null. Any exception
				// from walking the parent chain is swallowed.
				if (e.KeyCode == Keys.Escape && this.Parent.Parent.Parent == null)
                    Close();
			}
			catch
			{ }
			if ( e.KeyCode == Keys.Return )
			{
				if (cmbTradeCode.ContainsFocus && cmbTradeCode.Items.Count > 0)
				{
					// FindString selects the first item whose text starts with the typed text;
					// when none matches it returns -1, which clears the selection.
					cmbTradeCode.SelectedIndex=cmbTradeCode.FindString(cmbTradeCode.Text);

				}
				btnSearch_Click(true);
				cmbTradeCode.DroppedDown = false;
				e.Handled = true;
			}
			// Ctrl+C sends a credit request for the current trade code text.
			if (e.Control && e.KeyCode == Keys.C)
			{
				frmMdi.CreditRequest(cmbTradeCode.Text);
			}        
		}

		private void txtUser_KeyDown(object sender, KeyEventArgs e)
		{
		}
		
		private void cmbExchange_KeyDown(object sender, KeyEventArgs e)
		{
			// Any key except Escape opens the exchange drop-down when it has items and is not
			// already open.
			if (e.KeyCode != Keys.Escape && cmbExchange.Items.Count > 0 &&!cmbExchange.DroppedDown)
			{
				cmbExchange.DroppedDown = true;
			}
		}
		#endregion
	}
}
