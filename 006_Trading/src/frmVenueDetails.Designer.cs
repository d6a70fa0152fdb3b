using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Classic;

namespace Trading
{
    partial class frmVenueDetails
    {
        private IContainer components;
        private C1FlexGridClassic fgcVenueDetails;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmVenueDetails));
            this.fgcVenueDetails = new C1FlexGridClassic();
            ((ISupportInitialize)this.fgcVenueDetails).BeginInit();
            this.SuspendLayout();
            // 
            // fgcVenueDetails
            // 
            this.fgcVenueDetails.AutoResize = false;
            this.fgcVenueDetails.BackColor = Color.FromArgb(190, 221, 249);
            this.fgcVenueDetails.BackColorBkg = Color.FromArgb(190, 221, 249);
            this.fgcVenueDetails.BackColorFixed = Color.DarkGray;
            this.fgcVenueDetails.BackColorSel = Color.LightGreen;
            this.fgcVenueDetails.Cols = 5;
            this.fgcVenueDetails.ColumnInfo = resources.GetString("fgcVenueDetails.ColumnInfo");
            this.fgcVenueDetails.Dock = DockStyle.Fill;
            this.fgcVenueDetails.Ellipsis = EllipsisSettings.flexEllipsisEnd;
            this.fgcVenueDetails.ExplorerBar = ExplorerBarSettings.flexExSortShow;
            this.fgcVenueDetails.ExtendLastCol = true;
            this.fgcVenueDetails.FixedCols = 0;
            this.fgcVenueDetails.FocusRect = FocusRectEnum.None;
            this.fgcVenueDetails.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.fgcVenueDetails.ForeColorSel = SystemColors.ControlDarkDark;
            this.fgcVenueDetails.GridColorFixed = SystemColors.ControlDark;
            this.fgcVenueDetails.Location = new Point(0, 0);
            this.fgcVenueDetails.Name = "fgcVenueDetails";
            this.fgcVenueDetails.NodeClosedPicture = null;
            this.fgcVenueDetails.NodeOpenPicture = null;
            this.fgcVenueDetails.OutlineCol = -1;
            this.fgcVenueDetails.Rows = 1;
            this.fgcVenueDetails.SelectionMode = SelModeSettings.flexSelectionByRow;
            this.fgcVenueDetails.ShowSort = false;
            this.fgcVenueDetails.Size = new Size(394, 136);
            this.fgcVenueDetails.StyleInfo = resources.GetString("fgcVenueDetails.StyleInfo");
            this.fgcVenueDetails.TabIndex = 2;
            this.fgcVenueDetails.TabStop = false;
            this.fgcVenueDetails.TreeColor = Color.DarkGray;
            this.fgcVenueDetails.MouseMove += new MouseEventHandler(this.fgcVenueDetails_MouseMove);
            this.fgcVenueDetails.MouseDown += new MouseEventHandler(this.fgcVenueDetails_MouseDown);
            // 
            // frmVenueDetails
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            this.ClientSize = new Size(394, 136);
            this.Controls.Add(this.fgcVenueDetails);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmVenueDetails";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "Exchange Details";
            this.FormClosing += new FormClosingEventHandler(this.frmVenueDetails_FormClosing);
            this.KeyDown += new KeyEventHandler(this.frmVenueDetails_KeyDown);
            this.Load += new System.EventHandler(this.frmVenueDetails_Load);
            ((ISupportInitialize)this.fgcVenueDetails).EndInit();
            this.ResumeLayout(false);
        }
    }
}
