using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Trading
{
    partial class frmComments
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
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnsave;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripComments;
        private System.Windows.Forms.ToolStripMenuItem mnuDelete;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmComments));
            this.contextMenuStripComments = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDeleteAll = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnsave = new System.Windows.Forms.Button();
            this.fgcComments = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.richtxtComments = new System.Windows.Forms.RichTextBox();
            this.contextMenuStripComments.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcComments)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenuStripComments
            // 
            this.contextMenuStripComments.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuDelete,
            this.mnuDeleteAll});
            this.contextMenuStripComments.Name = "contextMenuStripComments";
            this.contextMenuStripComments.Size = new System.Drawing.Size(153, 70);
            // 
            // mnuDelete
            // 
            this.mnuDelete.Name = "mnuDelete";
            this.mnuDelete.Size = new System.Drawing.Size(152, 22);
            this.mnuDelete.Text = "Delete";
            this.mnuDelete.Click += new System.EventHandler(this.mnuDelete_Click);
            // 
            // mnuDeleteAll
            // 
            this.mnuDeleteAll.Name = "mnuDeleteAll";
            this.mnuDeleteAll.Size = new System.Drawing.Size(152, 22);
            this.mnuDeleteAll.Text = "Delete All";
            this.mnuDeleteAll.Click += new System.EventHandler(this.mnuDeleteAll_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Controls.Add(this.btnsave);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 200);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(590, 26);
            this.panel1.TabIndex = 4;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(499, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnsave
            // 
            this.btnsave.Location = new System.Drawing.Point(418, 3);
            this.btnsave.Name = "btnsave";
            this.btnsave.Size = new System.Drawing.Size(75, 23);
            this.btnsave.TabIndex = 0;
            this.btnsave.Text = "&Save";
            this.btnsave.UseVisualStyleBackColor = true;
            this.btnsave.Click += new System.EventHandler(this.btnsave_Click);
            // 
            // fgcComments
            // 
            this.fgcComments.AllowBigSelection = false;
            this.fgcComments.AllowSelection = false;
            this.fgcComments.AutoResize = false;
            this.fgcComments.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcComments.BackColorBkg = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcComments.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcComments.BackColorSel = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(204)))), ((int)(((byte)(51)))));
            this.fgcComments.Cols = 3;
            this.fgcComments.ColumnInfo = resources.GetString("fgcComments.ColumnInfo");
            this.fgcComments.ContextMenuStrip = this.contextMenuStripComments;
            this.fgcComments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcComments.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.fgcComments.Editable = C1.Win.C1FlexGrid.Classic.EditableSettings.flexEDKbdMouse;
            this.fgcComments.Ellipsis = C1.Win.C1FlexGrid.Classic.EllipsisSettings.flexEllipsisEnd;
            this.fgcComments.ExplorerBar = C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.flexExSortShow;
            this.fgcComments.ExtendLastCol = true;
            this.fgcComments.FixedCols = 0;
            this.fgcComments.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgcComments.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fgcComments.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.fgcComments.Location = new System.Drawing.Point(0, 0);
            this.fgcComments.Name = "fgcComments";
            this.fgcComments.NodeClosedPicture = null;
            this.fgcComments.NodeOpenPicture = null;
            this.fgcComments.OutlineCol = -1;
            this.fgcComments.Rows = 2;
            this.fgcComments.ShowSort = false;
            this.fgcComments.Size = new System.Drawing.Size(590, 200);
            this.fgcComments.StyleInfo = resources.GetString("fgcComments.StyleInfo");
            this.fgcComments.TabIndex = 2;
            this.fgcComments.TextStyleFixed = C1.Win.C1FlexGrid.Classic.TextStyleSettings.flexTextInsetLight;
            this.fgcComments.TreeColor = System.Drawing.Color.DarkGray;
            this.fgcComments.WordWrap = true;
            this.fgcComments.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgcComments_BeforeEdit);
            // 
            // richtxtComments
            // 
            this.richtxtComments.Location = new System.Drawing.Point(0, 22);
            this.richtxtComments.Name = "richtxtComments";
            this.richtxtComments.Size = new System.Drawing.Size(100, 96);
            this.richtxtComments.TabIndex = 3;
            this.richtxtComments.Text = "";
            this.richtxtComments.Visible = false;
            // 
            // frmComments
            //         
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(590, 226);
            this.Controls.Add(this.fgcComments);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.richtxtComments);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmComments";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Comments";
            this.Load += new System.EventHandler(this.frmComments_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmComments_KeyDown);
            this.contextMenuStripComments.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fgcComments)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcComments;
        private System.Windows.Forms.RichTextBox richtxtComments;
        private ToolStripMenuItem mnuDeleteAll;
    }
}
