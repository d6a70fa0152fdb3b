using System;

using System.Collections.Generic;

using System.ComponentModel;

using System.Drawing;

using System.Windows.Forms;

using System.Data;

using Microsoft.VisualBasic;

using Microsoft.VisualBasic.CompilerServices;



namespace Trading

{
	public partial class frmRiskMgntSub : Form
	{
		private IContainer components;

		internal Label lblnetval;

		internal Label lblmtm;

		internal Label lblCoverdDebit;

		internal Label Label1;

		internal Label Label5;

		internal Button cmdClose;

		internal Label Label2;

		internal Label Label6;

		internal Label Label11;

		internal Label Label3;

		internal Label lblmtmvpos;

		internal Label lblUnCoveredDebit;

		internal Panel Panel1;

		internal C1.Win.C1FlexGrid.Classic.C1FlexGridClassic cgdRiskMgt;
		private ContextMenuStrip contextMenuSQuareOff;

		private Label lblsquareoff;

		private ToolStripMenuItem selectAllToolStripMenuItem;

		private ToolStripMenuItem deselectAllToolStripMenuItem;

		internal Button btnSquareOff;

		private string gsUcode;

		private string gusername;

		private OMSWrapper m_Order;

		private OrderInfo ordInfo;


		private MdiTrading m_frm;


		public OMSMessagingAPI.Messages.OMSDTOFactory lobjDTOFactory;

		private string nPrecision;


		private ExchangeHelper a_ExgHelper;

		protected DataTable gObjDt;

		public System.Timers.Timer QueryTimer;

		private OMSMessagingAPI.Messages.RMS.Request.PortfolioRequestDTO userPosRequest;

		private PluginInterface.General.OrderDetails objOrderStatus;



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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRiskMgntSub));
			this.contextMenuSQuareOff = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.lblnetval = new System.Windows.Forms.Label();
			this.lblmtm = new System.Windows.Forms.Label();
			this.lblCoverdDebit = new System.Windows.Forms.Label();
			this.Label1 = new System.Windows.Forms.Label();
			this.Label5 = new System.Windows.Forms.Label();
			this.cmdClose = new System.Windows.Forms.Button();
			this.Label2 = new System.Windows.Forms.Label();
			this.Label6 = new System.Windows.Forms.Label();
			this.Label11 = new System.Windows.Forms.Label();
			this.Label3 = new System.Windows.Forms.Label();
			this.lblmtmvpos = new System.Windows.Forms.Label();
			this.lblUnCoveredDebit = new System.Windows.Forms.Label();
			this.Panel1 = new System.Windows.Forms.Panel();
			this.lblsquareoff = new System.Windows.Forms.Label();
			this.cgdRiskMgt = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
			this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deselectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.btnSquareOff = new System.Windows.Forms.Button();
			this.contextMenuSQuareOff.SuspendLayout();
			this.Panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cgdRiskMgt)).BeginInit();
			this.SuspendLayout();
			this.contextMenuSQuareOff.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectAllToolStripMenuItem,
            this.deselectAllToolStripMenuItem});
			this.contextMenuSQuareOff.Name = "contextMenuSQuareOff";
			this.contextMenuSQuareOff.Size = new System.Drawing.Size(136, 48);
			this.lblnetval.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblnetval.Location = new System.Drawing.Point(753, 61);
			this.lblnetval.Name = "lblnetval";
			this.lblnetval.Size = new System.Drawing.Size(182, 23);
			this.lblnetval.TabIndex = 212;
			this.lblnetval.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblmtm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblmtm.Location = new System.Drawing.Point(358, 61);
			this.lblmtm.Name = "lblmtm";
			this.lblmtm.Size = new System.Drawing.Size(182, 23);
			this.lblmtm.TabIndex = 210;
			this.lblmtm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblCoverdDebit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblCoverdDebit.Location = new System.Drawing.Point(14, 73);
			this.lblCoverdDebit.Name = "lblCoverdDebit";
			this.lblCoverdDebit.Size = new System.Drawing.Size(182, 23);
			this.lblCoverdDebit.TabIndex = 210;
			this.lblCoverdDebit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.Label1.AutoSize = true;
			this.Label1.Location = new System.Drawing.Point(361, 44);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(56, 13);
			this.Label1.TabIndex = 213;
			this.Label1.Text = "TotalMTM";
			this.Label5.AutoSize = true;
			this.Label5.Location = new System.Drawing.Point(28, 51);
			this.Label5.Name = "Label5";
			this.Label5.Size = new System.Drawing.Size(75, 13);
			this.Label5.TabIndex = 213;
			this.Label5.Text = "Covered Debit";
			this.cmdClose.Location = new System.Drawing.Point(1022, 7);
			this.cmdClose.Name = "cmdClose";
			this.cmdClose.Size = new System.Drawing.Size(75, 23);
			this.cmdClose.TabIndex = 209;
			this.cmdClose.Text = "Close";
			this.cmdClose.UseVisualStyleBackColor = true;
			this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
			this.Label2.AutoSize = true;
			this.Label2.Location = new System.Drawing.Point(558, 44);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(99, 13);
			this.Label2.TabIndex = 213;
			this.Label2.Text = "Total MTM Position";
			this.Label6.AutoSize = true;
			this.Label6.Location = new System.Drawing.Point(161, 44);
			this.Label6.Name = "Label6";
			this.Label6.Size = new System.Drawing.Size(89, 13);
			this.Label6.TabIndex = 213;
			this.Label6.Text = "UnCovered Debit";
			this.Label11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Label11.Location = new System.Drawing.Point(-32, 1);
			this.Label11.Name = "Label11";
			this.Label11.Size = new System.Drawing.Size(1200, 1);
			this.Label11.TabIndex = 208;
			this.Label3.AutoSize = true;
			this.Label3.Location = new System.Drawing.Point(756, 44);
			this.Label3.Name = "Label3";
			this.Label3.Size = new System.Drawing.Size(78, 13);
			this.Label3.TabIndex = 213;
			this.Label3.Text = "Total NetValue";
			this.lblmtmvpos.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblmtmvpos.Location = new System.Drawing.Point(556, 61);
			this.lblmtmvpos.Name = "lblmtmvpos";
			this.lblmtmvpos.Size = new System.Drawing.Size(182, 23);
			this.lblmtmvpos.TabIndex = 211;
			this.lblmtmvpos.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblUnCoveredDebit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblUnCoveredDebit.Location = new System.Drawing.Point(159, 61);
			this.lblUnCoveredDebit.Name = "lblUnCoveredDebit";
			this.lblUnCoveredDebit.Size = new System.Drawing.Size(182, 23);
			this.lblUnCoveredDebit.TabIndex = 211;
			this.lblUnCoveredDebit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.Panel1.BackColor = System.Drawing.Color.Transparent;
			this.Panel1.Controls.Add(this.btnSquareOff);
			this.Panel1.Controls.Add(this.lblsquareoff);
			this.Panel1.Controls.Add(this.lblUnCoveredDebit);
			this.Panel1.Controls.Add(this.lblmtmvpos);
			this.Panel1.Controls.Add(this.Label3);
			this.Panel1.Controls.Add(this.Label11);
			this.Panel1.Controls.Add(this.Label6);
			this.Panel1.Controls.Add(this.Label2);
			this.Panel1.Controls.Add(this.cmdClose);
			this.Panel1.Controls.Add(this.Label5);
			this.Panel1.Controls.Add(this.Label1);
			this.Panel1.Controls.Add(this.lblCoverdDebit);
			this.Panel1.Controls.Add(this.lblmtm);
			this.Panel1.Controls.Add(this.lblnetval);
			this.Panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.Panel1.Location = new System.Drawing.Point(0, 293);
			this.Panel1.Margin = new System.Windows.Forms.Padding(2);
			this.Panel1.Name = "Panel1";
			this.Panel1.Size = new System.Drawing.Size(1103, 36);
			this.Panel1.TabIndex = 215;
			this.Panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.Panel1_Paint);
			this.lblsquareoff.AutoSize = true;
			this.lblsquareoff.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblsquareoff.ForeColor = System.Drawing.Color.Red;
			this.lblsquareoff.Location = new System.Drawing.Point(5, 12);
			this.lblsquareoff.Name = "lblsquareoff";
			this.lblsquareoff.Size = new System.Drawing.Size(175, 13);
			this.lblsquareoff.TabIndex = 214;
			this.lblsquareoff.Text = "* Square Off Disabled For This User";
			this.lblsquareoff.Visible = false;
			this.cgdRiskMgt.BackColor = System.Drawing.Color.Transparent;
			this.cgdRiskMgt.BackColorAlternate = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
			this.cgdRiskMgt.BackColorBkg = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
			this.cgdRiskMgt.BackColorFixed = System.Drawing.Color.DarkGray;
			this.cgdRiskMgt.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
			this.cgdRiskMgt.Cols = 47;
			this.cgdRiskMgt.ColumnInfo = resources.GetString("cgdRiskMgt.ColumnInfo");
			this.cgdRiskMgt.ContextMenuStrip = this.contextMenuSQuareOff;
			this.cgdRiskMgt.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cgdRiskMgt.Editable = C1.Win.C1FlexGrid.Classic.EditableSettings.flexEDKbdMouse;
			this.cgdRiskMgt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cgdRiskMgt.GridColorFixed = System.Drawing.SystemColors.ControlDark;
			this.cgdRiskMgt.Location = new System.Drawing.Point(0, 0);
			this.cgdRiskMgt.Name = "cgdRiskMgt";
			this.cgdRiskMgt.NodeClosedPicture = null;
			this.cgdRiskMgt.NodeOpenPicture = null;
			this.cgdRiskMgt.OutlineCol = -1;
			this.cgdRiskMgt.Rows = 1;

			this.cgdRiskMgt.SelectionMode = C1.Win.C1FlexGrid.Classic.SelModeSettings.flexSelectionListBox;
			this.cgdRiskMgt.Size = new System.Drawing.Size(1103, 293);
			this.cgdRiskMgt.StyleInfo = resources.GetString("cgdRiskMgt.StyleInfo");

			this.cgdRiskMgt.TabIndex = 219;
			this.cgdRiskMgt.TreeColor = System.Drawing.Color.DarkGray;
			this.cgdRiskMgt.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.cgdRiskMgt_AfterEdit);
			this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
			this.selectAllToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.selectAllToolStripMenuItem.Text = "Select All";
			this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);

			this.deselectAllToolStripMenuItem.Name = "deselectAllToolStripMenuItem";
			this.deselectAllToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.deselectAllToolStripMenuItem.Text = "Deselect All";
			this.deselectAllToolStripMenuItem.Click += new System.EventHandler(this.deselectAllToolStripMenuItem_Click);
			this.btnSquareOff.Location = new System.Drawing.Point(941, 7);
			this.btnSquareOff.Name = "btnSquareOff";
			this.btnSquareOff.Size = new System.Drawing.Size(75, 23);
			this.btnSquareOff.TabIndex = 215;
			this.btnSquareOff.Text = "Square Off";
			this.btnSquareOff.UseVisualStyleBackColor = true;
			this.btnSquareOff.Click += new System.EventHandler(this.btnSquareOff_Click);
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(1103, 329);

			this.Controls.Add(this.cgdRiskMgt);

			this.Controls.Add(this.Panel1);
			this.Name = "frmRiskMgntSub";
			this.Text = "frmRiskMgntSub";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmRiskMgntSub_FormClosing);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmRiskMgntSub_KeyDown);
			this.contextMenuSQuareOff.ResumeLayout(false);
			this.Panel1.ResumeLayout(false);
			this.Panel1.PerformLayout();

			((System.ComponentModel.ISupportInitialize)(this.cgdRiskMgt)).EndInit();
			this.ResumeLayout(false);

		}


	}
}
