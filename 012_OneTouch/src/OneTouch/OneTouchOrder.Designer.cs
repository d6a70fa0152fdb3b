using System;
using System.Windows.Forms;
using C1.Win.C1FlexGrid.Classic;

namespace OneTouch
{

    public partial class OneTouchOrder : System.Windows.Forms.Form
    {
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnReject;
        private System.Windows.Forms.Button btnAccept;
        private C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcOneTchDealer;
        private C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcOneTchReceiver;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSubmit;
        private System.Windows.Forms.Button cmdRefresh;
        private System.Windows.Forms.ContextMenuStrip contextOntouch;
        private System.Windows.Forms.ToolStripMenuItem contextmnuAccept;
        private System.Windows.Forms.ToolStripMenuItem contextmnuReject;
        private System.Windows.Forms.ToolStripMenuItem contextmnuRefresh;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem contextmnuNotifySoundOnOff;
        private System.Windows.Forms.ToolStripMenuItem mnuChangeNotifySound;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem contextmnuShowPopupMessage;
        private System.Windows.Forms.Label lblMute;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OneTouchOrder));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.fgcOneTchDealer = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.contextOntouch = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextmnuAccept = new System.Windows.Forms.ToolStripMenuItem();
            this.contextmnuReject = new System.Windows.Forms.ToolStripMenuItem();
            this.contextmnuRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.contextmnuNotifySoundOnOff = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuChangeNotifySound = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.contextmnuShowPopupMessage = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.fgcOneTchReceiver = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblMute = new System.Windows.Forms.Label();
            this.cmdRefresh = new System.Windows.Forms.Button();
            this.btnReject = new System.Windows.Forms.Button();
            this.btnAccept = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcOneTchDealer)).BeginInit();
            this.contextOntouch.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcOneTchReceiver)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.fgcOneTchDealer);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(942, 157);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "One Touch Dealer";
            // 
            // fgcOneTchDealer
            // 
            this.fgcOneTchDealer.AllowBigSelection = false;
            this.fgcOneTchDealer.AllowSelection = false;
            this.fgcOneTchDealer.AutoResize = false;
            this.fgcOneTchDealer.BackColorAlternate = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.fgcOneTchDealer.BackColorBkg = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.fgcOneTchDealer.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcOneTchDealer.BackColorSel = System.Drawing.Color.LightGreen;
            this.fgcOneTchDealer.Cols = 25;
            this.fgcOneTchDealer.ColumnInfo = resources.GetString("fgcOneTchDealer.ColumnInfo");
            this.fgcOneTchDealer.ContextMenuStrip = this.contextOntouch;
            this.fgcOneTchDealer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcOneTchDealer.Ellipsis = C1.Win.C1FlexGrid.Classic.EllipsisSettings.flexEllipsisEnd;
            this.fgcOneTchDealer.ExplorerBar = C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.flexExSortShow;
            this.fgcOneTchDealer.FixedCols = 0;
            this.fgcOneTchDealer.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgcOneTchDealer.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fgcOneTchDealer.ForeColorSel = System.Drawing.SystemColors.ControlDarkDark;
            this.fgcOneTchDealer.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.fgcOneTchDealer.Location = new System.Drawing.Point(3, 17);
            this.fgcOneTchDealer.Name = "fgcOneTchDealer";
            this.fgcOneTchDealer.NodeClosedPicture = null;
            this.fgcOneTchDealer.NodeOpenPicture = null;
            this.fgcOneTchDealer.OutlineCol = -1;
            this.fgcOneTchDealer.Rows = 1;
            this.fgcOneTchDealer.ShowSort = false;
            this.fgcOneTchDealer.Size = new System.Drawing.Size(936, 137);
            this.fgcOneTchDealer.StyleInfo = resources.GetString("fgcOneTchDealer.StyleInfo");
            this.fgcOneTchDealer.TabIndex = 21;
            this.fgcOneTchDealer.TreeColor = System.Drawing.Color.DarkGray;
            // 
            // contextOntouch
            // 
            this.contextOntouch.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextmnuAccept,
            this.contextmnuReject,
            this.contextmnuRefresh,
            this.toolStripSeparator1,
            this.contextmnuNotifySoundOnOff,
            this.mnuChangeNotifySound,
            this.toolStripSeparator2,
            this.contextmnuShowPopupMessage});
            this.contextOntouch.Name = "contextOntouch";
            this.contextOntouch.Size = new System.Drawing.Size(179, 170);
            // 
            // contextmnuAccept
            // 
            this.contextmnuAccept.Name = "contextmnuAccept";
            this.contextmnuAccept.Size = new System.Drawing.Size(178, 22);
            this.contextmnuAccept.Text = "Accept";
            this.contextmnuAccept.ToolTipText = "Accept one touch order";
            this.contextmnuAccept.Click += new System.EventHandler(this.OnOneTchOrdAccept_Click);
            // 
            // contextmnuReject
            // 
            this.contextmnuReject.Name = "contextmnuReject";
            this.contextmnuReject.Size = new System.Drawing.Size(178, 22);
            this.contextmnuReject.Text = "Reject ";
            this.contextmnuReject.ToolTipText = "Reject one touch order";
            this.contextmnuReject.Visible = false;
            this.contextmnuReject.Click += new System.EventHandler(this.OnOneTchOrdReject_Click);
            // 
            // contextmnuRefresh
            // 
            this.contextmnuRefresh.Name = "contextmnuRefresh";
            this.contextmnuRefresh.Size = new System.Drawing.Size(178, 22);
            this.contextmnuRefresh.Text = "Refresh";
            this.contextmnuRefresh.Click += new System.EventHandler(this.cmdRefresh_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(175, 6);
            // 
            // contextmnuNotifySoundOnOff
            // 
            this.contextmnuNotifySoundOnOff.Name = "contextmnuNotifySoundOnOff";
            this.contextmnuNotifySoundOnOff.Size = new System.Drawing.Size(178, 22);
            this.contextmnuNotifySoundOnOff.Text = "Notify Sound On/Off";
            this.contextmnuNotifySoundOnOff.Click += new System.EventHandler(this.On_NotifysoundOnOff_click);
            // 
            // mnuChangeNotifySound
            // 
            this.mnuChangeNotifySound.Name = "mnuChangeNotifySound";
            this.mnuChangeNotifySound.Size = new System.Drawing.Size(178, 22);
            this.mnuChangeNotifySound.Text = "Change Notify Sound";
            this.mnuChangeNotifySound.Click += new System.EventHandler(this.mnuChangeNotifySound_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(175, 6);
            // 
            // contextmnuShowPopupMessage
            // 
            this.contextmnuShowPopupMessage.Name = "contextmnuShowPopupMessage";
            this.contextmnuShowPopupMessage.Size = new System.Drawing.Size(178, 22);
            this.contextmnuShowPopupMessage.Text = "Show Popup Message";
            this.contextmnuShowPopupMessage.Click += new System.EventHandler(this.contextmnuShowPopupMessage_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.fgcOneTchReceiver);
            this.groupBox3.Location = new System.Drawing.Point(0, 40);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(942, 57);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "One Touch Receiver";
            this.groupBox3.Visible = false;
            // 
            // fgcOneTchReceiver
            // 
            this.fgcOneTchReceiver.AllowBigSelection = false;
            this.fgcOneTchReceiver.AllowSelection = false;
            this.fgcOneTchReceiver.AutoResize = false;
            this.fgcOneTchReceiver.BackColorAlternate = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.fgcOneTchReceiver.BackColorBkg = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.fgcOneTchReceiver.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcOneTchReceiver.BackColorSel = System.Drawing.Color.LightGreen;
            this.fgcOneTchReceiver.Cols = 27;
            this.fgcOneTchReceiver.ColumnInfo = resources.GetString("fgcOneTchReceiver.ColumnInfo");
            this.fgcOneTchReceiver.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcOneTchReceiver.Ellipsis = C1.Win.C1FlexGrid.Classic.EllipsisSettings.flexEllipsisEnd;
            this.fgcOneTchReceiver.ExplorerBar = C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.flexExSortShow;
            this.fgcOneTchReceiver.FixedCols = 0;
            this.fgcOneTchReceiver.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgcOneTchReceiver.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fgcOneTchReceiver.ForeColorSel = System.Drawing.SystemColors.ControlDarkDark;
            this.fgcOneTchReceiver.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.fgcOneTchReceiver.Location = new System.Drawing.Point(3, 17);
            this.fgcOneTchReceiver.Name = "fgcOneTchReceiver";
            this.fgcOneTchReceiver.NodeClosedPicture = null;
            this.fgcOneTchReceiver.NodeOpenPicture = null;
            this.fgcOneTchReceiver.OutlineCol = -1;
            this.fgcOneTchReceiver.Rows = 1;
            this.fgcOneTchReceiver.ShowSort = false;
            this.fgcOneTchReceiver.Size = new System.Drawing.Size(936, 37);
            this.fgcOneTchReceiver.StyleInfo = resources.GetString("fgcOneTchReceiver.StyleInfo");
            this.fgcOneTchReceiver.TabIndex = 21;
            this.fgcOneTchReceiver.TreeColor = System.Drawing.Color.DarkGray;
            this.fgcOneTchReceiver.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblMute);
            this.panel1.Controls.Add(this.cmdRefresh);
            this.panel1.Controls.Add(this.btnReject);
            this.panel1.Controls.Add(this.btnAccept);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 157);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(942, 40);
            this.panel1.TabIndex = 2;
            // 
            // lblMute
            // 
            this.lblMute.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblMute.Image = OneTouch.Properties.Resources.sound;
            this.lblMute.Location = new System.Drawing.Point(917, 0);
            this.lblMute.Name = "lblMute";
            this.lblMute.Size = new System.Drawing.Size(25, 40);
            this.lblMute.TabIndex = 3;
            // 
            // cmdRefresh
            // 
            this.cmdRefresh.Location = new System.Drawing.Point(529, 8);
            this.cmdRefresh.Name = "cmdRefresh";
            this.cmdRefresh.Size = new System.Drawing.Size(82, 24);
            this.cmdRefresh.TabIndex = 2;
            this.cmdRefresh.Text = "R&efresh";
            this.cmdRefresh.UseVisualStyleBackColor = true;
            this.cmdRefresh.Click += new System.EventHandler(this.cmdRefresh_Click);
            // 
            // btnReject
            // 
            this.btnReject.Location = new System.Drawing.Point(430, 8);
            this.btnReject.Name = "btnReject";
            this.btnReject.Size = new System.Drawing.Size(82, 24);
            this.btnReject.TabIndex = 1;
            this.btnReject.Text = "&Reject";
            this.btnReject.UseVisualStyleBackColor = true;
            this.btnReject.Visible = false;
            this.btnReject.Click += new System.EventHandler(this.OnOneTchOrdReject_Click);
            // 
            // btnAccept
            // 
            this.btnAccept.Location = new System.Drawing.Point(332, 8);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new System.Drawing.Size(82, 24);
            this.btnAccept.TabIndex = 0;
            this.btnAccept.Text = "Acce&pt";
            this.btnAccept.UseVisualStyleBackColor = true;
            this.btnAccept.Click += new System.EventHandler(this.OnOneTchOrdAccept_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnCancel);
            this.panel2.Controls.Add(this.btnSubmit);
            this.panel2.Location = new System.Drawing.Point(0, 97);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(942, 35);
            this.panel2.TabIndex = 3;
            this.panel2.Visible = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(510, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(82, 24);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnSubmit
            // 
            this.btnSubmit.Location = new System.Drawing.Point(407, 6);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(82, 24);
            this.btnSubmit.TabIndex = 2;
            this.btnSubmit.Text = "&Submit";
            this.btnSubmit.UseVisualStyleBackColor = true;
            // 
            // OneTouchOrder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(942, 197);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "OneTouchOrder";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "One Touch Order";
            this.Load += new System.EventHandler(this.OneTouchOrder_Load);
            this.Activated += new System.EventHandler(this.OneTouchOrder_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OneTouchOrder_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OneTouchOrder_KeyDown);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fgcOneTchDealer)).EndInit();
            this.contextOntouch.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fgcOneTchReceiver)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
