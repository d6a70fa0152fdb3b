namespace Trading
{
    partial class TotalTurnOverGraphForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TotalTurnOverGraphForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.dateTimePickerTo = new System.Windows.Forms.DateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.btnView = new System.Windows.Forms.Button();
            this.lblFrom = new System.Windows.Forms.Label();
            this.dateTimePickerFrom = new System.Windows.Forms.DateTimePicker();
            this.cmbExchange = new System.Windows.Forms.ComboBox();
            this.lblExchange = new System.Windows.Forms.Label();
            this.tslblTotalTurn = new System.Windows.Forms.ToolStripLabel();
            this.tsTotalTurn = new System.Windows.Forms.ToolStrip();
            this.tstripTotalTurnGraph = new System.Windows.Forms.ToolStrip();
            this.tslTotalTurnGraph = new System.Windows.Forms.ToolStripLabel();
            this.tsbTotalTurnGraphMore = new System.Windows.Forms.ToolStripButton();
            this.btnMoveLeftTotal = new System.Windows.Forms.ToolStripButton();
            this.btnMoveRightTotal = new System.Windows.Forms.ToolStripButton();
            this.btnZoominTotal = new System.Windows.Forms.ToolStripButton();
            this.btnZoomOutTotal = new System.Windows.Forms.ToolStripButton();
            this.c1ChartTurnOver = new C1.Win.C1Chart.C1Chart();
            this.panel1.SuspendLayout();
            this.tsTotalTurn.SuspendLayout();
            this.tstripTotalTurnGraph.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1ChartTurnOver)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dateTimePickerTo);
            this.panel1.Controls.Add(this.lblTo);
            this.panel1.Controls.Add(this.btnView);
            this.panel1.Controls.Add(this.lblFrom);
            this.panel1.Controls.Add(this.dateTimePickerFrom);
            this.panel1.Controls.Add(this.cmbExchange);
            this.panel1.Controls.Add(this.lblExchange);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(575, 32);
            this.panel1.TabIndex = 0;
            // 
            // dateTimePickerTo
            // 
            this.dateTimePickerTo.CustomFormat = "dd-MM-yyyy";
            this.dateTimePickerTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerTo.Location = new System.Drawing.Point(368, 4);
            this.dateTimePickerTo.Name = "dateTimePickerTo";
            this.dateTimePickerTo.Size = new System.Drawing.Size(86, 21);
            this.dateTimePickerTo.TabIndex = 2;
            // 
            // lblTo
            // 
            this.lblTo.Location = new System.Drawing.Point(342, 8);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(28, 13);
            this.lblTo.TabIndex = 6;
            this.lblTo.Text = "To";
            // 
            // btnView
            // 
            this.btnView.Location = new System.Drawing.Point(488, 3);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(75, 23);
            this.btnView.TabIndex = 3;
            this.btnView.Text = "V&iew";
            this.btnView.UseVisualStyleBackColor = true;
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // lblFrom
            // 
            this.lblFrom.BackColor = System.Drawing.Color.Transparent;
            this.lblFrom.Location = new System.Drawing.Point(196, 8);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(38, 13);
            this.lblFrom.TabIndex = 5;
            this.lblFrom.Text = "From";
            // 
            // dateTimePickerFrom
            // 
            this.dateTimePickerFrom.CustomFormat = "dd-MM-yyyy";
            this.dateTimePickerFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerFrom.Location = new System.Drawing.Point(234, 4);
            this.dateTimePickerFrom.Name = "dateTimePickerFrom";
            this.dateTimePickerFrom.Size = new System.Drawing.Size(86, 21);
            this.dateTimePickerFrom.TabIndex = 1;
            // 
            // cmbExchange
            // 
            this.cmbExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExchange.FormattingEnabled = true;
            this.cmbExchange.Location = new System.Drawing.Point(73, 4);
            this.cmbExchange.Name = "cmbExchange";
            this.cmbExchange.Size = new System.Drawing.Size(106, 21);
            this.cmbExchange.TabIndex = 0;
            this.cmbExchange.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbExchange_KeyDown);
            // 
            // lblExchange
            // 
            this.lblExchange.Location = new System.Drawing.Point(12, 8);
            this.lblExchange.Name = "lblExchange";
            this.lblExchange.Size = new System.Drawing.Size(77, 13);
            this.lblExchange.TabIndex = 4;
            this.lblExchange.Text = "Exchange";
            // 
            // tslblTotalTurn
            // 
            this.tslblTotalTurn.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tslblTotalTurn.Name = "tslblTotalTurn";
            this.tslblTotalTurn.Size = new System.Drawing.Size(102, 22);
            this.tslblTotalTurn.Text = "Total Turn Over";
            // 
            // tsTotalTurn
            // 
            this.tsTotalTurn.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsTotalTurn.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslblTotalTurn});
            this.tsTotalTurn.Location = new System.Drawing.Point(0, 0);
            this.tsTotalTurn.Name = "tsTotalTurn";
            this.tsTotalTurn.Size = new System.Drawing.Size(575, 25);
            this.tsTotalTurn.TabIndex = 7;
            this.tsTotalTurn.Visible = false;
            // 
            // tstripTotalTurnGraph
            // 
            this.tstripTotalTurnGraph.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.tstripTotalTurnGraph.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslTotalTurnGraph,
            this.tsbTotalTurnGraphMore,
            this.btnMoveLeftTotal,
            this.btnMoveRightTotal,
            this.btnZoominTotal,
            this.btnZoomOutTotal});
            this.tstripTotalTurnGraph.Location = new System.Drawing.Point(0, 0);
            this.tstripTotalTurnGraph.Name = "tstripTotalTurnGraph";
            this.tstripTotalTurnGraph.Size = new System.Drawing.Size(575, 25);
            this.tstripTotalTurnGraph.TabIndex = 12;
            this.tstripTotalTurnGraph.Visible = false;
            // 
            // tslTotalTurnGraph
            // 
            this.tslTotalTurnGraph.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tslTotalTurnGraph.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tslTotalTurnGraph.Name = "tslTotalTurnGraph";
            this.tslTotalTurnGraph.Size = new System.Drawing.Size(138, 22);
            this.tslTotalTurnGraph.Text = "Total TurnOver Graph";
            // 
            // tsbTotalTurnGraphMore
            // 
            this.tsbTotalTurnGraphMore.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbTotalTurnGraphMore.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbTotalTurnGraphMore.Image = ((System.Drawing.Image)(resources.GetObject("tsbTotalTurnGraphMore.Image")));
            this.tsbTotalTurnGraphMore.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbTotalTurnGraphMore.Name = "tsbTotalTurnGraphMore";
            this.tsbTotalTurnGraphMore.Size = new System.Drawing.Size(56, 22);
            this.tsbTotalTurnGraphMore.Text = "More...";
            // 
            // btnMoveLeftTotal
            // 
            this.btnMoveLeftTotal.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnMoveLeftTotal.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveLeftTotal.Image")));
            this.btnMoveLeftTotal.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnMoveLeftTotal.Name = "btnMoveLeftTotal";
            this.btnMoveLeftTotal.Size = new System.Drawing.Size(23, 22);
            this.btnMoveLeftTotal.Text = "Move Left";
            // 
            // btnMoveRightTotal
            // 
            this.btnMoveRightTotal.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnMoveRightTotal.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveRightTotal.Image")));
            this.btnMoveRightTotal.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnMoveRightTotal.Name = "btnMoveRightTotal";
            this.btnMoveRightTotal.Size = new System.Drawing.Size(23, 22);
            this.btnMoveRightTotal.Text = "Move Right";
            // 
            // btnZoominTotal
            // 
            this.btnZoominTotal.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnZoominTotal.Image = ((System.Drawing.Image)(resources.GetObject("btnZoominTotal.Image")));
            this.btnZoominTotal.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnZoominTotal.Name = "btnZoominTotal";
            this.btnZoominTotal.Size = new System.Drawing.Size(23, 22);
            this.btnZoominTotal.Text = "Zoom In";
            // 
            // btnZoomOutTotal
            // 
            this.btnZoomOutTotal.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnZoomOutTotal.Image = ((System.Drawing.Image)(resources.GetObject("btnZoomOutTotal.Image")));
            this.btnZoomOutTotal.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnZoomOutTotal.Name = "btnZoomOutTotal";
            this.btnZoomOutTotal.Size = new System.Drawing.Size(23, 22);
            this.btnZoomOutTotal.Text = "Reset Zoom";
            // 
            // c1ChartTurnOver
            // 
            this.c1ChartTurnOver.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1ChartTurnOver.Location = new System.Drawing.Point(0, 32);
            this.c1ChartTurnOver.Name = "c1ChartTurnOver";
            this.c1ChartTurnOver.PropBag = resources.GetString("c1ChartTurnOver.PropBag");
            this.c1ChartTurnOver.Size = new System.Drawing.Size(575, 241);
            this.c1ChartTurnOver.TabIndex = 13;
            // 
            // TotalTurnOverGraphForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(575, 273);
            this.Controls.Add(this.c1ChartTurnOver);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tstripTotalTurnGraph);
            this.Controls.Add(this.tsTotalTurn);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TotalTurnOverGraphForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Total TurnOver Graph";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TotalTurnOverGraphForm_KeyDown);
            this.panel1.ResumeLayout(false);
            this.tsTotalTurn.ResumeLayout(false);
            this.tsTotalTurn.PerformLayout();
            this.tstripTotalTurnGraph.ResumeLayout(false);
            this.tstripTotalTurnGraph.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1ChartTurnOver)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblExchange;
        private System.Windows.Forms.Button btnView;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.DateTimePicker dateTimePickerFrom;
        private System.Windows.Forms.ComboBox cmbExchange;
        private System.Windows.Forms.ToolStripLabel tslblTotalTurn;
        private System.Windows.Forms.ToolStrip tsTotalTurn;
        private System.Windows.Forms.DateTimePicker dateTimePickerTo;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.ToolStrip tstripTotalTurnGraph;
        private System.Windows.Forms.ToolStripLabel tslTotalTurnGraph;
        private System.Windows.Forms.ToolStripButton tsbTotalTurnGraphMore;
        private System.Windows.Forms.ToolStripButton btnMoveLeftTotal;
        private System.Windows.Forms.ToolStripButton btnMoveRightTotal;
        private System.Windows.Forms.ToolStripButton btnZoominTotal;
        private System.Windows.Forms.ToolStripButton btnZoomOutTotal;
        private C1.Win.C1Chart.C1Chart c1ChartTurnOver;
    }
}
