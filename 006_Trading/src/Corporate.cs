/*
 * Shows corporate data for one scrip and exchange in three grids: corporate actions, announcements
 * and board meetings. The constructor creates the WsSummary web service proxy. LoadInitialData
 * stores the scrip and exchange, clears all grids to their header row and sets the caption. fill
 * then copies the three public arrays into the grids, which this form never assigns itself. Each
 * date string is cut at its first space, parsed, and shown as day-month-year. checkFlex reports
 * whether any grid holds data, Escape closes the form, and the context menu saves the form's
 * settings.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Trading.WebRefSummary;

namespace Trading
{
	/// <summary>
	/// Summary description for Corporate.
	/// </summary>
	public class Corporate : System.Windows.Forms.Form
    {
        /// <summary>
        /// Web service proxy built in the constructor, with its Timeout set in milliseconds.
        /// </summary>
        public Trading.WebRefSummary.WsSummary wss;
        /// <summary>
        /// Source rows for fgcCorporateAction; when null, FillActionFlex leaves the grid with only
        /// its header row.
        /// </summary>
        public Trading.WebRefSummary.corpAction[] corpActionObj;
        /// <summary>
        /// Source rows for fgcCorporateAnnouncements; when null, FillAnnouncementsFlex leaves only
        /// the header row and skips row resizing.
        /// </summary>
        public Trading.WebRefSummary.corperateAnnouncements[] corporateAnnObj;
        /// <summary>
        /// Source rows for fgcBoardMeeting; when null, FillBoardMeetingFlex leaves only the header
        /// row and skips row resizing.
        /// </summary>
        public Trading.WebRefSummary.boardMeetings[] boardMeetingObj;

		public Corporate()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            Icon = MdiTrading.Appl_Ion;
            // If creating the proxy throws, the user sees a localized error box and Close is
            // called while the form is still being constructed.
            try
            {
                wss = new WebRefSummary.WsSummary();
                // 5000 ms gives each proxy call a five-second limit.
                wss.Timeout = 5000;
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show(MdiTrading.resources.GetString("message27"), MdiTrading.resources.GetString(MdiTrading.AppName), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                Close();
            }
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is true when called through Dispose(), so the designer's component
			// container is released; from a finalizer only the base cleanup runs.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Corporate));
            this.tstripCorporate = new System.Windows.Forms.ToolStrip();
            this.tslCorporate = new System.Windows.Forms.ToolStripLabel();
            this.cmbExchange = new System.Windows.Forms.ToolStripComboBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.fgcCorporateAnnouncements = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.tstripAnnouncements = new System.Windows.Forms.ToolStrip();
            this.tslAnnouncements = new System.Windows.Forms.ToolStripLabel();
            this.tsAdvances = new System.Windows.Forms.ToolStrip();
            this.tslConsolidated = new System.Windows.Forms.ToolStripLabel();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.fgcCorporateAction = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.tstripAction = new System.Windows.Forms.ToolStrip();
            this.tslAction = new System.Windows.Forms.ToolStripLabel();
            this.fgcBoardMeeting = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.tstripBoardMeetings = new System.Windows.Forms.ToolStrip();
            this.tslBoardMeetings = new System.Windows.Forms.ToolStripLabel();
            this.cntxSaveFrmSettings = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.saveFormSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tstripCorporate.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcCorporateAnnouncements)).BeginInit();
            this.tstripAnnouncements.SuspendLayout();
            this.tsAdvances.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcCorporateAction)).BeginInit();
            this.tstripAction.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcBoardMeeting)).BeginInit();
            this.tstripBoardMeetings.SuspendLayout();
            this.cntxSaveFrmSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // tstripCorporate
            // 
            this.tstripCorporate.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.tstripCorporate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslCorporate,
            this.cmbExchange});
            this.tstripCorporate.Location = new System.Drawing.Point(0, 0);
            this.tstripCorporate.Name = "tstripCorporate";
            this.tstripCorporate.Size = new System.Drawing.Size(806, 25);
            this.tstripCorporate.TabIndex = 6;
            // 
            // tslCorporate
            // 
            this.tslCorporate.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tslCorporate.Image = global::Trading.Properties.Resources.mbp;
            this.tslCorporate.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tslCorporate.Name = "tslCorporate";
            this.tslCorporate.Size = new System.Drawing.Size(85, 22);
            this.tslCorporate.Text = "Corporate";
            // 
            // cmbExchange
            // 
            this.cmbExchange.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.cmbExchange.Name = "cmbExchange";
            this.cmbExchange.Size = new System.Drawing.Size(100, 25);
            this.cmbExchange.Visible = false;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 25);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer1.Size = new System.Drawing.Size(806, 437);
            this.splitContainer1.SplitterDistance = 139;
            this.splitContainer1.TabIndex = 7;
            // 
            // splitContainer2
            // 
            this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.fgcCorporateAnnouncements);
            this.splitContainer2.Panel1.Controls.Add(this.tstripAnnouncements);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.tsAdvances);
            this.splitContainer2.Panel2Collapsed = true;
            this.splitContainer2.Size = new System.Drawing.Size(806, 139);
            this.splitContainer2.SplitterDistance = 412;
            this.splitContainer2.TabIndex = 0;
            // 
            // fgcCorporateAnnouncements
            // 
            this.fgcCorporateAnnouncements.BackColorAlternate = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.fgcCorporateAnnouncements.BackColorBkg = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.fgcCorporateAnnouncements.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcCorporateAnnouncements.BackColorSel = System.Drawing.SystemColors.Window;
            this.fgcCorporateAnnouncements.Cols = 3;
            this.fgcCorporateAnnouncements.ColumnInfo = resources.GetString("fgcCorporateAnnouncements.ColumnInfo");
            this.fgcCorporateAnnouncements.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcCorporateAnnouncements.ExplorerBar = ((C1.Win.C1FlexGrid.Classic.ExplorerBarSettings)((C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.ColumnMove | C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.Sort)));
            this.fgcCorporateAnnouncements.ExtendLastCol = true;
            this.fgcCorporateAnnouncements.FixedCols = 0;
            this.fgcCorporateAnnouncements.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgcCorporateAnnouncements.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fgcCorporateAnnouncements.ForeColorSel = System.Drawing.SystemColors.WindowText;
            this.fgcCorporateAnnouncements.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.fgcCorporateAnnouncements.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.fgcCorporateAnnouncements.Location = new System.Drawing.Point(0, 25);
            this.fgcCorporateAnnouncements.Name = "fgcCorporateAnnouncements";
            this.fgcCorporateAnnouncements.NodeClosedPicture = null;
            this.fgcCorporateAnnouncements.NodeOpenPicture = null;
            this.fgcCorporateAnnouncements.OutlineCol = -1;
            this.fgcCorporateAnnouncements.Rows = 1;
            this.fgcCorporateAnnouncements.ShowSort = false;
            this.fgcCorporateAnnouncements.Size = new System.Drawing.Size(804, 112);
            this.fgcCorporateAnnouncements.StyleInfo = resources.GetString("fgcCorporateAnnouncements.StyleInfo");
            this.fgcCorporateAnnouncements.TabIndex = 10;
            this.fgcCorporateAnnouncements.TextStyleFixed = C1.Win.C1FlexGrid.Classic.TextStyleSettings.InsetLight;
            this.fgcCorporateAnnouncements.TreeColor = System.Drawing.Color.DarkGray;
            this.fgcCorporateAnnouncements.WordWrap = true;
            // 
            // tstripAnnouncements
            // 
            this.tstripAnnouncements.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.tstripAnnouncements.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslAnnouncements});
            this.tstripAnnouncements.Location = new System.Drawing.Point(0, 0);
            this.tstripAnnouncements.Name = "tstripAnnouncements";
            this.tstripAnnouncements.Size = new System.Drawing.Size(804, 25);
            this.tstripAnnouncements.TabIndex = 7;
            // 
            // tslAnnouncements
            // 
            this.tslAnnouncements.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tslAnnouncements.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tslAnnouncements.Name = "tslAnnouncements";
            this.tslAnnouncements.Size = new System.Drawing.Size(107, 22);
            this.tslAnnouncements.Text = "Announcements";
            // 
            // tsAdvances
            // 
            this.tsAdvances.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.tsAdvances.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslConsolidated});
            this.tsAdvances.Location = new System.Drawing.Point(0, 0);
            this.tsAdvances.Name = "tsAdvances";
            this.tsAdvances.Size = new System.Drawing.Size(94, 25);
            this.tsAdvances.TabIndex = 7;
            this.tsAdvances.Visible = false;
            // 
            // tslConsolidated
            // 
            this.tslConsolidated.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tslConsolidated.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tslConsolidated.Name = "tslConsolidated";
            this.tslConsolidated.Size = new System.Drawing.Size(87, 14);
            this.tslConsolidated.Text = "Consolidated";
            // 
            // splitContainer3
            // 
            this.splitContainer3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.fgcCorporateAction);
            this.splitContainer3.Panel1.Controls.Add(this.tstripAction);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.fgcBoardMeeting);
            this.splitContainer3.Panel2.Controls.Add(this.tstripBoardMeetings);
            this.splitContainer3.Size = new System.Drawing.Size(806, 294);
            this.splitContainer3.SplitterDistance = 136;
            this.splitContainer3.TabIndex = 0;
            // 
            // fgcCorporateAction
            // 
            this.fgcCorporateAction.BackColorAlternate = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.fgcCorporateAction.BackColorBkg = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.fgcCorporateAction.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcCorporateAction.BackColorSel = System.Drawing.SystemColors.Window;
            this.fgcCorporateAction.Cols = 11;
            this.fgcCorporateAction.ColumnInfo = resources.GetString("fgcCorporateAction.ColumnInfo");
            this.fgcCorporateAction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcCorporateAction.ExplorerBar = ((C1.Win.C1FlexGrid.Classic.ExplorerBarSettings)((C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.ColumnMove | C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.Sort)));
            this.fgcCorporateAction.ExtendLastCol = true;
            this.fgcCorporateAction.FixedCols = 0;
            this.fgcCorporateAction.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgcCorporateAction.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fgcCorporateAction.ForeColorSel = System.Drawing.SystemColors.WindowText;
            this.fgcCorporateAction.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.fgcCorporateAction.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.fgcCorporateAction.Location = new System.Drawing.Point(0, 25);
            this.fgcCorporateAction.Name = "fgcCorporateAction";
            this.fgcCorporateAction.NodeClosedPicture = null;
            this.fgcCorporateAction.NodeOpenPicture = null;
            this.fgcCorporateAction.OutlineCol = -1;
            this.fgcCorporateAction.Rows = 1;
            this.fgcCorporateAction.ShowSort = false;
            this.fgcCorporateAction.Size = new System.Drawing.Size(804, 109);
            this.fgcCorporateAction.StyleInfo = resources.GetString("fgcCorporateAction.StyleInfo");
            this.fgcCorporateAction.TabIndex = 10;
            this.fgcCorporateAction.TextStyleFixed = C1.Win.C1FlexGrid.Classic.TextStyleSettings.InsetLight;
            this.fgcCorporateAction.TreeColor = System.Drawing.Color.DarkGray;
            // 
            // tstripAction
            // 
            this.tstripAction.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.tstripAction.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslAction});
            this.tstripAction.Location = new System.Drawing.Point(0, 0);
            this.tstripAction.Name = "tstripAction";
            this.tstripAction.Size = new System.Drawing.Size(804, 25);
            this.tstripAction.TabIndex = 6;
            // 
            // tslAction
            // 
            this.tslAction.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tslAction.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tslAction.Name = "tslAction";
            this.tslAction.Size = new System.Drawing.Size(47, 22);
            this.tslAction.Text = "Action";
            // 
            // fgcBoardMeeting
            // 
            this.fgcBoardMeeting.BackColorAlternate = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.fgcBoardMeeting.BackColorBkg = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.fgcBoardMeeting.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcBoardMeeting.BackColorSel = System.Drawing.SystemColors.Window;
            this.fgcBoardMeeting.Cols = 3;
            this.fgcBoardMeeting.ColumnInfo = resources.GetString("fgcBoardMeeting.ColumnInfo");
            this.fgcBoardMeeting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcBoardMeeting.ExplorerBar = ((C1.Win.C1FlexGrid.Classic.ExplorerBarSettings)((C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.ColumnMove | C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.Sort)));
            this.fgcBoardMeeting.ExtendLastCol = true;
            this.fgcBoardMeeting.FixedCols = 0;
            this.fgcBoardMeeting.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgcBoardMeeting.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fgcBoardMeeting.ForeColorSel = System.Drawing.SystemColors.WindowText;
            this.fgcBoardMeeting.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.fgcBoardMeeting.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.fgcBoardMeeting.Location = new System.Drawing.Point(0, 25);
            this.fgcBoardMeeting.Name = "fgcBoardMeeting";
            this.fgcBoardMeeting.NodeClosedPicture = null;
            this.fgcBoardMeeting.NodeOpenPicture = null;
            this.fgcBoardMeeting.OutlineCol = -1;
            this.fgcBoardMeeting.Rows = 1;
            this.fgcBoardMeeting.ShowSort = false;
            this.fgcBoardMeeting.Size = new System.Drawing.Size(804, 127);
            this.fgcBoardMeeting.StyleInfo = resources.GetString("fgcBoardMeeting.StyleInfo");
            this.fgcBoardMeeting.TabIndex = 10;
            this.fgcBoardMeeting.TextStyleFixed = C1.Win.C1FlexGrid.Classic.TextStyleSettings.InsetLight;
            this.fgcBoardMeeting.TreeColor = System.Drawing.Color.DarkGray;
            this.fgcBoardMeeting.WordWrap = true;
            // 
            // tstripBoardMeetings
            // 
            this.tstripBoardMeetings.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.tstripBoardMeetings.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslBoardMeetings});
            this.tstripBoardMeetings.Location = new System.Drawing.Point(0, 0);
            this.tstripBoardMeetings.Name = "tstripBoardMeetings";
            this.tstripBoardMeetings.Size = new System.Drawing.Size(804, 25);
            this.tstripBoardMeetings.TabIndex = 8;
            // 
            // tslBoardMeetings
            // 
            this.tslBoardMeetings.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tslBoardMeetings.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tslBoardMeetings.Name = "tslBoardMeetings";
            this.tslBoardMeetings.Size = new System.Drawing.Size(103, 22);
            this.tslBoardMeetings.Text = "Board Meetings";
            // 
            // cntxSaveFrmSettings
            // 
            this.cntxSaveFrmSettings.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveFormSettingsToolStripMenuItem});
            this.cntxSaveFrmSettings.Name = "contextMenuStrip1";
            this.cntxSaveFrmSettings.Size = new System.Drawing.Size(179, 26);
            // 
            // saveFormSettingsToolStripMenuItem
            // 
            this.saveFormSettingsToolStripMenuItem.Name = "saveFormSettingsToolStripMenuItem";
            this.saveFormSettingsToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.saveFormSettingsToolStripMenuItem.Text = "Save Form Settings";
            this.saveFormSettingsToolStripMenuItem.Click += new System.EventHandler(this.saveFormSettingsToolStripMenu_Click);
            // 
            // Corporate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(806, 462);
            this.ContextMenuStrip = this.cntxSaveFrmSettings;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.tstripCorporate);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Corporate";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Corporate";
            this.Load += new System.EventHandler(this.Corporate_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Corporate_KeyDown);
            this.tstripCorporate.ResumeLayout(false);
            this.tstripCorporate.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fgcCorporateAnnouncements)).EndInit();
            this.tstripAnnouncements.ResumeLayout(false);
            this.tstripAnnouncements.PerformLayout();
            this.tsAdvances.ResumeLayout(false);
            this.tsAdvances.PerformLayout();
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel1.PerformLayout();
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.Panel2.PerformLayout();
            this.splitContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fgcCorporateAction)).EndInit();
            this.tstripAction.ResumeLayout(false);
            this.tstripAction.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcBoardMeeting)).EndInit();
            this.tstripBoardMeetings.ResumeLayout(false);
            this.tstripBoardMeetings.PerformLayout();
            this.cntxSaveFrmSettings.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
        /// <summary>
        /// Set by LoadInitialData and read only by SetToolText to build the caption.
        /// </summary>
        private string scripcode;
        private string exg;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStrip tstripCorporate;
        private System.Windows.Forms.ToolStripLabel tslCorporate;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.ToolStrip tstripAction;
        private System.Windows.Forms.ToolStripLabel tslAction;
        private System.Windows.Forms.ToolStrip tsAdvances;
        private System.Windows.Forms.ToolStripLabel tslConsolidated;
        private System.Windows.Forms.ToolStrip tstripAnnouncements;
        private System.Windows.Forms.ToolStripLabel tslAnnouncements;
        private System.Windows.Forms.ToolStripComboBox cmbExchange;
        private System.Windows.Forms.ToolStrip tstripBoardMeetings;
        private System.Windows.Forms.ToolStripLabel tslBoardMeetings;
        private C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcCorporateAction;
        private C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcCorporateAnnouncements;
        private C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcBoardMeeting;
        private System.Windows.Forms.ContextMenuStrip cntxSaveFrmSettings;
        private System.Windows.Forms.ToolStripMenuItem saveFormSettingsToolStripMenuItem;

        /// <summary>
        /// Stores the scrip and exchange and empties the grids, but adds no rows; fill must run
        /// afterwards to show data. Always returns true.
        /// </summary>
        public bool LoadInitialData(string scrip, string exchange) 
        {
            scripcode = scrip; exg = exchange;

            
            // Rows = 1 keeps just the fixed header row, so rows from a previously shown scrip are
            // removed.
            fgcCorporateAction.Rows = 1;
            fgcCorporateAnnouncements.Rows = 1;
            fgcBoardMeeting.Rows = 1;
            SetToolText(); 
            
            return true;
        }

        public void SetToolText()
        {
                       
            // The Arabic layout puts the exchange first: for scrip "500010" and exchange "BSE" the
            // caption ends "BSE - 500010", otherwise "500010 - BSE". A null resource string
            // concatenates as empty.
            if (MdiTrading.Arabic)
            {
                tslCorporate.Text = MdiTrading.resources.GetString("Corporate Data :") + exg + " - " + scripcode;
            }
            else
            {
                tslCorporate.Text = MdiTrading.resources.GetString("Corporate Data :") + scripcode + " - " + exg;
            }
        }

        public bool checkFlex()
        {
            // Rows above 1 means at least one data row below the header in any of the three grids.
            if (fgcBoardMeeting.Rows > 1 || fgcCorporateAction.Rows > 1 || fgcCorporateAnnouncements.Rows > 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public void fill(string scrip)
        {
            // The three calls are independent; each clears and refills only its own grid from its
            // own array.
            FillActionFlex(scrip);
            FillAnnouncementsFlex(scrip);
            FillBoardMeetingFlex(scrip);
        }


        public void FillActionFlex(string sym)
        {
            // Clearing first means repeated calls rebuild the grid instead of appending duplicate
            // rows.
            fgcCorporateAction.Rows = 1;
            if (corpActionObj != null)
            {
                for (int i = 0; i < corpActionObj.Length; i++)
                {
                    // AddItem appends a blank row, so Rows - 1 is that new row's index: after
                    // header row 0 the first record lands in row 1.
                    fgcCorporateAction.AddItem("");
                    if (corpActionObj[i].BCEndDate != null)
                    {
                        // Only the text before the first space is parsed, with the current
                        // culture; for example "2010-05-12 00:00:00" becomes "2010-05-12" and is
                        // shown as "12-05-2010". A date part the culture can't read makes
                        // DateTime.Parse throw.
                        string[] tempArr = corpActionObj[i].BCEndDate.Split(' ');
                        DateTime dtTemp = DateTime.Parse(tempArr[0]);
                        fgcCorporateAction.SetData(fgcCorporateAction.Rows - 1, fgcCorporateAction.ColumnCollection.IndexOf("BCEndDate"), dtTemp.ToString("dd-MM-yyyy"));
                    }
                    else
                    {
                        // A null date is passed to the cell unchanged instead of being formatted.
                        fgcCorporateAction.SetData(fgcCorporateAction.Rows - 1, fgcCorporateAction.ColumnCollection.IndexOf("BCEndDate"), corpActionObj[i].BCEndDate);
                    }

                    if (corpActionObj[i].BCStartDate != null)
                    {
                        string[] tempArr = corpActionObj[i].BCStartDate.Split(' ');
                        DateTime dtTemp = DateTime.Parse(tempArr[0]);
                        fgcCorporateAction.SetData(fgcCorporateAction.Rows - 1, fgcCorporateAction.ColumnCollection.IndexOf("BCStartDate"), dtTemp.ToString("dd-MM-yyyy"));
                    }
                    else
                    {
                        fgcCorporateAction.SetData(fgcCorporateAction.Rows - 1, fgcCorporateAction.ColumnCollection.IndexOf("BCStartDate"), corpActionObj[i].BCStartDate);
                    }


                    // The exBCDate field is written to the grid column keyed "exBDate"; the keys
                    // come from the designer's ColumnInfo resource.
                    if (corpActionObj[i].exBCDate != null)
                    {
                        string[] tempArr = corpActionObj[i].exBCDate.Split(' ');
                        DateTime dtTemp = DateTime.Parse(tempArr[0]);
                        fgcCorporateAction.SetData(fgcCorporateAction.Rows - 1, fgcCorporateAction.ColumnCollection.IndexOf("exBDate"), dtTemp.ToString("dd-MM-yyyy"));
                    }
                    else
                    {
                        fgcCorporateAction.SetData(fgcCorporateAction.Rows - 1, fgcCorporateAction.ColumnCollection.IndexOf("exBDate"), corpActionObj[i].exBCDate);
                    }

                    // The NDEendDate field is written to the column keyed "NDEndDate".
                    if (corpActionObj[i].NDEendDate != null)
                    {
                        string[] tempArr = corpActionObj[i].NDEendDate.Split(' ');
                        DateTime dtTemp = DateTime.Parse(tempArr[0]);
                        fgcCorporateAction.SetData(fgcCorporateAction.Rows - 1, fgcCorporateAction.ColumnCollection.IndexOf("NDEndDate"), dtTemp.ToString("dd-MM-yyyy"));
                    }
                    else
                    {
                        fgcCorporateAction.SetData(fgcCorporateAction.Rows - 1, fgcCorporateAction.ColumnCollection.IndexOf("NDEndDate"), corpActionObj[i].NDEendDate);
                    }

                    if (corpActionObj[i].NDStartDate != null)
                    {
                        string[] tempArr = corpActionObj[i].NDStartDate.Split(' ');
                        DateTime dtTemp = DateTime.Parse(tempArr[0]);
                        fgcCorporateAction.SetData(fgcCorporateAction.Rows - 1, fgcCorporateAction.ColumnCollection.IndexOf("NDStartDate"), dtTemp.ToString("dd-MM-yyyy"));
                    }
                    else
                    {
                        fgcCorporateAction.SetData(fgcCorporateAction.Rows - 1, fgcCorporateAction.ColumnCollection.IndexOf("NDStartDate"), corpActionObj[i].NDStartDate);
                    }

                    if (corpActionObj[i].RECDate != null)
                    {
                        string[] tempArr = corpActionObj[i].RECDate.Split(' ');
                        DateTime dtTemp = DateTime.Parse(tempArr[0]);
                        fgcCorporateAction.SetData(fgcCorporateAction.Rows - 1, fgcCorporateAction.ColumnCollection.IndexOf("RECDate"), dtTemp.ToString("dd-MM-yyyy"));
                    }
                    else
                    {
                        fgcCorporateAction.SetData(fgcCorporateAction.Rows - 1, fgcCorporateAction.ColumnCollection.IndexOf("RECDate"), corpActionObj[i].RECDate);
                    }

                    // remarks, securityCode and series are set only when non-null; otherwise the
                    // cell keeps what AddItem gave it.
                    if (corpActionObj[i].remarks != null)
                    {
                        fgcCorporateAction.SetData(fgcCorporateAction.Rows - 1, fgcCorporateAction.ColumnCollection.IndexOf("remarks"), corpActionObj[i].remarks.ToString());
                    }

                    if (corpActionObj[i].securityCode != null)
                    {
                        fgcCorporateAction.SetData(fgcCorporateAction.Rows - 1, fgcCorporateAction.ColumnCollection.IndexOf("securityCode"), corpActionObj[i].securityCode.ToString());
                    }
                    if (corpActionObj[i].series != null)
                    {
                        fgcCorporateAction.SetData(fgcCorporateAction.Rows - 1, fgcCorporateAction.ColumnCollection.IndexOf("series"), corpActionObj[i].series.ToString());
                    }
                   
                }

            }
        }

        public void FillAnnouncementsFlex(string sym)
        {
            fgcCorporateAnnouncements.Rows = 1;
            if (corporateAnnObj != null)
            {
                // Every record must carry security, annDate and announcements, because each is
                // read directly with no null check.
                for (int i = 0; i < corporateAnnObj.Length; i++)
                {
                    fgcCorporateAnnouncements.AddItem("");
                    fgcCorporateAnnouncements.SetData(fgcCorporateAnnouncements.Rows - 1, fgcCorporateAnnouncements.ColumnCollection.IndexOf("security"), corporateAnnObj[i].security.ToString());
                    // Same date handling as the action grid: the part before the first space is
                    // parsed and reformatted as dd-MM-yyyy.
                    string[] tempArr = corporateAnnObj[i].annDate.Split(' ');
                    DateTime dtTemp = DateTime.Parse(tempArr[0]);
                    fgcCorporateAnnouncements.SetData(fgcCorporateAnnouncements.Rows - 1, fgcCorporateAnnouncements.ColumnCollection.IndexOf("annDate"), dtTemp.ToString("dd-MM-yyyy"));
                    fgcCorporateAnnouncements.SetData(fgcCorporateAnnouncements.Rows - 1, fgcCorporateAnnouncements.ColumnCollection.IndexOf("announcements"), corporateAnnObj[i].announcements.ToString());
                }
                // Row heights are fitted once all rows are added, so wrapped announcement text is
                // fully visible.
                fgcCorporateAnnouncements.AutoSizeRows();
            }
        }

        public void FillBoardMeetingFlex(string sym)
        {
            fgcBoardMeeting.Rows = 1;
            if (boardMeetingObj != null)
            {
                // Each record must carry security, BMDate and BMPurpose, because all three are
                // read directly.
                for (int i = 0; i < boardMeetingObj.Length; i++)
                {
                    fgcBoardMeeting.AddItem("");
                    fgcBoardMeeting.SetData(fgcBoardMeeting.Rows - 1, fgcBoardMeeting.ColumnCollection.IndexOf("security"), boardMeetingObj[i].security.ToString());
                    string[] tempArr = boardMeetingObj[i].BMDate.Split(' ');
                    DateTime dtTemp = DateTime.Parse(tempArr[0]);
                    fgcBoardMeeting.SetData(fgcBoardMeeting.Rows - 1, fgcBoardMeeting.ColumnCollection.IndexOf("bmDate"), dtTemp.ToString("dd-MM-yyyy"));
                    fgcBoardMeeting.SetData(fgcBoardMeeting.Rows - 1, fgcBoardMeeting.ColumnCollection.IndexOf("bmPurpose"), boardMeetingObj[i].BMPurpose.ToString());
                }
                // Runs only when the array is non-null, after all rows are added, so wrapped
                // purpose text gets full row heights.
                fgcBoardMeeting.AutoSizeRows();
            }
        }

        /// <summary>
        /// Fits row heights in the two word-wrapping grids when the form first loads, which covers
        /// rows filled before the form is shown.
        /// </summary>
        private void Corporate_Load(object sender, System.EventArgs e)
        {
            fgcBoardMeeting.AutoSizeRows();
            fgcBoardMeeting.WordWrap = true;
            fgcCorporateAnnouncements.AutoSizeRows();
            fgcCorporateAnnouncements.WordWrap = true;

        }

        /// <summary>
        /// KeyPreview is set in the designer, so the form receives Escape even while a grid has
        /// focus.
        /// </summary>
        private void Corporate_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
                Close();
        }

        private void saveFormSettingsToolStripMenu_Click(object sender, EventArgs e)
        {
            // Reached from the form's context menu; the whole form is handed to
            // SaveAndRestore3.formPropertiesSave.
            SaveAndRestore3 sar = new SaveAndRestore3();
            sar.formPropertiesSave(this);
        }
    }
}
