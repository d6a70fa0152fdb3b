/*
 * Runs the order book window's paging, context menus, status strip controls, grid layout and
 * colour tools, Excel export and symbol hand-off. NextPrevClick rebuilds an order book request
 * from the stored filter in m_ordStatusInfo and moves through pages with the counter m_NextCount,
 * the page size m_RowCount and the sign of m_Direction. The filter and view handlers update
 * m_OrderFilterClass and then call GetFilterDetails and SendQuery. The status strip items come
 * from setTextBox and setToolstripButton, which create tsTxt, tsbNext and tsbPrev, so they must
 * run before paging, export or the client-code box are used. GetOrdStatusSymbol and
 * GetOrderStatusSymbol read the selected grid row into a SelectedSymbol.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Classic;
using System.Web.Services.Protocols;


using OMSMessagingAPI;
using OMSMessagingAPI.Messages;
using OMSMessagingAPI.Messages.Order.Request;
using OMSMessagingAPI.Messages.Order.Response;
using OMSMessagingAPI.Messages.Report.Request;
using OMSMessagingAPI.Messages.Report.Response;


namespace Trading
{
    public partial class OrderStatus : System.Windows.Forms.Form
    {
        #region "Instance Variables"  

        /// <summary>
        /// DTO factory that NextPrevClick uses to build order book requests; sendOrderStatusQuery
        /// fetches its own instance instead.
        /// </summary>
        public OMSDTOFactory lobjDTOFactory = OMSDTOFactory.getInstance();

        #endregion

        #region "Next and Previous buttons"

        /// <summary>
        /// Pages the order book forward on "N" or back on "P", repeating the last query's filter.
        /// Any other value sends an unchanged request. Results replace the grid rows, and the Next
        /// and Prev buttons and menu items are shown or hidden to match.
        /// </summary>
        private void NextPrevClick(string m_NextPrev)
        {          
            OrderBookRequest lobjOrderStatus = this.lobjDTOFactory.getOrderBookRequest(); ;
            ReportResponse lobjStatusResponse;

            // Entering user, ordering client, venue, role and security are sent on every page, so
            // each page is drawn from the same set the first query used.
            lobjOrderStatus.setEnteringUserCode(m_ordStatusInfo.SetGetOrdering_User_id.Trim());
            lobjOrderStatus.setOrderingUserCode(m_ordStatusInfo.SetGetOrdering_client_id.Trim());
            lobjOrderStatus.setVenueCode(m_ordStatusInfo.SetGetExchange);
            lobjOrderStatus.setRoleID(MdiTrading.UserDetails.GetRoleID().ToString());
            lobjOrderStatus.setSecurityCode(m_ordStatusInfo.SetGetLookup_symbol);

            // Contract fields are added only when the venue is a known exchange whose type is
            // "FO". The casts need the stored expiry date and strike price to be set for such
            // exchanges.
            if((m_ordStatusInfo.SetGetExchange != null) && MdiTrading.CurrentExchanges.ContainsKey(m_ordStatusInfo.SetGetExchange))
            {
                ExchangeHelper lExgHlp = MdiTrading.CurrentExchanges[m_ordStatusInfo.SetGetExchange];
                if(lExgHlp.SetGetExgType.Equals("FO"))
                {
                    lobjOrderStatus.setInstrumentType(m_ordStatusInfo.SetGetInstType);
                    lobjOrderStatus.setExpirationDate((DateTime)m_ordStatusInfo.SetGetExpDate);
                    lobjOrderStatus.setStrikePrice((double)m_ordStatusInfo.SetGetStrikePrice);
                    lobjOrderStatus.setCallPut(m_ordStatusInfo.SetGetCallPut);
                    lobjOrderStatus.setStyle(m_ordStatusInfo.SetGetStyle);
                }
            }            

            lobjOrderStatus.setProductType((int)m_ordStatusInfo.SetGetProduct_type);
            lobjOrderStatus.setOrderStatus((int)m_ordStatusInfo.SetGetstrOrdStatus);
            
            //Setting iniates query mode flag and session key
			lobjOrderStatus.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
            // false marks this request as a page of the running query, not a fresh one.
            lobjOrderStatus.setInitRequest(false);

            // Next advances the counter first, then starts at the first row of the new page. With
            // m_RowCount 50 and m_NextCount going from 0 to 1, the request starts at row 51.
            if (m_NextPrev.Equals("N"))
            {
                m_NextCount++;
                lobjOrderStatus.setRowNo((m_NextCount * m_RowCount) + 1);
                lobjOrderStatus.setDirection(m_Direction);
            }
            else if (m_NextPrev.Equals("P"))
            {
                // Previous sends the first row of the current page with the direction reversed,
                // and only then steps the counter back. With m_RowCount 50 and m_NextCount 2, the
                // request carries row 101 with direction -m_Direction, and the counter becomes 1.
                lobjOrderStatus.setRowNo((m_NextCount * m_RowCount) + 1);
                lobjOrderStatus.setDirection(m_Direction * (-1));
                m_NextCount--;
            }

			try
			{
                // An error code of 0 means success, a positive code means a server-reported error,
                // and a negative code changes neither the grid nor the messages. The rows are read
                // from the second table of the returned dataset.
                lobjStatusResponse = (ReportResponse)MdiTrading.ltOMSService.getOrderBook(lobjOrderStatus);
				if (lobjStatusResponse.getDTOHeader().getErrorCode() == 0)
				{
                    b_IsQueryActive = true;
                    DataTable lTable = lobjStatusResponse.getDataset().Tables[1];
					// Cutting the grid back to its header row before SetOrderBookInfo keeps rows
					// from the previous page out of the new one.
					fgcOrderStatus.Rows = 1;
					// The order log menu stays off until a data row is selected again further
					// down.
					contextMnuOrderLog.Enabled = false;
					SetOrderBookInfo(lTable);
                    //Disable page skip if NO Next Page
                    EnableDisableNextButton(true);
                    // With the HO Server box checked and a total count available, Next is turned
                    // off once the rows seen reach the total. With m_RowCount 50, m_NextCount 2
                    // and m_Direction 1, a count of 101 or less disables it.
                    if (tsChkQry.Checked && OrdCount != null && count <= m_NextCount * m_RowCount + m_Direction)
                    {
                            EnableDisableNextButton(false);
                    }
                    // A short page means nothing lies beyond it in the direction just travelled,
                    // so only that direction's button and menu item are hidden.
                    if (lTable.Rows.Count < m_RowCount)
					{
						if (m_NextPrev.Equals("N"))
						{
							contextMnuNext.Enabled = false;
							tsbNext.Enabled = false;
                            tsbNext.Visible = false;
						}
						else if (m_NextPrev.Equals("P"))
						{
							contextMnuPrevious.Enabled = false;
							tsbPrev.Enabled = false;
                            tsbPrev.Visible = false;
						}
					}
				}
				else if (lobjStatusResponse.getDTOHeader().getErrorCode() > 0)
				{
					// On a server error the grid is emptied and its data source cleared. The
					// mapped error text is shown if the code is known, otherwise a no-data status.
					fgcOrderStatus.DataSource = null;
					fgcOrderStatus.Rows = 1;
					contextMnuOrderLog.Enabled = false;
					if (MdiTrading.ErrCodes.m_Errorcode.ContainsKey(lobjStatusResponse.getDTOHeader().getErrorCode()))
					{
						MessageBox.Show(MdiTrading.ErrCodes.m_Errorcode[lobjStatusResponse.getDTOHeader().getErrorCode()].ToString(), MdiTrading.resources.GetString("message29"), MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                        frmMdi.SetStausMessage(MdiTrading.ErrCodes.m_Errorcode[lobjStatusResponse.getDTOHeader().getErrorCode()].ToString());
					}
					else
					{
						frmMdi.SetStausMessage(MdiTrading.resources.GetString("No data corresponding to the query"));
					}
					// The page counter resets, so the Prev controls below are hidden, and the next
					// Next request starts from the second page.
					m_NextCount = 0;
				}

				// Selecting the top data row and running SelectRow_Process keeps dependent views
				// in step with the new page. It also turns the order log menu back on.
				if(fgcOrderStatus.Rows > 1)
				{
					fgcOrderStatus.Select(1, 1);//Select the row which in top
					fgcOrderStatus.Focus();
					SelectRow_Process();
					contextMnuOrderLog.Enabled = true;
				}

				// Prev is available only while the counter is above zero, that is, when a page
				// before the current one exists.
				if (m_NextCount > 0)
				{
					contextMnuPrevious.Enabled = true;
					tsbPrev.Enabled = true;
                    tsbPrev.Visible = true;
				}
				else
				{
					contextMnuPrevious.Enabled = false;
					tsbPrev.Enabled = false;
                    tsbPrev.Visible = false;
				}
			}
			catch (Exception ex)
			{
				// Any exception leaves the same state as a server error: empty grid, page counter
				// at zero and a no-data status. It does not update the Prev controls, which keep
				// their previous state.
				fgcOrderStatus.DataSource = null;
				fgcOrderStatus.Rows = 1;
				contextMnuOrderLog.Enabled = false;
				m_NextCount = 0;										
				frmMdi.SetStausMessage(MdiTrading.resources.GetString("No data corresponding to the query"));
			}
        }

        /// <summary>
        /// Shared by the status strip Next button and its menu item.
        /// </summary>
        private void btnNextPage_Click(object sender, EventArgs e)
        {
            NextPrevClick("N");
        }

        private void btnPrevPage_Click(object sender, EventArgs e)
        {
            NextPrevClick("P");
        }

        #endregion

        /// <summary>
        /// Return the selected symbol from Order Status window
        /// </summary>
        /// <returns></returns>
        public SelectedSymbol GetOrdStatusSymbol()
        {
            // An empty SelectedSymbol is returned when the grid has only its header row or the
            // cursor is on row 0. The values are read from RowSel, the selection row.
            SelectedSymbol m_SelSymb = new SelectedSymbol();
            if (fgcOrderStatus.Rows > 1 && fgcOrderStatus.Row > 0)
            {
                m_SelSymb.strSymbol = fgcOrderStatus.GetData(fgcOrderStatus.RowSel, "symbol").ToString();
                m_SelSymb.strSeries = fgcOrderStatus.GetData(fgcOrderStatus.RowSel, "Series").ToString();
                m_SelSymb.strExchange = fgcOrderStatus.GetData(fgcOrderStatus.RowSel, "exchange").ToString();
                m_SelSymb.strProductType = fgcOrderStatus.GetData(fgcOrderStatus.RowSel, "product").ToString();
                // Contract fields are read only for a known exchange of type "FO". Option type is
                // the trimmed call/put value joined to the trimmed style. For example, "C " and "
                // E" give "CE", and a missing cell adds nothing.
                if (MdiTrading.CurrentExchanges.ContainsKey(m_SelSymb.strExchange))
                {
                    ExchangeHelper lExgHlp = MdiTrading.CurrentExchanges[m_SelSymb.strExchange];
                    if (lExgHlp.SetGetExgType.Equals("FO"))
                    {
                        String lstrOptType = "",lstrStyle="";
                        m_SelSymb.strInstType = fgcOrderStatus.GetData(fgcOrderStatus.RowSel, "instType").ToString();
                        m_SelSymb.strExpDate = fgcOrderStatus.GetData(fgcOrderStatus.RowSel, "expDate").ToString();
                        if (fgcOrderStatus.GetData(fgcOrderStatus.RowSel, "strikePrice") != null)
                        {
                            m_SelSymb.strStrike = fgcOrderStatus.GetData(fgcOrderStatus.RowSel, "strikePrice").ToString();
                        }
                        if (fgcOrderStatus.GetData(fgcOrderStatus.RowSel, "callPut") != null)
                        {
                            lstrOptType = fgcOrderStatus.GetData(fgcOrderStatus.RowSel, "callPut").ToString();
                        }
                        if (fgcOrderStatus.GetData(fgcOrderStatus.RowSel, "style") != null)
                        {
                            lstrStyle = fgcOrderStatus.GetData(fgcOrderStatus.RowSel, "style").ToString();
                        }
                        m_SelSymb.strOptType = lstrOptType.Trim() + lstrStyle.Trim(); 
                    }
                }
                // The user code comes from the window's user id box, not from the row.
                // GetOrderStatusSymbol reads it from the row's clientId cell instead.
                m_SelSymb.strUserCode = this.txtUserId.Text;
            }
            return m_SelSymb;
        }

        #region Evergreen Report - 22 - OrderStatus

        /// <summary>
        /// Opens the filter dialog modally with the client type locked. Only on OK are the dialog's
        /// values applied to m_OrderFilterClass and the query re-sent.
        /// </summary>
        private void contextMnuFilterBy_Click(object sender, EventArgs e)
        {
            m_OrdFilterFrm = new OrderFilterForm(m_OrderFilterClass,this.frmMdi);
            m_OrdFilterFrm.cmbClientType.Enabled = false;
            m_OrdFilterFrm.ShowDialog();
            if (m_OrdFilterFrm.isOk)
            {
                m_OrdFilterFrm.gettFilterformData();
                this.GetFilterDetails(m_OrderFilterClass);
                this.SendQuery();
                // The View submenu is re-synced so that only the entry whose text before its first
                // '-' equals the new status is checked. For example, "OPEN-x" matches "OPEN".
                foreach (ToolStripMenuItem tsChld in this.contextMnuView.DropDownItems)
                {
                    tsChld.Checked = false;
                    if (tsChld.Text.Split('-')[0].Equals(m_OrderFilterClass.SetGetOrdStatus))
                    {
                        tsChld.Checked = true;
                    }
                }
            }
        }

        /// <summary>
        /// Serves as the handler for any View entry. The clicked item becomes the only checked one,
        /// and its whole text becomes the status filter before the query is re-sent.
        /// </summary>
        private void contextMnuALL_Click(object sender, EventArgs e)
        {
            foreach (ToolStripMenuItem tsChld in this.contextMnuView.DropDownItems)
            {
                tsChld.Checked = false;
            }
            ((ToolStripMenuItem)sender).Checked = true;
            m_OrderFilterClass.SetGetOrdStatus = ((ToolStripMenuItem)sender).Text;
            this.GetFilterDetails(m_OrderFilterClass);
            SendQuery();
        }

        #endregion

        #region Evergreen - OrderBook
        /// <summary>
        /// Builds the status strip's left side at fixed positions: 0 a "Client Code" label, 1 the
        /// upper-case client code box, 2 the "HO Server" check and 3 the "Show Filter Bar" check.
        /// The label and box are created and inserted only while tsChkQry is not yet on the strip.
        /// </summary>
        public void setTextBox()
        {
            ToolStripStatusLabel ts=new ToolStripStatusLabel();
            if (!statusStripOrdStatus.Items.Contains(tsChkQry))
            {
                ts.BackColor = Color.Transparent;
                ts.Text = "Client Code";
                if (!statusStripOrdStatus.Items.Contains(ts))
                {
                statusStripOrdStatus.Items.Insert(0, ts);
            }
            // A 63x20 box that upper-cases input. Enter in it runs a query and Escape closes the
            // window; see tsTxt_KeyDown.
            tsTxt = new ToolStripTextBox();
            tsTxt.Size = new Size(63, 20);
            tsTxt.CharacterCasing = CharacterCasing.Upper;
            tsTxt.BorderStyle = BorderStyle.Fixed3D;
            tsTxt.Anchor = AnchorStyles.Bottom;
            tsTxt.KeyDown += new KeyEventHandler(tsTxt_KeyDown);
            tsTxt.KeyPress += new KeyPressEventHandler(tsTxt_KeyPress);

               if (!statusStripOrdStatus.Items.Contains(tsTxt))
               {
                statusStripOrdStatus.Items.Insert(1, tsTxt);
            }

            // A client login is locked to its own code, upper-cased, so it cannot query other
            // clients.
            if (MdiTrading.UserDetails != null && MdiTrading.UserDetails.m_bClient)
            {
                tsTxt.Text = MdiTrading.UserDetails.m_UserCode.ToUpper();
                tsTxt.Enabled = false;
            }
            }
            // The Contains checks make these two inserts happen at most once, even when the method
            // runs again.
            if (!statusStripOrdStatus.Items.Contains(tsChkQry))
            {
            tsChkQry.Text = "HO Server";
            tsChkQry.BackColor = Color.Transparent;
                statusStripOrdStatus.Items.Insert(2, tsChkQry);
            }
            if (!statusStripOrdStatus.Items.Contains(tsChkFilter))
            {
                tsChkFilter.Text = "Show Filter Bar";
                tsChkFilter.BackColor = Color.Transparent;
                statusStripOrdStatus.Items.Insert(3, tsChkFilter);
            }
        }

        /// <summary>
        /// Creates the paging buttons and appends them to the end of the strip, Prev before Next.
        /// Both start hidden and disabled, and NextPrevClick reveals them as pages allow.
        /// </summary>
        public void setToolstripButton()
        {
             tsbNext=new ToolStripButton(Trading.Properties.Resources.Next);
            tsbNext.BackColor = Color.Transparent;
            tsbNext.ForeColor = Color.Red;
            tsbNext.ToolTipText = "Next page";
            tsbNext.Font = new Font("Tahoma", 9, FontStyle.Bold);
            tsbNext.Click += new EventHandler(btnNextPage_Click);

            tsbPrev=new ToolStripButton(Trading.Properties.Resources.Prev);
            tsbPrev.BackColor = Color.Transparent;
            tsbPrev.ForeColor = Color.Green;
            tsbPrev.ToolTipText = "Prev page";
            tsbPrev.Font = new Font("Tahoma", 9, FontStyle.Bold);
            tsbPrev.Click += new EventHandler(btnPrevPage_Click);
            
            if(!statusStripOrdStatus.Items.Contains(tsbPrev))
            {
                statusStripOrdStatus.Items.Add(tsbPrev);
            }
            if(!statusStripOrdStatus.Items.Contains(tsbNext))
            {
                statusStripOrdStatus.Items.Add(tsbNext);
            }
            tsbNext.Enabled = false;
            tsbNext.Visible = false;
            tsbPrev.Enabled = false;
            tsbPrev.Visible = false;
        }

        private void tsTxt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking a backslash as handled keeps it out of the client code box.
            if (e.KeyChar.Equals('\\'))
                e.Handled = true;
        }

        /// <summary>
        /// Escape closes the window. Enter stores the typed code as the user filter, resets the
        /// status combo to "ALL" and sends a new query.
        /// </summary>
        private void tsTxt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                btnClose_Click(null, null);
            }
            if (e.KeyCode == Keys.Enter)
            {
                m_OrderFilterClass.SetGetUserCode = tsTxt.Text;
                this.cmbStatus.SelectedItem = "ALL";
                SendQuery();
            }
        }


        private void fieldChooserToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A saved colour scheme is put back on the grid before the column chooser opens.
            AddRemoveCols f1 = new AddRemoveCols();
            
            saveandrestre = new SaveAndRestore3();
            if (isSaved)
            {
                fgcOrderStatus.BackColor = buyRowColor;
                fgcOrderStatus.BackColorAlternate = sellRowColor;
            }
            f1.AddColumnToList(this, ref fgcOrderStatus, ref m_WidthDict, saveandrestre);
            // After the chooser runs, the selection checkbox column is forced back to position 0
            // and Type to position 1, and Type is made visible, whatever the user picked.
            fgcOrderStatus.ColumnCollection["chkSelect"].Move(0);
            fgcOrderStatus.ColumnCollection["Type"].Move(1);
            fgcOrderStatus.set_ColHidden(fgcOrderStatus.ColumnCollection.IndexOf("Type"), false);
        }


        private void saveCurrentStatusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The grid layout is saved with no child grid. The workspace name is used as the file
            // only in cascade style, otherwise an empty name is passed. CloseFile follows Save to
            // finish the file.
            string strFile = "";
            C1FlexGridClassic fgchildorder = null;
            saveandrestre = new SaveAndRestore3();
            if (isSaved)
            {
                fgcOrderStatus.BackColor = buyRowColor;
                fgcOrderStatus.BackColorAlternate = sellRowColor;
            }
            if (pWrkSpc != null && pWrkSpc.m_wrkSpcStyle.ToString() == "STYLE_CASCADE")
            {
                strFile = pWrkSpc.m_wrkSpcName;
            }            
            saveandrestre.Save(this, fgcOrderStatus, fgchildorder, false, strFile);
            saveandrestre.CloseFile();
        }

        public void colorFontSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // With saved colours, the dialog opens with the stored row colours. Otherwise it uses
            // the order status defaults. Buy/sell options are hidden in the dialog.
            bool accessOption = false;
            ColorFontSettings f2 = new ColorFontSettings(ref fgcOrderStatus, accessOption);
            try
            {
                if (isSaved)
                {
                    f2.fontChanges(buyRowColor, sellRowColor);
                }
                else
                {
                    f2.isOrderStatus();
                    isSaved = false;
                }
                f2.ColorFontSetFormName(this, accessOption);
                f2.setLabelName();
                f2.hideBuySell();
                f2.ShowDialog();
                // On Apply, the dialog's two colours are stored in the buy and sell row fields and
                // isSaved is set to false.
                if (f2.IsApply)
                {
                    buyRowColor = f2.Sellcolor;
                    sellRowColor = f2.BuyColor;
                    isSaved = false;
                }
            }
            catch 
            {
            }
        }

        private void ExporttoExcel(C1FlexGridClassic fgcGrid)
        {
            try
            {
                // strFile starts empty, so the save dialog is always shown. Its suggested name is
                // "Orderbook" followed by the client code in tsTxt.
                string strFile = "";
                SaveFileDialog f1 = new SaveFileDialog();
                f1.AddExtension = true;
                f1.CheckPathExists = true;
                f1.Filter = "Excel Workbooks (*.xls) | *.xls";
                f1.OverwritePrompt = true;
                f1.FileName = "Orderbook" + tsTxt.Text;
                f1.Title = "Save Excel Formatted Report";
                if (strFile.Equals(""))
                {

                    if (f1.ShowDialog() == DialogResult.OK)
                    {
                        strFile = f1.FileName;
                    }
                    else
                    {
                        // The working directory is reset to the application path after the dialog,
                        // both on cancel and after saving, so that later relative paths still
                        // resolve there.
                        Environment.CurrentDirectory = MdiTrading.AppPath;
                        return;
                    }

                }
                // The sheet is named "Orderbook", and IncludeFixedCells writes the header row
                // along with the data. Any failure is only logged.
                fgcGrid.SaveExcel(strFile, "Orderbook", C1.Win.C1FlexGrid.FileFlags.IncludeFixedCells);
                Environment.CurrentDirectory = MdiTrading.AppPath;
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Exprt to excel error in Order Status");
            }
        }

        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ExporttoExcel(this.fgcOrderStatus);
        }
        #endregion

        #region Evergreen Report - 28 - Modify, Cancel, Refresh - 01

        /// <summary>
        /// Loads all OMS orders at once through a general report request, not the paged order book
        /// call. Next is disabled first because this result is not paged. The m_TranID argument is
        /// not read.
        /// </summary>
        public void sendOrderStatusQuery(string m_TranID)
        {
            try
            {
                EnableDisableNextButton(false);
                fgcOrderStatus.Rows = 1;
                OMSDTOFactory lobjDTOFactory = OMSDTOFactory.getInstance();

                // Method 119 with type filter "GET_OMS_ORDERS" and an initial request flag is sent
                // to the topic formed from the OMS number plus ".RPT.REQ". Rows come back in the
                // dataset's "Result" table.
                GeneralMessageRequest lobjGnlMsg = lobjDTOFactory.getGeneralMessageRequest();
                lobjGnlMsg.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
                lobjGnlMsg.getDTOHeader().setLoginID(MdiTrading.loginID);
                lobjGnlMsg.setMethodName(119); //Integer
                lobjGnlMsg.setInitRequest(true);
                lobjGnlMsg.setTypeFilter("GET_OMS_ORDERS");

                OMSTopic lReqTopic = new OMSTopic(MdiTrading.m_OMSNO + ".RPT.REQ");

                ReportResponse lobjgenrlResponse = (ReportResponse)MdiTrading.ltOMSService.GeneralReport(lobjGnlMsg, lReqTopic);

                if (lobjgenrlResponse.getDTOHeader().getErrorCode() == 0)
                {
                    DataTable lTable = lobjgenrlResponse.getDataset().Tables["Result"];

                    fgcOrderStatus.Rows = 1;
                    SetOrderBookInfo(lTable);
                }
                else if (lobjgenrlResponse.getDTOHeader().getErrorCode() > 0)
                {
                    if (MdiTrading.ErrCodes.m_Errorcode.ContainsKey(lobjgenrlResponse.getDTOHeader().getErrorCode()))
                    {
                        
                        MessageBox.Show(MdiTrading.ErrCodes.m_Errorcode[lobjgenrlResponse.getDTOHeader().getErrorCode()].ToString(), MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                        frmMdi.SetStausMessage(MdiTrading.ErrCodes.m_Errorcode[lobjgenrlResponse.getDTOHeader().getErrorCode()].ToString(), Color.Red);
                    }
                    else
                    {
                        frmMdi.SetStausMessage(MdiTrading.resources.GetString("No data corresponding to the query"));
                    }
                }
                // When rows arrived, the top one is selected so that SelectRow_Process and the
                // order log menu follow it, as in NextPrevClick.
                if (fgcOrderStatus.Rows > 1)
                {
                    fgcOrderStatus.Select(1, 1);//Select the row which in top
                    fgcOrderStatus.Focus();
                    SelectRow_Process();
                    contextMnuOrderLog.Enabled = true;
                }             
            }
            catch (Exception ex)
            {
                // An exception leaves only the header row and turns off the order log menu.
                fgcOrderStatus.Rows = 1;
                contextMnuOrderLog.Enabled = false;
                frmMdi.SetStausMessage(MdiTrading.resources.GetString("No data corresponding to the query"));
            }

        }
        #endregion
        /// <summary>
        /// Set the Workspace
        /// </summary>
        /// <param name="aWrkSpc">Workspace object</param>
        public void SetWorkSpace(Workspace aWrkSpc)
        {
            // The stored workspace decides the file name used when the grid layout is saved.
            pWrkSpc = aWrkSpc;
        }

        #region selecting symbols to link chart

        /// <summary>
        /// Return selected symbol details from OrderStatus window
        /// </summary>
        /// <returns>SelectedSymbol object</returns>
        public SelectedSymbol GetOrderStatusSymbol()
        {
            // Reads from whichever grid has focus: the order grid or the executed-order grid. The
            // executed grid is checked second, so its values win if both report focus. With
            // neither focused, the result stays empty.
            SelectedSymbol m_SelSymb = new SelectedSymbol();
            if (fgcOrderStatus.Rows > 1 && fgcOrderStatus.Row > 0 && fgcOrderStatus.Focused)
            {
                m_SelSymb.strSymbol = fgcOrderStatus.GetData(fgcOrderStatus.RowSel, "symbol").ToString();
                m_SelSymb.strSeries = fgcOrderStatus.GetData(fgcOrderStatus.RowSel, "Series").ToString();
                m_SelSymb.strExchange = fgcOrderStatus.GetData(fgcOrderStatus.RowSel, "exchange").ToString();
                m_SelSymb.strProductType = fgcOrderStatus.GetData(fgcOrderStatus.RowSel, "product").ToString();
                if (MdiTrading.CurrentExchanges.ContainsKey(m_SelSymb.strExchange))
                {
                    ExchangeHelper lExgHlp = MdiTrading.CurrentExchanges[m_SelSymb.strExchange];
                    if (lExgHlp.SetGetExgType.Equals("FO"))
                    {
                        String lstrOptType = "", lstrStyle = "";
                        m_SelSymb.strInstType = fgcOrderStatus.GetData(fgcOrderStatus.RowSel, "instType").ToString();
                        m_SelSymb.strExpDate = fgcOrderStatus.GetData(fgcOrderStatus.RowSel, "expDate").ToString();
                        if (fgcOrderStatus.GetData(fgcOrderStatus.RowSel, "strikePrice") != null)
                        {
                            m_SelSymb.strStrike = fgcOrderStatus.GetData(fgcOrderStatus.RowSel, "strikePrice").ToString();
                        }
                        if (fgcOrderStatus.GetData(fgcOrderStatus.RowSel, "callPut") != null)
                        {
                            lstrOptType = fgcOrderStatus.GetData(fgcOrderStatus.RowSel, "callPut").ToString();
                        }
                        if (fgcOrderStatus.GetData(fgcOrderStatus.RowSel, "style") != null)
                        {
                            lstrStyle = fgcOrderStatus.GetData(fgcOrderStatus.RowSel, "style").ToString();
                        }
                        m_SelSymb.strOptType = lstrOptType.Trim() + lstrStyle.Trim();
                      }
                      // execactive records which grid supplied the symbol. It is set only when the
                      // row's exchange is known, and keeps its old value otherwise.
                      execactive=false;
                }
                   // Here the user code is the row's clientId cell, so it follows the selected
                   // order rather than the window's user box.
                   m_SelSymb.strUserCode = fgcOrderStatus.GetData(fgcOrderStatus.RowSel, "clientId").ToString();
            }
            // Same field reads as above, taken from the executed-order grid's selection row.
            if (fgcExecOrderStatus.Rows > 1 && fgcExecOrderStatus.Row > 0 && fgcExecOrderStatus.Focused)
            {
                m_SelSymb.strSymbol = fgcExecOrderStatus.GetData(fgcExecOrderStatus.RowSel, "symbol").ToString();
                m_SelSymb.strSeries = fgcExecOrderStatus.GetData(fgcExecOrderStatus.RowSel, "Series").ToString();
                m_SelSymb.strExchange = fgcExecOrderStatus.GetData(fgcExecOrderStatus.RowSel, "exchange").ToString();
                m_SelSymb.strProductType = fgcExecOrderStatus.GetData(fgcExecOrderStatus.RowSel, "product").ToString();
                if (MdiTrading.CurrentExchanges.ContainsKey(m_SelSymb.strExchange))
                {
                    ExchangeHelper lExgHlp = MdiTrading.CurrentExchanges[m_SelSymb.strExchange];
                    if (lExgHlp.SetGetExgType.Equals("FO"))
                    {
                        String lstrOptType = "", lstrStyle = "";
                        m_SelSymb.strInstType = fgcExecOrderStatus.GetData(fgcExecOrderStatus.RowSel, "instType").ToString();
                        m_SelSymb.strExpDate = fgcExecOrderStatus.GetData(fgcExecOrderStatus.RowSel, "expDate").ToString();
                        if (fgcExecOrderStatus.GetData(fgcExecOrderStatus.RowSel, "strikePrice") != null)
                        {
                            m_SelSymb.strStrike = fgcExecOrderStatus.GetData(fgcExecOrderStatus.RowSel, "strikePrice").ToString();
                        }
                        if (fgcExecOrderStatus.GetData(fgcExecOrderStatus.RowSel, "callPut") != null)
                        {
                            lstrOptType = fgcExecOrderStatus.GetData(fgcExecOrderStatus.RowSel, "callPut").ToString();
                        }
                        if (fgcExecOrderStatus.GetData(fgcExecOrderStatus.RowSel, "style") != null)
                        {
                            lstrStyle = fgcExecOrderStatus.GetData(fgcExecOrderStatus.RowSel, "style").ToString();
                        }
                        m_SelSymb.strOptType = lstrOptType.Trim() + lstrStyle.Trim();
                    }
                    // true marks the executed-order grid as the source for the linked chart.
                    execactive = true;
                }
                m_SelSymb.strUserCode = fgcExecOrderStatus.GetData(fgcExecOrderStatus.RowSel, "clientId").ToString();
            }
            return m_SelSymb;
        }
        #endregion
    }
}   //namespace Trading
