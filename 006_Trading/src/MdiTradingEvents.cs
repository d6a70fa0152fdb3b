/*
 * Menu, status-bar and child-window handlers for the trading MDI main form. Several report windows
 * use the same toggle: the menu item's Checked state is flipped, the form is built once and given
 * a FormClosed handler that clears the field and unchecks the menu, and later clicks show it or
 * close it. Tab features keep one Workspace in m_Workspaces under a fixed name, then open or
 * remove a tab by that name and set the menu check from the result. Order windows for combined
 * venues are reused between clicks and are gated by venue membership and view-only permissions.
 * The rest starts and kills an external FlipGuard process and fills the status strip with link,
 * registration and withdrawn-exchange labels.
 */
using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Collections;
using System.Diagnostics;
using System.Resources;
using System.Reflection;
using System.Diagnostics.Contracts;
using System.Globalization;
using IBSplash;
using Trading;

namespace Trading
{
    public partial class MdiTrading : Form
    {
        /// <summary>
        /// Clears the field so the next open builds a fresh report, unchecks its menu item, and
        /// gives keyboard focus back to the market watch grid when a watch form exists.
        /// </summary>
        void m_CodeCorrectionReport_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.mnuCodeCorrectionReportToolStripMenuItem.Checked = false;
            this.m_CodeCorrectionReport = null;
            if (m_ActiveWorkSpc != null && m_ActiveWorkSpc.m_frmWatch != null)
            {
                m_ActiveWorkSpc.m_frmWatch.fgcMarketAll.Focus();
            }
        }
        /// <summary>
        /// Puts focus on the active workspace's market watch grid; does nothing when there is no
        /// workspace or watch form.
        /// </summary>
        public void SetFocus()
        {
            if (m_ActiveWorkSpc != null && m_ActiveWorkSpc.m_frmWatch != null)
            {
                m_ActiveWorkSpc.m_frmWatch.fgcMarketAll.Focus();
            }
        }
        /// <summary>
        /// Centres the order form horizontally, 5 px left of true centre, and places its bottom
        /// edge ClientAreaHeight() above the client bottom. Example: Width 1000 and form width 400
        /// give x = 300 - 5 = 295; client height 700, form height 200 and ClientAreaHeight 50 give
        /// y = 450.
        /// </summary>
        public void OnlineOrderFormLayout(Form OnlineOrderForm)
        {
            int xLocation = (this.Width - OnlineOrderForm.Width) / 2 - 5;
            int yLocation = this.ClientSize.Height - OnlineOrderForm.Height - ClientAreaHeight();
            OnlineOrderForm.Location = new Point(xLocation, yLocation);
        }
        /// <summary>
        /// Runs only when the bandwidth flag is set and the trimmed connection type is "VSAT" or
        /// "Localnetwork". Each type is mapped to the name and host passed to FlipGuard.exe under
        /// AppPath. The arguments are the upper-cased AppName, that name, the host and the server
        /// time. Any failure, including a missing executable, is logged and not rethrown.
        /// </summary>
        private void StartPingExe()
        {
            try
            {
                if (m_ConnSettingsReader.b_BandWidth)
                {
                    if (m_ConnSettingsReader.ActiveConnType.Trim().Equals("VSAT") || m_ConnSettingsReader.ActiveConnType.Trim().Equals("Localnetwork"))
                    {
                        string connamebalato = m_ConnSettingsReader.ActiveConnType.Trim();
                        String PingHost = "";
                        // Only these two names reach this point because of the outer check, so
                        // PingHost is never left empty when the process starts.
                        if (connamebalato.Equals("VSAT"))
                        {
                            connamebalato = "VSAT1";
                            PingHost = "192.168.185.28";
                        }
                        else if (connamebalato.Equals("Localnetwork"))
                        {
                            connamebalato = "LEASEDLINE";
                            PingHost = "192.168.9.124";
                        }

                        // EnableRaisingEvents is off, so no Exited event comes back. The Process
                        // object is not kept, and stopPingExe finds the process again by name.
                        Process myprogram = new Process();
                        myprogram.EnableRaisingEvents = false;
                        myprogram.StartInfo.FileName = AppPath+"\\FlipGuard\\FlipGuard.exe";
                        myprogram.StartInfo.Arguments = AppName.ToUpper()+" " + connamebalato + " " + PingHost + " " + m_ServerTime.ToString();
                        // Parsing the server time's own string form throws if that text cannot be
                        // read back as a date; the catch below logs this and FlipGuard is not
                        // started.
                        DateTime starttimeoftexe = DateTime.Parse(m_ServerTime.ToString());

                        // If any process named FlipGuard is already running, from this app or not,
                        // nothing is started, so repeated calls do not pile up copies.
                        Process[] proc2 = Process.GetProcessesByName("FlipGuard");
                        if (proc2.Length > 0)
                        {
                            return;
                        }
                        myprogram.Start();
                    
                    }
                   
                }
            }

            catch (System.Exception ex)
            {
                pLogger.WriteLine(Logging.LogType.Error, " Error in starting FlipGuard application : " + ex.Message);
            }

        }

        /// <summary>
        /// Kills every process named FlipGuard, not only one started by StartPingExe. If one Kill
        /// throws, the loop ends there, the error is logged, and any later processes are left
        /// running.
        /// </summary>
        private void stopPingExe()
        {
            try
            {
                Process[] proc2 = Process.GetProcessesByName("FlipGuard");
                if (proc2.Length > 0)
                {
                    foreach (Process process in proc2)
                    {
                        process.Kill();
                    }
                } 
            }
            catch (Exception err) 
            {
                pLogger.WriteLine(Logging.LogType.Error, " Error in stopping FlipGuard application : " + err.Message);
            
            }
        }
        /// <summary>
        /// The download dialog is skipped on the start, customer care, analysis and indices
        /// workspaces. ShowDialog blocks this handler until the user closes it, and a new dialog is
        /// built on every click.
        /// </summary>
        private void mnuTradeDownload_Click(object sender, EventArgs e)
        {
            if (m_ActiveWorkSpc.GetName().StartsWith("Start Page") || m_ActiveWorkSpc.GetName().StartsWith("Customer Care")
                                || m_ActiveWorkSpc.GetName().StartsWith("Technical Analysis") || m_ActiveWorkSpc.GetName().StartsWith("World Indices"))
            {
                return;
            }
            TradeDownload trDownload = new TradeDownload();

            trDownload.BringToFront();
            trDownload.ShowDialog();
        }
       

        /// <summary>
        /// Needs both NSE and BSE in CurrentExchanges, or a message is shown instead. On allowed
        /// workspaces, it uses the active row's exchange only when its type is "CM". Up to three
        /// windows are created; after that, the most recently created one is reused.
        /// </summary>
        private void mnuMultipleMBP_Click(object sender, EventArgs e)
        {
            if (CurrentExchanges.ContainsKey("BSE") && CurrentExchanges.ContainsKey("NSE"))
            {
                if (m_ActiveWorkSpc.GetName().StartsWith("Start Page") || m_ActiveWorkSpc.GetName().StartsWith("Customer Care")
                    || m_ActiveWorkSpc.GetName().StartsWith("Technical Analysis") ||
                    m_ActiveWorkSpc.GetName().StartsWith("Event Calendar") ||
                      m_ActiveWorkSpc.m_wrkSpcName.Equals("Margin Violation Report")
                    || m_ActiveWorkSpc.GetName().StartsWith("World Indices") || m_ActiveWorkSpc.GetName().StartsWith("Market Pointer") ||
                    m_ActiveWorkSpc.GetName().StartsWith("News") || m_ActiveWorkSpc.GetName().StartsWith("Action Watch")
                    || m_ActiveWorkSpc.GetName().StartsWith("Fund Transfer History")) return;

                FAOMBPForm.b_Active = false;
                ExchangeHelper exg;
                // With no active row the handler does nothing further; the exchange check below
                // also keeps the dictionary lookup from throwing.
                CiRecord cirec = m_ActiveWorkSpc.GetActiveRow();
                if (cirec != null)
                {
                    if (!CurrentExchanges.ContainsKey(cirec.p_Exchange)) return;
                    exg = CurrentExchanges[cirec.p_Exchange];
                    if (exg.SetGetExgType.Equals("CM"))
                    {
                        int xLocation;
                        int yLocation = 0;
                        // multimbpCount is raised before positions are worked out, so the first
                        // window gets a 0 px offset and later ones 10 px and 20 px. Close is
                        // cancelled further down, so the count is not lowered anywhere here.
                        if (multimbpCount < 3)
                        {
                            multiMBP = new frmMultiMBP(this);
                            ++multimbpCount;
                            multiMBP.MdiParent = this;
                            multiMBP.FormClosing += new FormClosingEventHandler(multiMBP_FormClosing);
                            multiMBP.LoadInitialData(cirec);
                            // b_MultiMBPPosition chooses between the stored
                            // m_MultiMBPXPos/m_MultiMBPYPos and a default near the bottom-left of
                            // the client area. Both cascade by 10 px per window, e.g. the third
                            // window sits at stored X + 20, stored Y + 20.
                            if (!b_MultiMBPPosition)
                            {
                                xLocation = Location.X + 5 + 10 * (multimbpCount - 1);
                                yLocation = this.ClientSize.Height - multiMBP.Height - ClientAreaHeight() + 10 * (multimbpCount - 1);
                            }
                            else
                            {
                                xLocation = m_MultiMBPXPos + 10 * (multimbpCount - 1);
                                yLocation = m_MultiMBPYPos + 10 * (multimbpCount - 1);
                            }
                            multiMBP.Location = new Point(xLocation, yLocation);
                            multiMBP.Show();
                        }
                        else if (multiMBP != null)
                        {
                            multiMBP.LoadData(cirec);
                            multiMBP.Show();
                            // Mono maps a hidden MDI child shown again at its old stacking place, and BringToFront does
                            // nothing for the child already first among its siblings: sent back first, it is raised.
                            multiMBP.SendToBack();
                            multiMBP.BringToFront();
                            multiMBP.SetScripcode();
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show("Please enable the Exchanges NSE and BSE to use this feature.", AppName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Closing is cancelled and the window is only hidden, so the instance and multimbpCount
        /// survive and a later click can show it again with LoadData.
        /// </summary>
        void multiMBP_FormClosing(object sender, FormClosingEventArgs e)
        {
            ((Form)sender).Visible = false;
            e.Cancel = true;
        }        

        /// <summary>
        /// Uses the active row, or m_OldCirec when no row is selected. It goes on only for exchange
        /// "MCXSXFO" of type "FO" with venue membership, then opens the spread order window with
        /// true, the value the buy-named handlers pass. Any exception, e.g. the exchange missing
        /// from CurrentExchanges, ends the handler quietly.
        /// </summary>
        private void mnuSpreadOrder_Click(object sender, EventArgs e)
        {
            CiRecord cirec = null;
            CustomInfo nitmpRecord = m_ActiveWorkSpc.m_CustomerInfo;
            cirec = m_ActiveWorkSpc.GetActiveRow();
            if (cirec == null)
                cirec = m_OldCirec;
            try
            {
                if (cirec == null)
                    return;
                if (!cirec.p_Exchange.Equals("MCXSXFO"))
                    return;
                Trading.ExchangeHelper exghelp = CurrentExchanges[cirec.p_Exchange];
                if (!exghelp.SetGetExgType.Equals("FO"))
                    return;
                if (!UserDetails.m_DictionaryVenue.ContainsKey(cirec.p_Exchange))
                {
                    SetStausMessage(resources.GetString("No venue membership"));
                    return;
                }
                SetOrderWindow(true, "SPREAD");
            }
            catch
            {
                return;
            }

        }

        private void assetToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the page through the shell's default handler; if no handler can be started, the
        /// exception is swallowed.
        /// </summary>
        private void statuslblLink_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://www.nseindia.com/");
            }
            catch
            {
            }

        }

        /// <summary>
        /// Same pattern as the link above: shell open, failures ignored.
        /// </summary>
        private void tslSEBI_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://www.sebi.gov.in/");
            }
            catch
            {
            }
        }      

        /// <summary>
        /// Handler for the margin list menu's form, which is the FutureListReport held in
        /// m_FutureListReport.
        /// </summary>
        private void m_MarginList_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.m_FutureListReport = null;
            this.mnuMarginList.Checked = false;
        }

        private void m_OptionCalculator_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.m_OptionCalculator = null;
            this.mnuOptionCalculator.Checked = false;
        }

        /// <summary>
        /// Available only off the start page and when at least one loaded exchange has type "FO".
        /// The first click checks the menu, builds the calculator and shows it. The next click
        /// unchecks it and calls Close, whose FormClosed handler clears the field so a later click
        /// builds a new one.
        /// </summary>
        private void mnuOptionCalculator_Click(object sender, EventArgs e)
        {
            bool bExg = false;
            if (m_ActiveWorkSpc.GetName().StartsWith("Start Page")) return;
            foreach (ExchangeHelper helper in CurrentExchanges.Values)
            {
                if (helper.SetGetExgType.Equals("FO"))
                {
                    bExg = true;
                    break;
                }
            }
            if (!bExg) return;
            mnuOptionCalculator.Checked = !mnuOptionCalculator.Checked;
            if (this.m_OptionCalculator == null)
            {
                this.m_OptionCalculator = new OptionCalculator(this);
                RecalcLayout(m_OptionCalculator);
                this.m_OptionCalculator.FormClosed += new FormClosedEventHandler(m_OptionCalculator_FormClosed);
            }
            if (this.mnuOptionCalculator.Checked)
            {
                this.m_OptionCalculator.Visible = true;
                this.m_OptionCalculator.BringToFront();
            }
            else
            {
                this.m_OptionCalculator.Close();
            }
        }

        /// <summary>
        /// Same toggle as the option calculator, driving the FutureListReport. Uncheck closes the
        /// form, and m_MarginList_FormClosed clears the field.
        /// </summary>
        private void mnuMarginList_Click(object sender, EventArgs e)
        {
            bool bExg = false;
            if (m_ActiveWorkSpc.GetName().StartsWith("Start Page")) return;
            foreach (ExchangeHelper helper in CurrentExchanges.Values)
            {
                if (helper.SetGetExgType.Equals("FO"))
                {
                    bExg = true;
                    break;
                }
            }
            if (!bExg) return;
            mnuMarginList.Checked = !mnuMarginList.Checked;
            if (this.m_FutureListReport == null)
            {
                this.m_FutureListReport = new FutureListReport(this);
                RecalcLayout(m_FutureListReport);
                this.m_FutureListReport.FormClosed += new FormClosedEventHandler(m_MarginList_FormClosed);
            }
            if (this.mnuMarginList.Checked)
            {
                this.m_FutureListReport.Visible = true;
                this.m_FutureListReport.BringToFront();
            }
            else
            {
                this.m_FutureListReport.Close();
            }
        }

        

        /// <summary>
        /// Same FO-gated toggle as the option calculator, applied to the Exercise window. The Close
        /// branch relies on frmExercise_FormClosed to clear the field and menu check.
        /// </summary>
        private void mnuExercise_Click(object sender, EventArgs e)
        {
            bool bExg = false;
            if (m_ActiveWorkSpc.GetName().StartsWith("Start Page"))
                return;
            SaveAndRestore3 savRes3 = new SaveAndRestore3();

            foreach (ExchangeHelper helper in CurrentExchanges.Values)
            {
                if (helper.SetGetExgType.Equals("FO"))
                {
                    bExg = true;
                    break;
                }
            }
            if (!bExg) return;
            mnuExercise.Checked = !mnuExercise.Checked;
            if (this.frmExercise == null)
            {
                this.frmExercise = new Exercise(this);
                RecalcLayout(frmExercise);
                this.frmExercise.FormClosed += new FormClosedEventHandler(frmExercise_FormClosed);
            }
            if (this.mnuExercise.Checked)
            {
                this.frmExercise.Visible = true;
                this.frmExercise.BringToFront();
            }
            else
            {
                this.frmExercise.Close();
            }
        }

        private void frmExercise_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.frmExercise = null;
            this.mnuExercise.Checked = false;
        }

       

        private void AddRegNo()
        {
        }

        /// <summary>
        /// Adds one blue link label per RegName entry, reading R_Name at the same index, so R_Name
        /// must be at least as long as RegName. An exception anywhere is swallowed by the empty
        /// catch, and every label after the failing step is skipped.
        /// </summary>
        private void SetLinks()
        {
            try
            {
                int i;
               
               
               
                if (RegName != null)
                {
                    for (i = 0; i <= RegName.Length - 1; i++)
                    {
                        StatusLabel = new ToolStripStatusLabel();
                        StatusLabel.Name = R_Name[i];
                        StatusLabel.Text = R_Name[i];
                        StatusLabel.IsLink = true;
                        // The target is kept in ToolTipText, which StatusLabel_Click passes to the
                        // shell when the label is clicked.
                        StatusLabel.ToolTipText = RegName[i];
                        StatusLabel.AutoSize = true;
                        StatusLabel.TextAlign = ContentAlignment.TopLeft;
                        StatusLabel.BorderStyle = Border3DStyle.Sunken;
                        StatusLabel.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                        StatusLabel.Anchor = (AnchorStyles.Left);
                        StatusLabel.Alignment = ToolStripItemAlignment.Left;

                        StatusLabel.ForeColor = System.Drawing.Color.Blue;

                        StatusLabel.Click += new EventHandler(StatusLabel_Click);
                        statusTrading.Items.Add(StatusLabel);
                    }

                }

                  CompanyInfoReader compinfo = new CompanyInfoReader();

                  List<string> lstdetails = new List<string>();
                  bool bSebiNoVisible=false;

                  // Starts as " RegNo" and gains " venue:value" for each venue whose details have
                  // a non-empty third entry. Example: venues A with "123" and B with "456" give "
                  // RegNo A:123 B:456".
                  string verticalseparator = " RegNo";

                  foreach (string vn in UserDetails.m_DictionaryVenue.Keys)
                  {
                      lstdetails.Clear();
                      // Element 2 of the details feeds the registration text and element 3, when
                      // present and non-empty, goes into ExchangeCircular under the venue name.
                      // Shorter lists are simply skipped.
                      lstdetails = compinfo.GetVenueDetails(vn);
                      if (lstdetails.Count > 2)
                      {
                          if (!string.IsNullOrEmpty(lstdetails[2]))
                          {
                              verticalseparator += " " + vn + ":" + lstdetails[2];
                              bSebiNoVisible = true;
                          }
                      }
                      if (lstdetails.Count > 3)
                      {
                          if (!string.IsNullOrEmpty(lstdetails[3]))
                          {
                              ExchangeCircular.Add(vn, lstdetails[3]);
                          }
                      }
                  }
                  // The registration label is added only if at least one venue supplied a value,
                  // so no bare " RegNo" label appears.
                  if (bSebiNoVisible)
                  {
                      StatusLabel = new ToolStripStatusLabel();
                      StatusLabel.Name = "SebiNo";
                      StatusLabel.Text = verticalseparator;
                      StatusLabel.BorderSides = ToolStripStatusLabelBorderSides.Right;
                      StatusLabel.AutoSize = true;
                      StatusLabel.TextAlign = ContentAlignment.TopLeft;
                      StatusLabel.BorderStyle = Border3DStyle.Sunken;
                      StatusLabel.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                      StatusLabel.Anchor = (AnchorStyles.Left);
                      StatusLabel.Alignment = ToolStripItemAlignment.Left;

                      statusTrading.Items.Add(StatusLabel);
                  }
            }
            catch
            {
            }
        }         
     
        /// <summary>
        /// Opens whatever is in the clicked label's tooltip through the shell; an empty tooltip
        /// does nothing, and errors are logged with their stack trace.
        /// </summary>
        void StatusLabel_Click(object sender, EventArgs e)
        {
            try
            {
                ToolStripStatusLabel tsl = (ToolStripStatusLabel)sender;
                if (!string.IsNullOrEmpty(tsl.ToolTipText))
                {
                    System.Diagnostics.Process.Start(tsl.ToolTipText);
                }
            }
            catch (Exception err)
            {
                pLogger.WriteLine(Logging.LogType.Error, "Error in Status label link clicked"+err.StackTrace);
            }
        }

        /// <summary>
        /// The Googly workspace is built once and stays in m_Workspaces after its tab is removed.
        /// When unchecked, a tab is created. When checked, the menu stays checked only if
        /// RemoveExistingTab returns false, i.e. bFlag = !false = true.
        /// </summary>
        private void mnuGoogly_Click(object sender, EventArgs e)
        {
            String n_Finder = "Googly";
            bool bFlag = true;
            if (!this.m_Workspaces.ContainsKey(n_Finder))
            {
                ArrayList arrData = new ArrayList();
                Workspace new_wsp = new Workspace(this, n_Finder, WorkSpaceStyle.STYLE_SPLITTER);
                new_wsp.CreateForms(arrData);
                this.m_Workspaces.Add(n_Finder, new_wsp);
            }
            if (!this.mnuGoogly.Checked)
            {
                this.CreateNewTab(n_Finder);
            }
            else
            {
                bFlag = !this.RemoveExistingTab(n_Finder);
            }
            this.mnuGoogly.Checked = bFlag;
        }

        #region MDI Tool menu and options

        /// <summary>
        /// Skipped on the start, customer care, analysis and indices workspaces. When no report
        /// exists, the click creates and lays out the report after flipping the check. Later clicks
        /// show it if checked or close it if not, and rejected_FormClosed clears the field.
        /// </summary>
        private void mnuRejectedOrder_Click(object sender, EventArgs e)
        {
            if (m_ActiveWorkSpc.GetName().StartsWith("Start Page") || m_ActiveWorkSpc.GetName().StartsWith("Customer Care") || m_ActiveWorkSpc.GetName().StartsWith("Technical Analysis") || m_ActiveWorkSpc.GetName().StartsWith("World Indices"))
                return;
            SaveAndRestore3 savRes3 = new SaveAndRestore3();
            mnuRejectedOrder.Checked = !mnuRejectedOrder.Checked;
            if (this.rejected == null)
            {
                this.rejected = new RejectedOrderReport(this);
                RecalcLayout(rejected);
                this.rejected.FormClosed += new FormClosedEventHandler(rejected_FormClosed);
            }
            else
            {

                if (this.mnuRejectedOrder.Checked)
                {
                    this.rejected.Visible = true;
                    this.rejected.BringToFront();
                }
                else
                {
                    this.rejected.Close();
                }
            }
        }

        void rejected_FormClosed(object sender, FormClosedEventArgs e)
        {
            rejected = null;
            mnuRejectedOrder.Checked = false;
        }

        /// <summary>
        /// Acts only in the "Googly" workspace with a Googly form present. A form named
        /// "GooglyForm" routes to the NSEFO check in G_Validate, and any other form to the NSE/BSE
        /// check in ValidateOrder.
        /// </summary>
        private void mnuNseBse_Click(object sender, EventArgs e)
        {
            if (m_ActiveWorkSpc.GetName() == "Googly")
            {
                CiRecord cirec = m_ActiveWorkSpc.GetActiveRow();
                if (m_ActiveWorkSpc.m_WrkGooglyForm != null)
                {
                    if (m_ActiveWorkSpc.m_WrkGooglyForm.Name.Equals("GooglyForm"))
                    {
                        G_Validate();
                    }
                    else
                        ValidateOrder();
                }
                
            }
        }

        /// <summary>
        /// Handles only NSE or BSE rows. It reuses one NseBse window per session until it is
        /// closed, showing it before loading the selected row.
        /// </summary>
        public void ValidateOrder()
        {
            CiRecord cirec = null;
            cirec = m_ActiveWorkSpc.GetActiveRow();
            if (cirec == null)
                return;
            string exc = cirec.p_Exchange;
            if (exc == "NSE" || exc == "BSE")
            {
                // Blocks only when the user has neither venue; membership of one of the two is
                // enough.
                if (!UserDetails.m_DictionaryVenue.ContainsKey("NSE") && !UserDetails.m_DictionaryVenue.ContainsKey("BSE"))
                {
                    SetStausMessage(resources.GetString("No venue membership"));
                    return;
                }
                // Blocks only when both venues are present and both marked "V"; a single tradable
                // venue lets the order window open.
                if (OrdPermissionsExgs.ContainsKey("NSE") && OrdPermissionsExgs.ContainsKey("BSE") && OrdPermissionsExgs["NSE"].Equals("V") && OrdPermissionsExgs["BSE"].Equals("V"))
                {
                    SetStausMessage(resources.GetString("View only terminal"));
                    return;
                }

                if (OrderfrmNseBse == null)
                {
                    OrderfrmNseBse = new NseBse(this);
                    OrderfrmNseBse.FormClosing += new FormClosingEventHandler(OrderfrmNseBse_FormClosing);
                    OrderfrmNseBse.MdiParent = this;
                }
                OrderfrmNseBse.BringToFront();
                OrderfrmNseBse.Show();
                OrderfrmNseBse.LoadInitialData(cirec);
            }
            
        }
        /// <summary>
        /// Closing is not cancelled here. The field is cleared, so the next ValidateOrder builds a
        /// new NseBse window, and focus returns to the watch grid.
        /// </summary>
        void OrderfrmNseBse_FormClosing(object sender, FormClosingEventArgs e)
        {
            OrderfrmNseBse.Visible = false;
            OrderfrmNseBse = null;
            if (m_ActiveWorkSpc != null && m_ActiveWorkSpc.m_frmWatch != null)
            {
                m_ActiveWorkSpc.m_frmWatch.fgcMarketAll.Focus();
            }
        }


        /// <summary>
        /// Handles only NSEFO rows and needs NSE membership and an NSE permission other than "V".
        /// The window is loaded and shown only when CheckOrder accepts the row, so a rejected row
        /// leaves it hidden.
        /// </summary>
        public void G_Validate()
        {
            CiRecord cirec = null;
            cirec = m_ActiveWorkSpc.GetActiveRow();
            if (cirec == null)
                return;
            string exc = cirec.p_Exchange;
            if (exc == "NSEFO")
            {
                if (!UserDetails.m_DictionaryVenue.ContainsKey("NSE"))
                {
                    SetStausMessage(resources.GetString("No venue membership"));
                    return;
                }
                if (OrdPermissionsExgs.ContainsKey("NSE") && OrdPermissionsExgs["NSE"].Equals("V"))
                {
                    SetStausMessage(resources.GetString("View only terminal"));
                    return;
                }

                if (OrderfrmNseNseFo == null)
                {
                    OrderfrmNseNseFo = new NseNseFO(this);
                    OrderfrmNseNseFo.FormClosing += new FormClosingEventHandler(OrderfrmNseNseFo_FormClosing);
                    OrderfrmNseNseFo.MdiParent = this;
                }
                if (OrderfrmNseNseFo.CheckOrder(cirec))
                {
                    OrderfrmNseNseFo.LoadInitialData(cirec);
                    OrderfrmNseNseFo.BringToFront();
                    OrderfrmNseNseFo.Show();
                }
                
            }
        }

        /// <summary>
        /// Same as the NseBse closing handler: the field is cleared so G_Validate creates a fresh
        /// NseNseFO window next time.
        /// </summary>
        void OrderfrmNseNseFo_FormClosing(object sender, FormClosingEventArgs e)
        {
            OrderfrmNseNseFo.Visible = false;
            OrderfrmNseNseFo = null;
            if (m_ActiveWorkSpc != null&&m_ActiveWorkSpc.m_frmWatch!=null)
            {
                m_ActiveWorkSpc.m_frmWatch.fgcMarketAll.Focus();
            }
        }

        #endregion

        /// <summary>
        /// Skipped on the start, customer care and analysis workspaces. Outside a STYLE_CASCADE
        /// workspace, one floating report is reused and laid out again on each click. Inside one, a
        /// new docked report is created every click and added to that workspace's forms. Clients
        /// fetch the offline order book at once. Exceptions are swallowed.
        /// </summary>
        private void mnuOfflineOrderReport_Click(object sender, EventArgs e)
        {
            if (m_ActiveWorkSpc.GetName().StartsWith("Start Page") || m_ActiveWorkSpc.GetName().StartsWith("Customer Care")
                                || m_ActiveWorkSpc.GetName().StartsWith("Technical Analysis"))
                return;
            SaveAndRestore3 savRes3 = new SaveAndRestore3();
            
           
            try
            {
                // The style is compared by its enum name, so the two branches below are mutually
                // exclusive: exactly one runs per click.
                if (!m_ActiveWorkSpc.m_wrkSpcStyle.ToString().Equals("STYLE_CASCADE"))
                {
                    if (m_OfflineReport == null)
                    {
                        this.m_OfflineReport = new OfflineReport(this);
                        this.m_OfflineReport.Tag = "OfflineReport";
                    }
                    RecalcLayout(m_OfflineReport);
                    m_OfflineReport.SetFormDesign("OfflineReport");
                }
                if (m_ActiveWorkSpc.m_wrkSpcStyle.ToString().Equals("STYLE_CASCADE"))
                {

                    m_DockOfflineReport = new OfflineReport(this);

                    m_DockOfflineReport.SetWorkSpace(m_ActiveWorkSpc);
                    m_DockOfflineReport.SetFormDesign("OfflineReport");

                    m_ActiveWorkSpc.m_wrkSpcForms.Add(m_DockOfflineReport);
                    if(UserDetails.m_bClient)
                        m_DockOfflineReport.GetOfflineOrderBook();
                    RecalcLayout(m_DockOfflineReport);

                    m_DockOfflineReport.MinimizeBox = true;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Forwards the order status only to the floating report in m_OfflineReport; docked reports
        /// in m_DockOfflineReport do not get it through this method.
        /// </summary>
        public void UpdateOfflineReport(OrderInfo OrderStatus)
        {
            if (this.m_OfflineReport != null)
                this.m_OfflineReport.SetResponsMessage(OrderStatus);
        }
         
        /// <summary>
        /// The sell-named handlers pass false and the buy-named ones true to SetOrderWindow, with
        /// the product tag as the second argument.
        /// </summary>
        private void mnuSellBTST_Click(object sender, EventArgs e)
        {
            SetOrderWindow(false,"BTST");
        }

        private void mnuBuyBTST_Click(object sender, EventArgs e)
        {
            SetOrderWindow(true, "BTST");
        }


        #region Separate Tabs For Embeding Forms
        /// <summary>
        /// Clients only. The menu is disabled while the tab is built and navigated, and the Enabled
        /// test in the condition keeps a second click from re-entering during that time. The first
        /// form of whichever workspace is active after CreateNewTab is cast to CustomerCareWsp; no
        /// catch surrounds the cast, so a failing cast leaves the menu disabled.
        /// </summary>
        private void mnuOnlineFundTransfer_Click(object sender, EventArgs e)
        {
            if (!UserDetails.m_bClient)
            {
                MessageBox.Show(resources.GetString("Retail investors feature"), resources.GetString(AppName), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            String n_FundTransfer = "Fund Transfer";
            bool bFlag = true;
            if (!this.m_Workspaces.ContainsKey(n_FundTransfer))
            {
                ArrayList arrData = new ArrayList();
                Workspace new_wsp = new Workspace(this, n_FundTransfer, WorkSpaceStyle.STYLE_SPLITTER);
                new_wsp.CreateForms(arrData);
                this.m_Workspaces.Add(n_FundTransfer, new_wsp);
            }
            if (!this.mnuOnlineFundTransfer.Checked && this.mnuOnlineFundTransfer.Enabled)
            {
                this.mnuOnlineFundTransfer.Enabled = false;
                this.CreateNewTab(n_FundTransfer);
                CustomerCareWsp cccWSP = (CustomerCareWsp)m_ActiveWorkSpc.m_wrkSpcForms[0];
                cccWSP.NavigateToFundTransfer(UserDetails.m_UserCode, M_ServerTime.ToString(), OmsSesssionKey);
                this.mnuOnlineFundTransfer.Enabled = true;
            }
            else
            {
                // Removing the tab re-enables the menu and leaves it checked only when
                // RemoveExistingTab returns false.
                bFlag = !this.RemoveExistingTab(n_FundTransfer);
                this.mnuOnlineFundTransfer.Enabled = true;
            }
            this.mnuOnlineFundTransfer.Checked = bFlag;
        }

        /// <summary>
        /// Skipped on the start, customer care and analysis workspaces. The first click builds the
        /// window and, for clients, sends its query. Later clicks toggle Visible and re-query when
        /// shown. Unchecking only hides, so the field is cleared only by a real close through
        /// bankgateway_FormClosed.
        /// </summary>
        private void mnuFundTransferHistory_Click(object sender, EventArgs e)
        {
            if (m_ActiveWorkSpc.GetName().StartsWith("Start Page") || m_ActiveWorkSpc.GetName().StartsWith("Customer Care")
                                || m_ActiveWorkSpc.GetName().StartsWith("Technical Analysis"))
                return;
            mnuFundTransferHistory.Checked = !mnuFundTransferHistory.Checked;
            SaveAndRestore3 savRes3 = new SaveAndRestore3();
            try
            {
                if (bankgateway == null)
                {
                    bankgateway = new BankGateWay(this);
                    RecalcLayout(bankgateway);
                    bankgateway.FormClosed += new FormClosedEventHandler(bankgateway_FormClosed);
                    if (UserDetails.m_bClient)
                        bankgateway.sendQuery();
                }
                else
                {
                    if (this.mnuFundTransferHistory.Checked)
                    {
                        bankgateway.Visible = true;
                        bankgateway.BringToFront();
                        if (UserDetails.m_bClient)
                            bankgateway.sendQuery();
                    }
                    else
                    {
                        bankgateway.Visible = false;
                    }
 
                }
            }
            catch { }
        }

        void bankgateway_FormClosed(object sender, FormClosedEventArgs e)
        {
            bankgateway = null;
            mnuFundTransferHistory.Checked = false;
        }
        #endregion

        /// <summary>
        /// Builds the venue details window only while the field is null; nothing here clears or
        /// reshows it, so later clicks do nothing while it exists.
        /// </summary>
        private void mnuVenueDetails_Click(object sender, EventArgs e)
        {
            if(venuedetails==null)
            {
                venuedetails = new frmVenueDetails(this);
                RecalcLayout(venuedetails);
            }
        }

        /// <summary>
        /// Adds one right-aligned label with the licence image for each exchange in WithDrawnExgs;
        /// an empty collection adds nothing.
        /// </summary>
        private void SetWithDrawnExgs()
        {
            foreach (string key in WithDrawnExgs)
            {
                StatusLabel = new ToolStripStatusLabel();
                StatusLabel.Name = key;
                StatusLabel.ToolTipText = "Withdrawn by administrator";
                StatusLabel.Text = key;
                StatusLabel.Image = Trading.Properties.Resources.LicenceExceed;

                StatusLabel.BorderSides = ToolStripStatusLabelBorderSides.Right;
                StatusLabel.AutoSize = true;
                StatusLabel.TextAlign = ContentAlignment.TopLeft;
                StatusLabel.BorderStyle = Border3DStyle.Sunken;
                StatusLabel.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                StatusLabel.Anchor = (AnchorStyles.Right);
                StatusLabel.Alignment = ToolStripItemAlignment.Right;

                statusTrading.Items.Add(StatusLabel);
            }
        }


        #region IPO
        /// <summary>
        /// Follows the fund transfer pattern, but navigates to the URL stored under "OnlineIPO" in
        /// URL_Dict, or an empty string when that key is missing.
        /// </summary>
        private void mnuOnlineIPO_Click(object sender, EventArgs e)
        {
            if (!UserDetails.m_bClient)
            {
                MessageBox.Show(resources.GetString("Retail investors feature"), resources.GetString(AppName), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            String n_OnlineIPO = "IPO Request";
            bool bFlag = true;
            String strIpoURL = "";
            if (!this.m_Workspaces.ContainsKey(n_OnlineIPO))
            {
                ArrayList arrData = new ArrayList();
                Workspace new_wsp = new Workspace(this, n_OnlineIPO, WorkSpaceStyle.STYLE_SPLITTER);
                new_wsp.CreateForms(arrData);
                this.m_Workspaces.Add(n_OnlineIPO, new_wsp);
            }
            if (!this.mnuOnlineIPO.Checked && this.mnuOnlineIPO.Enabled)
            {
                this.mnuOnlineIPO.Enabled = false;
                strIpoURL = URL_Dict.ContainsKey("OnlineIPO") ? URL_Dict["OnlineIPO"] : "";
                this.CreateNewTab(n_OnlineIPO);
                CustomerCareWsp cccWSP = (CustomerCareWsp)m_ActiveWorkSpc.m_wrkSpcForms[0];
                cccWSP.NavigateToGcc(UserDetails.m_UserCode, M_ServerTime.ToString(), strIpoURL);
                this.mnuOnlineIPO.Enabled = true;
            }
            else
            {
                bFlag = !this.RemoveExistingTab(n_OnlineIPO);
                this.mnuOnlineIPO.Enabled = true;
            }
            this.mnuOnlineIPO.Checked = bFlag;
        }
        #endregion
       
        private void mnuMFRequest_Click(object sender, EventArgs e)
        {
        }


        #region GTH Service Login

        /// <summary>
        /// Drops the session stored under "GTL" in the FEAPI session manager singleton.
        /// </summary>
        private void MDSLogout()
        {
            FEAPI.SessionManager.getInstance().RemoveSession("GTL");
        }
        #endregion
        /// <summary>
        /// Captures the active row into ChartCiRecord before any tab change, so the chart opens on
        /// the scrip selected in the previous workspace.
        /// </summary>
        private void mnuAdvancedGraphMain_Click(object sender, EventArgs e)
        {
            String n_GraphMain = "Graph";
            bool bFlag = true;
            ChartCiRecord = m_ActiveWorkSpc.GetActiveRow();
            if (!this.m_Workspaces.ContainsKey(n_GraphMain))
            {
                ArrayList arrData = new ArrayList();
                Workspace new_wsp = new Workspace(this, n_GraphMain, WorkSpaceStyle.STYLE_SPLITTER);
                new_wsp.CreateForms(arrData);
                this.m_Workspaces.Add(n_GraphMain, new_wsp);
            }
            // The block above guarantees the key, so m_bSubscribed is reset to false on every
            // click, whether the tab is being opened or removed.
            if (m_Workspaces.ContainsKey("Graph"))
            {
                m_Workspaces["Graph"].m_bSubscribed = false;
            }
            if (!this.mnuAdvancedGraphMain.Checked)
            {
                CreateNewTab(n_GraphMain);
            }
            else
            {
                bFlag = !RemoveExistingTab(n_GraphMain);
            }
            mnuAdvancedGraphMain.Checked = bFlag;
        }

        public bool setGetForcefulSymbDownload
        {
            get { return b_ForcefulSymbolDownload; }
            set { b_ForcefulSymbolDownload = value; }
        }
        
        public bool setGetGroupCreation
        {
            get { return b_GroupCreation; }
            set { b_GroupCreation = value; }
        }
        public bool setGetCreditRequest
        {
            get { return b_CreditRequest; }
            set { b_CreditRequest = value; }
        }

        public bool setGetSurveillanceUser
        {
            get { return b_SurveillanceUser; }
            set { b_SurveillanceUser = value; }
        }

        private void mFToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetOrderWindow(true, "MF");
        }

        private void mFToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            SetOrderWindow(false, "MF");
        }       

        private void mnuBuyMTF_Click(object sender, EventArgs e)
        {
            SetOrderWindow(true, "MTF");
        }

        private void mnuMTFSell_Click(object sender, EventArgs e)
        {
            SetOrderWindow(false, "MTF");
        }

        /// <summary>
        /// One ApplyThemes dialog is kept in apyTheme and reused across clicks; ShowDialog blocks
        /// until it is closed.
        /// </summary>
        private void btnThemes_Click(object sender, EventArgs e)
        {
            if (apyTheme == null)
            {
                apyTheme = new ApplyThemes(this);
            }
            apyTheme.BringToFront();
            apyTheme.ShowDialog();
        }

        /// <summary>
        /// Before the tab opens, themes are applied and saved through an ApplyThemes instance, and
        /// apyTheme is then set to null so the next theme dialog is built anew.
        /// </summary>
        private void mnuMarketMap_Click(object sender, EventArgs e)
        {
            String n_MarketWspFinder = "Market Map";
            bool bFlag = true;
            if (!this.m_Workspaces.ContainsKey(n_MarketWspFinder))
            {
                ArrayList arrData = new ArrayList();
                Workspace new_wsp = new Workspace(this, n_MarketWspFinder, WorkSpaceStyle.STYLE_SPLITTER);
                new_wsp.CreateForms(arrData);
                this.m_Workspaces.Add(n_MarketWspFinder, new_wsp);
            }
            if (!this.mnuMarketMap.Checked)
            {
                if (apyTheme == null)
                {
                    apyTheme = new ApplyThemes(this);
                }
                apyTheme.ApplyThemesAndSaveThemes();
                apyTheme = null;
                this.CreateNewTab(n_MarketWspFinder);
            }
            else
            {
                bFlag = !this.RemoveExistingTab(n_MarketWspFinder);
            }
            this.mnuMarketMap.Checked = bFlag;
        }

        /// <summary>
        /// The portfolio flag is set before CreateForms so the forms are built as a portfolio
        /// workspace. On first creation only, Subscribe is called on the workspace active at that
        /// moment, not the new one, and changed is set to true.
        /// </summary>
        private void mnuMyPortfolio_Click(object sender, EventArgs e)
        {
            String n_MarketWspFinder = "MyPortfolio";
            bool bFlag = true;
            if (!this.m_Workspaces.ContainsKey(n_MarketWspFinder))
            {
                ArrayList arrData = new ArrayList();
                Workspace new_wsp = new Workspace(this, n_MarketWspFinder, WorkSpaceStyle.STYLE_SPLITTER);
                new_wsp.m_bMyPortfolioWsp = true;
                new_wsp.CreateForms(arrData);
                this.m_Workspaces.Add(n_MarketWspFinder, new_wsp);
                m_ActiveWorkSpc.Subscribe();
                changed = true;
            }

            // Same theme step and tab toggle as the market map: themes are applied before the tab
            // is created, and the check follows RemoveExistingTab's result on removal.
            if (!this.mnuMyPortfolio.Checked)
            {
                if (apyTheme == null)
                {
                    apyTheme = new ApplyThemes(this);
                }
                apyTheme.ApplyThemesAndSaveThemes();
                apyTheme = null;
                this.CreateNewTab(n_MarketWspFinder);
            }
            else
            {
                bFlag = !this.RemoveExistingTab(n_MarketWspFinder);
            }
            this.mnuMyPortfolio.Checked = bFlag;
        }
    }
}
