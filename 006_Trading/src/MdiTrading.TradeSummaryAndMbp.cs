/*
 * Menu handlers on the main MDI window open, reuse, hide and close the trading child windows.
 * These are the trade summary, net (intraday) position, market-by-price, spread market-by-price,
 * order-book, holiday calendar, securities, snap quote, download bandwidth, market movement and
 * client profile windows, plus the switch back to English. Most windows are held in fields of this
 * form: a handler creates one when its field is null, and most FormClosing handlers clear that
 * field and return keyboard focus to the active workspace's watch grid. Trade summary and net
 * position take one of two paths chosen by the workspace style: a single shared window for any
 * style other than cascade, or per-workspace windows kept in m_wrkSpcForms for cascade.
 * Market-by-price windows come from a pool of three prebuilt hidden forms that setMBPForm shows in
 * turn and faoMbpfrm_FormClosing hides again, and many handlers leave early for Start Page
 * workspaces, blank rows or the NSEMF exchange.
 */
namespace Trading
{
    using System;
    using System.Data;
    using System.Xml.XPath;
   
    using System.Text;
    using System.Net.Sockets;
    using System.Net.WebSockets;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Globalization;
    using System.Diagnostics;
    using System.Runtime.Remoting;
    using System.Windows.Forms;
    using System.Data.SqlClient;
    using System.Security;
    using System.Drawing.Text;
    using System.Drawing.Imaging;
    using Charts;
    using AxSTOCKCHARTXLib;
    using Microsoft.Win32;
    using C1.Win.C1Command;
    using C1.Win.C1FlexGrid;
    using C1.Win.C1Chart;

    using Microsoft.Office.Interop;
    using Excel = Microsoft.Office.Interop.Excel;

    public partial class MdiTrading : Form
    {
    #region Menu Item Code

        /// <summary>
        /// Opens the trade summary. When the margin violation window is showing data rows,
        /// OnTradeSummary is called with the user code of its selected row instead of the usual
        /// window path.
        /// </summary>
        public void mnuTradeSummary_Click(object sender, EventArgs e)
        {
            // Rows > 1 means at least one data row below the header. This branch also needs the
            // risk sub-window's grid, and it reads userCode from cgdRiskMgt at the row index
            // selected in cgdMarginViolation, so the code comes from whichever cgdRiskMgt row has
            // that index.
            if (m_Marginviolation != null && m_Marginviolation.Visible == true && m_Marginviolation.cgdMarginViolation.Rows > 1 && m_Marginviolation.RMSPortfolio != null && m_Marginviolation.RMSPortfolio.objfrmRiskSub != null && m_Marginviolation.RMSPortfolio.objfrmRiskSub.cgdRiskMgt.Rows > 0)
            {
                SelectedSymbol objSelTradesummary7 = new SelectedSymbol();
                objSelTradesummary7.strUserCode = m_Marginviolation.RMSPortfolio.objfrmRiskSub.cgdRiskMgt.GetData(m_Marginviolation.cgdMarginViolation.RowSel, "userCode").ToString();
                OnTradeSummary(objSelTradesummary7);
            }
            else if (m_Marginviolation != null && m_Marginviolation.Visible == true && m_Marginviolation.cgdMarginViolation.Rows > 1)
            {
                SelectedSymbol objSelTradesummary8 = new SelectedSymbol();

                if (m_Marginviolation != null && m_Marginviolation.Visible == true && m_Marginviolation.cgdMarginViolation.Rows > 1)
                {
                    // Without the risk sub-window, the user code comes straight from the margin
                    // violation grid's selected row.
                    objSelTradesummary8.strUserCode = m_Marginviolation.cgdMarginViolation.GetData(m_Marginviolation.cgdMarginViolation.RowSel, "userCode").ToString();
                }
                OnTradeSummary(objSelTradesummary8);
            }
            else
            {
                SaveAndRestore3 SaveAndRestore3 = new SaveAndRestore3();

                // The Start Page workspace gets no trade summary window. This check comes after
                // the margin violation branches, so those branches still run on that page.
                if (m_ActiveWorkSpc.GetName().StartsWith("Start Page"))
                    return;

                SelectedSymbol objTSSelectedSymbol = null;
                TagVisible = new List<string>();
                // DicTagName maps a menu item to a list of tag values. When an entry exists and
                // its second value is "F" in either case, the click does nothing; a missing entry
                // lets it through.
                if (DicTagName.TryGetValue(mnuTradeSummary, out TagVisible))
                {
                    if (TagVisible[1].ToUpper() == "F")
                    {
                        return;
                    }
                }



                // The two style checks exclude each other. Any non-cascade style shares the single
                // mnew_trdSummary window, while cascade keeps one window per workspace in
                // m_wrkSpcForms.
                if (m_ActiveWorkSpc.m_wrkSpcStyle.ToString() != "STYLE_CASCADE")
                {
                    pLogger.WriteLine(Logging.LogType.Info, "Trade Summary  1");

                    // The first open creates the window and loads its exchanges; later opens only
                    // move it.
                    if (mnew_trdSummary == null)
                    {
                        mnew_trdSummary = new Trade_Summary(this);
                        mnew_trdSummary.Tag = "TradeSummary";
                        mnew_trdSummary.loadExchange();
                    }
                    else
                    {
                        pLogger.WriteLine(Logging.LogType.Info, "Trade Summary  1.1");
                        // Centres the window horizontally and places it 60 pixels above the height
                        // that ClientAreaHeight reserves at the bottom. Example: Width 1200 with a
                        // window 800 wide gives x = 199; ClientSize.Height 900, window height 300
                        // and ClientAreaHeight 100 give y = 440.
                        int x_trdSummary = (this.Width - mnew_trdSummary.Width) / 2 - 1;
                        int y_trdSummary = ClientSize.Height - mnew_trdSummary.Height - ClientAreaHeight() - 60;
                        mnew_trdSummary.Location = new Point(x_trdSummary, y_trdSummary);
                        pLogger.WriteLine(Logging.LogType.Info, "Trade Summary  2");
                        pLogger.WriteLine(Logging.LogType.Info, "Trade Summary  3");
                    }
                    pLogger.WriteLine(Logging.LogType.Info, "Trade Summary  4");
                    // The selected symbol is read before layout and loading, but setActiveRow
                    // applies it only after Load_Trade_Sumary has filled the window.
                    objTSSelectedSymbol = GetActiveFrmSelectedSymbol(mnew_trdSummary);
                    pLogger.WriteLine(Logging.LogType.Info, "Trade Summary  5");
                    // When Arabic is set, the layout is changed with changeFormLayout(..., true),
                    // which mnuEnglish_Click reverses with false for the main form.
                    if (Arabic == true)
                    {
                        changeFormLayout(mnew_trdSummary, true);
                    }

                    SaveAndRestore3.LoadFormProperties(mnew_trdSummary);
                    mnew_trdSummary.Visible = true;
                    mnew_trdSummary.BringToFront();
                    mnew_trdSummary.Load_Trade_Sumary();
                    pLogger.WriteLine(Logging.LogType.Info, "Trade Summary  6");
                    mnew_trdSummary.setActiveRow(objTSSelectedSymbol);
                    pLogger.WriteLine(Logging.LogType.Info, "Trade Summary  7");
                }

                if (m_ActiveWorkSpc.m_wrkSpcStyle.ToString() == "STYLE_CASCADE")
                {
                    // In cascade style, the first Trade_Summary in the workspace whose
                    // IsActiveTrdSummary is true is reused and the method returns; otherwise a new
                    // one is built and added. m_DocktrdSummary is reassigned for each
                    // Trade_Summary inspected, so it ends up on the newly created window.
                    foreach (Form CurChildForm in m_ActiveWorkSpc.m_wrkSpcForms)
                    {
                        if (CurChildForm is Trade_Summary)
                        {
                            m_DocktrdSummary = (Trade_Summary)CurChildForm;

                            if (m_DocktrdSummary.IsActiveTrdSummary == true)
                            {
                                objTSSelectedSymbol = GetActiveFrmSelectedSymbol(m_DocktrdSummary);
                                m_DocktrdSummary.setActiveRow(objTSSelectedSymbol);
                                m_DocktrdSummary.BringToFront();
                                return;
                            }
                        }
                    }
                    // SetWorkSpace and the Add to m_wrkSpcForms run before
                    // GetActiveFrmSelectedSymbol and RecalcLayout, so the new window already
                    // belongs to the workspace when its symbol and layout are set.
                    m_DocktrdSummary = new Trade_Summary(this);
                    m_DocktrdSummary.SetWorkSpace(m_ActiveWorkSpc);
                    m_ActiveWorkSpc.m_wrkSpcForms.Add(m_DocktrdSummary);
                    objTSSelectedSymbol = GetActiveFrmSelectedSymbol(m_DocktrdSummary);
                    RecalcLayout(m_DocktrdSummary);
                    SaveAndRestore3.LoadFormProperties(m_DocktrdSummary);
                    m_DocktrdSummary.MinimizeBox = true;
                    m_DocktrdSummary.setActiveRow(objTSSelectedSymbol);
                    m_DocktrdSummary.BringToFront();
                }
            }
        }

        /// <summary>
        /// Clears m_trdSummary, then moves focus. If the intraday position window exists and is
        /// visible it gets focus; if it exists but is hidden, focus is not moved. Only when it is
        /// null does focus go to the watch grid, or to GooglyClosingFocus in the workspace named
        /// "Googly".
        /// </summary>
        private void m_trdSummary_FormClosing(object sender, FormClosingEventArgs e)
        {

            m_trdSummary = null;

            if (m_IntradayPosition != null)
            {
                if (m_IntradayPosition.Visible == true)
                {
                    m_IntradayPosition.Focus();
                }
            }
            else
            {
                if (m_ActiveWorkSpc != null && m_ActiveWorkSpc.m_frmWatch != null)
                {
                    m_ActiveWorkSpc.m_frmWatch.fgcMarketAll.Focus();
                }
                else if (m_ActiveWorkSpc != null && m_ActiveWorkSpc.GetName().Equals("Googly"))
                {
                    m_ActiveWorkSpc.GooglyClosingFocus();
                }
            }
        }

        /// <summary>
        /// Opens the net (intraday) position window, or passes the margin violation window's
        /// selected user to OnIntradayposition.
        /// </summary>
        public void mnuNetPosition_Click(object sender, EventArgs e)
        {
            // Unlike the trade summary handler, this handler checks for the Start Page first, so
            // the margin violation path is skipped on that page too.
            if (m_ActiveWorkSpc.GetName().StartsWith("Start Page"))
                return;

            // Only visibility is tested here. With no data rows, the SelectedSymbol passed on
            // keeps the user code a new SelectedSymbol starts with.
            if (m_Marginviolation != null && m_Marginviolation.Visible == true)
            {
                SelectedSymbol objSelNetPos2 = new SelectedSymbol();
                // As in the trade summary check, a grid holding only its header row (Rows == 1)
                // is skipped.
                if (m_Marginviolation.cgdMarginViolation.Rows > 1)
                {
                    objSelNetPos2.strUserCode = m_Marginviolation.cgdMarginViolation.GetData(m_Marginviolation.cgdMarginViolation.RowSel, "userCode").ToString();
                }
                OnIntradayposition(objSelNetPos2);
            }
            else
            {
                SelectedSymbol objSelNetPos = null;

                // setActiveRow receives this separate SelectedSymbol, filled with fields copied
                // from the one GetActiveFrmSelectedSymbol returns.
                SelectedSymbol objSelNetPos1 = new SelectedSymbol();

                SaveAndRestore3 SaveAndRestore3 = new SaveAndRestore3();

                if (m_ActiveWorkSpc.m_wrkSpcStyle.ToString() != "STYLE_CASCADE")
                {
                    // In non-cascade styles, one shared IntradayPosition is created on first use
                    // and its exchanges are loaded; later clicks reuse it.
                    if (m_IntradayPosition == null)
                    {
                        m_IntradayPosition = new IntradayPosition(this);
                        m_IntradayPosition.Tag = "IntradayPosition";
                        m_IntradayPosition.loadExchange();
                    }

                    objSelNetPos = GetActiveFrmSelectedSymbol(m_IntradayPosition);
                    // Exchange, user code, symbol and expiry flag are all copied here.
                    objSelNetPos1.strExchange = objSelNetPos.strExchange;
                    objSelNetPos1.strUserCode = objSelNetPos.strUserCode;
                    objSelNetPos1.strSymbol = objSelNetPos.strSymbol;
                    objSelNetPos1.IsExpiry = objSelNetPos.IsExpiry;

                    if (Arabic == true)
                    {
                        changeFormLayout(m_IntradayPosition, true);
                    }

                    RecalcLayout(m_IntradayPosition);
                    SaveAndRestore3.LoadFormProperties(m_IntradayPosition);
                    // In this path setInMenuClick is called before setActiveRow; in the cascade
                    // reuse path below it is called after.
                    m_IntradayPosition.setInMenuClick();
                    m_IntradayPosition.setActiveRow(objSelNetPos1);
                    m_IntradayPosition.BringToFront();
                }

                if (m_ActiveWorkSpc.m_wrkSpcStyle.ToString() == "STYLE_CASCADE")
                {
                    // The first IntradayPosition in the workspace with IsActiveIntraDay set is
                    // reused and the method returns. The SelectedSymbol returned for it is passed
                    // on as is, with no field copy.
                    foreach (Form CurChildForm in m_ActiveWorkSpc.m_wrkSpcForms)
                    {
                        if (CurChildForm is IntradayPosition)
                        {
                            m_DockIntradayPosition = (IntradayPosition)CurChildForm;


                            if (m_DockIntradayPosition.IsActiveIntraDay == true)
                            {
                                objSelNetPos1 = GetActiveFrmSelectedSymbol(m_DockIntradayPosition);
                                m_DockIntradayPosition.setActiveRow(objSelNetPos1);
                                m_DockIntradayPosition.setInMenuClick();
                                m_DockIntradayPosition.BringToFront();
                                return;
                            }
                        }
                    }
                    m_DockIntradayPosition = new IntradayPosition(this);
                    m_DockIntradayPosition.SetWorkSpace(m_ActiveWorkSpc);
                    m_ActiveWorkSpc.m_wrkSpcForms.Add(m_DockIntradayPosition);
                    // For a new cascade window, only exchange, user code and expiry flag are
                    // copied; strSymbol keeps the value a new SelectedSymbol starts with.
                    objSelNetPos = GetActiveFrmSelectedSymbol(m_DockIntradayPosition);
                    objSelNetPos1.strExchange = objSelNetPos.strExchange;
                    objSelNetPos1.strUserCode = objSelNetPos.strUserCode;
                    objSelNetPos1.IsExpiry = objSelNetPos.IsExpiry;
                    RecalcLayout(m_DockIntradayPosition);
                    SaveAndRestore3.LoadFormProperties(m_DockIntradayPosition);
                    m_DockIntradayPosition.MinimizeBox = true;
                    m_DockIntradayPosition.setActiveRow(objSelNetPos1);
                    m_DockIntradayPosition.BringToFront();
                }
            }
        }

        /// <summary>
        /// Clears the shared reference so the next menu click builds a new window. Focus then
        /// returns to the watch grid, or to GooglyClosingFocus in the workspace named "Googly".
        /// </summary>
        private void m_IntradayPosition_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_IntradayPosition = null;
            if (m_ActiveWorkSpc != null && m_ActiveWorkSpc.m_frmWatch != null)
            {
                m_ActiveWorkSpc.m_frmWatch.fgcMarketAll.Focus();
            }
            else if (m_ActiveWorkSpc != null && m_ActiveWorkSpc.GetName().Equals("Googly"))
            {
                m_ActiveWorkSpc.GooglyClosingFocus();
            }
        }

        /// <summary>
        /// Restores focus, then hides the closing spread window and marks it as not shown so
        /// setspreadMBPForm can choose it again. e.Cancel is not set, so the close itself goes
        /// ahead.
        /// </summary>
        public void faoSpreadMbpfrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_ActiveWorkSpc != null && m_ActiveWorkSpc.m_frmWatch != null)
            {
                m_ActiveWorkSpc.m_frmWatch.fgcMarketAll.Focus();
            }
            else if (m_ActiveWorkSpc != null && m_ActiveWorkSpc.GetName().Equals("Googly"))
            {
                m_ActiveWorkSpc.GooglyClosingFocus();
            }

            SPREADMBPForm srdform = (SPREADMBPForm)sender;
            // The sender is matched by reference against m_spreadMbpForms; a form not in the list
            // is left unchanged.
            foreach (Form tmpform in m_spreadMbpForms)
            {
                if (srdform == tmpform)
                {
                    srdform.SetGetShowMBPForm = false;
                    srdform.Visible = false;
                }
            }
        }

        /// <summary>
        /// Shows a market-by-price window for the active symbol, using the pool built by
        /// LoadMBPFormData. It does nothing while faoMbpfrm is null, that is, before the pool
        /// exists.
        /// </summary>
        public void setMBPForm()
        {
            // mbpintialise is set even when the method then returns without showing anything.
            mbpintialise = true;

            SelectedSymbol objSelMbp = null;

            if (faoMbpfrm != null)
            {
                int cnt = 0;
                // Finds the first pooled form that is not showing. Because of the break, cnt ends
                // at 0 or 1, and 1 means a hidden form was found even if the method then returned
                // early.
                foreach (Form CurChildForm in m_MbpForms)
                {
                    MBPForm m_Mbpfrm = (MBPForm)CurChildForm;
                    if (m_Mbpfrm.SetGetShowMBPForm == false)
                    {
                        cnt++;
                        // b_AfterLoad stays false while the symbol is checked and the form is
                        // loaded, and is set true before the form is shown. On the blank-row and
                        // NSEMF returns it stays false.
                        m_Mbpfrm.b_AfterLoad = false;

                        objSelMbp = GetActiveFrmSelectedSymbol(m_Mbpfrm);
                        if (objSelMbp.IsBlankRow == true)
                            return;
                        if (objSelMbp.strExchange.Equals("NSEMF"))
                            return;

                        m_Mbpfrm.b_AfterLoad = true;
                        // The shown form is also recorded in the active workspace's MBPList.
                        m_ActiveWorkSpc.MBPList.Add(m_Mbpfrm);
                        m_Mbpfrm.Visible = true;
                        m_Mbpfrm.SetGetShowMBPForm = true;
                        m_Mbpfrm.LoadData(objSelMbp);
                        // Mono maps a hidden MDI child shown again at its old stacking place, and BringToFront does
                        // nothing for the child already first among its siblings: sent back first, it is raised.
                        m_Mbpfrm.SendToBack();
                        m_Mbpfrm.BringToFront();
                        m_Mbpfrm.updateMbpFields();
                        break;
                    }
                }

                // When all three pooled forms are showing, the form held in faoMbpfrm (the last
                // one LoadMBPFormData built) is reloaded with the new symbol rather than opening a
                // fourth.
                if (cnt == 0)
                {
                    faoMbpfrm.b_AfterLoad = false;
                    objSelMbp = GetActiveFrmSelectedSymbol(faoMbpfrm);
                    if (objSelMbp.IsBlankRow == true)
                    {
                        return;
                    }
                    else
                    {
                        if (objSelMbp.strExchange.Equals("NSEMF"))
                            return;

                        faoMbpfrm.LoadData(objSelMbp);
                    }
                    faoMbpfrm.b_AfterLoad = true;
                    faoMbpfrm.BringToFront();
                }
            }
        }

        /// <summary>
        /// Opens a spread market-by-price window for the active row, only when its exchange is
        /// NCDEX. New windows are built while spreadmbpCount is below 3. After that, a hidden
        /// window from m_spreadMbpForms is reused, or else the window in faoSpreadMbpfrm is
        /// reloaded. Any exception, including one from a null active row, is caught and logged.
        /// </summary>
        public void setspreadMBPForm()
        {
            try
            {
                CiRecord rec1 = null;
                SelectedSymbol objSelMbp = null;

                rec1 = m_ActiveWorkSpc.GetActiveRow();

                if (!rec1.p_Exchange.Equals("NCDEX"))
                    return;

                SaveAndRestore3 SaveAndRestore3 = new SaveAndRestore3();

                // spreadmbpCount rises by one for each window built here; once it reaches 3, the
                // reuse branch runs instead.
                if (spreadmbpCount < 3)
                {
                    spreadmbpCount++;
                    faoSpreadMbpfrm = new SPREADMBPForm(this);
                    faoSpreadMbpfrm.SetGetShowMBPForm = true;
                    m_spreadMbpForms.Add(faoSpreadMbpfrm);
                    faoSpreadMbpfrm.MdiParent = this;
                    faoSpreadMbpfrm.FormClosing += new FormClosingEventHandler(faoSpreadMbpfrm_FormClosing);

                    // The layout is changed only when it differs from the current language, in
                    // either direction.
                    if (Arabic == true && faoSpreadMbpfrm.RightToLeftLayout == false)
                    {
                        changeFormLayout(faoSpreadMbpfrm, true);
                    }
                    else if (Arabic == false && faoSpreadMbpfrm.RightToLeftLayout == true)
                    {
                        changeFormLayout(faoSpreadMbpfrm, false);
                    }

                    objSelMbp = GetActiveFrmSelectedSymbol(faoSpreadMbpfrm);
                    // An NSEMF symbol abandons the new window: the field is cleared and the method
                    // returns before the window is loaded, placed or shown.
                    if (objSelMbp.strExchange.Equals("NSEMF"))
                    {
                        mbpCount--;
                        faoSpreadMbpfrm = null;
                        return;
                    }
                    if (objSelMbp.IsBlankRow == true)
                        return;

                    // A row with no exchange falls back to DefaultExchange before loading.
                    if (objSelMbp.strExchange.Equals(""))
                    {
                        objSelMbp.strExchange = DefaultExchange;
                    }

                    faoSpreadMbpfrm.b_AfterLoad = false;
                    faoSpreadMbpfrm.LoadInitialData(objSelMbp);
                    faoSpreadMbpfrm.b_AfterLoad = true;

                    int x1 = 0;
                    int y1 = 0;
                    // Successive windows are stepped 10 pixels apart using mbpCount. By default x
                    // = window left + 5 + 10·(mbpCount − 1), and y sits above ClientAreaHeight
                    // plus the same offset. Example: Location.X 100 and mbpCount 3 give x = 125
                    // and add 20 to y. With b_MBPPosition, the saved m_MBPXPos and m_MBPYPos take
                    // the same offsets.
                    if (!b_MBPPosition)
                    {
                        x1 = this.Location.X + 5 + 10 * (mbpCount - 1);
                        y1 = this.ClientSize.Height - faoSpreadMbpfrm.Height - ClientAreaHeight() + 10 * (mbpCount - 1);
                    }
                    else
                    {
                        x1 = m_MBPXPos + (10 * (mbpCount - 1));
                        y1 = m_MBPYPos + (10 * (mbpCount - 1));
                    }
                    faoSpreadMbpfrm.Location = new Point(x1, y1);
                    faoSpreadMbpfrm.Show();

                    // Focus goes to the exchange combo when no exchange is set. For NSE or BSE it
                    // goes to that exchange's symbol combo, and otherwise to the general symbol
                    // combo.
                    if (objSelMbp.strExchange.Equals(""))
                    {
                        faoSpreadMbpfrm.cmbExchange.Focus();
                    }
                    else if (objSelMbp.strExchange.Equals("NSE"))
                    {
                        faoSpreadMbpfrm.cmbNseSymbol.Focus();
                    }
                    else if (objSelMbp.strExchange.Equals("BSE"))
                    {
                        faoSpreadMbpfrm.cmbBseSymbol.Focus();
                    }
                    else
                    {
                        faoSpreadMbpfrm.cmbSymbol.Focus();
                    }
                    // The refresh button handler is called directly with null arguments so its
                    // refresh code runs once the window is shown.
                    faoSpreadMbpfrm.btnRefresh_Click(null, null);
                }
                else
                {
                    // The reuse path needs faoSpreadMbpfrm to be set; when it is null, nothing is
                    // opened.
                    if (faoSpreadMbpfrm != null)
                    {
                        int cnt = 0;
                        foreach (Form CurChildForm in m_spreadMbpForms)
                        {
                            SPREADMBPForm m_Mbpfrm = (SPREADMBPForm)CurChildForm;

                            // The first hidden spread window is reused. Here LoadFormProperties
                            // runs before the NSEMF and blank-row checks, so it is applied even
                            // when the method then returns. SetGetShowMBPForm becomes true only at
                            // the end.
                            if (m_Mbpfrm.SetGetShowMBPForm == false)
                            {
                                cnt++;

                                objSelMbp = GetActiveFrmSelectedSymbol(m_Mbpfrm);

                                m_Mbpfrm.b_AfterLoad = false;
                                SaveAndRestore3.LoadFormProperties(m_Mbpfrm);
                                if (objSelMbp.strExchange.Equals("NSEMF"))
                                    return;

                                if (objSelMbp.IsBlankRow == true)
                                    return;

                                m_Mbpfrm.LoadInitialData(objSelMbp);
                                m_Mbpfrm.b_AfterLoad = true;
                                m_Mbpfrm.Visible = true;

                                if (objSelMbp.strExchange.Equals(""))
                                {
                                    m_Mbpfrm.cmbExchange.Focus();
                                }
                                else if (objSelMbp.strExchange.Equals("NSE"))
                                {
                                    m_Mbpfrm.cmbNseSymbol.Focus();
                                }
                                else if (objSelMbp.strExchange.Equals("BSE"))
                                {
                                    m_Mbpfrm.cmbBseSymbol.Focus();
                                }
                                else
                                {
                                    m_Mbpfrm.cmbSymbol.Focus();
                                }
                                m_Mbpfrm.btnRefresh_Click(null, null);
                                m_Mbpfrm.BringToFront();
                                m_Mbpfrm.SetGetShowMBPForm = true;
                                break;
                            }
                        }
                        // When none is hidden, the window kept in faoSpreadMbpfrm is reloaded with
                        // the new symbol, using the same checks and focus rule.
                        if (cnt == 0)
                        {
                            faoSpreadMbpfrm.b_AfterLoad = false;
                            {
                                objSelMbp = GetActiveFrmSelectedSymbol(faoSpreadMbpfrm);
                                SaveAndRestore3.LoadFormProperties(faoSpreadMbpfrm);
                                if (objSelMbp.strExchange.Equals("NSEMF"))
                                    return;

                                if (objSelMbp.IsBlankRow == true)
                                    return;

                                faoSpreadMbpfrm.LoadInitialData(objSelMbp);
                            }
                            faoSpreadMbpfrm.b_AfterLoad = true;
                            faoSpreadMbpfrm.Visible = true;
                            if (objSelMbp.strExchange.Equals(""))
                            {
                                faoSpreadMbpfrm.cmbExchange.Focus();
                            }
                            else if (objSelMbp.strExchange.Equals("NSE"))
                            {
                                faoSpreadMbpfrm.cmbNseSymbol.Focus();
                            }
                            else if (objSelMbp.strExchange.Equals("BSE"))
                            {
                                faoSpreadMbpfrm.cmbBseSymbol.Focus();
                            }
                            else
                            {
                                faoSpreadMbpfrm.cmbSymbol.Focus();
                            }

                            faoSpreadMbpfrm.btnRefresh_Click(null, null);
                            faoSpreadMbpfrm.BringToFront();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                pLogger.WriteLine(Logging.LogType.Error, "Error in loding MBP:" + ex.Message + ",Stack Trace:-" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Builds the pool of three hidden market-by-price windows that setMBPForm shows and
        /// faoMbpfrm_FormClosing hides; faoMbpfrm ends up holding the third. mbpCount is not
        /// changed in the loop, so all three get the same location. Example: Location.X 0 and
        /// mbpCount 1 give x = 5 and no added y offset.
        /// </summary>
        public void LoadMBPFormData()
        {
            int x2 = 0;
            int y2 = 0;
            for (int i = 0; i < 3; i++)
            {
                faoMbpfrm = new MBPForm(this);
                faoMbpfrm.SetGetShowMBPForm = false;
                m_MbpForms.Add(faoMbpfrm);
                faoMbpfrm.MdiParent = this;
                faoMbpfrm.FormClosing += new FormClosingEventHandler(faoMbpfrm_FormClosing);
                if (!b_MBPPosition)
                {
                    x2 = this.Location.X + 5 + 10 * (mbpCount - 1);
                    y2 = this.ClientSize.Height - faoMbpfrm.Height - ClientAreaHeight() + 10 * (mbpCount - 1);
                }
                else
                {
                    x2 = m_MBPXPos + (10 * (mbpCount - 1));
                    y2 = m_MBPYPos + (10 * (mbpCount - 1));
                }

                faoMbpfrm.Location = new Point(x2, y2);
                faoMbpfrm.Visible = false;
                faoMbpfrm.SetGetShowMBPForm = false;
            }
        }

        /// <summary>
        /// Builds three multi-MBP windows, each 10 pixels further on, because multimbpCount rises
        /// by one per pass. Example: multimbpCount starting at 0 gives offsets of 0, 10 and 20
        /// pixels. multiMBP keeps only the third, and none are shown here.
        /// </summary>
        public void LoadMultiMBPFormData()
        {
            int x2 = 0;
            int y2 = 0;

            for (int i = 1; i <= 3; i++)
            {
                multiMBP = new frmMultiMBP(this);

                multimbpCount += 1;
                multiMBP.MdiParent = this;
                multiMBP.FormClosing += new FormClosingEventHandler(multiMBP_FormClosing);

                if (!b_MultiMBPPosition)
                {
                    x2 = this.Location.X + 5 + 10 * (multimbpCount - 1);
                    y2 = this.ClientSize.Height - multiMBP.Height - ClientAreaHeight() + 10 * (multimbpCount - 1);
                }
                else
                {
                    x2 = m_MultiMBPXPos + (10 * (multimbpCount - 1));
                    y2 = m_MultiMBPYPos + (10 * (multimbpCount - 1));
                }
                multiMBP.Location = new Point(x2, y2);
            }
        }


        /// <summary>
        /// Pooled market-by-price windows are not disposed on close: the close is cancelled, and
        /// the window is hidden and marked as not shown. The forms built by LoadMBPFormData
        /// therefore stay available to setMBPForm.
        /// </summary>
        public void faoMbpfrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_ActiveWorkSpc != null && m_ActiveWorkSpc.m_frmWatch != null)
            {
                m_ActiveWorkSpc.m_frmWatch.fgcMarketAll.Focus();
            }
            else if (m_ActiveWorkSpc != null && m_ActiveWorkSpc.GetName().Equals("Googly"))
            {
                m_ActiveWorkSpc.GooglyClosingFocus();
            }

            MBPForm tmpMBPForm = (MBPForm)sender;
            foreach (Form tmpform in m_MbpForms)
            {
                if (tmpMBPForm == tmpform)
                {
                    tmpMBPForm.SetGetShowMBPForm = false;
                    tmpMBPForm.Visible = false;
                    e.Cancel = true;
                }
            }

        }

        /// <summary>
        /// Creates the order-book window once, then reloads it with the given record and shows it
        /// on every call.
        /// </summary>
        public void setMBOFormTadawul(CiRecord m_Rec)
        {
            if (m_MBOfrm == null)
            {
                m_MBOfrm = new MBO();
                m_MBOfrm.FormClosing += new FormClosingEventHandler(m_MBOfrm_FormClosing);
            }
            m_MBOfrm.LoadInitialData(m_Rec);
            RecalcLayout(m_MBOfrm);
            m_MBOfrm.Show();
        }



        /// <summary>
        /// Clearing the field makes setMBOFormTadawul build a new window next time.
        /// </summary>
        private void m_MBOfrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_MBOfrm = null;
            if (m_ActiveWorkSpc != null && m_ActiveWorkSpc.m_frmWatch != null)
            {
                m_ActiveWorkSpc.m_frmWatch.fgcMarketAll.Focus();
            }

        }

        /// <summary>
        /// The menu item's Checked state records whether the calendar is showing. When unchecked, a
        /// new HolidayCalendar is built on every click; when checked, the current one is only
        /// hidden and the field still refers to it.
        /// </summary>
        private void holidayCalendarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveAndRestore3 SaveAndRestore3 = new SaveAndRestore3();

            if (mnuholidayCalendar.Checked == false)
            {
                holidaycalendar = new HolidayCalendar();
                if (Arabic == true)
                {
                    changeFormLayout(holidaycalendar, true);
                }
                holidaycalendar.FormClosing += new FormClosingEventHandler(holidaycalendar_FormClosing);
                mnuholidayCalendar.Checked = true;
                holidaycalendar.Visible = true;
                // The calendar is hosted as a child control of this form. WinForms rejects a
                // top-level form as a child control, so TopLevel must be false before Parent is
                // set.
                holidaycalendar.TopLevel = false;
                holidaycalendar.Parent = this;
                holidaycalendar.BringToFront();
            }
            else
            {
                holidaycalendar.Visible = false;
                mnuholidayCalendar.Checked = false;
            }
        }

        /// <summary>
        /// Although declared with EventArgs, this handler still fits FormClosingEventHandler
        /// through delegate parameter contravariance. It unchecks the menu and clears the field so
        /// the next click builds a new calendar.
        /// </summary>
        public void holidaycalendar_FormClosing(object sender, EventArgs e)
        {
            mnuholidayCalendar.Checked = false;
            holidaycalendar = null;
            if (m_ActiveWorkSpc != null && m_ActiveWorkSpc.m_frmWatch != null)
            {
                m_ActiveWorkSpc.m_frmWatch.fgcMarketAll.Focus();
            }
        }


        /// <summary>
        /// Checked is toggled first and then decides visibility. The window is created on the first
        /// click and reused while the field is non-null.
        /// </summary>
        private void mnuSecurities_Click(object sender, EventArgs e)
        {
            SaveAndRestore3 SaveAndRestore3 = new SaveAndRestore3();

            mnuSecurities.Checked = !mnuSecurities.Checked;
            if (m_SecurityFrm == null)
            {
                m_SecurityFrm = new SecuritiesForm(this);
                RecalcLayout(m_SecurityFrm);
                if (Arabic == true)
                {
                    changeFormLayout(m_SecurityFrm, true);
                }
                m_SecurityFrm.FormClosing += new FormClosingEventHandler(m_SecurityFrm_FormClosing);
            }
            if (mnuSecurities.Checked == true)
            {
                m_SecurityFrm.Visible = true;
                m_SecurityFrm.BringToFront();
                m_SecurityFrm.Show();
            }
            else
            {
                m_SecurityFrm.Visible = false;
            }
        }

        /// <summary>
        /// Clearing the field and the check mark keeps the menu in step when the user closes the
        /// window.
        /// </summary>
        private void m_SecurityFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            mnuSecurities.Checked = false;
            m_SecurityFrm = null;
            if (m_ActiveWorkSpc != null && m_ActiveWorkSpc.m_frmWatch != null)
            {
                m_ActiveWorkSpc.m_frmWatch.fgcMarketAll.Focus();
            }
        }

        /// <summary>
        /// With no active row, or an NSEMF row, the click changes nothing, not even the check mark.
        /// </summary>
        private void OnSnapQuote_Click(object sender, EventArgs e)
        {
            SaveAndRestore3 SaveAndRestore3 = new SaveAndRestore3();

            CiRecord m_Rec = null;
            m_Rec = m_ActiveWorkSpc.GetActiveRow();
            if (m_Rec != null)
            {
                if (m_Rec.p_Exchange.Equals("NSEMF"))
                    return;

                mnuSnapQuote.Checked = !mnuSnapQuote.Checked;
                if (m_SnapQuoteFrm == null)
                {
                    m_SnapQuoteFrm = new SnapQuote(this);
                    RecalcLayout(m_SnapQuoteFrm);
                    if (Arabic == true)
                    {
                        changeFormLayout(m_SnapQuoteFrm, true);
                    }
                    m_SnapQuoteFrm.FormClosing += new FormClosingEventHandler(m_SnapQuoteFrm_FormClosing);
                }
                // Each time the window is shown it receives the current row again and calls
                // InitialSubscribe, so it follows the row active at that click.
                if (mnuSnapQuote.Checked == true)
                {
                    m_SnapQuoteFrm.BringToFront();
                    m_SnapQuoteFrm.Visible = true;
                    m_SnapQuoteFrm.SetInitiallData(m_Rec);
                    m_SnapQuoteFrm.InitialSubscribe();
                }
                else
                {
                    m_SnapQuoteFrm.Visible = false;
                }
            }
        }

        private void m_SnapQuoteFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            mnuSnapQuote.Checked = false;
            m_SnapQuoteFrm = null;
            if (m_ActiveWorkSpc != null && m_ActiveWorkSpc.m_frmWatch != null)
            {
                m_ActiveWorkSpc.m_frmWatch.fgcMarketAll.Focus();
            }
        }

        /// <summary>
        /// A hidden window from an earlier click is shown again without a second startThread call.
        /// startThread runs only for a new window, after Show.
        /// </summary>
        private void downloadBandwidthToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (mnudwnload.Checked == false)
            {
                if (m_DloadBandWidthFrm != null)
                {
                    m_DloadBandWidthFrm.Visible = true;
                    m_DloadBandWidthFrm.BringToFront();
                    mnudwnload.Checked = true;
                    return;
                }
                m_DloadBandWidthFrm = new Download_Bandwidth();
                if (Arabic == true)
                {
                    changeFormLayout(m_DloadBandWidthFrm, true);
                }
                mnudwnload.Checked = true;
                m_DloadBandWidthFrm.FormClosing += new FormClosingEventHandler(m_DloadBandWidthFrm_FormClosing);
                m_DloadBandWidthFrm.Visible = true;
                // As with the holiday calendar, TopLevel is set false before Parent so the form
                // can be hosted inside this window.
                m_DloadBandWidthFrm.TopLevel = false;
                m_DloadBandWidthFrm.Parent = this;
                m_DloadBandWidthFrm.BringToFront();
                m_DloadBandWidthFrm.Show();
                m_DloadBandWidthFrm.startThread();

            }
            else
            {
                m_DloadBandWidthFrm.Visible = false;
                mnudwnload.Checked = false;
            }
        }

        /// <summary>
        /// Declared with EventArgs, it fits FormClosingEventHandler through contravariance, and it
        /// resets the menu and field as the other close handlers do.
        /// </summary>
        private void m_DloadBandWidthFrm_FormClosing(object sender, EventArgs e)
        {
            mnudwnload.Checked = false;
            m_DloadBandWidthFrm = null;
            if (m_ActiveWorkSpc != null && m_ActiveWorkSpc.m_frmWatch != null)
            {
                m_ActiveWorkSpc.m_frmWatch.fgcMarketAll.Focus();
            }
        }

        /// <summary>
        /// The check mark toggles first. If it turns on while there is no active row, it stays
        /// checked although the window is neither loaded nor shown.
        /// </summary>
        private void marketMovementToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            SaveAndRestore3 SaveAndRestore3 = new SaveAndRestore3();

            mnumarketMovement.Checked = !mnumarketMovement.Checked;
            if (m_TickListing == null)
            {
                m_TickListing = new TickListings();
                RecalcLayout(m_TickListing);
                if (Arabic == true)
                {
                    changeFormLayout(m_TickListing, true);
                }
                m_TickListing.FormClosing += new FormClosingEventHandler(marketMovement_FormClosing);
            }
            if (mnumarketMovement.Checked == true)
            {
                CiRecord m_Rec = m_ActiveWorkSpc.GetActiveRow();
                if (m_Rec != null)
                {
                    m_TickListing.BringToFront();
                    m_TickListing.Visible = true;
                    // The row's exchange selects its ExchangeHelper, which supplies the symbol
                    // details for the scrip code. RecalcLayout runs again after loading.
                    ExchangeHelper xchangehelper = CurrentExchanges[m_Rec.p_Exchange];
                    m_TickListing.LoadInitialData(xchangehelper.GetSymbolDetails(m_Rec.p_strScripcode));
                    m_TickListing.b_AfterLoad = true;
                    RecalcLayout(m_TickListing);
                }
            }
            else
            {
                m_TickListing.Visible = false;
            }
        }

        private void marketMovement_FormClosing(object sender, FormClosingEventArgs e)
        {
            mnumarketMovement.Checked = false;
            m_TickListing = null;
            if (m_ActiveWorkSpc != null && m_ActiveWorkSpc.m_frmWatch != null)
            {
                m_ActiveWorkSpc.m_frmWatch.fgcMarketAll.Focus();
            }
        }

        /// <summary>
        /// With the menu unchecked, a new ClientProfile is built, laid out and wired up. With it
        /// checked, Close also runs cprofile_FormClosing, which clears the field. Any failure while
        /// building shows the message212 resource text and closes whatever was built.
        /// </summary>
        private void mnuClientProfile_Click(object sender, EventArgs e)
        {
            SaveAndRestore3 SaveAndRestore3 = new SaveAndRestore3();

            if (mnuClientProfile.Checked == false)
            {
                try
                {
                    cprofile = new ClientProfile();
                    if (Arabic == true)
                    {
                        changeFormLayout(cprofile, true);
                    }
                    RecalcLayout(cprofile);
                    cprofile.FormClosing += new FormClosingEventHandler(cprofile_FormClosing);
                    mnuClientProfile.Checked = true;
                }
                catch
                {
                    MessageBox.Show(resources.GetString("message212"), resources.GetString("message46"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, msgOptions);
                    if (cprofile != null)
                    {
                        cprofile.Close();
                    }
                }

            }
            else
            {
                mnuClientProfile.Checked = false;
                cprofile.Close();
            }
        }

        /// <summary>
        /// Opens the client profile for the given code, reusing an existing window. A null code
        /// leaves the window's current client code unchanged. A failure in either try block shows
        /// the message212 text and closes the window.
        /// </summary>
        public void GetClientProfile(string ClientCode)
        {
            try
            {
                SaveAndRestore3 SaveAndRestore3 = new SaveAndRestore3();

                try
                {
                    if (cprofile == null)
                    {
                        cprofile = new ClientProfile();
                        cprofile.FormClosing += new FormClosingEventHandler(cprofile_FormClosing);
                    }
                    if (ClientCode != null)
                    {
                        cprofile.SetClientCode(ClientCode);
                    }
                    if (Arabic == true)
                    {
                        changeFormLayout(cprofile, true);
                    }
                    RecalcLayout(cprofile);
                    cprofile.ShowDetails();

                    mnuClientProfile.Checked = true;
                }
                catch
                {
                    MessageBox.Show(resources.GetString("message212"), resources.GetString("message46"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, msgOptions);
                    if (cprofile != null)
                    {
                        cprofile.Close();
                    }
                }
            }
            catch
            {
                MessageBox.Show(resources.GetString("message212"), resources.GetString("message46"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, msgOptions);
                if (cprofile != null)
                {
                    cprofile.Close();
                }
            }
        }

        /// <summary>
        /// Keeps the menu check and the field in step with the window's life; once the field is
        /// null, GetClientProfile and mnuClientProfile_Click both create a new window.
        /// </summary>
        private void cprofile_FormClosing(object sender, FormClosingEventArgs e)
        {
            mnuClientProfile.Checked = false;
            cprofile = null;
            if (m_ActiveWorkSpc != null && m_ActiveWorkSpc.m_frmWatch != null)
            {
                m_ActiveWorkSpc.m_frmWatch.fgcMarketAll.Focus();
            }
        }

        /// <summary>
        /// for arabic to english
        /// </summary>
        private void mnuEnglish_Click(object sender, EventArgs e)
        {

            // msgOptions goes back to 0, so later message boxes carry no MessageBoxOptions.
            // ChangeCurrentThreadUICulture runs before the ResourceManager is recreated and before
            // any GetString call below.
            Arabic = false;
            msgOptions = 0;
            ChangeCurrentThreadUICulture(new CultureInfo("en-US"));
            resources = new System.Resources.ResourceManager(this.GetType());

            // Only the other language's menu item stays enabled, so English cannot be chosen twice
            // in a row.
            mnuArabic.Enabled = true;
            mnuEnglish.Enabled = false;
            // The active workspace is hidden while tabs and layout are switched and shown again
            // afterwards. Focus then returns to its watch grid, and ShowActiveForms runs last.
            m_ActiveWorkSpc.Hide(m_ActiveWorkSpc);


            tabWorkspace.AlignTabs = StringAlignment.Near;
            tabWorkspace.TabLayout = ButtonLayoutEnum.Rectangle;
            // changeFormLayout with false sets this form back to left-to-right, the reverse of the
            // true calls made for child windows when Arabic is set.
            changeFormLayout(this, false);
            ChangeTab();
            mnuAboutTerminal.Text = resources.GetString("About") + AppName;
            m_ConnSettingsReader.SetLanguage();

            m_ActiveWorkSpc.Show(m_ActiveWorkSpc);
            if (m_ActiveWorkSpc != null && m_ActiveWorkSpc.m_frmWatch != null)
            {
                m_ActiveWorkSpc.m_frmWatch.fgcMarketAll.Focus();
            }

            ShowActiveForms();
        }

        #endregion
    }
}
