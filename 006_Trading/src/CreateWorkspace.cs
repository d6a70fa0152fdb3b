/*
 * Runs a multi-step dialog that collects a new workspace's name, layout style, component forms and
 * optional client order mapping, or edits those settings for the active workspace. Five full-size
 * panels share the form, and one is shown at a time. ButtonNextClick and ButtonBackClick choose
 * the next panel from whichever panel is visible, and every Next, Back and Finish button and the
 * Enter key go through them. The style is fixed by CreateWorkspaceS2 when a name is accepted, and
 * later steps read it through m_wrkSpcStyle. On Finish, FinishClick fills the public result fields
 * and closes the form, so the caller reads Create, m_CutomerInfo, m_WorkspaceDetails, IndexCreate
 * and MFCreate after the dialog ends.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;
using C1.Win.C1Chart;


namespace Trading
{
    /// <summary>
    /// This serves as a wizard to creating a new Workspace with forms selected from interface
    /// Workspace can either be splitter based or docking based
    /// </summary>

    public class CreateWorkspace : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.Windows.Forms.Panel panelWspName;
        private System.Windows.Forms.Button btnCancelS1;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.GroupBox gbxStyle;
        private System.Windows.Forms.RadioButton rdbSplitter;
        private System.Windows.Forms.RadioButton rdbDocking;
        private System.Windows.Forms.PictureBox pictWorkspace;
        private System.Windows.Forms.TextBox txtWorkspaceName;
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panelComponent;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnNext2;
        private System.Windows.Forms.Button btnCancelS2;
        private System.Windows.Forms.Panel panelLast;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnCancel1;
        private System.Windows.Forms.Button btnFinish;
        private System.Windows.Forms.Button btnBack1;
        private System.Windows.Forms.TextBox ClientId;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label12;

        private System.Windows.Forms.Panel panelStart;
        private System.Windows.Forms.Button btnNextStart;
        private System.Windows.Forms.Button btnCancelStart;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Button btnBackPanelWspName;

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioButtonSL;
        private System.Windows.Forms.RadioButton radioButtonLO;
        private System.Windows.Forms.RadioButton radioButtonMO;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton radioButtonMargin;
        private System.Windows.Forms.RadioButton radioButtonCash;
        private System.Windows.Forms.RadioButton radioButtonBTST;
        private GroupBox groupBox5;
        private CheckBox checkBox1;
        private GroupBox groupBox4;
        private Label label11;
        private System.Windows.Forms.CheckBox chkIndex;
        private System.Windows.Forms.CheckBox chkMBP;
        private System.Windows.Forms.CheckBox chkIndexChart;
        private System.Windows.Forms.CheckBox chkTimeSales;
        private System.Windows.Forms.CheckBox chkMarket;
        private System.Windows.Forms.CheckBox chkGraph;
        private System.Windows.Forms.CheckBox chkTimeSalesAll;
        private CheckBox chkMBO;
        private GroupBox groupBoxIndex;
        private Panel panelWspType;
        private Label label3;
        private Label label6;
        private Label label8;
        private Button btnWspTypeBack;
        private RadioButton rdbtnDefaultType;
        private RadioButton rdbtnMyPortfolio;
        private Button btnWspTypeCancel;
        private Button btnWspTypeNext;
        private Label label13;
        private RadioButton rdbtnIndexWsp;
        private ComboBox cmbIndexName;
        private ComboBox cmbExchange;
        private Label lblSelect;
        private RadioButton rdbtnMFWsp;
        /// <summary>
        /// Holds the last name passed to CheckWspName, even a rejected one, or the name given to
        /// the single-string constructor. For an Index workspace it has the form exchange-index.
        /// </summary>
        public string m_WorkspaceName;
        /// <summary>
        /// Set only on the Index path, once the combined exchange-index name is accepted, from the
        /// trimmed exchange combo text.
        /// </summary>
        public string m_Venue;
        public string m_IndexName;
        /// <summary>
        /// Set by CreateWorkspaceS2 from the Splitter/Docking radios. STYLE_CASCADE stands for
        /// Docking, and both navigation and SetWatches branch on it.
        /// </summary>
        public WorkSpaceStyle m_wrkSpcStyle;
        /// <summary>
        /// Built by SetWatches as a list of form keys such as "Watch" or "Chart" in a fixed order.
        /// It is left untouched when FinishClick runs with m_bEditWrkSpc true.
        /// </summary>
        public ArrayList m_WorkspaceDetails;
        /// <summary>
        /// Null when the mapping box is unchecked at Finish; otherwise holds the client code and
        /// the chosen order type and product codes.
        /// </summary>
        public CustomInfo m_CutomerInfo;
        /// <summary>
        /// True while editing the active workspace's client mapping; FinishClick then skips
        /// SetWatches.
        /// </summary>
        public bool m_bEditWrkSpc = false;
        private string StyleType;

        /// <summary>
        /// True only after FinishClick, false after ButtonCancelClick; WorkspaceS1CreatedYesNo
        /// reports it.
        /// </summary>
        public bool Create;
        public bool IndexCreate;
        public bool MFCreate;

        /// <summary>
        /// Existing tab names, supplied only by the (ArrayList, bool) constructor and searched by
        /// CheckWspName for duplicates.
        /// </summary>
        private ArrayList TabNames;
        private CheckBox chkOrderStatus;
        private CheckBox chkIntraday;
        private CheckBox chkTradeSummary;
        private CheckBox chkResearchCalls;
        private CheckBox chkportfolio;
        #region Methods

        /// <summary>
        /// Releases the designer component container before the base form does its own cleanup.
        /// </summary>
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds five panels, each docked Fill over the whole 505×372 client area, so whichever is
        /// shown covers the rest. On the name panel, groupBox3 (name and style) and groupBoxIndex
        /// (index combos) have the same location and size, and ButtonNextClick shows one and hides
        /// the other.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateWorkspace));
            this.panelWspName = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnBackPanelWspName = new System.Windows.Forms.Button();
            this.btnCancelS1 = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.pictWorkspace = new System.Windows.Forms.PictureBox();
            this.txtWorkspaceName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.gbxStyle = new System.Windows.Forms.GroupBox();
            this.rdbSplitter = new System.Windows.Forms.RadioButton();
            this.rdbDocking = new System.Windows.Forms.RadioButton();
            this.groupBoxIndex = new System.Windows.Forms.GroupBox();
            this.lblSelect = new System.Windows.Forms.Label();
            this.cmbIndexName = new System.Windows.Forms.ComboBox();
            this.cmbExchange = new System.Windows.Forms.ComboBox();
            this.panelLast = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radioButtonMargin = new System.Windows.Forms.RadioButton();
            this.radioButtonCash = new System.Windows.Forms.RadioButton();
            this.radioButtonBTST = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButtonSL = new System.Windows.Forms.RadioButton();
            this.radioButtonLO = new System.Windows.Forms.RadioButton();
            this.radioButtonMO = new System.Windows.Forms.RadioButton();
            this.ClientId = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.btnCancel1 = new System.Windows.Forms.Button();
            this.btnFinish = new System.Windows.Forms.Button();
            this.btnBack1 = new System.Windows.Forms.Button();
            this.panelStart = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.btnNextStart = new System.Windows.Forms.Button();
            this.btnCancelStart = new System.Windows.Forms.Button();
            this.panelComponent = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.chkResearchCalls = new System.Windows.Forms.CheckBox();
            this.chkportfolio = new System.Windows.Forms.CheckBox();
            this.chkIntraday = new System.Windows.Forms.CheckBox();
            this.chkTradeSummary = new System.Windows.Forms.CheckBox();
            this.chkOrderStatus = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.chkIndex = new System.Windows.Forms.CheckBox();
            this.chkMBP = new System.Windows.Forms.CheckBox();
            this.chkIndexChart = new System.Windows.Forms.CheckBox();
            this.chkTimeSales = new System.Windows.Forms.CheckBox();
            this.chkMarket = new System.Windows.Forms.CheckBox();
            this.chkGraph = new System.Windows.Forms.CheckBox();
            this.chkTimeSalesAll = new System.Windows.Forms.CheckBox();
            this.chkMBO = new System.Windows.Forms.CheckBox();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnNext2 = new System.Windows.Forms.Button();
            this.btnCancelS2 = new System.Windows.Forms.Button();
            this.panelWspType = new System.Windows.Forms.Panel();
            this.rdbtnMyPortfolio = new System.Windows.Forms.RadioButton();
            this.rdbtnDefaultType = new System.Windows.Forms.RadioButton();
            this.rdbtnIndexWsp = new System.Windows.Forms.RadioButton();
            this.rdbtnMFWsp = new System.Windows.Forms.RadioButton();
            this.label13 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.btnWspTypeBack = new System.Windows.Forms.Button();
            this.btnWspTypeCancel = new System.Windows.Forms.Button();
            this.btnWspTypeNext = new System.Windows.Forms.Button();
            this.panelWspName.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictWorkspace)).BeginInit();
            this.gbxStyle.SuspendLayout();
            this.groupBoxIndex.SuspendLayout();
            this.panelLast.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panelStart.SuspendLayout();
            this.panelComponent.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.panelWspType.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelWspName
            // 
            this.panelWspName.BackgroundImage = global::Trading.Properties.Resources.custom_wspcreate;
            this.panelWspName.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panelWspName.Controls.Add(this.label9);
            this.panelWspName.Controls.Add(this.label1);
            this.panelWspName.Controls.Add(this.btnBackPanelWspName);
            this.panelWspName.Controls.Add(this.btnCancelS1);
            this.panelWspName.Controls.Add(this.btnNext);
            this.panelWspName.Controls.Add(this.groupBox3);
            this.panelWspName.Controls.Add(this.groupBoxIndex);
            this.panelWspName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelWspName.Location = new System.Drawing.Point(0, 0);
            this.panelWspName.Name = "panelWspName";
            this.panelWspName.Size = new System.Drawing.Size(505, 372);
            this.panelWspName.TabIndex = 17;
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label9.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label9.Location = new System.Drawing.Point(57, 37);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(348, 27);
            this.label9.TabIndex = 2;
            this.label9.Text = "Enter a Workspace name and choose the workspace style.";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label1.Location = new System.Drawing.Point(23, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(168, 14);
            this.label1.TabIndex = 1;
            this.label1.Text = "Create Custom Workspace";
            // 
            // btnBackPanelWspName
            // 
            this.btnBackPanelWspName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBackPanelWspName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnBackPanelWspName.Location = new System.Drawing.Point(216, 338);
            this.btnBackPanelWspName.Name = "btnBackPanelWspName";
            this.btnBackPanelWspName.Size = new System.Drawing.Size(83, 22);
            this.btnBackPanelWspName.TabIndex = 51;
            this.btnBackPanelWspName.Text = "<  &Back";
            this.btnBackPanelWspName.UseVisualStyleBackColor = true;
            this.btnBackPanelWspName.Click += new System.EventHandler(this.btnBackPanelWspName_Click);
            // 
            // btnCancelS1
            // 
            this.btnCancelS1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancelS1.Location = new System.Drawing.Point(402, 338);
            this.btnCancelS1.Name = "btnCancelS1";
            this.btnCancelS1.Size = new System.Drawing.Size(83, 22);
            this.btnCancelS1.TabIndex = 52;
            this.btnCancelS1.Text = "&Cancel";
            this.btnCancelS1.UseVisualStyleBackColor = true;
            this.btnCancelS1.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnNext
            // 
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNext.Location = new System.Drawing.Point(309, 338);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(83, 22);
            this.btnNext.TabIndex = 50;
            this.btnNext.Text = "&Next >";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.Color.Transparent;
            this.groupBox3.Controls.Add(this.pictWorkspace);
            this.groupBox3.Controls.Add(this.txtWorkspaceName);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.gbxStyle);
            this.groupBox3.Location = new System.Drawing.Point(51, 102);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(401, 205);
            this.groupBox3.TabIndex = 53;
            this.groupBox3.TabStop = false;
            // 
            // pictWorkspace
            // 
            this.pictWorkspace.Image = global::Trading.Properties.Resources.docking;
            this.pictWorkspace.Location = new System.Drawing.Point(173, 67);
            this.pictWorkspace.Name = "pictWorkspace";
            this.pictWorkspace.Size = new System.Drawing.Size(193, 118);
            this.pictWorkspace.TabIndex = 13;
            this.pictWorkspace.TabStop = false;
            // 
            // txtWorkspaceName
            // 
            this.txtWorkspaceName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtWorkspaceName.Location = new System.Drawing.Point(173, 30);
            this.txtWorkspaceName.Name = "txtWorkspaceName";
            this.txtWorkspaceName.Size = new System.Drawing.Size(193, 21);
            this.txtWorkspaceName.TabIndex = 25;
            this.txtWorkspaceName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWorkspaceName_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(44, 34);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(105, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Workspace Name";
            // 
            // gbxStyle
            // 
            this.gbxStyle.Controls.Add(this.rdbSplitter);
            this.gbxStyle.Controls.Add(this.rdbDocking);
            this.gbxStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.gbxStyle.Location = new System.Drawing.Point(33, 93);
            this.gbxStyle.Name = "gbxStyle";
            this.gbxStyle.Size = new System.Drawing.Size(123, 73);
            this.gbxStyle.TabIndex = 26;
            this.gbxStyle.TabStop = false;
            this.gbxStyle.Text = "Style ";
            // 
            // rdbSplitter
            // 
            this.rdbSplitter.AutoSize = true;
            this.rdbSplitter.Checked = true;
            this.rdbSplitter.Location = new System.Drawing.Point(15, 20);
            this.rdbSplitter.Name = "rdbSplitter";
            this.rdbSplitter.Size = new System.Drawing.Size(67, 17);
            this.rdbSplitter.TabIndex = 28;
            this.rdbSplitter.TabStop = true;
            this.rdbSplitter.Text = "Splitter";
            this.rdbSplitter.UseVisualStyleBackColor = true;
            this.rdbSplitter.CheckedChanged += new System.EventHandler(this.rdbSplitter_CheckedChanged);
            // 
            // rdbDocking
            // 
            this.rdbDocking.AutoSize = true;
            this.rdbDocking.Location = new System.Drawing.Point(15, 45);
            this.rdbDocking.Name = "rdbDocking";
            this.rdbDocking.Size = new System.Drawing.Size(70, 17);
            this.rdbDocking.TabIndex = 27;
            this.rdbDocking.Text = "Docking";
            this.rdbDocking.UseVisualStyleBackColor = true;
            this.rdbDocking.CheckedChanged += new System.EventHandler(this.rdbDocking_CheckedChanged);
            // 
            // groupBoxIndex
            // 
            this.groupBoxIndex.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxIndex.Controls.Add(this.lblSelect);
            this.groupBoxIndex.Controls.Add(this.cmbIndexName);
            this.groupBoxIndex.Controls.Add(this.cmbExchange);
            this.groupBoxIndex.Location = new System.Drawing.Point(51, 102);
            this.groupBoxIndex.Name = "groupBoxIndex";
            this.groupBoxIndex.Size = new System.Drawing.Size(401, 205);
            this.groupBoxIndex.TabIndex = 80;
            this.groupBoxIndex.TabStop = false;
            // 
            // lblSelect
            // 
            this.lblSelect.AutoSize = true;
            this.lblSelect.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblSelect.Location = new System.Drawing.Point(44, 34);
            this.lblSelect.Name = "lblSelect";
            this.lblSelect.Size = new System.Drawing.Size(124, 14);
            this.lblSelect.TabIndex = 81;
            this.lblSelect.Text = "Select a workspace";
            // 
            // cmbIndexName
            // 
            this.cmbIndexName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIndexName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cmbIndexName.Location = new System.Drawing.Point(110, 64);
            this.cmbIndexName.Name = "cmbIndexName";
            this.cmbIndexName.Size = new System.Drawing.Size(100, 21);
            this.cmbIndexName.TabIndex = 83;
            // 
            // cmbExchange
            // 
            this.cmbExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExchange.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cmbExchange.Location = new System.Drawing.Point(46, 64);
            this.cmbExchange.Name = "cmbExchange";
            this.cmbExchange.Size = new System.Drawing.Size(50, 21);
            this.cmbExchange.TabIndex = 82;
            this.cmbExchange.SelectedIndexChanged += new System.EventHandler(this.cmbExchange_SelectedIndexChanged);
            // 
            // panelLast
            // 
            this.panelLast.BackgroundImage = global::Trading.Properties.Resources.custom_wspcreate;
            this.panelLast.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panelLast.Controls.Add(this.label7);
            this.panelLast.Controls.Add(this.groupBox5);
            this.panelLast.Controls.Add(this.label12);
            this.panelLast.Controls.Add(this.btnCancel1);
            this.panelLast.Controls.Add(this.btnFinish);
            this.panelLast.Controls.Add(this.btnBack1);
            this.panelLast.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLast.Location = new System.Drawing.Point(0, 0);
            this.panelLast.Name = "panelLast";
            this.panelLast.Size = new System.Drawing.Size(505, 372);
            this.panelLast.TabIndex = 45;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label7.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label7.Location = new System.Drawing.Point(57, 37);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(362, 27);
            this.label7.TabIndex = 2;
            this.label7.Text = "You want to map client order screen with  custom workspace ? Enter details here.";
            // 
            // groupBox5
            // 
            this.groupBox5.BackColor = System.Drawing.Color.Transparent;
            this.groupBox5.Controls.Add(this.checkBox1);
            this.groupBox5.Controls.Add(this.label5);
            this.groupBox5.Controls.Add(this.groupBox2);
            this.groupBox5.Controls.Add(this.groupBox1);
            this.groupBox5.Controls.Add(this.ClientId);
            this.groupBox5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupBox5.Location = new System.Drawing.Point(48, 102);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(409, 202);
            this.groupBox5.TabIndex = 65;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "     Client Ma&pping";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.Location = new System.Drawing.Point(10, 1);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(15, 14);
            this.checkBox1.TabIndex = 65;
            this.checkBox1.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label5.Location = new System.Drawing.Point(48, 39);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(118, 13);
            this.label5.TabIndex = 3;
            this.label5.Text = "Client Identification";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radioButtonMargin);
            this.groupBox2.Controls.Add(this.radioButtonCash);
            this.groupBox2.Controls.Add(this.radioButtonBTST);
            this.groupBox2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupBox2.Location = new System.Drawing.Point(48, 131);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(312, 52);
            this.groupBox2.TabIndex = 64;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Product";
            // 
            // radioButtonMargin
            // 
            this.radioButtonMargin.AutoSize = true;
            this.radioButtonMargin.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.radioButtonMargin.Location = new System.Drawing.Point(161, 20);
            this.radioButtonMargin.Name = "radioButtonMargin";
            this.radioButtonMargin.Size = new System.Drawing.Size(67, 17);
            this.radioButtonMargin.TabIndex = 49;
            this.radioButtonMargin.Text = "Intraday";
            this.radioButtonMargin.UseVisualStyleBackColor = true;
            // 
            // radioButtonCash
            // 
            this.radioButtonCash.AutoSize = true;
            this.radioButtonCash.Checked = true;
            this.radioButtonCash.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.radioButtonCash.Location = new System.Drawing.Point(78, 20);
            this.radioButtonCash.Name = "radioButtonCash";
            this.radioButtonCash.Size = new System.Drawing.Size(49, 17);
            this.radioButtonCash.TabIndex = 48;
            this.radioButtonCash.TabStop = true;
            this.radioButtonCash.Text = "Cash";
            this.radioButtonCash.UseVisualStyleBackColor = true;
            // 
            // radioButtonBTST
            // 
            this.radioButtonBTST.AutoSize = true;
            this.radioButtonBTST.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.radioButtonBTST.Location = new System.Drawing.Point(249, 20);
            this.radioButtonBTST.Name = "radioButtonBTST";
            this.radioButtonBTST.Size = new System.Drawing.Size(49, 17);
            this.radioButtonBTST.TabIndex = 50;
            this.radioButtonBTST.Text = "BTST";
            this.radioButtonBTST.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButtonSL);
            this.groupBox1.Controls.Add(this.radioButtonLO);
            this.groupBox1.Controls.Add(this.radioButtonMO);
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupBox1.Location = new System.Drawing.Point(48, 70);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(312, 46);
            this.groupBox1.TabIndex = 63;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Order Type";
            // 
            // radioButtonSL
            // 
            this.radioButtonSL.AutoSize = true;
            this.radioButtonSL.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.radioButtonSL.Location = new System.Drawing.Point(249, 20);
            this.radioButtonSL.Name = "radioButtonSL";
            this.radioButtonSL.Size = new System.Drawing.Size(42, 17);
            this.radioButtonSL.TabIndex = 47;
            this.radioButtonSL.Text = "STL";
            this.radioButtonSL.UseVisualStyleBackColor = true;
            // 
            // radioButtonLO
            // 
            this.radioButtonLO.AutoSize = true;
            this.radioButtonLO.Checked = true;
            this.radioButtonLO.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.radioButtonLO.Location = new System.Drawing.Point(78, 20);
            this.radioButtonLO.Name = "radioButtonLO";
            this.radioButtonLO.Size = new System.Drawing.Size(44, 17);
            this.radioButtonLO.TabIndex = 46;
            this.radioButtonLO.TabStop = true;
            this.radioButtonLO.Text = "LMT";
            this.radioButtonLO.UseVisualStyleBackColor = true;
            // 
            // radioButtonMO
            // 
            this.radioButtonMO.AutoSize = true;
            this.radioButtonMO.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.radioButtonMO.Location = new System.Drawing.Point(161, 20);
            this.radioButtonMO.Name = "radioButtonMO";
            this.radioButtonMO.Size = new System.Drawing.Size(45, 17);
            this.radioButtonMO.TabIndex = 45;
            this.radioButtonMO.Text = "MKT";
            this.radioButtonMO.UseVisualStyleBackColor = true;
            // 
            // ClientId
            // 
            this.ClientId.BackColor = System.Drawing.Color.White;
            this.ClientId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ClientId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ClientId.Location = new System.Drawing.Point(175, 35);
            this.ClientId.Name = "ClientId";
            this.ClientId.Size = new System.Drawing.Size(185, 21);
            this.ClientId.TabIndex = 40;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.label12.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label12.Location = new System.Drawing.Point(23, 14);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(120, 14);
            this.label12.TabIndex = 1;
            this.label12.Text = "Client Information";
            // 
            // btnCancel1
            // 
            this.btnCancel1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel1.Location = new System.Drawing.Point(402, 338);
            this.btnCancel1.Name = "btnCancel1";
            this.btnCancel1.Size = new System.Drawing.Size(83, 22);
            this.btnCancel1.TabIndex = 62;
            this.btnCancel1.Text = "&Cancel";
            this.btnCancel1.UseVisualStyleBackColor = true;
            this.btnCancel1.Click += new System.EventHandler(this.btnCancelS2_Click);
            // 
            // btnFinish
            // 
            this.btnFinish.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFinish.Location = new System.Drawing.Point(309, 338);
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.Size = new System.Drawing.Size(83, 22);
            this.btnFinish.TabIndex = 60;
            this.btnFinish.Text = "&Finish";
            this.btnFinish.UseVisualStyleBackColor = true;
            this.btnFinish.Click += new System.EventHandler(this.btnFinish_Click);
            // 
            // btnBack1
            // 
            this.btnBack1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBack1.Location = new System.Drawing.Point(216, 338);
            this.btnBack1.Name = "btnBack1";
            this.btnBack1.Size = new System.Drawing.Size(83, 22);
            this.btnBack1.TabIndex = 61;
            this.btnBack1.Text = "< &Back";
            this.btnBack1.UseVisualStyleBackColor = true;
            this.btnBack1.Click += new System.EventHandler(this.btnBack1_Click);
            // 
            // panelStart
            // 
            this.panelStart.BackgroundImage = global::Trading.Properties.Resources.custom_wspcreate;
            this.panelStart.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panelStart.Controls.Add(this.label3);
            this.panelStart.Controls.Add(this.label14);
            this.panelStart.Controls.Add(this.btnNextStart);
            this.panelStart.Controls.Add(this.btnCancelStart);
            this.panelStart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelStart.Location = new System.Drawing.Point(0, 0);
            this.panelStart.Name = "panelStart";
            this.panelStart.Size = new System.Drawing.Size(505, 372);
            this.panelStart.TabIndex = 46;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label3.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label3.Location = new System.Drawing.Point(47, 29);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(238, 23);
            this.label3.TabIndex = 52;
            this.label3.Text = "Create  New Workspace";
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.label14.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label14.Location = new System.Drawing.Point(95, 138);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(334, 52);
            this.label14.TabIndex = 0;
            this.label14.Text = "The custom workspace wizard allow you to create new workspace. This wizard guides" +
                " you through the steps to create  workspace including customer information.";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnNextStart
            // 
            this.btnNextStart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNextStart.Location = new System.Drawing.Point(309, 338);
            this.btnNextStart.Name = "btnNextStart";
            this.btnNextStart.Size = new System.Drawing.Size(83, 22);
            this.btnNextStart.TabIndex = 0;
            this.btnNextStart.Text = "&Next >";
            this.btnNextStart.UseVisualStyleBackColor = true;
            this.btnNextStart.Click += new System.EventHandler(this.btnNextStart_Click);
            // 
            // btnCancelStart
            // 
            this.btnCancelStart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancelStart.Location = new System.Drawing.Point(402, 338);
            this.btnCancelStart.Name = "btnCancelStart";
            this.btnCancelStart.Size = new System.Drawing.Size(83, 22);
            this.btnCancelStart.TabIndex = 1;
            this.btnCancelStart.Text = "&Cancel";
            this.btnCancelStart.UseVisualStyleBackColor = true;
            this.btnCancelStart.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // panelComponent
            // 
            this.panelComponent.BackColor = System.Drawing.SystemColors.Control;
            this.panelComponent.BackgroundImage = global::Trading.Properties.Resources.custom_wspcreate;
            this.panelComponent.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panelComponent.Controls.Add(this.label10);
            this.panelComponent.Controls.Add(this.label4);
            this.panelComponent.Controls.Add(this.groupBox4);
            this.panelComponent.Controls.Add(this.btnBack);
            this.panelComponent.Controls.Add(this.btnNext2);
            this.panelComponent.Controls.Add(this.btnCancelS2);
            this.panelComponent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelComponent.Location = new System.Drawing.Point(0, 0);
            this.panelComponent.Name = "panelComponent";
            this.panelComponent.Size = new System.Drawing.Size(505, 372);
            this.panelComponent.TabIndex = 18;
            this.panelComponent.Paint += new System.Windows.Forms.PaintEventHandler(this.panel2_Paint);
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label10.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label10.Location = new System.Drawing.Point(57, 37);
            this.label10.MinimumSize = new System.Drawing.Size(356, 27);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(356, 27);
            this.label10.TabIndex = 2;
            this.label10.Text = "You can select components for workspace. Select components  from the following l" +
                "ist";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.label4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label4.Location = new System.Drawing.Point(23, 14);
            this.label4.MinimumSize = new System.Drawing.Size(126, 14);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(126, 14);
            this.label4.TabIndex = 1;
            this.label4.Text = "Select Components";
            // 
            // groupBox4
            // 
            this.groupBox4.BackColor = System.Drawing.Color.Transparent;
            this.groupBox4.Controls.Add(this.chkResearchCalls);
            this.groupBox4.Controls.Add(this.chkportfolio);
            this.groupBox4.Controls.Add(this.chkIntraday);
            this.groupBox4.Controls.Add(this.chkTradeSummary);
            this.groupBox4.Controls.Add(this.chkOrderStatus);
            this.groupBox4.Controls.Add(this.label11);
            this.groupBox4.Controls.Add(this.chkIndex);
            this.groupBox4.Controls.Add(this.chkMBP);
            this.groupBox4.Controls.Add(this.chkIndexChart);
            this.groupBox4.Controls.Add(this.chkTimeSales);
            this.groupBox4.Controls.Add(this.chkMarket);
            this.groupBox4.Controls.Add(this.chkGraph);
            this.groupBox4.Controls.Add(this.chkTimeSalesAll);
            this.groupBox4.Controls.Add(this.chkMBO);
            this.groupBox4.Location = new System.Drawing.Point(60, 94);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(390, 223);
            this.groupBox4.TabIndex = 55;
            this.groupBox4.TabStop = false;
            // 
            // chkResearchCalls
            // 
            this.chkResearchCalls.AutoSize = true;
            this.chkResearchCalls.Location = new System.Drawing.Point(208, 186);
            this.chkResearchCalls.Name = "chkResearchCalls";
            this.chkResearchCalls.Size = new System.Drawing.Size(96, 17);
            this.chkResearchCalls.TabIndex = 50;
            this.chkResearchCalls.Text = "Research Calls";
            this.chkResearchCalls.UseVisualStyleBackColor = true;
            this.chkResearchCalls.Visible = false;
            // 
            // chkportfolio
            // 
            this.chkportfolio.AutoSize = true;
            this.chkportfolio.Location = new System.Drawing.Point(48, 150);
            this.chkportfolio.Name = "chkportfolio";
            this.chkportfolio.Size = new System.Drawing.Size(66, 17);
            this.chkportfolio.TabIndex = 49;
            this.chkportfolio.Text = "Portfolio";
            this.chkportfolio.UseVisualStyleBackColor = true;
            // 
            // chkIntraday
            // 
            this.chkIntraday.AutoSize = true;
            this.chkIntraday.Location = new System.Drawing.Point(208, 44);
            this.chkIntraday.Name = "chkIntraday";
            this.chkIntraday.Size = new System.Drawing.Size(108, 17);
            this.chkIntraday.TabIndex = 48;
            this.chkIntraday.Text = "Intraday Position";
            this.chkIntraday.UseVisualStyleBackColor = true;
            // 
            // chkTradeSummary
            // 
            this.chkTradeSummary.AutoSize = true;
            this.chkTradeSummary.Location = new System.Drawing.Point(48, 186);
            this.chkTradeSummary.Name = "chkTradeSummary";
            this.chkTradeSummary.Size = new System.Drawing.Size(101, 17);
            this.chkTradeSummary.TabIndex = 47;
            this.chkTradeSummary.Text = "Trade Summary";
            this.chkTradeSummary.UseVisualStyleBackColor = true;
            // 
            // chkOrderStatus
            // 
            this.chkOrderStatus.AutoSize = true;
            this.chkOrderStatus.Location = new System.Drawing.Point(208, 150);
            this.chkOrderStatus.Name = "chkOrderStatus";
            this.chkOrderStatus.Size = new System.Drawing.Size(88, 17);
            this.chkOrderStatus.TabIndex = 46;
            this.chkOrderStatus.Text = "Order Status";
            this.chkOrderStatus.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label11.Location = new System.Drawing.Point(46, 16);
            this.label11.MinimumSize = new System.Drawing.Size(341, 27);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(341, 27);
            this.label11.TabIndex = 45;
            this.label11.Text = "You must select at least one component for creating  workspace";
            // 
            // chkIndex
            // 
            this.chkIndex.AutoSize = true;
            this.chkIndex.Location = new System.Drawing.Point(48, 114);
            this.chkIndex.Name = "chkIndex";
            this.chkIndex.Size = new System.Drawing.Size(54, 17);
            this.chkIndex.TabIndex = 7;
            this.chkIndex.Text = "&Index";
            this.chkIndex.UseVisualStyleBackColor = true;
            // 
            // chkMBP
            // 
            this.chkMBP.AutoSize = true;
            this.chkMBP.Location = new System.Drawing.Point(49, 79);
            this.chkMBP.MinimumSize = new System.Drawing.Size(80, 17);
            this.chkMBP.Name = "chkMBP";
            this.chkMBP.Size = new System.Drawing.Size(80, 17);
            this.chkMBP.TabIndex = 6;
            this.chkMBP.Text = "M&BP Watch";
            this.chkMBP.UseVisualStyleBackColor = true;
            // 
            // chkIndexChart
            // 
            this.chkIndexChart.AutoSize = true;
            this.chkIndexChart.Location = new System.Drawing.Point(209, 114);
            this.chkIndexChart.MinimumSize = new System.Drawing.Size(81, 17);
            this.chkIndexChart.Name = "chkIndexChart";
            this.chkIndexChart.Size = new System.Drawing.Size(81, 17);
            this.chkIndexChart.TabIndex = 12;
            this.chkIndexChart.Text = "I&ndexChart";
            this.chkIndexChart.UseVisualStyleBackColor = true;
            // 
            // chkTimeSales
            // 
            this.chkTimeSales.AutoSize = true;
            this.chkTimeSales.Location = new System.Drawing.Point(48, 114);
            this.chkTimeSales.MinimumSize = new System.Drawing.Size(98, 17);
            this.chkTimeSales.Name = "chkTimeSales";
            this.chkTimeSales.Size = new System.Drawing.Size(98, 17);
            this.chkTimeSales.TabIndex = 8;
            this.chkTimeSales.Text = "Time And Sales";
            this.chkTimeSales.UseVisualStyleBackColor = true;
            // 
            // chkMarket
            // 
            this.chkMarket.AutoSize = true;
            this.chkMarket.Location = new System.Drawing.Point(49, 44);
            this.chkMarket.MinimumSize = new System.Drawing.Size(93, 17);
            this.chkMarket.Name = "chkMarket";
            this.chkMarket.Size = new System.Drawing.Size(93, 17);
            this.chkMarket.TabIndex = 5;
            this.chkMarket.Text = "&Market Watch";
            this.chkMarket.UseVisualStyleBackColor = true;
            // 
            // chkGraph
            // 
            this.chkGraph.AutoSize = true;
            this.chkGraph.Location = new System.Drawing.Point(208, 79);
            this.chkGraph.MinimumSize = new System.Drawing.Size(55, 17);
            this.chkGraph.Name = "chkGraph";
            this.chkGraph.Size = new System.Drawing.Size(55, 17);
            this.chkGraph.TabIndex = 11;
            this.chkGraph.Text = "&Graph";
            this.chkGraph.UseVisualStyleBackColor = true;
            // 
            // chkTimeSalesAll
            // 
            this.chkTimeSalesAll.AutoSize = true;
            this.chkTimeSalesAll.Location = new System.Drawing.Point(208, 44);
            this.chkTimeSalesAll.MinimumSize = new System.Drawing.Size(158, 17);
            this.chkTimeSalesAll.Name = "chkTimeSalesAll";
            this.chkTimeSalesAll.Size = new System.Drawing.Size(158, 17);
            this.chkTimeSalesAll.TabIndex = 10;
            this.chkTimeSalesAll.Text = "Time And Sales- All Symbols";
            this.chkTimeSalesAll.UseVisualStyleBackColor = true;
            // 
            // chkMBO
            // 
            this.chkMBO.AutoSize = true;
            this.chkMBO.Location = new System.Drawing.Point(208, 79);
            this.chkMBO.MinimumSize = new System.Drawing.Size(82, 17);
            this.chkMBO.Name = "chkMBO";
            this.chkMBO.Size = new System.Drawing.Size(82, 17);
            this.chkMBO.TabIndex = 36;
            this.chkMBO.Text = "MBO Watch";
            this.chkMBO.UseVisualStyleBackColor = true;
            // 
            // btnBack
            // 
            this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBack.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnBack.Location = new System.Drawing.Point(216, 338);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(83, 22);
            this.btnBack.TabIndex = 14;
            this.btnBack.Text = "<  &Back";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnNext2
            // 
            this.btnNext2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNext2.Location = new System.Drawing.Point(309, 338);
            this.btnNext2.Name = "btnNext2";
            this.btnNext2.Size = new System.Drawing.Size(83, 22);
            this.btnNext2.TabIndex = 13;
            this.btnNext2.Text = "&Next >";
            this.btnNext2.UseVisualStyleBackColor = true;
            this.btnNext2.Click += new System.EventHandler(this.btn_Next2_Click);
            // 
            // btnCancelS2
            // 
            this.btnCancelS2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancelS2.Location = new System.Drawing.Point(402, 338);
            this.btnCancelS2.Name = "btnCancelS2";
            this.btnCancelS2.Size = new System.Drawing.Size(83, 22);
            this.btnCancelS2.TabIndex = 15;
            this.btnCancelS2.Text = "&Cancel";
            this.btnCancelS2.UseVisualStyleBackColor = true;
            this.btnCancelS2.Click += new System.EventHandler(this.btnCancelS2_Click);
            // 
            // panelWspType
            // 
            this.panelWspType.BackgroundImage = global::Trading.Properties.Resources.custom_wspcreate;
            this.panelWspType.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panelWspType.Controls.Add(this.rdbtnMyPortfolio);
            this.panelWspType.Controls.Add(this.rdbtnDefaultType);
            this.panelWspType.Controls.Add(this.rdbtnIndexWsp);
            this.panelWspType.Controls.Add(this.rdbtnMFWsp);
            this.panelWspType.Controls.Add(this.label13);
            this.panelWspType.Controls.Add(this.label6);
            this.panelWspType.Controls.Add(this.label8);
            this.panelWspType.Controls.Add(this.btnWspTypeBack);
            this.panelWspType.Controls.Add(this.btnWspTypeCancel);
            this.panelWspType.Controls.Add(this.btnWspTypeNext);
            this.panelWspType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelWspType.Location = new System.Drawing.Point(0, 0);
            this.panelWspType.Name = "panelWspType";
            this.panelWspType.Size = new System.Drawing.Size(505, 372);
            this.panelWspType.TabIndex = 54;
            // 
            // rdbtnMyPortfolio
            // 
            this.rdbtnMyPortfolio.AutoSize = true;
            this.rdbtnMyPortfolio.BackColor = System.Drawing.Color.Transparent;
            this.rdbtnMyPortfolio.Enabled = false;
            this.rdbtnMyPortfolio.Location = new System.Drawing.Point(98, 192);
            this.rdbtnMyPortfolio.Name = "rdbtnMyPortfolio";
            this.rdbtnMyPortfolio.Size = new System.Drawing.Size(82, 17);
            this.rdbtnMyPortfolio.TabIndex = 27;
            this.rdbtnMyPortfolio.Text = "My Portfolio";
            this.rdbtnMyPortfolio.UseVisualStyleBackColor = false;
            this.rdbtnMyPortfolio.Visible = false;
            // 
            // rdbtnDefaultType
            // 
            this.rdbtnDefaultType.AutoSize = true;
            this.rdbtnDefaultType.BackColor = System.Drawing.Color.Transparent;
            this.rdbtnDefaultType.Checked = true;
            this.rdbtnDefaultType.Location = new System.Drawing.Point(98, 153);
            this.rdbtnDefaultType.Name = "rdbtnDefaultType";
            this.rdbtnDefaultType.Size = new System.Drawing.Size(87, 17);
            this.rdbtnDefaultType.TabIndex = 28;
            this.rdbtnDefaultType.TabStop = true;
            this.rdbtnDefaultType.Text = "Default Type";
            this.rdbtnDefaultType.UseVisualStyleBackColor = false;
            // 
            // rdbtnIndexWsp
            // 
            this.rdbtnIndexWsp.BackColor = System.Drawing.Color.Transparent;
            this.rdbtnIndexWsp.Location = new System.Drawing.Point(98, 183);
            this.rdbtnIndexWsp.Name = "rdbtnIndexWsp";
            this.rdbtnIndexWsp.Size = new System.Drawing.Size(150, 17);
            this.rdbtnIndexWsp.TabIndex = 75;
            this.rdbtnIndexWsp.TabStop = true;
            this.rdbtnIndexWsp.Text = "Index Workspace";
            this.rdbtnIndexWsp.UseVisualStyleBackColor = false;
            // 
            // rdbtnMFWsp
            // 
            this.rdbtnMFWsp.BackColor = System.Drawing.Color.Transparent;
            this.rdbtnMFWsp.Location = new System.Drawing.Point(98, 213);
            this.rdbtnMFWsp.Name = "rdbtnMFWsp";
            this.rdbtnMFWsp.Size = new System.Drawing.Size(150, 17);
            this.rdbtnMFWsp.TabIndex = 76;
            this.rdbtnMFWsp.TabStop = true;
            this.rdbtnMFWsp.Text = "Mutual Fund Workspace";
            this.rdbtnMFWsp.UseVisualStyleBackColor = false;
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Location = new System.Drawing.Point(50, 114);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(401, 15);
            this.label13.TabIndex = 54;
            this.label13.Text = "My portfolio creates your portfolio workspace. ";
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label6.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label6.Location = new System.Drawing.Point(57, 37);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(348, 27);
            this.label6.TabIndex = 2;
            this.label6.Text = "Choose a  Workspace Type";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.label8.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label8.Location = new System.Drawing.Point(23, 14);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(157, 14);
            this.label8.TabIndex = 1;
            this.label8.Text = "Custom Workspace Type";
            // 
            // btnWspTypeBack
            // 
            this.btnWspTypeBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnWspTypeBack.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnWspTypeBack.Location = new System.Drawing.Point(216, 338);
            this.btnWspTypeBack.Name = "btnWspTypeBack";
            this.btnWspTypeBack.Size = new System.Drawing.Size(83, 22);
            this.btnWspTypeBack.TabIndex = 51;
            this.btnWspTypeBack.Text = "<  &Back";
            this.btnWspTypeBack.UseVisualStyleBackColor = true;
            this.btnWspTypeBack.Click += new System.EventHandler(this.btnWspTypeBack_Click);
            // 
            // btnWspTypeCancel
            // 
            this.btnWspTypeCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnWspTypeCancel.Location = new System.Drawing.Point(402, 338);
            this.btnWspTypeCancel.Name = "btnWspTypeCancel";
            this.btnWspTypeCancel.Size = new System.Drawing.Size(83, 22);
            this.btnWspTypeCancel.TabIndex = 52;
            this.btnWspTypeCancel.Text = "&Cancel";
            this.btnWspTypeCancel.UseVisualStyleBackColor = true;
            this.btnWspTypeCancel.Click += new System.EventHandler(this.btnWspTypeCancel_Click);
            // 
            // btnWspTypeNext
            // 
            this.btnWspTypeNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnWspTypeNext.Location = new System.Drawing.Point(309, 338);
            this.btnWspTypeNext.Name = "btnWspTypeNext";
            this.btnWspTypeNext.Size = new System.Drawing.Size(83, 22);
            this.btnWspTypeNext.TabIndex = 50;
            this.btnWspTypeNext.Text = "&Next >";
            this.btnWspTypeNext.UseVisualStyleBackColor = true;
            this.btnWspTypeNext.Click += new System.EventHandler(this.btnWspTypeNext_Click);
            // 
            // CreateWorkspace
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(505, 372);
            this.Controls.Add(this.panelComponent);
            this.Controls.Add(this.panelWspName);
            this.Controls.Add(this.panelStart);
            this.Controls.Add(this.panelWspType);
            this.Controls.Add(this.panelLast);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CreateWorkspace";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Create Workspace";
            this.Load += new System.EventHandler(this.CreateWorkspace_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CreateWorkspace_KeyDown);
            this.panelWspName.ResumeLayout(false);
            this.panelWspName.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictWorkspace)).EndInit();
            this.gbxStyle.ResumeLayout(false);
            this.gbxStyle.PerformLayout();
            this.groupBoxIndex.ResumeLayout(false);
            this.groupBoxIndex.PerformLayout();
            this.panelLast.ResumeLayout(false);
            this.panelLast.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panelStart.ResumeLayout(false);
            this.panelStart.PerformLayout();
            this.panelComponent.ResumeLayout(false);
            this.panelComponent.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.panelWspType.ResumeLayout(false);
            this.panelWspType.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #region Constructor(s)
        public CreateWorkspace()
        {
        }

        /// <summary>
        /// Opens straight on the component panel with Back hidden, for a workspace whose name is
        /// already known. CreateWorkspaceS2 runs before the panel is shown so the style- and
        /// country-dependent boxes are already set.
        /// </summary>
        public CreateWorkspace(string WorkSpaceName)
        {
            InitializeComponent();
            Icon = MdiTrading.Appl_Ion;
            MFCreate = false;
            panelStart.Hide();
            panelWspType.Hide();
            panelWspName.Hide();
            panelLast.Hide();
            CreateWorkspaceS2();
            btnBack.Hide();
            panelComponent.Show();
            m_WorkspaceName = WorkSpaceName;
        }
        /// <summary>
        /// With bEditClientMapping true, only the client page is shown, filled from the active
        /// workspace's saved mapping. Otherwise the full wizard starts at the start panel, and Tabs
        /// is kept for the duplicate-name test.
        /// </summary>
        public CreateWorkspace(ArrayList Tabs, bool bEditClientMapping)
        {
            InitializeComponent();
            m_bEditWrkSpc = bEditClientMapping;
            IndexCreate = false;
            if (bEditClientMapping)// This is a Edit Client Mapping.
            {
                panelWspName.Hide();
                panelComponent.Hide();
                panelWspType.Hide();
                panelStart.Hide();
                panelLast.Show();
                btnBack1.Enabled = false;
                Text = "Edit Client Mapping for " + MdiTrading.m_ActiveWorkSpc.GetName();
                if (bEditClientMapping)
                {
                    rdbDocking.Checked = true;
                }
                // Restores the saved mapping. An order type other than LMT, MKT or STL leaves the
                // designer default LMT selected, while any product other than INTRADAY or CASH
                // selects BTST.
                CustomInfo info = MdiTrading.m_ActiveWorkSpc.m_CustomerInfo;
                if (info != null)
                {
                    checkBox1.Checked = true;
                    if (info.orderType == "LMT")
                        radioButtonLO.Checked = true;
                    else if (info.orderType == "MKT")
                        radioButtonMO.Checked = true;
                    else if (info.orderType == "STL")
                        radioButtonSL.Checked = true;
                    if (info.product == "INTRADAY")
                        radioButtonMargin.Checked = true;
                    else if (info.product == "CASH")
                        radioButtonCash.Checked = true;
                    else
                        radioButtonBTST.Checked = true;
                    ClientId.Text = info.clientCode;

                }
                else
                {
                    checkBox1.Checked = false;
                }
                // Called directly because assigning Checked the value it already holds raises no
                // CheckedChanged. This syncs the enabled state of the client controls and, for a
                // client user, fills in their own code.
                checkBox1_CheckedChanged(null, null);
            }
            else // To create a custom workspace
            {
                checkBox1.Checked = true;
                txtWorkspaceName.Focus();
                panelWspName.Hide();
                panelWspType.Hide();
                panelComponent.Hide();
                panelLast.Hide();
                panelStart.Show();
                TabNames = Tabs;
                btnNextStart.Focus();
                // Same sync as in the edit branch, here with the mapping box checked.
                checkBox1_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// Edits the components of the active workspace. Each open form in forms ticks the box for
        /// its exact runtime type, so a Finish rebuilds m_WorkspaceDetails from the boxes.
        /// </summary>
        public CreateWorkspace(ArrayList forms)
        {
            InitializeComponent();
            IndexCreate = false;
            panelWspName.Hide();
            panelComponent.Show();
            panelWspType.Hide();
            panelStart.Hide();
            panelLast.Hide();
            btnBack.Enabled = false;
            Text = "Edit Workspace Components for " + MdiTrading.m_ActiveWorkSpc.GetName();
            // Forcing Splitter before CreateWorkspaceS2 sets STYLE_SPLITTER. Order Status and
            // Trade Summary are then hidden, and SetWatches will not add them even if ticked
            // below.
            rdbSplitter.Checked = true;
            CreateWorkspaceS2();

            foreach (object type in forms)
            {
                // GetType equality matches the exact class only, so an instance of a subclass of
                // any listed form ticks nothing.
                if (type.GetType() == typeof(Watch))
                {
                    chkMarket.Checked = true;
                }
                else if (type.GetType() == typeof(MBO))
                {
                    chkMBO.Checked = true;
                }
                else if (type.GetType() == typeof(Index))
                {
                    chkIndex.Checked = true;
                }
                else if (type.GetType() == typeof(FAOMBPForm))
                {
                    chkMBP.Checked = true;
                }
                else if (type.GetType() == typeof(TimeSales))
                {
                    chkTimeSales.Checked = true;
                }
                else if (type.GetType() == typeof(TimeSalesAll))
                {
                    chkTimeSalesAll.Checked = true;
                }
                else if (type.GetType() == typeof(Chart))
                {
                    // Both charts are one class, so the window title "Index Chart" is what
                    // separates the index chart from an ordinary graph.
                    Chart form = (Chart)type;
                    if (form.Text == "Index Chart")
                        chkIndexChart.Checked = true;
                    else
                        chkGraph.Checked = true;
                }
                else if (type.GetType() == typeof(OrderStatus))
                {
                    chkOrderStatus.Checked = true;
                }
                else if (type.GetType() == typeof(Trade_Summary))
                {
                    chkTradeSummary.Checked = true;
                }
                else if (type.GetType() == typeof(IntradayPosition))
                {
                    chkIntraday.Checked = true;
                }
                else if (type.GetType() == typeof(PositionForm) ||
                    type.GetType() == typeof(PositionFormOld))
                {
                    chkportfolio.Checked = true;
                }
                else if (type.GetType() == typeof(frmUserwiseAdminMessageReport))
                {
                    chkResearchCalls.Checked = true;
                }
            }
            // True only while the saved mapping is restored and cleared before returning, so a
            // Finish from this dialog still runs SetWatches.
            m_bEditWrkSpc = true;
            CustomInfo info = MdiTrading.m_ActiveWorkSpc.m_CustomerInfo;
            if (info != null)
            {
                checkBox1.Checked = true;
                if (info.orderType == "LMT")
                    radioButtonLO.Checked = true;
                else if (info.orderType == "MKT")
                    radioButtonMO.Checked = true;
                else if (info.orderType == "STL")
                    radioButtonSL.Checked = true;
                if (info.product == "INTRADAY")
                    radioButtonMargin.Checked = true;
                else if (info.product == "CASH")
                    radioButtonCash.Checked = true;
                else
                    radioButtonBTST.Checked = true;
                ClientId.Text = info.clientCode;
            }
            else
            {
                checkBox1.Checked = false;
            }
            checkBox1_CheckedChanged(null, null);
            m_bEditWrkSpc = false;
        }
        #endregion
        #region Helper Method(s)
        /// <summary>
        /// Adjusts the type choices when the form loads. The FO segment hides the Index and Mutual
        /// Fund options first. The NSEMF exchange test then sets Mutual Fund visibility again, so
        /// that option follows the exchange list alone.
        /// </summary>
        private void CreateWorkspace_Load(object sender, EventArgs e)
        {
            if (MdiTrading.TestSegment.Equals("FO"))
            {
                rdbtnIndexWsp.Hide();
                rdbtnMFWsp.Hide();
            }

            if (MdiTrading.CurrentExchanges.ContainsKey("NSEMF"))
                rdbtnMFWsp.Visible=true;
            else
                rdbtnMFWsp.Visible = false;

            label13.Visible = false;//portfolio label
        }

        /// <summary>
        /// Reports whether the dialog ended through Finish.
        /// </summary>
        public bool WorkspaceS1CreatedYesNo()
        {
            return Create;
        }

        private void rdbDocking_CheckedChanged(object sender, System.EventArgs e)
        {
            pictWorkspace.Image = Properties.Resources.docking;
        }

        private void rdbSplitter_CheckedChanged(object sender, System.EventArgs e)
        {
            pictWorkspace.Image = Properties.Resources.splitter;
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            ButtonCancelClick();
        }

        private void btnNext_Click(object sender, System.EventArgs e)
        {
            ButtonNextClick();
        }

        /// <summary>
        /// Accepts a non-blank name that TabNames and MdiTrading.DefWrkSpacesList don't already
        /// hold under a case-insensitive comparison. On success it calls CreateWorkspaceS2 and
        /// returns true. Otherwise it shows a message, clears and focuses the name box, and returns
        /// false. Example: with a tab "Main", input "MAIN" is refused as a duplicate, and "   " is
        /// refused as blank.
        /// </summary>
        public bool CheckWspName(string strWspname)
        {
            bool bWspname = false;
            if (strWspname.Trim() != "")
            {
                // Stored before the duplicate test, so the field also keeps a rejected name. Only
                // the blank test trims; the stored and compared text is untrimmed.
                m_WorkspaceName = strWspname;

                foreach (string Name in TabNames)
                {
                    if (m_WorkspaceName.Equals(Name, StringComparison.OrdinalIgnoreCase))
                    {
                        bWspname = true;
                        break;
                    }
                }
                if (!bWspname)
                {
                    foreach (string Name in MdiTrading.DefWrkSpacesList)
                    {
                        if (m_WorkspaceName.Equals(Name, StringComparison.OrdinalIgnoreCase))
                        {
                            bWspname = true;
                            break;
                        }
                    }
                }
                if (bWspname)
                {
                    // The three messages differ by case: the My Portfolio name, an Index
                    // workspace, or any other duplicate.
                    if (strWspname.Equals("My Portfolio"))
                        MessageBox.Show(MdiTrading.resources.GetString("My Portfolio Exist"), MdiTrading.resources.GetString("message9"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    else if (IndexCreate)
                        MessageBox.Show("Workspace already Created.", "Exists", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    else
                        MessageBox.Show(MdiTrading.resources.GetString("message8"), MdiTrading.resources.GetString("message9"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    // The name box is cleared even when the duplicate name came from the index
                    // combos.
                    txtWorkspaceName.Clear();
                    txtWorkspaceName.Focus();
                    return false;
                }
                else
                {
                    // The style radios are read here, so later steps see the style that was set
                    // when the name was accepted.
                    CreateWorkspaceS2();
                    return true;
                }
            }
            else
            {
                MessageBox.Show(MdiTrading.resources.GetString("message10"), MdiTrading.resources.GetString("message9"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                txtWorkspaceName.Focus();
                return false;
            }
        }

        /// <summary>
        /// Leaves Create false so the caller sees the dialog as cancelled; Escape and every Cancel
        /// button end here.
        /// </summary>
        public void ButtonCancelClick()
        {
            Create = false;
            Close();
        }

        /// <summary>
        /// Runs the component-count limits first, then moves on from whichever panel is visible.
        /// The path runs start, type, name, then components for Splitter or straight to the client
        /// page for Docking and Mutual Fund, and then Finish. The Index type always goes from the
        /// name page to components.
        /// </summary>
        public void ButtonNextClick()
        {
            int comp_count = 0;
            // Counts checked boxes in groupBox4, hidden ones included, since Checked does not
            // depend on visibility.
            foreach (Control ctrl in groupBox4.Controls)
            {
                if (ctrl is CheckBox)
                {
                    if (((CheckBox)ctrl).Checked)
                    {
                        comp_count++;
                    }
                }
            }
            // Portfolio allows at most two others: Portfolio, Market Watch, Index and Graph give 4
            // > 3 and are refused. Without Portfolio the cap is five, so a sixth ticked box is
            // refused. These tests come before the panel tests, so an over-limit selection blocks
            // Next on every panel.
            if (chkportfolio.Checked && comp_count > 3)
            {
                MessageBox.Show("You can add only two component with portfolio in a workspace.", MdiTrading.resources.GetString("message162"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                return;
            }
            else if (comp_count > 5)
            {
                MessageBox.Show(MdiTrading.resources.GetString("FiveComponentOnly"), MdiTrading.resources.GetString("message162"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                return;
            }
            else if (panelStart.Visible)
            {
                panelStart.Hide();
                panelWspType.Show();
                rdbtnDefaultType.Focus();
            }
            else if (panelWspType.Visible)
            {
                panelWspType.Hide();
                // Index type: the index combos take the place of the name and style group, and the
                // heading changes to match.
                if (rdbtnIndexWsp.Checked)
                {
                    setIndexSymbol();
                    // No exchange has indices to offer, so the type panel is shown again and the
                    // wizard stays on that step.
                    if (cmbExchange.Items.Count == 0)
                    {
                        panelWspType.Show();
                        MessageBox.Show("No data available to create Index workspace.", "Cannot create Index workspace", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                        return;
                    }
                    groupBox3.Visible = false;
                    groupBoxIndex.Visible = true;
                    label1.Text = "Create Index Workspace";
                    label9.Visible = false;
                    cmbExchange.Focus();
                }
                else
                {
                    groupBox3.Visible = true;
                    // The picture is set from the current radio each time the name page opens.
                    pictWorkspace.Image = rdbSplitter.Checked ? Properties.Resources.splitter : Properties.Resources.docking;
                    if (!rdbtnMFWsp.Checked)
                        label1.Text = "Create Custom Workspace";
                    else
                        label1.Text = "Create Mutual Fund Workspace";
                    label9.Visible = true;
                    groupBoxIndex.Visible = false;
                    txtWorkspaceName.Focus();
                }
                panelWspName.Show();
            }
            else if (panelWspName.Visible)
            {
                // CheckWspName runs only for the visible group. Its call to CreateWorkspaceS2 must
                // come before m_wrkSpcStyle is read below.
                if (groupBox3.Visible && CheckWspName(txtWorkspaceName.Text))
                {
                    panelWspName.Hide();

                    if (!rdbtnMFWsp.Checked)
                    {
                        // Docking skips the component panel and goes straight to the client page.
                        if (m_wrkSpcStyle == WorkSpaceStyle.STYLE_CASCADE)
                        {
                            panelComponent.Hide();
                            panelLast.Show();
                        }
                        else
                        {
                            panelComponent.Show();
                        }
                        chkMarket.Focus();
                    }
                    else
                        panelLast.Show();// if mutual fund selected

                }
                else if (groupBoxIndex.Visible && CheckWspName(cmbExchange.Text.Trim() + "-" + cmbIndexName.Text.Trim()))
                {
                    // Index workspaces always go on to the component panel, whatever the style
                    // radios say.
                    m_Venue = cmbExchange.Text.Trim();
                    m_IndexName = cmbIndexName.Text.Trim();
                    panelWspName.Hide();
                    panelComponent.Show();
                    chkMarket.Focus();
                }
            }
            else if (panelComponent.Visible && IsSelectComponents())
            {
                // When IsSelectComponents refuses, it shows its own message and the component
                // panel stays.
                panelComponent.Hide();
                panelLast.Show();
                ClientId.Focus();
            }
            else if (panelLast.Visible)
            {
                // Reached from btnFinish_Click or Enter, and both run the client-code test before
                // calling this.
                FinishClick();
            }
        }
        /// <summary>
        /// Steps one panel back. From the client page it returns to components, or to the name page
        /// for Docking and Mutual Fund, since those paths skipped components.
        /// </summary>
        public void ButtonBackClick()
        {
            if (panelWspType.Visible)
            {
                panelWspType.Hide();
                panelStart.Show();
            }
            else if (panelWspName.Visible)
            {
                panelWspName.Hide();
                panelWspType.Show();
            }
            else if (panelComponent.Visible)
            {
                panelComponent.Hide();
                panelWspName.Show();
            }

            // Tested after the chain; the branches above never show panelLast, so one call moves
            // back at most one step.
            if (panelLast.Visible)
            {
                panelLast.Hide();
                if (!rdbtnMFWsp.Checked)
                {
                    if (m_wrkSpcStyle == WorkSpaceStyle.STYLE_CASCADE)
                    {
                        panelWspName.Show();
                    }
                    else
                    {
                        panelComponent.Show();
                    }
                }

                else
                    panelWspName.Show();//MF Selected
            }
        }

        /// <summary>
        /// Fills the exchange combo with current exchanges that have at least one index in
        /// ExchangeHelper.IndexHelpDictionary. Selecting the first entry raises
        /// cmbExchange_SelectedIndexChanged, which fills the index combo. An empty exchange combo
        /// tells ButtonNextClick that no Index workspace can be made.
        /// </summary>
        private void setIndexSymbol()
        {
            // Cleared first so returning to the Index step does not add the same exchanges twice.
            cmbExchange.Items.Clear();
            if (ExchangeHelper.IndexHelpDictionary.Keys.Count > 0)
            {
                foreach (string exchange in ExchangeHelper.IndexHelpDictionary.Keys)
                {
                    if (MdiTrading.CurrentExchanges.ContainsKey(exchange))
                    {
                        if (ExchangeHelper.IndexHelpDictionary[exchange].IndexAndSymbol.Count > 0)
                            cmbExchange.Items.Add(exchange);
                    }
                }
            }
            if (cmbExchange.Items.Count > 0)
            {
                cmbExchange.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// Turns the ticked boxes into form keys in a fixed order: Watch, MBO, Index, FAOMBPForm,
        /// TimeSales, TimeSalesAll, Chart, IndexChart, then OrderStatus and Trade_Summary in
        /// Docking only, then IntradayPosition, Portfolio and Researchcalls. Example: Splitter with
        /// Market Watch and Graph ticked gives [Watch, Chart].
        /// </summary>
        public void SetWatches()
        {
            m_WorkspaceDetails = new ArrayList();
            // In docking (STYLE_CASCADE) mode and for a Mutual Fund workspace the components panel
            // is skipped, so Watch is always added and such a workspace never ends up empty.
            if (chkMarket.Checked || (m_wrkSpcStyle == WorkSpaceStyle.STYLE_CASCADE) || rdbtnMFWsp.Checked)
            {
                m_WorkspaceDetails.Add("Watch");
            }
            if (chkMBO.Checked)
            {
                m_WorkspaceDetails.Add("MBO");
            }
            if (chkIndex.Checked)
            {
                m_WorkspaceDetails.Add("Index");
            }
            // MBP is added only for country codes IN and SA; under any other code a ticked MBP box
            // adds nothing.
            if (chkMBP.Checked && MdiTrading.strCountryCode.Equals("IN"))
            {
                m_WorkspaceDetails.Add("FAOMBPForm");
            }
            if (chkMBP.Checked && MdiTrading.strCountryCode.Equals("SA"))
            {
                m_WorkspaceDetails.Add("FAOMBPForm");
            }

            if (chkTimeSales.Checked)
            {
                m_WorkspaceDetails.Add("TimeSales");
            }
            if (chkTimeSalesAll.Checked)
            {
                m_WorkspaceDetails.Add("TimeSalesAll");
            }
            if (chkGraph.Checked)
            {
                m_WorkspaceDetails.Add("Chart");
            }
            if (chkIndexChart.Checked)
            {
                m_WorkspaceDetails.Add("IndexChart");
            }
            // Order Status and Trade Summary are added only in Docking style, the only style in
            // which CreateWorkspaceS2 shows their boxes.
            if ((m_wrkSpcStyle == WorkSpaceStyle.STYLE_CASCADE))
            {
                if (chkOrderStatus.Checked)
                {
                    m_WorkspaceDetails.Add("OrderStatus");
                }
                if (chkTradeSummary.Checked)
                {
                    m_WorkspaceDetails.Add("Trade_Summary");
                }
            }
            if (chkIntraday.Checked)
            {
                m_WorkspaceDetails.Add("IntradayPosition");
            }
            if (chkportfolio.Checked)
            {
                m_WorkspaceDetails.Add("Portfolio");
            }
            if (chkResearchCalls.Checked)
            {
                m_WorkspaceDetails.Add("Researchcalls");
            }
        }

        /// <summary>
        /// Sets m_wrkSpcStyle from the style radios and shows the component boxes that fit the
        /// style, the country code and the third-party graph setting. Later blocks override earlier
        /// ones: a SHOWTHIRDPARTYGRAPH value of 1 hides Graph and Index Chart even for IN, and any
        /// other value shows them even for SA.
        /// </summary>
        public void CreateWorkspaceS2()
        {
            if (rdbDocking.Checked)
            {
                panelComponent.Hide();//If Cascade Style selected, we don't need panel two, we directly call panel three, so hide this.

                m_wrkSpcStyle = WorkSpaceStyle.STYLE_CASCADE;
                chkIntraday.Visible = true;
                chkIntraday.Enabled = true;
                chkOrderStatus.Visible = true;
                chkOrderStatus.Enabled = true;
                chkTradeSummary.Visible = true;
                chkTradeSummary.Enabled = true;

            }
            // Splitter hides Order Status and Trade Summary; Intraday Position keeps whatever
            // visibility it already has.
            if (rdbSplitter.Checked)
            {
                m_wrkSpcStyle = WorkSpaceStyle.STYLE_SPLITTER;
                chkOrderStatus.Visible = false;
                chkOrderStatus.Enabled = false;
                chkTradeSummary.Visible = false;
                chkTradeSummary.Enabled = false;
            }

            if (MdiTrading.strCountryCode.Equals("IN"))
            {
                chkGraph.Show();
                chkIndex.Show();
                chkIndexChart.Show();
                chkMBO.Hide();
                chkTimeSales.Hide();
                chkTimeSalesAll.Hide();
            }
            else if (MdiTrading.strCountryCode.Equals("SA"))
            {
                chkMBO.Show();
                chkTimeSales.Show();
                chkTimeSalesAll.Show();
                chkGraph.Hide();
                chkIndex.Hide();
                chkIndexChart.Hide();
            }

            if (Util.GetUltSettingInt("SHOWTHIRDPARTYGRAPH") == 1)
            {
                chkGraph.Hide();
                chkIndexChart.Hide();
            }
            else
            {
                chkGraph.Show();
                chkIndexChart.Show();
            }

        }

        #region Event Handler(s)
        private void btnCancelS2_Click(object sender, System.EventArgs e)
        {
            ButtonCancelClick();
        }

        /// <summary>
        /// Refuses to finish while mapping is on and the client code is empty. Otherwise it goes
        /// through ButtonNextClick, so the component-count limits run again before FinishClick.
        /// </summary>
        private void btnFinish_Click(object sender, System.EventArgs e)
        {
            if (checkBox1.Checked && ClientId.Text.Equals(""))
            {
                MessageBox.Show(MdiTrading.resources.GetString("message54"), MdiTrading.resources.GetString("message119"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                ClientId.Focus();
                return;
            }
            ButtonNextClick();
        }

        /// <summary>
        /// Sets Create and builds m_CutomerInfo from the radios, falling back to STL and BTST when
        /// neither earlier radio is checked. It fills m_WorkspaceDetails unless editing, records
        /// the Index or Mutual Fund type, and closes the form.
        /// </summary>
        public void FinishClick()
        {
            Create = true;
            if (checkBox1.Checked)
            {
                string orderType;
                if (radioButtonLO.Checked)
                    orderType = "LMT";
                else if (radioButtonMO.Checked)
                    orderType = "MKT";
                else
                    orderType = "STL";
                string product;
                if (radioButtonMargin.Checked)
                    product = "INTRADAY";
                else if (radioButtonCash.Checked)
                    product = "CASH";
                else
                    product = "BTST";
                m_CutomerInfo = new CustomInfo(ClientId.Text, orderType, product);
            }
            else
            {
                m_CutomerInfo = null;
            }
            if (!m_bEditWrkSpc)
            {
                SetWatches();
            }
            if (rdbtnIndexWsp.Checked)
            {
                IndexCreate = true;
            }
            if (rdbtnMFWsp.Checked)
            {
                MFCreate = true;
            }
            Close();
        }
        private void btnBack_Click(object sender, System.EventArgs e)
        {
            ButtonBackClick();
        }

        private void btnBack1_Click(object sender, System.EventArgs e)
        {
            ButtonBackClick();
        }

        private void btn_Next2_Click(object sender, System.EventArgs e)
        {
            ButtonNextClick();
        }
        #endregion
        #endregion

        private void panel2_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Requires Market Watch whenever MBP Watch is ticked, then at least one ticked box among
        /// the twelve listed. Research Calls is not in that list, so ticking it alone is refused.
        /// </summary>
        private bool IsSelectComponents()
        {
            if (chkMBP.Checked && !chkMarket.Checked)
            {
                MessageBox.Show("MBP Watch must be added along with Market Watch only"
                     , MdiTrading.resources.GetString(MdiTrading.AppName)
                     + MdiTrading.resources.GetString("message26")
                     , MessageBoxButtons.OK
                     , MessageBoxIcon.Asterisk
                     , MessageBoxDefaultButton.Button1
                     , MdiTrading.msgOptions);
                return false;
            }
            else if (chkMarket.Checked
             || chkMBO.Checked
             || chkMBP.Checked
             || chkIndex.Checked
             || chkGraph.Checked
             || chkIndexChart.Checked
             || chkTimeSales.Checked
             || chkTimeSalesAll.Checked
             || chkportfolio.Checked
             || chkTradeSummary.Checked
             || chkIntraday.Checked
             || chkOrderStatus.Checked)
            {

                return true;

            }
            else
            {
                MessageBox.Show(MdiTrading.resources.GetString("message56")
                    , MdiTrading.resources.GetString(MdiTrading.AppName)
                    + MdiTrading.resources.GetString("message26")
                    , MessageBoxButtons.OK
                    , MessageBoxIcon.Asterisk
                    , MessageBoxDefaultButton.Button1
                    , MdiTrading.msgOptions);
                return false;
            }
        }

        private void btnNextStart_Click(object sender, System.EventArgs e)
        {
            ButtonNextClick();
        }

        private void btnBackPanelWspName_Click(object sender, System.EventArgs e)
        {
            ButtonBackClick();
        }

        private void CreateWorkspace_KeyDown(object sender, KeyEventArgs e)
        {
            // With KeyPreview on, Enter goes through ButtonNextClick directly. On the last panel
            // it goes through btnFinish_Click so the client-code test still applies.
            if (e.KeyCode == Keys.Enter)
            {
                if (panelLast.Visible)
                    btnFinish_Click(null, null);
                else
                    ButtonNextClick();
            }
            // Escape cancels from any panel and leaves Create false.
            if (e.KeyCode == Keys.Escape)
            {
                ButtonCancelClick();
            }

        }

        /// <summary>
        /// Enables or disables the client code, order type and product controls along with the
        /// mapping box. For a client user, checking it forces the code to their own upper-cased
        /// user code and locks the box. Unchecking clears the code for every user.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            bool check = checkBox1.Checked;
            ClientId.Enabled = check;
            groupBox1.Enabled = check;
            groupBox2.Enabled = check;
            label5.Enabled = check;
            if (MdiTrading.UserDetails.m_bClient)
            {
                if (check)
                {
                    ClientId.Text = MdiTrading.UserDetails.m_UserCode.ToUpper();
                    ClientId.Enabled = false;
                    ClientId.BackColor = Color.White;
                }
            }
            if (!check)
                ClientId.Text = "";
        }

        private void btnWspTypeBack_Click(object sender, EventArgs e)
        {
            ButtonBackClick();
        }

        private void btnWspTypeNext_Click(object sender, EventArgs e)
        {
            ButtonNextClick();
        }

        private void btnWspTypeCancel_Click(object sender, EventArgs e)
        {
            ButtonCancelClick();
        }

        /// <summary>
        /// Finishes as a My Portfolio workspace. FinishClick builds m_WorkspaceDetails first, so
        /// the five position and chart keys are appended after the ticked components.
        /// </summary>
        private void MyPortfolioClick()
        {
            if (CheckWspName("My Portfolio"))
            {
                FinishClick();
                m_WorkspaceDetails.Add("CashPosition");
                m_WorkspaceDetails.Add("UnsettledPosition");
                m_WorkspaceDetails.Add("StockInHandPosition");
                m_WorkspaceDetails.Add("IntradayPosition");
                m_WorkspaceDetails.Add("Chart");
            }
        }

        /// <summary>
        /// Refills the index combo with the selected exchange's index names and selects the first.
        /// ButtonNextClick builds the Index workspace name from the two combo texts.
        /// </summary>
        private void cmbExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbIndexName.Items.Clear();
            if (cmbExchange.SelectedItem != null)
            {
                string selExchange = cmbExchange.Text;
                if (ExchangeHelper.IndexHelpDictionary.ContainsKey(selExchange))
                {
                    if (ExchangeHelper.IndexHelpDictionary[selExchange].IndexAndSymbol.Count > 0)
                    {
                        foreach (string indexName in ExchangeHelper.IndexHelpDictionary[selExchange].IndexAndSymbol.Keys)
                            cmbIndexName.Items.Add(indexName);
                    }
                }
            }
            if (cmbIndexName.Items.Count > 0)
            {
                cmbIndexName.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Lets through letters, digits, space and Backspace; any other typed character is
        /// swallowed by setting Handled.
        /// </summary>
        private void txtWorkspaceName_KeyPress(Object sender, KeyPressEventArgs e)
        {
            if (!char.IsLetterOrDigit(e.KeyChar))
            {
                char c = e.KeyChar;
                if (!c.Equals(' '))
                {
                    if (!e.KeyChar.Equals((char)Keys.Back))
                        e.Handled = true;
                }
            }
        }
        #endregion
    }
}
