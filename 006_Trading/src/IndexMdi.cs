/*
 * Shows one market index's name, value and percent change in three toolbar labels owned by the
 * main window. The constructor builds a record with fields 40, 10 and 11 and binds it to a
 * RecordUpdater. Subscribe resets that record, names it, passes it to ExchangeHelper.GetRIC and
 * starts the subscription. Record updates reach UpdateWatch, which hands them to DoUpdate.
 * DoUpdate moves to the main window's thread, formats the numbers into two text boxes and copies
 * them to the labels. The value field's indicator picks an arrow image for the name label, and the
 * sign of the percent change picks the value label's text colour.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Trading
{
    public class IndexMdi : MagicForm
    {
        private delegate void DoUpdateDelegate(CiRecord a_rec);
        private delegate void TimerDelegate(int nIDEvent);

        private RecordUpdater m_recUpdate;
        public CiRecord m_record;

        private MdiTrading FrmMdi;

        private ToolStripLabel Name;
        private ToolStripLabel Value;
        private ToolStripLabel Percent;
        private TextBox txtValue;
        private TextBox txtPercent;
        private double diff;
        private ExchangeHelper a_ExgHelper;

        /// <summary>
        /// The labels and text boxes are the caller's own objects, so every later write here shows
        /// directly in the caller's toolbar. The exchange helper is set only when the default
        /// exchange is present in CurrentExchanges; otherwise it stays null.
        /// </summary>
        public IndexMdi(ref ToolStripLabel idxName, ref ToolStripLabel idxValue, ref ToolStripLabel idxPercent, TextBox txtt1, TextBox txtt2, MdiTrading f)
        {
            FrmMdi = f;
            Name = idxName;
            Value = idxValue;
            Percent = idxPercent;
            txtValue = txtt1;
            txtPercent = txtt2;
            Name.BackColor = SystemColors.Control;
            Value.BackColor = SystemColors.Control;
            Percent.BackColor = SystemColors.Control;
            m_record = new CiRecord();
            m_record.SetDisplayForm(this);
            CiField tmpField;

            // DoUpdate reads these field ids back: 40 as the index field, 10 as the value and 11
            // as the percent change.
            tmpField = new CiField(40);
            m_record.Add(40, ref tmpField, 7);

            tmpField = new CiField(10);
            m_record.Add(10, ref tmpField, 1);

            tmpField = new CiField(11);
            m_record.Add(11, ref tmpField, 2);

            m_recUpdate = new RecordUpdater();
            m_recUpdate.SetDisplayRecord(ref m_record);
            string exg = MdiTrading.DefaultExchange;

            if (MdiTrading.CurrentExchanges.ContainsKey(exg))
            {
                a_ExgHelper = MdiTrading.CurrentExchanges[exg];

            }
        }

        public void InitialSubscribe(string Idx, string exg, string txtTdx)
        {
        }

        /// <summary>
        /// Ends any earlier subscription and clears the record before reusing it, so one instance
        /// follows one index at a time. The name's "&amp;&amp;" is stored as "&amp;", and SetData
        /// doubles it again for display. For example, "S&amp;&amp;P" is held as "S&amp;P" and shown
        /// through "S&amp;&amp;P", which the label draws as a single ampersand.
        /// </summary>
        public void Subscribe(string indexName, string Exchange)
        {
            if (m_record != null)
            {
                m_recUpdate.UnSubscribe();
                m_record.ResetContent();
            }
            m_record.p_strName = indexName.Replace("&&", "&");
            m_record.p_Exchange = Exchange;
            m_record.SetFieldDisplayFormat();

            // Name, exchange and display format are all set before the record goes to GetRIC, and
            // the labels are reset before the subscription starts.
            ExchangeHelper.GetRIC(ref m_record);
            SetData(m_record);
            m_recUpdate.Subscribe();
        }
        /// <summary>
        /// Stops the subscription, clears the record and blanks all three labels, including the
        /// name's arrow image.
        /// </summary>
        public void Unsubscribe()
        {
            m_recUpdate.UnSubscribe();
            m_record.ResetContent();
            ClearData();
        }

        private void ClearData()
        {
            Name.Text = "";

            Value.Text = "";

            Percent.Text = "";

            Name.Image = null;

        }

        /// <summary>
        /// Puts the new name on the label and blanks value and percent with default backgrounds, so
        /// the previous index's figures are not shown before the first update.
        /// </summary>
        private void SetData(CiRecord a_rec)
        {
            string displayName = a_rec.p_strName.Replace("&", "&&");
            Name.Name = displayName;
            Name.Text = displayName;
            Value.Text = "";
            Percent.Text = "";
            Name.BackColor = SystemColors.Control;
            Value.BackColor = SystemColors.Control;
            Percent.BackColor = SystemColors.Control;
        }

        public override void UpdateWatch(CiRecord rec)
        {
            DoUpdate(rec);
        }

        /// <summary>
        /// Feed updates can arrive off the UI thread. The method then re-posts itself to the
        /// main window's thread and does no work on the current call. The main window is asked: the
        /// hidden text boxes never get a handle, and under Mono a control without one answers false.
        /// </summary>
        public void DoUpdate(CiRecord a_rec)
        {
            try
            {
                if (FrmMdi.InvokeRequired)
                {
                    DoUpdateDelegate mydelegate = new DoUpdateDelegate(DoUpdate);
                    FrmMdi.BeginInvoke(mydelegate, new object[] { a_rec });
                }
                else
                {
                    // Looks up the fields by the same ids registered in the constructor.
                    CiField oValueField = a_rec.GetFieldByFid(10);
                    CiField oIndexField = a_rec.GetFieldByFid(40);
                    CiField pctchange = a_rec.GetFieldByFid(11);
                    if ((oIndexField != null) && (oValueField != null))
                    {
                        // Each number is formatted with its field's SetGetPrecision format. It is
                        // written to the text box first, and the label then copies that text. The
                        // percent text is also trimmed.
                        txtValue.Text = ((double)oValueField.p_Data).ToString(oValueField.SetGetPrecision);
                        txtPercent.Text = ((double)pctchange.p_Data).ToString(pctchange.SetGetPrecision).Trim();
                        Value.Text = txtValue.Text;
                        Percent.Text = txtPercent.Text;
                       diff = ((Double)pctchange.p_Data);
                        // A state of 1 is handled once and then set back to 0, so arrow and colour
                        // change only on a flagged value. For example, indicator 'U' with diff 0.5
                        // gives the up arrow and blue value text.
                        if (oValueField.p_State == 1)
                        {
                            oValueField.p_State = 0;
                            if (oValueField.p_ShowIndicator)
                            {

                                IndicatorChange(oValueField.p_Indicator);
                                UpDownColorIndex(diff, Value);

                            }
                        }
                        if (pctchange.p_State == 1)
                        {
                            pctchange.p_State = 0;

                        }
                    }



                }
            }
            catch
            {
                // Any exception, such as a failed cast of p_Data to double, is logged with the
                // current value label text, and that update is dropped.
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, Value.Text + "Index Error");

            }
        }

        /// <summary>
        /// 'U' gives a blue background and 'D' a red one, both with white text. 'E' and any other
        /// character leave the label as it was; nothing here restores the colours.
        /// </summary>
        public void TextColorBlink(char indicator, ToolStripLabel lblShow)
        {
            if (indicator.Equals('E'))
            {
                return;

            }
            if (indicator.Equals('U'))
            {
                lblShow.BackColor = Color.Blue;
                lblShow.ForeColor = Color.White;
                return;

            }
            if (indicator.Equals('D'))
            {
                lblShow.BackColor = Color.Red;
                lblShow.ForeColor = Color.White;
                return;

            }


        }

        /// <summary>
        /// Only the sign matters: 0.42 gives blue, -1.3 gives red and 0 gives black. NaN fails both
        /// comparisons, so it also gives black.
        /// </summary>
        public void UpDownColorIndex(double diff, ToolStripLabel lblShow)
        {

            if (diff > 0)
            {
                lblShow.ForeColor = Color.Blue;
                return;

            }
            else if (diff < 0)
            {
                lblShow.ForeColor = Color.Red;
                return;

            }
            else
            {
                lblShow.ForeColor = Color.Black;
            }

        }

        /// <summary>
        /// Sets the name label's arrow for 'E', 'U' or 'D'. Any other character keeps whatever
        /// image was already there.
        /// </summary>
        public void IndicatorChange(char indicator)
        {

            if (indicator.Equals('E'))
            {
                Name.Image = Trading.Properties.Resources.normalarrow;
                return;
            }
            if (indicator.Equals('U'))
            {

                Name.Image = Trading.Properties.Resources.uparrow;
                return;
            }
            if (indicator.Equals('D'))
            {
                Name.Image = Trading.Properties.Resources.downarrow1;
                return;
            }

        }

        /// <summary>
        /// The background is always reset first. 'U' then gives blue text and 'D' red text, while
        /// 'E' keeps the current foreground.
        /// </summary>
        public void TextColorChange(char indicator, ToolStripLabel lblShow)
        {
            lblShow.BackColor = SystemColors.Control;
            if (indicator.Equals('E'))
            {

                return;
            }
            if (indicator.Equals('U'))
            {
                lblShow.ForeColor = Color.Blue;
                return;
            }
            if (indicator.Equals('D'))
            {
                lblShow.ForeColor = Color.Red;
                return;
            }

        }



    }

}
