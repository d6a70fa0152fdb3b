/*
 * Runs the main window's quick-add symbol toolbar, the lock and help menu items, and the exchange
 * index pop-up menu. Key handlers on each toolbar combo box open its list while the user types. On
 * Return they select the first matching item and call addInstsToWatch, which gathers every enabled
 * box's selection into one SelectedSymbol and passes it to the active workspace's watch or, for
 * "Market Map", to its quick-add. EnableDisableQuickAdd decides whether the toolbar shows for the
 * active workspace and which boxes fit the selected exchange's type. setIndexContextMenu builds
 * the index menu from ExchangeHelper.IndexHelpDictionary, subscribes the two index displays and
 * seeds m_arMdiIdxRecord and m_IndexPos, which tsEachIndex_Click later rebuilds from whichever
 * display m_MdiIndex points at.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Resources;
using System.Threading;
using System.Drawing;
using System.IO;
using System.Diagnostics;
using CA;
using System.Runtime.CompilerServices;
using System.Net.NetworkInformation;
using System.Management;
using System.Data;

namespace Trading
{
    public partial class MdiTrading : Form
    {
        #region Events

        /// <summary>
        /// Tab leaves at once, so moving focus never pops the list open. Any other key except
        /// Return opens a non-empty list. Return picks a match and adds it to the watch, and Escape
        /// hands focus back to the watch grid.
        /// </summary>
        private void tscmbSymbol_KeyDown(object sender, KeyEventArgs e)
        {
            logTest("tscmbSymbol_KeyDown 1");
            if (e.KeyCode == Keys.Tab)
            {
                return;
            }
            if (tscmbSymbol.Items.Count > 0 && !tscmbSymbol.DroppedDown && e.KeyCode != Keys.Return)
            {
                tscmbSymbol.DroppedDown = true;
            }
            if (e.KeyCode == Keys.Return)
            {
                // The symbol and company SelectedIndexChanged handlers are detached while the
                // index is set here, so this selection does not run them. They are re-attached
                // below whether or not a match was found.
                tscmbSymbol.SelectedIndexChanged -= new EventHandler(tscmbSymbol_SelectedIndexChanged);
                tscmbCompany.SelectedIndexChanged -= new EventHandler(tscmbCompany_SelectedIndexChanged);
                int idx = 0;
                // An exact match is tried first, then the first item that starts with the typed
                // text. For example, "INF" with no exact item selects the first item beginning
                // "INF"; with no such item both searches give -1 and the selection is cleared.
                idx = tscmbSymbol.FindStringExact(tscmbSymbol.Text);
                if (idx < 0)
                {
                    idx = tscmbSymbol.FindString(tscmbSymbol.Text);
                }
                tscmbSymbol.SelectedIndex = idx;
                // A symbol is only added when the search found an item; otherwise the cleared
                // selection stays and nothing is sent.
                if (tscmbSymbol.SelectedIndex > -1)
                {
                    addInstsToWatch();
                    tscmbSymbol.Focus();
                    tscmbSymbol.DroppedDown = false;
                }
                tscmbCompany.SelectedIndexChanged += new EventHandler(tscmbCompany_SelectedIndexChanged);
                tscmbSymbol.SelectedIndexChanged += new EventHandler(tscmbSymbol_SelectedIndexChanged);
            }

            // Escape returns focus to the active watch's fgcMarketAll grid; both the workspace and
            // its watch form are checked because either can be null.
            if (e.KeyCode == Keys.Escape && m_ActiveWorkSpc != null && m_ActiveWorkSpc.m_frmWatch != null)
            {
                m_ActiveWorkSpc.m_frmWatch.fgcMarketAll.Focus();
            }

            logTest("tscmbSymbol_KeyDown 2");

        }

        /// <summary>
        /// Works like the symbol box, but Tab is not skipped, only a prefix search is made, and no
        /// handlers are detached while selecting.
        /// </summary>
        private void tscmbSeries_KeyDown(object sender, KeyEventArgs e)
        {
            logTest("tscmbSeries_KeyDown 1");
            if (tscmbSeries.Items.Count > 0 && !tscmbSeries.DroppedDown && e.KeyCode != Keys.Return)
            {
                tscmbSeries.DroppedDown = true;
            }
            if (e.KeyCode == Keys.Return)
            {
                // FindString gives -1 when no item starts with the text, which clears the
                // selection and skips the add below.
                tscmbSeries.SelectedIndex = tscmbSeries.FindString(tscmbSeries.Text);
                if (tscmbSeries.SelectedIndex > -1)
                {
                    addInstsToWatch();
                    tscmbSeries.Focus();
                    tscmbSeries.DroppedDown = false;
                }
            }

            if (e.KeyCode == Keys.Escape && m_ActiveWorkSpc != null && m_ActiveWorkSpc.m_frmWatch != null)
            {
                m_ActiveWorkSpc.m_frmWatch.fgcMarketAll.Focus();
            }

            logTest("tscmbSeries_KeyDown 2");
        }

        /// <summary>
        /// Same Return and Escape handling as the other boxes. When the typed code matches nothing,
        /// the company and symbol selections are cleared too, so a stale symbol is not left
        /// showing.
        /// </summary>
        private void tscmbScripCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (tscmbScripCode.Items.Count > 0 && !tscmbScripCode.DroppedDown && e.KeyCode != Keys.Return)
            {
                tscmbScripCode.DroppedDown = true;
            }
            if (e.KeyCode == Keys.Return)
            {
                tscmbScripCode.SelectedIndex = tscmbScripCode.FindString(tscmbScripCode.Text);
                if (tscmbScripCode.SelectedIndex > -1)
                {
                    addInstsToWatch();
                    tscmbScripCode.Focus();
                    tscmbScripCode.DroppedDown = false;
                }
                else
                {
                    tscmbCompany.SelectedIndex = -1;
                    tscmbSymbol.SelectedIndex = -1;
                }
            }

            if (e.KeyCode == Keys.Escape && m_ActiveWorkSpc != null && m_ActiveWorkSpc.m_frmWatch != null)
            {
                m_ActiveWorkSpc.m_frmWatch.fgcMarketAll.Focus();
            }
        }

        /// <summary>
        /// Typed keys other than digits and control keys (such as Backspace) are marked handled, so
        /// the box only receives digits from the keyboard.
        /// </summary>
        private void tscmbScripCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void tscmbCompany_KeyDown(object sender, KeyEventArgs e)
        {
            if (tscmbCompany.Items.Count > 0 && !tscmbCompany.DroppedDown && e.KeyCode != Keys.Return)
            {
                tscmbCompany.DroppedDown = true;
            }
            if (e.KeyCode == Keys.Return)
            {
                tscmbCompany.SelectedIndex = tscmbCompany.FindString(tscmbCompany.Text);
                if (tscmbCompany.SelectedIndex > -1)
                {
                    addInstsToWatch();
                    tscmbCompany.Focus();
                    tscmbCompany.DroppedDown = false;
                }
            }

            if (e.KeyCode == Keys.Escape && m_ActiveWorkSpc != null && m_ActiveWorkSpc.m_frmWatch != null)
            {
                m_ActiveWorkSpc.m_frmWatch.fgcMarketAll.Focus();
            }
        }

        /// <summary>
        /// Shared Leave handler for the toolbar combos. If the text equals one of the items, that
        /// item is selected and the caret moves to the end. Otherwise the first item is selected,
        /// so leaving a non-empty box always leaves a valid selection. An empty list is left
        /// untouched.
        /// </summary>
        private void Combo_Leave(object sender, EventArgs e)
        {
            var Combo = (ToolStripComboBox)sender;
            if (Combo.Items.Count > 0)
            {
                if (Combo.Items.Contains(((ToolStripComboBox)sender).Text))
                {
                    Combo.SelectedItem = Combo.Text;
                    Combo.SelectionStart = Combo.Text.Length;
                }
                else
                {
                    Combo.SelectedIndex = 0;
                }
            }
        }

        private void tscmbSymbol_TextChanged(object sender, EventArgs e)
        {
            var tsComboBox = (ToolStripComboBox)sender;
            // Assigning Text resets the caret, so its position is saved first and restored after
            // the text is uppercased; typing stays at the same place.
            int pos = tsComboBox.SelectionStart;

            tsComboBox.Text = tsComboBox.Text.ToUpper();
            tsComboBox.SelectionStart = pos;
        }

        /// <summary>
        /// Builds one SelectedSymbol from the toolbar. A box only contributes when it is enabled
        /// and has a selected item; otherwise that field stays an empty string, so hidden or unused
        /// boxes send "". Every key handler in this file calls this on Return.
        /// </summary>
        public void addInstsToWatch()
        {
            string strExch = "";
            string strInstType = "";
            string strSymbol = "";
            string strExpDate = "";
            string strStrike = "";
            string strOption = "";
            string strSeries = "";

            if (tscmbExchange.Enabled && tscmbExchange.SelectedItem != null)
            {
                strExch = tscmbExchange.SelectedItem.ToString();
            }
            if (tscmbInstType.Enabled && tscmbInstType.SelectedItem != null)
            {
                strInstType = tscmbInstType.SelectedItem.ToString();
            }
            if (tscmbSymbol.Enabled && tscmbSymbol.SelectedItem != null)
            {
                strSymbol = tscmbSymbol.SelectedItem.ToString();
            }
            if (tscmbExpDate.Enabled && tscmbExpDate.SelectedItem != null)
            {
                strExpDate = tscmbExpDate.SelectedItem.ToString();
            }
            // Strike is the one field that can come from free text. When the box is disabled or
            // nothing is selected, any typed text is used, so a strike such as "1250.5" that is
            // not in the list is still sent.
            if (tscmbStrike.Enabled && tscmbStrike.SelectedItem != null)
            {
                strStrike = tscmbStrike.SelectedItem.ToString();
            }
            else if (!string.IsNullOrEmpty(tscmbStrike.Text))
            {
                strStrike = tscmbStrike.Text;
            }
            if (tscmbOptType.Enabled && tscmbOptType.SelectedItem != null)
            {
                strOption = tscmbOptType.SelectedItem.ToString();
            }
            if (tscmbSeries.Enabled && tscmbSeries.SelectedItem != null)
            {
                strSeries = tscmbSeries.SelectedItem.ToString();
            }

            // A workspace with a watch receives the record through AddSelectedSymbols. Otherwise
            // only a workspace named "Market Map" gets it, through its quick-add; any other
            // workspace ignores the entry.
            if (m_ActiveWorkSpc.GetWatch() != null)
            {
                SelectedSymbol record = new SelectedSymbol();
                record.strExchange = strExch;
                record.strSymbol = strSymbol;
                record.strSeries = strSeries;
                record.strInstType = strInstType;
                record.strExpDate = strExpDate;
                record.strStrike = strStrike;
                record.strOptType = strOption;
                m_ActiveWorkSpc.GetWatch().AddSelectedSymbols(record);
            }
            else if (m_ActiveWorkSpc.GetName() == "Market Map")
            {
                SelectedSymbol record = new SelectedSymbol();
                record.strExchange = strExch;
                record.strSymbol = strSymbol;
                record.strSeries = strSeries;
                record.strInstType = strInstType;
                record.strExpDate = strExpDate;
                record.strStrike = strStrike;
                record.strOptType = strOption;
                m_ActiveWorkSpc.OnMultiMarketView_QuickSymbolAdd(record);
            }
        }

        /// <summary>
        /// Expiry date box: typing opens the list, Return selects the first item starting with the
        /// text and adds the instrument, and Escape returns focus to the watch grid.
        /// </summary>
        private void tscmbExpDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (tscmbExpDate.Items.Count > 0 && !tscmbExpDate.DroppedDown && e.KeyCode != Keys.Return)
            {
                tscmbExpDate.DroppedDown = true;
            }
            if (e.KeyCode == Keys.Return)
            {
                tscmbExpDate.SelectedIndex = tscmbExpDate.FindString(tscmbExpDate.Text);
                if (tscmbExpDate.SelectedIndex > -1)
                {
                    addInstsToWatch();
                    tscmbExpDate.Focus();
                    tscmbExpDate.DroppedDown = false;
                }

            }

            if (e.KeyCode == Keys.Escape && m_ActiveWorkSpc != null && m_ActiveWorkSpc.m_frmWatch != null)
            {
                m_ActiveWorkSpc.m_frmWatch.fgcMarketAll.Focus();
            }
        }

        /// <summary>
        /// Strike box, handled like the expiry box. Its typed text is also read by addInstsToWatch
        /// when nothing is selected.
        /// </summary>
        private void tscmbStrike_KeyDown(object sender, KeyEventArgs e)
        {
            if (tscmbStrike.Items.Count > 0 && !tscmbStrike.DroppedDown && e.KeyCode != Keys.Return)
            {
                tscmbStrike.DroppedDown = true;
            }
            if (e.KeyCode == Keys.Return)
            {
                tscmbStrike.SelectedIndex = tscmbStrike.FindString(tscmbStrike.Text);
                if (tscmbStrike.SelectedIndex > -1)
                {
                    addInstsToWatch();
                    tscmbStrike.Focus();
                    tscmbStrike.DroppedDown = false;
                }
            }
            if (e.KeyCode == Keys.Escape && m_ActiveWorkSpc != null && m_ActiveWorkSpc.m_frmWatch != null)
            {
                m_ActiveWorkSpc.m_frmWatch.fgcMarketAll.Focus();
            }
        }

        /// <summary>
        /// Only digits, control keys and '.' get through, so decimal strikes can be typed. The
        /// number of dots is not limited here.
        /// </summary>
        private void tscmbStrike_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
            {
                if (!e.KeyChar.Equals('.'))
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Return adds at once without searching for the typed text, so whatever option type is
        /// already selected is used.
        /// </summary>
        private void tscmbOptType_KeyDown(object sender, KeyEventArgs e)
        {
            if (tscmbOptType.Items.Count > 0 && !tscmbOptType.DroppedDown && e.KeyCode != Keys.Return)
            {
                tscmbOptType.DroppedDown = true;
            }
            if (e.KeyCode == Keys.Return)
            {
                addInstsToWatch();
            }

            if (e.KeyCode == Keys.Escape && m_ActiveWorkSpc != null && m_ActiveWorkSpc.m_frmWatch != null)
            {
                m_ActiveWorkSpc.m_frmWatch.fgcMarketAll.Focus();
            }

        }

        private void mnuQuickAddSymbol_Click(object sender, EventArgs e)
        {
            // The menu item's checked state is the user's on/off switch, and EnableDisableQuickAdd
            // reads it to decide visibility.
            mnuQuickAddSymbol.Checked = !mnuQuickAddSymbol.Checked;
            EnableDisableQuickAdd();
        }

        /// <summary>
        /// The toolbar is shown only when the menu item is checked and the active workspace is not
        /// one of the listed names or flagged kinds. When shown, box visibility follows the
        /// selected exchange's SetGetExgType. The menu text is then set to offer the opposite
        /// action.
        /// </summary>
        public void EnableDisableQuickAdd()
        {
            bool show = false;
            if (mnuQuickAddSymbol.Checked)
            {
                // These workspaces take no quick-add; a match, or any of the conditional, custom
                // index, portfolio or research flags, keeps show false.
                if (m_ActiveWorkSpc.m_wrkSpcName.Equals("Graph") || m_ActiveWorkSpc.m_wrkSpcName.Equals("Advanced Graph") ||
                    m_ActiveWorkSpc.m_wrkSpcName.Equals("MarketRoundup") || m_ActiveWorkSpc.m_wrkSpcName.Equals("Customer Care") ||
                    m_ActiveWorkSpc.m_wrkSpcName.Equals("Fund Transfer") || m_ActiveWorkSpc.m_wrkSpcName.Equals("IPO Request") ||
                    m_ActiveWorkSpc.m_wrkSpcName.Equals("Mutual Fund") || m_ActiveWorkSpc.m_wrkSpcName.Equals("TopRankings") ||
                    m_ActiveWorkSpc.m_wrkSpcName.Equals("Symbol View") || m_ActiveWorkSpc.m_wrkSpcName.Equals("Start Page") ||
                    m_ActiveWorkSpc.m_bConditional ||
                    m_ActiveWorkSpc.m_bCustomIndex || m_ActiveWorkSpc.m_wrkSpcName.Equals("MultiView") || m_ActiveWorkSpc.m_wrkSpcName.Equals("Sector") ||
                    m_ActiveWorkSpc.m_wrkSpcName.Equals("Batch Order") || m_ActiveWorkSpc.m_wrkSpcName.Equals("ActionWatch") ||
                    m_ActiveWorkSpc.m_wrkSpcName.Equals("MiniWatch") || m_ActiveWorkSpc.m_wrkSpcName.Equals("Company Profile") ||
                    m_ActiveWorkSpc.m_wrkSpcName.Equals("Technical Analysis") || m_ActiveWorkSpc.m_wrkSpcName.Equals("World Indices") || m_ActiveWorkSpc.m_bMyPortfolioWsp
                    || m_ActiveWorkSpc.m_Researchwsp
                    || m_ActiveWorkSpc.m_wrkSpcName.Equals("Fund Withdrawal"))
                {
                    show = false;
                }
                else
                {
                    show = true;
                }
            }
            if (show)
            {
                // With no exchange selected the boxes keep their current visibility, and only the
                // toolbar as a whole is shown.
                if (tscmbExchange.SelectedItem != null)
                {
                    ExchangeHelper objExchangeHelp;
                    string exchandle = tscmbExchange.SelectedItem.ToString();
                    if (CurrentExchanges.ContainsKey(exchandle))
                    {
                        objExchangeHelp = CurrentExchanges[exchandle];
                    }
                    else
                    {
                        // An exchange missing from CurrentExchanges returns before the toolbar
                        // visibility and menu text are updated, so both keep their previous state.
                        return;
                    }

                    // "CM" exchanges hide the instrument, expiry, strike and option boxes and show
                    // company and series. The scrip code box is shown for every "CM" exchange
                    // except "NSE".
                    if (objExchangeHelp.SetGetExgType.Equals("CM"))
                    {
                        tscmbInstType.Visible = false;
                        tscmbExpDate.Visible = false;
                        tscmbStrike.Visible = false;
                        tscmbOptType.Visible = false;
                        tStripSeparator2.Visible = false;
                        tStripSeparator3.Visible = false;
                        tscmbCompany.Visible = true;
                        tscmbSeries.Visible = true;
                        if (tscmbExchange.SelectedItem.ToString().Equals("NSE"))
                        {
                            tscmbScripCode.Visible = false;
                        }
                        else
                        {
                            tscmbScripCode.Visible = true;
                        }
                    }
                    else if (objExchangeHelp.SetGetExgType.Equals("MF"))
                    {
                        tscmbInstType.Visible = false;
                        tscmbExpDate.Visible = false;
                        tscmbStrike.Visible = false;
                        tscmbOptType.Visible = false;
                        tStripSeparator2.Visible = false;
                        tStripSeparator3.Visible = false;
                        tscmbScripCode.Visible = false;
                    }
                    else if (objExchangeHelp.SetGetExgType.Equals("FO"))
                    {
                        tscmbInstType.Visible = true;
                        tscmbExpDate.Visible = true;
                        tStripSeparator2.Visible = true;

                        tscmbCompany.Visible = false;
                        tscmbScripCode.Visible = false;
                        tscmbSeries.Visible = false;

                        // Strike and option type are shown only for instrument types starting with
                        // "OPT". For example "OPTSTK" shows them and "FUTIDX" hides them. With no
                        // instrument type selected they keep their previous visibility.
                        if (tscmbInstType.SelectedItem != null)
                        {
                            if (tscmbInstType.SelectedItem.ToString().StartsWith("OPT"))
                            {
                                tscmbStrike.Visible = true;
                                tscmbOptType.Visible = true;
                            }
                            else
                            {
                                tscmbStrike.Visible = false;
                                tscmbOptType.Visible = false;
                            }
                        }
                    }
                }
            }
            tstripSymbolSearch.Visible = show;
            if (tstripSymbolSearch.Visible)
            {
                mnuHideQuickAddSymbol.Text = "Hide Quick Add Symbol";
            }
            else
            {
                mnuHideQuickAddSymbol.Text = "Show Quick Add Symbol";
            }
        }

        private void mnuLockTerminal_Click(object sender, EventArgs e)
        {
            // m_locked is cleared before the lock dialog opens; ExitFromLock sets it again if the
            // user chooses Exit.
            m_locked = false;
            // The lock form's layout is only flipped when its current right-to-left setting
            // disagrees with Arabic, so repeated locks do not flip it twice.
            if (Arabic && !uLock.RightToLeftLayout)
            {
                changeFormLayout(uLock, true);
            }
            else if (!Arabic && uLock.RightToLeftLayout)
            {
                changeFormLayout(uLock, false);
            }
            // The user ID is filled in and the password cleared each time, so only the password
            // has to be typed.
            uLock.txtUserID.Text = user;
            uLock.BringToFront();
            uLock.Focus();
            uLock.txtPassword.Text = "";
            // The box a hidden dialog shows focused is its active control (Focus() does nothing on a hidden window).
            uLock.ActiveControl = uLock.txtPassword;
            // ShowDialog blocks until the lock closes. Any result other than Abort simply returns
            // to the unlocked window.
            if (uLock.ShowDialog() == DialogResult.Abort)
                ExitFromLock();
        }

        // The lock's Exit answers Abort: File > Exit, once the lock is down; cancelled there, setLock (or, while the
        // window is inactive, its activation) shows the lock afresh.
        private void ExitFromLock()
        {
            // Mono's next ShowDialog would answer the kept result again.
            uLock.DialogResult = DialogResult.None;
            // If the exit is cancelled, control comes back here and the lock is raised again
            // below.
            mnuExit_Click(this, EventArgs.Empty);
            // m_locked is set before setLock, so it stays true when setLock does not show the
            // dialog because the window is minimized or has lost focus.
            m_locked = true;
            setLock();
        }

        private void mnuBasketOrder_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the index menu at the label's X position on the main menu strip's row. It also
        /// points m_MdiIndex at the NSE display, so the next index picked in tsEachIndex_Click
        /// subscribes that display.
        /// </summary>
        private void lblNSEidxName_Click(object sender, EventArgs e)
        {
            Point screenpoint;
            Point point;
            point = lblContextIndex.Location;
            screenpoint = new Point(point.X, mnuStripMain.Location.Y);

            contextExgIndex.Show(mnuStripMain, screenpoint);
            m_MdiIndex = m_MdiIndexFrmNSE;

        }

        /// <summary>
        /// A hand cursor over the index labels signals that they can be clicked; MouseLeave
        /// restores the arrow.
        /// </summary>
        private void lblIndxNames_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void lblIndxNames_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Arrow;
        }

        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The shortcut settings are reloaded through Deserialize each time before the modal dialog
        /// opens. The layout is only switched to right-to-left, never back.
        /// </summary>
        private void toolStripMenuItem3_Click_1(object sender, EventArgs e)
        {
            shortcutkeysetup.Deserialize();
            if (Arabic)
            {
                changeFormLayout(shortcutkeysetup, true);
            }
            shortcutkeysetup.ShowDialog();
        }

        /// <summary>
        /// A new ChangePassword form is created on every click and shown modally with the
        /// AllowChangeTransPwd setting.
        /// </summary>
        private void mnuChangePassword_Click(object sender, EventArgs e)
        {
            chpassword = new ChangePassword(AllowChangeTransPwd, this);
            if (Arabic)
            {
                changeFormLayout(chpassword, true);
            }
            chpassword.ShowDialog();
        }

        /// <summary>
        /// After the change-password form closes, focus goes back to the active watch grid if there
        /// is one.
        /// </summary>
        private void ChangePasswordForm_Closing(object sender, FormClosingEventArgs e)
        {
            if (m_ActiveWorkSpc != null && m_ActiveWorkSpc.m_frmWatch != null)
            {
                m_ActiveWorkSpc.m_frmWatch.fgcMarketAll.Focus();
            }
        }

        private void mnuCopy_Click(object sender, EventArgs e)
        {
            // Copying only acts when the active workspace has a watch form; FlexToClip does the
            // copying.
            if (m_ActiveWorkSpc.m_frmWatch != null)
            {
                m_ActiveWorkSpc.m_frmWatch.FlexToClip();
            }
        }

        /// <summary>
        /// The help file is expected under AppPath's config folder. If it is missing, the download
        /// runs on a new thread so the window keeps responding, and the file is shown when the
        /// download ends. Any exception is only logged with its stack trace.
        /// </summary>
        private void OnHelpTopic_Click(object sender, EventArgs e)
        {
            try
            {
                string helpFile = AppPath + "\\config\\FLIP.CHM";
                if (!File.Exists(helpFile))
                {
                    Help_Thrd = new Thread(new ThreadStart(DownloadHelpfile));
                    Help_Thrd.Start();
                }
                else
                {
                    Help.ShowHelp(this, helpFile);
                }
            }
            catch (Exception ex)
            {
                pLogger.WriteLine(Logging.LogType.Error, "Help File Download" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Runs on the worker thread started by OnHelpTopic_Click. Showhelpfile is called once
        /// DownloadHelp returns, without checking that the file now exists.
        /// </summary>
        private void DownloadHelpfile()
        {
            HelpFileReader Helpobj = new HelpFileReader();
            pLogger.WriteLine(Logging.LogType.Info, "Helpfile download start");
            Helpobj.DownloadHelp();
            pLogger.WriteLine(Logging.LogType.Info, "Helpfile download end");

            Showhelpfile();
        }

        private void Showhelpfile()
        {
            // Called from the download thread, this posts itself to the form's thread with
            // BeginInvoke through the ShowHelp delegate. The second pass finds InvokeRequired
            // false and opens the help.
            if (this.InvokeRequired)
            {
                ShowHelp si = new ShowHelp(this.Showhelpfile);
                this.BeginInvoke(si);
            }
            else
            {
                Help.ShowHelp(this, AppPath + "\\config\\FLIP.CHM");
            }
        }

        /// <summary>
        /// Raises the lock only when the window is not minimized, has not lost focus, and the lock
        /// form exists and is not already visible. The visibility check keeps a second modal lock
        /// from opening on top of the first.
        /// </summary>
        private void setLock()
        {
            if (WindowState != FormWindowState.Minimized && !lostFocus && uLock != null && uLock.Visible == false)
            {
                m_locked = false;
                uLock.BringToFront();
                uLock.txtPassword.Text = "";
                uLock.Focus();
                // The box a hidden dialog shows focused is its active control (Focus() does nothing on a hidden window).
                uLock.ActiveControl = uLock.txtPassword;
                if (uLock.ShowDialog() == DialogResult.Abort)
                {
                    ExitFromLock();
                    // After Exit, the timers below are not restarted; ExitFromLock has already
                    // re-locked or closed.
                    return;
                }
                // Stopping and starting each timer restarts its interval, so idle time toward
                // logout and the next lock counts from the unlock.
                if (m_logoutTimer != null)
                {
                    m_logoutTimer.Stop();
                    m_logoutTimer.Start();
                }
                if (m_lockTimer != null)
                {
                    m_lockTimer.Stop();
                    m_lockTimer.Start();
                }
            }
        }

        /// <summary>
        /// Each click opens a new, non-modal unsettled positions window.
        /// </summary>
        private void unsettledToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UnsettledPosition unsettled = new UnsettledPosition();
            if (Arabic)
            {
                changeFormLayout(unsettled, true);
            }
            unsettled.Show();
        }

        /// <summary>
        /// Each click opens a new, non-modal intraday positions window tied to this form.
        /// </summary>
        private void intradayToolStripMenuItem_Click(object sender, EventArgs e)
        {
            IntradayPosition intraday = new IntradayPosition(this);
            if (Arabic)
            {
                changeFormLayout(intraday, true);
            }
            intraday.Show();
        }

        public void setactionwatch()
        {
            // Only acts when an "ActionWatch" workspace exists. The workspace and its own form
            // list are passed to loadactiontopic.
            if (m_Workspaces.ContainsKey("ActionWatch"))
            {
                m_saveRestore.loadactiontopic(m_Workspaces["ActionWatch"], m_Workspaces["ActionWatch"].m_wrkSpcForms);
            }
        }

        /// <summary>
        /// Builds a two-level menu, exchange then index, for both index buttons. Each display is
        /// then subscribed to the first index of its preferred exchange: NSE else NCDEX for the
        /// first display, BSE else MCX for the second. The chosen pair is recorded in
        /// m_arMdiIdxRecord.
        /// </summary>
        public void setIndexContextMenu()
        {
            string buildIndexShortHand = "";
            foreach (string key in ExchangeHelper.IndexHelpDictionary.Keys)
            {
                ToolStripMenuItem item1 = new ToolStripMenuItem();
                item1.Name = key;
                item1.Text = key;

                foreach (string key1 in ExchangeHelper.IndexHelpDictionary[key].IndexAndSubject.Keys)
                {
                    ToolStripMenuItem item2 = new ToolStripMenuItem();
                    // A single '&' in a menu item's text marks a mnemonic and is not shown, so it
                    // is doubled to display literally. Name keeps the doubled form, and
                    // tsEachIndex_Click turns it back.
                    if (key1.Contains("&"))
                    {
                        buildIndexShortHand = key1.Replace("&", "&&");
                    }
                    else
                    {
                        buildIndexShortHand = key1;
                    }
                    item2.Name = buildIndexShortHand;
                    item2.Text = buildIndexShortHand;
                    item2.Click += new EventHandler(tsEachIndex_Click);
                    item1.DropDown.Items.Add(item2);
                }
                contextExgIndex.Items.Add(item1);

            }
            // Both buttons share one drop-down, so either one shows every exchange's indexes.
            tsbtnNSEIdx.DropDown = contextExgIndex;
            tsbtnBSEIdx.DropDown = contextExgIndex;
            int nCount = 0;
            SelectedSymbol tempSymbol = new SelectedSymbol();
            string strTempIndex;
            if (ExchangeHelper.IndexHelpDictionary.ContainsKey("NSE"))
            {
                // The counter stops the loop at its first key, so only the first index listed for
                // the exchange is subscribed. Its name is uppercased; for example "Nifty Bank"
                // becomes "NIFTY BANK".
                foreach (string key in ExchangeHelper.IndexHelpDictionary["NSE"].IndexAndSubject.Keys)
                {
                    nCount++;
                    if (nCount == 1)
                    {
                        strTempIndex = key.Replace("&&", "&").ToUpper();
                        m_MdiIndexFrmNSE.Subscribe(strTempIndex, "NSE");
                        tempSymbol.strSymbol = strTempIndex;
                        tempSymbol.strExchange = "NSE";
                        break;
                    }
                }
            }
            else if (ExchangeHelper.IndexHelpDictionary.ContainsKey("NCDEX"))
            {
                foreach (string key in ExchangeHelper.IndexHelpDictionary["NCDEX"].IndexAndSubject.Keys)
                {
                    nCount++;
                    if (nCount == 1)
                    {
                        strTempIndex = key.Replace("&&", "&").ToUpper();
                        m_MdiIndexFrmNSE.Subscribe(strTempIndex, "NCDEX");
                        tempSymbol.strSymbol = strTempIndex;
                        tempSymbol.strExchange = "NCDEX";
                        break;
                    }
                }
            }


            // If the list already holds two records, the second is removed before adding, so a
            // repeated call replaces it instead of growing the list.
            if (m_arMdiIdxRecord.Count == 2)
            {
                m_arMdiIdxRecord.RemoveAt(1);
            }
            // strExchange is only set when an exchange was found, so an empty record is never
            // added.
            if (!string.IsNullOrEmpty(tempSymbol.strExchange))
            {
                m_arMdiIdxRecord.Add(tempSymbol);

            }

            // A fresh record is needed, because the one just added to m_arMdiIdxRecord would
            // otherwise be overwritten with the second display's index.
            tempSymbol = new SelectedSymbol();
            if (ExchangeHelper.IndexHelpDictionary.ContainsKey("BSE"))
            {
                // The counter is reset because the first loop left it at 1, which would skip the
                // first key here.
                nCount = 0;
                foreach (string key in ExchangeHelper.IndexHelpDictionary["BSE"].IndexAndSubject.Keys)
                {
                    nCount++;
                    if (nCount == 1)
                    {
                        strTempIndex = key.Replace("&&", "&").ToUpper();
                        m_MdiIndexFrmBSE.Subscribe(strTempIndex, "BSE");
                        tempSymbol.strSymbol = strTempIndex;
                        tempSymbol.strExchange = "BSE";
                        break;
                    }
                }
            }
            else if (ExchangeHelper.IndexHelpDictionary.ContainsKey("MCX"))
            {
                nCount = 0;
                foreach (string key in ExchangeHelper.IndexHelpDictionary["MCX"].IndexAndSubject.Keys)
                {
                    nCount++;
                    if (nCount == 1)
                    {
                        strTempIndex = key.Replace("&&", "&").ToUpper();
                        m_MdiIndexFrmBSE.Subscribe(strTempIndex, "MCX");
                        tempSymbol.strSymbol = strTempIndex;
                        tempSymbol.strExchange = "MCX";
                        break;
                    }
                }
            }

            if (m_arMdiIdxRecord.Count == 2)
            {
                m_arMdiIdxRecord.RemoveAt(1);
            }
            if (!string.IsNullOrEmpty(tempSymbol.strExchange))
            {
                m_arMdiIdxRecord.Add(tempSymbol);

            }
            // With no saved index positions the defaults are the displays' positions, which the
            // index pop-up's close resubscribes.
            if (m_IndexPos.Count == 0)
                m_IndexPos.AddRange(m_arMdiIdxRecord);
        }

        /// <summary>
        /// Handles a pick in the index menu. The item's Name carries the doubled '&amp;', undone
        /// here, and its OwnerItem's Name is the exchange key. The display m_MdiIndex points at is
        /// resubscribed and the active workspace is told of the change.
        /// </summary>
        private void tsEachIndex_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem snd = (ToolStripMenuItem)sender;
            SelectedSymbol tempSymbol = new SelectedSymbol();
            tempSymbol.strSymbol = snd.Name.Replace("&&", "&").ToUpper();
            tempSymbol.strExchange = snd.OwnerItem.Name;
            m_MdiIndex.Subscribe(tempSymbol.strSymbol, snd.OwnerItem.Name);
            m_ActiveWorkSpc.OnMdiIndexChange(tempSymbol);
            // m_IndexPos is rebuilt from both displays' current records, first display then
            // second, skipping any display without a record; changed is set whenever one is added.
            m_IndexPos.Clear();
            if (m_MdiIndexFrmNSE.m_record != null)
            {
                SelectedSymbol NSESymbol = new SelectedSymbol();
                NSESymbol.strSymbol = m_MdiIndexFrmNSE.m_record.m_strName;
                NSESymbol.strExchange = m_MdiIndexFrmNSE.m_record.m_strExchange;
                m_IndexPos.Add(NSESymbol);
                changed = true;
            }
            if (m_MdiIndexFrmBSE.m_record != null)
            {
                SelectedSymbol BSESymbol = new SelectedSymbol();
                BSESymbol.strSymbol = m_MdiIndexFrmBSE.m_record.m_strName;
                BSESymbol.strExchange = m_MdiIndexFrmBSE.m_record.m_strExchange;
                m_IndexPos.Add(BSESymbol);
                changed = true;
            }
        }

        private void On_NseIndex_Click(object sender, EventArgs e)
        {
        }

        private void On_BseIndex_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the F&amp;O detail watch for a record, listing every contract of its symbol. For
        /// "FO" exchanges, each expiry date gives one entry, or one per strike for "OPT" types that
        /// have an option type. For example, two dates with three strikes each give six entries.
        /// Other exchange types send an empty list.
        /// </summary>
        public void SetFAOSymbolAllView(CiRecord a_rec)
        {
            string strSymbolName;
            string strExchange;
            string strInstType;
            ExchangeHelper objExchHelper;
            strSymbolName = a_rec.p_strName;
            strExchange = a_rec.p_Exchange;
            strInstType = a_rec.p_instType;

            if (CurrentExchanges.ContainsKey(strExchange))
            {
                objExchHelper = CurrentExchanges[strExchange];
            }
            else
            {
                // A record whose exchange is not in CurrentExchanges opens nothing.
                return;
            }

            List<string> dates = new List<string>();
            List<string> strikes = new List<string>();
            List<SelectedSymbol> list = new List<SelectedSymbol>();

            string strDate = "";
            string strStrike = "";
            string strOption = "";

            if (objExchHelper.SetGetExgType.Equals("FO"))
            {
                objExchHelper.GetDates(strSymbolName, strInstType, ref dates);
                foreach (string date in dates)
                {
                    strDate = date;
                    if (strInstType.StartsWith("OPT") && a_rec.p_optType != null)
                    {
                        strOption = a_rec.p_optType;
                        objExchHelper.GetStrikes(strSymbolName, strInstType, date, ref strikes);
                        foreach (string strike in strikes)
                        {
                            strStrike = strike;
                            SelectedSymbol record = new SelectedSymbol();
                            record.strSymbol = strSymbolName;
                            record.strExchange = strExchange;
                            record.strInstType = strInstType;
                            record.strExpDate = strDate;
                            record.strStrike = strike;
                            record.strOptType = strOption;
                            list.Add(record);
                        }
                    }
                    else
                    {
                        // This branch is taken for every date when the record is not an option
                        // with an option type, so strike and option type stay empty strings.
                        SelectedSymbol record = new SelectedSymbol();
                        record.strSymbol = strSymbolName;
                        record.strExchange = strExchange;
                        record.strInstType = strInstType;
                        record.strExpDate = strDate;
                        record.strStrike = strStrike;
                        record.strOptType = strOption;
                        list.Add(record);
                    }
                }
            }
            // The detail watch is created again only when it was never made or has been disposed.
            // A new one gets its own new Workspace rather than the active one and has its
            // FAO-detail buttons hidden.
            if (FaoWatch == null || FaoWatch.IsDisposed)
            {
                Workspace m_wrkSpc = new Workspace(this);
                FaoWatch = new Watch(this);
                if (Arabic)
                {
                    changeFormLayout(FaoWatch, true);
                }
                FaoWatch.SetWorkSpace(m_wrkSpc);
                FaoWatch.HideButtonsInFAODetails();
                RecalcLayout(FaoWatch);
            }
            FaoWatch.FAOSymbolViewOnDoubleClick(list, a_rec);
            FaoWatch.BringToFront();
            FaoWatch.Show();
        }

        /// <summary>
        /// Double-clicking the status message opens the announcements for AnnouncementExg.
        /// </summary>
        private void statusMsg_DoubleClick(object sender, EventArgs e)
        {
            View_Announcement(AnnouncementExg);
        }

        /// <summary>
        /// Adds the Asset item to the View menu at position 5, so that menu must already hold at
        /// least five items. The text comes from the resources under "MdiTradingAsset".
        /// </summary>
        private void SetMenuItem()
        {
            MnuAsset.Name = "Asset";
            MnuAsset.Text = MdiTrading.resources.GetString("MdiTradingAsset");
            mnuView.DropDownItems.Insert(5, MnuAsset);
            MnuAsset.Click += new EventHandler(MnuAsset_Click);
        }

        /// <summary>
        /// Acts as a toggle: when checked with the window open, it closes the window, and
        /// AssetWin_FormClosed then unchecks the item. Otherwise the asset list is rebuilt from
        /// a_AssetRec and the window is shown.
        /// </summary>
        private void MnuAsset_Click(object sender, EventArgs e)
        {
            if (MnuAsset.Checked && AssetWin != null)
            {
                AssetWin.Close();
                return;
            }

            if (a_AssetRec.Count > 0)
            {
                m_arMdiAssetRecord.Clear();

            }

            SelectedSymbol record = new SelectedSymbol();
            foreach (CiRecord temp in a_AssetRec.Values)
            {
                // A new record is made for each entry, so the list does not hold one shared
                // object.
                record = new SelectedSymbol();
                record.strExchange = temp.p_Exchange;
                record.strSymbol = temp.p_strName;
                record.strInstType = temp.p_instType;
                m_arMdiAssetRecord.Add(record);
            }

            if (AssetWin == null)
            {
                AssetWin = new Asset();
            }
            AssetWin.SetFormDesign("AssetForm");
            AssetWin.FormClosed += new FormClosedEventHandler(AssetWin_FormClosed);
            AssetWin.ShowHideHead_Title(b_ShowAssetColHead, b_ShowAssetBorder);
            AssetWin.Show(this);
            // The records are passed after Show, once the window has been created.
            AssetWin.SetAssetRec(m_arMdiAssetRecord);
            MnuAsset.Checked = true;
        }

        /// <summary>
        /// Saves the window's records into a_AssetRec, so the next opening rebuilds from them. It
        /// clears AssetWin so a new form is made next time, unchecks the menu item, and returns
        /// focus to the watch grid.
        /// </summary>
        private void AssetWin_FormClosed(object sender, FormClosedEventArgs e)
        {
            Asset AssetForm = (Asset)sender;
            a_AssetRec = AssetForm.GetAssetRecords();
            AssetWin = null;
            MnuAsset.Checked = false;

            if (m_ActiveWorkSpc != null && m_ActiveWorkSpc.m_frmWatch != null)
            {
                m_ActiveWorkSpc.m_frmWatch.fgcMarketAll.Focus();
            }
        }

        private void m_NMCE_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        #endregion

    }
}
