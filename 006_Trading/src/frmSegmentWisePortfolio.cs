/*
 * Shows risk figures per user and segment in a flex grid and refreshes them on a timer. A query
 * starts either from the filter controls through Submit or from another form through
 * loadDataFromRMS. Both build a SegmtwisePortfolioRequestDTO, keep it in a field and pass it to
 * SegmwiseReport. SegmwiseReport sends the request through MdiTrading.ltOMSService, fills the grid
 * from the response table named Result, and then starts a new timer whose Elapsed handler queues
 * the same request back onto the UI thread. Double-clicking a data row opens a frmRiskMgntSub for
 * that row's user code.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Trading;
using Microsoft.VisualBasic;
using OMSMessagingAPI.Messages;

namespace Trading
{
	/// <summary>
	/// Row 0 of the grid is kept as the header row, and the fill method used by SegmwiseReport
	/// appends data from row 1. The form closes on Escape, on the Close button or through the
	/// normal window close.
	/// </summary>
	public class frmSegmentWisePortfolio : Form
	{
		
		/// <summary>
		/// Header cells built by mergecell. Each one either spans rows 0 and 1 of one column or is
		/// that column's cell in row 1, and its Data becomes the visible caption.
		/// </summary>
		private C1.Win.C1FlexGrid.CellRange range1;
		private C1.Win.C1FlexGrid.CellRange range2;
		private C1.Win.C1FlexGrid.CellRange range3;
		private C1.Win.C1FlexGrid.CellRange range4;
		private C1.Win.C1FlexGrid.CellRange range5;
		private C1.Win.C1FlexGrid.CellRange range6;
		private C1.Win.C1FlexGrid.CellRange range7;
		private C1.Win.C1FlexGrid.CellRange range8;
		private C1.Win.C1FlexGrid.CellRange range9;
		private C1.Win.C1FlexGrid.CellRange range10;
		private C1.Win.C1FlexGrid.CellRange range11;
		private C1.Win.C1FlexGrid.CellRange range12;
		private C1.Win.C1FlexGrid.CellRange range13;
		private C1.Win.C1FlexGrid.CellRange range14;
		private C1.Win.C1FlexGrid.CellRange range15;
		private C1.Win.C1FlexGrid.CellRange range16;
		private C1.Win.C1FlexGrid.CellRange range17;
		private C1.Win.C1FlexGrid.CellRange range18;
		/// <summary>
		/// Taken from OMSDTOFactory.getInstance again on every query and used only to create the
		/// request DTO.
		/// </summary>
		private OMSMessagingAPI.Messages.OMSDTOFactory lobjDTOFactory;
		/// <summary>
		/// Refresh timer. SegmwiseReport stops the current one and then creates and starts a new
		/// one after each query, so the interval counts from the last completed query.
		/// </summary>
		public System.Timers.Timer QueryTimer;
		/// <summary>
		/// Holds the last request sent. OnTimer resends this same object, so a refresh repeats the
		/// latest query made through either Submit or loadDataFromRMS.
		/// </summary>
		private OMSMessagingAPI.Messages.RMS.Request.SegmtwisePortfolioRequestDTO SegmtwisePortfolio;
		/// <summary>
		/// MDI parent passed to the constructor. It becomes the parent of the frmRiskMgntSub opened
		/// on double-click and is used to centre that form.
		/// </summary>
		private MdiTrading m_frmmdi;
		/// <summary>
		/// Set only by loadDataFromRMS and handed on to frmRiskMgntSub on double-click. If the form
		/// has only been queried through Submit, it is still null.
		/// </summary>
		private String str_riskmanagement;
		
		public frmRiskMgntSub objfrmRiskSub;
		private PluginInterface.General.RequestMap objRequestMap = new PluginInterface.General.RequestMap();
		private PluginInterface.General.ResponceDto objResponceDto = new PluginInterface.General.ResponceDto();
		public string usercode = "";
		
		/// <summary>
		/// Has the same signature as SegmwiseReport, so OnTimer can marshal that call with
		/// BeginInvoke.
		/// </summary>
		private delegate void TimerDelegate(OMSMessagingAPI.Messages.RMS.Request.SegmtwisePortfolioRequestDTO objSegmtwisePortfolio);
		
		/// <summary>
		/// Sets the shared application icon before InitializeComponent builds the controls.
		/// </summary>
		public frmSegmentWisePortfolio(MdiTrading m_mdi)
		{
			
			
			this.Icon = MdiTrading.Appl_Ion;
			m_frmmdi = m_mdi;
			InitializeComponent();
			
			//Event handler
			this.Load += new System.EventHandler(frmSegmentWisePortfolio_Load);
			//Attach keydown event in form
			 this.KeyDown += new System.Windows.Forms.KeyEventHandler(frmSegmentWisePortfolio_KeyDown);
			 
		}
		
		#region Shortcutkeys
		/// <summary>
		/// Escape closes the form. ProcessCmdKey below handles the same key as well.
		/// </summary>
		private void frmSegmentWisePortfolio_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			//Check what key has been pressed
			if( e.KeyCode == Keys.Escape )
			{
				Close();
			}
		}
		
		//Process cmd key
		  protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			//if escape key is pressed, close the window
			if( keyData == Keys.Escape )
			{
				Close();
				return true;
			}
			// Any key other than Escape goes through normal WinForms processing, so Enter still
			// reaches the KeyPress handlers that call Submit.
			return base.ProcessCmdKey (ref msg, keyData);
		}
		#endregion
		
		#region mergecell
		/// <summary>
		/// Cuts the grid to rows 0 and 1 and writes captions into them. Columns whose range spans
		/// both rows get one merged caption; the others get their caption in row 1 only. Merging is
		/// allowed for fixed cells only, so data rows never merge. This two-row header matches
		/// FillSegmtwisePortfolioGrid1, which starts data at row 2. Any exception while building is
		/// swallowed, which leaves the header partly built.
		/// </summary>
		public void mergecell()
		{
		    try
		    {
		    cgdSegmentPortfolio.Rows = 2;
			this.cgdSegmentPortfolio.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.FixedOnly;
			// Marks columns 0 to 17 as mergeable, which covers the 18 columns set in
			// InitializeComponent.
			this.cgdSegmentPortfolio.set_MergeCol(0, true);
			this.cgdSegmentPortfolio.set_MergeCol(1, true);
			this.cgdSegmentPortfolio.set_MergeCol(2, true);
			this.cgdSegmentPortfolio.set_MergeCol(3, true);
			this.cgdSegmentPortfolio.set_MergeCol(4, true);
			this.cgdSegmentPortfolio.set_MergeCol(5, true);
			this.cgdSegmentPortfolio.set_MergeCol(6, true);
			this.cgdSegmentPortfolio.set_MergeCol(7, true);
			this.cgdSegmentPortfolio.set_MergeCol(8, true);
			this.cgdSegmentPortfolio.set_MergeCol(9, true);
			this.cgdSegmentPortfolio.set_MergeCol(10, true);
			this.cgdSegmentPortfolio.set_MergeCol(11, true);
			this.cgdSegmentPortfolio.set_MergeCol(12, true);
			this.cgdSegmentPortfolio.set_MergeCol(13, true);
			this.cgdSegmentPortfolio.set_MergeCol(14, true);
			this.cgdSegmentPortfolio.set_MergeCol(15, true);
			this.cgdSegmentPortfolio.set_MergeCol(16, true);
			this.cgdSegmentPortfolio.set_MergeCol(17, true);
			// Each range is found by column key rather than by position, so moving a column in the
			// designer does not shift its caption.
			range1 = cgdSegmentPortfolio.GetCellRange(1, cgdSegmentPortfolio.ColumnCollection.IndexOf("Slno"));
			range2 = cgdSegmentPortfolio.GetCellRange(0, cgdSegmentPortfolio.ColumnCollection.IndexOf("UserCode"), 1, cgdSegmentPortfolio.ColumnCollection.IndexOf("UserCode"));
			range3 = cgdSegmentPortfolio.GetCellRange(1, cgdSegmentPortfolio.ColumnCollection.IndexOf("ledger"));
			range4 = cgdSegmentPortfolio.GetCellRange(1, cgdSegmentPortfolio.ColumnCollection.IndexOf("location"));
			range5 = cgdSegmentPortfolio.GetCellRange(1, cgdSegmentPortfolio.ColumnCollection.IndexOf("clientType"));
			range6 = cgdSegmentPortfolio.GetCellRange(1, cgdSegmentPortfolio.ColumnCollection.IndexOf("holdingValue"));
			range7 = cgdSegmentPortfolio.GetCellRange(0, cgdSegmentPortfolio.ColumnCollection.IndexOf("segment"), 1, cgdSegmentPortfolio.ColumnCollection.IndexOf("segment"));
			range8 = cgdSegmentPortfolio.GetCellRange(0, cgdSegmentPortfolio.ColumnCollection.IndexOf("spanMGN"), 1, cgdSegmentPortfolio.ColumnCollection.IndexOf("spanMGN"));
			range9 = cgdSegmentPortfolio.GetCellRange(1, cgdSegmentPortfolio.ColumnCollection.IndexOf("premium"));
			range10 = cgdSegmentPortfolio.GetCellRange(1, cgdSegmentPortfolio.ColumnCollection.IndexOf("addMGN"));
			range11 = cgdSegmentPortfolio.GetCellRange(1, cgdSegmentPortfolio.ColumnCollection.IndexOf("totalBookedPandL"));
			range12 = cgdSegmentPortfolio.GetCellRange(1, cgdSegmentPortfolio.ColumnCollection.IndexOf("intradayPosition"));
			range13 = cgdSegmentPortfolio.GetCellRange(1, cgdSegmentPortfolio.ColumnCollection.IndexOf("MTM"));
			range14 = cgdSegmentPortfolio.GetCellRange(0, cgdSegmentPortfolio.ColumnCollection.IndexOf("SegmentPortfolio"), 1, cgdSegmentPortfolio.ColumnCollection.IndexOf("SegmentPortfolio"));
			range15 = cgdSegmentPortfolio.GetCellRange(0, cgdSegmentPortfolio.ColumnCollection.IndexOf("assignmentVal"), 1, cgdSegmentPortfolio.ColumnCollection.IndexOf("assignmentVal"));
			range16 = cgdSegmentPortfolio.GetCellRange(1, cgdSegmentPortfolio.ColumnCollection.IndexOf("CASHMTM"));
			range17 = cgdSegmentPortfolio.GetCellRange(1, cgdSegmentPortfolio.ColumnCollection.IndexOf("MARGINMTM"));
			range18 = cgdSegmentPortfolio.GetCellRange(1, cgdSegmentPortfolio.ColumnCollection.IndexOf("FOMTM"));
			range1.Data = "Slno";
			range2.Data = "User Code";
			range3.Data = "Ledger";
			range4.Data = "Location";
			range5.Data = "Client Type";
			range6.Data = "Holding";
			range7.Data = "Segment";
			range8.Data = "SpanMGN";
			range9.Data = "Premium";
			range10.Data = "AddMGN";
			range11.Data = "P and L";
			range12.Data = "IntradayPosition";
			range13.Data = "MTM";
			// The column keyed SegmentPortfolio gets this caption because both fill methods write
			// the SHORTSELLVALUE field into it.
			range14.Data = "ShortSellValue";
			range15.Data = "AssignmentValue";
			range16.Data = "Cash MTM";
			range17.Data = "Margin MTM";
			range18.Data = "FO MTM";
			this.range1.StyleDisplay.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
			this.range2.StyleDisplay.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
			this.range3.StyleDisplay.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
			this.range4.StyleDisplay.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
			this.range5.StyleDisplay.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
			this.range6.StyleDisplay.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
			this.range7.StyleDisplay.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
			this.range8.StyleDisplay.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
			this.range9.StyleDisplay.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
			this.range10.StyleDisplay.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
			this.range11.StyleDisplay.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
			this.range12.StyleDisplay.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
			this.range13.StyleDisplay.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
			this.range14.StyleDisplay.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
			this.range15.StyleDisplay.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
			this.range16.StyleDisplay.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
			this.range17.StyleDisplay.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
			this.range18.StyleDisplay.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
		    }
		    catch (Exception ex)
		    {
		    }
		}
		#endregion
		
		#region Load
		private void frmSegmentWisePortfolio_Load(object sender, EventArgs e)
		{
			
		}
		#endregion
		
		private void btnSubmit_Click(object sender, EventArgs e)
		{
			Submit();
		}
		
		#region Submit
		/// <summary>
		/// Reads the filters and sends one query. If no client type is selected, it re-enables the
		/// button and returns without sending anything. Location and user code are trimmed, and
		/// region is left null. The segment sent is the index in CmbSegment (0 ALL, 1 CASH, 2
		/// DERIVATIVES), or -1 when nothing is selected.
		/// </summary>
		public void Submit()
		{
			String strClientType = null;
			int strSegment = 0;
			String strRegion = null;
			String strLocation = null;
			String strTraderID = null;
			
			// The request runs synchronously on the UI thread. SegmwiseReport re-enables the
			// button once it finishes, whatever the outcome.
			btnSubmit.Enabled = false;
			// Clears earlier results before the query. When a result arrives,
			// FillSegmtwisePortfolioGrid cuts the grid back further, to row 0.
			cgdSegmentPortfolio.Rows = 2;
			lobjDTOFactory = OMSMessagingAPI.Messages.OMSDTOFactory.getInstance();
			
			strLocation = txtLoc.Text.Trim();
			strTraderID = txtUserCode.Text.Trim();
			
			if(cmbClientType.SelectedItem!=null){
				if(cmbClientType.SelectedItem.ToString() == "ALL"){
					strClientType = "ALL";
				}else{
					strClientType =  cmbClientType.SelectedItem.ToString();
				}
				
			}else{
				btnSubmit.Enabled = true;
				return ;
			}
			
			
			
			SegmtwisePortfolio = lobjDTOFactory.getSegmtwisePortfolioRequestDTO();
			SegmtwisePortfolio.setEnteringUserCode(MdiTrading.loginID);
			SegmtwisePortfolio.setOrderingUserCode(strTraderID);
			strSegment = CmbSegment.SelectedIndex;
			SegmtwisePortfolio.setSegment(strSegment);
			SegmtwisePortfolio.setRegion(strRegion);
			SegmtwisePortfolio.setLocation(strLocation);
			SegmtwisePortfolio.setClientType(strClientType);
			SegmwiseReport(SegmtwisePortfolio);
			        
			btnSubmit.Enabled = true;
		}
		#endregion
		
		#region loadDataFromRMS
		/// <summary>
		/// Lets another form query one user over all client types. It resets both combo boxes to
		/// their first item, ALL, and shows the user code in the text box. Unlike Submit, it sets
		/// the session key from MdiTrading.OmsSesssionKey, passes riskmanagement as Misc2, and
		/// sends empty region and location strings instead of reading the controls. The segment
		/// argument goes into the request as given.
		/// </summary>
		public void loadDataFromRMS(string usercode,int segment,int product ,string securitycode,string riskmanagement)
		{
			try
			{
				this.str_riskmanagement = riskmanagement;
				btnSubmit.Enabled = false;
				cmbClientType.SelectedIndex = 0;
				CmbSegment.SelectedIndex = 0;
				txtUserCode.Text = usercode;
				cgdSegmentPortfolio.Rows = 2;
				String strClientType = null;
				String strRegion = "";
				String strLocation = "";
			
				strClientType = "ALL";
			
				lobjDTOFactory = OMSMessagingAPI.Messages.OMSDTOFactory.getInstance();
			
				SegmtwisePortfolio = lobjDTOFactory.getSegmtwisePortfolioRequestDTO();
				
				
				
				SegmtwisePortfolio.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
				SegmtwisePortfolio.setEnteringUserCode(MdiTrading.loginID);
				SegmtwisePortfolio.setOrderingUserCode(usercode);
				SegmtwisePortfolio.setSegment(segment);
				SegmtwisePortfolio.setRegion(strRegion);
				SegmtwisePortfolio.setLocation(strLocation);
				SegmtwisePortfolio.setClientType(strClientType);
				SegmtwisePortfolio.setMisc2(riskmanagement);
				SegmwiseReport(SegmtwisePortfolio);
				        
				btnSubmit.Enabled = true;
			}
			catch(Exception ex)
			{
			}
		}
		#endregion
		
		
		#region SegmwiseReport
		/// <summary>
		/// Stops the refresh timer and sends the request. It fills the grid only when the header
		/// error code is 0. A non-zero code or an exception leaves the grid as it was on entry.
		/// Either way it then re-enables Submit and starts a fresh timer, so the periodic refresh
		/// keeps running after a failed query too.
		/// </summary>
		public void SegmwiseReport(OMSMessagingAPI.Messages.RMS.Request.SegmtwisePortfolioRequestDTO SegmtwisePortfolio)
		{
			try
			{
				try
				{
					// QueryTimer is still null on the first query, before any timer has been
					// created.
					if(QueryTimer!=null){
						QueryTimer.Stop();
					}
				}
				catch(Exception ex)
				{
				}
				
				OMSMessagingAPI.Messages.Report.Response.ReportResponse lobjResponse;
            	DataTable lObjDT = null;

            	// This call blocks the UI thread until the service answers. A failed call, or a
            	// response that is not a ReportResponse, lands in the outer catch.
            	lobjResponse = (OMSMessagingAPI.Messages.Report.Response.ReportResponse)MdiTrading.ltOMSService.getRMSSegmtwisePortfolioRequestDTO(SegmtwisePortfolio);
            	if (lobjResponse.getDTOHeader().getErrorCode() == 0)
            	{
            		// Data rows come only from the table named Result in the returned DataSet.
            		lObjDT = lobjResponse.getDataset().Tables["Result"];
                	if (lobjResponse.getReportType() == "M1")
                		FillSegmtwisePortfolioGrid(lObjDT);
            		else
                		FillSegmtwisePortfolioGrid(lObjDT);

                }
				else
				{
					String berrmsg = MdiTrading.ErrCodes.m_Errorcode[lobjResponse.getDTOHeader().getErrorCode()];
					if (String.IsNullOrEmpty(berrmsg) == true)
					{
						berrmsg = "No data corresponding to the query";
					}
				}
			}
			catch(Exception Ex)
			{
				
			}
			
			btnSubmit.Enabled = true;
			// The interval is in milliseconds: 680000 ms is 680 seconds, or 11 minutes 20 seconds.
			// No SynchronizingObject is set, so Elapsed runs on a worker thread, which is why
			// OnTimer marshals back to the form.
			QueryTimer = new System.Timers.Timer();
			QueryTimer.Interval = 680000;
			QueryTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnTimer);
			QueryTimer.Start();
		}
		#endregion
		
		#region OnTimer
		/// <summary>
		/// Skips the refresh once the form has been disposed. An exception raised by BeginInvoke is
		/// swallowed here.
		/// </summary>
		public void OnTimer(object sender, System.Timers.ElapsedEventArgs e)
		{
			try
			{
				if(this.IsDisposed == false)
				{
					TimerDelegate td  = new TimerDelegate(SegmwiseReport);
					// Grid and controls may only be touched on the UI thread, so the refresh is
					// queued with BeginInvoke. It resends the request held in the
					// SegmtwisePortfolio field, which both Submit and loadDataFromRMS assign.
					this.BeginInvoke(td,new object[]{SegmtwisePortfolio}); 
				}
			}
			catch(Exception ex)
			{
			}
		}
		#endregion
		
		#region FillSegmtwisePortfolioGrid
		/// <summary>
		/// Fills the two-row header layout built by mergecell, so data starts at row 2. The serial
		/// number shown equals the row index, so the first record shows 2. The numeric SEGMENT
		/// field is cast to the SegmentValue enum and shown by member name. A number with no
		/// matching member shows as the number itself. Cash, margin and F&amp;O MTM columns are
		/// filled from separate fields.
		/// </summary>
		public void FillSegmtwisePortfolioGrid1(DataTable lObjDT)
		{
			int i = 2;
			try
			{
				cgdSegmentPortfolio.Rows = 2;
				decimal l_totalBookedPandL = new decimal(0);
				decimal customertotExpo = new decimal(0);
				decimal l_MarginMTM = new decimal(0);
				decimal l_FOMTM = new decimal(0);
				decimal l_customerLedger = new decimal(0);
				decimal l_holdingvalue = new decimal(0);
				decimal l_shortsellvalue = new decimal(0);
				decimal l_premium = new decimal(0);
				decimal l_spanmgn = new decimal(0);
				decimal l_intradaypos = new decimal(0);
				decimal l_totaladdmgn = new decimal(0);
				decimal l_assignmentval = new decimal(0);
				int h = 0;
				
				((C1.Win.C1FlexGrid.RowCol)cgdSegmentPortfolio.ColumnCollection["location"]).Visible = false;
				
				string format = "#,##0";
				
				foreach (DataRow dr in lObjDT.Rows)
				{
					try
					{
						cgdSegmentPortfolio.AddItem("");
						
						cgdSegmentPortfolio.SetData(i, "SlNo", i);
						cgdSegmentPortfolio.SetData(i, "userCode", dr["USERCODE"] + "");
						cgdSegmentPortfolio.SetData(i, "clientType", dr["CLIENTTYPE"] + "");
						cgdSegmentPortfolio.SetData(i, "location", dr["LOCATION"] + "");
			 			
						// A segment value that Convert.ToInt32 cannot parse throws, which skips
						// the rest of this row. i still advances, because the increment sits
						// outside the inner try.
						int eType=Convert.ToInt32(dr["SEGMENT"].ToString());
			 			String Exchange=((OMSMessagingAPI.Messages.FieldType.SegmentValue)eType).ToString();
			 			cgdSegmentPortfolio.SetData(i, "segment", Exchange);

						decimal.TryParse(dr["LEDGER"].ToString(), out l_customerLedger);
						cgdSegmentPortfolio.SetData(i, "ledger", Strings.Format(Math.Round(l_customerLedger, h), format));

						decimal.TryParse(dr["TOTALSPANMGN"].ToString(), out l_spanmgn);
						cgdSegmentPortfolio.SetData(i, "spanMGN", Strings.Format(Math.Round(l_spanmgn, h), format));

						decimal.TryParse(dr["TOTALPREMIUMBOOKED"].ToString(), out l_premium);
						cgdSegmentPortfolio.SetData(i, "premium", Strings.Format(Math.Round(l_premium, h), format));

						decimal.TryParse(dr["TOTALADDMGN"].ToString(), out l_totaladdmgn);
						cgdSegmentPortfolio.SetData(i, "addMGN", Strings.Format(Math.Round(l_totaladdmgn, h), format));

						decimal.TryParse(dr["TOTALBOOKEDPANDL"].ToString(), out l_totalBookedPandL);
						cgdSegmentPortfolio.SetData(i, "totalBookedPandL", Strings.Format(Math.Round(l_totalBookedPandL, h), format));

						// customertotExpo holds the CASHMTM value here.
						decimal.TryParse(dr["CASHMTM"].ToString(), out customertotExpo);
						cgdSegmentPortfolio.SetData(i, "CASHMTM", Strings.Format(Math.Round(customertotExpo, h), format));

						decimal.TryParse(dr["MARGINMTM"].ToString(), out l_MarginMTM);
						cgdSegmentPortfolio.SetData(i, "MARGINMTM", Strings.Format(Math.Round(l_MarginMTM, h), format));

						decimal.TryParse(dr["FOMTM"].ToString(), out l_FOMTM);
						cgdSegmentPortfolio.SetData(i, "FOMTM", Strings.Format(Math.Round(l_FOMTM, h), format));

						decimal.TryParse(dr["TOTALINTRADAYPOS"].ToString(), out l_intradaypos);
						cgdSegmentPortfolio.SetData(i, "intradayPosition", Strings.Format(Math.Round(l_intradaypos, h), format));

						decimal.TryParse(dr["TOTALRTHOLDINGVAL"].ToString(), out l_holdingvalue);
						cgdSegmentPortfolio.SetData(i, "holdingValue", Strings.Format(Math.Round(l_holdingvalue, h), format));

						decimal.TryParse(dr["SHORTSELLVALUE"].ToString(), out l_shortsellvalue);
						cgdSegmentPortfolio.SetData(i, "SegmentPortfolio", Strings.Format(Math.Round(l_shortsellvalue, h), format));

						decimal.TryParse(dr["ASSIGNMENTVALUE"].ToString(), out l_assignmentval);
						cgdSegmentPortfolio.SetData(i, "assignmentVal", Strings.Format(Math.Round(l_assignmentval, h), format));

						try
						{
							if (Convert.ToDouble(Strings.Trim(dr["MTM"].ToString())) < 0)
							{
								cgdSegmentPortfolio.set_Cell(C1.Win.C1FlexGrid.Classic.CellPropertySettings.flexcpBackColor, i, cgdSegmentPortfolio.ColumnCollection.IndexOf("MTM"), i, cgdSegmentPortfolio.ColumnCollection.IndexOf("MTM"), Color.LightSalmon);
							}
						}
						catch
						{
						}
					}
					catch
					{
					}
					i++;
				}
			}
			catch
			{
			}
		}
		
		
		/// <summary>
		/// SegmwiseReport calls this to fill the grid. It cuts the grid back to header row 0 and
		/// appends one row per DataRow, so row i holds the i-th record and shows serial number i,
		/// starting at 1. The location column is hidden even though it is still filled. Segment is
		/// shown as the raw VENUECODE text. Each money column is rounded to whole units and grouped
		/// in thousands.
		/// </summary>
		public void FillSegmtwisePortfolioGrid(DataTable lObjDT)
		{
			int i = 1;
			try
			{
				// Setting Rows to 1 removes all previous data rows. AddItem appends at the end, so
				// the first appended row has index 1, which matches i.
				cgdSegmentPortfolio.Rows = 1;
				decimal l_totalBookedPandL = new decimal(0);
				decimal l_MTM = new decimal(0);
				decimal l_customerLedger = new decimal(0);
				decimal l_holdingvalue = new decimal(0);
				decimal l_shortsellvalue = new decimal(0);
				decimal l_premium = new decimal(0);
				decimal l_spanmgn = new decimal(0);
				decimal l_intradaypos = new decimal(0);
				decimal l_totaladdmgn = new decimal(0);
				decimal l_assignmentval = new decimal(0);
				int h = 0;
				
				((C1.Win.C1FlexGrid.RowCol)cgdSegmentPortfolio.ColumnCollection["location"]).Visible = false;
				
				string format = "#,##0";
				
				foreach (DataRow dr in lObjDT.Rows)
				{
					try
					{
						cgdSegmentPortfolio.AddItem("");
						
						cgdSegmentPortfolio.SetData(i, "SlNo", i);
						// Concatenating with "" turns DBNull or null into an empty cell instead of
						// throwing.
						cgdSegmentPortfolio.SetData(i, "userCode", dr["USERCODE"] + "");
						cgdSegmentPortfolio.SetData(i, "clientType", dr["CLIENTTYPE"] + "");
						cgdSegmentPortfolio.SetData(i, "location", dr["LOCATION"] + "");
						
						cgdSegmentPortfolio.SetData(i, "segment", dr["VENUECODE"] + "");

						// TryParse leaves 0 in the variable when parsing fails, so an empty or
						// non-numeric field shows 0. Math.Round to 0 places rounds halves to even:
						// 1234567.5 becomes 1234568 and 2.5 becomes 2. The format "#,##0" then
						// shows 1234568 as 1,234,568 where the culture groups with commas.
						decimal.TryParse(dr["LEDGER"].ToString(), out l_customerLedger);
						cgdSegmentPortfolio.SetData(i, "ledger", Strings.Format(Math.Round(l_customerLedger, h), format));

						decimal.TryParse(dr["TOTALSPANMGN"].ToString(), out l_spanmgn);
						cgdSegmentPortfolio.SetData(i, "spanMGN", Strings.Format(Math.Round(l_spanmgn, h), format));

						decimal.TryParse(dr["TOTALPREMIUMBOOKED"].ToString(), out l_premium);
						cgdSegmentPortfolio.SetData(i, "premium", Strings.Format(Math.Round(l_premium, h), format));

						decimal.TryParse(dr["TOTALADDMGN"].ToString(), out l_totaladdmgn);
						cgdSegmentPortfolio.SetData(i, "addMGN", Strings.Format(Math.Round(l_totaladdmgn, h), format));

						decimal.TryParse(dr["TOTALBOOKEDPANDL"].ToString(), out l_totalBookedPandL);
						cgdSegmentPortfolio.SetData(i, "totalBookedPandL", Strings.Format(Math.Round(l_totalBookedPandL, h), format));

						// This parse only produces the cell text. The colour check below parses
						// the raw MTM field again, as a double.
						decimal.TryParse(dr["MTM"].ToString(), out l_MTM);
						cgdSegmentPortfolio.SetData(i, "MTM", Strings.Format(Math.Round(l_MTM, h), format));

						decimal.TryParse(dr["TOTALINTRADAYPOS"].ToString(), out l_intradaypos);
						cgdSegmentPortfolio.SetData(i, "intradayPosition", Strings.Format(Math.Round(l_intradaypos, h), format));

						decimal.TryParse(dr["TOTALRTHOLDINGVAL"].ToString(), out l_holdingvalue);
						cgdSegmentPortfolio.SetData(i, "holdingValue", Strings.Format(Math.Round(l_holdingvalue, h), format));

						decimal.TryParse(dr["SHORTSELLVALUE"].ToString(), out l_shortsellvalue);
						cgdSegmentPortfolio.SetData(i, "SegmentPortfolio", Strings.Format(Math.Round(l_shortsellvalue, h), format));

						decimal.TryParse(dr["ASSIGNMENTVALUE"].ToString(), out l_assignmentval);
						cgdSegmentPortfolio.SetData(i, "assignmentVal", Strings.Format(Math.Round(l_assignmentval, h), format));

						try
						{
							if (Convert.ToDouble(Strings.Trim(dr["MTM"].ToString())) < 0)
							{
								cgdSegmentPortfolio.set_Cell(C1.Win.C1FlexGrid.Classic.CellPropertySettings.flexcpBackColor, i, cgdSegmentPortfolio.ColumnCollection.IndexOf("MTM"), i, cgdSegmentPortfolio.ColumnCollection.IndexOf("MTM"), Color.LightSalmon);
							}
						}
						catch
						{
						}
					}
					catch
					{
					}
					// The increment is outside the row's try block, so i stays equal to the index
					// of the next appended row even when a field fails.
					i++;
				}
			}
			catch
			{
			}
		}
		#endregion
		
		#region selectUser
		/// <summary>
		/// Enter, character code 13, in the location box runs Submit. The user code box and both
		/// combo boxes below do the same.
		/// </summary>
		private void txtLoc_KeyPress( Object sender,KeyPressEventArgs e)
		{
			if(Strings.Asc(e.KeyChar)==13)
			{
				btnSubmit.Enabled = false;
				this.Submit();
			}
		}
		
		private void txtUserCode_KeyPress( Object sender,KeyPressEventArgs e)
		{
			if(Strings.Asc(e.KeyChar)==13)
			{
				btnSubmit.Enabled = false;
				this.Submit();
			}
		}

		private void cmbClientType_KeyPress( Object sender,KeyPressEventArgs e)
		{
			if(Strings.Asc(e.KeyChar)==13)
			{
				btnSubmit.Enabled = false;
				this.Submit();
			}
		}
		/// <summary>
		/// CmbSegment is hidden in InitializeComponent, so it cannot take focus and this handler
		/// fires only if the box is made visible.
		/// </summary>
		private void CmbSegment_KeyPress( Object sender,KeyPressEventArgs e)
		{
			if(Strings.Asc(e.KeyChar)==13)
			{
				btnSubmit.Enabled = false;
				this.Submit();
			}
		}
		#endregion
		
		/// <summary>
		/// Row &gt; 0 excludes header row 0, and the upper bound excludes a Row past the end. With
		/// no row selected, Row is not above 0 and nothing opens. The new frmRiskMgntSub gets the
		/// row's user code, segment 0, product 0, an empty instrument name, the stored
		/// str_riskmanagement and "1". It is centred both before and after loading.
		/// </summary>
		private void cgdSegmentPortfolio_DoubleClick(Object sender,EventArgs e)
		{
			try
			{
				if( cgdSegmentPortfolio.Row > 0 & cgdSegmentPortfolio.Row < cgdSegmentPortfolio.Rows )
				{
					objfrmRiskSub = new frmRiskMgntSub(m_frmmdi);
					objfrmRiskSub.MdiParent = m_frmmdi;
					string instName  = "";
					int segment = 0;
					int segmentProduct  = 0;
					
					// An empty UserCode cell makes ToString throw. The catch below then ends the
					// handler before loadDataFromRMS runs.
					string Usercode =cgdSegmentPortfolio.GetData(cgdSegmentPortfolio.Row, "UserCode").ToString();
					
					
					
					m_frmmdi.RecalCenterPosition(objfrmRiskSub);
					
					objfrmRiskSub.loadDataFromRMS(Usercode, segment, segmentProduct, instName, str_riskmanagement,"1");
					objfrmRiskSub.Text = "Net Position on " + cgdSegmentPortfolio.GetData(cgdSegmentPortfolio.Row, "UserCode") + "  " + instName;
					m_frmmdi.RecalCenterPosition(objfrmRiskSub);
				}
			}
			catch(Exception ex){}
		}
		
		private void cmdClose_Click(Object sender,EventArgs e)
		{
			this.Close();
		}
		
		/// <summary>
		/// When disposing from code, this releases the designer container, then lets Form dispose
		/// its controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if ((disposing)) {
				if ((components != null)) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Grid with 18 columns. Their keys, such as userCode, segment and MTM, come from the
		/// ColumnInfo resource string. All header and fill code addresses columns by these keys.
		/// </summary>
		internal C1.Win.C1FlexGrid.Classic.C1FlexGridClassic cgdSegmentPortfolio;
		internal System.Windows.Forms.Panel pnlBottom;
		internal System.Windows.Forms.Button cmdClose;
		internal System.Windows.Forms.Panel Panel1;
		internal System.Windows.Forms.Button btnSubmit;
		internal System.Windows.Forms.TextBox txtUserCode;
		internal System.Windows.Forms.Label Label5;
		internal System.Windows.Forms.Label lblUsercode;
		/// <summary>
		/// Hidden at design time. Its SelectedIndex is still what Submit sends as the segment, and
		/// loadDataFromRMS resets it to 0.
		/// </summary>
		public System.Windows.Forms.ComboBox CmbSegment;
		internal System.Windows.Forms.Label Label2;
		internal System.Windows.Forms.ComboBox cmbClientType;
		internal System.Windows.Forms.TextBox txtLoc;
		internal System.Windows.Forms.Label Label10;
		private System.ComponentModel.IContainer components;
		
		/// <summary>
		/// Builds the layout: the filter panel docked at the top, the Close button panel at the
		/// bottom, and the grid filling the rest with a single row. Column definitions and grid
		/// styles are loaded from the form's resource file.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSegmentWisePortfolio));
			this.cgdSegmentPortfolio = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
			this.pnlBottom = new System.Windows.Forms.Panel();
			this.cmdClose = new System.Windows.Forms.Button();
			this.Panel1 = new System.Windows.Forms.Panel();
			this.btnSubmit = new System.Windows.Forms.Button();
			this.txtUserCode = new System.Windows.Forms.TextBox();
			this.Label5 = new System.Windows.Forms.Label();
			this.lblUsercode = new System.Windows.Forms.Label();
			this.CmbSegment = new System.Windows.Forms.ComboBox();
			this.Label2 = new System.Windows.Forms.Label();
			this.cmbClientType = new System.Windows.Forms.ComboBox();
			this.txtLoc = new System.Windows.Forms.TextBox();
			this.Label10 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.cgdSegmentPortfolio)).BeginInit();
			this.pnlBottom.SuspendLayout();
			this.Panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// cgdSegmentPortfolio
			// 
			this.cgdSegmentPortfolio.AutoSearch = C1.Win.C1FlexGrid.AutoSearchEnum.FromTop;
			this.cgdSegmentPortfolio.BackColor = System.Drawing.Color.Transparent;
			this.cgdSegmentPortfolio.BackColorAlternate = System.Drawing.Color.FromArgb(231, 238, 248);
			this.cgdSegmentPortfolio.BackColorBkg = System.Drawing.Color.FromArgb(231, 238, 248);
			this.cgdSegmentPortfolio.BackColorFixed = System.Drawing.Color.DarkGray;
			this.cgdSegmentPortfolio.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
			this.cgdSegmentPortfolio.Cols = 18;
			this.cgdSegmentPortfolio.ColumnInfo = resources.GetString("cgdSegmentPortfolio.ColumnInfo");
			this.cgdSegmentPortfolio.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cgdSegmentPortfolio.ExtendLastCol = true;
			this.cgdSegmentPortfolio.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cgdSegmentPortfolio.GridColorFixed = System.Drawing.SystemColors.ControlDark;
			this.cgdSegmentPortfolio.Location = new System.Drawing.Point(0, 51);
			this.cgdSegmentPortfolio.Name = "cgdSegmentPortfolio";
			this.cgdSegmentPortfolio.NodeClosedPicture = null;
			this.cgdSegmentPortfolio.NodeOpenPicture = null;
			this.cgdSegmentPortfolio.OutlineCol = -1;
			this.cgdSegmentPortfolio.Rows = 1;
			this.cgdSegmentPortfolio.Size = new System.Drawing.Size(1150, 323);
			this.cgdSegmentPortfolio.StyleInfo = resources.GetString("cgdSegmentPortfolio.StyleInfo");
			this.cgdSegmentPortfolio.TabIndex = 340;
			this.cgdSegmentPortfolio.TreeColor = System.Drawing.Color.DarkGray;
			this.cgdSegmentPortfolio.DoubleClick += new System.EventHandler(this.cgdSegmentPortfolio_DoubleClick);
			// 
			// pnlBottom
			// 
			this.pnlBottom.BackColor = System.Drawing.Color.Transparent;
			this.pnlBottom.Controls.Add(this.cmdClose);
			this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlBottom.Location = new System.Drawing.Point(0, 374);
			this.pnlBottom.Name = "pnlBottom";
			this.pnlBottom.Size = new System.Drawing.Size(1150, 34);
			this.pnlBottom.TabIndex = 339;
			// 
			// cmdClose
			// 
			this.cmdClose.Location = new System.Drawing.Point(1021, 6);
			this.cmdClose.Name = "cmdClose";
			this.cmdClose.Size = new System.Drawing.Size(75, 23);
			this.cmdClose.TabIndex = 304;
			this.cmdClose.Text = "Close";
			this.cmdClose.UseVisualStyleBackColor = true;
			this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
			// 
			// Panel1
			// 
			this.Panel1.BackColor = System.Drawing.Color.Transparent;
			this.Panel1.Controls.Add(this.btnSubmit);
			this.Panel1.Controls.Add(this.txtUserCode);
			this.Panel1.Controls.Add(this.Label5);
			this.Panel1.Controls.Add(this.lblUsercode);
			this.Panel1.Controls.Add(this.CmbSegment);
			this.Panel1.Controls.Add(this.Label2);
			this.Panel1.Controls.Add(this.cmbClientType);
			this.Panel1.Controls.Add(this.txtLoc);
			this.Panel1.Controls.Add(this.Label10);
			this.Panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.Panel1.Location = new System.Drawing.Point(0, 0);
			this.Panel1.Name = "Panel1";
			this.Panel1.Size = new System.Drawing.Size(1150, 51);
			this.Panel1.TabIndex = 338;
			// 
			// btnSubmit
			// 
			this.btnSubmit.Location = new System.Drawing.Point(705, 15);
			this.btnSubmit.Name = "btnSubmit";
			this.btnSubmit.Size = new System.Drawing.Size(75, 23);
			this.btnSubmit.TabIndex = 326;
			this.btnSubmit.Text = "Submit";
			this.btnSubmit.UseVisualStyleBackColor = true;
			this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
			// 
			// txtUserCode
			// 
			this.txtUserCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtUserCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtUserCode.Location = new System.Drawing.Point(213, 15);
			this.txtUserCode.Name = "txtUserCode";
			this.txtUserCode.Size = new System.Drawing.Size(80, 20);
			this.txtUserCode.TabIndex = 319;
			this.txtUserCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUserCode_KeyPress);
			// 
			// Label5
			// 
			this.Label5.AutoSize = true;
			this.Label5.Location = new System.Drawing.Point(499, 18);
			this.Label5.Name = "Label5";
			this.Label5.Size = new System.Drawing.Size(49, 13);
			this.Label5.TabIndex = 325;
			this.Label5.Text = "Segment";
			this.Label5.Visible = false;
			// 
			// lblUsercode
			// 
			this.lblUsercode.AutoSize = true;
			this.lblUsercode.Location = new System.Drawing.Point(158, 19);
			this.lblUsercode.Name = "lblUsercode";
			this.lblUsercode.Size = new System.Drawing.Size(57, 13);
			this.lblUsercode.TabIndex = 323;
			this.lblUsercode.Text = "User Code";
			// 
			// CmbSegment
			// 
			this.CmbSegment.FormattingEnabled = true;
			this.CmbSegment.Items.AddRange(new object[] {
									"ALL",
									"CASH",
									"DERIVATIVES"});
			this.CmbSegment.Location = new System.Drawing.Point(548, 15);
			this.CmbSegment.Name = "CmbSegment";
			this.CmbSegment.Size = new System.Drawing.Size(101, 21);
			this.CmbSegment.TabIndex = 321;
			this.CmbSegment.Visible = false;
			this.CmbSegment.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CmbSegment_KeyPress);
			// 
			// Label2
			// 
			this.Label2.AutoSize = true;
			this.Label2.Location = new System.Drawing.Point(9, 19);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(48, 13);
			this.Label2.TabIndex = 322;
			this.Label2.Text = "Location";
			// 
			// cmbClientType
			// 
			this.cmbClientType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbClientType.FormattingEnabled = true;
			this.cmbClientType.Items.AddRange(new object[] {
									"ALL",
									"CLI-RETAIL",
									"CLI-RETAIL-NRI",
									"CLI-ONLINE",
									"CLI-ONLINE-NRI",
									"HNI",
									"CLI-DMA",
									"FII"});
			this.cmbClientType.Location = new System.Drawing.Point(377, 15);
			this.cmbClientType.Name = "cmbClientType";
			this.cmbClientType.Size = new System.Drawing.Size(106, 21);
			this.cmbClientType.TabIndex = 320;
			this.cmbClientType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbClientType_KeyPress);
			// 
			// txtLoc
			// 
			this.txtLoc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtLoc.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtLoc.Location = new System.Drawing.Point(57, 15);
			this.txtLoc.Name = "txtLoc";
			this.txtLoc.Size = new System.Drawing.Size(80, 20);
			this.txtLoc.TabIndex = 318;
			this.txtLoc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLoc_KeyPress);
			// 
			// Label10
			// 
			this.Label10.AutoSize = true;
			this.Label10.Location = new System.Drawing.Point(312, 20);
			this.Label10.Name = "Label10";
			this.Label10.Size = new System.Drawing.Size(57, 13);
			this.Label10.TabIndex = 324;
			this.Label10.Text = "ClientType";
			// 
			// frmSegmentWisePortfolio
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1150, 408);
			this.Controls.Add(this.cgdSegmentPortfolio);
			this.Controls.Add(this.pnlBottom);
			this.Controls.Add(this.Panel1);
			this.Name = "frmSegmentWisePortfolio";
			this.Text = "Exchange Wise Portfolio";
			this.Load += new System.EventHandler(this.frmSegmentWisePortfolio_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSegmentWisePortfolio_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.cgdSegmentPortfolio)).EndInit();
			this.pnlBottom.ResumeLayout(false);
			this.Panel1.ResumeLayout(false);
			this.Panel1.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
