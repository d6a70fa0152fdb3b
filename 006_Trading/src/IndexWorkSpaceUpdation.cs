/*
 * Shows one index's name, last value and net change in three tool-strip labels that belong to a
 * Watch form. The constructor builds a record with just those three fields and binds a
 * RecordUpdater to it. Subscribe switches the record to a new index, and UpdateWatch passes each
 * change to DoUpdate, which moves onto the Watch form's thread to write the text, the arrow and
 * the value colour. Unsubscribe stops the feed and blanks the labels.
 */
using System;
using System.Windows.Forms;
using System.Timers;
using System.Drawing;
namespace Trading
{
    internal class IndexWorkSpaceUpdation:MagicForm
    {
        /// <summary>
        /// These text boxes act only as holders for the formatted strings before they are copied to
        /// the labels.
        /// </summary>
        TextBox txtValue = new TextBox();
        TextBox txtPercent = new TextBox();
        RecordUpdater Index_recUpdate;
        public CiRecord Index_record;
        public Watch m_frmWatch;
        /// <summary>
        /// Latest net change; its sign picks the colour of the value label.
        /// </summary>
        double diff;
        ToolStripLabel Value, Name, Percent;
        /// <summary>
        /// The labels passed in are stored here, so every later write goes straight to the caller's
        /// tool strip.
        /// </summary>
        public IndexWorkSpaceUpdation(Watch frmWatch, ref ToolStripLabel IndexName, ref ToolStripLabel lblValue, ref ToolStripLabel lblPercent)
        {
            Value = lblValue;
            Percent = lblPercent;
            Name = IndexName;
            m_frmWatch = frmWatch;
            Index_record = new CiRecord();
            Index_record.SetDisplayForm(this);
            CiField o_field4 = new CiField((int)WatchWindowColumn.IndexName);
            Index_record.Add((int)WatchWindowColumn.IndexName, ref o_field4, (int)CiField.Format.char_f);
            CiField o_field5 = new CiField((int)WatchWindowColumn.Last);
            Index_record.Add((int)WatchWindowColumn.Last, ref o_field5, (int)CiField.Format.double_d);
            CiField o_field6 = new CiField((int)WatchWindowColumn.NetChng);
            Index_record.Add((int)WatchWindowColumn.NetChng, ref o_field6, (int)CiField.Format.double_f);
            Index_recUpdate = new RecordUpdater();
            Index_recUpdate.SetDisplayRecord(ref Index_record);

        }
        /// <summary>
        /// Drops the old subscription and clears the record before taking the new index name. Then
        /// it resets the labels, applies the display formats and gets the RIC, all before
        /// subscribing again.
        /// </summary>
        public void Subscribe(string indexName, string Exchange)
        {
            if (Index_record != null)
            {
                Index_recUpdate.UnSubscribe();
                Index_record.ResetContent();
            }
            Index_record.p_strName = indexName;
            Index_record.p_Exchange = Exchange;
            SetData(Index_record);
            Index_record.SetFieldDisplayFormat();

            ExchangeHelper.GetRIC(ref Index_record);
            Index_recUpdate.Subscribe();
        }
        public override void UpdateWatch(CiRecord rec)
        {
            DoUpdate(rec);
        }
        private delegate void DoUpdateDelegate(CiRecord a_rec);
        public void DoUpdate(CiRecord a_rec)
        {
            try
            {
                if (m_frmWatch.InvokeRequired)
                {
                    DoUpdateDelegate Update = new DoUpdateDelegate(this.DoUpdate);
                    m_frmWatch.BeginInvoke(Update, a_rec);
                }
                else
                {
                    // Holds the IndexName field; it is used only to check that the field exists.
                    CiField o_Previous = a_rec.GetFieldByFid((int)WatchWindowColumn.IndexName);
                    CiField o_LastTradePrice = a_rec.GetFieldByFid((int)WatchWindowColumn.Last);
                    CiField o_NetChng = a_rec.GetFieldByFid((int)WatchWindowColumn.NetChng);
                    if (o_Previous != null && o_LastTradePrice != null)
                    {
                        // Each value is formatted with its field's precision string, and the net
                        // change is trimmed.
                        txtValue.Text = ((double)o_LastTradePrice.p_Data).ToString(o_LastTradePrice.SetGetPrecision);
                        txtPercent.Text = ((double)o_NetChng.p_Data).ToString(o_NetChng.SetGetPrecision).Trim();
                        Value.Text = txtValue.Text;
                        Percent.Text = txtPercent.Text;
                        diff = (double)o_NetChng.p_Data;

                        // A state of 1 marks a change that has not been shown yet. Setting it back
                        // to 0 means each change moves the arrow and colour only once.
                        if (o_LastTradePrice.p_State == 1)
                        {
                            o_LastTradePrice.p_State = 0;
                            if (o_LastTradePrice.p_ShowIndicator)
                            {
                                IndicatorChange(o_LastTradePrice.p_Indicator);
                                // Only the value label is coloured, by the sign of the net change;
                                // for example, -2.5 gives Red.
                                UpDownColorIndex(diff, Value);
                            }
                        }
                        if (o_NetChng.p_State == 1)
                        {
                            o_NetChng.p_State = 0;
                        }
                    }
                }

            }
            catch (Exception e)
            {
                // The log line includes the current value text to show which index failed.
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, Value.Text + "Index Error");
            }
        }
        private void SetData(CiRecord a_rec)
        {
            // A ToolStripLabel reads a single '&' as a mnemonic marker, so each one is doubled;
            // "M&M" then shows as "M&M".
            string indexname = a_rec.p_strName.Replace("&", "&&");
            Name.Name = indexname;
            Name.Text = indexname;
            Value.Text = "";
            Percent.Text = "";
            // Resets all three labels to the default control colour for the new index.
            Name.BackColor = SystemColors.Control;
            Value.BackColor = SystemColors.Control;
            Percent.BackColor = SystemColors.Control;
        }

        /// <summary>
        /// Setting the Indicator for Ltp  
        /// </summary>
        public void IndicatorChange(char indicator)
        {

            if (indicator.Equals('E'))
            {
                this.Name.Image = global::Trading.Properties.Resources.normalarrow;

            }
            else if (indicator.Equals('U'))
            {
                this.Name.Image = global::Trading.Properties.Resources.uparrow;

            }
            else if (indicator.Equals('D'))
            {
                this.Name.Image = global::Trading.Properties.Resources.downarrow1;

            }
        }
        /// <summary>
        /// Set Indicator Color as BLUE, RED or BLACK
        /// </summary>
        public void UpDownColorIndex(double diff, ToolStripLabel lblShow)
        {
            // Positive net change gives Blue, negative gives Red, and exactly 0 gives Black.
            if (diff > 0)
            {
                lblShow.ForeColor = Color.Blue;
            }
            else if (diff < 0)
            {
                lblShow.ForeColor = Color.Red;
            }
            else
            {
                lblShow.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Stops updates, empties the record and clears the label text and arrow image.
        /// </summary>
        public void Unsubscribe()
        {
            Index_recUpdate.UnSubscribe();
            Index_record.ResetContent();
            ClearData();
        }

        private void ClearData()
        {
            Name.Text = "";
            Value.Text = "";
            Percent.Text = "";
            Name.Image = null;

        }

    }
}
