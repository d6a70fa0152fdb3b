/*
 * Time-and-sales form whose constructor applies default colours to the grid and toolbar. The
 * field-chooser button passes the grid, its width map and a fresh save/restore helper to the
 * column add/remove dialog, and first switches that dialog's layout when Arabic is on. The context
 * menu saves the form's properties.
 */
using System;
using System.Windows.Forms;
using Trading.Properties;
using C1.Win.C1FlexGrid;
using System.Collections.Generic;




namespace Trading
{
    public partial class TimeSales : MagicForm
    {
        private Workspace pWrkSpc;

        private readonly AddRemoveCols addremove = new AddRemoveCols();
        /// <summary>
        /// Column widths passed by ref to AddColumnToList, so they persist across field-chooser
        /// clicks.
        /// </summary>
        Dictionary<String, int> m_WidthDict = new Dictionary<string, int>();
        SaveAndRestore3 saveandrestre;
        public TimeSales()
        {
            InitializeComponent();
            Icon = MdiTrading.Appl_Ion;
            this.saveandrestre = new SaveAndRestore3();
            this.saveandrestre.setDefaultColorSetting(fgcTime2All, null, tstripTime2All, null);
        }
        /// <summary>
        /// Set this before a field-chooser click in Arabic mode, since that path reads pWrkSpc.
        /// </summary>
        public void SetWorkSpace(Workspace aWrkSpc)
        {
            this.pWrkSpc = aWrkSpc;
        }
       
        private void tsbFCTime2All_Click(object sender, EventArgs e)
        {
            // Each click replaces the constructor's helper with a new instance.
            saveandrestre = new SaveAndRestore3();
            if (MdiTrading.Arabic)
            {
                pWrkSpc.m_frmMdi.changeFormLayout(addremove, true);
            }
            addremove.AddColumnToList(this, ref fgcTime2All, ref m_WidthDict, this.saveandrestre);
        }
        private void saveFormSettingsToolStripMennu_Click(object sender, EventArgs e)
        {
            SaveAndRestore3 saveandrestore = new SaveAndRestore3();
            saveandrestore.formPropertiesSave(this);
        }
    }



}
