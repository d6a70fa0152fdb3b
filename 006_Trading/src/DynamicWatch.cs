/*
 * Fetches a market watch list from the summary web service for the exchange and condition picked
 * in the main window, and pushes the symbols into an attached Watch form. LoadData starts the
 * asynchronous request, and the completion handler turns the returned security/venue pairs into
 * symbols through the per-exchange helpers. Before each new batch, the handler first passes the
 * form the previous add list and a list of 1-based positions to drop. That list is rebuilt from
 * the form's record count after every refresh. Unsubscribe replays the removal and detaches the
 * form.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Trading.WebRefSummary;

namespace Trading
{
    public class DynamicWatch
    {
        public MdiTrading m_frmMdi;
        private ExchangeHelper a_ExgHelper;

        public WsSummary WsMktWatch;
        public dynamicWatch[] objDynamicWatch;

        public Watch frmWatch;

        /// <summary>
        /// After the first completion, both fields refer to one list object, so clearing either one
        /// clears both.
        /// </summary>
        private List<int> a_DeletedSymWatch = new List<int>();
        private List<int> a_tempDeletedSymWatch = new List<int>();
        private List<SelectedSymbol> a_AddLst = new List<SelectedSymbol>();

        private Dictionary<int, CiRecord> a_DispRecords = new Dictionary<int, CiRecord>();

        private bool ErrorMessageShown;

        public DynamicWatch(MdiTrading frmMdi)
        {
            m_frmMdi = frmMdi;
            ErrorMessageShown = false;
            WsMktWatch = new WsSummary();
            // The handler must be attached before InitialLoading, because LoadData starts the
            // asynchronous call that raises this event.
            WsMktWatch.getDynamicWatchCompleted += new Trading.WebRefSummary.getDynamicWatchCompletedEventHandler(WsMktWatch_getDynamicWatchCompleted);

            // show dynamic Watch upon login.
            InitialLoading();
        }

        private void InitialLoading()
        {
            // Fetch the Current Exchange
            if (m_frmMdi.tscbxExchangeWatch.SelectedItem != null && m_frmMdi.tscbxConditionWatch.SelectedItem != null)
            {
                string exchange = m_frmMdi.tscbxExchangeWatch.SelectedItem.ToString().Trim();
                string condition = m_frmMdi.tscbxConditionWatch.SelectedItem.ToString().Trim();

                // The condition text maps to a code: "52WEEKHIGH" gives 1, "52WEEKLOW" gives 2,
                // and any other text stays 0.
                int conditiontype = 0;

                if (condition != "" || condition != null)
                {
                    if (condition == "52WEEKHIGH")
                    {
                        conditiontype = 1;
                    }

                    if (condition == "52WEEKLOW")
                    {
                        conditiontype = 2;
                    }
                }
                LoadData(exchange, conditiontype, condition);
            }
        }


        private void WsMktWatch_getDynamicWatchCompleted(object sender, Trading.WebRefSummary.getDynamicWatchCompletedEventArgs e)
        {
            // This aliases the temp list rather than copying it, so the Clear below also empties
            // a_tempDeletedSymWatch before it is refilled.
            a_DeletedSymWatch = a_tempDeletedSymWatch;
            SelectedSymbol lSelsymbol;
            int lTemp = 1;
            if (frmWatch != null)
            {
                // The form receives the previous batch's symbols and the position list before
                // a_AddLst is cleared and rebuilt from the new result.
                frmWatch.AddSymbolsToWatch(a_AddLst, a_DeletedSymWatch);
            }
            try
            {
                objDynamicWatch = e.Result;
                string lStrSecurity = "";
                string lStrVenue = "";
                a_AddLst.Clear();
                
                if (objDynamicWatch != null)
                {
                    if (objDynamicWatch.Length > 0)
                    {
                        for (int i = 0; i < objDynamicWatch.Length; i++)                        
                        {
                            // At most 300 entries are read, even when the service returns more.
                            if (i >= 300) // Max symbols to be fetched
                                break;                           
                            
                            lStrSecurity = objDynamicWatch[i].security.ToString();
                            lStrVenue = objDynamicWatch[i].venue.ToString();
                            // Entries whose venue is not a loaded exchange, or whose security the
                            // helper cannot resolve, are dropped silently.
                            if (MdiTrading.CurrentExchanges.ContainsKey(lStrVenue))
                            {
                                a_ExgHelper = MdiTrading.CurrentExchanges[lStrVenue];
                                lSelsymbol = a_ExgHelper.GetSymbolDetails(lStrSecurity);
                                if (lSelsymbol != null)
                                {
                                    a_AddLst.Add(lSelsymbol);
                                }
                            }
                        }
                    }
                    else
                    {
                        // For an empty or null result, the user gets an error box and a red status
                        // message, and the form is still updated below with an empty add list.
                        MessageBox.Show(MdiTrading.resources.GetString("message45"), MdiTrading.resources.GetString(MdiTrading.AppName), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                        m_frmMdi.SetStausMessage(MdiTrading.resources.GetString("message45"), System.Drawing.Color.Red);
                    }
                }
                else
                {
                    MessageBox.Show(MdiTrading.resources.GetString("message45"), MdiTrading.resources.GetString(MdiTrading.AppName), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    m_frmMdi.SetStausMessage(MdiTrading.resources.GetString("message45"), System.Drawing.Color.Red);
                }

                if (frmWatch != null)
                {
                    frmWatch.AddSymbolsToWatch(a_AddLst, a_DeletedSymWatch);
                    frmWatch.SetVisibility();
                    a_DeletedSymWatch.Clear();
                    a_DispRecords = frmWatch.GetSymbolsRec();
                    // The position list is refilled with 1..N, where N is the form's record count.
                    // For example, 3 displayed records give 1, 2, 3, and the next refresh or
                    // Unsubscribe passes that list as the rows to delete.
                    for (int lCount = 0; lCount < a_DispRecords.Count; lCount++)
                    {
                        a_tempDeletedSymWatch.Add(lTemp);
                        lTemp = lTemp + 1;
                    }
                }
            }
            catch (Exception lEX)
            {
                // Any exception in the handler is only logged, so the form may be left part-way
                // through an update.
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Exception in Dynamic Watch getDynamicWatchCompleted()event : " + lEX.Message.ToString());
            }
        }

        public void Unsubscribe()
        {
            // An empty add list together with the stored positions lets the form remove every row
            // it reported last time. Clearing frmWatch then makes later completions skip all form
            // updates.
            a_DeletedSymWatch = a_tempDeletedSymWatch;
            if (frmWatch != null)
            {                
                a_AddLst.Clear();
                frmWatch.AddSymbolsToWatch(a_AddLst, a_DeletedSymWatch);
                frmWatch = null;
            }            
        }

        public void LoadData(string Exchange, int Condition,string Condtn)
        {
            try
            {
                // The call returns at once, and results arrive in
                // WsMktWatch_getDynamicWatchCompleted. The catch below covers only failures that
                // happen while starting the request.
                WsMktWatch.getDynamicWatchAsync(Exchange, Condition);

                if (frmWatch != null)
                {
                    // The label changes as soon as the request starts, before any data arrives.
                    frmWatch.tslMarketALL.Text = "Market Watch : " + Exchange + " - " + Condtn;
                }
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Exception in Dynamic Watch LoadData function Exception :" + ex.Message.ToString());
            }
        }
    }
}
