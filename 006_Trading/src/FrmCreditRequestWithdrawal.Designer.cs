using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;   
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Net.Sockets;

using OMSMessagingAPI;
using OMSMessagingAPI.Messages;
using Flip_Alert;
using TIBCO.Rendezvous;
using TickCharts;
using Logging;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Classic;

using OMSMessagingAPI.Messages.Report.Response;
using OMSMessagingAPI.Messages.Report.Request;


namespace Trading
{
    partial class FrmCreditRequestWithdrawal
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCreditRequestWithdrawal));
            this.txtApprovedUserCode = new System.Windows.Forms.TextBox();
            this.chk_all = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.btnSendQuery = new System.Windows.Forms.Button();
            this.cmbproduct = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btn_update = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.fgcCreditWithdrawal = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcCreditWithdrawal)).BeginInit();
            this.SuspendLayout();
            // 
            // txtApprovedUserCode
            // 
            this.txtApprovedUserCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtApprovedUserCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtApprovedUserCode.Location = new System.Drawing.Point(11, 28);
            this.txtApprovedUserCode.Name = "txtApprovedUserCode";
            this.txtApprovedUserCode.Size = new System.Drawing.Size(100, 20);
            this.txtApprovedUserCode.TabIndex = 41;
            // 
            // chk_all
            // 
            this.chk_all.AutoSize = true;
            this.chk_all.Location = new System.Drawing.Point(4, 4);
            this.chk_all.Name = "chk_all";
            this.chk_all.Size = new System.Drawing.Size(15, 14);
            this.chk_all.TabIndex = 25;
            this.chk_all.UseVisualStyleBackColor = true;
            this.chk_all.CheckedChanged += new System.EventHandler(this.chk_all_CheckedChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 8);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(57, 13);
            this.label5.TabIndex = 52;
            this.label5.Text = "User Code";
            // 
            // btnSendQuery
            // 
            this.btnSendQuery.Location = new System.Drawing.Point(208, 25);
            this.btnSendQuery.Name = "btnSendQuery";
            this.btnSendQuery.Size = new System.Drawing.Size(86, 23);
            this.btnSendQuery.TabIndex = 46;
            this.btnSendQuery.Text = "Query";
            this.btnSendQuery.UseVisualStyleBackColor = true;
            this.btnSendQuery.Click += new System.EventHandler(this.btnSendQuery_Click);
            // 
            // cmbproduct
            // 
            this.cmbproduct.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbproduct.FormattingEnabled = true;
            this.cmbproduct.Location = new System.Drawing.Point(121, 27);
            this.cmbproduct.Name = "cmbproduct";
            this.cmbproduct.Size = new System.Drawing.Size(81, 21);
            this.cmbproduct.TabIndex = 44;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(120, 7);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 13);
            this.label3.TabIndex = 51;
            this.label3.Text = "Product";
            // 
            // btn_update
            // 
            this.btn_update.Location = new System.Drawing.Point(762, 47);
            this.btn_update.Name = "btn_update";
            this.btn_update.Size = new System.Drawing.Size(86, 23);
            this.btn_update.TabIndex = 63;
            this.btn_update.Text = "Update";
            this.btn_update.UseVisualStyleBackColor = true;
            this.btn_update.Click += new System.EventHandler(this.btn_update_Click);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.cmbproduct);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.btnSendQuery);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.txtApprovedUserCode);
            this.panel1.Location = new System.Drawing.Point(5, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(319, 58);
            this.panel1.TabIndex = 64;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.chk_all);
            this.panel2.Controls.Add(this.fgcCreditWithdrawal);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 81);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(884, 317);
            this.panel2.TabIndex = 65;
            // 
            // fgcCreditWithdrawal
            // 
            this.fgcCreditWithdrawal.AutoResize = false;
            this.fgcCreditWithdrawal.BackColorAlternate = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.fgcCreditWithdrawal.BackColorBkg = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.fgcCreditWithdrawal.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcCreditWithdrawal.BackColorSel = System.Drawing.Color.LightGreen;
            this.fgcCreditWithdrawal.Cols = 16;
            this.fgcCreditWithdrawal.ColumnInfo = resources.GetString("fgcCreditWithdrawal.ColumnInfo");
            this.fgcCreditWithdrawal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcCreditWithdrawal.Editable = C1.Win.C1FlexGrid.Classic.EditableSettings.flexEDKbdMouse;
            this.fgcCreditWithdrawal.Ellipsis = C1.Win.C1FlexGrid.Classic.EllipsisSettings.flexEllipsisEnd;
            this.fgcCreditWithdrawal.ExplorerBar = C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.flexExSortShow;
            this.fgcCreditWithdrawal.FixedCols = 0;
            this.fgcCreditWithdrawal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fgcCreditWithdrawal.ForeColorSel = System.Drawing.SystemColors.ControlDarkDark;
            this.fgcCreditWithdrawal.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.fgcCreditWithdrawal.Location = new System.Drawing.Point(0, 0);
            this.fgcCreditWithdrawal.Name = "fgcCreditWithdrawal";
            this.fgcCreditWithdrawal.NodeClosedPicture = null;
            this.fgcCreditWithdrawal.NodeOpenPicture = null;
            this.fgcCreditWithdrawal.OutlineCol = -1;
            this.fgcCreditWithdrawal.Rows = 1;
            this.fgcCreditWithdrawal.SelectionMode = C1.Win.C1FlexGrid.Classic.SelModeSettings.flexSelectionByRow;
            this.fgcCreditWithdrawal.ShowButtons = C1.Win.C1FlexGrid.ShowButtonsEnum.WhenEditing;
            this.fgcCreditWithdrawal.ShowCellLabels = true;
            this.fgcCreditWithdrawal.Size = new System.Drawing.Size(884, 317);
            this.fgcCreditWithdrawal.StyleInfo = resources.GetString("fgcCreditWithdrawal.StyleInfo");
            this.fgcCreditWithdrawal.TabIndex = 29;
            this.fgcCreditWithdrawal.TreeColor = System.Drawing.Color.DarkGray;
            this.fgcCreditWithdrawal.Click += new System.EventHandler(this.fgcCreditWithdrawal_Click);
            this.fgcCreditWithdrawal.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgcCreditWithdrawal_AfterEdit);
            this.fgcCreditWithdrawal.MouseDown += new System.Windows.Forms.MouseEventHandler(this.fgcCreditWithdrawal_MouseDown);
            this.fgcCreditWithdrawal.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgcCreditWithdrawal_BeforeEdit);
            // 
            // FrmCreditRequestWithdrawal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 398);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.btn_update);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCreditRequestWithdrawal";
            this.Text = "Credit Request Withdrawal";
            this.Load += new System.EventHandler(this.FrmCreditRequestWithdrawal_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmCreditRequestWithdrawal_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcCreditWithdrawal)).EndInit();
            this.ResumeLayout(false);

        }
        private TextBox txtApprovedUserCode;
        private Label label5;
        private Button btnSendQuery;
        private ComboBox cmbproduct;
        private Label label3;
        private CheckBox chk_all;
        private Button btn_update;
        private Panel panel1;
        private Panel panel2;
        private C1FlexGridClassic fgcCreditWithdrawal;
        #endregion
    }
}
