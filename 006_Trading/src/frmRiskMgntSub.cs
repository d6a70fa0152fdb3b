/*
 * Shows one client's positions in a grid with MTM, net value and debit totals, and lets the user
 * square off selected positions at market. Rows come either from a stored-procedure report
 * (loadData or loadDatafromgrid, then Fillgrid) or from the RMS portfolio service
 * (loadDataFromRMS, then RMSRequest, then FillgridFromRMS); the RMS path is refreshed by a timer
 * that re-posts the last request onto the UI thread. Square-off goes from btnSquareOff_Click to
 * toolSquareOff_Click, which for each selected row first cancels pending orders (CancelOrder,
 * setOrderinfo, sendcancelordertoOMS) and sends a market order through SendSquareOffOrders only
 * when cancelling returns 0. Row 0 is the grid header, so every row loop starts at 1.
 */
using System;
using System.Collections;
using System.Data;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Timers;
using System.Windows.Forms;

using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using OMSMessagingAPI.Messages;
using OMSMessagingAPI.Messages.Report.Request;
using OMSMessagingAPI.Messages.Report.Response;
using OMSMessagingAPI.Messages.RMS.Request;

namespace Trading
{
	public partial class frmRiskMgntSub : System.Windows.Forms.Form
	{
		/// <summary>
		/// Maps numeric portfolio type codes from the data to display names. FillgridFromRMS clears
		/// it and refills the full list, while loadDatafromgrid adds three entries for Fillgrid. A
		/// code with no entry gives a null PortfolioType cell.
		/// </summary>
		private Hashtable HT_PortfolioType = new Hashtable();

		/// <summary>
		/// Form-level order object that sendcancelordertoOMS fills for every cancel it sends. The
		/// same instance is reused, so any field that method does not assign keeps whatever an
		/// earlier cancel left in it.
		/// </summary>
		private OrderInfo objOrderInfo = new OrderInfo();

		/// <summary>
		/// FillgridFromRMS reads its product type once per fill. A non-zero value moves buying
		/// power out of the grid and into the window title.
		/// </summary>
		private PluginInterface.General.RequestMap objRequestMap = new PluginInterface.General.RequestMap();
		private PluginInterface.General.ResponceDto objResponceDto = new PluginInterface.General.ResponceDto();
		#region "Risk Management"
		/// <summary>
		/// Keeps the MDI parent and reads the SELECTALLPOSITION setting once, so defValue stays
		/// fixed for the life of the form. The icon is set before InitializeComponent builds the
		/// controls.
		/// </summary>
		public frmRiskMgntSub(MdiTrading m_mdi)
		{
			this.m_frm = m_mdi;
			this.FormClosing += frmRiskMgntSub_FormClosing;
			this.KeyDown += frmRiskMgntSub_KeyDown;
			this.Icon = MdiTrading.Appl_Ion;
			InitializeComponent();
			// A setting of 1 pre-ticks Select on RMS rows whose square-off quantity is non-zero.
			// Any other value leaves them unticked. This overrides the true given by the field
			// initializer below.
			defValue = Util.GetUltSettingInt("SELECTALLPOSITION") == 1;
		}
		/// <summary>
		/// Read only by FillgridFromRMS when it sets each row's initial Select value.
		/// </summary>
		private bool defValue = true;

		/// <summary>
		/// Closes the form on Escape when the key reaches the form's own KeyDown event.
		/// </summary>
		private void frmRiskMgntSub_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				Close();

			}
		}
		/// <summary>
		/// Runs before the focused control sees the key, so Escape closes the form even while the
		/// grid has focus or a cell is being edited. Returning true stops any further handling of
		/// the key.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (keyData == Keys.Escape)
			{
				Close();
				return true;
			}

			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>
		/// Runs the risk report for the whole user, with security and segment left blank, and loads
		/// the result through Fillgrid. Errors are only logged. The grid is reset to its header
		/// first, so a failed call leaves it empty.
		/// </summary>
		public void loadData(string usercode, string cname)
		{
			gusername = cname;
			gsUcode = usercode;
			// Setting Rows to 1 keeps only the header row and drops all earlier data rows.
			cgdRiskMgt.Rows = 1;

			try
			{
				// Builds a general report request through the DTO factory singleton and tags it
				// with the session key held by the MDI form.
				OMSMessagingAPI.Messages.Report.Request.OMSGeneralReportRequestDTO objOMSGeneralReportRequestDTO = OMSMessagingAPI.Messages.OMSDTOFactory.getInstance().oMSGeneralReportRequestDTO();


				objOMSGeneralReportRequestDTO.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);

				// Method name 45 and message type 83 are fixed values passed to the report service
				// as they stand.
				objOMSGeneralReportRequestDTO.setMethodName(45);
				objOMSGeneralReportRequestDTO.getDTOHeader().setMessageType(83);
				objOMSGeneralReportRequestDTO.setInitRequest(true);

				// Names a database and a stored procedure, then passes parameters as name/value
				// pairs divided by control characters. Only the user code and the entering login
				// vary here. MTM and BUYSELLVAL are 0, company is 1, report type is D, and the
				// remaining filters are empty.
				string queryString = "defaultDB\u001EFLIP_SURVEILLANCE_SpRiskMgt\u001Dp_MTM\u001F" + 0 + "\u001Ep_TYPE\u001F\u001Ep_VALUE\u001F\u001E" +
						 "p_UserCode\u001F" + usercode.ToString().Trim() + "\u001Ep_SelectOrUpdate\u001FSELECT\u001Ep_Rpttype\u001FD\u001Ep_CompanyID\u001F" + 1 + "\u001E" +
						 "P_SECURITYCODE\u001F\u001EP_SEGMENT\u001F\u001EP_MTMTYPE\u001F\u001EP_CLIENTTYPE\u001F\u001EP_DEALERCODE\u001F\u001E" +
						 "P_BUYSELLTYPE\u001F\u001EP_BUYSELLVAL\u001F" + 0 + "\u001Ep_ENTERINGUSERCODE\u001F" + MdiTrading.loginID + "\u001Ep_VENUECODE\u001F\u001E";
				objOMSGeneralReportRequestDTO.setGeneralReportStr(queryString);



				OMSMessagingAPI.Messages.Report.Response.ReportResponse generalReportResponseDTO = (OMSMessagingAPI.Messages.Report.Response.ReportResponse)MdiTrading.ltOMSService.oMSGeneralReportRequestDTO(objOMSGeneralReportRequestDTO);
				// A non-zero error code leaves the grid with its header only and writes nothing to
				// the log.
				if (generalReportResponseDTO.getDTOHeader().getErrorCode() == 0)
				{
					Fillgrid(generalReportResponseDTO.getDataset());
				}
			}

			catch (Exception ex)
			{
				MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in risk management load data:" + ex.Message);
			}

		}

		/// <summary>
		/// Same report as loadData, but it also passes the security code and segment so the result
		/// narrows to one instrument. It seeds the portfolio name map with the three names Fillgrid
		/// uses in this path.
		/// </summary>
		public void loadDatafromgrid(string usercode, string cname, string securitycode, string segment)
		{
			gusername = cname;
			// Fillgrid shows these names in the PortfolioType column; any code not listed here
			// gives an empty cell.
			HT_PortfolioType.Add(1, "CASH");
			HT_PortfolioType.Add(2, "INTRADAY");
			HT_PortfolioType.Add(5, "BTST");
			gsUcode = usercode;
			cgdRiskMgt.Rows = 1;

			try
			{
				OMSGeneralReportRequestDTO objOMSGeneralReportRequestDTO = OMSMessagingAPI.Messages.OMSDTOFactory.getInstance().oMSGeneralReportRequestDTO();


				objOMSGeneralReportRequestDTO.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);

				objOMSGeneralReportRequestDTO.setMethodName(45);
				objOMSGeneralReportRequestDTO.getDTOHeader().setMessageType(83);
				objOMSGeneralReportRequestDTO.setInitRequest(true);

				// Differs from loadData's query only in filling P_SECURITYCODE and P_SEGMENT and
				// in the order of two parameters.
				string queryString = "defaultDB\u001EFLIP_SURVEILLANCE_SpRiskMgt\u001Dp_MTM\u001F" + 0 + "\u001Ep_TYPE\u001F\u001Ep_VALUE\u001F\u001E" +
					 "p_SelectOrUpdate\u001FSELECT\u001Ep_UserCode\u001F" + usercode.ToString().Trim() + "\u001Ep_Rpttype\u001FD\u001Ep_CompanyID\u001F" + 1 + "\u001E" +
					 "P_SECURITYCODE\u001F" + securitycode + "\u001EP_SEGMENT\u001F" + segment + "\u001EP_MTMTYPE\u001F\u001EP_CLIENTTYPE\u001F\u001E" +
					 "P_DEALERCODE\u001F\u001EP_BUYSELLTYPE\u001F\u001EP_BUYSELLVAL\u001F" + 0 + "\u001Ep_ENTERINGUSERCODE\u001F" + MdiTrading.loginID + "\u001Ep_VENUECODE\u001F\u001E";
				objOMSGeneralReportRequestDTO.setGeneralReportStr(queryString);



				// Synchronous call; the method does not return until the report service answers.
				ReportResponse generalReportResponseDTO = (ReportResponse)MdiTrading.ltOMSService.oMSGeneralReportRequestDTO(objOMSGeneralReportRequestDTO);
				if (generalReportResponseDTO.getDTOHeader().getErrorCode() == 0)
				{
					Fillgrid(generalReportResponseDTO.getDataset());
				}
			}

			catch (Exception ex)
			{
				MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in risk management load data from grid:" + ex.Message);
			}

		}

		/// <summary>
		/// Copies table 0 of the dataset into grid rows and sums net value, MTM and MTM value into
		/// the footer labels. It then reads the first row of table 1 for the covered and uncovered
		/// debit labels. The dataset is disposed when the method ends, so callers must not reuse it
		/// afterwards.
		/// </summary>
		public void Fillgrid(DataSet lObjDs)
		{
			double totalnetval = 0;
			double totalmtm = 0;
			double totalmtmvpos = 0;
			totalnetval = 0;
			totalmtm = 0;
			totalmtmvpos = 0;
			// Clears old data rows, freezes the first two columns and hides the RMS-only breakdown
			// columns, which this report does not fill.
			cgdRiskMgt.Rows = 1;
			cgdRiskMgt.ExtendLastCol = true;
			cgdRiskMgt.FrozenCols = 2;
			ColumnVisible(false);
			try
			{
				DataSet ds = lObjDs;

				// m is the grid row being written; it starts at 1 because row 0 is the header, and
				// it doubles as the serial number.
				int m = 0;
				m = 1;
				foreach (DataRow dr in lObjDs.Tables[0].Rows)
				{
					cgdRiskMgt.AddItem("");
					cgdRiskMgt.ColumnCollection["PortfolioTypeH"].Visible = false;
					cgdRiskMgt.ColumnCollection["Series"].Visible = false;
					cgdRiskMgt.ColumnCollection["Inst"].Visible = false;

					// Slno equals the grid row index, so rows number 1, 2, 3 in dataset order.
					cgdRiskMgt.SetData(m, "Slno", m);



					cgdRiskMgt.SetData(m, "VenueCode", dr["VenueCode"] + "");
					cgdRiskMgt.SetData(m, "SecurityCode", dr["SecurityCode"] + "");
					cgdRiskMgt.SetData(m, "BuyQty", dr["BuyQty"] + "");
					cgdRiskMgt.SetData(m, "BuyVal", dr["BuyVal"] + "");
					cgdRiskMgt.SetData(m, "BuyRate", dr["BuyRate"] + "");
					cgdRiskMgt.SetData(m, "SellQty", dr["SellQty"] + "");
					cgdRiskMgt.SetData(m, "SellVal", dr["SellVal"] + "");
					cgdRiskMgt.SetData(m, "SellRate", dr["SellRate"] + "");
					cgdRiskMgt.SetData(m, "CurRate", dr["CurRate"] + "");
					cgdRiskMgt.SetData(m, "NetQty", dr["NetQty"] + "");
					cgdRiskMgt.SetData(m, "NetVal", dr["NetVal"] + "");
					cgdRiskMgt.SetData(m, "NetRate", dr["NetRate"] + "");
					cgdRiskMgt.SetData(m, "BookedPandL", dr["BookedPandL"] + "");
					cgdRiskMgt.SetData(m, "MTMVPos", dr["MTMVPos"] + "");
					// A DBNull MTM is shown as 0 so the sign test below can still convert it.
					cgdRiskMgt.SetData(m, "MTM", (Information.IsDBNull(dr["MTM"]) ? 0 : dr["MTM"]) + "");
					// PortfolioType shows the mapped name, while the hidden PortfolioTypeH keeps
					// the raw code for later lookups.
					cgdRiskMgt.SetData(m, "PortfolioType", HT_PortfolioType[Convert.ToInt32(dr["PortfolioType"])]);
					cgdRiskMgt.SetData(m, "PortfolioTypeH", dr["PortfolioType"]);
					// DBNull counts as 0 in each total. A value Convert.ToInt32 cannot take throws
					// outside the inner try, which ends the loop at the outer catch and leaves the
					// footer labels unchanged.
					totalnetval = totalnetval + (Information.IsDBNull(dr["NetVal"]) ? 0 : Convert.ToInt32(dr["NetVal"]));
					totalmtm = totalmtm + (Information.IsDBNull(dr["MTM"]) ? 0 : Convert.ToInt32(dr["MTM"]));
					totalmtmvpos = totalmtmvpos + (Information.IsDBNull(dr["MTMVPos"]) ? 0 : Convert.ToInt32(dr["MTMVPos"]));

					try
					{
						// Colours the MTMVPos cell by the sign of MTM: below zero gives
						// LightSalmon, zero or above gives LightGreen. A failed conversion is
						// logged and the cell keeps its default colour.
						if (Convert.ToInt32(cgdRiskMgt.GetData(m, "MTM")) < 0)
						{
							cgdRiskMgt.set_Cell(C1.Win.C1FlexGrid.Classic.CellPropertySettings.flexcpBackColor, m, cgdRiskMgt.ColumnCollection.IndexOf("MTMVPos"), System.Drawing.Color.LightSalmon);
						}

						else
						{
							cgdRiskMgt.set_Cell(C1.Win.C1FlexGrid.Classic.CellPropertySettings.flexcpBackColor, m, cgdRiskMgt.ColumnCollection.IndexOf("MTMVPos"), System.Drawing.Color.LightGreen);
						}
					}
					catch (Exception exception)
					{
						MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in fill grid:" + exception.Message);
					}
					m = System.Convert.ToInt32(m + 1);
				}

				// Totals use thousands separators and two decimals, so 1234567 shows as
				// 1,234,567.00.
				lblmtm.Text = Strings.Format((object)totalmtm, "#,##0.00");
				lblmtmvpos.Text = Strings.Format((object)totalmtmvpos, "#,##0.00");
				lblnetval.Text = Strings.Format((object)totalnetval, "#,##0.00");
				// These labels are enabled only on this path; FillgridFromRMS disables them
				// because RMS data carries no debit figures.
				lblCoverdDebit.Enabled = true;
				lblUnCoveredDebit.Enabled = true;
				{
					DataRow dr = null;

					// Keeps table 1 in gObjDt so the form holds on to it after this method
					// returns.
					this.gObjDt = ds.Tables[1];




					// Only the first row is read. An empty table leaves the debit labels with
					// whatever text they held before.
					if (ds.Tables[1].Rows.Count >= 1)
					{
						dr = ds.Tables[1].Rows[0];


						if (string.IsNullOrEmpty(dr["CoveredDebit"] + ""))
						{
							lblCoverdDebit.Text = "0";
						}

						else
						{
							lblCoverdDebit.Text = Strings.Format(Convert.ToDouble(dr["CoveredDebit"]), "#,##0.00");
						}

						if (string.IsNullOrEmpty(dr["UNCoveredDebit"] + ""))
						{
							lblUnCoveredDebit.Text = "0";
						}

						else
						{
							lblUnCoveredDebit.Text = Strings.Format(Convert.ToDouble(dr["UNCoveredDebit"]), "#,##0.00");
						}
					}


				}
			}

			catch (Exception ex)
			{
				MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in fill grid:" + ex.Message);
			}

			finally
			{
				// Runs on success and failure alike, so the dataset passed in is always disposed
				// here.
				lObjDs.Dispose();
			}
		}
		private void cmdClose_Click(System.Object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void cgdRiskMgt_DoubleClick(System.Object sender, System.EventArgs e)
		{
			string instidstr = cgdRiskMgt.GetData(cgdRiskMgt.Row, 2).ToString();
		}
		/// <summary>
		/// Builds an RMS portfolio request for one user, segment, product and security, with venue
		/// and scrip left blank and the Riskmanagement value carried in Misc2. It sets whether
		/// square-off is allowed, then hands the request to RMSRequest, which also starts periodic
		/// refreshes.
		/// </summary>
		public void loadDataFromRMS(string usercode, int segment, int product, string securitycode, string Riskmanagement, string squareoffenabled)
		{
			gsUcode = usercode;
			OMSMessagingAPI.Messages.OMSDTOFactory objFac = default(OMSMessagingAPI.Messages.OMSDTOFactory);
			objFac = OMSMessagingAPI.Messages.OMSDTOFactory.getInstance();
			OMSMessagingAPI.Messages.RMS.Request.PortfolioRequestDTO PortfolioRequest = objFac.getPortfolioRequestDTO();
			PortfolioRequest.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
			PortfolioRequest.setEnteringUserCode(MdiTrading.loginID);
			PortfolioRequest.setOrderingUserCode(usercode);
			PortfolioRequest.setProductType(product);
			PortfolioRequest.setSecurityCode(securitycode);
			PortfolioRequest.setSegment(segment);
			PortfolioRequest.setVenueCode("");
			PortfolioRequest.setVenueScripCode("");
			PortfolioRequest.setMessage(OMSMessagingAPI.Messages.MessageType.RMSPortFolio.ToString());
			PortfolioRequest.setInitRequest(true);
			PortfolioRequest.setDirection(0);
			PortfolioRequest.setMisc2(Riskmanagement);


			// The exact string "0" disables square-off and shows the red notice; any other value
			// enables it.
			if (squareoffenabled.Equals("0"))
			{
				lblsquareoff.Visible = true;
				btnSquareOff.Enabled = false;
			}

			else
			{
				lblsquareoff.Visible = false;
				btnSquareOff.Enabled = true;
			}

			// The manual square-off setting re-enables the button even when squareoffenabled is
			// "0"; the red notice stays visible in that case.
			if (MdiTrading.m_ConnSettingsReader.m_ManualSquareOff)
			{
				btnSquareOff.Enabled = true;
			}


			RMSRequest(PortfolioRequest);
		}

		/// <summary>
		/// Stores the request for the timer, replaces the refresh timer, then fetches the portfolio
		/// synchronously and fills the grid. Service errors are logged, and the grid keeps its
		/// previous rows when the error code is non-zero.
		/// </summary>
		public void RMSRequest(OMSMessagingAPI.Messages.RMS.Request.PortfolioRequestDTO PortfolioRequest)
		{
			// OnTimer resends this stored request, so the most recent call decides what every
			// later refresh shows.
			userPosRequest = PortfolioRequest;
			try
			{
				// Stops the previous timer so only one timer drives refreshes. Because OnTimer
				// calls back into this method, each tick stops the current timer and starts a new
				// one.
				if (QueryTimer != null)
				{
					QueryTimer.Stop();
				}
			}

			catch (Exception ex)
			{
			}

			QueryTimer = new System.Timers.Timer();
			// 68000 milliseconds, so the grid refreshes about every 68 seconds after the last
			// fetch.
			QueryTimer.Interval = 68000;
			QueryTimer.Elapsed += OnTimer;
			QueryTimer.Start();

			DataTable lObjDT = null;

			// When reached through OnTimer this runs on the UI thread because of BeginInvoke, so
			// the form does not repaint until the service answers.
			OMSMessagingAPI.Messages.Report.Response.ReportResponse generalReportResponseDTO = (OMSMessagingAPI.Messages.Report.Response.ReportResponse)MdiTrading.ltOMSService.getRMSClientPortfolio(PortfolioRequest);
			if (generalReportResponseDTO.getDTOHeader().getErrorCode() == 0)
			{
				try
				{
					// Only the table named Result is used; other tables in the dataset are
					// ignored.
					lObjDT = generalReportResponseDTO.getDataset().Tables["Result"];

					FillgridFromRMS(lObjDT);
				}

				catch (Exception ex1)
				{
					MdiTrading.pLogger.WriteLine(Logging.LogType.Error, ex1.Message);
				}
			}

			else
			{
				MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "No data corresponding to the query");
			}
		}
		/// <summary>
		/// Matches RMSRequest's signature so the timer callback can post it to the UI thread
		/// through BeginInvoke.
		/// </summary>
		private delegate void TimerDelegate(PortfolioRequestDTO PortfolioRequest);
		/// <summary>
		/// Timers.Timer raises Elapsed on a thread-pool thread, so the refresh is marshalled to the
		/// UI thread with BeginInvoke rather than touching the grid here. The IsDisposed check
		/// skips closed forms, and any other exception from the posting is swallowed.
		/// </summary>
		public void OnTimer(object sender, System.Timers.ElapsedEventArgs e)
		{
			try
			{
				if (!(this.IsDisposed))
				{
					TimerDelegate funTouchMarketwatch = new TimerDelegate(RMSRequest);
					this.BeginInvoke(funTouchMarketwatch, new object[] { userPosRequest });

				}
			}

			catch (Exception ex)
			{
			}
		}


		/// <summary>
		/// Rebuilds the grid from the RMS portfolio table. Each row gets opening, received,
		/// converted and previous-day quantities and values, net buy and sell figures derived from
		/// them, a net quantity, a square-off quantity, a net value and a net rate. It then sets
		/// the footer totals and decides whether buying power appears as a column or in the window
		/// title.
		/// </summary>
		public void FillgridFromRMS(DataTable lObjDT)
		{
			double totalnetval = 0;
			double totalmtm = 0;
			double totalmtmvpos = 0;

			totalnetval = 0;
			totalmtm = 0;
			totalmtmvpos = 0;
			int numDP = 2;
			DataTable dt = lObjDT;
			// Clearing before adding lets refreshes rebuild the map each time without
			// Hashtable.Add throwing on keys already present.
			HT_PortfolioType.Clear();
			int p;

			HT_PortfolioType.Add(1, "CASH");
			HT_PortfolioType.Add(2, "INTRADAY");
			HT_PortfolioType.Add(5, "BTST/MTF");
			HT_PortfolioType.Add(7, "FAO");
			HT_PortfolioType.Add(8, "FAOINTRADAY");
			HT_PortfolioType.Add(9, "COMMODITY");
			HT_PortfolioType.Add(10, "COMMINTRADAY");
			HT_PortfolioType.Add(15, "SMARTPLUS");
			HT_PortfolioType.Add(17, "OCO");
			HT_PortfolioType.Add(18, "TSL");
			HT_PortfolioType.Add(19, "GTD");
			HT_PortfolioType.Add(20, "EBO");
			HT_PortfolioType.Add(21, "MTFMiddleEast");
			p = objRequestMap.SetGetProductType;
			// Each row overwrites nnBP, so after the loop it holds the last row's buying power. A
			// row whose value does not parse sets it to 0.
			double nnBP = 0;

			try
			{
				int m = default;
				m = 1;
				// Resets to the header, hides the optional Series, Inst and PortfolioTypeH
				// columns, freezes four columns and shows the breakdown columns that Fillgrid
				// hides.
				cgdRiskMgt.Rows = 1;
				cgdRiskMgt.ExtendLastCol = true;
				cgdRiskMgt.ColumnCollection["Series"].Visible = false;
				cgdRiskMgt.ColumnCollection["Inst"].Visible = false;
				cgdRiskMgt.ColumnCollection["PortfolioTypeH"].Visible = false;
				string titletxt = "Inst/Expdate/Strike/Opt";
				cgdRiskMgt.ColumnCollection["Inst"].Caption = titletxt;
				cgdRiskMgt.FrozenCols = 4;
				ColumnVisible(true);
				foreach (DataRow dr in lObjDT.Rows)
				{
					try
					{
						cgdRiskMgt.AddItem("");
						// SquareOff 0 marks the row as not yet squared off. toolSquareOff_Click
						// acts only on rows still at 0, and SendSquareOffOrders sets it to 1.
						cgdRiskMgt.SetData(m, "SquareOff", 0);
						cgdRiskMgt.SetData(m, "Slno", m);
						cgdRiskMgt.SetData(m, "VenueCode", dr["VenueCode"] + "");
						cgdRiskMgt.SetData(m, "SecurityCode", dr["SecurityCode"] + "");
						cgdRiskMgt.SetData(m, "Usercode", dr["Usercode"] + "");
						cgdRiskMgt.SetData(m, "venuescripcode", dr["VenueScripcode"] + "");

						string insttype = dr["InstrumentType"].ToString();

						// CM rows fill and reveal the Series column. Every other instrument type
						// gets a combined text in the Inst column, which is revealed the first
						// time such a row appears.
						if (insttype == "CM")
						{
							cgdRiskMgt.ColumnCollection["Series"].Caption = "Series";
							cgdRiskMgt.ColumnCollection["Series"].Width = 30;
							cgdRiskMgt.SetData(m, "Series", dr["SERIES"] + "");
							cgdRiskMgt.ColumnCollection["Series"].Visible = true;
						}


						else
						{
							string Txt = null;
							DateTime opendate = default(DateTime);

							// An expiry that does not convert leaves opendate at DateTime's
							// default, so the Inst text then carries that default date.
							try
							{
								opendate = System.Convert.ToDateTime(dr["EXPIRATIONDATE"]);
							}

							catch (Exception exp)
							{
							}


							opendate.ToString("ddMMMyyyy");

							// For instrument type OPT, strike 100, CallPut C and Style E this
							// gives OPT/<expiry as ddMMMyy>/100/CE.
							Txt = insttype + "/" + opendate.ToString("ddMMMyy") + "/" + dr["StrikePrice"] + "/" + dr["CallPut"] + dr["Style"];
							cgdRiskMgt.ColumnCollection["Inst"].Visible = true;
							cgdRiskMgt.ColumnCollection["Inst"].Width = 200;
							cgdRiskMgt.SetData(m, "Inst", Txt);
						}


						int result;

						int.TryParse(dr["PortfolioType"].ToString(), out result);

						HT_PortfolioType[result].ToString();
						cgdRiskMgt.SetData(m, "PortfolioType", HT_PortfolioType[Convert.ToInt32(dr["PortfolioType"])]);
						cgdRiskMgt.SetData(m, "PortfolioTypeH", dr["PortfolioType"] + "");

						cgdRiskMgt.ColumnCollection["BuyQty"].Width = 53;
						cgdRiskMgt.SetData(m, "BuyQty", dr["BOUGHTQTY"] + "");
						cgdRiskMgt.SetData(m, "BuyVal", dr["BuyVal"] + "");
						cgdRiskMgt.ColumnCollection["SellQty"].Width = 53;
						cgdRiskMgt.SetData(m, "SellQty", dr["SOLDQTY"] + "");
						cgdRiskMgt.SetData(m, "SellVal", dr["SellVal"] + "");
						cgdRiskMgt.ColumnCollection["BuyVal"].Width = 65;
						cgdRiskMgt.ColumnCollection["SellVal"].Width = 65;
						cgdRiskMgt.SetData(m, "CurRate", dr["MRKTRATE"] + "");

						int avgBuyQty = default;
						int avgSellQty = default;
						int netQty = default;
						int SQOffQty = default;
						double units = default;
						double buyval = default;
						double marketval = default;
						double strike = default;
						double sellVal = default;
						string str1 = dr["BOUGHTQTY"].ToString();
						string str2 = dr["SOLDQTY"].ToString();
						double bq;
						double sq;
						// Quantities parse as double and are truncated to int. A value that does
						// not parse becomes 0.
						double.TryParse(dr["BOUGHTQTY"].ToString().Trim(), out bq);
						double.TryParse(dr["SOLDQTY"].ToString(), out sq);
						avgBuyQty = (int)bq;
						avgSellQty = (int)sq;
						double.TryParse(dr["BuyVal"].ToString(), out buyval);
						double.TryParse(dr["STRIKEPRICE"].ToString(), out strike);
						double.TryParse(dr["SellVal"].ToString(), out sellVal);
						double.TryParse(dr["UNITS"].ToString(), out units);
						double avgBuyRate = 0;

						try
						{
							// A zero bought quantity leaves the rate at 0. Otherwise rate = value
							// / (quantity × units), so value 10000, quantity 100 and units 1 give
							// 100.
							if (avgBuyQty != 0)
							{

								avgBuyRate = (buyval / (avgBuyQty * units));


							}
						}

						catch (Exception exp)
						{
							avgBuyRate = 0;
						}

						// numDP is 2, so rates and values in the grid are rounded to two decimals.
						cgdRiskMgt.SetData(m, "BuyRate", Math.Round(avgBuyRate, numDP));
						double avgSellRate = 0;


						try
						{
							if (avgSellQty != 0)
							{
								// Same derivation as the buy rate: sell value 4400, quantity 40
								// and units 1 give 110.
								avgSellRate = (sellVal / (avgSellQty * units));
							}
						}

						catch (Exception exp)
						{
							avgSellRate = 0;
						}

						cgdRiskMgt.SetData(m, "SellRate", Math.Round(avgSellRate, numDP));
						cgdRiskMgt.SetData(m, "BookedPandL", dr["BookedPandL"] + "");
						cgdRiskMgt.SetData(m, "MTMVPos", dr["MRKTVAL"] + "");
						cgdRiskMgt.SetData(m, "MTM", (Information.IsDBNull(dr["MTM"]) ? 0 : dr["MTM"]) + "");

						try
						{
							// A failure here is skipped silently. If the MTM conversion throws,
							// that row's market value is not added to its total either.
							totalmtm = totalmtm + (Information.IsDBNull(dr["MTM"]) ? 0 : Convert.ToInt32(dr["MTM"]));
							totalmtmvpos = totalmtmvpos + (Information.IsDBNull(dr["MRKTVAL"]) ? 0 : Convert.ToInt32(dr["MRKTVAL"]));
						}

						catch (Exception ex)
						{
						}

						double prevboughtqty = 0;
						double prevsoldqty = 0;
						double convertedsoldqty = 0;
						double convertedboughtqty = 0;
						double recievedboughtqty = 0;
						double recievedsoldqty = 0;


						double.TryParse(dr["PREVIOUSBOUGHTQTY"].ToString(), out prevboughtqty);
						double.TryParse(dr["PreviousSoldQty"].ToString(), out prevsoldqty);
						double.TryParse(dr["ConvertedSellQty"].ToString(), out convertedsoldqty);
						double.TryParse(dr["ConvertedBuyQty"].ToString(), out convertedboughtqty);
						double.TryParse(dr["ReceivedBuyQty"].ToString(), out recievedboughtqty);
						double.TryParse(dr["ReceivedSellQty"].ToString(), out recievedsoldqty);





						// The six extra quantities are truncated to int the same way as the traded
						// quantities, and an unparseable one becomes 0.
						int previousboughtqty = (int)prevboughtqty;
						int previoussoldqty = (int)prevsoldqty;
						int convertedsellqty = (int)convertedsoldqty;
						int convertedbuyqty = (int)convertedboughtqty;
						int recievedbuyqty = (int)recievedboughtqty;
						int recievedsellqty = (int)recievedsoldqty;

						double previousboughtval = 0;
						double previowssoldval = 0;
						double recievedbuyval = 0;
						double recievedsellval = 0;
						double convertedsellval = 0;
						double convertedbuyval = 0;
						double.TryParse(dr["PreviousBoughtVal"].ToString(), out previousboughtval);
						double.TryParse(dr["PreviousSoldVal"].ToString(), out previowssoldval);
						double.TryParse(dr["ReceivedBuyVal"].ToString(), out recievedbuyval);
						double.TryParse(dr["ReceivedSellVal"].ToString(), out recievedsellval);
						double.TryParse(dr["ConvertedSellVal"].ToString(), out convertedsellval);
						double.TryParse(dr["ConvertedBuyVal"].ToString(), out convertedbuyval);


						cgdRiskMgt.SetData(m, "PreviousBuyQty", previousboughtqty);
						cgdRiskMgt.SetData(m, "PreviousSellQty", previoussoldqty);
						cgdRiskMgt.SetData(m, "ConvertedSellQty", convertedsellqty);
						cgdRiskMgt.SetData(m, "ConvertedBuyQty", convertedbuyqty);
						cgdRiskMgt.SetData(m, "RecievedBuyQty", recievedbuyqty);
						cgdRiskMgt.SetData(m, "RecievedSellQty", recievedsellqty);
						cgdRiskMgt.SetData(m, "PreviousBuyVal", Math.Round(previousboughtval, numDP));
						cgdRiskMgt.SetData(m, "PreviousSellVal", Math.Round(previowssoldval, numDP));
						cgdRiskMgt.SetData(m, "RecievedBuyVal", Math.Round(recievedbuyval, numDP));
						cgdRiskMgt.SetData(m, "RecievedSellVal", Math.Round(recievedsellval, numDP));
						cgdRiskMgt.SetData(m, "ConvertedSellVal", Math.Round(convertedsellval, numDP));
						cgdRiskMgt.SetData(m, "ConvertedBuyVal", Math.Round(convertedbuyval, numDP));
						int openBuyqty = 0;
						int openSellqty = 0;
						double openBuyval = 0;
						double openSellval = 0;
						// Open buy = bought + received − converted + previous. For example, 100 +
						// 10 − 20 + 5 = 95, and a sell side of 40 + 0 − 0 + 0 = 40.
						openBuyqty = avgBuyQty + recievedbuyqty - convertedbuyqty + previousboughtqty;
						openSellqty = avgSellQty + recievedsellqty - convertedsellqty + previoussoldqty;
						// The quantity that excludes previous-day stock is multiplied by the
						// strike and taken off the value. When the strike is 0 or does not parse,
						// this reduces to bought + received − converted + previous values.
						openBuyval = buyval + recievedbuyval - convertedbuyval - (avgBuyQty + recievedbuyqty - convertedbuyqty) * strike + previousboughtval;
						openSellval = sellVal + recievedsellval - convertedsellval - (avgSellQty + recievedsellqty - convertedsellqty) * strike + previowssoldval;
						cgdRiskMgt.SetData(m, "NetBuyQty", openBuyqty);
						cgdRiskMgt.SetData(m, "NetSellQty", openSellqty);
						cgdRiskMgt.SetData(m, "NetBuyVal", Math.Round(openBuyval, numDP));
						cgdRiskMgt.SetData(m, "NetSellVal", Math.Round(openSellval, numDP));
						// With the figures above, 95 − 40 = 55, so the position is long 55 and
						// square-off defaults to 55.
						netQty = openBuyqty - openSellqty;
						// Net value is sell minus buy value, so with an open buy of 10000 and an
						// open sell of 4400 it is −5600.
						marketval = openSellval - openBuyval;
						// Square-off quantity starts at the size of the net position, so a net of
						// −30 gives 30.
						SQOffQty = Math.Abs(netQty);
						cgdRiskMgt.SetData(m, "NetQty", netQty);
						// Rows start ticked only when something is left to square off and the
						// SELECTALLPOSITION setting is on.
						cgdRiskMgt.SetData(m, "Select", SQOffQty != 0 && defValue);
						cgdRiskMgt.SetData(m, "SqOffQty", SQOffQty);
						// LightBlue marks the editable quantity cell; SendSquareOffOrders turns it
						// OrangeRed after sending.
						cgdRiskMgt.set_Cell(C1.Win.C1FlexGrid.Classic.CellPropertySettings.flexcpBackColor, m, cgdRiskMgt.ColumnCollection.IndexOf("SqOffQty"), m, cgdRiskMgt.ColumnCollection.IndexOf("SqOffQty"), System.Drawing.Color.LightBlue);
						cgdRiskMgt.SetData(m, "NetVal", marketval);
						totalnetval = totalnetval + marketval;
						// Net rate = |net value / (net quantity × units)|, so |−5600 / (55 × 1)| ≈
						// 101.82. A zero net quantity gives 0.
						double netrate = netQty == 0 ? 0 : Math.Abs(marketval / (netQty * units));
						cgdRiskMgt.SetData(m, "NetRate", netrate);

						int openbuyqty;
						int opensellqty;
						double openbuyval;
						double opensellval;
						// These open figures come straight from the service and are shown beside
						// the derived Net columns without being combined into them.
						int.TryParse(dr["OpenBuyQty"].ToString(), out openbuyqty);
						int.TryParse(dr["OpenSellQty"].ToString(), out opensellqty);
						double.TryParse(dr["OpenBuyVal"].ToString(), out openbuyval);
						double.TryParse(dr["OpenSellVal"].ToString(), out opensellval);
						cgdRiskMgt.SetData(m, "openBuyQty", openbuyqty);
						cgdRiskMgt.SetData(m, "OpenSellQty", opensellqty);
						cgdRiskMgt.SetData(m, "OpenBuyVal", Math.Round(openbuyval, numDP));
						cgdRiskMgt.SetData(m, "OpenSellVal", Math.Round(opensellval, numDP));

						double.TryParse(dr["BUYINGPOWER"].ToString(), out nnBP);
						cgdRiskMgt.SetData(m, "BP", Math.Round(nnBP, numDP));

						try
						{

							// Same colouring as Fillgrid: negative MTM gives LightSalmon on the
							// MTMVPos cell, otherwise LightGreen.
							if (Convert.ToInt32(cgdRiskMgt.GetData(m, "MTM").ToString()) < 0)
							{
								cgdRiskMgt.set_Cell(C1.Win.C1FlexGrid.Classic.CellPropertySettings.flexcpBackColor, m, cgdRiskMgt.ColumnCollection.IndexOf("MTMVPos"), System.Drawing.Color.LightSalmon);
							}

							else
							{
								cgdRiskMgt.set_Cell(C1.Win.C1FlexGrid.Classic.CellPropertySettings.flexcpBackColor, m, cgdRiskMgt.ColumnCollection.IndexOf("MTMVPos"), System.Drawing.Color.LightGreen);
							}
						}
						catch (Exception exception)
						{
							MdiTrading.pLogger.WriteLine(Logging.LogType.Error, exception.Message);
						}

						double dpQty;
						dpQty = 0;
						double.TryParse(dr["DPQty"].ToString(), out dpQty);
						cgdRiskMgt.SetData(m, "DPQty", dpQty);

					}

					catch (Exception exc)
					{
					}
					// The row counter advances even when the row's try block fails, so a bad row
					// keeps whatever cells were set before the exception and the next row goes to
					// the next grid row.
					m = System.Convert.ToInt32(m + 1);
				}

				lblmtm.Text = Strings.Format((object)totalmtm, "#,##0.00");
				lblmtmvpos.Text = Strings.Format((object)totalmtmvpos, "#,##0.00");
				lblnetval.Text = Strings.Format((object)totalnetval, "#,##0.00");
				// Debit figures do not come from the RMS service, so their labels are disabled
				// here.
				lblCoverdDebit.Enabled = false;
				lblUnCoveredDebit.Enabled = false;

				// The title loses any earlier " BP - " suffix before the new one is added, so
				// refreshes do not stack it. For example, "X BP - 1200" becomes "X BP - 1500" and
				// not "X BP - 1200 BP - 1500".
				if (p != 0)
				{
					string str = this.Text;
					int bpIdx = str.IndexOf(" BP - ");
					if (bpIdx >= 0)
					{
						str = str.Substring(0, bpIdx);
					}
					this.Text = str + " BP - " + nnBP;
					cgdRiskMgt.ColumnCollection["BP"].Visible = false;
				}

				else
				{
					cgdRiskMgt.ColumnCollection["BP"].Visible = true;
				}
			}

			catch (Exception ex)
			{
				MdiTrading.pLogger.WriteLine(Logging.LogType.Error, ex.Message);
			}
		}

		/// <summary>
		/// Stops refreshes when the form closes. OnTimer also checks IsDisposed in case a tick was
		/// already queued.
		/// </summary>
		private void frmRiskMgntSub_FormClosing(object sender, FormClosingEventArgs e)
		{
			try
			{
				if (QueryTimer != null)
				{
					QueryTimer.Stop();
				}
			}

			catch (Exception ex)
			{
			}
		}

		#endregion
		#region "RiskmanagmentSubroutine"
		/// <summary>
		/// Reads venue, symbol, instrument text and series from the selected row. Missing Inst or
		/// Series cells become empty strings, and any error is logged while an empty SelectedSymbol
		/// is still returned, so callers never get null.
		/// </summary>
		public SelectedSymbol GetActiveRowSymbol()
		{
			SelectedSymbol selSymbol = new SelectedSymbol();
			try
			{
				if (cgdRiskMgt.Rows > 0)
				{
					if (cgdRiskMgt.RowSel < cgdRiskMgt.Rows)
					{
						string securitycode = cgdRiskMgt.GetData(cgdRiskMgt.RowSel, "SecurityCode").ToString();
						string vencode = cgdRiskMgt.GetData(cgdRiskMgt.RowSel, "VenueCode").ToString();
						string inst = cgdRiskMgt.GetData(cgdRiskMgt.RowSel, "Inst") == null ? "" : cgdRiskMgt.GetData(cgdRiskMgt.RowSel, "Inst").ToString();
						string series = cgdRiskMgt.GetData(cgdRiskMgt.RowSel, "Series") == null ? "" : cgdRiskMgt.GetData(cgdRiskMgt.RowSel, "Series").ToString();
						selSymbol.strExchange = vencode;
						selSymbol.strSymbol = securitycode;
						selSymbol.strInstType = inst;
						selSymbol.strSeries = series;
					}
				}
			}

			catch (Exception ex)
			{
				MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in GetActiveRowSymbol() in New integratednetposition:" + ex.ToString());
			}
			return selSymbol;
		}
		/// <summary>
		/// Shows or hides the RMS breakdown columns together. A column name missing from the grid
		/// throws, and the swallowed exception leaves that column and every column after it
		/// unchanged.
		/// </summary>
		public void ColumnVisible(bool val)
		{
			try
			{
				{
					cgdRiskMgt.ColumnCollection["PreviousBuyQty"].Visible = val;
					cgdRiskMgt.ColumnCollection["PreviousSellQty"].Visible = val;
					cgdRiskMgt.ColumnCollection["ConvertedSellQty"].Visible = val;
					cgdRiskMgt.ColumnCollection["ConvertedBuyQty"].Visible = val;
					cgdRiskMgt.ColumnCollection["RecievedBuyQty"].Visible = val;
					cgdRiskMgt.ColumnCollection["RecievedSellQty"].Visible = val;

					cgdRiskMgt.ColumnCollection["PreviousBuyVal"].Visible = val;
					cgdRiskMgt.ColumnCollection["PreviousSellVal"].Visible = val;
					cgdRiskMgt.ColumnCollection["RecievedBuyVal"].Visible = val;
					cgdRiskMgt.ColumnCollection["RecievedSellVal"].Visible = val;
					cgdRiskMgt.ColumnCollection["ConvertedSellVal"].Visible = val;
					cgdRiskMgt.ColumnCollection["ConvertedBuyVal"].Visible = val;

					cgdRiskMgt.ColumnCollection["NetBuyQty"].Visible = val;
					cgdRiskMgt.ColumnCollection["NetSellQty"].Visible = val;
					cgdRiskMgt.ColumnCollection["NetBuyVal"].Visible = val;
					cgdRiskMgt.ColumnCollection["NetSellVal"].Visible = val;
					cgdRiskMgt.ColumnCollection["openBuyQty"].Visible = val;

					cgdRiskMgt.ColumnCollection["OpenSellQty"].Visible = val;
					cgdRiskMgt.ColumnCollection["OpenBuyVal"].Visible = val;
					cgdRiskMgt.ColumnCollection["OpenSellVal"].Visible = val;
					cgdRiskMgt.ColumnCollection["BP"].Visible = val;
					cgdRiskMgt.ColumnCollection["DPQty"].Visible = val;
				}
			}

			catch (Exception ex)
			{
			}
		}
		/// <summary>
		/// Looks up the row's venue among current exchanges and stores that helper and its
		/// precision in the shared a_ExgHelper and nPrecision fields. An unknown venue returns null
		/// before any symbol lookup.
		/// </summary>
		public CiRecord GetActiveRow(int rowidx)
		{
			if (rowidx > 0)
			{
				string lExg = cgdRiskMgt.GetData(rowidx, "VenueCode").ToString();
				string lVenueScripCode = cgdRiskMgt.GetData(rowidx, "venuescripcode").ToString();

				if (MdiTrading.CurrentExchanges.ContainsKey(lExg))
				{
					a_ExgHelper = MdiTrading.CurrentExchanges[lExg];
					nPrecision = a_ExgHelper.GetPrecision();
				}

				else
				{
					return null;
				}


				SelectedSymbol dctDetAccToName = a_ExgHelper.GetSymbolDetails(lVenueScripCode);

				return null;
			}
			return null;
		}
		/// <summary>
		/// Sends one market DAY order for a row, on the side opposite its net position and for the
		/// row's SqOffQty. It returns quietly on a zero net quantity or an unknown venue, and shows
		/// a message for OMS, connection, symbol or permission problems. On success it marks the
		/// row as squared off.
		/// </summary>
		public void SendSquareOffOrders(int rowidx)
		{
			try
			{
				double lNetQty = 0;
				double lSqOffQty = 0;
				string lBuySell = "";
				lNetQty = (double)cgdRiskMgt.GetData(rowidx, "NetQty");

				lSqOffQty = (double)cgdRiskMgt.GetData(rowidx, "SqOffQty");

				if (lNetQty == 0)
				{
					return;
				}

				// A short position is closed by buying and a long one by selling, so NetQty −30
				// gives BUY.
				if (lNetQty < 0)
				{
					lBuySell = "BUY";
				}

				else
				{
					lBuySell = "SELL";
				}

				lNetQty = Math.Abs(lNetQty);
				// The quantity sent is the square-off quantity, which the user may have edited
				// below the full net size.
				lNetQty = lSqOffQty;

				// No order goes out while OMS status is false or the service reports the
				// connection down; the user is told and the method ends.
				if ((MdiTrading.b_OMSStatus == false))
				{
					MessageBox.Show("Wait for a moment please...", MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
					return;
				}

				else
				{
					if (MdiTrading.ltOMSService.GetConnectionStatus() == false)
					{
						MessageBox.Show("Your network is disconnected.Kindly wait till it get connected", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
				}



				CiRecord lRecord = null;
				ordInfo = new OrderInfo();

				// Called before the venue check below, so it also sets a_ExgHelper and nPrecision
				// when the venue is known.
				lRecord = GetActiveRow(rowidx);




				string lExg = "";
				string lSymbol = "";
				string lSeries = "";
				string lScripCode = "";
				if (cgdRiskMgt.GetData(rowidx, "VenueCode") != null)
				{
					lExg = cgdRiskMgt.GetData(rowidx, "VenueCode").ToString();
				}

				if (cgdRiskMgt.GetData(rowidx, "venuescripcode") != null)
				{
					lScripCode = cgdRiskMgt.GetData(rowidx, "venuescripcode").ToString();
				}

				string lProductType = cgdRiskMgt.GetData(rowidx, "PortfolioType").ToString();
				string lUserCode = cgdRiskMgt.GetData(rowidx, "Usercode").ToString();

				if (MdiTrading.CurrentExchanges.ContainsKey(lExg))
				{
					a_ExgHelper = MdiTrading.CurrentExchanges[lExg];
					nPrecision = a_ExgHelper.GetPrecision();
				}

				else
				{
					return;
				}

				// Symbol, series, instrument, expiry, strike and option type come from the
				// exchange helper's scrip lookup, not from the grid.
				SelectedSymbol dctDetAccToName = a_ExgHelper.GetSymbolDetails(lScripCode);

				lSymbol = dctDetAccToName.strSymbol;
				lSeries = dctDetAccToName.strSeries;
				string lInstrType = dctDetAccToName.strInstType;
				string lExpDate = dctDetAccToName.strExpDate;
				string lStrike = dctDetAccToName.strStrike;
				string lOptType = dctDetAccToName.strOptType;

				// Both the scrip code from the grid and the symbol from the lookup must be
				// non-empty to build an order.
				if (string.IsNullOrEmpty(lScripCode) || string.IsNullOrEmpty(lSymbol))
				{
					MessageBox.Show("Invalid Security details found", MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
					return;
				}

				ordInfo = new OrderInfo();
				// Price band ceiling and floor are copied only when a record exists with fields 72
				// and 73.
				if (lRecord != null && lRecord.GetFieldByFid(73) != null && lRecord.GetFieldByFid(72) != null)
				{
					ordInfo.SetGetDprCeil = lRecord.GetFieldByFid(72).p_Data.ToString();
					ordInfo.SetGetDprFloor = lRecord.GetFieldByFid(73).p_Data.ToString();
				}

				ordInfo.SetGetBuy_sell = lBuySell;

				ordInfo.SetGetOrdering_User_id = MdiTrading.UserDetails.m_UserCode;
				ordInfo.SetGetOrdering_client_id = lUserCode;

				ordInfo.SetGetExchange = lExg;
				ordInfo.SetGetLookup_symbol = lSymbol;
				ordInfo.SetGetScripCode = lScripCode;
				ordInfo.SetGetSeries = lSeries;
				ordInfo.SetGetTime_cond = FieldType.MarketPhaseValue.DAY;
				ordInfo.SetGetProduct_type = lProductType;

				ordInfo.SetGetInstType = lInstrType;


				if (!lExpDate.Equals(""))
				{
					ordInfo.SetGetExpDate = Convert.ToDateTime(lExpDate.Trim()).Date.ToString();
				}

				ordInfo.SetGetPrice_cond = FieldType.PriceConditionValue.MKT;

				// Quantity is set only when positive. AfterEdit and toolSquareOff_Click keep
				// SqOffQty above zero before this is reached.
				if (lNetQty > 0)
				{
					ordInfo.SetGetQty = lNetQty;
				}

				// Exchanges of type FO also get expiry, strike and option fields. An option type
				// such as "CE" splits into call/put "C" and style "E"; a one-character type is not
				// split.
				if (a_ExgHelper.SetGetExgType.Equals("FO"))
				{
					ordInfo.SetGetInstType = lInstrType;
					ordInfo.SetGetExpDate = Convert.ToDateTime(lExpDate.ToUpper().Trim()).Date.ToString();
					ordInfo.SetGetStrikePrice = lStrike;

					if (!string.IsNullOrEmpty(lOptType))
						if (lOptType.Length > 1)
						{
							ordInfo.SetGetCallPut = lOptType.Substring(0, 1);
							ordInfo.SetGetStyle = lOptType.Substring(1, 1);
						}
				}

				// Permission "V" blocks all orders, with a licence message when the venue is in
				// the licence list. "B" blocks sells and "S" blocks buys. The order is sent
				// further down only when the exchange has an entry in this table, so an exchange
				// with no entry gets no order and no message.
				if ((MdiTrading.OrdPermissionsExgs.ContainsKey(ordInfo.SetGetExchange) && MdiTrading.OrdPermissionsExgs[ordInfo.SetGetExchange].Equals("V")))
				{
					if (MdiTrading.m_ListVenueLicence.Contains(ordInfo.SetGetExchange))
					{
						MessageBox.Show("License exceeded for " + ordInfo.SetGetExchange, MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
					}

					else
					{
						MessageBox.Show("View only terminal for exchange:" + ordInfo.SetGetExchange, MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
					}

					return;
				}

				else
				{
					if (lBuySell.Equals("SELL") && (MdiTrading.OrdPermissionsExgs.ContainsKey(ordInfo.SetGetExchange) && MdiTrading.OrdPermissionsExgs[ordInfo.SetGetExchange].Equals("B")))
					{
						MessageBox.Show("No sell order permission for exchange:" + ordInfo.SetGetExchange, MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
						return;
					}

					else
					{
						if (lBuySell.Equals("BUY") && (MdiTrading.OrdPermissionsExgs.ContainsKey(ordInfo.SetGetExchange) && MdiTrading.OrdPermissionsExgs[ordInfo.SetGetExchange].Equals("S")))
						{
							MessageBox.Show("No buy order permission for exchange:" + ordInfo.SetGetExchange, MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
							return;
						}
					}
				}

				// Trade Permission Check
				if (MdiTrading.OrdPermissionsExgs.ContainsKey(lExg))
				{
					// Replaces the side strings with the order field's BUY and SELL values before
					// sending.
					if ((ordInfo.SetGetBuy_sell.ToString().Equals("BUY")))
					{
						ordInfo.SetGetBuy_sell = FieldType.BuySellValues.BUY;
					}

					else if ((ordInfo.SetGetBuy_sell.ToString().Equals("SELL")))
					{
						ordInfo.SetGetBuy_sell = FieldType.BuySellValues.SELL;
					}

					// These five venue codes get the CM segment; every other exchange is sent as
					// FO.
					if (ordInfo.SetGetExchange == "NSE" || ordInfo.SetGetExchange == "BSE" || ordInfo.SetGetExchange == "MSM" || ordInfo.SetGetExchange == "TADAWUL" || ordInfo.SetGetExchange == "MCXSXCM")
					{
						ordInfo.SetGetSegment = FieldType.SegmentValue.CM;
					}

					else
					{
						ordInfo.SetGetSegment = FieldType.SegmentValue.FO;
					}

					string a_sMsg = MdiTrading.resources.GetString("message103");

					if ((ordInfo.SetGetBuy_sell.ToString().Equals("BUY")))
					{
						a_sMsg = a_sMsg + MdiTrading.resources.GetString("message104");
					}

					else
					{
						a_sMsg = a_sMsg + MdiTrading.resources.GetString("message105");
					}
					a_sMsg = a_sMsg + ordInfo.SetGetQty.ToString() + " " + ordInfo.SetGetLookup_symbol + "-" + ordInfo.SetGetSeries + " (" + lExg + ")" + MdiTrading.resources.GetString("message106");

					if ((ordInfo.SetGetPrice_cond.ToString().Equals("MKT")))
					{
						a_sMsg = a_sMsg + MdiTrading.resources.GetString("message107");
					}

					else
					{
						a_sMsg = a_sMsg + MdiTrading.resources.GetString("message108") + Convert.ToDouble(ordInfo.SetGetPrice.ToString()).ToString(nPrecision) + " in " + ordInfo.SetGetExchange + " ?";
					}

					string title = "New " + MdiTrading.resources.GetString("message180");

					// A new wrapper sends each order. The row is then marked 1 and coloured
					// OrangeRed without reading the send's result, and a later square-off run
					// reports the row as already done.
					OMSWrapper squareOffOrder = new OMSWrapper();
					squareOffOrder.SendNewOrder(ordInfo);
					cgdRiskMgt.SetData(rowidx, "SquareOff", 1);
					cgdRiskMgt.set_Cell(C1.Win.C1FlexGrid.Classic.CellPropertySettings.flexcpBackColor, rowidx, cgdRiskMgt.ColumnCollection.IndexOf("SqOffQty"), rowidx, cgdRiskMgt.ColumnCollection.IndexOf("SqOffQty"), System.Drawing.Color.OrangeRed);
					MdiTrading.pLogger.WriteLine(Logging.LogType.Info, "Square Off Order Client " + lUserCode);
				}
			}

			catch (Exception exc)
			{
				MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Square Off " + exc.Message);
			}
		}
		/// <summary>
		/// Asks the OMS for the user's orders on this row's venue, security and product, and
		/// cancels each one returned. It returns 2 when the venue is not a current exchange, after
		/// showing a message. It returns -1 on an exception and 0 when the service reports an
		/// error. Otherwise it returns setOrderinfo's result.
		/// </summary>
		public int CancelOrder(int rowidx)
		{
			try
			{
				string venuecode = "";
				string securitycode = "";
				string venuescripcode = "";
				string series = "";
				string strInstType = "";
				string expdate = "";
				string strStrike = "";
				string callput = "";









				// A missing Usercode cell throws here and makes the method return -1.
				string usercode = cgdRiskMgt.GetData(rowidx, "Usercode").ToString();
				lobjDTOFactory = OMSMessagingAPI.Messages.OMSDTOFactory.getInstance();

				OrderBookRequest lOrderBookReq = lobjDTOFactory.getOrderBookRequest();
				lOrderBookReq.setEnteringUserCode(MdiTrading.loginID);
				lOrderBookReq.setOrderingUserCode(usercode);


				if (cgdRiskMgt.GetData(rowidx, "VenueCode") != null)
				{
					venuecode = cgdRiskMgt.GetData(rowidx, "VenueCode").ToString();
				}

				if (cgdRiskMgt.GetData(rowidx, "venuescripcode") != null)
				{
					venuescripcode = cgdRiskMgt.GetData(rowidx, "venuescripcode").ToString();
				}

				if (cgdRiskMgt.GetData(rowidx, "SecurityCode") != null)
				{
					securitycode = cgdRiskMgt.GetData(rowidx, "SecurityCode").ToString();
				}

				lOrderBookReq.setVenueCode(venuecode);
				lOrderBookReq.setSecurityCode(securitycode);
				lOrderBookReq.setRoleID(MdiTrading.UserDetails.GetRoleID().ToString());
				lOrderBookReq.setMisc3("");

				// toolSquareOff_Click shows no further error for result 2, because this branch has
				// already shown its own message.
				if (MdiTrading.CurrentExchanges.ContainsKey(venuecode))
				{
					a_ExgHelper = MdiTrading.CurrentExchanges[venuecode];
					nPrecision = a_ExgHelper.GetPrecision();
				}

				else
				{
					MessageBox.Show("No exchange permission for" + venuecode, MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
					MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "No exchange permission for " + venuecode);
					return 2;
				}

				SelectedSymbol dctDetAccToName = a_ExgHelper.GetSymbolDetails(venuescripcode);

				series = dctDetAccToName.strSeries;
				strInstType = dctDetAccToName.strInstType;
				expdate = dctDetAccToName.strExpDate;
				strStrike = dctDetAccToName.strStrike;
				callput = dctDetAccToName.strOptType;

				// For FO exchanges the order book filter also narrows by instrument, expiry,
				// strike and, when two characters are present, call/put and style.
				if (a_ExgHelper.SetGetExgType.Equals("FO"))
				{
					lOrderBookReq.setInstrumentType(strInstType);
					lOrderBookReq.setExpirationDate(Convert.ToDateTime(expdate.ToUpper().Trim()));
					double strPrice = 0.00d;
					double.TryParse(strStrike, out strPrice);
					lOrderBookReq.setStrikePrice((double)strPrice);

					if (!string.IsNullOrEmpty(callput))
						if (callput.Length > 1)
						{
							lOrderBookReq.setCallPut(callput.Substring(0, 1));
							lOrderBookReq.setStyle(callput.Substring(1, 1));
						}
				}

				lOrderBookReq.setChannel(0);
				int value;
				// The hidden PortfolioTypeH column holds the raw product code; a value that does
				// not parse filters on product 0.
				int.TryParse(cgdRiskMgt.GetData(rowidx, "PortfolioTypeH").ToString(), out value);
				lOrderBookReq.setProductType(value);
				// Order status 3 is a fixed filter value passed to the order book as it stands.
				lOrderBookReq.setOrderStatus(3);
				lOrderBookReq.setBuySell(0); // It means both buy and sell orders get returned
				lOrderBookReq.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
				lOrderBookReq.setInitRequest(true);
				lOrderBookReq.setDirection(0);
				lOrderBookReq.setMisc2("");
				lOrderBookReq.setMisc1("");
				OMSMessagingAPI.Messages.Report.Response.ReportResponse objReportResponse = (OMSMessagingAPI.Messages.Report.Response.ReportResponse)MdiTrading.ltOMSService.getOrderBook(lOrderBookReq);
				if (objReportResponse.getDTOHeader().getErrorCode() == 0)
				{
					DataTable lObjDT = objReportResponse.getDataset().Tables["Result"];

					MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Cancel Order Before Square Off sended:" + usercode);
					return setOrderinfo(lObjDT);
				}

				else
				{
					// A failed order book request returns 0 below, so toolSquareOff_Click still
					// goes on to send the square-off order.
					MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Cancel Order Not Generated : NO Data" + usercode);
				}




				return 0;
			}

			catch (Exception exc)
			{
				MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in CancelOrder() in portfolio:" + exc.Message);
				return -1;
			}
		}
		/// <summary>
		/// Returns the cell value, or an empty string when the column is absent or the value is
		/// DBNull. The .ToString() calls in setOrderinfo therefore never see null, but integer
		/// parses of an absent field throw.
		/// </summary>
		private object GetVal(DataRow rw, string fieldName, DataTable OrdDataTable)
		{
			object objVal = null;
			string sVal = "";

			if ((OrdDataTable.Columns.Contains(fieldName) && rw[fieldName] != System.DBNull.Value))
			{
				objVal = rw[fieldName];
			}

			else
			{
				objVal = sVal;
			}

			return objVal;
		}
		/// <summary>
		/// Turns each order book row into an OrderInfo marked as a cancel (send type and order type
		/// 3) and sends it through sendcancelordertoOMS.
		/// </summary>
		public int setOrderinfo(DataTable OrdDataTable)
		{
			int status;
			try
			{
				// The status starts at 0, so an empty result table returns 0 and the square-off
				// goes ahead. With several pending orders, only the return of the last cancel sent
				// reaches the caller.
				status = 0;
				foreach (DataRow dr in OrdDataTable.Rows)
				{
					OrderInfo objOrderInfo = new OrderInfo();
					objOrderInfo.SetGetLogin_id = MdiTrading.UserDetails.m_UserCode;
					objOrderInfo.SetGetUserName = GetVal(dr, "USERNAME", OrdDataTable).ToString();
					// An absent or empty TransID or LegNo makes the parse throw. The method then
					// returns -1, after the cancels for earlier rows have already been sent.
					objOrderInfo.SetGetTransID = long.Parse(GetVal(dr, "TransID", OrdDataTable).ToString());
					objOrderInfo.SetGetLegNo = int.Parse(GetVal(dr, "LegNo", OrdDataTable).ToString());
					objOrderInfo.SetGetOrdering_User_id = GetVal(dr, "EnteringUserCode", OrdDataTable).ToString();
					objOrderInfo.SetGetOrdering_client_id = GetVal(dr, "OrderingUserCode", OrdDataTable).ToString();
					objOrderInfo.SetGetProduct_type = GetVal(dr, "ProductType", OrdDataTable).ToString();
					objOrderInfo.SetGetTradingSession = GetVal(dr, "MARKETPHASE", OrdDataTable).ToString();
					objOrderInfo.SetGetExchange = GetVal(dr, "VenueCode", OrdDataTable).ToString();
					objOrderInfo.SetGetLookup_symbol = GetVal(dr, "SecurityCode", OrdDataTable).ToString();
					objOrderInfo.SetGetSegment = GetVal(dr, "Segment", OrdDataTable);
					objOrderInfo.SetGetInstType = GetVal(dr, "InstrumentType", OrdDataTable).ToString();
					objOrderInfo.SetGetSeries = GetVal(dr, "Series", OrdDataTable).ToString();
					objOrderInfo.SetGetStrikePrice = GetVal(dr, "StrikePrice", OrdDataTable).ToString();
					objOrderInfo.SetGetExpDate = GetVal(dr, "ExpirationDate", OrdDataTable);
					objOrderInfo.SetGetCallPut = GetVal(dr, "CallPut", OrdDataTable).ToString();
					objOrderInfo.SetGetStyle = GetVal(dr, "Style", OrdDataTable).ToString();
					objOrderInfo.SetGetQty = GetVal(dr, "Quantity", OrdDataTable);
					objOrderInfo.SetGetDiscQty = GetVal(dr, "DisclosedQuantity", OrdDataTable);
					objOrderInfo.SetGetPrice = GetVal(dr, "Price", OrdDataTable).ToString();
					objOrderInfo.SetGetBookedPrice = GetVal(dr, "BookedPrice", OrdDataTable).ToString();
					objOrderInfo.SetGetScripCode = GetVal(dr, "VenueScripCode", OrdDataTable).ToString();
					objOrderInfo.SetGetBuy_sell = GetVal(dr, "BuyorSell", OrdDataTable).ToString();
					objOrderInfo.SetGetExecAvgRate = GetVal(dr, "ExecAvgRate", OrdDataTable).ToString();
					objOrderInfo.SetGetExecQty = GetVal(dr, "ExecQty", OrdDataTable);
					objOrderInfo.SetGetstrOrdStatus = GetVal(dr, "Status", OrdDataTable).ToString();
					objOrderInfo.SetGetPendingQty = GetVal(dr, "PendingQty", OrdDataTable);

					// Statuses 6, 7 and 9 force the pending quantity to "0" before the cancel is
					// built.
					if ((int)objOrderInfo.SetGetstrOrdStatus == 6 || (int)objOrderInfo.SetGetstrOrdStatus == 7 || (int)objOrderInfo.SetGetstrOrdStatus == 9)
					{
						objOrderInfo.SetGetPendingQty = "0";
					}
					objOrderInfo.SetGetReducedQty = GetVal(dr, "ReducedQty", OrdDataTable);
					objOrderInfo.SetGetOrderReplyTime = GetVal(dr, "OrderReplyTime", OrdDataTable).ToString();
					objOrderInfo.SetGetCurrencyCode = GetVal(dr, "CurrencyCode", OrdDataTable).ToString();
					objOrderInfo.SetGetChannel = GetVal(dr, "Channel", OrdDataTable).ToString();
					objOrderInfo.SetGetTriggerPrice = GetVal(dr, "TriggerPrice", OrdDataTable).ToString();
					objOrderInfo.SetGetPrice_cond = GetVal(dr, "PriceCondition", OrdDataTable).ToString();
					objOrderInfo.SetGetbIOC = GetVal(dr, "IOC", OrdDataTable).ToString();
					objOrderInfo.SetGetOrderID = GetVal(dr, "OrderID", OrdDataTable).ToString();
					objOrderInfo.SetGetTifdate = GetVal(dr, "TIFDATE", OrdDataTable).ToString();
					objOrderInfo.SetGetTime_cond = GetVal(dr, "TIFCD", OrdDataTable).ToString();
					objOrderInfo.SetGetMFQty = GetVal(dr, "MINIMUMFILLQTY", OrdDataTable).ToString();
					objOrderInfo.SetGetOrderSubType = GetVal(dr, "ORDERSUBTYPE", OrdDataTable).ToString();
					objOrderInfo.SetGetCustodianID = GetVal(dr, "CUSTODIANID", OrdDataTable).ToString();
					objOrderInfo.SetGetClient_type = GetVal(dr, "CLIENTTYPE", OrdDataTable).ToString();
					objOrderInfo.SetGetorder_source = GetVal(dr, "ORDERSOURCE", OrdDataTable).ToString();
					objOrderInfo.SetGetPurchaseType = GetVal(dr, "PURCHASETYPE", OrdDataTable).ToString();
					objOrderInfo.SetGetDepositorySettlement = GetVal(dr, "DEPOSITORYSETTLEMENT", OrdDataTable).ToString();
					objOrderInfo.SetGetDpId = GetVal(dr, "DPID", OrdDataTable).ToString();
					objOrderInfo.SetGetDPClientCode = GetVal(dr, "DPCLIENTCODE", OrdDataTable).ToString();
					objOrderInfo.SetGetOrderingUserCode2 = GetVal(dr, "ORDERINGUSERCODE2", OrdDataTable).ToString();
					objOrderInfo.SetGetOrderingUserCode3 = GetVal(dr, "ORDERINGUSERCODE3", OrdDataTable).ToString();
					objOrderInfo.SetGetFolioNumber = GetVal(dr, "FOLIONO", OrdDataTable).ToString();
					objOrderInfo.SetGetMOH = GetVal(dr, "MOH", OrdDataTable).ToString();
					objOrderInfo.SetGetUserRemarks = GetVal(dr, "REMARKS", OrdDataTable).ToString();
					objOrderInfo.SetGetSequenceid = GetVal(dr, "SequenceId", OrdDataTable).ToString();
					int dnc = 0;
					// An unparseable DNC becomes 0 instead of failing the row.
					int.TryParse(GetVal(dr, "DNC", OrdDataTable).ToString(), out dnc);
					objOrderInfo.SetGetDNC = dnc;
					objOrderInfo.SetGetGroupName = GetVal(dr, "Groupid", OrdDataTable).ToString();

					objOrderInfo.SetGetSendOrderType = 3;

					// cancel order
					objOrderInfo.SetGetSendOrderType = 3;
					objOrderInfo.SetGetOrder_type = 3;
					status = sendcancelordertoOMS(objOrderInfo);
				}
			}

			catch (Exception exc)
			{
				MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in setOrderinfo() in portfolio:" + exc.Message);
				status = -1;
			}
			return status;
		}
		/// <summary>
		/// Copies the given order's fields into the shared objOrderInfo. It then sets the ordering
		/// user to the logged-in user, the remarks to "Automatic SquareOff", Misc3 to empty and the
		/// order type to cancel (3), and returns the wrapper's CancelOrder result. An exception is
		/// logged and returns -1.
		/// </summary>
		public int sendcancelordertoOMS(OrderInfo p_OrderInfoDetails)
		{
			try
			{
				// Each call stores a new wrapper in m_Order, replacing the previous one.
				m_Order = new OMSWrapper();

				objOrderInfo.SetGetSequenceid = p_OrderInfoDetails.SetGetSequenceid;
				objOrderInfo.SetGetTransactionPassword = p_OrderInfoDetails.SetGetTransactionPassword;
				objOrderInfo.SetGetOrderElaspedTime = p_OrderInfoDetails.SetGetOrderElaspedTime;
				objOrderInfo.SetGetUserRemarks = p_OrderInfoDetails.SetGetUserRemarks;
				objOrderInfo.SetGetLotSize = p_OrderInfoDetails.SetGetLotSize;
				objOrderInfo.SetGetPriceNumerator = p_OrderInfoDetails.SetGetPriceNumerator;
				objOrderInfo.SetGetPriceDenominator = p_OrderInfoDetails.SetGetPriceDenominator;
				objOrderInfo.SetGetGeneralNumerator = p_OrderInfoDetails.SetGetGeneralNumerator;
				objOrderInfo.SetGetGeneralDenominator = p_OrderInfoDetails.SetGetGeneralDenominator;
				objOrderInfo.SetGetTradeNumber = p_OrderInfoDetails.SetGetTradeNumber;
				objOrderInfo.SetGetFolioNumber = p_OrderInfoDetails.SetGetFolioNumber;
				objOrderInfo.SetGetClient2Name = p_OrderInfoDetails.SetGetClient2Name;
				objOrderInfo.SetGetClient3Name = p_OrderInfoDetails.SetGetClient3Name;
				objOrderInfo.SetGetClient2Pan = p_OrderInfoDetails.SetGetClient2Pan;
				objOrderInfo.SetGetClient3Pan = p_OrderInfoDetails.SetGetClient3Pan;
				objOrderInfo.SetGetClient2Kyc = p_OrderInfoDetails.SetGetClient2Kyc;
				objOrderInfo.SetGetClient3Kyc = p_OrderInfoDetails.SetGetClient3Kyc;
				objOrderInfo.SetGetOrderingUserCode3 = p_OrderInfoDetails.SetGetOrderingUserCode3;
				objOrderInfo.SetGetOrderingUserCode2 = p_OrderInfoDetails.SetGetOrderingUserCode2;
				objOrderInfo.SetGetDpId = p_OrderInfoDetails.SetGetDpId;
				objOrderInfo.SetGetDPClientCode = p_OrderInfoDetails.SetGetDPClientCode;
				objOrderInfo.SetGetPurchaseType = p_OrderInfoDetails.SetGetPurchaseType;
				objOrderInfo.SetGetDprCeil = p_OrderInfoDetails.SetGetDprCeil;
				objOrderInfo.SetGetDprFloor = p_OrderInfoDetails.SetGetDprFloor;
				objOrderInfo.SetGetProtectionPerc = p_OrderInfoDetails.SetGetProtectionPerc;
				objOrderInfo.SetGetLot = p_OrderInfoDetails.SetGetLot;
				objOrderInfo.SetGetPhoneNo = p_OrderInfoDetails.SetGetPhoneNo;
				objOrderInfo.SetGetUnits = p_OrderInfoDetails.SetGetUnits;
				objOrderInfo.SetGetBatchOrdID = p_OrderInfoDetails.SetGetBatchOrdID;
				objOrderInfo.SetGetOrdReqPrice = p_OrderInfoDetails.SetGetOrdReqPrice;
				objOrderInfo.SetGetOrdReqQty = p_OrderInfoDetails.SetGetOrdReqQty;
				objOrderInfo.SetGetFixAccountID = p_OrderInfoDetails.SetGetFixAccountID;
				objOrderInfo.SetGetFixType = p_OrderInfoDetails.SetGetFixType;
				objOrderInfo.SetGetInternalTransID = p_OrderInfoDetails.SetGetInternalTransID;
				objOrderInfo.SetGetExternalTransID = p_OrderInfoDetails.SetGetExternalTransID;
				objOrderInfo.SetGetCustodianID = p_OrderInfoDetails.SetGetCustodianID;
				objOrderInfo.SetGetUserName = p_OrderInfoDetails.SetGetUserName;
				objOrderInfo.SetGetInstType = p_OrderInfoDetails.SetGetInstType;
				objOrderInfo.SetGetSeries = p_OrderInfoDetails.SetGetSeries;
				objOrderInfo.SetGetCallPut = p_OrderInfoDetails.SetGetCallPut;
				objOrderInfo.SetGetbIOC = p_OrderInfoDetails.SetGetbIOC;
				objOrderInfo.SetGetAnywhereTrade = p_OrderInfoDetails.SetGetAnywhereTrade;
				objOrderInfo.SetGetorder_source = p_OrderInfoDetails.SetGetorder_source;
				objOrderInfo.SetGetstrOrdStatus = p_OrderInfoDetails.SetGetstrOrdStatus;
				objOrderInfo.SetGetSegment = p_OrderInfoDetails.SetGetSegment;
				objOrderInfo.SetGetPrice_cond = p_OrderInfoDetails.SetGetPrice_cond;
				objOrderInfo.SetGetProduct_type = p_OrderInfoDetails.SetGetProduct_type;
				objOrderInfo.SetGetTradingSession = p_OrderInfoDetails.SetGetTradingSession;
				objOrderInfo.SetGetBuy_sell = p_OrderInfoDetails.SetGetBuy_sell;
				objOrderInfo.SetGetOrder_type = p_OrderInfoDetails.SetGetOrder_type;
				objOrderInfo.SetGetOrderReply_type = p_OrderInfoDetails.SetGetOrderReply_type;
				objOrderInfo.SetGetOTOrdReceiverRpl_type = p_OrderInfoDetails.SetGetOTOrdReceiverRpl_type;
				objOrderInfo.SetGetStyle = p_OrderInfoDetails.SetGetStyle;
				objOrderInfo.SetGetLegNo = p_OrderInfoDetails.SetGetLegNo;
				objOrderInfo.SetGetLookup_symbol = p_OrderInfoDetails.SetGetLookup_symbol;
				objOrderInfo.SetGetScripCode = p_OrderInfoDetails.SetGetScripCode;
				objOrderInfo.SetGetOrdering_client_id = p_OrderInfoDetails.SetGetOrdering_client_id;
				objOrderInfo.SetGetClient_type = p_OrderInfoDetails.SetGetClient_type;
				objOrderInfo.SetGetTime_cond = p_OrderInfoDetails.SetGetTime_cond;
				objOrderInfo.SetGetRemarks = p_OrderInfoDetails.SetGetRemarks;
				objOrderInfo.SetGetstrClientName = p_OrderInfoDetails.SetGetstrClientName;
				objOrderInfo.SetGetstrInstrId = p_OrderInfoDetails.SetGetstrInstrId;
				objOrderInfo.SetGetStrikePrice = p_OrderInfoDetails.SetGetStrikePrice;
				objOrderInfo.SetGetOrderID = p_OrderInfoDetails.SetGetOrderID;
				objOrderInfo.SetGetExecAvgRate = p_OrderInfoDetails.SetGetExecAvgRate;
				objOrderInfo.SetGetExecQty = p_OrderInfoDetails.SetGetExecQty;
				objOrderInfo.SetGetLastExecQty = p_OrderInfoDetails.SetGetLastExecQty;
				objOrderInfo.SetGetLastExecRate = p_OrderInfoDetails.SetGetLastExecRate;
				objOrderInfo.SetGetReducedQty = p_OrderInfoDetails.SetGetReducedQty;
				objOrderInfo.SetGetPendingQty = p_OrderInfoDetails.SetGetPendingQty;
				objOrderInfo.SetGetOrderReplyTime = p_OrderInfoDetails.SetGetOrderReplyTime;
				objOrderInfo.SetGetCurrencyCode = p_OrderInfoDetails.SetGetCurrencyCode;
				objOrderInfo.SetGetChannel = p_OrderInfoDetails.SetGetChannel;
				objOrderInfo.SetGetQty = p_OrderInfoDetails.SetGetQty;
				objOrderInfo.SetGetMFQty = p_OrderInfoDetails.SetGetMFQty;
				objOrderInfo.SetGetPrice = p_OrderInfoDetails.SetGetPrice;
				objOrderInfo.SetGetBookedPrice = p_OrderInfoDetails.SetGetBookedPrice;
				objOrderInfo.SetGetTriggerPrice = p_OrderInfoDetails.SetGetTriggerPrice;
				objOrderInfo.SetGetDiscQty = p_OrderInfoDetails.SetGetDiscQty;
				objOrderInfo.SetGetTransID = p_OrderInfoDetails.SetGetTransID;
				objOrderInfo.SetGetOTOslNo = p_OrderInfoDetails.SetGetOTOslNo;
				objOrderInfo.SetGetOTRMsgSlNo = p_OrderInfoDetails.SetGetOTRMsgSlNo;
				objOrderInfo.SetGetErrorData = p_OrderInfoDetails.SetGetErrorData;
				objOrderInfo.SetGetIsTriggered = p_OrderInfoDetails.SetGetIsTriggered;
				objOrderInfo.SetGetIsModifyPending = p_OrderInfoDetails.SetGetIsModifyPending;
				objOrderInfo.SetGetVenueErrorMsg = p_OrderInfoDetails.SetGetVenueErrorMsg;
				objOrderInfo.SetGetBeforeOrderImpactCost = p_OrderInfoDetails.SetGetBeforeOrderImpactCost;
				objOrderInfo.SetGetAfterOrderImpactCost = p_OrderInfoDetails.SetGetAfterOrderImpactCost;
				objOrderInfo.SetGetVenueErrorMsg = p_OrderInfoDetails.SetGetVenueErrorMsg;
				objOrderInfo.SetGetECErrorMsg = p_OrderInfoDetails.SetGetECErrorMsg;
				objOrderInfo.SetGetTifdate = p_OrderInfoDetails.SetGetTifdate;
				objOrderInfo.SetGetOpenClose = p_OrderInfoDetails.SetGetOpenClose;
				objOrderInfo.SetGetOrderSubType = p_OrderInfoDetails.SetGetOrderSubType;
				objOrderInfo.SetGetAppType = p_OrderInfoDetails.SetGetAppType;
				objOrderInfo.SetGetOnlineOrderType = p_OrderInfoDetails.SetGetOnlineOrderType;
				objOrderInfo.SetGetSendOrderType = p_OrderInfoDetails.SetGetSendOrderType;
				// ********* User Fields (Alert) ***********
				objOrderInfo.SetGetCounterClientID = p_OrderInfoDetails.SetGetCounterClientID;
				// ********Exchange Masters********
				objOrderInfo.SetGetExchange = p_OrderInfoDetails.SetGetExchange;

				objOrderInfo.SetGetOrdering_User_id = MdiTrading.UserDetails.m_UserCode;
				objOrderInfo.SetGetOrdering_client_id = objOrderInfo.SetGetOrdering_client_id;
				objOrderInfo.SetGetRemarks = "Automatic SquareOff";

				objOrderInfo.SetGetMisc3 = "";

				objOrderInfo.SetGetSendOrderType = 3;
				// cancel order
				objOrderInfo.SetGetSendOrderType = 3;
				objOrderInfo.SetGetOrder_type = 3;


				return m_Order.CancelOrder(objOrderInfo);
			}

			catch (Exception exc)
			{
				MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in sendcancelordertoOMS() in portfolio:" + exc.Message);
				return -1;
			}
		}

		/// <summary>
		/// Walks every data row with Select ticked. Rows not yet squared off are validated, their
		/// pending orders are cancelled, and a market square-off is sent when cancelling returns 0.
		/// Rows with other SquareOff marks get a message. Every row is handled in turn, so one
		/// failing row does not stop the rest.
		/// </summary>
		private void toolSquareOff_Click(object sender, EventArgs e)
		{
			for (int i = 1; i < cgdRiskMgt.Rows; i++)
			{
				int row = i;
				// Assumes every data row holds a bool in Select, as FillgridFromRMS sets for each
				// row it writes.
				bool isSelected = (bool)cgdRiskMgt.GetData(row, "Select");
				if (isSelected)
				{
					int squareOffStatus;
					int.TryParse(cgdRiskMgt.GetData(row, "SquareOff").ToString(), out squareOffStatus);
					string ptype = cgdRiskMgt.GetData(row, "PortfolioType").ToString();
					string secCode = cgdRiskMgt.GetData(row, "SecurityCode").ToString();
					string venCode = cgdRiskMgt.GetData(row, "VenueCode").ToString();
					if (squareOffStatus == 0)
					{
						double netQty;
						double sQOffQty;
						netQty = (double)cgdRiskMgt.GetData(row, "NetQty");
						netQty = Math.Abs(netQty);
						sQOffQty = (double)cgdRiskMgt.GetData(row, "SqOffQty");
						// Same checks as cgdRiskMgt_AfterEdit, but a failing row is skipped with a
						// message instead of being reset.
						if (sQOffQty <= 0)
						{
							MessageBox.Show("Square off qty should be greater than zero", MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
							continue;
						}
						if (sQOffQty > netQty)
						{
							MessageBox.Show("Square off qty should be less than net qty", MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
							continue;
						}
						// Cancelling runs before the square-off. The one-second pause blocks the
						// UI thread for each row, so five selected rows take at least five
						// seconds.
						int cancelStatus = CancelOrder(row);
						System.Threading.Thread.Sleep(1000);
						// Only 0 proceeds to the square-off. Codes listed in the error table are
						// logged with their text, 2 is skipped because CancelOrder already showed
						// a message, and every other code gets a generic error.
						if (cancelStatus == 0)
						{
							SendSquareOffOrders(row);
						}

						else if (MdiTrading.ErrCodes.m_Errorcode.ContainsKey(cancelStatus))
						{
							MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in SquareOff() in RiskMgntSub: Errorcode:" + cancelStatus + ",Error Message:" + MdiTrading.ErrCodes.m_Errorcode[cancelStatus]);
							MessageBox.Show("Error In Cancel Order Generation", MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
						}

						else if (cancelStatus != 2)
						{
							MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in SquareOff() in RiskMgntSub: Errorcode:" + cancelStatus);
							MessageBox.Show("Error In Cancel Order Generation", MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
						}
					}

					else if (squareOffStatus == 2)
					{
						// Shown only for rows whose SquareOff mark is 2; any mark other than 0 or
						// 2 is reported as already done.
						MessageBox.Show(" Square off not allowed for CASH product ", MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
					}

					else
					{
						MessageBox.Show(" Square off allready done for " + secCode + " in " + venCode, MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
					}
				}
			}
		}

		private void Panel1_Paint(object sender, PaintEventArgs e)
		{
		}

		/// <summary>
		/// Validates an edited square-off quantity against the absolute net quantity and resets it
		/// to that size when it fails. For NetQty −30, entering 0 or 40 puts 30 back, while 10 is
		/// kept.
		/// </summary>
		private void cgdRiskMgt_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			if (e.Col == cgdRiskMgt.ColumnCollection.IndexOf("SqOffQty"))
			{
				double netQty = 0;
				double sQOffQty = 0;
				netQty = (double)cgdRiskMgt.GetData(e.Row, "NetQty");

				netQty = Math.Abs(netQty);
				sQOffQty = (double)cgdRiskMgt.GetData(e.Row, "SqOffQty");

				if (sQOffQty <= 0)
				{
					MessageBox.Show("Square off qty should be greater than zero", MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
					// Resetting to the full net size keeps SendSquareOffOrders from ever seeing a
					// quantity at or below zero.
					cgdRiskMgt.SetData(e.Row, e.Col, netQty);
					return;
				}

				if (sQOffQty > netQty)
				{
					MessageBox.Show("Square off qty should be less than net qty", MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
					cgdRiskMgt.SetData(e.Row, e.Col, netQty);
				}



			}
		}

		/// <summary>
		/// Counts the ticked rows, asks for one Yes/No confirmation covering all of them, and then
		/// runs toolSquareOff_Click. With nothing ticked it only shows a message.
		/// </summary>
		private void btnSquareOff_Click(object sender, EventArgs e)
		{
			int selCount = 0;
			int i;
			for (i = 1; i < cgdRiskMgt.Rows; i++)
			{
				if ((bool)cgdRiskMgt.GetData(i, "Select"))
				{
					selCount += 1;
				}
			}
			if (selCount == 0)
			{
				MessageBox.Show("Select at least one order", MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
				return;
			}
			string cMsg = MdiTrading.resources.GetString("message103") + " Square Off all selected positions" + MdiTrading.resources.GetString("message106") + MdiTrading.resources.GetString("message107") + " ?";
			DialogResult result = MessageBox.Show(cMsg, "New " + MdiTrading.resources.GetString("message180"), MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
			if (result != DialogResult.Yes)
			{
				return;
			}
			toolSquareOff_Click(null, null);
		}

		/// <summary>
		/// Ticks every data row, including rows with a zero square-off quantity;
		/// toolSquareOff_Click then rejects those rows with a message.
		/// </summary>
		private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
		{
			int i;
			for (i = 1; i < cgdRiskMgt.Rows; i++)
			{
				cgdRiskMgt.SetData(i, "Select", true);
			}
		}

		/// <summary>
		/// Unticks every data row, so btnSquareOff_Click will ask the user to select at least one
		/// row.
		/// </summary>
		private void deselectAllToolStripMenuItem_Click(object sender, EventArgs e)
		{
			int i;
			for (i = 1; i < cgdRiskMgt.Rows; i++)
			{
				cgdRiskMgt.SetData(i, "Select", false);
			}
		}
		#endregion
	}
}
