/*
 * Shows the order-by-order depth of one symbol in a grid with a header row and ten data rows, and
 * keeps it current from a feed. LoadInitialData copies the symbol's identity into the form's own
 * record, finds its exchange helper, has that helper resolve the RIC, and then calls Subscribe.
 * The RecordUpdater, which holds the same record by reference, subscribes or resubscribes.
 * UpdateWatch then writes each update into the grid column whose name is the field id, moving onto
 * the UI thread when needed. Closing the form unsubscribes and resets the record.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using C1.Win.C1FlexGrid;

namespace Trading
{
    /// <summary>
    /// Market By Order window showing the order depth of a single symbol.
    /// </summary>
    public class MBO : MagicForm
    {
        /// <summary>
        /// Holds the form's record by reference from the constructor on, so the RIC set later in
        /// LoadInitialData is the one it subscribes to.
        /// </summary>
        private RecordUpdater m_recUpdate;
        private CiRecord m_record;
        private string strSymbol;
        private string strExchange;
        private Workspace pWrkSpc;
        /// <summary>
        /// Set only when the record's exchange is found in MdiTrading.CurrentExchanges; it stays
        /// null if LoadInitialData returned early.
        /// </summary>
        public ExchangeHelper a_ExgHelper;
        /// <summary>
        /// Stays null until the first Subscribe with a non-empty RIC. From then on it marks that a
        /// subscription was already made, and it holds the RIC used last time.
        /// </summary>
        private string OldRic;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.SplitContainer splitMBO;
        private System.Windows.Forms.ToolStrip tstripMBOAll;
        private System.Windows.Forms.ToolStripLabel tslMBOAll;
        private C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcMBOAll;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ContextMenuStrip cntxSaveSettings;
        private System.Windows.Forms.ToolStripMenuItem saveFormSettingsToolStripMenuItem;

        /// <summary>
        /// Same signature as UpdateWatch, so feed-thread calls can be re-queued onto the UI thread.
        /// </summary>
        private delegate void DoUpdateArrayDelegate(Dictionary<int, ArrayList> a_arrMbpList);

        public MBO()
        {
            InitializeComponent();
            this.Icon = MdiTrading.Appl_Ion;
            m_record = new CiRecord();
            m_record.SetDisplayForm(this);
            m_record.LoadFIDs(MdiTrading.MBPFid);
            m_record.p_strName = "";
            // Stops clicks on column headers from sorting, so grid rows stay in the order of the
            // depth positions they are written to.
            for (int iCount = 0; iCount < fgcMBOAll.Cols; iCount++)
            {
                fgcMBOAll.ColumnCollection[iCount].AllowSorting = false;
            }
            // m_record must already exist here, because the updater keeps a reference to it.
            m_recUpdate = new RecordUpdater();
            m_recUpdate.SetDisplayRecord(ref m_record);

        }
        /// <summary>
        /// This will be called from magic From for window addition to the window.
        /// </summary>
        /// <param name="symbolName"></param>
        public override void AddSymbolsToWatch(string symbolName)
        {
        }
        #region Public Functions
        /// <summary>
        /// This function is used to initialize the MBO Grid
        /// </summary>
        /// <param name="a_Rec"></param>
        public void LoadInitialData(CiRecord a_Rec)
        {
            m_record.p_Exchange = a_Rec.p_Exchange;
            m_record.p_strName = a_Rec.p_strName;
            m_record.p_strSeries = a_Rec.p_strSeries;
            m_record.p_strScripcode = a_Rec.p_strScripcode;
            // This local hides the strExchange field, so the value stored by SetSymbol is not
            // changed here.
            string strExchange = m_record.p_Exchange;

            if (true == MdiTrading.CurrentExchanges.ContainsKey(strExchange))
            {
                a_ExgHelper = MdiTrading.CurrentExchanges[strExchange];                
            }
            else
            {
                // With no helper for the exchange, the title is not updated and Subscribe is never
                // called, so the grid stays empty.
                return;
            }         
            m_record.setVenueDisplayFormat = a_ExgHelper.SetGetPrecision;
            m_record.SetFieldDisplayFormat();
            // The record is passed by ref along with "BO". Subscribe only acts if p_RIC is
            // non-empty after this call.
            a_ExgHelper.GetRIC(ref m_record, "BO");

            tslMBOAll.Text = "Market By Order - " + a_Rec.p_Exchange + " " + a_Rec.p_strName + " " + a_Rec.p_strSeries;
            Subscribe();
        }
        /// <summary>
        /// function to set the MBO from as MDI Child of Workspace form
        /// </summary>
        /// <param name="aWrkSpc"></param>
        public void SetWorkSpace(Workspace aWrkSpc)
        {
            pWrkSpc = aWrkSpc;
        }
        /// <summary>
        /// If it in workspace when a MBO child form has focuse it calls this function from MDITradinf form 
        /// which sets the the name of the symbol and the exchange
        /// </summary>
        /// <param name="strName"></param>
        /// <param name="Exc"></param>
        public void SetSymbol(string strName, string Exc)
        {
            strSymbol = strName;
            strExchange = Exc;
        }
        /// <summary>
        /// To get the symbol and the exchange
        /// </summary>
        /// <param name="strName"></param>
        /// <param name="Exc"></param>
        public void GetSymbol(ref string strName, ref string Exc)
        {
            strName = strSymbol;
            Exc = strExchange;
        }

        /// <summary>
        /// This function is used subscribe to only Market bye order details
        /// </summary>
        public void Subscribe()
        {

            // Starts at row 1 so the header row keeps its captions while the old depth values are
            // blanked.
            for (int p = 1; p < this.fgcMBOAll.Rows; p++)
            {
                for (int v = 0; v < this.fgcMBOAll.Cols; v++)
                {
                    this.fgcMBOAll.set_TextMatrix(p, v, "");
                }
            }

            if (m_record.p_RIC != null && false == m_record.p_RIC.Equals(""))
            {
                string strTempRIC = m_record.p_RIC;

                // The first subscription goes through Subscribe(). Any later call, for example
                // when LoadInitialData runs again for another symbol, goes through
                // OnSubscribeUnSubscribe with the RIC remembered from the previous call.
                if (null != OldRic)
                {
                    m_recUpdate.OnSubscribeUnSubscribe(ref OldRic);
                }
                else
                {
                    m_recUpdate.Subscribe();
                }
                //THIS CODE FOR MBO DOUBLE SUBSCRIPTION     

                if (false == m_record.p_RIC.Equals(""))
                {
                    OldRic = strTempRIC;
                }
            }

        }

        /// <summary>
        /// This function is used to un subscribe to a MBO
        /// </summary>
        public override void UnSubscribe()
        {
            // Does nothing when no RIC was resolved, so closing a form that never subscribed makes
            // no updater call.
            if (m_record.p_RIC != null && false == m_record.p_RIC.Equals(""))
            {
                for (int p = 1; p < this.fgcMBOAll.Rows; p++)
                {
                    for (int v = 0; v < this.fgcMBOAll.Cols; v++)
                    {
                        this.fgcMBOAll.set_TextMatrix(p, v, "");
                    }
                }
                m_recUpdate.UnSubscribe();
                m_record.ResetContent();
            }
        }
        /// <summary>
        /// This function is used to update the data 
        /// </summary>
        /// <param name="a_arrMbpList"></param>
        public override void UpdateWatch(Dictionary<int, ArrayList> a_arrMbpList)
        {
            ArrayList arr;
            int nFid;
            int nField;
            DoUpdateArrayDelegate call_UpdateArray;
            // Feed callbacks may arrive off the UI thread. BeginInvoke queues the same call on the
            // form's thread and returns without waiting.
            if (this.InvokeRequired)
            {
                call_UpdateArray = new DoUpdateArrayDelegate(UpdateWatch);
                this.BeginInvoke(call_UpdateArray, new object[] { a_arrMbpList });
                return;
            }

            fgcMBOAll.SuspendLayout();
            foreach(int a in a_arrMbpList.Keys)
            {
                
                arr = a_arrMbpList[a];
                nFid = a;

                
                // Columns are matched by name to the field id as a string, for example field 22
                // goes to a column named "22". Fields with no such column are skipped.
                nField = fgcMBOAll.ColumnCollection.IndexOf(nFid.ToString());
                // If Field not exists donot process  it
                if (nField > -1 && !this.IsDisposed)
                {
                    // Blanks rows 1 to 10 of this column first, so a shorter list leaves no stale
                    // values behind.
                    this.fgcMBOAll.Clear(ClearFlags.Content, 1, nField, 10, nField);

                    // List entry i goes to row i+1. For example, 3 entries fill rows 1 to 3 and
                    // rows 4 to 10 stay blank. With 15 entries only the first 10 fit, because Rows
                    // is 11.
                    for (int nRow = 1; nRow < this.fgcMBOAll.Rows && nRow <= arr.Count; nRow++)
                    {
                        this.fgcMBOAll.set_TextMatrix(nRow, nField, arr[nRow - 1].ToString());
                    }

                }

            }
            fgcMBOAll.ResumeLayout();
        }

        #endregion
        /// <summary>
        /// Unsubscribes on any close, so the updater stops delivering to a closed form.
        /// </summary>
        private void MBO_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.UnSubscribe();
        }
        /// <summary>
        /// It will close the window when Escape key is pressed
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MBO_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // When the form is hosted in a workspace (pWrkSpc is set), Escape is ignored here.
                // KeyPreview lets the form see the key before the grid does.
                if (pWrkSpc == null)
                {
                    Close();
                }
            }

        }

        private void saveFormSettingsToolStripMenu_Click(object sender, EventArgs e)
        {
            SaveAndRestore3 strObj = new SaveAndRestore3();
            strObj.formPropertiesSave(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Rows = 11 gives one header row and ten data rows. The Clear range in UpdateWatch and the
        /// row loops depend on this.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MBO));
            this.splitMBO = new System.Windows.Forms.SplitContainer();
            this.tstripMBOAll = new System.Windows.Forms.ToolStrip();
            this.tslMBOAll = new System.Windows.Forms.ToolStripLabel();
            this.fgcMBOAll = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.cntxSaveSettings = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.saveFormSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitMBO.Panel1.SuspendLayout();
            this.splitMBO.Panel2.SuspendLayout();
            this.splitMBO.SuspendLayout();
            this.tstripMBOAll.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcMBOAll)).BeginInit();
            this.cntxSaveSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitMBO
            // 
            this.splitMBO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitMBO.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitMBO.IsSplitterFixed = true;
            this.splitMBO.Location = new System.Drawing.Point(0, 0);
            this.splitMBO.Name = "splitMBO";
            this.splitMBO.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitMBO.Panel1
            // 
            this.splitMBO.Panel1.Controls.Add(this.tstripMBOAll);
            this.splitMBO.Panel1MinSize = 20;
            // 
            // splitMBO.Panel2
            // 
            this.splitMBO.Panel2.Controls.Add(this.fgcMBOAll);
            this.splitMBO.Size = new System.Drawing.Size(269, 242);
            this.splitMBO.SplitterDistance = 25;
            this.splitMBO.TabIndex = 0;
            // 
            // tstripMBOAll
            // 
            this.tstripMBOAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tstripMBOAll.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.tstripMBOAll.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tstripMBOAll.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslMBOAll});
            this.tstripMBOAll.Location = new System.Drawing.Point(0, 0);
            this.tstripMBOAll.Name = "tstripMBOAll";
            this.tstripMBOAll.Size = new System.Drawing.Size(269, 25);
            this.tstripMBOAll.TabIndex = 3;
            // 
            // tslMBOAll
            // 
            this.tslMBOAll.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tslMBOAll.Image = global::Trading.Properties.Resources.mbo;
            this.tslMBOAll.Name = "tslMBOAll";
            this.tslMBOAll.Size = new System.Drawing.Size(131, 22);
            this.tslMBOAll.Text = "Market By Order  ";
            // 
            // fgcMBOAll
            // 
            this.fgcMBOAll.AutoResize = false;
            this.fgcMBOAll.BackColor = System.Drawing.Color.SeaShell;
            this.fgcMBOAll.BackColorAlternate = System.Drawing.Color.Lavender;
            this.fgcMBOAll.BackColorBkg = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.fgcMBOAll.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcMBOAll.Cols = 4;
            this.fgcMBOAll.ColumnInfo = resources.GetString("fgcMBOAll.ColumnInfo");
            this.fgcMBOAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcMBOAll.Ellipsis = C1.Win.C1FlexGrid.Classic.EllipsisSettings.flexEllipsisEnd;
            this.fgcMBOAll.ExtendLastCol = true;
            this.fgcMBOAll.FillStyle = C1.Win.C1FlexGrid.Classic.FillStyleSettings.flexFillRepeat;
            this.fgcMBOAll.FixedCols = 0;
            this.fgcMBOAll.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgcMBOAll.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fgcMBOAll.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.fgcMBOAll.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.fgcMBOAll.Location = new System.Drawing.Point(0, 0);
            this.fgcMBOAll.Name = "fgcMBOAll";
            this.fgcMBOAll.NodeClosedPicture = null;
            this.fgcMBOAll.NodeOpenPicture = null;
            this.fgcMBOAll.OutlineCol = -1;
            this.fgcMBOAll.Rows = 11;
            this.fgcMBOAll.ShowSort = false;
            this.fgcMBOAll.Size = new System.Drawing.Size(269, 213);
            this.fgcMBOAll.StyleInfo = resources.GetString("fgcMBOAll.StyleInfo");
            this.fgcMBOAll.TabIndex = 3;
            this.fgcMBOAll.TreeColor = System.Drawing.Color.DarkGray;
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = global::Trading.Properties.Resources.Alert;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(23, 17);
            this.toolStripButton1.Text = "toolStripButton1";
            // 
            // cntxSaveSettings
            // 
            this.cntxSaveSettings.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveFormSettingsToolStripMenuItem});
            this.cntxSaveSettings.Name = "contextMenuStrip1";
            this.cntxSaveSettings.Size = new System.Drawing.Size(179, 26);
            // 
            // saveFormSettingsToolStripMenuItem
            // 
            this.saveFormSettingsToolStripMenuItem.Name = "saveFormSettingsToolStripMenuItem";
            this.saveFormSettingsToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.saveFormSettingsToolStripMenuItem.Text = "Save Form Settings";
            this.saveFormSettingsToolStripMenuItem.Click += new System.EventHandler(this.saveFormSettingsToolStripMenu_Click);
            // 
            // MBO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(269, 242);
            this.ContextMenuStrip = this.cntxSaveSettings;
            this.Controls.Add(this.splitMBO);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MBO";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "MBO";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MBO_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MBO_KeyDown);
            this.splitMBO.Panel1.ResumeLayout(false);
            this.splitMBO.Panel1.PerformLayout();
            this.splitMBO.Panel2.ResumeLayout(false);
            this.splitMBO.ResumeLayout(false);
            this.tstripMBOAll.ResumeLayout(false);
            this.tstripMBOAll.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcMBOAll)).EndInit();
            this.cntxSaveSettings.ResumeLayout(false);
            this.ResumeLayout(false);

        }

    }
}
