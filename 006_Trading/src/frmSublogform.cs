/*
 * Shows a DataTable passed in by the caller in one grid, on a fixed-border form that closes on
 * Escape. On load a worker thread calls fillgrid, which uses Invoke to run itself again on the
 * grid's UI thread before binding the table.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using C1.Win.C1FlexGrid;
using System.Data;

namespace Trading
{
    public class frmSublogform : System.Windows.Forms.Form
    {
        private System.Data.DataTable dtsecurities = new System.Data.DataTable();

        public frmSublogform(DataTable dtvalue, int frmheight, int frmwidth)
        {
            InitializeComponent();
            dtsecurities = dtvalue;
            // Set after InitializeComponent, so it replaces the 528x314 client size set by the
            // designer.
            Size = new Size(frmwidth, frmheight);
        }
        public void fillgrid()
        {
            if (this.cgdLTPZero.InvokeRequired)
            {
                // From the worker thread, this runs fillgrid again on the grid's owning thread,
                // where the else branch binds the table.
                this.cgdLTPZero.Invoke(new UpdateGrid(fillgrid));
            }
            else
            {
                this.cgdLTPZero.DataSource = dtsecurities;
            }
        }
        private void frmSublogform_Load(object sender, System.EventArgs e)
        {
            // An empty table starts no thread, so the grid stays unbound.
            if (dtsecurities.Rows.Count > 0)
            {
                Thread _loadData = new Thread(fillgrid);
                _loadData.Start();
            }
        }
        private void frmSublogform_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // KeyPreview is set, so the form sees Escape even while the grid has focus.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        #region "delegate"

        private delegate void UpdateGrid();
        #endregion

        #region "Windows Form Designer generated code"

        public C1.Win.C1FlexGrid.Classic.C1FlexGridClassic cgdLTPZero;
        private System.ComponentModel.IContainer components;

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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSublogform));
            this.cgdLTPZero = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            ((System.ComponentModel.ISupportInitialize)(this.cgdLTPZero)).BeginInit();
            this.SuspendLayout();
            // 
            // cgdLTPZero
            // 
            this.cgdLTPZero.AllowBigSelection = false;
            this.cgdLTPZero.AutoResize = false;
            this.cgdLTPZero.BackColorAlternate = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.cgdLTPZero.BackColorBkg = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.cgdLTPZero.BackColorFixed = System.Drawing.Color.DarkGray;
            this.cgdLTPZero.BackColorSel = System.Drawing.Color.LightGreen;
            this.cgdLTPZero.Cols = 0;
            this.cgdLTPZero.ColumnInfo = "0,0,0,0,0,90,Columns:";
            this.cgdLTPZero.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cgdLTPZero.Editable = C1.Win.C1FlexGrid.Classic.EditableSettings.flexEDKbdMouse;
            this.cgdLTPZero.ExplorerBar = C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.flexExMoveRows;
            this.cgdLTPZero.ExtendLastCol = true;
            this.cgdLTPZero.FixedCols = 0;
            this.cgdLTPZero.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.cgdLTPZero.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cgdLTPZero.ForeColorSel = System.Drawing.SystemColors.ControlDarkDark;
            this.cgdLTPZero.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.cgdLTPZero.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
            this.cgdLTPZero.Location = new System.Drawing.Point(0, 0);
            this.cgdLTPZero.Name = "cgdLTPZero";
            this.cgdLTPZero.NodeClosedPicture = null;
            this.cgdLTPZero.NodeOpenPicture = null;
            this.cgdLTPZero.OutlineCol = -1;
            this.cgdLTPZero.Rows = 1;
            this.cgdLTPZero.SheetBorder = System.Drawing.Color.Transparent;
            this.cgdLTPZero.ShowCellLabels = true;
            this.cgdLTPZero.ShowSort = false;
            this.cgdLTPZero.Size = new System.Drawing.Size(528, 314);
            this.cgdLTPZero.StyleInfo = resources.GetString("cgdLTPZero.StyleInfo");
            this.cgdLTPZero.TabIndex = 5;
            this.cgdLTPZero.TextStyleFixed = C1.Win.C1FlexGrid.Classic.TextStyleSettings.flexTextFlat;
            this.cgdLTPZero.TreeColor = System.Drawing.Color.DarkGray;
            this.cgdLTPZero.WordWrap = true;
            // 
            // frmSublogform
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(528, 314);
            this.Controls.Add(this.cgdLTPZero);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSublogform";
            this.Text = "Last Traded Price Zero";
            this.Load += new System.EventHandler(this.frmSublogform_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSublogform_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.cgdLTPZero)).EndInit();
            this.ResumeLayout(false);

        }


        #endregion
        
    }
}
