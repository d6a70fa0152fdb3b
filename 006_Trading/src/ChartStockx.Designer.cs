namespace Trading
{
    partial class ChartStockx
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Chart));
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.tslblChartName = new System.Windows.Forms.ToolStripLabel();
            this.cntxSaveFrmSettings = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.saveFormSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_stockchart1 = new AxSTOCKCHARTXLib.AxStockChartX();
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
            this.toolStrip2.SuspendLayout();
            this.cntxSaveFrmSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_stockchart1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip2
            // 
            this.toolStrip2.BackgroundImage = Trading.Properties.Resources.bg_2;
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslblChartName});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(635, 25);
            this.toolStrip2.TabIndex = 2;
            this.toolStrip2.Text = "Last Traded Price";
            // 
            // tslblChartName
            // 
            this.tslblChartName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tslblChartName.Name = "tslblChartName";
            this.tslblChartName.Size = new System.Drawing.Size(0, 22);
            this.tslblChartName.MouseHover += new System.EventHandler(this.tslblChartName_MouseHover);
            this.tslblChartName.MouseLeave += new System.EventHandler(this.tslblChartName_MouseLeave);
            this.tslblChartName.Click += new System.EventHandler(this.tslblChartName_Click);
            // 
            // cntxSaveFrmSettings
            // 
            this.cntxSaveFrmSettings.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveFormSettingsToolStripMenuItem});
            this.cntxSaveFrmSettings.Name = "contextMnuIndex";
            this.cntxSaveFrmSettings.Size = new System.Drawing.Size(179, 26);
            this.cntxSaveFrmSettings.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMnuIndex_ItemClicked);
            // 
            // saveFormSettingsToolStripMenuItem
            // 
            this.saveFormSettingsToolStripMenuItem.Name = "saveFormSettingsToolStripMenuItem";
            this.saveFormSettingsToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.saveFormSettingsToolStripMenuItem.Text = "Save Form Settings";
            this.saveFormSettingsToolStripMenuItem.Click += new System.EventHandler(this.saveFormSettingsToolStripMenu_Click);
            // 
            // m_stockchart1
            // 
            this.m_stockchart1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_stockchart1.Enabled = true;
            this.m_stockchart1.Location = new System.Drawing.Point(0, 63);
            this.m_stockchart1.Name = "m_stockchart1";
            this.m_stockchart1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("m_stockchart1.OcxState")));
            this.m_stockchart1.Size = new System.Drawing.Size(635, 180);
            this.m_stockchart1.TabIndex = 0;
            this.m_stockchart1.OnLButtonDown += new System.EventHandler(this.m_stockchart1_OnLButtonDown);
            // 
            // panel1
            // 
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
            this.panel1.Location = new System.Drawing.Point(0, 25);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(635, 38);
            this.panel1.TabIndex = 4;
            // 
            // cmbBseSymbol
            // 
            this.cmbBseSymbol.DropDownHeight = 144;
            this.cmbBseSymbol.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbBseSymbol.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbBseSymbol.FormattingEnabled = true;
            this.cmbBseSymbol.IntegralHeight = false;
            this.cmbBseSymbol.Location = new System.Drawing.Point(216, 13);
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
            this.cmbNseSymbol.Location = new System.Drawing.Point(216, 13);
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
            this.cmbBseScripCode.Size = new System.Drawing.Size(71, 21);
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
            this.cmbNseScripCode.Size = new System.Drawing.Size(71, 21);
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
            this.cmbScripcode.Size = new System.Drawing.Size(71, 21);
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
            this.cmbSeries.Location = new System.Drawing.Point(313, 13);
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
            this.lblSeries.Location = new System.Drawing.Point(313, -1);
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
            this.cmbStrike.Location = new System.Drawing.Point(432, 13);
            this.cmbStrike.MaxDropDownItems = 5;
            this.cmbStrike.Name = "cmbStrike";
            this.cmbStrike.Size = new System.Drawing.Size(65, 21);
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
            this.cmbDate.Location = new System.Drawing.Point(359, 13);
            this.cmbDate.MaxDropDownItems = 5;
            this.cmbDate.Name = "cmbDate";
            this.cmbDate.Size = new System.Drawing.Size(71, 21);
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
            this.cmbSymbol.Location = new System.Drawing.Point(216, 13);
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
            this.cmbInstType.Location = new System.Drawing.Point(143, 13);
            this.cmbInstType.MaxDropDownItems = 5;
            this.cmbInstType.Name = "cmbInstType";
            this.cmbInstType.Size = new System.Drawing.Size(69, 21);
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
            this.btnRefresh.Location = new System.Drawing.Point(558, 11);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(66, 23);
            this.btnRefresh.TabIndex = 0;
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
            this.cmbOptType.Location = new System.Drawing.Point(501, 13);
            this.cmbOptType.Name = "cmbOptType";
            this.cmbOptType.Size = new System.Drawing.Size(51, 21);
            this.cmbOptType.TabIndex = 12;
            this.cmbOptType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbOptType_KeyDown);
            // 
            // lblOptType
            // 
            this.lblOptType.AutoSize = true;
            this.lblOptType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOptType.Location = new System.Drawing.Point(501, -1);
            this.lblOptType.Name = "lblOptType";
            this.lblOptType.Size = new System.Drawing.Size(53, 13);
            this.lblOptType.TabIndex = 10;
            this.lblOptType.Text = "Opt.Type";
            // 
            // StrikePrice
            // 
            this.StrikePrice.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StrikePrice.Location = new System.Drawing.Point(432, -1);
            this.StrikePrice.Name = "StrikePrice";
            this.StrikePrice.Size = new System.Drawing.Size(65, 13);
            this.StrikePrice.TabIndex = 8;
            this.StrikePrice.Text = "Strike Price";
            // 
            // lblExpDate
            // 
            this.lblExpDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExpDate.Location = new System.Drawing.Point(359, -1);
            this.lblExpDate.Name = "lblExpDate";
            this.lblExpDate.Size = new System.Drawing.Size(74, 13);
            this.lblExpDate.TabIndex = 6;
            this.lblExpDate.Text = "Exp.Date";
            // 
            // lblSymbol
            // 
            this.lblSymbol.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSymbol.Location = new System.Drawing.Point(212, -1);
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.Size = new System.Drawing.Size(73, 13);
            this.lblSymbol.TabIndex = 4;
            this.lblSymbol.Text = "Symbol";
            // 
            // lblInsType
            // 
            this.lblInsType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInsType.Location = new System.Drawing.Point(143, -1);
            this.lblInsType.Name = "lblInsType";
            this.lblInsType.Size = new System.Drawing.Size(69, 13);
            this.lblInsType.TabIndex = 2;
            this.lblInsType.Text = "Inst.Type";
            // 
            // ChartStockx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(635, 243);
            this.ContextMenuStrip = this.cntxSaveFrmSettings;
            this.Controls.Add(this.m_stockchart1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip2);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Chart";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Chart";
            this.Load += new System.EventHandler(this.Chart_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Chart_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Chart_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Chart_KeyDown);
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.cntxSaveFrmSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_stockchart1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public AxSTOCKCHARTXLib.AxStockChartX m_stockchart1;
        public System.Windows.Forms.ToolStripLabel tslblChartName;
        public System.Windows.Forms.ToolStrip toolStrip2;
        public System.Windows.Forms.ContextMenuStrip cntxSaveFrmSettings;
        private System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.ComboBox cmbBseSymbol;
        public System.Windows.Forms.ComboBox cmbNseSymbol;
        public System.Windows.Forms.ComboBox cmbBseScripCode;
        public System.Windows.Forms.ComboBox cmbNseScripCode;
        private System.Windows.Forms.Label lblCode;
        public System.Windows.Forms.ComboBox cmbScripcode;
        public System.Windows.Forms.ComboBox cmbSeries;
        private System.Windows.Forms.Label lblSeries;
        public System.Windows.Forms.ComboBox cmbExchange;
        private System.Windows.Forms.Label lblExchange;
        private System.Windows.Forms.Label lblLine;
        public System.Windows.Forms.ComboBox cmbStrike;
        public System.Windows.Forms.ComboBox cmbDate;
        public System.Windows.Forms.ComboBox cmbSymbol;
        public System.Windows.Forms.ComboBox cmbInstType;
        private System.Windows.Forms.Button btnRefresh;
        public System.Windows.Forms.ComboBox cmbOptType;
        private System.Windows.Forms.Label lblOptType;
        private System.Windows.Forms.Label StrikePrice;
        private System.Windows.Forms.Label lblExpDate;
        private System.Windows.Forms.Label lblSymbol;
        private System.Windows.Forms.Label lblInsType;
        private System.Windows.Forms.ToolStripMenuItem saveFormSettingsToolStripMenuItem;
    }
}
