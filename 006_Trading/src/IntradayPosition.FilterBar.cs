/*
 * Runs the filter toolbar and context menu of the intraday position form. It mails the position
 * grid as an HTML report, turns the buy and sell menu items on and off, saves settings, and keeps
 * the toolbar combo boxes in step with one another. Most selection handlers look up the
 * ExchangeHelper for the selected exchange name in MdiTrading.CurrentExchanges. They then refill
 * the combos further down the chain (instrument type, symbol, expiry, strike) through LoadSymbol,
 * LoadDates and LoadStrikePrice, and the series combo through LoadSeries. These loaders share the
 * a_SymList, a_DateList and a_strikeList fields, which the helper fills by ref, and each loader
 * puts "ALL" first, so index 0 means no filter. The order of calls matters: LoadDates reads the
 * symbol that LoadSymbol selects, and LoadStrikePrice reads the expiry that LoadDates selects.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid.Classic;
using C1.Win.C1FlexGrid;


using OMSMessagingAPI;
using OMSMessagingAPI.Messages;
using OMSMessagingAPI.Messages.Report.Request;
using OMSMessagingAPI.Messages.Report.Response;

namespace Trading
{
    public partial class IntradayPosition : MagicForm
    {
        /// <summary>
        /// Looks up the e-mail address of the client chosen in cmbTradeCode with a report request
        /// to the OMS. It then builds an HTML page from the grid plus a totals row and opens it in
        /// a SendMail dialog. Any exception thrown inside the body is caught by the empty catch at
        /// the end, so the handler returns without showing a message.
        /// </summary>
        private void mnuSendMail_Click(object sender, EventArgs e)
        {
            try
            {
                if (cmbTradeCode.Text != null)
                {
                    // "ALL" names no single client and so no single address; that choice drops to
                    // the "Select the client id" prompt in the else branch.
                    if (cmbTradeCode.Text != "ALL")
                    {
                        // The request header carries the session login ID and session key. The
                        // ordering user is the selected client and the entering user is the
                        // logged-in user.
                        lobjDTOFactoryMail = OMSDTOFactory.getInstance();
                        DataTable dt;
                        GeneralMessageRequest reportRequest = lobjDTOFactoryMail.getGeneralMessageRequest();
                        reportRequest.getDTOHeader().setLoginID(MdiTrading.loginID);
                        reportRequest.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
                        reportRequest.setOrderingUserCode(cmbTradeCode.Text);
                        reportRequest.setEnteringUserCode(MdiTrading.UserDetails.m_UserCode);

                        reportRequest.setMethodName(24);


                        // The topic name is the OMS number with ".RPT.REQ" appended; for example,
                        // an m_OMSNO of "3" gives the topic "3.RPT.REQ".
                        OMSTopic okTopic = new OMSTopic(MdiTrading.m_OMSNO + ".RPT.REQ");
                        // The cast throws InvalidCastException if the service returns another
                        // response type, and the outer catch then ends the handler.
                        ReportResponse reportResponse = (ReportResponse)MdiTrading.ltOMSService.GeneralReport(reportRequest, okTopic);

                        // An error code of 0 means success. Any other code is handled by the
                        // message lookup in the else branch below.
                        if (reportResponse.getDTOHeader().getErrorCode() == 0)
                        {

                            // Only the table named "Result" is read. If that table is missing, dt
                            // is null, and this is handled the same way as an empty table.
                            dt = reportResponse.getDataset().Tables["Result"];
                            if (dt != null && dt.Rows.Count > 0)
                            {
                                // Every row is visited, so strMailId ends up holding the address
                                // from the last row. A row whose value is the single
                                // null-character string stops the whole send, even when earlier
                                // rows had addresses.
                                foreach (DataRow dr in dt.Rows)
                                {
                                    string strMail = GetVal(dr, "EMAILID", dt).ToString();
                                    if (strMail != "\0")
                                    {
                                        this.strMailId = GetVal(dr, "EMAILID", dt).ToString();
                                    }
                                    else
                                    {
                                        MessageBox.Show("NO Mail id for client", MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                                        return;
                                    }
                                }
                            }
                            else
                            {
                                // A response with no "Result" table, or an empty one, is treated
                                // the same as a client with no address.
                                MessageBox.Show("NO Mail id for client", MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                                return;
                            }
                            bool isIntPos = true;
                            {
                                int noOfRows = 0;
                                int noOfCols = 0;
                                int statSendFrom = 1;
                                string strTitle;

                                // Rows on the Classic grid is its total row count, and the count
                                // includes the fixed header row. Both counts are passed unchanged
                                // to CreateHtmlPageReport along with the flags above and the
                                // title.
                                noOfRows = this.fgcIntradayPosition.Rows;
                                noOfCols = this.fgcIntradayPosition.ColumnCollection.Count;

                                SendMail html = new SendMail();
                                strTitle = "Intraday Position";
                                string strStructure = html.CreateHtmlPageReport(this.fgcIntradayPosition, noOfRows, noOfCols, isIntPos, statSendFrom, strTitle);

                                // Adds one totals row after the grid rows. Its figures are copied
                                // from the summary labels, not worked out again from the grid, so
                                // they show whatever the labels held when the menu item was
                                // clicked. Each caption cell is followed by its value cell and a
                                // blank spacer cell.
                                strStructure += "<tr nowrap=\"nowrap\"><td bgcolor=#3399CC  nowrap=\"nowrap\"><b>Total</b></td><td bgcolor=#3399CC  nowrap=\"nowrap\">Buy Value</td><td bgcolor=#3399CC align=center nowrap=\"nowrap\">" + this.lblTotBuyVal.Text + "</td><td bgcolor=#3399CC> </td><td bgcolor=#3399CC  nowrap=\"nowrap\">Sell Value</td><td bgcolor=#3399CC  align=center nowrap=\"nowrap\">" + this.lblTotSellVal.Text + "</td><td bgcolor=#3399CC> </td><td bgcolor=#3399CC  nowrap=\"nowrap\">Net Value</td><td bgcolor=#3399CC  align=center nowrap=\"nowrap\">" + this.lblNetVal.Text + "</td><td bgcolor=#3399CC> </td><td bgcolor=#3399CC  nowrap=\"nowrap\">Trade Value</td><td bgcolor=#3399CC  align=center nowrap=\"nowrap\">" + this.lblTotTrdVal.Text + "</td><td bgcolor=#3399CC> </td><td bgcolor=#3399CC  nowrap=\"nowrap\">MTM</td><td bgcolor=#3399CC  align=center nowrap=\"nowrap\">" + this.lblTotMTM.Text + "</td><td bgcolor=#3399CC> </td><td bgcolor=#3399CC  nowrap=\"nowrap\">Booked P&L</td><td bgcolor=#3399CC  align=center nowrap=\"nowrap\">" + this.lblTotBookedP_L.Text + "</td><td bgcolor=#3399CC> </td><td bgcolor=#3399CC  nowrap=\"nowrap\">Net P&L</td><td bgcolor=#3399CC  align=center nowrap=\"nowrap\">" + this.lblNetPandL.Text + "</td><td bgcolor=#3399CC ></td><td bgcolor=#3399CC ></td><td bgcolor=#3399CC ></td><td bgcolor=#3399CC ></td><td bgcolor=#3399CC ></td></tr>";
                                // The page body goes to the address found above, with an empty
                                // third argument. ShowDialog then blocks this handler until the
                                // mail dialog is closed.
                                html.sendmail(strStructure, strMailId, "");
                                html.BringToFront();
                                html.ShowDialog();
                            }
                        }
                        else
                        {
                            // Known error codes show their text from MdiTrading.ErrCodes. Unknown
                            // codes fall back to the generic message45 resource, and both use
                            // message119 as the caption.
                            if (MdiTrading.ErrCodes.m_Errorcode.ContainsKey(reportResponse.getDTOHeader().getErrorCode()))
                            {
                                MessageBox.Show(MdiTrading.ErrCodes.m_Errorcode[reportResponse.getDTOHeader().getErrorCode()], MdiTrading.resources.GetString("message119"), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                            }
                            else
                            {
                                MessageBox.Show(MdiTrading.resources.GetString("message45"), MdiTrading.resources.GetString("message119"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("Select the client id");
                    }

                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Passes the side string and the position grid to setOrderDetails. The 0 and false
        /// arguments are passed as they stand, so the order details come from the grid's current
        /// selection.
        /// </summary>
        private void mnuIntraBuy_Click(object sender, EventArgs e)
        {
            setOrderDetails("BUY", this.fgcIntradayPosition, 0, false);
        }

        private void mnuIntraSell_Click(object sender, EventArgs e)
        {
            setOrderDetails("SELL", this.fgcIntradayPosition, 0, false);
        }

        /// <summary>
        /// Selects the row under the pointer before the grid's own mouse-down handling runs, so the
        /// buy and sell menu items act on the row that was clicked. MouseRow 0 is the fixed header
        /// row and a negative value is outside the rows, so neither moves the selection. Every
        /// branch ends in BuySellActivate, so the menu state follows whatever is selected now.
        /// </summary>
        private void fgcIntradayPosition_BeforeMouseDown(object sender, C1.Win.C1FlexGrid.BeforeMouseDownEventArgs e)
        {
            if (fgcIntradayPosition.Rows > 1)
            {
                if (fgcIntradayPosition.MouseRow > 0)
                {
                    fgcIntradayPosition.Select(fgcIntradayPosition.MouseRow, fgcIntradayPosition.MouseCol);
                    BuySellActivate();
                }
                else
                {
                    BuySellActivate();
                }
            }
            else
            {
                BuySellActivate();
            }
        }

        public void BuySellActivate()
        {
            // A RowSel below 1 means the selection is on the header row or on no row at all, so
            // buying or selling would have no position row to use.
            if (this.fgcIntradayPosition.RowSel < 1)
            {
                this.mnuIntraBuy.Enabled = false;
                this.mnuIntraSell.Enabled = false;
            }
            else
            {
                this.mnuIntraBuy.Enabled = true;
                this.mnuIntraSell.Enabled = true;
                this.fgcIntradayPosition.Focus();
            }
        }

        /// <summary>
        /// The checkbox state is saved to the connection settings straight away, as 1 when checked
        /// and 2 when not. SaveSettings runs on every toggle.
        /// </summary>
        private void chkProd_CheckedChanged(object sender, EventArgs e)
        {
            if (chkProd.Checked)
            {
                MdiTrading.m_ConnSettingsReader.SetIntradayProd = 1;
                MdiTrading.m_ConnSettingsReader.SaveSettings();
            }
            else
            {
                MdiTrading.m_ConnSettingsReader.SetIntradayProd = 2;
                MdiTrading.m_ConnSettingsReader.SaveSettings();
            }

        } 

        private void cmbDaily_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing "Expiry" disables the dealer code box and empties it, so no dealer code
            // typed earlier stays in the box while it cannot be edited.
            if (this.cmbDaily.Text == "Expiry")
            {
                this.txtDealerCode.Enabled = false;
                this.txtDealerCode.Text = "";
            }
            else
            {
                this.txtDealerCode.Enabled = true;
            }
        }

        private void chkHODB_CheckedChanged(object sender, EventArgs e)
        {
            // Only users whose role ID is 40 or less can reveal the dealer code box, by ticking
            // the HODB checkbox. For higher role IDs the box stays hidden whatever the checkbox
            // state. Convert.ToInt32 throws FormatException if the role ID is not numeric.
            if (Convert.ToInt32(MdiTrading.UserDetails.GetRoleID()) <= 40)
            {
                if (chkHODB.Checked)
                {
                    this.txtDealerCode.Enabled = true;
                    this.lblDealerCode.Enabled = true;
                    this.txtDealerCode.Visible = true;
                    this.lblDealerCode.Visible = true;
                }
                else
                {
                    this.txtDealerCode.Enabled = false;
                    this.lblDealerCode.Enabled = false;
                    this.txtDealerCode.Visible = false;
                    this.lblDealerCode.Visible = false;
                }
            }
            else
            {
                this.txtDealerCode.Enabled = false;
                this.lblDealerCode.Enabled = false;
                this.txtDealerCode.Visible = false;
                this.lblDealerCode.Visible = false;
            }
        }

        private void mnuCopyToExcel_Click(object sender, EventArgs e)
        {
            // The grid is passed by ref to the shared export routine.
            CommonModule.CopyToExcel(ref this.fgcIntradayPosition);
        }

        /// <summary>
        /// How the form is released depends on the workspace style. In cascade style, a form tagged
        /// "IntradayPosition" clears the MDI parent's reference, and an untagged form removes
        /// itself from the workspace form list. A form with any other tag does neither. In every
        /// other style the MDI reference is cleared.
        /// </summary>
        private void IntradayPosition_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (MdiTrading.m_ActiveWorkSpc.m_wrkSpcStyle.ToString() == "STYLE_CASCADE")
            {
                if (Tag != null)
                {
                    if (Tag.ToString() == "IntradayPosition")
                    {
                        frmMdi.m_IntradayPosition = null;
                    }
                }
                else
                {
                    MdiTrading.m_ActiveWorkSpc.m_wrkSpcForms.Remove(this);
                }
            }
            else
            {
                frmMdi.m_IntradayPosition = null;
            }

            // Both the workspace and its market watch form are null-checked, because closing can
            // happen when neither exists.
            if (MdiTrading.m_ActiveWorkSpc != null && MdiTrading.m_ActiveWorkSpc.m_frmWatch != null)
            {
                MdiTrading.m_ActiveWorkSpc.m_frmWatch.fgcMarketAll.Focus();
            }
        }

        /// <summary>
        /// Clears the instrument type, expiry and series held by the order filter, so values chosen
        /// for the previous symbol are not combined with the new one.
        /// </summary>
        private void cmbSymbol_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.m_OrderFilterClass.SetGetInstType = "";
            this.m_OrderFilterClass.SetGetExpdate = "";
            this.m_OrderFilterClass.SetGetSeries = "";
        }

        private void saveFormSettingsToolStripMenu_Click(object sender, EventArgs e)
        {
            // Stores the form's layout and properties through SaveAndRestore3 when the user asks
            // for it.
            SaveAndRestore3 objSavRestore = new SaveAndRestore3();
            objSavRestore.formPropertiesSave(this);
        }

        private void tscmbExchange_KeyDown(object sender, KeyEventArgs e)
        {
            // Any key except Return opens the drop-down list when it has items. Return is left
            // free to confirm the choice.
            if (this.tscmbExchange.Items.Count > 0 && !this.tscmbExchange.DroppedDown && (e.KeyCode != Keys.Return))
            {
                this.tscmbExchange.DroppedDown = true;
            }
        }

        private void tscmbExchange_Leave(object sender, EventArgs e)
        {
            // Commits the typed text as the selected item. The exchange handler is then called
            // directly, because assigning the item that is already selected raises no
            // SelectedIndexChanged event.
            this.tscmbExchange.SelectedItem = this.tscmbExchange.Text;
            this.tscmbExchange_SelectedIndexChanged(null, null);
        }

        private void tscmbInstType_KeyDown(object sender, KeyEventArgs e)
        {
            if (this.tscmbInstType.Items.Count > 0 && !this.tscmbInstType.DroppedDown && (e.KeyCode != Keys.Return))
            {
                this.tscmbInstType.DroppedDown = true;
            }

            switch (e.KeyCode)
            {
                case Keys.Return:
                    // FindString matches the typed text as a case-insensitive prefix and returns
                    // -1 when nothing matches, which clears the selection.
                    tscmbInstType.SelectedIndex = tscmbInstType.FindString(tscmbInstType.Text);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The instrument type decides which combos further down apply. For types starting with
        /// "OPT", strike and option type are shown, the option types ALL, CE and PE are loaded, and
        /// then symbols, dates and strikes are loaded in that order. "FUT" and "COMD" types hide
        /// the strike and option type combos and load symbols and dates. Any other type, "ALL"
        /// included, also clears the expiry and loads symbols only.
        /// </summary>
        private void tscmbInstType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.tscmbInstType.SelectedItem != null)
            {
                // These controls are enabled before the branches run, and the non-option branches
                // below disable the strike and option type combos again.
                this.tscmbOptType.Enabled = true;
                this.tscmbStrike.Enabled = true;
                this.tscmbExpDate.Enabled = true;

                if (this.tscmbInstType.SelectedItem.ToString().StartsWith("OPT"))
                {
                    this.tscmbStrike.Visible = true;
                    this.tscmbOptType.Visible = true;
                    this.tscmbStrike.Enabled = true;
                    this.tscmbOptType.Enabled = true;
                    this.tStripSeparator3.Visible = true;
                    // The selection is reset before the items are cleared, so the old option type
                    // is not carried onto the new list.
                    this.tscmbOptType.SelectedIndex = -1;
                    this.tscmbOptType.Items.Clear();
                    this.tscmbOptType.Items.Add("ALL");
                    this.tscmbOptType.Items.Add("CE");
                    this.tscmbOptType.Items.Add("PE");

                    if (this.tscmbOptType.Items.Count > 0)
                    {
                        this.tscmbOptType.SelectedIndex = 0;
                    }
                    // Each loader reads the selection made by the one before it: LoadDates uses
                    // the symbol from LoadSymbol, and LoadStrikePrice uses the expiry from
                    // LoadDates.
                    LoadSymbol();
                    LoadDates();
                    LoadStrikePrice();
                }
                else if (this.tscmbInstType.SelectedItem.ToString().StartsWith("FUT"))
                {
                    this.tscmbStrike.Items.Clear();
                    this.tscmbStrike.Text = "";
                    this.tscmbOptType.Items.Clear();
                    this.tscmbOptType.Text = "";
                    this.tscmbStrike.Visible = false;
                    this.tscmbOptType.Visible = false;
                    this.tscmbOptType.Enabled = false;
                    this.tscmbStrike.Enabled = false;
                    this.tStripSeparator3.Visible = false;
                    LoadSymbol();
                    LoadDates();
                }
                else if (this.tscmbInstType.SelectedItem.ToString().StartsWith("COMD"))
                {
                    this.tscmbStrike.Items.Clear();
                    this.tscmbStrike.Text = "";
                    this.tscmbOptType.Items.Clear();
                    this.tscmbOptType.Text = "";
                    this.tscmbStrike.Visible = false;
                    this.tscmbOptType.Visible = false;
                    this.tscmbOptType.Enabled = false;
                    this.tscmbStrike.Enabled = false;
                    this.tStripSeparator3.Visible = false;
                    LoadSymbol();
                    LoadDates();
                }
                else
                {
                    // In this branch the expiry combo is emptied as well, because these instrument
                    // types are loaded without dates.
                    this.tscmbExpDate.Items.Clear();
                    this.tscmbExpDate.Text = "";
                    this.tscmbStrike.Items.Clear();
                    this.tscmbStrike.Text = "";
                    this.tscmbOptType.Items.Clear();
                    this.tscmbOptType.Text = "";
                    this.tscmbStrike.Visible = false;
                    this.tscmbOptType.Visible = false;
                    this.tscmbOptType.Enabled = false;
                    this.tscmbStrike.Enabled = false;

                    LoadSymbol();
                }
            }
        }

        private void tscmbScripCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (this.tscmbScripCode.Items.Count > 0 && !this.tscmbScripCode.DroppedDown && (e.KeyCode != Keys.Return))
            {
                this.tscmbScripCode.DroppedDown = true;
            }

            switch (e.KeyCode)
            {
                case Keys.Return:
                    // On Return the typed scrip code is resolved by prefix. If it matches nothing,
                    // the company and symbol selections are cleared so they no longer describe an
                    // old scrip.
                    this.tscmbScripCode.SelectedIndex = tscmbScripCode.FindString(tscmbScripCode.Text);
                    if (this.tscmbScripCode.SelectedIndex > -1)
                    {
                        tscmbScripCode.Focus();
                        tscmbScripCode.DroppedDown = false;
                    }
                    else
                    {
                        tscmbCompany.SelectedIndex = -1;
                        tscmbSymbol.SelectedIndex = -1;
                    }
                    break;
                default:
                    break;
            }
        }

        private void tscmbScripCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and control keys such as Backspace get through. Any other character is
            // swallowed by setting Handled.
            if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// On leaving the box, text that exactly equals an item (Items.Contains compares
        /// case-sensitively) is selected and the caret moves to its end. Any other text falls back
        /// to the first item. An empty list is left as it is.
        /// </summary>
        private void tscmbScripCode_Leave(object sender, EventArgs e)
        {
            ToolStripComboBox cmb = (ToolStripComboBox)sender;
            if (cmb.Items.Count > 0)
            {
                if (cmb.Items.Contains(cmb.Text))
                {
                    cmb.SelectedItem = cmb.Text;
                    cmb.SelectionStart = cmb.Text.Length;
                }
                else
                {
                    cmb.SelectedIndex = 0;
                }
            }
        }

        private void tscmbScripCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Scrip code drives the other fields only on cash-market ("CM") exchanges. An exchange
            // name not found in CurrentExchanges ends the handler.
            if (this.tscmbExchange.SelectedItem != null)
            {
                ExchangeHelper lobjExchangeHelper;
                string exchangeName = this.tscmbExchange.SelectedItem.ToString();
                if (MdiTrading.CurrentExchanges.ContainsKey(exchangeName))
                {
                    lobjExchangeHelper = MdiTrading.CurrentExchanges[exchangeName];
                }
                else
                {
                    return;
                }

                if (lobjExchangeHelper.SetGetExgType.Equals("CM"))
                {
                    if (this.tscmbScripCode.SelectedItem != null)
                    {
                        // "ALL" resets symbol and company to their first items and series to its
                        // first item. If the series list is empty, "ALL" is added to it first so
                        // that index 0 exists.
                        if (this.tscmbScripCode.Text == "ALL")
                        {
                            this.tscmbSymbol.SelectedIndex = 0;
                            this.tscmbCompany.SelectedIndex = 0;
                            if (this.tscmbSeries.Items.Count > 0)
                            {
                                this.tscmbSeries.SelectedIndex = 0;
                            }
                            else
                            {
                                this.tscmbSeries.Items.Add("ALL");
                                this.tscmbSeries.SelectedIndex = 0;

                            }
                        }
                        else
                        {
                            // A specific scrip code is turned into symbol, company name and series
                            // by the exchange helper, and these are written into the three combos
                            // as text.
                            SelectedSymbol lobjSymbol = lobjExchangeHelper.GetSymbolDetails(this.tscmbScripCode.SelectedItem.ToString());
                            this.tscmbSymbol.Text = lobjSymbol.strSymbol;
                            this.tscmbCompany.Text = lobjSymbol.strCompanyName;
                            this.tscmbSeries.Text = lobjSymbol.strSeries;
                        }
                    }
                }
            }
        }

        private void tscmbSymbol_KeyDown(object sender, KeyEventArgs e)
        {
            if (this.tscmbSymbol.Items.Count > 0 && !this.tscmbSymbol.DroppedDown && (e.KeyCode != Keys.Return))
            {
                this.tscmbSymbol.DroppedDown = true;
            }

            switch (e.KeyCode)
            {
                case Keys.Return:
                    // Return picks the first item whose text starts with what was typed, and
                    // closes the list only when a match was found.
                    this.tscmbSymbol.SelectedIndex = tscmbSymbol.FindString(tscmbSymbol.Text);
                    if (this.tscmbSymbol.SelectedIndex > -1)
                    {
                        tscmbSymbol.Focus();
                        tscmbSymbol.DroppedDown = false;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// This uses the same leave rule as the scrip code box: an exact match is selected,
        /// otherwise the first item, which LoadSymbol makes "ALL".
        /// </summary>
        private void tscmbSymbol_Leave(object sender, EventArgs e)
        {
            ToolStripComboBox cmb = (ToolStripComboBox)sender;
            if (cmb.Items.Count > 0)
            {
                if (cmb.Items.Contains(cmb.Text))
                {
                    cmb.SelectedItem = cmb.Text;
                    cmb.SelectionStart = cmb.Text.Length;
                }
                else
                {
                    cmb.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// On "FO" exchanges a new symbol reloads the expiry dates, and for OPTSTK and OPTIDX also
        /// the strikes. On other exchanges it reloads the series and then looks up the scrip code
        /// for the symbol and series. If no code is found, the scrip code box shows "ALL".
        /// </summary>
        private void tscmbSymbol_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.tscmbExchange.SelectedItem != null)
            {
                ExchangeHelper lobjExchangeHelper;
                string exchangeName = this.tscmbExchange.SelectedItem.ToString();
                if (MdiTrading.CurrentExchanges.ContainsKey(exchangeName))
                {
                    lobjExchangeHelper = MdiTrading.CurrentExchanges[exchangeName];
                }
                else
                {
                    return;
                }

                if (lobjExchangeHelper.SetGetExgType.Equals("FO"))
                {
                    if (this.tscmbInstType.SelectedItem != null && this.tscmbSymbol.SelectedItem != null)
                    {
                        this.tscmbExpDate.Items.Clear();
                        this.tscmbExpDate.Text = "";
                        LoadDates();

                        if ((string)this.tscmbInstType.SelectedItem == "OPTSTK" ||
                            (string)this.tscmbInstType.SelectedItem == "OPTIDX")
                        {
                            LoadStrikePrice();
                        }
                    }
                }
                else
                {
                    String sCd = "";
                    SelectedSymbol lobjSelectedSymbol = new SelectedSymbol();
                    if (this.tscmbSymbol.SelectedItem != null)
                    {
                        lobjSelectedSymbol.strSymbol = this.tscmbSymbol.SelectedItem.ToString();
                        // The series list is reloaded before it is read, so strSeries comes from
                        // the new symbol's series and not from the previous symbol's list.
                        LoadSeries();

                        if (this.tscmbSeries.SelectedItem != null)
                        {
                            lobjSelectedSymbol.strSeries = this.tscmbSeries.SelectedItem.ToString();
                        }
                        sCd = lobjExchangeHelper.GetScripCode(lobjSelectedSymbol);
                        if (sCd != "")
                        {
                            this.tscmbScripCode.Text = sCd;
                        }
                        else
                        {
                            this.tscmbScripCode.Text = "ALL";
                        }

                        // The company combo is moved to the same index as the symbol combo. This
                        // relies on both lists holding the same entries in the same order.
                        this.tscmbCompany.SelectedIndex = this.tscmbSymbol.SelectedIndex;
                    }
                }
            }

        }


        private void tscmbSymbol_TextChanged(object sender, EventArgs e)
        {
            ToolStripComboBox cmb = (ToolStripComboBox)sender;
            // The caret position is saved and put back, because assigning Text moves the caret and
            // would break typing in the middle of the text.
            int selectionStart = cmb.SelectionStart;
            cmb.Text = cmb.Text.ToUpper();
            cmb.SelectionStart = selectionStart;
        }


        /// <summary>
        /// Empties the symbol, expiry and strike combos, then refills the symbols for the selected
        /// instrument type. When CurrentSector is not empty, the list is narrowed to that sector.
        /// An exchange and an instrument type must already be selected, otherwise ToString is
        /// called on a null item. If the exchange name is not in CurrentExchanges, the combos are
        /// left empty and unselected.
        /// </summary>
        private void LoadSymbol()
        {
            this.tscmbSymbol.Items.Clear();

            this.tscmbSymbol.Text = "";
            this.tscmbExpDate.Items.Clear();
            this.tscmbExpDate.Text = "";
            this.tscmbStrike.Items.Clear();

            ExchangeHelper lobjExchangeHelper = null;
            String exchangeName = this.tscmbExchange.SelectedItem.ToString();
            if (MdiTrading.CurrentExchanges.ContainsKey(exchangeName))
            {
                lobjExchangeHelper = MdiTrading.CurrentExchanges[exchangeName];
            }
            else
            {
                return;
            }

            if (CurrentSector.Equals(""))
            {
                lobjExchangeHelper.GetSymbolList(tscmbInstType.SelectedItem.ToString(), ref a_SymList);
            }
            else
            {
                lobjExchangeHelper.GetSymbolList(tscmbInstType.SelectedItem.ToString(), ref a_SymList, CurrentSector);
            }

            // "ALL" is added ahead of the helper's list, so the list has at least one item.
            // Selecting index 0 below raises tscmbSymbol_SelectedIndexChanged, which can reload
            // dates or series in turn.
            this.tscmbSymbol.Items.Add("ALL");

            foreach (string Symbol in a_SymList)
            {
                this.tscmbSymbol.Items.Add(Symbol);
            }

            if (this.tscmbSymbol.Items.Count > 0)
            {
                this.tscmbSymbol.SelectedIndex = 0;
            }
            else
            {
                tscmbSymbol.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Refills the expiry combo. When the symbol is "ALL", it loads the dates of every symbol
        /// of the instrument type; otherwise only the dates of that symbol. The results come
        /// through a_DateList. Selecting index 0, which is "ALL", raises the expiry handler, and
        /// that handler reloads strikes when the strike combo is enabled.
        /// </summary>
        public void LoadDates()
        {
            this.tscmbExpDate.Items.Clear();
            this.tscmbStrike.Items.Clear();

            ExchangeHelper lobjExchangeHelper = null;
            String exchangeName = this.tscmbExchange.SelectedItem.ToString();
            if (MdiTrading.CurrentExchanges.ContainsKey(exchangeName))
            {
                lobjExchangeHelper = MdiTrading.CurrentExchanges[exchangeName];
            }

            if (this.tscmbSymbol.SelectedItem.ToString() == "ALL" || string.IsNullOrEmpty(this.tscmbSymbol.SelectedItem.ToString()))
            {
                lobjExchangeHelper.GetDates(tscmbInstType.SelectedItem.ToString(), ref a_DateList);
            }
            else
            {
                lobjExchangeHelper.GetDates(tscmbSymbol.SelectedItem.ToString(), tscmbInstType.SelectedItem.ToString(), ref a_DateList);
            }
            this.tscmbExpDate.Items.Add("ALL");
            foreach (string Symbol in a_DateList)
            {
                this.tscmbExpDate.Items.Add(Symbol);
            }

            if (this.tscmbExpDate.Items.Count > 0)
            {
                this.tscmbExpDate.SelectedIndex = 0;
            }
            else
            {
                this.tscmbExpDate.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Rebuilds the instrument type list as "ALL" followed by each segment the exchange helper
        /// reports. No item is selected here, and nothing changes when no exchange is selected.
        /// </summary>
        public void addInstrumentType()
        {
            ExchangeHelper lobjExchangeHelper = null;
            string exchangeName = null;
            if (this.tscmbExchange.SelectedItem != null)
            {
                exchangeName = this.tscmbExchange.SelectedItem.ToString();

                if (MdiTrading.CurrentExchanges.ContainsKey(exchangeName))
                {
                    lobjExchangeHelper = MdiTrading.CurrentExchanges[exchangeName];
                }

                this.tscmbInstType.Items.Clear();
                this.tscmbInstType.Items.Add("ALL");
                foreach (string segment in lobjExchangeHelper.SetGetSegments)
                {
                    this.tscmbInstType.Items.Add(segment);
                }
            }
        }

        /// <summary>
        /// Refills the strike combo for the selected symbol, instrument type and expiry. When the
        /// expiry is "ALL", that string is passed to GetStrikes as it stands. If a list is loaded,
        /// both strike and option type move to index 0; if not, both are cleared to -1.
        /// </summary>
        public void LoadStrikePrice()
        {
            this.tscmbStrike.Enabled = true;
            this.tscmbStrike.Items.Clear();
            ExchangeHelper lobjExchangeHelper = null;
            String exchangeName = this.tscmbExchange.SelectedItem.ToString();
            if (MdiTrading.CurrentExchanges.ContainsKey(exchangeName))
            {
                lobjExchangeHelper = MdiTrading.CurrentExchanges[exchangeName];
            }

            List<double> lstrike = new List<double>();
            // Without a selected, non-empty expiry no strikes are fetched, the combo stays empty,
            // and the else branch below clears both selections.
            if (this.tscmbExpDate.SelectedItem != null && !this.tscmbExpDate.SelectedItem.Equals(""))
            {
                lstrike.Clear();

                lobjExchangeHelper.GetStrikes(this.tscmbSymbol.SelectedItem.ToString(),
                                               this.tscmbInstType.SelectedItem.ToString(),
                                               this.tscmbExpDate.SelectedItem.ToString(),
                                               ref a_strikeList);

                this.tscmbStrike.Items.Add("ALL");
                foreach (string strStrike in a_strikeList)
                {
                    this.tscmbStrike.Items.Add(strStrike);
                }
            }

            if (this.tscmbStrike.Items.Count > 0)
            {
                this.tscmbStrike.SelectedIndex = 0;
                this.tscmbOptType.SelectedIndex = 0;
            }
            else
            {
                this.tscmbStrike.SelectedIndex = -1;
                this.tscmbOptType.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// The exchange helper fills tscmbSeries directly through the ref argument with the series
        /// of the selected symbol, including an "ALL" entry. The symbol is read before the exchange
        /// check, so a symbol must be selected.
        /// </summary>
        private void LoadSeries()
        {
            ExchangeHelper lobjExchangeHelper = null;
            String exchangeName = this.tscmbExchange.SelectedItem.ToString();
            string sym = this.tscmbSymbol.SelectedItem.ToString();
            if (MdiTrading.CurrentExchanges.ContainsKey(exchangeName))
            {
                lobjExchangeHelper = MdiTrading.CurrentExchanges[exchangeName];
            }
            else
            {
                return;
            }

            lobjExchangeHelper.GetSeriesCombowithall(ref this.tscmbSeries, sym);
        }

        private void tscmbCompany_KeyDown(object sender, KeyEventArgs e)
        {
            if (this.tscmbCompany.Items.Count > 0 && !this.tscmbCompany.DroppedDown && (e.KeyCode != Keys.Return))
            {
                this.tscmbCompany.DroppedDown = true;
            }
            switch (e.KeyCode)
            {
                case Keys.Return:
                    // Return resolves the typed company name by prefix and closes the list only
                    // when a match was found.
                    this.tscmbCompany.SelectedIndex = tscmbCompany.FindString(tscmbCompany.Text);
                    if (this.tscmbCompany.SelectedIndex > -1)
                    {
                        tscmbCompany.Focus();
                        tscmbCompany.DroppedDown = false;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Applies the same leave rule as the symbol box: an exact match is selected, otherwise the
        /// first item.
        /// </summary>
        private void tscmbCompany_Leave(object sender, EventArgs e)
        {
            ToolStripComboBox cmb = (ToolStripComboBox)sender;
            if (cmb.Items.Count > 0)
            {
                if (cmb.Items.Contains(cmb.Text))
                {
                    cmb.SelectedItem = cmb.Text;
                    cmb.SelectionStart = cmb.Text.Length;
                }
                else
                {
                    cmb.SelectedIndex = 0;
                }
            }
        }

        private void tscmbCompany_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.tscmbExchange.SelectedItem != null)
            {
                ExchangeHelper lobjExchangeHelper;
                string exchangeName = this.tscmbExchange.SelectedItem.ToString();
                if (MdiTrading.CurrentExchanges.ContainsKey(exchangeName))
                {
                    lobjExchangeHelper = MdiTrading.CurrentExchanges[exchangeName];
                }
                else
                {
                    return;
                }

                // On "CM" and "MF" exchanges, company and symbol are parallel lists, so the symbol
                // follows the company by index. The symbol handler then sets the company back to
                // the same index, which raises no further event.
                if (lobjExchangeHelper.SetGetExgType.Equals("CM") || lobjExchangeHelper.SetGetExgType.Equals("MF"))
                {
                    this.tscmbSymbol.SelectedIndex = this.tscmbCompany.SelectedIndex;
                }
            }
        }

        /// <summary>
        /// Forces company names to upper case as they are typed and keeps the caret where it was.
        /// </summary>
        private void tscmbCompany_TextChanged(object sender, EventArgs e)
        {
            ToolStripComboBox cmb = (ToolStripComboBox)sender;
            int selectionStart = cmb.SelectionStart;
            cmb.Text = cmb.Text.ToUpper();
            cmb.SelectionStart = selectionStart;
        }

        /// <summary>
        /// Any key except Return opens the series list, and Return confirms by prefix match.
        /// </summary>
        private void tscmbSeries_KeyDown(object sender, KeyEventArgs e)
        {
            if (this.tscmbSeries.Items.Count > 0 && !this.tscmbSeries.DroppedDown && (e.KeyCode != Keys.Return))
            {
                this.tscmbSeries.DroppedDown = true;
            }

            switch (e.KeyCode)
            {
                case Keys.Return:
                    this.tscmbSeries.SelectedIndex = tscmbSeries.FindString(tscmbSeries.Text);
                    if (this.tscmbSeries.SelectedIndex > -1)
                    {
                        tscmbSeries.Focus();
                        tscmbSeries.DroppedDown = false;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Symbol and series together identify one scrip. The scrip code box shows the code the
        /// helper finds, or falls back to its first item when the lookup returns an empty string.
        /// The company then follows the symbol by index.
        /// </summary>
        private void tscmbSeries_SelectedIndexChanged(object sender, EventArgs e)
        {
            ExchangeHelper lobjExchangeHelper;
            string scripCodeValue = "";
            SelectedSymbol lobjSelectedSymbol = new SelectedSymbol();
            if (this.tscmbExchange.SelectedItem != null)
            {

                string exchangeName = this.tscmbExchange.SelectedItem.ToString();
                if (MdiTrading.CurrentExchanges.ContainsKey(exchangeName))
                {
                    lobjExchangeHelper = MdiTrading.CurrentExchanges[exchangeName];
                }
                else
                {
                    return;
                }

                if (this.tscmbSymbol.SelectedItem != null && this.tscmbSeries.SelectedItem != null)
                {
                    lobjSelectedSymbol.strSymbol = this.tscmbSymbol.SelectedItem.ToString();
                    lobjSelectedSymbol.strSeries = this.tscmbSeries.SelectedItem.ToString();
                    scripCodeValue = lobjExchangeHelper.GetScripCode(lobjSelectedSymbol);
                    if (scripCodeValue == "")
                    {
                        this.tscmbScripCode.SelectedIndex = 0;
                    }
                    else
                    {
                        this.tscmbScripCode.Text = scripCodeValue;
                    }

                    this.tscmbCompany.SelectedIndex = this.tscmbSymbol.SelectedIndex;
                }
            }
        }

        private void tscmbExpDate_KeyDown(object sender, KeyEventArgs e)
        {
            // Any key except Return opens the expiry list, and Return confirms the typed date by
            // prefix match.
            if (this.tscmbExpDate.Items.Count > 0 && !this.tscmbExpDate.DroppedDown && (e.KeyCode != Keys.Return))
            {
                this.tscmbExpDate.DroppedDown = true;
            }

            switch (e.KeyCode)
            {
                case Keys.Return:
                    this.tscmbExpDate.SelectedIndex = tscmbExpDate.FindString(tscmbExpDate.Text);
                    if (this.tscmbExpDate.SelectedIndex > -1)
                    {
                        tscmbExpDate.Focus();
                        tscmbExpDate.DroppedDown = false;
                    }
                    break;
                default:
                    break;
            }
        }

        private void tscmbExpDate_Leave(object sender, EventArgs e)
        {
            // Commits the typed date as the selected item. The handler is then called directly,
            // because assigning the item already selected raises no change event.
            this.tscmbExpDate.SelectedItem = tscmbExpDate.Text;
            tscmbExpDate_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Strikes are reloaded only when exchange, instrument type and symbol are all selected and
        /// the strike combo is enabled, which in this file happens after an "OPT" instrument type
        /// is chosen.
        /// </summary>
        private void tscmbExpDate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.tscmbExchange.SelectedItem != null)
            {
                if (this.tscmbInstType.SelectedItem != null)
                {
                    if (this.tscmbSymbol.SelectedItem != null)
                    {
                        if (this.tscmbStrike.Enabled)
                        {
                            LoadStrikePrice();
                        }
                    }
                }
            }
        }

        private void tscmbStrike_KeyDown(object sender, KeyEventArgs e)
        {
            if (this.tscmbStrike.Items.Count > 0 && !this.tscmbStrike.DroppedDown && (e.KeyCode != Keys.Return))
            {
                this.tscmbStrike.DroppedDown = true;
            }

            switch (e.KeyCode)
            {
                case Keys.Return:
                    // Return picks the first strike that starts with the typed text and closes the
                    // list only when a match was found.
                    this.tscmbStrike.SelectedIndex = tscmbStrike.FindString(tscmbStrike.Text);
                    if (this.tscmbStrike.SelectedIndex > -1)
                    {
                        tscmbStrike.Focus();
                        tscmbStrike.DroppedDown = false;

                    }
                    break;
                default:
                    break;
            }
        }

        private void tscmbStrike_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Accepts digits, control keys and the decimal point, so strikes with fractions can be
            // typed.
            if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
            {
                if (!e.KeyChar.Equals('.'))
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// The option type list opens on any key except Return. Return is not handled here, because
        /// the list holds just ALL, CE and PE.
        /// </summary>
        private void tscmbOptType_KeyDown(object sender, KeyEventArgs e)
        {
            if (this.tscmbOptType.Items.Count > 0 && !this.tscmbOptType.DroppedDown && (e.KeyCode != Keys.Return))
            {
                this.tscmbOptType.DroppedDown = true;
            }
        }
    }
}
