// Designer layout of SPREADMBPForm (written for the form, whose first commit had no InitializeComponent):
// MBAForm's layout, which it forks, with the depth and values grids its code reads and the second leg's pickers.
namespace Trading
{
    partial class SPREADMBPForm
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmbBseSymbol = new System.Windows.Forms.ComboBox();
            this.cmbNseSymbol = new System.Windows.Forms.ComboBox();
            this.cmbBseScripCode = new System.Windows.Forms.ComboBox();
            this.cmbNseScripCode = new System.Windows.Forms.ComboBox();
            this.lblCode = new System.Windows.Forms.Label();
            this.cmbScripcode = new System.Windows.Forms.ComboBox();
            this.cmbSeries = new System.Windows.Forms.ComboBox();
            this.lblSeries = new System.Windows.Forms.Label();
            this.cmbExchange = new System.Windows.Forms.ComboBox();
            this.lblExchange = new System.Windows.Forms.Label();
            this.lblLine = new System.Windows.Forms.Label();
            this.cmbStrike = new System.Windows.Forms.ComboBox();
            this.cmbDate = new System.Windows.Forms.ComboBox();
            this.cmbSymbol = new System.Windows.Forms.ComboBox();
            this.cmbInstType = new System.Windows.Forms.ComboBox();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.cmbOptType = new System.Windows.Forms.ComboBox();
            this.lblOptType = new System.Windows.Forms.Label();
            this.StrikePrice = new System.Windows.Forms.Label();
            this.lblExpDate = new System.Windows.Forms.Label();
            this.lblSymbol = new System.Windows.Forms.Label();
            this.lblInsType = new System.Windows.Forms.Label();
            this.fgcFaoSymbols = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.fgcMBPFAO = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.lbl100000 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.fgcValues = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.tstripMBPAll = new System.Windows.Forms.ToolStrip();
            this.tslMBPAll = new System.Windows.Forms.ToolStripLabel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.mbpContextMnu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.colorFontSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveColumnSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFormSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cmbMCXSXCMSymbol = new System.Windows.Forms.ComboBox();
            this.cmbTadawulsymbol = new System.Windows.Forms.ComboBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbExchange2 = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbInstType2 = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbSymbol2 = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbSeries2 = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbDate2 = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbStrike2 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbOptType2 = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtDPRfloor = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtdprceil = new System.Windows.Forms.TextBox();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcFaoSymbols)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fgcMBPFAO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fgcValues)).BeginInit();
            this.tstripMBPAll.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.mbpContextMnu.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cmbMCXSXCMSymbol);
            this.panel1.Controls.Add(this.cmbTadawulsymbol);
            this.panel1.Controls.Add(this.cmbBseSymbol);
            this.panel1.Controls.Add(this.cmbNseSymbol);
            this.panel1.Controls.Add(this.cmbBseScripCode);
            this.panel1.Controls.Add(this.cmbNseScripCode);
            this.panel1.Controls.Add(this.lblCode);
            this.panel1.Controls.Add(this.cmbScripcode);
            this.panel1.Controls.Add(this.cmbSeries);
            this.panel1.Controls.Add(this.lblSeries);
            this.panel1.Controls.Add(this.cmbExchange);
            this.panel1.Controls.Add(this.lblExchange);
            this.panel1.Controls.Add(this.lblLine);
            this.panel1.Controls.Add(this.cmbStrike);
            this.panel1.Controls.Add(this.cmbDate);
            this.panel1.Controls.Add(this.cmbSymbol);
            this.panel1.Controls.Add(this.cmbInstType);
            this.panel1.Controls.Add(this.btnRefresh);
            this.panel1.Controls.Add(this.cmbOptType);
            this.panel1.Controls.Add(this.lblOptType);
            this.panel1.Controls.Add(this.StrikePrice);
            this.panel1.Controls.Add(this.lblExpDate);
            this.panel1.Controls.Add(this.lblSymbol);
            this.panel1.Controls.Add(this.lblInsType);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(698, 38);
            this.panel1.TabIndex = 1;
            // 
            // cmbBseSymbol
            // 
            this.cmbBseSymbol.DropDownHeight = 144;
            this.cmbBseSymbol.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbBseSymbol.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbBseSymbol.FormattingEnabled = true;
            this.cmbBseSymbol.IntegralHeight = false;
            this.cmbBseSymbol.Location = new System.Drawing.Point(243, 13);
            this.cmbBseSymbol.MaxDropDownItems = 5;
            this.cmbBseSymbol.Name = "cmbBseSymbol";
            this.cmbBseSymbol.Size = new System.Drawing.Size(93, 21);
            this.cmbBseSymbol.TabIndex = 6;
            this.cmbBseSymbol.SelectionChangeCommitted += new System.EventHandler(this.cmbBseSymbol_SelectionChangeCommitted);
            this.cmbBseSymbol.SelectedIndexChanged += new System.EventHandler(this.cmbBseSymbol_SelectedIndexChanged);
            this.cmbBseSymbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbBseSymbol_KeyDown);
            this.cmbBseSymbol.TextChanged += new System.EventHandler(this.cmbSymbol_TextChanged);
            // 
            // cmbNseSymbol
            // 
            this.cmbNseSymbol.DropDownHeight = 144;
            this.cmbNseSymbol.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbNseSymbol.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbNseSymbol.FormattingEnabled = true;
            this.cmbNseSymbol.IntegralHeight = false;
            this.cmbNseSymbol.Location = new System.Drawing.Point(243, 13);
            this.cmbNseSymbol.MaxDropDownItems = 5;
            this.cmbNseSymbol.Name = "cmbNseSymbol";
            this.cmbNseSymbol.Size = new System.Drawing.Size(93, 21);
            this.cmbNseSymbol.TabIndex = 7;
            this.cmbNseSymbol.SelectionChangeCommitted += new System.EventHandler(this.cmbNseSymbol_SelectionChangeCommitted);
            this.cmbNseSymbol.SelectedIndexChanged += new System.EventHandler(this.cmbNseSymbol_SelectedIndexChanged);
            this.cmbNseSymbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbNseSymbol_KeyDown);
            this.cmbNseSymbol.TextChanged += new System.EventHandler(this.cmbSymbol_TextChanged);
            // 
            // cmbBseScripCode
            // 
            this.cmbBseScripCode.DropDownHeight = 144;
            this.cmbBseScripCode.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbBseScripCode.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbBseScripCode.FormattingEnabled = true;
            this.cmbBseScripCode.IntegralHeight = false;
            this.cmbBseScripCode.Location = new System.Drawing.Point(69, 13);
            this.cmbBseScripCode.MaxDropDownItems = 5;
            this.cmbBseScripCode.Name = "cmbBseScripCode";
            this.cmbBseScripCode.Size = new System.Drawing.Size(95, 21);
            this.cmbBseScripCode.TabIndex = 2;
            this.cmbBseScripCode.SelectedIndexChanged += new System.EventHandler(this.cmbBseScripCode_SelectedIndexChanged);
            this.cmbBseScripCode.Leave += new System.EventHandler(this.Combo_Leave);
            this.cmbBseScripCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbScripcode_KeyPress);
            this.cmbBseScripCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbBseScripCode_KeyDown);
            // 
            // cmbNseScripCode
            // 
            this.cmbNseScripCode.DropDownHeight = 144;
            this.cmbNseScripCode.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbNseScripCode.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbNseScripCode.FormattingEnabled = true;
            this.cmbNseScripCode.IntegralHeight = false;
            this.cmbNseScripCode.Location = new System.Drawing.Point(69, 13);
            this.cmbNseScripCode.MaxDropDownItems = 5;
            this.cmbNseScripCode.Name = "cmbNseScripCode";
            this.cmbNseScripCode.Size = new System.Drawing.Size(95, 21);
            this.cmbNseScripCode.TabIndex = 3;
            this.cmbNseScripCode.SelectedIndexChanged += new System.EventHandler(this.cmbNseScripCode_SelectedIndexChanged);
            this.cmbNseScripCode.Leave += new System.EventHandler(this.Combo_Leave);
            this.cmbNseScripCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbScripcode_KeyPress);
            this.cmbNseScripCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbNseScripCode_KeyDown);
            // 
            // lblCode
            // 
            this.lblCode.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCode.Location = new System.Drawing.Point(69, -1);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(71, 13);
            this.lblCode.TabIndex = 58;
            this.lblCode.Text = "Scrip.Code";
            // 
            // cmbScripcode
            // 
            this.cmbScripcode.DropDownHeight = 144;
            this.cmbScripcode.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbScripcode.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbScripcode.FormattingEnabled = true;
            this.cmbScripcode.IntegralHeight = false;
            this.cmbScripcode.Location = new System.Drawing.Point(69, 13);
            this.cmbScripcode.MaxDropDownItems = 5;
            this.cmbScripcode.Name = "cmbScripcode";
            this.cmbScripcode.Size = new System.Drawing.Size(95, 21);
            this.cmbScripcode.TabIndex = 1;
            this.cmbScripcode.SelectedIndexChanged += new System.EventHandler(this.cmbScripcode_SelectedIndexChanged);
            this.cmbScripcode.Leave += new System.EventHandler(this.Combo_Leave);
            this.cmbScripcode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbScripcode_KeyPress);
            this.cmbScripcode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbScripcode_KeyDown);
            // 
            // cmbSeries
            // 
            this.cmbSeries.DropDownHeight = 144;
            this.cmbSeries.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSeries.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbSeries.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSeries.FormattingEnabled = true;
            this.cmbSeries.IntegralHeight = false;
            this.cmbSeries.Location = new System.Drawing.Point(340, 13);
            this.cmbSeries.MaxDropDownItems = 5;
            this.cmbSeries.Name = "cmbSeries";
            this.cmbSeries.Size = new System.Drawing.Size(40, 21);
            this.cmbSeries.TabIndex = 8;
            this.cmbSeries.SelectedIndexChanged += new System.EventHandler(this.cmbSeries_SelectedIndexChanged);
            this.cmbSeries.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbSeries_KeyDown);
            // 
            // lblSeries
            // 
            this.lblSeries.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSeries.Location = new System.Drawing.Point(340, -1);
            this.lblSeries.Name = "lblSeries";
            this.lblSeries.Size = new System.Drawing.Size(43, 13);
            this.lblSeries.TabIndex = 56;
            this.lblSeries.Text = "Series";
            // 
            // cmbExchange
            // 
            this.cmbExchange.DropDownHeight = 144;
            this.cmbExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExchange.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbExchange.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbExchange.FormattingEnabled = true;
            this.cmbExchange.IntegralHeight = false;
            this.cmbExchange.Location = new System.Drawing.Point(5, 13);
            this.cmbExchange.MaxDropDownItems = 5;
            this.cmbExchange.Name = "cmbExchange";
            this.cmbExchange.Size = new System.Drawing.Size(60, 21);
            this.cmbExchange.TabIndex = 0;
            this.cmbExchange.SelectionChangeCommitted += new System.EventHandler(this.cmbExchange_SelectionChangeCommitted);
            this.cmbExchange.SelectedIndexChanged += new System.EventHandler(this.cmbExchange_SelectedIndexChanged);
            this.cmbExchange.Leave += new System.EventHandler(this.cmbExchange_Leave);
            this.cmbExchange.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbExchange_KeyDown);
            // 
            // lblExchange
            // 
            this.lblExchange.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExchange.Location = new System.Drawing.Point(5, -1);
            this.lblExchange.Name = "lblExchange";
            this.lblExchange.Size = new System.Drawing.Size(60, 13);
            this.lblExchange.TabIndex = 54;
            this.lblExchange.Text = "Exchange";
            // 
            // lblLine
            // 
            this.lblLine.BackColor = System.Drawing.Color.Black;
            this.lblLine.Location = new System.Drawing.Point(1, 37);
            this.lblLine.Name = "lblLine";
            this.lblLine.Size = new System.Drawing.Size(712, 3);
            this.lblLine.TabIndex = 52;
            this.lblLine.Visible = false;
            // 
            // cmbStrike
            // 
            this.cmbStrike.DropDownHeight = 144;
            this.cmbStrike.Enabled = false;
            this.cmbStrike.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbStrike.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbStrike.FormattingEnabled = true;
            this.cmbStrike.IntegralHeight = false;
            this.cmbStrike.Location = new System.Drawing.Point(463, 13);
            this.cmbStrike.MaxDropDownItems = 5;
            this.cmbStrike.Name = "cmbStrike";
            this.cmbStrike.Size = new System.Drawing.Size(74, 21);
            this.cmbStrike.TabIndex = 11;
            this.cmbStrike.SelectionChangeCommitted += new System.EventHandler(this.cmbStrike_SelectionChangeCommitted);
            this.cmbStrike.Leave += new System.EventHandler(this.cmbStrike_Leave);
            this.cmbStrike.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbStrike_KeyPress);
            this.cmbStrike.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbStrike_KeyDown);
            // 
            // cmbDate
            // 
            this.cmbDate.DropDownHeight = 144;
            this.cmbDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDate.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbDate.FormattingEnabled = true;
            this.cmbDate.IntegralHeight = false;
            this.cmbDate.Location = new System.Drawing.Point(384, 13);
            this.cmbDate.MaxDropDownItems = 5;
            this.cmbDate.Name = "cmbDate";
            this.cmbDate.Size = new System.Drawing.Size(75, 21);
            this.cmbDate.TabIndex = 9;
            this.cmbDate.SelectionChangeCommitted += new System.EventHandler(this.cmbDate_SelectionChangeCommitted);
            this.cmbDate.SelectedIndexChanged += new System.EventHandler(this.cmbDate_SelectedIndexChanged);
            this.cmbDate.Leave += new System.EventHandler(this.cmbDate_Leave);
            this.cmbDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbDate_KeyDown);
            // 
            // cmbSymbol
            // 
            this.cmbSymbol.DropDownHeight = 144;
            this.cmbSymbol.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbSymbol.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSymbol.FormattingEnabled = true;
            this.cmbSymbol.IntegralHeight = false;
            this.cmbSymbol.Location = new System.Drawing.Point(243, 13);
            this.cmbSymbol.MaxDropDownItems = 5;
            this.cmbSymbol.Name = "cmbSymbol";
            this.cmbSymbol.Size = new System.Drawing.Size(93, 21);
            this.cmbSymbol.TabIndex = 5;
            this.cmbSymbol.SelectionChangeCommitted += new System.EventHandler(this.cmbSymbol_SelectionChangeCommitted);
            this.cmbSymbol.SelectedIndexChanged += new System.EventHandler(this.cmbSymbol_SelectedIndexChanged);
            this.cmbSymbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbSymbol_KeyDown);
            this.cmbSymbol.TextChanged += new System.EventHandler(this.cmbSymbol_TextChanged);
            // 
            // cmbInstType
            // 
            this.cmbInstType.DropDownHeight = 144;
            this.cmbInstType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInstType.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbInstType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbInstType.FormattingEnabled = true;
            this.cmbInstType.IntegralHeight = false;
            this.cmbInstType.Location = new System.Drawing.Point(168, 13);
            this.cmbInstType.MaxDropDownItems = 5;
            this.cmbInstType.Name = "cmbInstType";
            this.cmbInstType.Size = new System.Drawing.Size(71, 21);
            this.cmbInstType.TabIndex = 4;
            this.cmbInstType.SelectionChangeCommitted += new System.EventHandler(this.cmbInstType_SelectionChangeCommitted);
            this.cmbInstType.SelectedIndexChanged += new System.EventHandler(this.cmbInstType_SelectedIndexChanged);
            this.cmbInstType.Leave += new System.EventHandler(this.cmbInstType_Leave);
            this.cmbInstType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbInstType_KeyDown);
            // 
            // btnRefresh
            // 
            this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefresh.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRefresh.Location = new System.Drawing.Point(586, 11);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(66, 23);
            this.btnRefresh.TabIndex = 13;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // cmbOptType
            // 
            this.cmbOptType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOptType.Enabled = false;
            this.cmbOptType.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbOptType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbOptType.FormattingEnabled = true;
            this.cmbOptType.Location = new System.Drawing.Point(541, 13);
            this.cmbOptType.Name = "cmbOptType";
            this.cmbOptType.Size = new System.Drawing.Size(40, 21);
            this.cmbOptType.TabIndex = 12;
            this.cmbOptType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbOptType_KeyDown);
            // 
            // lblOptType
            // 
            this.lblOptType.AutoSize = true;
            this.lblOptType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOptType.Location = new System.Drawing.Point(541, -1);
            this.lblOptType.Name = "lblOptType";
            this.lblOptType.Size = new System.Drawing.Size(53, 13);
            this.lblOptType.TabIndex = 10;
            this.lblOptType.Text = "Opt.Type";
            // 
            // StrikePrice
            // 
            this.StrikePrice.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StrikePrice.Location = new System.Drawing.Point(463, -1);
            this.StrikePrice.Name = "StrikePrice";
            this.StrikePrice.Size = new System.Drawing.Size(64, 13);
            this.StrikePrice.TabIndex = 8;
            this.StrikePrice.Text = "Strike Price";
            // 
            // lblExpDate
            // 
            this.lblExpDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExpDate.Location = new System.Drawing.Point(384, -1);
            this.lblExpDate.Name = "lblExpDate";
            this.lblExpDate.Size = new System.Drawing.Size(74, 13);
            this.lblExpDate.TabIndex = 6;
            this.lblExpDate.Text = "Exp.Date";
            // 
            // lblSymbol
            // 
            this.lblSymbol.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSymbol.Location = new System.Drawing.Point(243, -1);
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.Size = new System.Drawing.Size(73, 13);
            this.lblSymbol.TabIndex = 4;
            this.lblSymbol.Text = "Symbol";
            // 
            // lblInsType
            // 
            this.lblInsType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInsType.Location = new System.Drawing.Point(168, -1);
            this.lblInsType.Name = "lblInsType";
            this.lblInsType.Size = new System.Drawing.Size(71, 13);
            this.lblInsType.TabIndex = 2;
            this.lblInsType.Text = "Inst.Type";
            // 
            // fgcFaoSymbols
            // 
            this.fgcFaoSymbols.AutoResize = false;
            this.fgcFaoSymbols.BackColorAlternate = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.fgcFaoSymbols.BackColorBkg = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.fgcFaoSymbols.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcFaoSymbols.BackColorSel = System.Drawing.SystemColors.Window;
            this.fgcFaoSymbols.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.fgcFaoSymbols.Cols = 6;
            this.fgcFaoSymbols.ColumnInfo = "6,0,0,0,0,85,Columns:0{Name:\"Exg\";Caption:\"Exg\";}\t1{Name:\"symbol\";Caption:\"symbol\";}\t2{Name:\"instType\";Caption:\"instType\";}\t3{Name:\"expDate\";Caption:\"expDate\";}\t4{Name:\"strikePrice\";Caption:\"strikePrice\";}\t5{Name:\"optType\";Caption:\"optType\";}\t";
            this.fgcFaoSymbols.ExplorerBar = C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.flexExSortShow;
            this.fgcFaoSymbols.ExtendLastCol = true;
            this.fgcFaoSymbols.FixedCols = 0;
            this.fgcFaoSymbols.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgcFaoSymbols.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fgcFaoSymbols.ForeColorSel = System.Drawing.SystemColors.WindowText;
            this.fgcFaoSymbols.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.fgcFaoSymbols.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.fgcFaoSymbols.Location = new System.Drawing.Point(0, 56);
            this.fgcFaoSymbols.Name = "fgcFaoSymbols";
            this.fgcFaoSymbols.NodeClosedPicture = null;
            this.fgcFaoSymbols.NodeOpenPicture = null;
            this.fgcFaoSymbols.OutlineCol = -1;
            this.fgcFaoSymbols.Rows = 2;
            this.fgcFaoSymbols.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.fgcFaoSymbols.SheetBorder = System.Drawing.Color.Transparent;
            this.fgcFaoSymbols.ShowSort = false;
            this.fgcFaoSymbols.Size = new System.Drawing.Size(351, 22);
            this.fgcFaoSymbols.TabIndex = 7;
            this.fgcFaoSymbols.TabStop = false;
            this.fgcFaoSymbols.Visible = false;
            this.fgcFaoSymbols.TextStyleFixed = C1.Win.C1FlexGrid.Classic.TextStyleSettings.flexTextInsetLight;
            this.fgcFaoSymbols.TreeColor = System.Drawing.Color.DarkGray;
            // 
            // fgcMBPFAO
            // 
            this.fgcMBPFAO.AutoResize = false;
            this.fgcMBPFAO.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcMBPFAO.BackColorBkg = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcMBPFAO.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcMBPFAO.BackColorSel = System.Drawing.SystemColors.Window;
            this.fgcMBPFAO.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.fgcMBPFAO.ColumnInfo = "8,0,0,0,0,85,Columns:0{Name:\"74\";Caption:\"Buy Orders\";}\t1{Name:\"6\";Caption:\"Buy Qty\";}\t2{Name:\"7\";Caption:\"Buy Price\";}\t3{Name:\"9\";Caption:\"Sell Price\";}\t4{Name:\"8\";Caption:\"Sell Qty\";}\t5{Name:\"75\";Caption:\"Sell Orders\";}\t6{Name:\"0\";Visible:False;}\t7{Name:\"1\";Visible:False;}\t";
            this.fgcMBPFAO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcMBPFAO.ExplorerBar = C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.flexExSortShow;
            this.fgcMBPFAO.ExtendLastCol = true;
            this.fgcMBPFAO.FixedCols = 0;
            this.fgcMBPFAO.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgcMBPFAO.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fgcMBPFAO.ForeColorSel = System.Drawing.SystemColors.WindowText;
            this.fgcMBPFAO.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.fgcMBPFAO.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.fgcMBPFAO.Location = new System.Drawing.Point(0, 0);
            this.fgcMBPFAO.Name = "fgcMBPFAO";
            this.fgcMBPFAO.NodeClosedPicture = null;
            this.fgcMBPFAO.NodeOpenPicture = null;
            this.fgcMBPFAO.OutlineCol = -1;
            this.fgcMBPFAO.Rows = 9;
            this.fgcMBPFAO.SheetBorder = System.Drawing.Color.Transparent;
            this.fgcMBPFAO.ShowSort = false;
            this.fgcMBPFAO.Size = new System.Drawing.Size(698, 110);
            this.fgcMBPFAO.TabIndex = 8;
            this.fgcMBPFAO.TabStop = false;
            this.fgcMBPFAO.TextStyleFixed = C1.Win.C1FlexGrid.Classic.TextStyleSettings.flexTextInsetLight;
            this.fgcMBPFAO.TreeColor = System.Drawing.Color.DarkGray;
            // 
            // lbl100000
            // 
            this.lbl100000.AutoSize = true;
            this.lbl100000.Location = new System.Drawing.Point(51, 31);
            this.lbl100000.Name = "lbl100000";
            this.lbl100000.Size = new System.Drawing.Size(18, 13);
            this.lbl100000.TabIndex = 4;
            this.lbl100000.Text = "Lp";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(75, 3);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(18, 13);
            this.label6.TabIndex = 9;
            this.label6.Text = "Lp";
            // 
            // fgcValues
            // 
            this.fgcValues.AutoResize = false;
            this.fgcValues.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcValues.BackColorBkg = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcValues.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcValues.BackColorSel = System.Drawing.SystemColors.Window;
            this.fgcValues.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.fgcValues.Cols = 6;
            this.fgcValues.ColumnInfo = "6,0,0,0,0,85,Columns:0{Name:\"0\";Caption:\"\";}\t1{Name:\"1\";Caption:\"\";}\t2{Name:\"2\";Caption:\"\";}\t3{Name:\"3\";Caption:\"\";}\t4{Name:\"4\";Caption:\"\";}\t5{Name:\"5\";Caption:\"\";}\t";
            this.fgcValues.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcValues.ExplorerBar = C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.flexExSortShow;
            this.fgcValues.ExtendLastCol = true;
            this.fgcValues.FixedCols = 0;
            this.fgcValues.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgcValues.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fgcValues.ForeColorSel = System.Drawing.SystemColors.WindowText;
            this.fgcValues.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.fgcValues.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.fgcValues.Location = new System.Drawing.Point(0, 0);
            this.fgcValues.Name = "fgcValues";
            this.fgcValues.NodeClosedPicture = null;
            this.fgcValues.NodeOpenPicture = null;
            this.fgcValues.OutlineCol = -1;
            this.fgcValues.Rows = 9;
            this.fgcValues.SheetBorder = System.Drawing.Color.Transparent;
            this.fgcValues.ShowSort = false;
            this.fgcValues.Size = new System.Drawing.Size(96, 100);
            this.fgcValues.TabIndex = 8;
            this.fgcValues.TabStop = false;
            this.fgcValues.TextStyleFixed = C1.Win.C1FlexGrid.Classic.TextStyleSettings.flexTextInsetLight;
            this.fgcValues.TreeColor = System.Drawing.Color.DarkGray;
            this.fgcValues.Click += new System.EventHandler(this.fgcValues_Click);
            // 
            // tstripMBPAll
            // 
            this.tstripMBPAll.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tstripMBPAll.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tstripMBPAll.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslMBPAll});
            this.tstripMBPAll.Location = new System.Drawing.Point(0, 0);
            this.tstripMBPAll.Name = "tstripMBPAll";
            this.tstripMBPAll.Size = new System.Drawing.Size(654, 25);
            this.tstripMBPAll.TabIndex = 57;
            this.tstripMBPAll.Visible = false;
            // 
            // tslMBPAll
            // 
            this.tslMBPAll.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tslMBPAll.Image = global::Trading.Properties.Resources.mbp;
            this.tslMBPAll.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tslMBPAll.Name = "tslMBPAll";
            this.tslMBPAll.Size = new System.Drawing.Size(47, 22);
            this.tslMBPAll.Text = "MBP";
            // 
            // cmbMCXSXCMSymbol
            // 
            this.cmbMCXSXCMSymbol.DropDownHeight = 144;
            this.cmbMCXSXCMSymbol.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbMCXSXCMSymbol.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbMCXSXCMSymbol.FormattingEnabled = true;
            this.cmbMCXSXCMSymbol.IntegralHeight = false;
            this.cmbMCXSXCMSymbol.Location = new System.Drawing.Point(243, 13);
            this.cmbMCXSXCMSymbol.MaxDropDownItems = 5;
            this.cmbMCXSXCMSymbol.Name = "cmbMCXSXCMSymbol";
            this.cmbMCXSXCMSymbol.Size = new System.Drawing.Size(93, 21);
            this.cmbMCXSXCMSymbol.TabIndex = 8;
            this.cmbMCXSXCMSymbol.Visible = false;
            this.cmbMCXSXCMSymbol.SelectionChangeCommitted += new System.EventHandler(this.cmbMCXSXCMSymbol_SelectionChangeCommitted);
            this.cmbMCXSXCMSymbol.SelectedIndexChanged += new System.EventHandler(this.ccmbMCXSXCMSymbol_SelectedIndexChanged);
            this.cmbMCXSXCMSymbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbMCXSXCMSymbol_KeyDown);
            this.cmbMCXSXCMSymbol.TextChanged += new System.EventHandler(this.cmbMCXSXCMSymbol_TextChanged);
            // 
            // cmbTadawulsymbol
            // 
            this.cmbTadawulsymbol.DropDownHeight = 144;
            this.cmbTadawulsymbol.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbTadawulsymbol.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbTadawulsymbol.FormattingEnabled = true;
            this.cmbTadawulsymbol.IntegralHeight = false;
            this.cmbTadawulsymbol.Location = new System.Drawing.Point(243, 13);
            this.cmbTadawulsymbol.MaxDropDownItems = 5;
            this.cmbTadawulsymbol.Name = "cmbTadawulsymbol";
            this.cmbTadawulsymbol.Size = new System.Drawing.Size(93, 21);
            this.cmbTadawulsymbol.TabIndex = 9;
            this.cmbTadawulsymbol.Visible = false;
            this.cmbTadawulsymbol.SelectionChangeCommitted += new System.EventHandler(this.cmbTadawulsymbol_SelectionChangeCommitted);
            this.cmbTadawulsymbol.SelectedIndexChanged += new System.EventHandler(this.cmbTadawul_SelectedIndexChanged);
            this.cmbTadawulsymbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbTadawulsymbol_KeyDown);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label11);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.cmbExchange2);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.cmbInstType2);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.cmbSymbol2);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.cmbSeries2);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.cmbDate2);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Controls.Add(this.cmbStrike2);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.cmbOptType2);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.txtDPRfloor);
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.txtdprceil);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 38);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(698, 38);
            this.panel2.TabIndex = 2;
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(5, 16);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(40, 13);
            this.label11.TabIndex = 20;
            this.label11.Text = "Leg 2";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(45, -1);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(71, 13);
            this.label2.TabIndex = 21;
            this.label2.Text = "Exchange";
            // 
            // cmbExchange2
            // 
            this.cmbExchange2.DropDownHeight = 144;
            this.cmbExchange2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExchange2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbExchange2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbExchange2.FormattingEnabled = true;
            this.cmbExchange2.IntegralHeight = false;
            this.cmbExchange2.Location = new System.Drawing.Point(45, 13);
            this.cmbExchange2.MaxDropDownItems = 5;
            this.cmbExchange2.Name = "cmbExchange2";
            this.cmbExchange2.Size = new System.Drawing.Size(71, 21);
            this.cmbExchange2.TabIndex = 22;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(122, -1);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(71, 13);
            this.label3.TabIndex = 23;
            this.label3.Text = "Inst.Type";
            // 
            // cmbInstType2
            // 
            this.cmbInstType2.DropDownHeight = 144;
            this.cmbInstType2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInstType2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbInstType2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbInstType2.FormattingEnabled = true;
            this.cmbInstType2.IntegralHeight = false;
            this.cmbInstType2.Location = new System.Drawing.Point(122, 13);
            this.cmbInstType2.MaxDropDownItems = 5;
            this.cmbInstType2.Name = "cmbInstType2";
            this.cmbInstType2.Size = new System.Drawing.Size(71, 21);
            this.cmbInstType2.TabIndex = 24;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(199, -1);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(93, 13);
            this.label4.TabIndex = 25;
            this.label4.Text = "Symbol";
            // 
            // cmbSymbol2
            // 
            this.cmbSymbol2.DropDownHeight = 144;
            this.cmbSymbol2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbSymbol2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSymbol2.FormattingEnabled = true;
            this.cmbSymbol2.IntegralHeight = false;
            this.cmbSymbol2.Location = new System.Drawing.Point(199, 13);
            this.cmbSymbol2.MaxDropDownItems = 5;
            this.cmbSymbol2.Name = "cmbSymbol2";
            this.cmbSymbol2.Size = new System.Drawing.Size(93, 21);
            this.cmbSymbol2.TabIndex = 26;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(298, -1);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(45, 13);
            this.label5.TabIndex = 27;
            this.label5.Text = "Series";
            // 
            // cmbSeries2
            // 
            this.cmbSeries2.DropDownHeight = 144;
            this.cmbSeries2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSeries2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbSeries2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSeries2.FormattingEnabled = true;
            this.cmbSeries2.IntegralHeight = false;
            this.cmbSeries2.Location = new System.Drawing.Point(298, 13);
            this.cmbSeries2.MaxDropDownItems = 5;
            this.cmbSeries2.Name = "cmbSeries2";
            this.cmbSeries2.Size = new System.Drawing.Size(45, 21);
            this.cmbSeries2.TabIndex = 28;
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(349, -1);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(74, 13);
            this.label7.TabIndex = 29;
            this.label7.Text = "Exp.Date";
            // 
            // cmbDate2
            // 
            this.cmbDate2.DropDownHeight = 144;
            this.cmbDate2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDate2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbDate2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbDate2.FormattingEnabled = true;
            this.cmbDate2.IntegralHeight = false;
            this.cmbDate2.Location = new System.Drawing.Point(349, 13);
            this.cmbDate2.MaxDropDownItems = 5;
            this.cmbDate2.Name = "cmbDate2";
            this.cmbDate2.Size = new System.Drawing.Size(74, 21);
            this.cmbDate2.TabIndex = 30;
            this.cmbDate2.SelectedIndexChanged += new System.EventHandler(this.cmbDate2_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(429, -1);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(64, 13);
            this.label8.TabIndex = 31;
            this.label8.Text = "Strike Price";
            // 
            // cmbStrike2
            // 
            this.cmbStrike2.DropDownHeight = 144;
            this.cmbStrike2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbStrike2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbStrike2.FormattingEnabled = true;
            this.cmbStrike2.IntegralHeight = false;
            this.cmbStrike2.Location = new System.Drawing.Point(429, 13);
            this.cmbStrike2.MaxDropDownItems = 5;
            this.cmbStrike2.Name = "cmbStrike2";
            this.cmbStrike2.Size = new System.Drawing.Size(64, 21);
            this.cmbStrike2.TabIndex = 32;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(499, -1);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 13);
            this.label1.TabIndex = 33;
            this.label1.Text = "Opt.Type";
            // 
            // cmbOptType2
            // 
            this.cmbOptType2.DropDownHeight = 144;
            this.cmbOptType2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOptType2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbOptType2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbOptType2.FormattingEnabled = true;
            this.cmbOptType2.IntegralHeight = false;
            this.cmbOptType2.Location = new System.Drawing.Point(499, 13);
            this.cmbOptType2.MaxDropDownItems = 5;
            this.cmbOptType2.Name = "cmbOptType2";
            this.cmbOptType2.Size = new System.Drawing.Size(50, 21);
            this.cmbOptType2.TabIndex = 34;
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(555, -1);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(60, 13);
            this.label9.TabIndex = 35;
            this.label9.Text = "DPR Floor";
            // 
            // txtDPRfloor
            // 
            this.txtDPRfloor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDPRfloor.Location = new System.Drawing.Point(555, 13);
            this.txtDPRfloor.Name = "txtDPRfloor";
            this.txtDPRfloor.ReadOnly = true;
            this.txtDPRfloor.Size = new System.Drawing.Size(60, 21);
            this.txtDPRfloor.TabIndex = 36;
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(621, -1);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(60, 13);
            this.label10.TabIndex = 37;
            this.label10.Text = "DPR Ceil";
            // 
            // txtdprceil
            // 
            this.txtdprceil.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtdprceil.Location = new System.Drawing.Point(621, 13);
            this.txtdprceil.Name = "txtdprceil";
            this.txtdprceil.ReadOnly = true;
            this.txtdprceil.Size = new System.Drawing.Size(60, 21);
            this.txtdprceil.TabIndex = 38;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 38);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.fgcMBPFAO);
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.fgcValues);
            this.splitContainer1.Size = new System.Drawing.Size(698, 110);
            this.splitContainer1.SplitterDistance = 627;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 58;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Size = new System.Drawing.Size(698, 110);
            this.splitContainer2.SplitterDistance = 332;
            this.splitContainer2.TabIndex = 9;
            // 
            // mbpContextMnu
            // 
            this.mbpContextMnu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.colorFontSettingsToolStripMenuItem,
            this.saveColumnSettingsToolStripMenuItem,
            this.saveFormSettingsToolStripMenuItem});
            this.mbpContextMnu.Name = "mbpContextMnu";
            this.mbpContextMnu.Size = new System.Drawing.Size(190, 92);
            this.mbpContextMnu.Text = "Color && Font Settings";
            // 
            // colorFontSettingsToolStripMenuItem
            // 
            this.colorFontSettingsToolStripMenuItem.Name = "colorFontSettingsToolStripMenuItem";
            this.colorFontSettingsToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.colorFontSettingsToolStripMenuItem.Text = "Color && Font Settings";
            this.colorFontSettingsToolStripMenuItem.Click += new System.EventHandler(this.colorFontSettingsToolStripMenuItem_Click);
            // 
            // saveColumnSettingsToolStripMenuItem
            // 
            this.saveColumnSettingsToolStripMenuItem.Name = "saveColumnSettingsToolStripMenuItem";
            this.saveColumnSettingsToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.saveColumnSettingsToolStripMenuItem.Text = "Save Column Settings";
            this.saveColumnSettingsToolStripMenuItem.Click += new System.EventHandler(this.saveColumnSettingsToolStripMenuItem_Click_1);
            // 
            // saveFormSettingsToolStripMenuItem
            // 
            this.saveFormSettingsToolStripMenuItem.Name = "saveFormSettingsToolStripMenuItem";
            this.saveFormSettingsToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.saveFormSettingsToolStripMenuItem.Text = "Save Form Settings";
            this.saveFormSettingsToolStripMenuItem.Click += new System.EventHandler(this.saveFormSettingsToolStripMenuItem_Click);
            // 
            // SPREADMBPForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(698, 224);
            this.ContextMenuStrip = this.mbpContextMnu;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.fgcFaoSymbols);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tstripMBPAll);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SPREADMBPForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Spread Market by Price";
            this.Deactivate += new System.EventHandler(this.FAOMBPForm_Deactivate);
            this.Load += new System.EventHandler(this.FAOMBPForm_Load);
            this.Activated += new System.EventHandler(this.FAOMBPForm_Activated);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FAOMBPForm_KeyPress);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FAOMBPForm_FormClosing);
            this.LocationChanged += new System.EventHandler(this.FAOMBPForm_LocationChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FAOMBPForm_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcFaoSymbols)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fgcMBPFAO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fgcValues)).EndInit();
            this.tstripMBPAll.ResumeLayout(false);
            this.tstripMBPAll.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.mbpContextMnu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
