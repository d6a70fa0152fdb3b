/*
 * Builds and lays out the trading main window's status-bar labels and its MDI child windows, and
 * creates, positions, shows and hides one order-entry window per exchange. CreateOrderScreens must
 * run before OrderFormShow, HideOrderScreens or OrderFrmHeight, since those read every
 * order-window field without a null check. OrderFormShow records the chosen window as a numeric
 * code in the shared n_Visible field, and HideOrderScreens uses the same codes to hide every other
 * order window. Most closing handlers hide their window and reset n_Visible to 0. Placement
 * methods share one scheme: centre horizontally, then put the bottom edge above the height
 * ClientAreaHeight reports for the main window's own bars and panels.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Resources;
using System.Text;
using System.Management;
using System.Collections;
using C1.Win.C1FlexGrid;


using OMSMessagingAPI;
using FEAPI;
using OneTouch;
using Trading;

namespace Trading
{
    public partial class MdiTrading : System.Windows.Forms.Form
    {
        #region "Form Load code details"

        /// <summary>
        /// Appends a right-aligned status-bar label showing the last login as day, abbreviated
        /// month, four-digit year and a 12-hour time with AM/PM. The value is turned into a string
        /// and parsed back with Convert.ToDateTime, so it must parse under the current culture. A
        /// parse failure is caught and logged together with the raw value.
        /// </summary>
        private void SetLastLoginTime()
        {
            try
            {
                // With no login time set, no label is added at all.
                if (LastLoginTime != null)
                {
                    // Overwrites the shared StatusLabel field, so it refers to whichever label was
                    // created last, here or in showQueryStatus.
                    StatusLabel = new ToolStripStatusLabel();
                    StatusLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    StatusLabel.Text = "Last Login : " + Convert.ToDateTime(LastLoginTime.ToString()).ToString("dd-MMM-yyyy hh:mm:ss tt");
                    StatusLabel.Alignment = ToolStripItemAlignment.Right;
                    StatusLabel.BorderSides = ToolStripStatusLabelBorderSides.Right;
                    StatusLabel.TextAlign = System.Drawing.ContentAlignment.TopLeft;
                    StatusLabel.BorderStyle = Border3DStyle.Sunken;
                    StatusLabel.Anchor = AnchorStyles.Left;
                    // Each call creates and appends another label; nothing here removes an earlier
                    // one.
                    statusTrading.Items.Add(StatusLabel);
                }
            }
            catch (Exception Ex)
            {
                pLogger.WriteLine(Logging.LogType.Error, "Exception in SetLastLoginTime() function Exception :" + Ex.Message.ToString() + LastLoginTime.ToString());
            }
        }
        
        #endregion

        /// <summary>
        /// Delete the Query status in status bar and hide HOlabel
        /// </summary>
        public void deleteQueryStatus()
        {
            // The foreach casts every status-bar item to ToolStripStatusLabel, so the bar must
            // hold only that item type or the loop throws.
            foreach (ToolStripStatusLabel sl in statusTrading.Items)
            {
                // Every label named HOlabel is emptied, shrunk to zero width and hidden, not just
                // the first one; the label stays in the collection.
                if (sl.Name.Equals("HOlabel"))
                {
                    sl.Text = "";
                    sl.AutoSize = true;
                    sl.Size = new System.Drawing.Size(0, 17);
                    sl.Visible = false;
                }
            }
        }

        /// <summary>
        /// Replaces the HOlabel status label with a freshly built one whose text comes from the
        /// "isCorp" resource entry.
        /// </summary>
        public void showQueryStatus()
        {
            foreach (ToolStripStatusLabel sl in statusTrading.Items)
            {
                if (sl.Name.Equals("HOlabel") == true)
                {
                    // Only the first HOlabel is removed; the break leaves the loop right away,
                    // because removing an item while a foreach is enumerating the same collection
                    // makes the next step throw.
                    statusTrading.Items.Remove(sl);
                    break;
                }
            }

            StatusLabel = new ToolStripStatusLabel();
            StatusLabel.Name = "HOlabel";
            StatusLabel.BorderSides = ToolStripStatusLabelBorderSides.Right;
            StatusLabel.AutoSize = true;
            StatusLabel.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            StatusLabel.BorderStyle = Border3DStyle.Sunken;
            StatusLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            StatusLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            StatusLabel.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            StatusLabel.DisplayStyle = ToolStripItemDisplayStyle.Text;
            StatusLabel.Text = resources.GetString("isCorp");
            // Inserting at index Count appends the label after every existing item.
            statusTrading.Items.Insert(statusTrading.Items.Count, StatusLabel);
        }        

        /// <summary>
        /// Only a mouse-down with a click count of two acts; single clicks are ignored.
        /// </summary>
        private void StatusLabel_MouseDown(object sender, MouseEventArgs e)
        {
            ToolStripStatusLabel sl = (ToolStripStatusLabel)sender;

            if (e.Clicks == 2)
            {
                mnuMktStatus.Checked = true;
                // The label's Tag must already hold the exchange name, or ToString throws on null.
                string exchg = sl.Tag.ToString();
                MarketStatusAll(exchg);
            }
        }

        private void StatusLabel_DoubleClick(object sender, System.EventArgs e)
        {
            // Routes a double-click on a status label to the market-status menu handler, passing
            // null sender and args.
            OnMktStatus_Click(null, null);
        }
        
        private void OnTopNSE_Indices_Click(object sender, System.EventArgs e)
        {

        }

        public void OnMdiIndexNSE_Click(string index, string exchange, string txtName)
        {

        }

        public void OnMdiIndexBSE_Click(string index, string exchange, string txtName)
        {

        }

        /// <summary>
        /// Relayout is skipped while minimized, so child windows are not repositioned against a
        /// collapsed client area.
        /// </summary>
        private void MdiTrading_Resize(object sender, System.EventArgs e)
        {
            if (this.WindowState != FormWindowState.Minimized)
            {
                ShowActiveForms();
                FormSize();
                if (m_Clock != null)
                {
                    // The clock is placed at three quarters of the form width, 5 px below the
                    // form's Top; a 1200 px wide form puts it at x = 1200 - 300 = 900.
                    int x = this.Width - (this.Width / 4);
                    int y = this.Top + 5;

                    m_Clock.Location = new System.Drawing.Point(x, y);
                }
            }

            // The lock is reapplied after every resize, including one to the minimized state.
            if (m_locked)
            {
                setLock();
            }
        }

        /// <summary>
        /// Re-shows the active workspace, if there is one, passing the workspace itself as the
        /// argument.
        /// </summary>
        public void FormSize()
        {
            if (m_ActiveWorkSpc != null)
            {
                m_ActiveWorkSpc.Show(m_ActiveWorkSpc);
            }
        }

        private void mnuCascade_Click(object sender, System.EventArgs e)
        {
        }

        private void mnuTileHorizontally_Click(object sender, System.EventArgs e)
        {
        }

        private void mnuTileVertically_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Resize handler for child windows; the sender must be a Form. Hidden windows are not laid
        /// out or raised.
        /// </summary>
        private void On_FormResized(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Form frmSrc = (System.Windows.Forms.Form)sender;
            if (frmSrc.Visible)
            {
                RecalcLayout(frmSrc);
                frmSrc.BringToFront();
            }
        }

        /// <summary>
        /// Returns the vertical space taken by the main window's own bars and panels, which the
        /// placement methods subtract from the client height. The menu strip, workspace tabs,
        /// status bar and trade-ticket panel always count, whether visible or not. The
        /// market-status strip counts on every workspace except one whose name starts with "Start
        /// Page", the ticker adds a fixed 35 px, and visible obligation and spot panels add their
        /// heights. A 5 px margin is added, plus 15 px when the trade ticker panel shows. Example:
        /// bars of 24, 25, 22 and 30 with nothing else visible give 106.
        /// </summary>
        public int ClientAreaHeight()
        {
            int tickHeight = 0;
            int marketStatusHeight = 0;
            int netObligationPanelHeight = 0;
            int tradeTicketHeight = 0;
            tradeTicketHeight = tspGTLPanel.Height;

            int spotPanelHeight = 0;
            if (TickerPanel.Visible)
                tickHeight = 35;
            // m_ActiveWorkSpc must be set before this is called, since GetName is called on it
            // without a null check.
            if (!(m_ActiveWorkSpc.GetName().StartsWith("Start Page")))
                marketStatusHeight = statusMsg.Height;
            if (PannelNetOblication.Visible)
                netObligationPanelHeight = PannelNetOblication.Height;
            if (this.SpotTicker.Visible)
                spotPanelHeight = this.SpotTicker.Height;
            int totHeight = mnuStripMain.Height + tabWorkspace.Height + statusTrading.Height + marketStatusHeight + tickHeight + netObligationPanelHeight + tradeTicketHeight + spotPanelHeight + 5;
            
            if(tradeTickerPanel.Visible)
                totHeight += 15;
            return totHeight;
        }

        /// <summary>
        /// Centres frm 1 px left of centre and puts its bottom 60 px above the reserved bar space,
        /// then focuses the main window and shows frm. Example: width 1200 and form width 600 give
        /// x = 299; client height 800, form height 300 and bar height 106 give y = 334. Unlike
        /// RecalcLayout, y is not clamped, so a tall form can get a negative y. Errors are only
        /// logged.
        /// </summary>
        public void RecalCenterPosition(Form frm)
        {
            try
            {

                int x = (this.Width - frm.Width) / 2 - 1;
                int y = this.ClientSize.Height - frm.Height - ClientAreaHeight() - 60;

                frm.Location = new System.Drawing.Point(x, y);
                this.Focus();
                frm.Show();
            }
            catch (Exception Ex)
            {
                pLogger.WriteLine(Logging.LogType.Error, "Error in recalclayout:" + Ex.Message);
            }
        }

        /// <summary>
        /// Makes frm an MDI child with no minimize box or taskbar button, restores its saved
        /// properties when there are any, and otherwise centres it above the reserved bar space.
        /// Three windows, matched by caption, are then repositioned whatever was saved. It ends by
        /// focusing the main window and showing frm; an exception before that point is logged and
        /// leaves frm unshown.
        /// </summary>
        public void RecalcLayout(Form frm)
        {
            try
            {
                SaveAndRestore3 saveAndRestore = new SaveAndRestore3();

                frm.MinimizeBox = false;
                frm.ShowInTaskbar = false;

                frm.MdiParent = this;
                int x;
               
                int y;
                // A false result from LoadFormProperties means nothing was restored, so the
                // computed default position is used instead.
                if (saveAndRestore.LoadFormProperties(frm) == false)
                {
                    x = (this.Width - frm.Width) / 2 - 1;
                    y = this.ClientSize.Height - frm.Height - ClientAreaHeight();

                    frm.Location = new System.Drawing.Point(x, y);
                }
                // Matching is by caption text, so a renamed or translated caption drops a window
                // out of this branch. Portfolio is pinned to x = 25, and the other two are
                // centred. y is clamped at 0 so the title bar cannot go above the client area.
                if (frm.Text == "Portfolio" || frm.Text == "Trade Summary" || frm.Text == "Intraday Position")
                {
                    x = (this.Width - frm.Width) / 2 - 1;
                    if (frm.Text == "Portfolio")
                        x = 25;
                    y = this.ClientSize.Height - frm.Height - ClientAreaHeight() - 60;
                    if (y < 0)
                    {
                        y = 0;
                    }
                    frm.Location = new System.Drawing.Point(x, y);
                }
                this.Focus();
                frm.Show();
            }
            catch (Exception Ex)
            {
                pLogger.WriteLine(Logging.LogType.Error, "Error in recalclayout:" + Ex.Message);
            }
        }

        /// <summary>
        /// Creates Order screens for both mouse as well as short key usage
        /// </summary>
       
        public void CreateOrderScreens()
        {
            //Create NSE Order screen object
            OrderfrmNSE = new Trading.OrderNSE(this);
            // Each closing handler hides its window and, for most exchanges, resets n_Visible to
            // 0, so no order window is recorded as current.
            OrderfrmNSE.FormClosing += new System.Windows.Forms.FormClosingEventHandler(OrderfrmNSE_FormClosing);
            OrderfrmNSE.MdiParent = this;
            OrderfrmNSE.MinimizeBox = false;
            OrderfrmNSE.MaximizeBox = false;

            //Create BSE Order screen object            
            OrderfrmBSE = new Trading.OrderBSE(this);
            OrderfrmBSE.FormClosing += new System.Windows.Forms.FormClosingEventHandler(OrderfrmBSE_FormClosing);
            OrderfrmBSE.MdiParent = this;
            OrderfrmBSE.MinimizeBox = false;
            OrderfrmBSE.MaximizeBox = false;


            //Create Order Status Screen
            frmOrderStatus = new OrderStatus(this);
            frmOrderStatus.Tag = "frmOrderStatus";
            // RecalcLayout attaches, places and shows the order-status window, so it is hidden
            // right after to keep it out of sight at startup.
            RecalcLayout(frmOrderStatus);
            frmOrderStatus.Visible = false;

            // trade summary
            
            mnew_trdSummary = new Trade_Summary(this);
            mnew_trdSummary.Tag = "TradeSummary";
            // The trade summary loads its exchange list now and then stays hidden until asked for.
            mnew_trdSummary.loadExchange();
            mnew_trdSummary.Visible = false;
            
            // one touch order
            OrderfrmOneTouch = new OneTouch.OneTouchOrder(UserDetails.SetGetDealerType, loginID, OmsSesssionKey, m_ConnSettingsReader.b_isOTRAutoAccept, m_ConnSettingsReader.OTRAcceptTimeOut, new OneTouchOrders(this)); 
            OrderfrmOneTouch.FormClosing += new System.Windows.Forms.FormClosingEventHandler(OrderfrmOneTouch_FormClosing);
            OrderfrmOneTouch.MdiParent = this;
            OrderfrmOneTouch.MinimizeBox = false;
            OrderfrmOneTouch.MaximizeBox = false;
            // The OMS listener only learns about the one-touch window when a listener already
            // exists when this runs.
            if (m_OmsListener != null)
                m_OmsListener.RegisterOneTchOrd(OrderfrmOneTouch);
            // The one-touch window takes the main window's width minus 30 px, measured when it is
            // created; later resizes do not change it.
            OrderfrmOneTouch.Width = this.Width -30;
            
            //Create NSE FNO Order screen object
            OrderfrmNSEFO = new Trading.OrderNSEFO(this);
            OrderfrmNSEFO.FormClosing += new System.Windows.Forms.FormClosingEventHandler(OrderfrmNSEFO_FormClosing);
            OrderfrmNSEFO.MdiParent = this;
            OrderfrmNSEFO.MinimizeBox = false;
            OrderfrmNSEFO.MaximizeBox = false;

            //Create NSE CD Order screen object
            OrderfrmNSECD = new Trading.OrderNSECD(this);
            OrderfrmNSECD.FormClosing += new System.Windows.Forms.FormClosingEventHandler(OrderfrmNSECD_FormClosing);
            OrderfrmNSECD.MdiParent = this;
            OrderfrmNSECD.MinimizeBox = false;
            OrderfrmNSECD.MaximizeBox = false;

            //Create NCDEX Spread Order screen object
            OrderfrmNCDEXSpread = new Trading.SpreadOrderNCDEX(this, "NCDEX");
            OrderfrmNCDEXSpread.FormClosing += new System.Windows.Forms.FormClosingEventHandler(OrderfrmNCDEXSpread_FormClosing);
            OrderfrmNCDEXSpread.MdiParent = this;
            OrderfrmNCDEXSpread.MinimizeBox = false;
            OrderfrmNCDEXSpread.MaximizeBox = false;


            m_Smartmain = new Trading.OrderSmartPlus(this, false, "OCO", "NSEFO");
            m_Smartmain.FormClosing += new System.Windows.Forms.FormClosingEventHandler(m_newSmartmain_FormClosing);
            m_Smartmain.MdiParent = this;
            m_Smartmain.MinimizeBox = false;
            m_Smartmain.MaximizeBox = false;
            // Showing and then hiding at once makes the form run its first-show loading now, while
            // it stays out of sight.
            m_Smartmain.Visible = true;
            m_Smartmain.Visible = false;


            OrderfrmMCXSX = new Trading.OrderMCXSX(this);
            OrderfrmMCXSX.FormClosing += new System.Windows.Forms.FormClosingEventHandler(OrderfrmMCXSX_FormClosing);
            OrderfrmMCXSX.MdiParent = this;
            OrderfrmMCXSX.MinimizeBox = false;
            OrderfrmMCXSX.MaximizeBox = false;

            //Create NCDEX Order screen object
            OrderfrmNCDEX = new Trading.OrderNCDEX(this);
            OrderfrmNCDEX.FormClosing += new System.Windows.Forms.FormClosingEventHandler(OrderfrmNCDEX_FormClosing);
            OrderfrmNCDEX.MdiParent = this;
            OrderfrmNCDEX.MinimizeBox = false;
            OrderfrmNCDEX.MaximizeBox = false;

            //Create NMCE Order screen object
            OrderfrmNMCE = new Trading.OrderNMCE(this);
            OrderfrmNMCE.FormClosing += new System.Windows.Forms.FormClosingEventHandler(OrderfrmNMCE_FormClosing);
            OrderfrmNMCE.MdiParent = this;
            OrderfrmNMCE.MinimizeBox = false;
            OrderfrmNMCE.MaximizeBox = false;

            //tadawul
            OrderfrmTadawul = new Trading.OrderTadawul(this);
            OrderfrmTadawul.FormClosing += new System.Windows.Forms.FormClosingEventHandler(OrderfrmTadawul_FormClosing);
            OrderfrmTadawul.MdiParent = this;
            OrderfrmTadawul.MinimizeBox = false;
            OrderfrmTadawul.MaximizeBox = false;

            //Create NSEMF Order screen object
            OrderfrmNSEMF = new Trading.OrderNSEMF(this);
            OrderfrmNSEMF.FormClosing += new System.Windows.Forms.FormClosingEventHandler(OrderfrmNSEMF_FormClosing);
            OrderfrmNSEMF.MdiParent = this;
            OrderfrmNSEMF.MinimizeBox = false;
            OrderfrmNSEMF.MaximizeBox = false;


            //Create MSM Order screen object
            OrderfrmMSM = new Trading.OrderOman(this);
            OrderfrmMSM.FormClosing += new System.Windows.Forms.FormClosingEventHandler(m_OrderMSM_FormClosing);
            OrderfrmMSM.MdiParent = this;
            OrderfrmMSM.MinimizeBox = false;
            OrderfrmMSM.MaximizeBox = false;

            //Create MCX Order screen object
            OrderfrmMCX = new Trading.OrderMCX(this);

            OrderfrmMCX.FormClosing += new System.Windows.Forms.FormClosingEventHandler(OrderfrmMCX_FormClosing);
            OrderfrmMCX.MdiParent = this;
            OrderfrmMCX.MinimizeBox = false;
            OrderfrmMCX.MaximizeBox = false;


            //Create BSEFO Order screen object
            OrderfrmBSEFO = new Trading.OrderBSEFO(this);
            OrderfrmBSEFO.FormClosing += new System.Windows.Forms.FormClosingEventHandler(OrderfrmBSEFO_FormClosing);
            OrderfrmBSEFO.MdiParent = this;
            OrderfrmBSEFO.MinimizeBox = false;
            OrderfrmBSEFO.MaximizeBox = false;

            //Create DGCX Order screen object
            OrderfrmDGCX = new Trading.OrderDGCX(this);
            OrderfrmDGCX.FormClosing += new System.Windows.Forms.FormClosingEventHandler(OrderfrmDGCX_FormClosing);
            OrderfrmDGCX.MdiParent = this;
            OrderfrmDGCX.MinimizeBox = false;
            OrderfrmDGCX.MaximizeBox = false;

            //Create MCX-SX FO Order screen object
            OrderfrmMCXSXFO = new Trading.OrderMCXSXFO(this);
            OrderfrmMCXSXFO.FormClosing += new System.Windows.Forms.FormClosingEventHandler(OrderfrmMCXSXFO_FormClosing);
            OrderfrmMCXSXFO.MdiParent = this;
            OrderfrmMCXSXFO.MinimizeBox = false;
            OrderfrmMCXSXFO.MaximizeBox = false;

            //Create MCX-SX CM Order screen object
            OrderfrmMCXSXCM = new Trading.OrderMCXSXCM(this);
            OrderfrmMCXSXCM.FormClosing += new System.Windows.Forms.FormClosingEventHandler(OrderfrmMCXSXCM_FormClosing);
            OrderfrmMCXSXCM.MdiParent = this;
            OrderfrmMCXSXCM.MinimizeBox = false;
            OrderfrmMCXSXCM.MaximizeBox = false;
        }
        /// <summary>
        /// Each of these closing handlers hides its own order window and clears the
        /// current-order-window code.
        /// </summary>
        public void OrderfrmMCX_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            OrderfrmMCX.Visible = false;
            n_Visible = 0;
        }
        public void m_OrderMSM_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            OrderfrmMSM.Visible = false;
            n_Visible = 0;
        }
        public void OrderfrmNSEMF_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            OrderfrmNSEMF.Visible = false;
            n_Visible = 0;
        }
        public void OrderfrmNSECD_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            OrderfrmNSECD.Visible = false;
            n_Visible = 0;
        }

        public void OrderfrmMCXSX_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            OrderfrmMCXSX.Visible = false;
            n_Visible = 0;
        }
        public void OrderfrmMCXSXCM_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            OrderfrmMCXSXCM.Visible = false;
            n_Visible = 0;
        }
        /// <summary>
        /// The Tadawul handler hides the window but leaves n_Visible as it was.
        /// </summary>
        public void OrderfrmTadawul_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            OrderfrmTadawul.Visible = false;
        }
        /// <summary>
        /// Clears the menu check along with hiding, so the next menu click takes the show branch of
        /// OnOneTouchOrd_Click.
        /// </summary>
        public void OrderfrmOneTouch_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            OrderfrmOneTouch.Visible = false;            
            mnuOneTouchOrd.Checked = false;
        }
        public void OrderfrmNMCE_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            OrderfrmNMCE.Visible = false;
            n_Visible = 0;
        }
        public void OrderfrmNCDEX_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            OrderfrmNCDEX.Visible = false;
            n_Visible = 0;
        }
        public void OrderfrmNSEFO_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            OrderfrmNSEFO.Visible = false;
            n_Visible = 0;
        }
        public void OrderfrmBSE_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            OrderfrmBSE.Visible = false;
            n_Visible = 0;
        }

        public void OrderfrmNSE_FormClosing(object sender,System.Windows.Forms.FormClosingEventArgs e)
        {
            OrderfrmNSE.Visible = false;
            n_Visible = 0;
        }

        public void OrderfrmMCXSXFO_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            OrderfrmMCXSXFO.Visible = false;
            n_Visible = 0;
        }
        public void OrderfrmNSEFO_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            OrderfrmNSEFO.Visible = false;
            n_Visible = 0;
        }

        public void OrderfrmBSEFO_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            OrderfrmBSEFO.Visible = false;
            n_Visible = 0;
        }
        public void OrderfrmDGCX_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            OrderfrmDGCX.Visible = false;
            n_Visible = 0;
        }
        public void OrderfrmMCXSXFO_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            OrderfrmMCXSXFO.Visible = false;
            n_Visible = 0;
        }
        /// <summary>
        /// Places and shows the order book, then fills it for the given symbol. An empty filter
        /// falls back to the stored m_strOrderBookFilter; null is not equal to "" and is passed
        /// through as it is.
        /// </summary>
        public void orderStatusClick(SelectedSymbol a_SelSymbol, string OrderBookFilter)
        {
            OrderStatusLocation(OrdStatus);
            OrdStatus.Visible = true;
            if (OrderBookFilter == "")
                OrdStatus.FillOrderStatus(a_SelSymbol, m_strOrderBookFilter);
            else
                OrdStatus.FillOrderStatus(a_SelSymbol, OrderBookFilter);
            mnuOrderStatus.Checked = true;
        }

        /// <summary>
        /// Toggles the one-touch window, with the menu check tracking its visibility. Exceptions
        /// are swallowed silently, and since the check is flipped last, a failure leaves the check
        /// state unchanged.
        /// </summary>
        public void OnOneTouchOrd_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (mnuOneTouchOrd.Checked == false)
                {                   
                    OrderStatusLocation(OrderfrmOneTouch);
                    OrderfrmOneTouch.Visible = true;                    
                }
                else
                {
                    OrderfrmOneTouch.Visible = false;
                }
                
                mnuOneTouchOrd.Checked = !mnuOneTouchOrd.Checked;
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Returns the height of the first visible order window in a fixed priority chain (BSE
        /// first, MSM last), or 0 when none in the chain is visible. Windows outside the chain,
        /// such as NSEMF, NSECD, MCXSX and Tadawul, give 0 even when shown.
        /// </summary>
        public int OrderFrmHeight()
        {
            int nOrdHeight = 0;

            Form tempOrderfrm = null;

            if (OrderfrmBSE.Visible)
                tempOrderfrm = OrderfrmBSE;
            else if (OrderfrmNSE.Visible)
                tempOrderfrm = OrderfrmNSE;
            else if (OrderfrmNSEFO.Visible)
                tempOrderfrm = OrderfrmNSEFO;
            else if (OrderfrmNCDEX.Visible)
                tempOrderfrm = OrderfrmNCDEX;
            else if (OrderfrmNMCE.Visible)
                tempOrderfrm = OrderfrmNMCE;
            else if (OrderfrmMCX.Visible)
                tempOrderfrm = OrderfrmMCX;
            else if (OrderfrmBSEFO.Visible)
                tempOrderfrm = OrderfrmBSEFO;
            else if (OrderfrmDGCX.Visible)
                tempOrderfrm = OrderfrmDGCX;
            else if (OrderfrmMCXSXFO.Visible)
                tempOrderfrm = OrderfrmMCXSXFO;
            else if (OrderfrmMCXSXCM.Visible)
                tempOrderfrm = OrderfrmMCXSXCM;
            else if (OrderfrmMSM.Visible)
                tempOrderfrm = OrderfrmMSM;

            if (tempOrderfrm != null)
                nOrdHeight = tempOrderfrm.Height;

            return nOrdHeight;
        }
        /// <summary>
        /// Computes a default position 10 px left of centre with the bottom above the reserved bar
        /// space, then lets LoadFormProperties overwrite it with saved properties, and raises the
        /// window. Example: width 1200 and window width 700 give x = 240. The window is not shown
        /// here; callers set Visible themselves.
        /// </summary>
        public void OrderStatusLocation(System.Windows.Forms.Form a_frm)
        {
            SaveAndRestore3 saveAndRestore = new SaveAndRestore3();
            int x;
            int y;
            x = (this.Width - a_frm.Width) / 2 - 10;
            y = this.ClientSize.Height - a_frm.Height - ClientAreaHeight();
            a_frm.Location = new System.Drawing.Point(x, y);
            saveAndRestore.LoadFormProperties(a_frm);
            a_frm.BringToFront();
        }
        /// <summary>
        /// Makes OrderForm the single visible order window: records its code, hides the rest,
        /// applies the saved bold or regular font choice, restores its saved position or computes a
        /// default, and shows it.
        /// </summary>
        public void OrderFormShow(System.Windows.Forms.Form OrderForm)
        {
            n_Visible = 0;
            // Types are compared exactly, so a subclass or an unlisted form leaves the code at 0.
            // HideOrderScreens then hides every listed window, yet OrderForm is still shown below.
            if (OrderForm.GetType().Equals(typeof(OrderNSE)))
                n_Visible = 1;
            else if (OrderForm.GetType().Equals(typeof(OrderBSE)))
                n_Visible = 2;
            else if (OrderForm.GetType().Equals(typeof(OrderNSEFO)))
                n_Visible = 3;
            else if (OrderForm.GetType().Equals(typeof(OrderNMCE)))
                n_Visible = 4;
            else if (OrderForm.GetType().Equals(typeof(OrderNCDEX)))
                n_Visible = 5;
            else if (OrderForm.GetType().Equals(typeof(OrderNSEMF)))
                n_Visible = 10;
            else if (OrderForm.GetType().Equals(typeof(OrderNSECD)))
                n_Visible = 11;
            else if (OrderForm.GetType().Equals(typeof(OrderMCXSX)))
                n_Visible = 13;
            else if (OrderForm.GetType().Equals(typeof(OrderMCX)))
                n_Visible = 6;
            else if (OrderForm.GetType().Equals(typeof(OrderBSEFO)))
                n_Visible = 14;
            else if (OrderForm.GetType().Equals(typeof(OrderDGCX)))
                n_Visible = 16;
            else if (OrderForm.GetType().Equals(typeof(OrderTadawul)))
                n_Visible = 17;
            else if (OrderForm.GetType().Equals(typeof(OrderMCXSXFO)))
                n_Visible = 18;
            else if (OrderForm.GetType().Equals(typeof(OrderMCXSXCM)))
                n_Visible = 19;
            else if (OrderForm.GetType().Equals(typeof(OrderOman)))
                n_Visible = 20;
           
            // Codes must match those tested in HideOrderScreens; a mismatch would hide the window
            // that is about to be shown.
            HideOrderScreens(n_Visible);
            string strXpos = null;
            string strYpos = null;
            bool isMarketWatchChecked = false;
            bool isChangeFormChecked = false;
            SaveAndRestore3 saveAndRestore = new SaveAndRestore3();
            float fontSize;

            // Fills the saved x/y strings and the two flags; a missing position leaves both
            // strings null.
            saveAndRestore.LoadFormPosition(OrderForm, ref strXpos, ref strYpos, ref isMarketWatchChecked, ref isChangeFormChecked);

            // Only direct child controls of the form are changed; controls nested in panels keep
            // their fonts. Labels keep their own size and change weight only, while every other
            // control is set to 8 pt Tahoma.
            if (isChangeFormChecked)
            {
                foreach (Control ctr in OrderForm.Controls)
                {
                    if (ctr is System.Windows.Forms.Label)
                    {
                        fontSize = ctr.Font.Size;
                        ctr.Font = new System.Drawing.Font("Tahoma", fontSize, System.Drawing.FontStyle.Bold);
                    }
                    else
                       ctr.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
                }
            }
            else
            {
                foreach (Control ctr in OrderForm.Controls)
                {
                    if (ctr is System.Windows.Forms.Label)
                    {
                        fontSize = ctr.Font.Size;
                        ctr.Font = new System.Drawing.Font("Tahoma", fontSize, System.Drawing.FontStyle.Regular);
                    }
                    else
                        ctr.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
                }
            }
            
            int x;
            int y;
            // Saved coordinates go through int.Parse, so a non-numeric saved value throws a
            // FormatException that nothing here catches.
            if (strXpos != null && strYpos != null)
                OrderForm.Location = new System.Drawing.Point(int.Parse(strXpos), int.Parse(strYpos));
            else
            {                
                // The default position is centred 5 px left of the middle, with the bottom 20 px
                // above the reserved bar space.
                x = (this.Width - OrderForm.Width) / 2 - 5;
                y = this.ClientSize.Height - OrderForm.Height - ClientAreaHeight() - 20;
                OrderForm.Location = new System.Drawing.Point(x, y);                
            }
            OrderForm.Visible = true;
            // Mono maps a hidden MDI child shown again at its old stacking place, and BringToFront does nothing for
            // the child already first among its siblings: sent back first, it is raised.
            OrderForm.SendToBack();
            OrderForm.BringToFront();
            
        }
        /// <summary>
        /// Hides every listed order window whose code differs from n_OrdScreen; a code of 0 hides
        /// them all. The one-touch, spread and smart-order windows are not touched.
        /// </summary>
        private void HideOrderScreens(int n_OrdScreen)
        {
            if (n_OrdScreen != 1)
                OrderfrmNSE.Visible = false;
            if (n_OrdScreen != 2)
                OrderfrmBSE.Visible = false;
            if (n_OrdScreen != 3)
                OrderfrmNSEFO.Visible = false;
            if (n_OrdScreen != 4)
                OrderfrmNMCE.Visible = false;
            if (n_OrdScreen != 5)
                OrderfrmNCDEX.Visible = false;
            if (n_OrdScreen != 17)
                OrderfrmTadawul.Visible = false;
            
            if (n_OrdScreen != 6)
                OrderfrmMCX.Visible = false;
            if (n_OrdScreen != 10)
                OrderfrmNSEMF.Visible = false;
            if (n_OrdScreen != 11)
                OrderfrmNSECD.Visible = false;
            if (n_OrdScreen != 13)
                OrderfrmMCXSX.Visible = false;
            if (n_OrdScreen != 14)
                OrderfrmBSEFO.Visible = false;
            if (n_OrdScreen != 16)
                OrderfrmDGCX.Visible = false;

            if (n_OrdScreen != 18)
                OrderfrmMCXSXFO.Visible = false;
            if (n_OrdScreen != 19)
                OrderfrmMCXSXCM.Visible = false;

            if (n_OrdScreen != 20)
                OrderfrmMSM.Visible = false;

            
        }

       
        /// <summary>
        /// Hides the BSE window once it has closed; unlike the closing handlers, n_Visible is left
        /// unchanged.
        /// </summary>
        public void OrderfrmBSE_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            OrderfrmBSE.Visible = false;
        }

        public void OrderfrmNSE_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            OrderfrmNSE.Visible = false;
        }
        /// <summary>
        /// Shows the order-log window for one transaction leg, creating it on first use and keeping
        /// a single instance in m_frmOrdLog.
        /// </summary>
        public void ViewOrderLogInfo(long strTransId, int strleg, string strMsg, string strExg, bool IsHoQry, object product, string Lmuniqueid)
        {
            SaveAndRestore3 saveAndRestore = new SaveAndRestore3();
            // The closing handler clears the field, so the next call after a close builds a new
            // window, mirrored for Arabic at creation.
            if (m_frmOrdLog == null)
            {  
                m_frmOrdLog = new OrderLog();
                m_frmOrdLog.MdiParent = this;
                m_frmOrdLog.FormClosing += new FormClosingEventHandler(m_frmOrdLog_FormClosing);
                if (Arabic)
                    changeFormLayout(m_frmOrdLog, true);
            }
            m_frmOrdLog.BringToFront();            
            // The window is laid out and shown only when setTrandIDLeg returns true; a freshly
            // built window that gets false stays hidden but is kept in the field.
            if (m_frmOrdLog.setTrandIDLeg(strTransId, strleg, strMsg, strExg, IsHoQry, product, Lmuniqueid))
            {
                RecalcLayout(m_frmOrdLog);
                m_frmOrdLog.Show();
            }
        }

        private void m_frmOrdLog_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_frmOrdLog = null;
        }

        /// <summary>
        /// Toggles the "Batch Order" workspace tab. The workspace is built once and cached in
        /// m_Workspaces under its tag, so later toggles reuse it.
        /// </summary>
        private void OnBatchOrder_Click(object sender, EventArgs e)
        {
            string tag = "Batch Order";
            bool n_autoselect = true;

            if (!(m_Workspaces.ContainsKey(tag)))
            {
                ArrayList formNames = new ArrayList();
                Workspace a_Wk = new Workspace(this, tag, WorkSpaceStyle.STYLE_SPLITTER);
                a_Wk.CreateForms(formNames);
                m_Workspaces.Add(tag, a_Wk);
            }
            if (mnuBatchOrder.Checked == false)
            {
                CreateNewTab(tag);                
            }
            else
            {
                // If RemoveExistingTab returns false, the menu stays checked, so the check keeps
                // matching a tab that is still open.
                n_autoselect = !RemoveExistingTab(tag);
            }
            mnuBatchOrder.Checked = n_autoselect;
        }

        /// <summary>
        /// Clears the menu check and drops the reference, so the batch-order window can be opened
        /// again.
        /// </summary>
        private void m_frmBatchOrder_FormClosing(object sender, FormClosingEventArgs e)
        {
            mnuBatchOrder.Checked = false;
            m_frmBatchOrder = null;
        }

        #region "Order Menus"
        #region "Buy Sell Short keys"

        /// <summary>
        /// Opens a buy window whose product depends on the saved shortcut-key settings, which are
        /// reread on every press. With custom shortcuts off, client users get CASH and all others
        /// INTRADAY.
        /// </summary>
        private void OnMnu_Buy(object sender, System.EventArgs e)
        {
            bool shortkeyStat = false;
            bool n_ChangeFormlocation = false;
            string rdChecked = null;
            // Assigns the shared saveAndRestore field, not a local, so the instance outlives this
            // call.
            saveAndRestore = new SaveAndRestore3();
            saveAndRestore.LoadOrerFormChangeStat(ref n_ChangeFormlocation, ref rdChecked, ref shortkeyStat);
            if (!shortkeyStat)
            {
                if (UserDetails.m_bClient)
                {
                    SetOrderWindow(true, "CASH");
                    return;
                }
                SetOrderWindow(true, "INTRADAY");
            }
            else
            {
                // With custom shortcuts on, rdbtn1 and rdbtn3 open INTRADAY and rdbtn2 and rdbtn4
                // open CASH, each also applying its matching shortcut setup. A null or unknown id
                // opens nothing.
                if (rdChecked != null)
                {
                    switch (rdChecked)
                    {
                        case "rdbtn1":
                            SetOrderWindow(true, "INTRADAY");
                            shortcutkeysetup.rdbtn1Set();
                            break;
                        case "rdbtn2":
                            SetOrderWindow(true, "CASH");
                            shortcutkeysetup.rdbtn2Set();
                            break;
                        case "rdbtn3":
                            SetOrderWindow(true, "INTRADAY");
                            shortcutkeysetup.rdbtn3Set();
                            break;
                        case "rdbtn4":
                            SetOrderWindow(true, "CASH");
                            shortcutkeysetup.rdbtn4Set();
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of OnMnu_Buy for the sell side: the same settings and product choice, with false
        /// passed for the side.
        /// </summary>
        private void OnMnu_Sell(object sender, System.EventArgs e)
        {
            bool shortkeyStat = false;
            bool n_ChangeFormlocation = false;
            string rdChecked = null;
            saveAndRestore = new SaveAndRestore3();
            saveAndRestore.LoadOrerFormChangeStat(ref n_ChangeFormlocation, ref rdChecked, ref shortkeyStat);
            if (!shortkeyStat)
            {
                if (UserDetails.m_bClient)
                {
                    SetOrderWindow(false, "CASH");
                    return;
                }
                SetOrderWindow(false, "INTRADAY");
            }
            else
            {
                if (rdChecked != null)
                {
                    switch (rdChecked)
                    {
                        case "rdbtn1":
                            SetOrderWindow(false, "INTRADAY");
                            shortcutkeysetup.rdbtn1Set();
                            break;
                        case "rdbtn2":
                            SetOrderWindow(false, "CASH");
                            shortcutkeysetup.rdbtn2Set();
                            break;
                        case "rdbtn3":
                            SetOrderWindow(false, "INTRADAY");
                            shortcutkeysetup.rdbtn3Set();
                            break;
                        case "rdbtn4":
                            SetOrderWindow(false, "CASH");
                            shortcutkeysetup.rdbtn4Set();
                            break;
                    }
                }
            }
        }
        #endregion

        #region "Buy Menu Option Selection"
        /// <summary>
        /// Refuses to open the window while the OMS connection is down, showing an information box
        /// instead of the cash buy window.
        /// </summary>
        private void mnuBuyCash_Click(object sender, System.EventArgs e)
        {
            if (!ltOMSService.GetConnectionStatus())
            {
                System.Windows.Forms.MessageBox.Show("Your network is disconnected.Kindly wait till it get connected", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            SetOrderWindow(true, "CASH");
        }
        #endregion
        #endregion
    }
}
