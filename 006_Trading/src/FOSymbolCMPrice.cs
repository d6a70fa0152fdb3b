/*
 * Shows live prices for one symbol in row 1 of a grid that the caller supplies, backed by a single
 * CiRecord. SetFAOsymbol binds the grid, finds the symbol's series and RIC through the "NSE"
 * exchange helper, writes the name and key into row 1, then subscribes the RecordUpdater that the
 * constructor bound to the record. Updates arrive at UpdateWatch, which moves onto the grid's
 * thread, writes the changed fields, colours them up or down and starts a 2-second timer. When the
 * timer fires, OnTickTimer removes the cell colours and restores each column's format, alignment
 * and width. Nothing is painted until SetFAOsymbol has set the grid, because UpdateWatch skips
 * work while the grid is null.
 */
using System;
using System.Data;
using System.Drawing;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Classic;
using System.Timers;
using System.Collections.Generic;

namespace Trading
{
public class FOSymbolCMPrice : MagicForm
{
    #region Private variable

    /// <summary>
    /// The one record this form displays; OnTickTimer reads its row index rather than that of the
    /// record passed to UpdateWatch.
    /// </summary>
    CiRecord m_FOsymbolInCM;
    ExchangeHelper a_ExgHelper;
    RecordUpdater recUpdate;
    /// <summary>
    /// Grid reference set by SetFAOsymbol; null until then, which keeps UpdateWatch idle.
    /// </summary>
    C1FlexGridClassic fgcFOPriceInCM;
    /// <summary>
    /// Holds only the most recently started timer, since each UpdateWatch pass assigns a new one.
    /// </summary>
    System.Timers.Timer m_Timer;
    #endregion Private variable

    #region Constructor
    public FOSymbolCMPrice()
    {
        this.m_FOsymbolInCM = new CiRecord();
        
        
        
        this.recUpdate = new RecordUpdater();
        // Loads the watch field list before the updater is bound, so the record already carries
        // those fields when it subscribes.
        m_FOsymbolInCM.LoadFIDs(MdiTrading.WatchFid);
        
        
        this.m_FOsymbolInCM.SetDisplayForm(this);
        // Binds the updater to the record; the subscription itself is made later in SetFAOsymbol,
        // once the name, series and RIC are known.
        this.recUpdate.SetDisplayRecord(ref m_FOsymbolInCM);
    }
    #endregion Constructor

    #region Private delegate
    private delegate void DoUpdateDelegate(CiRecord a_rec);
    private delegate void TimerDelegate(int nIDEvent);
    #endregion Private delegate

    /// <summary>
    /// The exchange is fixed to "NSE". If that exchange is not loaded, the method returns after the
    /// grid is stored and row 0 is hidden, but before any subscription, so no updates follow.
    /// </summary>
    public void SetFAOsymbol(ref C1FlexGridClassic fgcFOPrice, ref CiRecord a_rec) 
    {
        string strExchange = "NSE";
       
        SelectedSymbol SearchSymbolValue = new SelectedSymbol();
        SearchSymbolValue.strSymbol = a_rec.p_strName;
        SearchSymbolValue.strExchange = strExchange;
        fgcFOPriceInCM = fgcFOPrice;
        fgcFOPrice.set_RowHidden(0, true);
        m_FOsymbolInCM.p_strName = a_rec.p_strName;
        m_FOsymbolInCM.p_Exchange = strExchange;
        // Key 1 and row 1 are fixed, because this grid shows a single record. Row 1 is written
        // directly below, so AddItem must create row 1, which means the grid can hold only row 0
        // beforehand.
        m_FOsymbolInCM.p_Key = 1;
        m_FOsymbolInCM.p_RowIndex = 1;

        if (MdiTrading.CurrentExchanges.ContainsKey(strExchange))
        {
            a_ExgHelper = MdiTrading.CurrentExchanges[strExchange];
        }
        else
        {
            return;
        }

        string strSeries;
        // The first result whose Series is neither "IL" nor empty is used. If no result qualifies,
        // p_strSeries keeps its earlier value.
        foreach (DataRow r in a_ExgHelper.SearchSymbols(SearchSymbolValue))
        {
        	strSeries = r["Series"].ToString();
             if (strSeries.Equals("IL") || strSeries.Equals("")) continue;
             m_FOsymbolInCM.p_strSeries = strSeries;
             break;
        }
        // Fills in the record's RIC using "FD". This must happen before Subscribe, which follows.
        a_ExgHelper.GetRIC(ref m_FOsymbolInCM, "FD");
        fgcFOPriceInCM.AddItem("");
        fgcFOPriceInCM.set_TextMatrix(1, fgcFOPriceInCM.ColumnCollection.IndexOf("symbolMarketAll"), m_FOsymbolInCM.p_strName);
        fgcFOPriceInCM.set_TextMatrix(1, fgcFOPriceInCM.ColumnCollection.IndexOf("Key"), m_FOsymbolInCM.p_Key.ToString());
        this.recUpdate.Subscribe();
        // Theme colours are stored as integer strings and turned into ARGB colours; int.Parse
        // throws if a setting is not numeric.
        if (!string.IsNullOrEmpty(MdiTrading.strThemes))
        {
            this.fgcFOPriceInCM.BackColorAlternate = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorAlternate));
            this.fgcFOPriceInCM.BackColorBkg = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorBkg));
            this.fgcFOPriceInCM.BackColor = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColor));
        }
    }

    /// <summary>
    /// Field changes for the record end up here. Work is skipped once the form is disposed or the
    /// grid is hidden.
    /// </summary>
    public override void UpdateWatch(CiRecord a_rec)
    {
        if(!this.IsDisposed && fgcFOPriceInCM != null &&  fgcFOPriceInCM.Visible)
        {
            if (fgcFOPriceInCM.InvokeRequired)
            {
                DoUpdateDelegate Update = new DoUpdateDelegate(this.UpdateWatch);
                // Queues the same call on the grid's UI thread and returns at once; the painting
                // below happens on that second call.
                fgcFOPriceInCM.BeginInvoke(Update, a_rec);
            }
            else
            {

                try
                {
                    //Row index retrived from CiRecord
                    int nRowIndex = a_rec.p_RowIndex;
                    int FidIndex = 0;

                    IList<CiField> data = a_rec.GetArrayList().Values;
                    for (int cnt = 0; cnt < data.Count; cnt++)
                    {
                        CiField o_field = data[cnt];
                        // Only fields touched since the last pass are written, and each is reset
                        // to INACTIVE, so one change paints only once.
                        if (o_field.p_State == (int)CiField.FIELD_STATE.ACTIVE)
                        {
                            o_field.p_State = (int)CiField.FIELD_STATE.INACTIVE;
                            FidIndex = fgcFOPriceInCM.ColumnCollection.IndexOf(o_field.p_Fid.ToString());
                            fgcFOPriceInCM.SetData(nRowIndex, FidIndex, o_field.p_Data);
                            if (o_field.p_ShowIndicator && fgcFOPriceInCM.Visible) 
                            {
                                if (!fgcFOPriceInCM.get_ColHidden(FidIndex))
                                {
                                    // Only visible columns are coloured: 'U' blue, 'D' red.
                                    CellColorBlink(nRowIndex, FidIndex, o_field.p_Indicator);
                                }
                                // Field 10 also drives the arrow image in the symbol column.
                                if (o_field.p_Fid == 10)
                                {
                                    SetIndicatorImage(nRowIndex,o_field.p_Indicator);
                                }
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                }

                if (fgcFOPriceInCM.Visible)
                {
                    try
                    {
                        //Update Indicator color
                        m_Timer = new CTimer(a_rec.p_Key, 2000);
                        m_Timer.Elapsed += new ElapsedEventHandler(this.OnTimer);
                        m_Timer.Start();
                    }
                    catch (Exception ex)
                    {
                        MdiTrading.pLogger.WriteLine(Logging.LogType.Info, "Watch   " + ex.ToString());
                    }
                }
            }
        }
    }

    public void DoUpdate(CiRecord a_rec)
    {

    }

    /// <summary>
    /// Stops the timer first, so each timer acts once, then runs OnTickTimer on the grid's thread,
    /// marshalling through BeginInvoke when called from a timer thread.
    /// </summary>
    public void OnTimer(object sender, ElapsedEventArgs e)
    {
        try
        {
            CTimer theTimer = (CTimer)sender;
            theTimer.Stop();
            if (!this.IsDisposed && fgcFOPriceInCM.InvokeRequired)
            {
                TimerDelegate Update = new TimerDelegate(this.OnTickTimer);
                fgcFOPriceInCM.BeginInvoke(Update, theTimer.nTimerID);
                theTimer.Dispose();
            }
            else
            {
                this.OnTickTimer(theTimer.nTimerID);
            }
        }
        catch (Exception ex)
        {
        }
    }

    /// <summary>
    /// Goes through every field of the record, not only the changed ones. Each visible indicator
    /// column has its cell style cleared and its format, alignment and width restored.
    /// </summary>
    public void OnTickTimer(int nIDEvent)
    {
        try
        {
            //Row index retrived from CiRecord
            int nRowIndex = m_FOsymbolInCM.p_RowIndex;
            int FidIndex = 0;

            //Fetch all fids from the record
            IList<CiField> data = m_FOsymbolInCM.GetArrayList().Values;
            for (int cnt = 0; cnt < data.Count; cnt++)
            {
                CiField o_field = data[cnt];
                FidIndex = fgcFOPriceInCM.ColumnCollection.IndexOf(o_field.p_Fid.ToString());
                if (FidIndex != -1)
                {
                    if (o_field.p_ShowIndicator)
                    {
                        if (!fgcFOPriceInCM.get_ColHidden(FidIndex))
                        {
                            // The width is read before Clear so the same value can be reapplied at
                            // the end.
                            int currentWidth = fgcFOPriceInCM.ColumnCollection[FidIndex].Width;
                            // Clear with ClearFlags.Style is given only the row and column, so
                            // this is the step that removes the blink colour from the cell; the
                            // rest reapplies format, alignment and width.
                            fgcFOPriceInCM.Clear(ClearFlags.Style, nRowIndex, FidIndex);

                            // Columns named "6" and "8" get no format string; every other
                            // indicator column gets "f".
                            int columnIndex = fgcFOPriceInCM.ColumnCollection.IndexOf("6");
                            if (columnIndex.Equals(FidIndex) || fgcFOPriceInCM.ColumnCollection.IndexOf("8").Equals(FidIndex))
                            {
                                fgcFOPriceInCM.set_ColFormat(FidIndex, null);
                            }
                            else
                            {
                                fgcFOPriceInCM.set_ColFormat(FidIndex, "f");
                            }

                            fgcFOPriceInCM.set_ColAlignment(FidIndex, AlignmentSettings.flexAlignRightCenter);
                            fgcFOPriceInCM.set_FixedAlignment(FidIndex, AlignmentSettings.flexAlignRightCenter);
                            // Puts back the width captured before the style was cleared.
                            fgcFOPriceInCM.set_ColWidth(FidIndex, currentWidth);
                        }
                    }
                }
            }
        }
        catch (Exception ex)
        {
            MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "FOSymbolCM Price Error");
        }
    }

    //cell value blink for up and down indicator
    public void CellColorBlink(int a_rowNo, int a_colNo, char indicator)
    {
        //Set Indicator Color for search window
        if (indicator.Equals('E'))
        {
        }
        else if (indicator.Equals('U'))
        {
            fgcFOPriceInCM.set_Cell(CellPropertySettings.flexcpBackColor, a_rowNo, a_colNo, Color.CornflowerBlue);
        }
        else if (indicator.Equals('D'))
        {
            fgcFOPriceInCM.set_Cell(CellPropertySettings.flexcpBackColor, a_rowNo, a_colNo, Color.Tomato);
        }
    }

    //to set Indicator image
    public void SetIndicatorImage(int a_rowNo, char indicator)
    {
        //Set Indicator image in the symbol column
        if (indicator.Equals('E'))
        {
            Image eqimg = Trading.Properties.Resources.normalarrow;
            this.fgcFOPriceInCM.SetCellImage(a_rowNo, fgcFOPriceInCM.ColumnCollection.IndexOf("symbolMarketAll"), eqimg);
        }
        else if (indicator.Equals('U'))
        {
            Image upimg = Trading.Properties.Resources.uparrow;
            this.fgcFOPriceInCM.SetCellImage(a_rowNo, fgcFOPriceInCM.ColumnCollection.IndexOf("symbolMarketAll"), upimg);
        }
        else if (indicator.Equals('D'))
        {
            Image downimg = Trading.Properties.Resources.downarrow1;
            this.fgcFOPriceInCM.SetCellImage(a_rowNo, fgcFOPriceInCM.ColumnCollection.IndexOf("symbolMarketAll"), downimg);
        }
    }
    #region Component Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.SuspendLayout();
        // 
        // FOSymbolCMPrice
        // 
        this.ClientSize = new System.Drawing.Size(292, 266);
        this.Name = "FOSymbolCMPrice";
        this.Load += new System.EventHandler(this.FOSymbolCMPrice_Load);
        this.ResumeLayout(false);

    }
    #endregion Component Designer generated code
    private void FOSymbolCMPrice_Load(object sender, EventArgs e)
    {

    }
}
}
