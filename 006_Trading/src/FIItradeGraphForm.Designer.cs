#pragma warning disable 1591 // disable warning for missing XML Comments
namespace Trading
{
    partial class FIItradeGraphForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FIItradeGraphForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblTo = new System.Windows.Forms.Label();
            this.dateTimePickerTo = new System.Windows.Forms.DateTimePicker();
            this.btnView = new System.Windows.Forms.Button();
            this.lblFrom = new System.Windows.Forms.Label();
            this.dateTimePickerFrom = new System.Windows.Forms.DateTimePicker();
            this.cmbExchange = new System.Windows.Forms.ComboBox();
            this.lblExchange = new System.Windows.Forms.Label();
            this.tstripFIITradeGraph = new System.Windows.Forms.ToolStrip();
            this.tslFIITradeGraph = new System.Windows.Forms.ToolStripLabel();
            this.tsbFIITradeGraphMore = new System.Windows.Forms.ToolStripButton();
            this.btnMoveLeftFII = new System.Windows.Forms.ToolStripButton();
            this.btnMoveRightFII = new System.Windows.Forms.ToolStripButton();
            this.btnZoomInFII = new System.Windows.Forms.ToolStripButton();
            this.btnZoomOutFII = new System.Windows.Forms.ToolStripButton();
            this.c1ChartFIITrade = new C1.Win.C1Chart.C1Chart();
            this.panel1.SuspendLayout();
            this.tstripFIITradeGraph.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1ChartFIITrade)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblTo);
            this.panel1.Controls.Add(this.dateTimePickerTo);
            this.panel1.Controls.Add(this.btnView);
            this.panel1.Controls.Add(this.lblFrom);
            this.panel1.Controls.Add(this.dateTimePickerFrom);
            this.panel1.Controls.Add(this.cmbExchange);
            this.panel1.Controls.Add(this.lblExchange);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(579, 34);
            this.panel1.TabIndex = 0;
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new System.Drawing.Point(342, 10);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(19, 13);
            this.lblTo.TabIndex = 7;
            this.lblTo.Text = "To";
            // 
            // dateTimePickerTo
            // 
            this.dateTimePickerTo.CustomFormat = "dd-MM-yyyy";
            this.dateTimePickerTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerTo.Location = new System.Drawing.Point(368, 6);
            this.dateTimePickerTo.Name = "dateTimePickerTo";
            this.dateTimePickerTo.Size = new System.Drawing.Size(86, 21);
            this.dateTimePickerTo.TabIndex = 2;
            // 
            // btnView
            // 
            this.btnView.Location = new System.Drawing.Point(488, 4);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(75, 23);
            this.btnView.TabIndex = 3;
            this.btnView.Text = "V&iew";
            this.btnView.UseVisualStyleBackColor = true;
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.Location = new System.Drawing.Point(198, 10);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(31, 13);
            this.lblFrom.TabIndex = 6;
            this.lblFrom.Text = "From";
            // 
            // dateTimePickerFrom
            // 
            this.dateTimePickerFrom.CustomFormat = "dd-MM-yyyy";
            this.dateTimePickerFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerFrom.Location = new System.Drawing.Point(234, 6);
            this.dateTimePickerFrom.Name = "dateTimePickerFrom";
            this.dateTimePickerFrom.Size = new System.Drawing.Size(86, 21);
            this.dateTimePickerFrom.TabIndex = 1;
            // 
            // cmbExchange
            // 
            this.cmbExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExchange.FormattingEnabled = true;
            this.cmbExchange.Location = new System.Drawing.Point(73, 6);
            this.cmbExchange.Name = "cmbExchange";
            this.cmbExchange.Size = new System.Drawing.Size(106, 21);
            this.cmbExchange.TabIndex = 0;
            this.cmbExchange.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbExchange_KeyDown);
            // 
            // lblExchange
            // 
            this.lblExchange.AutoSize = true;
            this.lblExchange.Location = new System.Drawing.Point(12, 10);
            this.lblExchange.Name = "lblExchange";
            this.lblExchange.Size = new System.Drawing.Size(54, 13);
            this.lblExchange.TabIndex = 5;
            this.lblExchange.Text = "Exchange";
            // 
            // tstripFIITradeGraph
            // 
            this.tstripFIITradeGraph.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.tstripFIITradeGraph.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslFIITradeGraph,
            this.tsbFIITradeGraphMore,
            this.btnMoveLeftFII,
            this.btnMoveRightFII,
            this.btnZoomInFII,
            this.btnZoomOutFII});
            this.tstripFIITradeGraph.Location = new System.Drawing.Point(0, 0);
            this.tstripFIITradeGraph.Name = "tstripFIITradeGraph";
            this.tstripFIITradeGraph.Size = new System.Drawing.Size(579, 25);
            this.tstripFIITradeGraph.TabIndex = 12;
            this.tstripFIITradeGraph.Visible = false;
            // 
            // tslFIITradeGraph
            // 
            this.tslFIITradeGraph.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tslFIITradeGraph.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tslFIITradeGraph.Name = "tslFIITradeGraph";
            this.tslFIITradeGraph.Size = new System.Drawing.Size(101, 22);
            this.tslFIITradeGraph.Text = "FII Trade Graph";
            // 
            // tsbFIITradeGraphMore
            // 
            this.tsbFIITradeGraphMore.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbFIITradeGraphMore.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbFIITradeGraphMore.Image = ((System.Drawing.Image)(resources.GetObject("tsbFIITradeGraphMore.Image")));
            this.tsbFIITradeGraphMore.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFIITradeGraphMore.Name = "tsbFIITradeGraphMore";
            this.tsbFIITradeGraphMore.Size = new System.Drawing.Size(56, 22);
            this.tsbFIITradeGraphMore.Text = "More...";
            // 
            // btnMoveLeftFII
            // 
            this.btnMoveLeftFII.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnMoveLeftFII.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveLeftFII.Image")));
            this.btnMoveLeftFII.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnMoveLeftFII.Name = "btnMoveLeftFII";
            this.btnMoveLeftFII.Size = new System.Drawing.Size(23, 22);
            this.btnMoveLeftFII.Text = "Move Left";
            // 
            // btnMoveRightFII
            // 
            this.btnMoveRightFII.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnMoveRightFII.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveRightFII.Image")));
            this.btnMoveRightFII.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnMoveRightFII.Name = "btnMoveRightFII";
            this.btnMoveRightFII.Size = new System.Drawing.Size(23, 22);
            this.btnMoveRightFII.Text = "Move Right";
            // 
            // btnZoomInFII
            // 
            this.btnZoomInFII.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnZoomInFII.Image = ((System.Drawing.Image)(resources.GetObject("btnZoomInFII.Image")));
            this.btnZoomInFII.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnZoomInFII.Name = "btnZoomInFII";
            this.btnZoomInFII.Size = new System.Drawing.Size(23, 22);
            this.btnZoomInFII.Text = "Zoom In";
            // 
            // btnZoomOutFII
            // 
            this.btnZoomOutFII.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnZoomOutFII.Image = ((System.Drawing.Image)(resources.GetObject("btnZoomOutFII.Image")));
            this.btnZoomOutFII.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnZoomOutFII.Name = "btnZoomOutFII";
            this.btnZoomOutFII.Size = new System.Drawing.Size(23, 22);
            this.btnZoomOutFII.Text = "Reset Zoom";
            // 
            // c1ChartFIITrade
            // 
            this.c1ChartFIITrade.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1ChartFIITrade.Location = new System.Drawing.Point(0, 34);
            this.c1ChartFIITrade.Name = "c1ChartFIITrade";
            this.c1ChartFIITrade.PropBag = resources.GetString("c1ChartFIITrade.PropBag");
            this.c1ChartFIITrade.Size = new System.Drawing.Size(579, 239);
            this.c1ChartFIITrade.TabIndex = 13;
            // 
            // FIItradeGraphForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(579, 273);
            this.Controls.Add(this.c1ChartFIITrade);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tstripFIITradeGraph);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FIItradeGraphForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FII Trade Graph";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FIItradeGraphForm_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tstripFIITradeGraph.ResumeLayout(false);
            this.tstripFIITradeGraph.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1ChartFIITrade)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblExchange;
        private System.Windows.Forms.Button btnView;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.DateTimePicker dateTimePickerFrom;
        private System.Windows.Forms.ComboBox cmbExchange;
        private System.Windows.Forms.DateTimePicker dateTimePickerTo;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.ToolStrip tstripFIITradeGraph;
        private System.Windows.Forms.ToolStripLabel tslFIITradeGraph;
        private System.Windows.Forms.ToolStripButton tsbFIITradeGraphMore;
        private System.Windows.Forms.ToolStripButton btnMoveLeftFII;
        private System.Windows.Forms.ToolStripButton btnMoveRightFII;
        private System.Windows.Forms.ToolStripButton btnZoomInFII;
        private System.Windows.Forms.ToolStripButton btnZoomOutFII;
        private C1.Win.C1Chart.C1Chart c1ChartFIITrade;
    }
}
