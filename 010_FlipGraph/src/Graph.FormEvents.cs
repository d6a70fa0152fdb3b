/*
 * Handles the chart window's form events. On load, toolbar buttons are appended to toolStrip2 in a
 * fixed order, and the form is stored in the static m_Graph so that SetValues can later fill the
 * symbol pickers and draw the chart. The zoom handlers share the isZoom flag and the zoomNo
 * counter, and they enable or disable toolbar items by position. Closing the form, the exit menu
 * and unsubscribe each release the instrument, index and underlying subscriptions and clear their
 * records. Pressing Enter in several pickers redraws the chart. A wrapper for a native HTML Help
 * entry point is also declared.
 */
#region Using

using System;
using System.Windows.Forms;
using AxSTOCKCHARTXLib;
using STOCKCHARTXLib;
using Trading;
using System.Security.Cryptography;
using System.Xml.XPath;
using System.Drawing.Printing;

#endregion

namespace FlipGraph
{
    public partial class Graph : Trading.MagicForm
    {




        public static bool m_InitialDataFromMDS = false;


        private delegate void DoUpdateDelegate();

        #region Form Events


        private void Graph_Load(object sender, EventArgs e)
        {
            // The order of these Add calls fixes each button's index in toolStrip2, and the zoom
            // handlers address items 7 to 15 by that index. If the strip starts empty, index 7 is
            // toolStripButtonEllipse and index 15 is toolStripButton3, so inserting or reordering
            // an Add here changes which buttons get disabled.
            toolStrip2.Items.Add(toolStripButtonOpen);
            toolStrip2.Items.Add(toolStripButtonSave);
            toolStrip2.Items.Add(toolStripButtonPrint);
            toolStrip2.Items.Add(toolStripButtonXGrid);
            toolStrip2.Items.Add(toolStripButtonYGrid);
            toolStrip2.Items.Add(toolStripButtonLAlign);
            toolStrip2.Items.Add(toolStripButtonRAlign);
            toolStrip2.Items.Add(toolStripButtonEllipse);
            toolStrip2.Items.Add(toolStripButtonFibArcs);
            toolStrip2.Items.Add(toolStripButtonFibRetra);
            toolStrip2.Items.Add(toolStripButtonGannFan);
            toolStrip2.Items.Add(toolStripButtonRectangle);
            toolStrip2.Items.Add(toolStripButtonSpeedLines);
            toolStrip2.Items.Add(toolStripButtonTrendLine);
            toolStrip2.Items.Add(toolStripButtonZoom);
            toolStrip2.Items.Add(toolStripButton3);
            toolStrip2.Items.Add(btnMoveLeft);
            toolStrip2.Items.Add(btnMoveRight);
            toolStrip2.Items.Add(btnZoomIn);
            toolStrip2.Items.Add(btnZoomOut);

            // Stores this instance for the static SetValues. A Graph loaded later overwrites it,
            // so SetValues always targets the most recently loaded window.
            m_Graph = this;
        }

        private void toolStripButtonZoom_Click(object sender, EventArgs e)
        {
            isZoom = true;
            // Each click raises zoomNo, and toolStripButton3_Click lowers it, so isZoom stays set
            // until there are as many zoom-outs as zoom-ins. For example, two zoom-ins make zoomNo
            // 2; one zoom-out leaves 1 with isZoom still true, and a second brings it to 0 and
            // clears the flag.
            zoomNo++;
            m_stockchart.ZoomIn(1);
        }

        private void btnMoveLeft_Click(object sender, EventArgs e)
        {
            // Each click scrolls two units, while the zoom-out button scrolls one.
            m_stockchart.ScrollLeft(2);
        }

        private void btnMoveRight_Click(object sender, EventArgs e)
        {
            m_stockchart.ScrollRight(2);
        }

        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            zoomNo--;
            // Using <= means extra zoom-outs still clear the flag. Three of them with no zoom-in
            // leave zoomNo at -3, so a following zoom-in sets isZoom true again but only brings
            // the count to -2.
            if (zoomNo <= 0)
            {
                isZoom = false;
            }
            // Scrolls one unit right before zooming out by one step.
            m_stockchart.ScrollRight(1);
            m_stockchart.ZoomOut(1);

        }

        private void btnZoomIn_Click(object sender, EventArgs e)
        {
            isZoom = true;
            // The nine items at indexes 7 to 15 and both line study menu items are disabled while
            // the chart's user-defined zoom runs. zoomNo is left unchanged here.
            toolStrip2.Items[7].Enabled = false;
            toolStrip2.Items[8].Enabled = false;
            toolStrip2.Items[9].Enabled = false;
            toolStrip2.Items[10].Enabled = false;
            toolStrip2.Items[11].Enabled = false;
            toolStrip2.Items[12].Enabled = false;
            toolStrip2.Items[13].Enabled = false;
            toolStrip2.Items[14].Enabled = false;
            toolStrip2.Items[15].Enabled = false;
            lineStudyToolStripMenuItem.Enabled=false;
            addLineStudyToolStripMenuItem.Enabled=false;
            m_stockchart.ZoomUserDefined();
        }

        private void btnZoomOut_Click(object sender, EventArgs e)
        {
            // Clears isZoom and re-enables the same items, but does not reset zoomNo, so a later
            // toolStripButton3 click continues from the old count.
            isZoom = false;
            toolStrip2.Items[7].Enabled = true;
            toolStrip2.Items[8].Enabled = true;
            toolStrip2.Items[9].Enabled = true;
            toolStrip2.Items[10].Enabled = true;
            toolStrip2.Items[11].Enabled = true;
            toolStrip2.Items[12].Enabled = true;
            toolStrip2.Items[13].Enabled = true;
            toolStrip2.Items[14].Enabled = true;
            toolStrip2.Items[15].Enabled = true;
            // Both line study menu items are re-enabled here after a zoom-in and zoom-out cycle.
            lineStudyToolStripMenuItem.Enabled = true;
            addLineStudyToolStripMenuItem.Enabled = true;
            m_stockchart.ResetZoom();
        }
        #endregion

        private void Graph_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
            }
        }

        /// <summary>
        /// Releases both the instrument and index subscriptions and clears their records. Any of
        /// these fields may still be null if the chart was never shown, so each call is skipped
        /// when its field is null, and any exception is swallowed so closing is never blocked.
        /// </summary>
        private void Graph_FormClosing(object sender, FormClosingEventArgs e)
        {
            try 
            {
                // Releases in pairs, initial then live for the instrument, then for the index,
                // then the underlying. Each updater is unsubscribed before its record is cleared.
                if (m_InitialRecUpdater != null) m_InitialRecUpdater.UnSubscribe();
                if (m_InitialRecord != null) m_InitialRecord.ResetContent();

                if (m_recUpdater != null) m_recUpdater.UnSubscribe();
                if (m_record != null) m_record.ResetContent();

                if (m_InitialIndexRecUpdater != null) m_InitialIndexRecUpdater.UnSubscribe();
                if (m_InitialIndexRecord != null) m_InitialIndexRecord.ResetContent();

                if (m_recIndexUpdater != null) m_recIndexUpdater.UnSubscribe();
                if (m_indexRecord != null) m_indexRecord.ResetContent();

                if (m_underUpdater != null) m_underUpdater.UnSubscribe();
            }
            catch 
            {
            }
        }
        /// <summary>
        /// Same teardown as Graph_FormClosing but without a try block; an updater or record that
        /// is still null is skipped, so Close is always reached.
        /// </summary>
        public void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {            
            if (m_InitialRecUpdater != null) m_InitialRecUpdater.UnSubscribe();
            if (m_InitialRecord != null) m_InitialRecord.ResetContent();

            if (m_recUpdater != null) m_recUpdater.UnSubscribe();
            if (m_record != null) m_record.ResetContent();

            if (m_InitialIndexRecUpdater != null) m_InitialIndexRecUpdater.UnSubscribe();
            if (m_InitialIndexRecord != null) m_InitialIndexRecord.ResetContent();

            if (m_recIndexUpdater != null) m_recIndexUpdater.UnSubscribe();
            if (m_indexRecord != null) m_indexRecord.ResetContent();

            if (m_underUpdater != null) m_underUpdater.UnSubscribe();
            Close();
            
        }
        
        /// <summary>
        /// Unlike the two handlers above, this has no null checks, so every field must already be
        /// set. The first null field throws a NullReferenceException, and the subscriptions after
        /// it stay active.
        /// </summary>
        public void unsubscribe()
        {
            m_InitialRecUpdater.UnSubscribe();
            m_InitialRecord.ResetContent();
            m_recUpdater.UnSubscribe();
            m_record.ResetContent();
            m_InitialIndexRecUpdater.UnSubscribe();
            m_InitialIndexRecord.ResetContent();
            m_recIndexUpdater.UnSubscribe();
            m_indexRecord.ResetContent();

            m_underUpdater.UnSubscribe();
        }

        private void cmbIndex_KeyDown(object sender, KeyEventArgs e)
        { 
            if (e.KeyCode == Keys.Return)
            {
                // FindString matches by prefix and returns -1 when nothing matches, which clears
                // the selection. The chart is redrawn either way.
                cmbIndex.SelectedIndex = cmbIndex.FindString(cmbIndex.Text);
                showChart();
            }
        }
        
        private void cmbOptType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter only redraws once a symbol is selected.
                if (cmbSymbol.SelectedItem != null)
                    showChart();
            }
        }

        private void todateTimePicker_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (cmbSymbol.SelectedItem != null)
                    showChart();
            }
        }

        private void cmbIndexExg_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Uses the selected item when there is one; otherwise the typed text is matched.
                string val = cmbIndexExg.SelectedItem != null ? cmbIndexExg.SelectedItem.ToString() : cmbIndexExg.Text;
                cmbIndexExg.SelectedIndex = cmbIndexExg.FindString(val);
                showChart();
                // Refreshes the chart control after showChart so the new index is painted.
                m_stockchart.Refresh();
            }
        }

        /// <summary>
        /// Fills the pickers in dependency order: exchange first, then instrument type, symbol,
        /// scrip code, series, expiry, strike and option type. Empty or null fields leave their
        /// picker untouched, except a missing symbol selects the first entry, which needs cmbSymbol
        /// to hold at least one item. Finally it forces the intraday option on and draws the chart.
        /// </summary>
        public void LoadInitialSubscribe(SelectedSymbol a_Symbol)
        {   
            cmbExchange.SelectedItem = a_Symbol.strExchange;
            // In WinForms, setting SelectedItem in code does not raise SelectionChangeCommitted,
            // so the handler is called directly with null arguments before the dependent pickers
            // are set.
            cmbExchange_SelectionChangeCommitted(null, null);

            if ((a_Symbol.strInstType != "") && (a_Symbol.strInstType != null))
                cmbInstType.SelectedItem = a_Symbol.strInstType;

            if (a_Symbol.strSymbol != "" && a_Symbol.strSymbol != null)
                cmbSymbol.Text = a_Symbol.strSymbol;
            else
                cmbSymbol.SelectedIndex = 0;

            if (a_Symbol.strVenuScripCode != "" && a_Symbol.strVenuScripCode != null)
                cmbScripcode.Text = a_Symbol.strVenuScripCode;

            if (a_Symbol.strSeries != "" && a_Symbol.strSeries != null)
                cmbSeries.Text = a_Symbol.strSeries;

            if (a_Symbol.strExpDate != "" && a_Symbol.strExpDate != null)
                cmbDate.SelectedItem = a_Symbol.strExpDate;

            if (a_Symbol.strStrike != "" && a_Symbol.strStrike != null)
                cmbStrike.Text = a_Symbol.strStrike;

            if (a_Symbol.strOptType != "" && a_Symbol.strOptType != null)
                cmbOptType.SelectedIndex = cmbOptType.FindString(a_Symbol.strOptType);

            m_intraDay.Checked = true;
            showChart();

        }

        public static void SetValues(SelectedSymbol a_Symbol)
        {
            // Works only after a Graph has loaded and set m_Graph; it acts on the instance stored
            // there.
            m_Graph.LoadInitialSubscribe(a_Symbol);
        }
    }

    public class HTMLHelpCtl
    {
        /// <summary>
        /// Binds the ANSI HtmlHelpA export of hhctrl.ocx, passing the caller's window handle and
        /// the data argument as int.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("hhctrl.ocx", EntryPoint = "HtmlHelpA")]
        public static extern int HtmlHelp(int hwndCaller, string file, int command, int data);
    }
}
