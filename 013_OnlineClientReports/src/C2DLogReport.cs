/*
 * Shows a report response in a grid form. FillC2DLogReport stores the record count from the first
 * MultiReport row and passes the C2DLog table to SetCash, which adds one grid row per data row.
 * Every cell value goes through GetVal, so absent columns and database nulls show as empty text.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Classic;
using OMSMessagingAPI;
using OMSMessagingAPI.Messages;
using OMSMessagingAPI.Messages.Report.Response;
namespace OnlineClientReports
{
    public class C2DLogReport : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcC2DLogeport;

        string strProxyQrySubject;
        string strProxyQryID;
        int nProxyQryRows;

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(C2DLogReport));
            this.fgcC2DLogeport = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            ((System.ComponentModel.ISupportInitialize)(this.fgcC2DLogeport)).BeginInit();
            this.SuspendLayout();
            // 
            // fgcC2DLogeport
            // 
            this.fgcC2DLogeport.AutoResize = false;
            this.fgcC2DLogeport.BackColorAlternate = System.Drawing.Color.FromArgb(((System.Byte)(231)), ((System.Byte)(238)), ((System.Byte)(248)));
            this.fgcC2DLogeport.BackColorBkg = System.Drawing.Color.FromArgb(((System.Byte)(231)), ((System.Byte)(238)), ((System.Byte)(248)));
            this.fgcC2DLogeport.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcC2DLogeport.BackColorSel = System.Drawing.Color.LightGreen;
            this.fgcC2DLogeport.Cols = 7;
            this.fgcC2DLogeport.ColumnInfo = resources.GetString("fgcC2DLogeport.ColumnInfo");
            this.fgcC2DLogeport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcC2DLogeport.ExtendLastCol = true;
            this.fgcC2DLogeport.FixedCols = 0;
            this.fgcC2DLogeport.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgcC2DLogeport.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.fgcC2DLogeport.ForeColorSel = System.Drawing.SystemColors.ControlDarkDark;
            this.fgcC2DLogeport.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.fgcC2DLogeport.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
            this.fgcC2DLogeport.Location = new System.Drawing.Point(0, 0);
            this.fgcC2DLogeport.Name = "fgcC2DLogeport";
            this.fgcC2DLogeport.NodeClosedPicture = null;
            this.fgcC2DLogeport.NodeOpenPicture = null;
            this.fgcC2DLogeport.OutlineCol = -1;
            this.fgcC2DLogeport.Rows = 1;
            this.fgcC2DLogeport.SelectionMode = C1.Win.C1FlexGrid.Classic.SelModeSettings.flexSelectionByRow;
            this.fgcC2DLogeport.Size = new System.Drawing.Size(668, 273);
            this.fgcC2DLogeport.StyleInfo = resources.GetString("fgcC2DLogeport.StyleInfo");
            this.fgcC2DLogeport.TabIndex = 0;
            this.fgcC2DLogeport.TreeColor = System.Drawing.Color.DarkGray;
            // 
            // C2DLogReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(668, 273);
            this.Controls.Add(this.fgcC2DLogeport);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "C2DLogReport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Convert To Delivery Log";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.C2DLogReport_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.fgcC2DLogeport)).EndInit();
            this.ResumeLayout(false);
        }

        public C2DLogReport()
        {
            InitializeComponent();
        }

        public void FillC2DLogReport(ReportResponse reportCliRectCtoDLogResponse)
        {
            // MultiReport must hold at least one row, or Rows[0] throws before any grid rows are
            // added.
            DataRow drMultiReportResponse = reportCliRectCtoDLogResponse.getDataset().Tables["MultiReport"].Rows[0];
            // Parsed from its text form, so a non-numeric value, including a database null (which
            // becomes empty text), throws a FormatException.
            nProxyQryRows = Convert.ToInt32(drMultiReportResponse["recordCount"].ToString());

            SetCash(reportCliRectCtoDLogResponse.getDataset().Tables["C2DLog"]);             
        }

        private void SetCash(DataTable DTable)
        {
            foreach (DataRow rw in DTable.Rows)
            {
                // Each new row is inserted at index 1, just under the header row, and filled
                // there, so the grid lists table rows in reverse: rows A, B, C appear as C, B, A.
                this.fgcC2DLogeport.AddItem("", 1);

                // Columns are found by key, so placement follows ColumnInfo, not the order of
                // these calls.
                fgcC2DLogeport.SetData(1, fgcC2DLogeport.ColumnCollection.IndexOf("dateandtime"), GetVal(rw, "DATE_TIME", DTable).ToString());
                fgcC2DLogeport.SetData(1, fgcC2DLogeport.ColumnCollection.IndexOf("securitycode"), GetVal(rw, "SECURITYCODE", DTable).ToString());
                fgcC2DLogeport.SetData(1, fgcC2DLogeport.ColumnCollection.IndexOf("venuecode"), GetVal(rw, "VENUECODE", DTable).ToString());
                fgcC2DLogeport.SetData(1, fgcC2DLogeport.ColumnCollection.IndexOf("qty"), GetVal(rw, "QTY", DTable).ToString());
                fgcC2DLogeport.SetData(1, fgcC2DLogeport.ColumnCollection.IndexOf("avgprice"), GetVal(rw, "AVG_PRICE", DTable).ToString());
                fgcC2DLogeport.SetData(1, fgcC2DLogeport.ColumnCollection.IndexOf("marginpct"), GetVal(rw, "MARGIN_PCT", DTable).ToString());
                fgcC2DLogeport.SetData(1, fgcC2DLogeport.ColumnCollection.IndexOf("c2damount"), GetVal(rw, "C2D_AMOUNT", DTable).ToString());
            }
        }

        private object GetVal(DataRow rw, string fieldName, DataTable OrdDataTable)
        {
            object obj = null;

            string DefVal = "";

            // Gives an empty string when the column is missing or the value is DBNull, else the
            // raw field object for the caller to turn into text.
            if (OrdDataTable.Columns.Contains(fieldName) && rw[fieldName] != System.DBNull.Value)
                obj = rw[fieldName];
            else
                obj = DefVal;

            return obj;
        }

        private void C2DLogReport_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // KeyPreview lets the form see Escape even while the grid has focus.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
    }
}
