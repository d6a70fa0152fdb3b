/*
 * A chart window made of a caption label, a one-line rich text box and a StockChartX ActiveX
 * chart. The text box and the chart are public, so other code fills them after construction. The
 * chart's initial state is read from the form's resources as OcxState during InitializeComponent.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;



using Microsoft.Win32;
 
 
 
using System.Data.Common;
 



namespace Trading
{
    public class SavedChart : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;


        public SavedChart()
        {
            //
            // Required for Windows Form Designer support
            //
            this.InitializeComponent();
        }


        public System.Windows.Forms.RichTextBox rtxtLoadedChart;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SavedChart));
            this.rtxtLoadedChart = new System.Windows.Forms.RichTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.m_stockchart1 = new AxSTOCKCHARTXLib.AxStockChartX();
            ((System.ComponentModel.ISupportInitialize)(this.m_stockchart1)).BeginInit();
            this.SuspendLayout();
            // 
            // rtxtLoadedChart
            // 
            this.rtxtLoadedChart.Location = new System.Drawing.Point(15, 26);
            this.rtxtLoadedChart.Name = "rtxtLoadedChart";
            this.rtxtLoadedChart.Size = new System.Drawing.Size(552, 19);
            this.rtxtLoadedChart.TabIndex = 0;
            this.rtxtLoadedChart.Text = "";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(289, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Chart Details";
            // 
            // m_stockchart1
            // 
            this.m_stockchart1.Enabled = true;
            this.m_stockchart1.Location = new System.Drawing.Point(15, 51);
            this.m_stockchart1.Name = "m_stockchart1";
            this.m_stockchart1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("m_stockchart1.OcxState")));
            this.m_stockchart1.Size = new System.Drawing.Size(552, 311);
            this.m_stockchart1.TabIndex = 2;
            // 
            // SavedChart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(579, 374);
            this.Controls.Add(this.m_stockchart1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.rtxtLoadedChart);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SavedChart";
            this.Text = "Chart";
            ((System.ComponentModel.ISupportInitialize)(this.m_stockchart1)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Passes the whole form to SaveAndRestore3.formPropertiesSave, which decides what is
        /// stored.
        /// </summary>
        private void saveFormSettingsToolStripMenu_Click(object sender, System.EventArgs e)
        {
            SaveAndRestore3 objsavefrm = new SaveAndRestore3();
            objsavefrm.formPropertiesSave(this);
        }

        public AxSTOCKCHARTXLib.AxStockChartX m_stockchart1;
        private System.Windows.Forms.Label label1;


    }
}
