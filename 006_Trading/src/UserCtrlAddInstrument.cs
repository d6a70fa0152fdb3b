/*
 * Builds an instrument picker strip. The user first chooses an exchange. Then they pick either a
 * cash or mutual-fund style symbol with series and scrip code, or a derivatives contract by
 * instrument type, symbol, expiry date, strike and option type. Each choice goes through the
 * ExchangeHelper that MdiTrading.CurrentExchanges holds under the exchange's name, and comparing
 * its SetGetExgType with "CM", "MF" and "FO" decides which group of boxes is shown. Selections
 * cascade downward: refilling a list and selecting its first entry fires the next handler, from
 * exchange through instrument type, symbol and date down to the strike list, which is left
 * unselected. Three public flags steer the layout: exchangelistEnable swaps in a multi-check
 * exchange list at the first Load, SegmentWise offers a futures/options segment switch that routes
 * to the segment-wise loaders, and DisableSeries stops the series box from being force-enabled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1Chart;
using C1.Win.C1FlexGrid;
using System.Linq;

namespace Trading
{
    public class UserCtrlAddInstrument : UserControl
    {
        #region Designer
        
        private IContainer components;
        /// <summary>
        /// Single-exchange selector holding "ALL" followed by the keys of
        /// MdiTrading.CurrentExchanges. Its DropDownList style keeps its Text equal to one of those
        /// items or empty, which cmbExchange_Leave relies on when it writes Text back into
        /// SelectedItem.
        /// </summary>
        public ComboBox cmbExchange;
        /// <summary>
        /// Scrip code entry for cash exchanges. KeyPress lets only digits and control keys through,
        /// and on leaving the box the code is resolved back into symbol and series.
        /// </summary>
        public TextBox txtScripCode;
        /// <summary>
        /// Editable strike box that starts disabled. Both strike loaders refill it and then clear
        /// its selection and text, so a strike is only ever picked by the user.
        /// </summary>
        public ComboBox cmbStrike;
        /// <summary>
        /// Expiry list; when a specific symbol has dates, its first entry is "ALL". Its selection
        /// drives strike loading through cmbDate_SelectedIndexChanged.
        /// </summary>
        public ComboBox cmbDate;
        /// <summary>
        /// Derivatives symbol box. It sits at the same spot as the cash symbol boxes, so which one
        /// the user sees is decided by the Visible and BringToFront calls in the exchange handlers.
        /// </summary>
        public ComboBox cmbSymbol;
        /// <summary>
        /// Holds "CE" and "PE" only after an instrument type starting with "OPT" is chosen. It is
        /// cleared on every instrument type change.
        /// </summary>
        public ComboBox cmbOptType;
        /// <summary>
        /// First item is "ALL" from addInstrumentType and the rest come from the helper's
        /// SetGetSegments. Whether the text starts with "OPT" or "FUT" decides which later boxes
        /// are enabled.
        /// </summary>
        public ComboBox cmbInstType;
        /// <summary>
        /// The per-exchange cash symbol boxes (this one and those below) are each filled once in
        /// the constructor from their exchange's helper. Switching exchanges later only changes
        /// their visibility and resets their selection.
        /// </summary>
        public ComboBox cmbBSESymbol;
        public ComboBox cmbNSESymbol;
        /// <summary>
        /// Rebuilt as "ALL" plus the helper's GetSeriesList each time a CM/MF exchange is laid out.
        /// For the "BSE" exchange, its selection together with cmbBSESymbol yields the scrip code.
        /// </summary>
        public ComboBox cmbSeries;
        public ComboBox cmbNSEMFSymbol;
        
        public Panel Panel2;
        public Label lblSeries;
        public Label lblCMSymbol;
        public Label lblScripCode;
        public Label lblOptType;
        public Label lblStrikePrice;
        public Label lblExpDate;
        public Label lblSymbol;
        public Label lblInsType;
        public Label lblExchange;
        /// <summary>
        /// Fixed items "FUTURES" (index 0) and "OPTIONS". Its value only matters while chkSegment
        /// is checked.
        /// </summary>
        public ComboBox cmbSegment;
        public Label lblSegment;
        /// <summary>
        /// Offered only when an FO exchange is laid out and SegmentWise is true. Checking it
        /// reroutes symbol, date and strike loading to the segment-wise methods.
        /// </summary>
        public CheckBox chkSegment;
        /// <summary>
        /// Holds every instrument input, so setting Enabled here locks or unlocks them all at once
        /// when several exchanges are checked in list mode.
        /// </summary>
        private Panel panel1;
        public ComboBox cmbExchangelistSymbol;
        /// <summary>
        /// Checkbox drop-down used instead of cmbExchange when exchangelistEnable is set. Load puts
        /// "ALL" at index 0, and later code reaches that item both by index and by the text key
        /// "ALL".
        /// </summary>
        public PresentationControls.CheckBoxComboBox cmbExchangeList;
        public ComboBox cmbTADAWULSymbol;
        public ComboBox cmbMSMSymbol;
        public ComboBox cmbSymbolMCXSXCM;
        #region "Variables"
        /// <summary>
        /// Shared helper field written by LoadSymbol, LoadCMSymbol, LoadMFSymbol and
        /// cmbChannels_CheckBoxCheckedChanged. Most other methods declare a local of the same name
        /// that hides this field, so their lookups leave it unchanged.
        /// </summary>
        ExchangeHelper a_ExgHelper;
        /// <summary>
        /// a_SymList, a_DateList and a_strikeList are passed by ref to the helper's list methods
        /// and then read back. Their contents are whatever the latest such call left.
        /// </summary>
        public List<string> a_SymList;
        public List<string> a_DateList;
        public List<string> a_strikeList;
        /// <summary>
        /// While false, the CM/MF layout ends by enabling cmbSeries no matter what the symbol-based
        /// steps before it decided. Set it to true to keep those decisions.
        /// </summary>
        public bool DisableSeries = false;

        /// <summary>
        /// Read each time an FO exchange is laid out, to decide whether chkSegment is shown and
        /// enabled.
        /// </summary>
        public bool SegmentWise = false;

        /// <summary>
        /// Read at the first Load to choose between the single box and the checkbox list. The
        /// loaders also read it to decide whether the exchange name comes from cmbExchange or from
        /// cmbExchangeList's text, so set it before the control loads.
        /// </summary>
        public bool exchangelistEnable = false;
        #endregion

        /// <summary>
        /// Standard designer dispose: releases the component container, if any, and then lets the
        /// base class release the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //NOTE: The following procedure is required by the Windows Form Designer

        //It can be modified using the Windows Form Designer.  

        //Do not modify it using the code editor.

        private void InitializeComponent()
        {
            this.Panel2 = new System.Windows.Forms.Panel();
            this.cmbExchangeList = new PresentationControls.CheckBoxComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmbSymbolMCXSXCM = new System.Windows.Forms.ComboBox();
            this.cmbMSMSymbol = new System.Windows.Forms.ComboBox();
            this.cmbTADAWULSymbol = new System.Windows.Forms.ComboBox();
            this.cmbExchangelistSymbol = new System.Windows.Forms.ComboBox();
            this.cmbSegment = new System.Windows.Forms.ComboBox();
            this.lblSegment = new System.Windows.Forms.Label();
            this.lblInsType = new System.Windows.Forms.Label();
            this.lblSymbol = new System.Windows.Forms.Label();
            this.lblExpDate = new System.Windows.Forms.Label();
            this.cmbNSEMFSymbol = new System.Windows.Forms.ComboBox();
            this.lblStrikePrice = new System.Windows.Forms.Label();
            this.cmbBSESymbol = new System.Windows.Forms.ComboBox();
            this.lblOptType = new System.Windows.Forms.Label();
            this.cmbNSESymbol = new System.Windows.Forms.ComboBox();
            this.cmbOptType = new System.Windows.Forms.ComboBox();
            this.cmbSeries = new System.Windows.Forms.ComboBox();
            this.cmbInstType = new System.Windows.Forms.ComboBox();
            this.lblSeries = new System.Windows.Forms.Label();
            this.cmbSymbol = new System.Windows.Forms.ComboBox();
            this.lblCMSymbol = new System.Windows.Forms.Label();
            this.cmbDate = new System.Windows.Forms.ComboBox();
            this.lblScripCode = new System.Windows.Forms.Label();
            this.cmbStrike = new System.Windows.Forms.ComboBox();
            this.txtScripCode = new System.Windows.Forms.TextBox();
            this.chkSegment = new System.Windows.Forms.CheckBox();
            this.cmbExchange = new System.Windows.Forms.ComboBox();
            this.lblExchange = new System.Windows.Forms.Label();
            this.Panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Panel2
            // 
            this.Panel2.BackColor = System.Drawing.Color.Transparent;
            this.Panel2.Controls.Add(this.cmbExchangeList);
            this.Panel2.Controls.Add(this.panel1);
            this.Panel2.Controls.Add(this.chkSegment);
            this.Panel2.Controls.Add(this.cmbExchange);
            this.Panel2.Controls.Add(this.lblExchange);
            this.Panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.Panel2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Panel2.Location = new System.Drawing.Point(0, 0);
            this.Panel2.Name = "Panel2";
            this.Panel2.Size = new System.Drawing.Size(527, 51);
            this.Panel2.TabIndex = 342;
            // 
            // cmbExchangeList
            // 
            this.cmbExchangeList.CheckBoxProperties = new PresentationControls.CheckBoxProperties() {
                ForeColor = SystemColors.ControlText
            };
            this.cmbExchangeList.DisplayMemberSingleItem = "";
            this.cmbExchangeList.FormattingEnabled = true;
            this.cmbExchangeList.Location = new System.Drawing.Point(5, 16);
            this.cmbExchangeList.Name = "cmbExchangeList";
            this.cmbExchangeList.Size = new System.Drawing.Size(79, 21);
            this.cmbExchangeList.TabIndex = 4;
            this.cmbExchangeList.Visible = false;
            this.cmbExchangeList.CheckBoxCheckedChanged += new System.EventHandler(this.cmbChannels_CheckBoxCheckedChanged);
            this.cmbExchangeList.SelectedIndexChanged += new System.EventHandler(this.cmbExchangeList_SelectedIndexChanged);
            this.cmbExchangeList.Leave += new System.EventHandler(this.cmbChannels_Leave);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cmbSymbolMCXSXCM);
            this.panel1.Controls.Add(this.cmbMSMSymbol);
            this.panel1.Controls.Add(this.cmbTADAWULSymbol);
            this.panel1.Controls.Add(this.cmbExchangelistSymbol);
            this.panel1.Controls.Add(this.cmbSegment);
            this.panel1.Controls.Add(this.lblSegment);
            this.panel1.Controls.Add(this.lblInsType);
            this.panel1.Controls.Add(this.lblSymbol);
            this.panel1.Controls.Add(this.lblExpDate);
            this.panel1.Controls.Add(this.cmbNSEMFSymbol);
            this.panel1.Controls.Add(this.lblStrikePrice);
            this.panel1.Controls.Add(this.cmbBSESymbol);
            this.panel1.Controls.Add(this.lblOptType);
            this.panel1.Controls.Add(this.cmbNSESymbol);
            this.panel1.Controls.Add(this.cmbOptType);
            this.panel1.Controls.Add(this.cmbSeries);
            this.panel1.Controls.Add(this.cmbInstType);
            this.panel1.Controls.Add(this.lblSeries);
            this.panel1.Controls.Add(this.cmbSymbol);
            this.panel1.Controls.Add(this.lblCMSymbol);
            this.panel1.Controls.Add(this.cmbDate);
            this.panel1.Controls.Add(this.lblScripCode);
            this.panel1.Controls.Add(this.cmbStrike);
            this.panel1.Controls.Add(this.txtScripCode);
            this.panel1.Location = new System.Drawing.Point(81, -1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(443, 48);
            this.panel1.TabIndex = 31;
            // 
            // cmbSymbolMCXSXCM
            // 
            this.cmbSymbolMCXSXCM.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSymbolMCXSXCM.FormattingEnabled = true;
            this.cmbSymbolMCXSXCM.IntegralHeight = false;
            this.cmbSymbolMCXSXCM.Location = new System.Drawing.Point(77, 17);
            this.cmbSymbolMCXSXCM.Name = "cmbSymbolMCXSXCM";
            this.cmbSymbolMCXSXCM.Size = new System.Drawing.Size(145, 21);
            this.cmbSymbolMCXSXCM.TabIndex = 7;
            this.cmbSymbolMCXSXCM.Visible = false;
            this.cmbSymbolMCXSXCM.DropDown += cmbSymbolMCXSXCM_DropDown;
            this.cmbSymbolMCXSXCM.SelectedIndexChanged += new System.EventHandler(this.cmbSymbolMCXSXCM_SelectedIndexChanged);
            this.cmbSymbolMCXSXCM.SizeChanged += new System.EventHandler(this.cmbSymbolMCXSXCM_SizeChanged);
            this.cmbSymbolMCXSXCM.TextChanged += new System.EventHandler(this.cmbSymbolMCXSXCM_TextChanged);
            // 
            // cmbMSMSymbol
            // 
            this.cmbMSMSymbol.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbMSMSymbol.FormattingEnabled = true;
            this.cmbMSMSymbol.IntegralHeight = false;
            this.cmbMSMSymbol.Location = new System.Drawing.Point(77, 17);
            this.cmbMSMSymbol.Name = "cmbMSMSymbol";
            this.cmbMSMSymbol.Size = new System.Drawing.Size(145, 21);
            this.cmbMSMSymbol.TabIndex = 7;
            this.cmbMSMSymbol.Visible = false;
            this.cmbMSMSymbol.DropDown += cmbMSMSymbol_DropDown;
            // 
            // cmbTADAWULSymbol
            // 
            this.cmbTADAWULSymbol.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbTADAWULSymbol.FormattingEnabled = true;
            this.cmbTADAWULSymbol.IntegralHeight = false;
            this.cmbTADAWULSymbol.Location = new System.Drawing.Point(77, 17);
            this.cmbTADAWULSymbol.Name = "cmbTADAWULSymbol";
            this.cmbTADAWULSymbol.Size = new System.Drawing.Size(93, 21);
            this.cmbTADAWULSymbol.TabIndex = 7;
            this.cmbTADAWULSymbol.Visible = false;
            this.cmbTADAWULSymbol.DropDown += cmbTADAWULSymbol_DropDown;
            this.cmbTADAWULSymbol.SelectedIndexChanged += new System.EventHandler(this.cmbTADAWULSymbol_SelectedIndexChanged);
            // 
            // cmbExchangelistSymbol
            // 
            this.cmbExchangelistSymbol.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbExchangelistSymbol.FormattingEnabled = true;
            this.cmbExchangelistSymbol.IntegralHeight = false;
            this.cmbExchangelistSymbol.Location = new System.Drawing.Point(77, 17);
            this.cmbExchangelistSymbol.Name = "cmbExchangelistSymbol";
            this.cmbExchangelistSymbol.Size = new System.Drawing.Size(93, 21);
            this.cmbExchangelistSymbol.TabIndex = 7;
            this.cmbExchangelistSymbol.Visible = false;
            // 
            // cmbSegment
            // 
            this.cmbSegment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSegment.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSegment.FormattingEnabled = true;
            this.cmbSegment.IntegralHeight = false;
            this.cmbSegment.Items.AddRange(new object[] {
            "FUTURES",
            "OPTIONS"});
            this.cmbSegment.Location = new System.Drawing.Point(3, 18);
            this.cmbSegment.Name = "cmbSegment";
            this.cmbSegment.Size = new System.Drawing.Size(70, 21);
            this.cmbSegment.TabIndex = 6;
            this.cmbSegment.Visible = false;
            this.cmbSegment.SelectedIndexChanged += new System.EventHandler(this.cmbSegment_SelectedIndexChanged);
            // 
            // lblSegment
            // 
            this.lblSegment.Location = new System.Drawing.Point(2, 3);
            this.lblSegment.Name = "lblSegment";
            this.lblSegment.Size = new System.Drawing.Size(75, 13);
            this.lblSegment.TabIndex = 30;
            this.lblSegment.Text = "Segment";
            this.lblSegment.Visible = false;
            // 
            // lblInsType
            // 
            this.lblInsType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInsType.Location = new System.Drawing.Point(2, 3);
            this.lblInsType.Name = "lblInsType";
            this.lblInsType.Size = new System.Drawing.Size(54, 13);
            this.lblInsType.TabIndex = 2;
            this.lblInsType.Text = "Inst.Type";
            // 
            // lblSymbol
            // 
            this.lblSymbol.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSymbol.Location = new System.Drawing.Point(78, 3);
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.Size = new System.Drawing.Size(62, 13);
            this.lblSymbol.TabIndex = 4;
            this.lblSymbol.Text = "Symbol";
            // 
            // lblExpDate
            // 
            this.lblExpDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExpDate.Location = new System.Drawing.Point(226, 3);
            this.lblExpDate.Name = "lblExpDate";
            this.lblExpDate.Size = new System.Drawing.Size(52, 13);
            this.lblExpDate.TabIndex = 6;
            this.lblExpDate.Text = "Exp.Date";
            // 
            // cmbNSEMFSymbol
            // 
            this.cmbNSEMFSymbol.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbNSEMFSymbol.FormattingEnabled = true;
            this.cmbNSEMFSymbol.IntegralHeight = false;
            this.cmbNSEMFSymbol.Location = new System.Drawing.Point(78, 18);
            this.cmbNSEMFSymbol.Name = "cmbNSEMFSymbol";
            this.cmbNSEMFSymbol.Size = new System.Drawing.Size(145, 21);
            this.cmbNSEMFSymbol.TabIndex = 7;
            this.cmbNSEMFSymbol.Visible = false;
            this.cmbNSEMFSymbol.DropDown += cmbNSEMFSymbol_DropDown;
            this.cmbNSEMFSymbol.TextChanged += new System.EventHandler(this.cmbSymbol_TextChanged);
            // 
            // lblStrikePrice
            // 
            this.lblStrikePrice.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStrikePrice.Location = new System.Drawing.Point(302, 3);
            this.lblStrikePrice.Name = "lblStrikePrice";
            this.lblStrikePrice.Size = new System.Drawing.Size(72, 13);
            this.lblStrikePrice.TabIndex = 8;
            this.lblStrikePrice.Text = "Strike Price";
            // 
            // cmbBSESymbol
            // 
            this.cmbBSESymbol.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbBSESymbol.FormattingEnabled = true;
            this.cmbBSESymbol.IntegralHeight = false;
            this.cmbBSESymbol.Location = new System.Drawing.Point(78, 18);
            this.cmbBSESymbol.Name = "cmbBSESymbol";
            this.cmbBSESymbol.Size = new System.Drawing.Size(145, 21);
            this.cmbBSESymbol.TabIndex = 7;
            this.cmbBSESymbol.Visible = false;
            this.cmbBSESymbol.DropDown += cmbBSESymbol_DropDown;
            this.cmbBSESymbol.SelectedIndexChanged += new System.EventHandler(this.cmbBSESymbol_SelectedIndexChanged);
            this.cmbBSESymbol.TextChanged += new System.EventHandler(this.cmbSymbol_TextChanged);
            // 
            // lblOptType
            // 
            this.lblOptType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOptType.Location = new System.Drawing.Point(381, 3);
            this.lblOptType.Name = "lblOptType";
            this.lblOptType.Size = new System.Drawing.Size(55, 13);
            this.lblOptType.TabIndex = 10;
            this.lblOptType.Text = "Opt.Type";
            // 
            // cmbNSESymbol
            // 
            this.cmbNSESymbol.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbNSESymbol.FormattingEnabled = true;
            this.cmbNSESymbol.IntegralHeight = false;
            this.cmbNSESymbol.Location = new System.Drawing.Point(78, 18);
            this.cmbNSESymbol.Name = "cmbNSESymbol";
            this.cmbNSESymbol.Size = new System.Drawing.Size(145, 21);
            this.cmbNSESymbol.TabIndex = 7;
            this.cmbNSESymbol.Visible = false;
            this.cmbNSESymbol.DropDown += cmbNSESymbol_DropDown;
            this.cmbNSESymbol.SelectedIndexChanged += new System.EventHandler(this.cmbNSESymbol_SelectedIndexChanged);
            this.cmbNSESymbol.TextChanged += new System.EventHandler(this.cmbSymbol_TextChanged);
            // 
            // cmbOptType
            // 
            this.cmbOptType.DropDownHeight = 100;
            this.cmbOptType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOptType.Enabled = false;
            this.cmbOptType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbOptType.FormattingEnabled = true;
            this.cmbOptType.IntegralHeight = false;
            this.cmbOptType.Location = new System.Drawing.Point(381, 18);
            this.cmbOptType.MaxDropDownItems = 2;
            this.cmbOptType.Name = "cmbOptType";
            this.cmbOptType.Size = new System.Drawing.Size(58, 21);
            this.cmbOptType.TabIndex = 10;
            this.cmbOptType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbOptType_KeyDown);
            // 
            // cmbSeries
            // 
            this.cmbSeries.DropDownHeight = 100;
            this.cmbSeries.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSeries.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSeries.FormattingEnabled = true;
            this.cmbSeries.IntegralHeight = false;
            this.cmbSeries.Location = new System.Drawing.Point(226, 18);
            this.cmbSeries.MaxDropDownItems = 2;
            this.cmbSeries.Name = "cmbSeries";
            this.cmbSeries.Size = new System.Drawing.Size(74, 21);
            this.cmbSeries.TabIndex = 8;
            this.cmbSeries.SelectedIndexChanged += new System.EventHandler(this.cmbSeries_SelectedIndexChanged);
            // 
            // cmbInstType
            // 
            this.cmbInstType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInstType.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbInstType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbInstType.FormattingEnabled = true;
            this.cmbInstType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cmbInstType.IntegralHeight = false;
            this.cmbInstType.Location = new System.Drawing.Point(2, 18);
            this.cmbInstType.MaxDropDownItems = 5;
            this.cmbInstType.Name = "cmbInstType";
            this.cmbInstType.Size = new System.Drawing.Size(71, 21);
            this.cmbInstType.TabIndex = 6;
            this.cmbInstType.SelectedIndexChanged += new System.EventHandler(this.cmbInstType_SelectedIndexChanged);
            // 
            // lblSeries
            // 
            this.lblSeries.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSeries.Location = new System.Drawing.Point(226, 3);
            this.lblSeries.Name = "lblSeries";
            this.lblSeries.Size = new System.Drawing.Size(63, 13);
            this.lblSeries.TabIndex = 24;
            this.lblSeries.Text = "Series";
            // 
            // cmbSymbol
            // 
            this.cmbSymbol.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSymbol.FormattingEnabled = true;
            this.cmbSymbol.IntegralHeight = false;
            this.cmbSymbol.Location = new System.Drawing.Point(78, 18);
            this.cmbSymbol.Name = "cmbSymbol";
            this.cmbSymbol.Size = new System.Drawing.Size(145, 21);
            this.cmbSymbol.TabIndex = 7;
            this.cmbSymbol.DropDown += cmbSymbol_DropDown;
            this.cmbSymbol.SelectedIndexChanged += new System.EventHandler(this.cmbSymbol_SelectedIndexChanged);
            this.cmbSymbol.SelectionChangeCommitted += new System.EventHandler(this.cmbSymbol_SelectionChangeCommitted);
            this.cmbSymbol.TextChanged += new System.EventHandler(this.cmbSymbol_TextChanged);
            this.cmbSymbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbSymbol_KeyDown);
            // 
            // lblCMSymbol
            // 
            this.lblCMSymbol.Location = new System.Drawing.Point(78, 3);
            this.lblCMSymbol.Name = "lblCMSymbol";
            this.lblCMSymbol.Size = new System.Drawing.Size(63, 13);
            this.lblCMSymbol.TabIndex = 15;
            this.lblCMSymbol.Text = "Symbol";
            // 
            // cmbDate
            // 
            this.cmbDate.DropDownHeight = 100;
            this.cmbDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbDate.FormattingEnabled = true;
            this.cmbDate.IntegralHeight = false;
            this.cmbDate.Location = new System.Drawing.Point(226, 18);
            this.cmbDate.MaxDropDownItems = 4;
            this.cmbDate.Name = "cmbDate";
            this.cmbDate.Size = new System.Drawing.Size(74, 21);
            this.cmbDate.TabIndex = 8;
            this.cmbDate.SelectedIndexChanged += new System.EventHandler(this.cmbDate_SelectedIndexChanged);
            // 
            // lblScripCode
            // 
            this.lblScripCode.Location = new System.Drawing.Point(2, 3);
            this.lblScripCode.Name = "lblScripCode";
            this.lblScripCode.Size = new System.Drawing.Size(75, 13);
            this.lblScripCode.TabIndex = 14;
            this.lblScripCode.Text = "Scrip Code";
            // 
            // cmbStrike
            // 
            this.cmbStrike.Enabled = false;
            this.cmbStrike.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbStrike.FormatString = "0.00";
            this.cmbStrike.FormattingEnabled = true;
            this.cmbStrike.IntegralHeight = false;
            this.cmbStrike.Location = new System.Drawing.Point(302, 18);
            this.cmbStrike.MaxDropDownItems = 5;
            this.cmbStrike.Name = "cmbStrike";
            this.cmbStrike.Size = new System.Drawing.Size(76, 21);
            this.cmbStrike.TabIndex = 9;
            this.cmbStrike.SelectedIndexChanged += new System.EventHandler(this.cmbStrike_SelectedIndexChanged);
            // 
            // txtScripCode
            // 
            this.txtScripCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtScripCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtScripCode.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtScripCode.Location = new System.Drawing.Point(2, 18);
            this.txtScripCode.Name = "txtScripCode";
            this.txtScripCode.Size = new System.Drawing.Size(71, 21);
            this.txtScripCode.TabIndex = 2;
            this.txtScripCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtScripCode_KeyDown);
            this.txtScripCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtScripCode_KeyPress);
            this.txtScripCode.Leave += new System.EventHandler(this.txtScripCode_Leave);
            // 
            // chkSegment
            // 
            this.chkSegment.AutoSize = true;
            this.chkSegment.Location = new System.Drawing.Point(34, 0);
            this.chkSegment.Name = "chkSegment";
            this.chkSegment.Size = new System.Drawing.Size(44, 17);
            this.chkSegment.TabIndex = 5;
            this.chkSegment.Text = "Seg";
            this.chkSegment.UseVisualStyleBackColor = true;
            this.chkSegment.CheckedChanged += new System.EventHandler(this.chkSegment_CheckedChanged);
            // 
            // cmbExchange
            // 
            this.cmbExchange.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExchange.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbExchange.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cmbExchange.IntegralHeight = false;
            this.cmbExchange.Location = new System.Drawing.Point(5, 17);
            this.cmbExchange.MaxDropDownItems = 5;
            this.cmbExchange.Name = "cmbExchange";
            this.cmbExchange.Size = new System.Drawing.Size(75, 21);
            this.cmbExchange.TabIndex = 4;
            this.cmbExchange.SelectedIndexChanged += new System.EventHandler(this.cmbExchange_SelectedIndexChanged);
            this.cmbExchange.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbExchange_KeyDown);
            this.cmbExchange.Leave += new System.EventHandler(this.cmbExchange_Leave);
            // 
            // lblExchange
            // 
            this.lblExchange.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExchange.Location = new System.Drawing.Point(2, 0);
            this.lblExchange.Name = "lblExchange";
            this.lblExchange.Size = new System.Drawing.Size(25, 13);
            this.lblExchange.TabIndex = 0;
            this.lblExchange.Text = "Exg";
            // 
            // UserCtrlAddInstrument
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Panel2);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "UserCtrlAddInstrument";
            this.Size = new System.Drawing.Size(530, 51);
            this.Load += new System.EventHandler(this.UserCtrlAddInstrument_Load);
            this.Panel2.ResumeLayout(false);
            this.Panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #region "Constructor"

        /// <summary>
        /// When non-empty, LoadSymbol uses the sector overload of GetSymbolList instead of the
        /// plain one.
        /// </summary>
        string CurrentSector = "";
        /// <summary>
        /// Builds the controls and then fills the exchange list and every registered cash
        /// exchange's symbol box before any caller can set the public flags. Everything after
        /// InitializeComponent sits in one try block.
        /// </summary>
        public UserCtrlAddInstrument()
        {
            InitializeComponent();

            // The segment controls start hidden and unchecked. cmbExchange_SelectedIndexChanged
            // reveals chkSegment later, only for FO exchanges with SegmentWise set.
            cmbSegment.Visible = false;
            lblSegment.Visible = false;
            chkSegment.Checked = false;
            chkSegment.Visible = false;
            chkSegment.Enabled = false;

            // "ALL" is added first so it sits at index 0, which is what the fallback selection
            // below picks.
            cmbExchange.Items.Add("ALL");
            try
            {
                // The Contains check keeps a key that already appears, such as one equal to "ALL",
                // from being listed twice.
                foreach (string k in MdiTrading.CurrentExchanges.Keys)
                {
                    if (!cmbExchange.Items.Contains(k))
                        cmbExchange.Items.Add(k);
                }
            
                // Selecting here already raises cmbExchange_SelectedIndexChanged, because
                // InitializeComponent wired it. It runs with every flag at its default and before
                // the symbol boxes below are filled. If "NSE" is absent, index 0 ("ALL") is
                // selected instead.
                if (cmbExchange.Items.Contains("NSE"))
                    cmbExchange.SelectedItem = "NSE";
                else
                    cmbExchange.SelectedIndex = 0;
                // Each registered cash exchange gets its symbol box loaded once, and its first
                // entry is selected when it has any. Selecting an entry fires that box's
                // SelectedIndexChanged handler where one is wired.
                if (MdiTrading.CurrentExchanges.ContainsKey("NSE"))
                {
                    LoadCMSymbol("NSE", ref cmbNSESymbol);
                    if (cmbNSESymbol.Items.Count > 0)
                        cmbNSESymbol.SelectedIndex = 0;
                }
                if (MdiTrading.CurrentExchanges.ContainsKey("BSE"))
                {
                    LoadCMSymbol("BSE", ref cmbBSESymbol);
                    if (cmbBSESymbol.Items.Count > 0)
                        cmbBSESymbol.SelectedIndex = 0;
                }
                if (MdiTrading.CurrentExchanges.ContainsKey("NSEMF"))
                {
                    LoadMFSymbol("NSEMF", ref cmbNSEMFSymbol);
                    if (cmbNSEMFSymbol.Items.Count > 0)
                        cmbNSEMFSymbol.SelectedIndex = 0;
                }
                if (MdiTrading.CurrentExchanges.ContainsKey("TADAWUL"))
                {
                    LoadCMSymbol("TADAWUL", ref cmbTADAWULSymbol);
                    if (cmbTADAWULSymbol.Items.Count > 0)
                    {
                        // This nested try lets a failure while selecting the first TADAWUL symbol
                        // pass without skipping the exchanges loaded after it.
                        try
                        {
                            cmbTADAWULSymbol.SelectedIndex = 0;
                        }
                        catch
                        {
                        }
                    }
                }

                if (MdiTrading.CurrentExchanges.ContainsKey("MSM"))
                {
                    LoadCMSymbol("MSM", ref cmbMSMSymbol);
                    if (cmbMSMSymbol.Items.Count > 0)
                    {
                        cmbMSMSymbol.SelectedIndex = 0;
                    }
                }
                if (MdiTrading.CurrentExchanges.ContainsKey("MCXSXCM"))
                {
                    LoadCMSymbol("MCXSXCM", ref cmbSymbolMCXSXCM);
                    if (cmbSymbolMCXSXCM.Items.Count > 0)
                    {
                        cmbSymbolMCXSXCM.SelectedIndex = 0;
                    }
                }
            }
            catch
            {
            }
        }

        #endregion
        /// <summary>
        /// Separates the first Load, which builds the exchange layout, from later Load events,
        /// which only rebuild the list's text.
        /// </summary>
        bool loaded = false;
        /// <summary>
        /// On the first Load this sets up either the checkbox exchange list or the single exchange
        /// box. On any later Load it rewrites cmbExchangeList.Text as a comma-joined list of the
        /// checked exchanges.
        /// </summary>
        private void UserCtrlAddInstrument_Load(object sender, System.EventArgs e)
        {
            if (!loaded)
            {
                // List mode hides cmbExchange and widens the strip to make room for the wider
                // checkbox list.
                if (exchangelistEnable)
                {
                    cmbExchangeList.Visible = true;
                    cmbExchangelistSymbol.Visible = true;
                    cmbExchangeList.Focus();
                    cmbExchange.Visible = false;
                    cmbExchangeList.Clear();
                    // Worked numbers with designer sizes: the control grows from 530 to 690,
                    // Panel2 becomes 443 + 150 = 593, and panel1 moves to 79 + 60 = 139 because it
                    // is placed before the list widens from 79 to 129.
                    this.Width = this.Width + 160;
                    Panel2.Width = panel1.Width + 150;
                    panel1.Left = cmbExchangeList.Width + 60;
                    cmbExchangeList.Width = cmbExchangeList.Width + 50;
                    // The list was just cleared, so "ALL" lands at index 0.
                    // cmbChannels_CheckBoxCheckedChanged and cmbChannels_Leave count the other
                    // items from index 1 on that basis.
                    cmbExchangeList.Items.Add("ALL");
                    foreach (string k in MdiTrading.CurrentExchanges.Keys)
                    {
                        if (!cmbExchangeList.Items.Contains(k))
                            cmbExchangeList.Items.Add(k);
                    }
                    // Selecting index 0 raises cmbExchangeList_SelectedIndexChanged, which sets
                    // the initial enabled state from the checked count.
                    if (cmbExchangeList.Items.Count > 0)
                        cmbExchangeList.SelectedIndex = 0;
                }
                else
                {
                    // Single mode makes sure the plain exchange box is the visible, focused one
                    // and the list controls stay hidden.
                    cmbExchange.Focus();
                    cmbExchangeList.Visible = false;
                    cmbExchangelistSymbol.Visible = false;
                    cmbExchange.Visible = true;
                }
            }
            else
            {
                // Later Loads collect the checked exchanges into a comma-separated string.
                string exchange_list = "";
                int x;
                // "ALL" as the text, empty text, or a checked "ALL" item all mean every exchange.
                // That gives an empty string and leaves the list's text untouched.
                if ((cmbExchangeList.Text.Trim() == "ALL") || (cmbExchangeList.Text == "") || (((System.Windows.Forms.CheckBox)cmbExchangeList.CheckBoxItems["ALL"]).Checked == true))
                {
                    exchange_list = "";
                }
                else
                {
                    // Example: "NSE" and "BSE" are checked and "ALL" is not, so the loop builds
                    // "NSE,BSE,". A checked "ALL" item is never added to the string.
                    for (x = 0; x <= (cmbExchangeList.CheckBoxItems.Count - 1); x++)
                    {
                        if (cmbExchangeList.CheckBoxItems[x].Checked == true)
                        {
                            if (cmbExchangeList.CheckBoxItems[x].Text != "ALL")
                                exchange_list = exchange_list + cmbExchangeList.CheckBoxItems[x].Text + ",";
                        }
                    }
                    if (exchange_list != "")
                    {
                        // Drops the trailing comma, giving "NSE,BSE". This is skipped when nothing
                        // was added, so Text then keeps its old value.
                        exchange_list = exchange_list.Substring(0, exchange_list.Length - 1);
                        cmbExchangeList.Text = exchange_list;
                    }
                }
            }
            // Set after both branches, so the layout setup in the first branch runs only on this
            // instance's first Load.
            loaded = true;
        }

        /// <summary>
        /// Refills cmbSymbol for the current exchange and instrument type, and clears dates and
        /// strikes first. cmbInstType must have a selection when this runs, because its
        /// SelectedItem is read without a null check.
        /// </summary>
        private void LoadSymbol()
        {
            cmbSymbol.Items.Clear();
            cmbSymbol.Text = "";
            cmbDate.Items.Clear();
            cmbStrike.Items.Clear();
            // The exchange name comes from the trimmed single box, or from the list's text in list
            // mode. If that name is not a key, the method returns with the symbol, date and strike
            // lists already cleared.
            if (MdiTrading.CurrentExchanges.ContainsKey(!exchangelistEnable ? cmbExchange.Text.Trim() : cmbExchangeList.Text))
                this.a_ExgHelper = MdiTrading.CurrentExchanges[!exchangelistEnable ? cmbExchange.Text.Trim() : cmbExchangeList.Text];
            else
                return;

            if (CurrentSector.Equals(""))
            {
                this.a_ExgHelper.GetSymbolList(this.cmbInstType.SelectedItem.ToString(), ref this.a_SymList);
            }
            else
            {
                this.a_ExgHelper.GetSymbolList(this.cmbInstType.SelectedItem.ToString(), ref this.a_SymList, CurrentSector);
            }

            // Copies the helper's list, in the helper's order, after the call above has refreshed
            // a_SymList through ref.
            foreach (string s in a_SymList)
            {
                cmbSymbol.Items.Add(s);
            }
            // "ALL" is inserted at index 0 after the copy, so the selection below picks "ALL".
            // That fires cmbSymbol_SelectedIndexChanged, which disables dates, strikes and option
            // types for the "ALL" symbol.
            cmbSymbol.Items.Insert(0, "ALL");

            if (cmbSymbol.Items.Count > 0)
            {
                cmbSymbol.SelectedIndex = 0;
            }
            else
                cmbSymbol.SelectedIndex = -1;
        }

        /// <summary>
        /// Clears the given cash symbol box, points the shared a_ExgHelper at the named exchange
        /// and has it fill the box with its "CM" symbols. If the exchange is not registered, the
        /// box is left empty.
        /// </summary>
        private void LoadCMSymbol(string Exchange, ref ComboBox cmbCombox)
        {
            cmbCombox.Items.Clear();
            cmbCombox.Text = "";
            if (MdiTrading.CurrentExchanges.ContainsKey(Exchange))
                this.a_ExgHelper = MdiTrading.CurrentExchanges[Exchange];
            else
                return;
            this.a_ExgHelper.GetSymbolList(ref cmbCombox, "CM", true);

            if (cmbSymbol.Items.Count > 0)
            {
                cmbCombox.SelectedIndex = 0;
            }
            else
                cmbCombox.SelectedIndex = -1;
        }

        /// <summary>
        /// Refills the expiry list for the current exchange, symbol and instrument type. In single
        /// mode cmbExchange must have a selection, and the exchange must be registered whenever a
        /// real symbol is selected, because the helper is then called without a null check.
        /// </summary>
        public void LoadDates()
        {
            cmbDate.Items.Clear();
            cmbStrike.Items.Clear();

            ExchangeHelper a_ExgHelper = null;
            string a_Exchange = !exchangelistEnable ? cmbExchange.SelectedItem.ToString().Trim() : cmbExchangeList.Text;
            string a_Symbol = cmbSymbol.Text.Trim();

            if (MdiTrading.CurrentExchanges.ContainsKey(a_Exchange))
            {
                a_ExgHelper = MdiTrading.CurrentExchanges[a_Exchange];
            }

            // For a missing, empty or "ALL" symbol, the date list stays empty.
            if (cmbSymbol.SelectedItem != null && !cmbSymbol.SelectedItem.Equals("") && !(cmbSymbol.SelectedItem.Equals("ALL")))
            {
                // "ALL" goes first, so the index 0 selection below picks it. That fires
                // cmbDate_SelectedIndexChanged, which loads strikes if cmbStrike is enabled.
                cmbDate.Items.Add("ALL");
                a_ExgHelper.GetDates(a_Symbol, this.cmbInstType.SelectedItem.ToString(), ref this.a_DateList);

                foreach (String strExpDate in a_DateList)
                {
                    cmbDate.Items.Add(strExpDate);
                }
                if (cmbDate.Items.Count > 0)
                {
                    cmbDate.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Enables the strike box and refills it for the selected date. With no date selected, the
        /// box ends up enabled but empty.
        /// </summary>
        public void LoadStrikePrice()
        {
            cmbStrike.Enabled = true;
            cmbStrike.Items.Clear();
            ExchangeHelper a_ExgHelper = null;
            string a_Exchange = !exchangelistEnable ? cmbExchange.SelectedItem.ToString().Trim() : cmbExchangeList.Text;
            string a_Symbol = cmbSymbol.Text.Trim();

            if (MdiTrading.CurrentExchanges.ContainsKey(a_Exchange))
            {
                a_ExgHelper = MdiTrading.CurrentExchanges[a_Exchange];
            }

            List<double> _tempStrikeList = new List<double>();

            if (cmbDate.SelectedItem != null && (!cmbDate.SelectedItem.Equals("")))
            {
                _tempStrikeList.Clear();
                // The date passed can be "ALL", since that is the first entry LoadDates puts in
                // the date list and selects.
                a_ExgHelper.GetStrikes(a_Symbol, this.cmbInstType.SelectedItem.ToString(), cmbDate.SelectedItem.ToString(), ref this.a_strikeList);

                foreach (string s1 in a_strikeList)
                {
                    // Strikes are added as the helper returned them, in its order and format.
                    cmbStrike.Items.Add(s1.ToString());
                    _tempStrikeList.Add(Convert.ToDouble(s1));
                }
                _tempStrikeList.Sort();
            }
            // Clearing the selection and text ensures a strike from the previous symbol or date
            // never lingers in the box.
            cmbStrike.SelectedIndex = -1;
            cmbStrike.Text = "";
        }

        /// <summary>
        /// Routes both user and programmatic selection changes (such as LoadSymbol's SelectedIndex
        /// = 0) into one cascade. A null or empty selection, as after SelectedIndex = -1, does
        /// nothing.
        /// </summary>
        private void cmbSymbol_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (cmbSymbol.SelectedItem != null && !cmbSymbol.SelectedItem.Equals(""))
            {
                cmbSymbol_SelectionChangeCommitted(sender, e);
            }
        }

        /// <summary>
        /// Sets the enabled state for the chosen symbol and, for FO exchanges, reloads its dates
        /// and strikes. It returns early when the exchange is not registered, and cmbInstType must
        /// have a selection because its text is read without a check.
        /// </summary>
        private void cmbSymbol_SelectionChangeCommitted(System.Object sender, System.EventArgs e)
        {
            ExchangeHelper a_ExgHelper;
            string a_Exchange = !exchangelistEnable ? cmbExchange.SelectedItem.ToString().Trim() : cmbExchangeList.Text;
            if (MdiTrading.CurrentExchanges.ContainsKey(a_Exchange))
                a_ExgHelper = MdiTrading.CurrentExchanges[a_Exchange];
            else
                return;

            // A symbol of "ALL" names no single contract, so there is no expiry to choose.
            if (cmbSymbol.Text == "ALL")
                cmbDate.Enabled = false;
            else
                cmbDate.Enabled = true;
            // Example: "OPTIDX" with a specific symbol enables strike and option type. "FUTSTK",
            // or any type with the "ALL" symbol, disables both.
            if (cmbSymbol.Text != "ALL" && cmbInstType.SelectedItem.ToString().StartsWith("OPT"))
            {
                cmbStrike.Enabled = true;
                cmbOptType.Enabled = true;
            }
            else
            {
                cmbStrike.Enabled = false;
                cmbOptType.Enabled = false;
            }

            // Only FO exchanges refresh dates and strikes here; for cash exchanges the method
            // stops after setting the enabled state.
            if (a_ExgHelper.SetGetExgType.Equals("FO"))
            {
                // Clearing first means a symbol switch never shows the previous symbol's expiries,
                // even if the loader below adds nothing.
                cmbDate.Items.Clear();
                cmbDate.Text = "";
                if (chkSegment.Checked == true)
                {
                    this.LoadSegmentWiseDates();

                }
                else
                {
                    this.LoadDates();
                }

                // Only the exact types "OPTSTK" and "OPTIDX" load strikes here, while the enabling
                // rule above accepts any type starting with "OPT".
                if (((string)cmbInstType.SelectedItem == "OPTSTK") || ((string)cmbInstType.SelectedItem == "OPTIDX"))
                {
                    if (chkSegment.Checked == false)
                    {
                        this.LoadStrikePrice();
                    }
                }
                // In segment mode with "OPTIONS" chosen, the strikes come from the segment-wise
                // loader instead.
                if ((chkSegment.Checked == true) && (cmbSegment.Text == "OPTIONS"))
                {
                    LoadSegmentStrikePrice();
                }

            }
        }

        /// <summary>
        /// Rebuilds cmbInstType as "ALL" followed by the helper's segments. It does nothing while
        /// cmbExchange has no selection, and the resolved exchange must be registered, since the
        /// helper is used without a null check.
        /// </summary>
        public void addInstrumentType()
        {
            ExchangeHelper a_ExgHelper = null;

            if (cmbExchange.SelectedItem != null)
            {
                string a_Exchange = !exchangelistEnable ? cmbExchange.SelectedItem.ToString().Trim() : cmbExchangeList.Text;
                if (MdiTrading.CurrentExchanges.ContainsKey(a_Exchange))
                {
                    a_ExgHelper = MdiTrading.CurrentExchanges[a_Exchange];
                }

                cmbInstType.Items.Clear();
                if (!cmbInstType.Items.Contains("ALL"))
                {
                    cmbInstType.Items.Add("ALL");
                }
                // The helper's segments follow "ALL", so the caller's SelectedIndex = 0 picks
                // "ALL" and fires cmbInstType_SelectedIndexChanged.
                foreach (string strInstType in a_ExgHelper.SetGetSegments)
                {
                    cmbInstType.Items.Add(strInstType);
                }
            }
        }

        /// <summary>
        /// Lays out the strip for the chosen exchange. "ALL" first disables nearly everything. The
        /// exchange's helper type then picks either the cash layout (per-exchange symbol box,
        /// series, scrip code) or the derivatives layout (instrument type, symbol, date, strike,
        /// option type). A final "ALL" pass overrides the symbol box. cmbExchange_Leave and the
        /// constructor also reach this method.
        /// </summary>
        private void cmbExchange_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            ExchangeHelper a_ExgHelper;
            string exgi = "";
            // For "ALL", each cash symbol box is reset to its first entry and nearly every input
            // is disabled, with any exception in the disabling swallowed.
            if (cmbExchange.SelectedItem.ToString() == "ALL")
            {
                if (cmbBSESymbol.Items.Count > 0)
                    cmbBSESymbol.SelectedIndex = 0;
                if (cmbNSESymbol.Items.Count > 0)
                    cmbNSESymbol.SelectedIndex = 0;
                if (cmbSymbol.Items.Count > 0)
                    cmbSymbol.SelectedIndex = 0;
                if (cmbNSEMFSymbol.Items.Count > 0)
                    cmbNSEMFSymbol.SelectedIndex = 0;
                if (cmbNSEMFSymbol.Items.Count > 0)
                    cmbNSEMFSymbol.SelectedIndex = 0;
                if (cmbSymbolMCXSXCM.Items.Count > 0)
                    cmbSymbolMCXSXCM.SelectedIndex = 0;
                try
                {
                    chkSegment.Enabled = false;
                    chkSegment.Visible = false;
                    chkSegment.Checked = false;
                    cmbSegment.Visible = false;


                    cmbBSESymbol.Enabled = false;
                    cmbNSESymbol.Enabled = false;
                    cmbSymbol.Enabled = false;
                    cmbNSEMFSymbol.Enabled = false;
                    txtScripCode.Enabled = false;
                    cmbSeries.Enabled = false;
                    cmbOptType.Enabled = false;
                    cmbStrike.Enabled = false;
                    cmbDate.Enabled = false;
                    cmbSeries.Enabled = false;
                    cmbInstType.Enabled = false;
                    // Setting -1 fires cmbInstType_SelectedIndexChanged, which clears the symbol
                    // selection and returns early because there is no instrument type.
                    cmbInstType.SelectedIndex = -1;
                    cmbOptType.SelectedIndex = -1;
                    cmbStrike.SelectedIndex = -1;
                    if (cmbDate.Items.Count > 0)
                        cmbDate.SelectedIndex = 0;
                }
                catch
                {
                }
            }
            // Example: with items {"ALL","NSE","BSE"} and "ALL" selected, exgi becomes "BSE", so
            // that helper decides the layout. With items {"ALL","NSE"}, "BSE" is not a key and the
            // method returns at the lookup below.
            if (cmbExchange.SelectedItem != null)
            {
                if (cmbExchange.SelectedItem.ToString() == "ALL")
                {
                    if (cmbExchange.Items.Count > 1)
                        exgi = "BSE";
                    else
                        exgi = cmbExchange.SelectedItem.ToString();
                }
                else
                    exgi = cmbExchange.SelectedItem.ToString();
            }

                // An unregistered name ends the method here, after any "ALL" resets above have
                // already run.
                if (MdiTrading.CurrentExchanges.ContainsKey(exgi))
                    a_ExgHelper = MdiTrading.CurrentExchanges[exgi];
                else
                    return;

            // Cash and mutual-fund layout: derivatives boxes are hidden and disabled, and the
            // symbol, series and scrip-code labels are shown.
            if (a_ExgHelper.SetGetExgType.Equals("CM") || a_ExgHelper.SetGetExgType.Equals("MF"))
            {
                chkSegment.Enabled = false;
                chkSegment.Visible = false;
                chkSegment.Checked = false;
                // Each dependent box is cleared only while still enabled. Boxes already disabled,
                // such as after an "ALL" pass, keep their items.
                if (cmbSymbol.Enabled == true)
                {
                    cmbSymbol.Items.Clear();
                    cmbSymbol.Text = "";
                }
                if (cmbOptType.Enabled == true)
                {
                    cmbOptType.Text = "";
                }
                if (cmbStrike.Enabled == true)
                {
                    cmbStrike.Items.Clear();
                    cmbStrike.Text = "";
                }
                if (cmbInstType.Enabled == true)
                {
                    cmbInstType.Items.Clear();
                    cmbInstType.Text = "";
                }

                if (cmbDate.Enabled == true)
                {
                    cmbDate.Items.Clear();
                    cmbDate.Text = "";
                }
                // The derivatives inputs are hidden and disabled, and the cash-style labels are
                // swapped in.
                cmbInstType.Enabled = false;
                cmbDate.Enabled = false;
                cmbStrike.Enabled = false;
                cmbOptType.Enabled = false;
                cmbInstType.Visible = false;
                cmbDate.Visible = false;
                lblExpDate.Visible = false;
                lblInsType.Visible = false;
                lblCMSymbol.Visible = true;
                lblScripCode.Visible = true;
                lblSymbol.Visible = false;
                lblSeries.Visible = true;
                cmbTADAWULSymbol.Visible = false;

                // Each block below shows one exchange's symbol box, brings it to the front over
                // the others at the same spot, and enables the series box only when that box's
                // text is not "ALL".
                if (cmbExchange.Text == "TADAWUL")
                {
                    cmbTADAWULSymbol.Visible = true;
                    cmbTADAWULSymbol.Enabled = true;
                    cmbTADAWULSymbol.BringToFront();
                    cmbBSESymbol.Visible = false;
                    cmbNSESymbol.Visible = false;
                    cmbSymbol.Visible = false;
                    cmbNSEMFSymbol.Visible = false;
                    cmbMSMSymbol.Visible = false;
                    cmbMSMSymbol.Enabled = false;
                    if (cmbTADAWULSymbol.Text == "ALL")
                        cmbSeries.Enabled = false;
                    else
                        cmbSeries.Enabled = true;

                    if (cmbTADAWULSymbol.Items.Count > 0)
                        cmbTADAWULSymbol.SelectedIndex = 0;
                }
                else
                {
                    cmbTADAWULSymbol.Visible = false;
                }
                if (cmbExchange.Text == "MCXSXCM")
                {
                    cmbBSESymbol.Visible = false;
                    cmbBSESymbol.Enabled = false;
                    cmbNSESymbol.Visible = false;
                    txtScripCode.Enabled = false;
                    cmbNSESymbol.Enabled = false;
                    cmbSymbolMCXSXCM.BringToFront();
                    cmbTADAWULSymbol.Visible = false;
                    cmbTADAWULSymbol.Enabled = false;
                    cmbSymbolMCXSXCM.Visible = true;
                    cmbMSMSymbol.Visible = false;
                    cmbMSMSymbol.Enabled = false;
                    txtScripCode.Enabled = false;
                    if (cmbSymbolMCXSXCM.Text == "ALL")
                        cmbSeries.Enabled = false;
                    else
                        cmbSeries.Enabled = true;

                    if (cmbSymbolMCXSXCM.Items.Count > 0)
                        cmbSymbolMCXSXCM.SelectedIndex = 0;
                }

                // The MSM box is selected at index 0 before the "ALL" check, so the check reads
                // the entry just selected.
                if (cmbExchange.Text == "MSM")
                {
                    cmbBSESymbol.Visible = false;
                    cmbBSESymbol.Enabled = false;
                    cmbNSESymbol.Visible = false;
                    txtScripCode.Enabled = false;
                    cmbNSESymbol.Enabled = false;
                    cmbMSMSymbol.Visible = false;
                    cmbMSMSymbol.Enabled = false;
                    cmbMSMSymbol.BringToFront();
                    cmbTADAWULSymbol.Visible = false;
                    cmbTADAWULSymbol.Enabled = false;

                    cmbMSMSymbol.Visible = true;
                    cmbMSMSymbol.Enabled = true;
                    if (cmbMSMSymbol.Items.Count > 0)
                        cmbMSMSymbol.SelectedIndex = 0;
                    if (cmbMSMSymbol.Text == "ALL")
                        cmbSeries.Enabled = false;
                    else
                        cmbSeries.Enabled = true;
                }
                // The mutual-fund box is shown only for "NSEMF" and hidden for every other
                // exchange.
                if (cmbExchange.Text == "NSEMF")
                {
                    cmbNSEMFSymbol.Visible = true;
                    cmbNSEMFSymbol.Enabled = true;
                    cmbNSEMFSymbol.BringToFront();
                    cmbBSESymbol.Visible = false;
                    cmbNSESymbol.Visible = false;
                    cmbSymbol.Visible = false;
                    cmbMSMSymbol.Visible = false;
                    cmbMSMSymbol.Enabled = false;
                    if (cmbNSEMFSymbol.Text == "ALL")
                        cmbSeries.Enabled = false;
                    else
                        cmbSeries.Enabled = true;
                }
                else
                {
                    cmbNSEMFSymbol.Visible = false;
                }
                // "BSE" and "ALL" share the BSE box. Its index 0 selection fires
                // cmbBSESymbol_SelectedIndexChanged, which fills txtScripCode for a specific
                // symbol.
                if (cmbExchange.Text == "BSE" || cmbExchange.Text == "ALL")
                {
                    cmbBSESymbol.Visible = true;
                    cmbMSMSymbol.Visible = false;
                    cmbMSMSymbol.Enabled = false;
                    cmbBSESymbol.BringToFront();
                    cmbNSESymbol.Visible = false;
                    cmbBSESymbol.Enabled = true;
                    cmbSymbol.Visible = false;
                    if (cmbBSESymbol.Items.Count > 0)
                        cmbBSESymbol.SelectedIndex = 0;
                    if (cmbBSESymbol.Text == "ALL")
                        cmbSeries.Enabled = false;
                    else
                    {
                        txtScripCode.Enabled = true;
                        cmbSeries.Enabled = true;
                    }
                }
                else if (cmbExchange.Text == "NSE")
                {
                    cmbBSESymbol.Visible = false;
                    cmbBSESymbol.Enabled = false;
                    cmbNSESymbol.Visible = true;
                    txtScripCode.Enabled = false;
                    cmbNSESymbol.Enabled = true;
                    cmbNSESymbol.BringToFront();
                    if (cmbNSESymbol.Items.Count > 0)
                        cmbNSESymbol.SelectedIndex = 0;
                    if (cmbNSESymbol.Text == "ALL")
                        cmbSeries.Enabled = false;
                    else
                        cmbSeries.Enabled = true;
                }

                // Unless DisableSeries is set, this overrides every "ALL"-based disabling of the
                // series box above.
                if (!DisableSeries)
                    cmbSeries.Enabled = true;
                // The scrip box is cleared after the symbol selections above may have filled it.
                // The series selection below then refires cmbSeries_SelectedIndexChanged, which
                // for "BSE" recomputes the code from the BSE symbol and the "ALL" series.
                txtScripCode.Visible = true;
                txtScripCode.Clear();

                cmbSymbol.Visible = false;
                cmbSeries.Visible = true;
                // Series list: "ALL" at index 0, then the helper's series. Selecting index 0 fires
                // cmbSeries_SelectedIndexChanged.
                cmbSeries.Items.Clear();
                cmbSeries.Items.Add("ALL");
                foreach (string strInstType in a_ExgHelper.GetSeriesList())
                {
                    cmbSeries.Items.Add(strInstType);
                }
                if (cmbSeries.Items.Count > 0)
                {
                    cmbSeries.SelectedIndex = 0;
                }



                // Typing a scrip code is allowed only when the selected exchange is "BSE".
                if (cmbExchange.SelectedItem.ToString().Equals("BSE"))
                {
                    txtScripCode.Enabled = true;
                }
                else
                {
                    txtScripCode.Enabled = false;
                }
            }
            else if (a_ExgHelper.SetGetExgType.Equals("FO"))
            {
                // Derivatives layout: chkSegment is offered only when SegmentWise is true.
                if (SegmentWise == true)
                {
                    chkSegment.Enabled = true;
                    chkSegment.Visible = true;
                }
                else
                {
                    chkSegment.Enabled = false;
                    chkSegment.Visible = false;
                }
                cmbMSMSymbol.Visible = false;
                cmbMSMSymbol.Enabled = false;
                cmbSymbolMCXSXCM.Visible = false;
                cmbSeries.Visible = false;
                cmbInstType.Visible = true;
                cmbDate.Visible = true;
                cmbStrike.Visible = true;
                cmbOptType.Visible = true;
                lblExpDate.Visible = true;
                lblInsType.Visible = true;
                lblOptType.Visible = true;
                lblStrikePrice.Visible = true;
                lblSymbol.Visible = true;
                lblCMSymbol.Visible = false;
                lblScripCode.Visible = false;
                lblSeries.Visible = false;
                cmbSymbol.Visible = true;
                cmbSymbol.Enabled = true;
                cmbBSESymbol.Visible = false;
                cmbNSESymbol.Visible = false;
                txtScripCode.Visible = false;
                // The symbol box becomes editable, so cmbSymbol_KeyDown and cmbSymbol_TextChanged
                // can support typing a symbol.
                cmbSymbol.DropDownStyle = ComboBoxStyle.DropDown;
                cmbSymbol.FlatStyle = FlatStyle.Popup;
                cmbDate.Enabled = true;
                cmbStrike.Enabled = true;
                cmbOptType.Enabled = true;
                cmbInstType.Enabled = true;
                cmbInstType.Items.Clear();
                // Refills instrument types. The index 0 selection below picks "ALL" and fires
                // cmbInstType_SelectedIndexChanged, which runs LoadSymbol itself before the
                // explicit LoadSymbol call after it.
                addInstrumentType();
                if (cmbExchange.Text == "NSEMF")
                {
                    cmbNSEMFSymbol.Visible = true;
                    cmbNSEMFSymbol.BringToFront();
                }
                else
                {
                    cmbNSEMFSymbol.Visible = false;
                }
                cmbInstType.SelectedIndex = 0;
                LoadSymbol();
                // While the segment switch is off, the segment box is hidden and reset to
                // "FUTURES", so turning the switch on later starts from futures.
                if (chkSegment.Checked == false)
                {
                    cmbSegment.Visible = false;
                    lblSegment.Visible = false;
                    cmbSegment.SelectedIndex = 0;
                }
                else
                {
                    cmbSegment.Visible = true;
                    lblSegment.Visible = true;
                }
            }
            // For "ALL", the symbol box ends showing a single "ALL" item and disabled, and the
            // series text is blanked, whichever layout ran above.
            if (cmbExchange.SelectedItem.ToString() == "ALL")
            {
                cmbSymbol.Items.Clear();
                if (!cmbSymbol.Items.Contains("ALL"))
                {
                    cmbSymbol.Items.Add("ALL");
                    cmbSymbol.SelectedIndex = 0;
                }

                cmbSymbol.DropDownStyle = ComboBoxStyle.DropDown;
                cmbSymbol.FlatStyle = FlatStyle.Standard;
                cmbSymbol.Visible = true;
                cmbSymbol.Enabled = true;
                cmbBSESymbol.Visible = false;
                cmbBSESymbol.Enabled = false;
                cmbSeries.Enabled = false;
                cmbSymbol.Enabled = false;
                cmbSeries.Text = "";
            }
        }

        /// <summary>
        /// Upper-cases typed symbol text. Assigning Text moves the caret, so its position is saved
        /// and restored. Example: typing "nif" with the caret at 3 gives "NIF" with the caret still
        /// at 3. The handler is shared by several symbol boxes through sender.
        /// </summary>
        private void cmbSymbol_TextChanged(object sender, EventArgs e)
        {
            ComboBox c = (ComboBox)sender;
            int cursorPosition = c.SelectionStart;
            c.Text = c.Text.ToUpper();
            c.SelectionStart = cursorPosition;
        }

        /// <summary>
        /// Refills the option types, symbols and enabled state for the chosen instrument type.
        /// chkSegment_CheckedChanged also calls it directly with null arguments, which it never
        /// reads.
        /// </summary>
        private void cmbInstType_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (cmbInstType.SelectedItem != null)
            {
                // Clearing the symbol first stops the old symbol's cascade from running against
                // the new type.
                cmbSymbol.SelectedIndex = -1;
            }
            // A cleared selection (SelectedIndex = -1, as set by the "ALL" and multi-exchange
            // paths) stops here without touching the other boxes.
            if (cmbInstType.SelectedIndex == -1)
            {
                return;
            }

            cmbSymbol.Items.Clear();
            cmbDate.SelectedIndex = -1;
            cmbDate.Items.Clear();
            cmbStrike.SelectedIndex = -1;
            cmbStrike.Items.Clear();
            cmbOptType.SelectedIndex = -1;
            cmbOptType.Items.Clear();

            cmbOptType.Enabled = true;
            cmbStrike.Enabled = true;
            cmbDate.Enabled = true;
            if (cmbInstType.SelectedItem.ToString() == "ALL")
            {
                cmbSymbol.Text = "ALL";
            }
            // "OPT" types get "CE"/"PE" choices. "FUT" types keep only the date. Anything else,
            // including "ALL", disables date, strike and option type.
            if (cmbInstType.SelectedItem.ToString().StartsWith("OPT"))
            {
                cmbStrike.Enabled = true;
                cmbOptType.Enabled = true;
                cmbOptType.SelectedIndex = -1;
                cmbOptType.Items.Clear();
                cmbOptType.Items.Add("CE");
                cmbOptType.Items.Add("PE");
            }
            else if (cmbInstType.SelectedItem.ToString().StartsWith("FUT"))
            {
                cmbOptType.Enabled = false;
                cmbStrike.Enabled = false;
            }
            else
            {
                cmbDate.Enabled = false;
                cmbStrike.Enabled = false;
                cmbOptType.Enabled = false;
            }
            // When the exchange is registered, LoadSymbol leaves "ALL" selected, so the check
            // below disables strike and option type until a specific symbol is chosen.
            this.LoadSymbol();
            if (cmbSymbol.Text != "ALL")
            {
                cmbStrike.Enabled = true;
                cmbOptType.Enabled = true;
            }
            else
            {
                cmbStrike.Enabled = false;
                cmbOptType.Enabled = false;
            }
        }

        /// <summary>
        /// Strikes reload only while the strike box is enabled, through the segment-wise loader
        /// when chkSegment is checked.
        /// </summary>
        private void cmbDate_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (cmbStrike.Enabled)
            {
                if (chkSegment.Checked == true)
                {
                    this.LoadSegmentStrikePrice();

                }
                else
                {
                    this.LoadStrikePrice();
                }
            }
        }

        /// <summary>
        /// In editable mode, any key opens the list when it has items. Enter selects the first item
        /// whose text starts with the typed text; FindString ignores case and returns -1 when
        /// nothing matches, which clears the selection.
        /// </summary>
        private void cmbSymbol_KeyDown(object sender, KeyEventArgs e)
        {
            if (cmbSymbol.DropDownStyle == ComboBoxStyle.DropDown)
            {
                if ((cmbSymbol.Items.Count > 0) & (!cmbSymbol.DroppedDown))
                    cmbSymbol.DroppedDown = true;

                if (e.KeyCode == Keys.Return)
                {
                    cmbSymbol.SelectedIndex = cmbSymbol.FindString(cmbSymbol.Text);
                }
            }
        }

        private void cmbDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && e.KeyCode == Keys.Return && cmbDate.SelectedIndex > -1)
            {
                return;
            }
            if (e.KeyCode != Keys.Escape)
            {
                if (cmbDate.Items.Count > 0 && (!cmbDate.DroppedDown))
                    cmbDate.DroppedDown = true;
            }
        }

        private void cmbStrike_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cmbStrike.SelectedIndex = cmbStrike.FindString(cmbStrike.Text);
            }
            if ((cmbStrike.Items.Count > 0) & (!cmbStrike.DroppedDown))
                cmbStrike.DroppedDown = true;
        }

        private void cmbStrike_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsDigit(e.KeyChar)))
                if (!(char.IsControl(e.KeyChar)))
                    if (!(e.KeyChar.Equals('.')))
                        e.Handled = true;
        }

        /// <summary>
        /// Enter with a selection keeps it. Any other key except Escape opens the list if it has
        /// items.
        /// </summary>
        private void cmbOptType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && e.KeyCode == Keys.Return && cmbOptType.SelectedIndex > -1)
            {
                return;
            }
            if (e.KeyCode != Keys.Escape)
            {
                if (cmbOptType.Items.Count > 0 && (!cmbOptType.DroppedDown))
                    cmbOptType.DroppedDown = true;
            }
        }

        /// <summary>
        /// Any key except Escape opens the exchange list, so the keyboard can pick an exchange from
        /// the list.
        /// </summary>
        private void cmbExchange_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Escape)
            {
                if (cmbExchange.Items.Count > 0 && (!cmbExchange.DroppedDown))
                    cmbExchange.DroppedDown = true;
            }
        }

        private void cmbInstType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && cmbInstType.SelectedIndex > -1)
            {
                return;
            }
            if (e.KeyCode != Keys.Escape)
            {
                if (cmbInstType.Items.Count > 0 && (!cmbInstType.DroppedDown))
                    cmbInstType.DroppedDown = true;
            }
        }

        private void txtSymbol_KeyDown(object sender, KeyEventArgs e)
        {
            txtScripCode.Text = "";
        }

        /// <summary>
        /// Any key in the scrip box resets the BSE symbol box to its first entry, which fires
        /// cmbBSESymbol_SelectedIndexChanged.
        /// </summary>
        private void txtScripCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (cmbBSESymbol.Items.Count > 0)
                cmbBSESymbol.SelectedIndex = 0;
        }

        /// <summary>
        /// Only digits and control keys such as Backspace reach the box; letters, spaces and
        /// punctuation are dropped.
        /// </summary>
        private void txtScripCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Writing the same item back into SelectedItem does not raise SelectedIndexChanged, so the
        /// handler is called directly. Every time focus leaves the box, the whole layout is rebuilt
        /// and the child selections are reset.
        /// </summary>
        private void cmbExchange_Leave(object sender, EventArgs e)
        {
            cmbExchange.SelectedItem = cmbExchange.Text;
            cmbExchange_SelectedIndexChanged(null, null);
        }

        private void cmbInstType_Leave(object sender, EventArgs e)
        {

            cmbInstType.SelectedItem = cmbInstType.Text;
            cmbInstType_SelectedIndexChanged(null, null);
        }

        private void cmbDate_Leave(object sender, EventArgs e)
        {
            cmbDate.SelectedItem = cmbDate.Text;
            cmbDate_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Recomputes the scrip code from the BSE symbol and the current series. It looks up the
        /// helper by cmbExchange's selection, which must be non-null, and does nothing for an
        /// unregistered name.
        /// </summary>
        private void cmbBSESymbol_SelectedIndexChanged(object sender, EventArgs e)
        {
            ExchangeHelper a_ExgHelper;
            string a_Exchange = cmbExchange.SelectedItem.ToString();
            if (MdiTrading.CurrentExchanges.ContainsKey(a_Exchange))
                a_ExgHelper = MdiTrading.CurrentExchanges[a_Exchange];
            else
                return;

            string strScripCode = "";
            SelectedSymbol objSelectedSymbol = new SelectedSymbol();
            // Resetting the series to index 0 can fire cmbSeries_SelectedIndexChanged and write a
            // code, so the scrip box is cleared after that reset. cmbSeries must have at least one
            // item here.
            if (cmbBSESymbol.Text == "ALL")
            {
                cmbSeries.Enabled = false;
                cmbSeries.SelectedIndex = 0;
                txtScripCode.Text = "";
                return;
            }
            // A specific symbol re-enables scrip entry and series choice before the code lookup.
            txtScripCode.Enabled = true;
            cmbSeries.Enabled = true;
            objSelectedSymbol.strSymbol = cmbBSESymbol.SelectedItem.ToString();
            // The series list's text: empty with no selection, as Mono leaves it when the order book's
            // filter writes a series the list lacks (its empty "all series").
            objSelectedSymbol.strSeries = cmbSeries.Text;
            // The box is emptied and then shows exactly what GetScripCode returns.
            txtScripCode.Text = "";
            strScripCode = a_ExgHelper.GetScripCode(objSelectedSymbol);
            txtScripCode.Text = strScripCode;
        }

        /// <summary>
        /// A symbol of "ALL" disables the series box and resets it to its first entry, "ALL"; any
        /// other symbol enables it. cmbSeries must have items for the reset.
        /// </summary>
        private void cmbNSESymbol_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbNSESymbol.Text == "ALL")
            {
                cmbSeries.Enabled = false;
                cmbSeries.SelectedIndex = 0;
                return;
            }
            cmbSeries.Enabled = true;
        }

        /// <summary>
        /// Resolves a typed scrip code back to its symbol and series for cash exchanges. This runs
        /// only while the BSE symbol box has a selection.
        /// </summary>
        private void txtScripCode_Leave(object sender, EventArgs e)
        {
            if (cmbExchange.SelectedItem != null)
            {
                ExchangeHelper a_ExgHelper;
                string a_Exchange = cmbExchange.SelectedItem.ToString();
                if (MdiTrading.CurrentExchanges.ContainsKey(a_Exchange))
                    a_ExgHelper = MdiTrading.CurrentExchanges[a_Exchange];
                else
                    return;

                if (a_ExgHelper.SetGetExgType.Equals("CM") && cmbBSESymbol.SelectedItem != null)
                {
                    // Setting the two texts can select the matching items and fire their handlers,
                    // which recompute txtScripCode from the symbol and series now shown.
                    SelectedSymbol sselectedsymbol = a_ExgHelper.GetSymbolDetails(txtScripCode.Text.ToString());
                    cmbSeries.Text = sselectedsymbol.strSeries;
                    cmbBSESymbol.Text = sselectedsymbol.strSymbol;
                }
            }
        }

        /// <summary>
        /// For the "BSE" exchange only, a new series with a selected BSE symbol gives a new scrip
        /// code. Other exchanges ignore series changes here.
        /// </summary>
        private void cmbSeries_SelectedIndexChanged(object sender, EventArgs e)
        {
            ExchangeHelper a_ExgHelper;
            string strScripCode = "";
            SelectedSymbol objSelectedSymbol = new SelectedSymbol();
            if (cmbExchange.SelectedItem != null)
            {
                if (cmbExchange.Text == "BSE")
                {
                    string a_Exchange = cmbExchange.SelectedItem.ToString();
                    if (MdiTrading.CurrentExchanges.ContainsKey(a_Exchange))
                        a_ExgHelper = MdiTrading.CurrentExchanges[a_Exchange];
                    else
                        return;

                    if (cmbBSESymbol.SelectedItem != null && cmbSeries.SelectedItem != null)
                    {
                        objSelectedSymbol.strSymbol = cmbBSESymbol.SelectedItem.ToString();
                        objSelectedSymbol.strSeries = cmbSeries.SelectedItem.ToString();
                        strScripCode = a_ExgHelper.GetScripCode(objSelectedSymbol);
                        txtScripCode.Text = strScripCode;
                    }
                }
            }
        }

        /// <summary>
        /// Switches segment mode on or off for the current exchange, resolved from the list's text
        /// in list mode. An unregistered name returns without changing anything.
        /// </summary>
        private void chkSegment_CheckedChanged(object sender, EventArgs e)
        {
            ExchangeHelper a_ExgHelper;
            String segexchange;
            if (exchangelistEnable)
                segexchange = cmbExchangeList.Text.ToString();
            else
                segexchange = cmbExchange.SelectedItem.ToString();
            if (MdiTrading.CurrentExchanges.ContainsKey(segexchange))
                a_ExgHelper = MdiTrading.CurrentExchanges[segexchange];
            else
                return;

            // Segment mode shows the segment box only for FO exchanges. Otherwise it falls back to
            // the normal instrument type cascade.
            if (chkSegment.Checked == true && a_ExgHelper.SetGetExgType.Equals("FO"))
            {
                cmbSegment.Visible = true;
                lblSegment.Visible = true;
                cmbSegment.SelectedIndex = 0;
                // Setting index 0 raises no event if "FUTURES" was already selected, so the
                // handler is called directly to reload the segment's symbols.
                cmbSegment_SelectedIndexChanged(null, null);
            }
            else
            {
                cmbSegment.Visible = false;
                lblSegment.Visible = false;
                // Same reason: the instrument type handler is run directly, because index 0 may
                // already be selected. cmbInstType must have items here.
                cmbInstType.SelectedIndex = 0;
                cmbInstType_SelectedIndexChanged(null, null);
            }
        }

        /// <summary>
        /// Reloads cmbSymbol for the chosen segment, but only while chkSegment is checked. The list
        /// is reset to "ALL" before the exchange checks, so an early return leaves just "ALL".
        /// </summary>
        private void cmbSegment_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (chkSegment.Checked == true)
            {
                cmbSymbol.Items.Clear();
                cmbSymbol.Items.Add("ALL");
                SelectedSymbol objSelectedSymbol = new SelectedSymbol();
                ExchangeHelper a_ExgHelper;
                List<string> symlist = new List<string>();

                if (cmbExchange.SelectedItem != null)
                {
                    String addscripexch;
                    if (exchangelistEnable)
                        addscripexch = cmbExchangeList.Text.ToString();
                    else
                        addscripexch = cmbExchange.SelectedItem.ToString();
                    if (MdiTrading.CurrentExchanges.ContainsKey(addscripexch))
                        a_ExgHelper = MdiTrading.CurrentExchanges[addscripexch];
                    else
                        return;
                    // "FUTURES" asks for "FUT" symbols and anything else asks for "OPT". In list
                    // mode the list's text is passed to the multiple-exchange variant.
                    if (cmbSegment.Text == "FUTURES")
                    {
                        if (exchangelistEnable)
                            a_ExgHelper.GetSegmentSymbolListmultipleexchange(cmbExchangeList.Text, "FUT", ref symlist);
                        else
                            a_ExgHelper.GetSegmentSymbolList(cmbExchange.Text, "FUT", ref symlist);
                    }
                    else
                    {
                        if (exchangelistEnable)
                            a_ExgHelper.GetSegmentSymbolListmultipleexchange(cmbExchangeList.Text, "OPT", ref symlist);
                        else
                            a_ExgHelper.GetSegmentSymbolList(cmbExchange.Text, "OPT", ref symlist);
                    }

                    foreach (string s in symlist)
                    {
                        cmbSymbol.Items.Add(s);
                    }
                    // Index 0 is "ALL", so the symbol cascade runs with "ALL" and disables date,
                    // strike and option type.
                    cmbSymbol.SelectedIndex = 0;
                }
            }
        }
        /// <summary>
        /// Segment-wise counterpart of LoadDates: it asks for "FUT" or "OPT" dates by segment
        /// instead of by instrument type, with the same "ALL"-first list and index 0 selection.
        /// </summary>
        public void LoadSegmentWiseDates()
        {
            cmbDate.Items.Clear();
            cmbStrike.Items.Clear();

            ExchangeHelper a_ExgHelper = null;
            String saddscripexch;
            string a_Symbol = cmbSymbol.Text.Trim();
            if (exchangelistEnable)
                saddscripexch = cmbExchangeList.Text.ToString();
            else
                saddscripexch = cmbExchange.SelectedItem.ToString();
            // The helper stays null for an unregistered name, so a real symbol must belong to a
            // registered exchange before dates are requested below.
            if (MdiTrading.CurrentExchanges.ContainsKey(saddscripexch))
            {
                a_ExgHelper = MdiTrading.CurrentExchanges[saddscripexch];
            }

            if (cmbSymbol.SelectedItem != null && !cmbSymbol.SelectedItem.Equals("") && !(cmbSymbol.SelectedItem.Equals("ALL")))
            {
                cmbDate.Items.Add("ALL");
                if (cmbSegment.Text == "FUTURES")
                    a_ExgHelper.GetSegmentDates(a_Symbol, "FUT", ref this.a_DateList);
                else
                    a_ExgHelper.GetSegmentDates(a_Symbol, "OPT", ref this.a_DateList);

                foreach (String strExpDate in a_DateList)
                {
                    cmbDate.Items.Add(strExpDate);
                }
                if (cmbDate.Items.Count > 0)
                {
                    cmbDate.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Segment-wise strike loader. It always asks for "OPT" strikes, sorts them numerically and
        /// leaves the box unselected and empty.
        /// </summary>
        public void LoadSegmentStrikePrice()
        {
            cmbStrike.Enabled = true;
            cmbStrike.Items.Clear();
            ExchangeHelper a_ExgHelper = null;
            String saddscripexch;
            string a_Symbol = cmbSymbol.Text.Trim();
            if (exchangelistEnable)
                saddscripexch = cmbExchangeList.Text.ToString();
            else
                saddscripexch = cmbExchange.SelectedItem.ToString();
            if (MdiTrading.CurrentExchanges.ContainsKey(saddscripexch))
            {
                a_ExgHelper = MdiTrading.CurrentExchanges[saddscripexch];
            }
            List<double> _tempStrikeList = new List<double>();

            if (cmbDate.SelectedItem != null && (!cmbDate.SelectedItem.Equals("")))
            {
                _tempStrikeList.Clear();
                a_ExgHelper.GetSegmentStrikes(a_Symbol, "OPT", cmbDate.SelectedItem.ToString(), ref this.a_strikeList);

                foreach (string s in a_strikeList)
                {
                    // Strikes are parsed and written back with InvariantCulture, so a "." decimal
                    // point works whatever the user's culture.
                    _tempStrikeList.Add(Convert.ToDouble(s, System.Globalization.CultureInfo.InvariantCulture));
                }
                _tempStrikeList.Sort();

                // Example: "1000", "950", "1050.50" come back sorted as 950, 1000, 1050.5, in
                // numeric rather than text order, and reformatted as invariant strings.
                foreach (double d in _tempStrikeList)
                    cmbStrike.Items.Add(d.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
            // With the "ALL" symbol there is no single option chain, so the box stays disabled.
            if (cmbSymbol.Text == "ALL")
            {
                cmbStrike.Enabled = false;
            }
            else
            {
                cmbStrike.Enabled = true;
            }
            cmbStrike.SelectedIndex = -1;
            cmbStrike.Text = "";
        }

        /// <summary>
        /// Mutual-fund counterpart of LoadCMSymbol: it fills the given box with the helper's "MF"
        /// symbols and sets the shared a_ExgHelper.
        /// </summary>
        private void LoadMFSymbol(string Exchange, ref ComboBox cmbCombox)
        {
            cmbCombox.Items.Clear();
            cmbCombox.Text = "";
            if (MdiTrading.CurrentExchanges.ContainsKey(Exchange))
                this.a_ExgHelper = MdiTrading.CurrentExchanges[Exchange];
            else
                return;
            this.a_ExgHelper.GetSymbolList(ref cmbCombox, "MF", true);

            if (cmbSymbol.Items.Count > 0)
            {
                cmbCombox.SelectedIndex = 0;
            }
            else
                cmbCombox.SelectedIndex = -1;
        }

        /// <summary>
        /// Counts the checked exchanges. With more than one, the instrument inputs and segment
        /// switch are locked and the instrument type is cleared; with one or none, the strip and
        /// switch are re-enabled. Any exception is swallowed.
        /// </summary>
        private void cmbExchangeList_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int y = 0;
                for (var x = 0; x <= (cmbExchangeList.CheckBoxItems.Count - 1); x++)
                {
                    if (cmbExchangeList.CheckBoxItems[x].Checked == true)
                        y++;
                }
                if (y > 1)
                {
                    panel1.Enabled = false;
                    cmbExchangelistSymbol.Visible = false;
                    chkSegment.Checked = false;
                    chkSegment.Enabled = false;
                    cmbInstType.SelectedIndex = -1;
                }
                else
                {
                    Panel2.Enabled = true;
                    cmbExchangelistSymbol.Visible = false;
                    chkSegment.Checked = false;
                    chkSegment.Enabled = true;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Reacts to any checkbox change in the exchange list. It keeps "ALL" exclusive, counts
        /// checked exchanges and cash-type ones, and for exactly one checked exchange repeats the
        /// single-exchange layout keyed on the list. Any exception is swallowed.
        /// </summary>
        private void cmbChannels_CheckBoxCheckedChanged(object sender, EventArgs e)
        {
            try
            {
                int x = 0, y;
                int z = 0;
                // A checked "ALL" unchecks every item from index 1 on, relying on Load having put
                // "ALL" at index 0.
                if (((System.Windows.Forms.CheckBox)cmbExchangeList.CheckBoxItems["ALL"]).Checked == true)
                {
                    for (int k = 1; k <= cmbExchangeList.CheckBoxItems.Count - 1; k++)
                    {
                        ((System.Windows.Forms.CheckBox)cmbExchangeList.CheckBoxItems[k]).Checked = false;
                    }
                }
                // x counts checked items and z counts those whose helper, looked up by trimmed
                // item text, has type "CM".
                for (y = 0; y <= (cmbExchangeList.CheckBoxItems.Count - 1); y++)
                {
                    if (cmbExchangeList.CheckBoxItems[y].Checked == true)
                    {
                        x++;
                        if (MdiTrading.CurrentExchanges.ContainsKey(cmbExchangeList.CheckBoxItems[y].Text.Trim()))
                            a_ExgHelper = MdiTrading.CurrentExchanges[cmbExchangeList.CheckBoxItems[y].Text.Trim()];
                        if (a_ExgHelper.SetGetExgType.Equals("CM"))
                        { z++; }
                    }
                }
                // With several exchanges checked, per-instrument choices are locked and the symbol
                // list box is shown. If any of them is a cash exchange, the segment switch is also
                // hidden.
                if (x > 1)
                {
                    panel1.Enabled = false;
                    cmbExchangelistSymbol.Visible = true;
                    cmbInstType.SelectedIndex = -1;
                    chkSegment.Enabled = false;
                    chkSegment.Checked = false;
                    if (z > 0)
                    {
                        chkSegment.Enabled = false;
                        chkSegment.Visible = false;
                        chkSegment.Checked = false;
                        cmbInstType.SelectedIndex = -1;
                        chkSegment.Enabled = false;
                    }
                }
                else
                {
                    // With one or no exchange checked, the instrument panel is unlocked. Only the
                    // single-exchange case rebuilds the layout below.
                    panel1.Enabled = true;
                    cmbExchangelistSymbol.Visible = false;
                    if (x == 1)
                    {
                        ExchangeHelper a_ExgHelper;
                        string exgi = "";
                        // Mirrors the "ALL" reset in cmbExchange_SelectedIndexChanged, reading the
                        // list's selected item through the ComboBox base type.
                        if (((System.Windows.Forms.ComboBox)cmbExchangeList).SelectedItem.ToString() == "ALL")
                        {
                            if (cmbBSESymbol.Items.Count > 0)
                                cmbBSESymbol.SelectedIndex = 0;
                            if (cmbNSESymbol.Items.Count > 0)
                                cmbNSESymbol.SelectedIndex = 0;
                            if (cmbSymbol.Items.Count > 0)
                                cmbSymbol.SelectedIndex = 0;
                            if (cmbNSEMFSymbol.Items.Count > 0)
                                cmbNSEMFSymbol.SelectedIndex = 0;
                            if (cmbNSEMFSymbol.Items.Count > 0)
                                cmbNSEMFSymbol.SelectedIndex = 0;
                            try
                            {
                                chkSegment.Enabled = false;
                                chkSegment.Visible = false;
                                chkSegment.Checked = false;
                                cmbSegment.Visible = false;


                                cmbBSESymbol.Enabled = false;
                                cmbNSESymbol.Enabled = false;
                                cmbSymbol.Enabled = false;
                                cmbNSEMFSymbol.Enabled = false;
                                txtScripCode.Enabled = false;
                                cmbSeries.Enabled = false;
                                cmbOptType.Enabled = false;
                                cmbStrike.Enabled = false;
                                cmbDate.Enabled = false;
                                cmbSeries.Enabled = false;
                                cmbInstType.Enabled = false;
                                cmbInstType.SelectedIndex = -1;
                                cmbOptType.SelectedIndex = -1;
                                cmbStrike.SelectedIndex = -1;
                                if (cmbDate.Items.Count > 0)
                                    cmbDate.SelectedIndex = 0;
                            }
                            catch
                            {
                            }
                        }
                        // Same resolution as the single-box handler: "ALL" with more than one item
                        // maps to "BSE", otherwise the selected name is used. A name that is not a
                        // key returns.
                        if (((System.Windows.Forms.ComboBox)cmbExchangeList).SelectedItem != null)
                        {
                            if (((System.Windows.Forms.ComboBox)cmbExchangeList).SelectedItem.ToString() == "ALL")
                            {
                                if (cmbExchangeList.Items.Count > 1)
                                    exgi = "BSE";
                                else
                                    exgi = ((System.Windows.Forms.ComboBox)cmbExchangeList).SelectedItem.ToString();
                            }
                            else
                                exgi = ((System.Windows.Forms.ComboBox)cmbExchangeList).SelectedItem.ToString();
                        }

                        if (MdiTrading.CurrentExchanges.ContainsKey(exgi))
                            a_ExgHelper = MdiTrading.CurrentExchanges[exgi];
                        else
                            return;

                        // Cash and mutual-fund layout keyed on the list's text. Besides mirroring
                        // the single-box handler, each branch here also hides the symbol boxes of
                        // the other exchanges.
                        if (a_ExgHelper.SetGetExgType.Equals("CM") || a_ExgHelper.SetGetExgType.Equals("MF"))
                        {
                            chkSegment.Enabled = false;
                            chkSegment.Visible = false;
                            chkSegment.Checked = false;
                            if (cmbSymbol.Enabled == true)
                            {
                                cmbSymbol.Items.Clear();
                                cmbSymbol.Text = "";
                            }
                            if (cmbOptType.Enabled == true)
                            {
                                cmbOptType.Text = "";
                            }
                            if (cmbStrike.Enabled == true)
                            {
                                cmbStrike.Items.Clear();
                                cmbStrike.Text = "";
                            }
                            if (cmbInstType.Enabled == true)
                            {
                                cmbInstType.Items.Clear();
                                cmbInstType.Text = "";
                            }

                            if (cmbDate.Enabled == true)
                            {
                                cmbDate.Items.Clear();
                                cmbDate.Text = "";
                            }
                            cmbInstType.Enabled = false;
                            cmbDate.Enabled = false;
                            cmbStrike.Enabled = false;
                            cmbOptType.Enabled = false;
                            cmbInstType.Visible = false;
                            cmbDate.Visible = false;
                            lblExpDate.Visible = false;
                            lblInsType.Visible = false;
                            lblCMSymbol.Visible = true;
                            lblScripCode.Visible = true;
                            lblSymbol.Visible = false;
                            lblSeries.Visible = true;
                            if (cmbExchangeList.Text == "NSEMF")
                            {
                                cmbNSEMFSymbol.Visible = true;
                                cmbNSEMFSymbol.BringToFront();
                                cmbBSESymbol.Visible = false;
                                cmbNSESymbol.Visible = false;
                                cmbSymbol.Visible = false;
                                cmbTADAWULSymbol.Visible = false;
                                cmbMSMSymbol.Visible = false;
                                cmbMSMSymbol.Enabled = false;
                                if (cmbNSEMFSymbol.Items.Count > 0)
                                    cmbNSEMFSymbol.SelectedIndex = 0;
                                if (cmbNSEMFSymbol.Text == "ALL")
                                    cmbSeries.Enabled = false;
                                else
                                    cmbSeries.Enabled = true;
                            }
                            else
                            {
                                cmbNSEMFSymbol.Visible = false;
                            }
                            if (cmbExchangeList.Text == "BSE" || cmbExchangeList.Text == "ALL")
                            {
                                if (cmbBSESymbol.Items.Count > 0)
                                    cmbBSESymbol.SelectedIndex = 0;
                                cmbBSESymbol.Visible = true;
                                cmbBSESymbol.BringToFront();
                                cmbNSESymbol.Visible = false;
                                cmbBSESymbol.Enabled = true;
                                cmbSymbol.Visible = false;
                                cmbTADAWULSymbol.Visible = false;
                                cmbMSMSymbol.Visible = false;
                                cmbMSMSymbol.Enabled = false;
                                cmbSymbolMCXSXCM.Visible = false;
                                if (cmbBSESymbol.Text == "ALL")
                                    cmbSeries.Enabled = false;
                                else
                                {
                                    txtScripCode.Enabled = true;
                                    cmbSeries.Enabled = true;
                                }
                            }
                            else if (cmbExchangeList.Text == "NSE")
                            {
                                if (cmbNSESymbol.Items.Count > 0)
                                    cmbNSESymbol.SelectedIndex = 0;
                                cmbBSESymbol.Visible = false;
                                cmbBSESymbol.Enabled = false;
                                cmbNSESymbol.Visible = true;
                                txtScripCode.Enabled = false;
                                cmbNSESymbol.Enabled = true;
                                cmbNSESymbol.BringToFront();
                                cmbMSMSymbol.Visible = false;
                                cmbMSMSymbol.Enabled = false;
                                cmbTADAWULSymbol.Visible = false;
                                cmbSymbolMCXSXCM.Visible = false;
                                cmbMSMSymbol.Visible = false;
                                cmbMSMSymbol.Enabled = false;
                                if (cmbNSESymbol.Text == "ALL")
                                    cmbSeries.Enabled = false;
                                else
                                    cmbSeries.Enabled = true;
                            }
                            else if (cmbExchangeList.Text == "MCXSXCM")
                            {
                                if (cmbSymbolMCXSXCM.Items.Count > 0)
                                    cmbSymbolMCXSXCM.SelectedIndex = 0;
                                cmbBSESymbol.Visible = false;
                                cmbBSESymbol.Enabled = false;
                                cmbNSESymbol.Visible = false;
                                txtScripCode.Enabled = false;
                                cmbNSESymbol.Enabled = false;
                                cmbTADAWULSymbol.BringToFront();
                                cmbTADAWULSymbol.Visible = false;
                                cmbTADAWULSymbol.Enabled = false;
                                cmbSymbolMCXSXCM.Visible = true;
                                cmbMSMSymbol.Visible = false;
                                cmbMSMSymbol.Enabled = false;
                                cmbSymbol.Visible = false;
                                if (cmbSymbolMCXSXCM.Text == "ALL")
                                    cmbSeries.Enabled = false;
                                else
                                    cmbSeries.Enabled = true;
                            }
                            else if (cmbExchangeList.Text == "TADAWUL")
                            {
                                if (cmbTADAWULSymbol.Items.Count > 0)
                                    cmbTADAWULSymbol.SelectedIndex = 0;
                                cmbBSESymbol.Visible = false;
                                cmbBSESymbol.Enabled = false;
                                cmbNSESymbol.Visible = false;
                                txtScripCode.Enabled = false;
                                cmbNSESymbol.Enabled = false;
                                cmbTADAWULSymbol.BringToFront();
                                cmbTADAWULSymbol.Visible = true;
                                cmbTADAWULSymbol.Enabled = true;
                                cmbMSMSymbol.Visible = false;
                                cmbMSMSymbol.Enabled = false;
                                if (cmbTADAWULSymbol.Text == "ALL")
                                    cmbSeries.Enabled = false;
                                else
                                    cmbSeries.Enabled = true;
                            }
                            else if (cmbExchangeList.Text == "MSM")
                            {
                                if (cmbMSMSymbol.Items.Count > 0)
                                    cmbMSMSymbol.SelectedIndex = 0;
                                cmbBSESymbol.Visible = false;
                                cmbBSESymbol.Enabled = false;
                                cmbNSESymbol.Visible = false;
                                txtScripCode.Enabled = false;
                                cmbNSESymbol.Enabled = false;
                                cmbMSMSymbol.BringToFront();
                                cmbTADAWULSymbol.Visible = false;
                                cmbTADAWULSymbol.Enabled = false;

                                cmbMSMSymbol.Visible = true;
                                cmbMSMSymbol.Enabled = true;
                                cmbSymbolMCXSXCM.Visible = false;
                                if (cmbTADAWULSymbol.Text == "ALL")
                                    cmbSeries.Enabled = false;
                                else
                                    cmbSeries.Enabled = true;
                            }

                            // As in the single-box handler, DisableSeries decides whether the
                            // series box ends enabled regardless of the symbol checks above.
                            if (!DisableSeries)
                                cmbSeries.Enabled = true;
                            txtScripCode.Visible = true;
                            txtScripCode.Clear();

                            cmbSymbol.Visible = false;
                            cmbSeries.Visible = true;
                            // The series list is rebuilt as "ALL" plus the helper's series, with
                            // "ALL" selected.
                            cmbSeries.Items.Clear();
                            cmbSeries.Items.Add("ALL");
                            foreach (string strInstType in a_ExgHelper.GetSeriesList())
                            {
                                cmbSeries.Items.Add(strInstType);
                            }
                            if (cmbSeries.Items.Count > 0)
                            {
                                cmbSeries.SelectedIndex = 0;
                            }



                            // Scrip code entry stays enabled only when the list's selected item is
                            // "BSE".
                            if (((System.Windows.Forms.ComboBox)cmbExchangeList).SelectedItem.ToString().Equals("BSE"))
                            {
                                txtScripCode.Enabled = true;
                            }
                            else
                            {
                                txtScripCode.Enabled = false;
                            }
                            // Cash exchanges have no segment choice, so the segment box is hidden
                            // and reset to "FUTURES".
                            cmbSegment.Visible = false;
                            lblSegment.Visible = false;
                            cmbSegment.SelectedIndex = 0;
                        }
                        else if (a_ExgHelper.SetGetExgType.Equals("FO"))
                        {
                            // Derivatives layout keyed on the list, matching the FO branch of
                            // cmbExchange_SelectedIndexChanged, including the double symbol load
                            // through the instrument type handler and LoadSymbol.
                            if (SegmentWise == true)
                            {
                                chkSegment.Enabled = true;
                                chkSegment.Visible = true;
                            }
                            else
                            {
                                chkSegment.Enabled = false;
                                chkSegment.Visible = false;
                            }
                            cmbMSMSymbol.Visible = false;
                            cmbMSMSymbol.Enabled = false;
                            cmbSymbolMCXSXCM.Visible = false;
                            cmbSeries.Visible = false;
                            cmbInstType.Visible = true;
                            cmbDate.Visible = true;
                            cmbStrike.Visible = true;
                            cmbOptType.Visible = true;
                            lblExpDate.Visible = true;
                            lblInsType.Visible = true;
                            lblOptType.Visible = true;
                            lblStrikePrice.Visible = true;
                            lblSymbol.Visible = true;
                            lblCMSymbol.Visible = false;
                            lblScripCode.Visible = false;
                            lblSeries.Visible = false;
                            cmbSymbol.Visible = true;
                            cmbSymbol.Enabled = true;
                            cmbBSESymbol.Visible = false;
                            cmbNSESymbol.Visible = false;
                            txtScripCode.Visible = false;
                            cmbSymbol.DropDownStyle = ComboBoxStyle.DropDown;
                            cmbSymbol.FlatStyle = FlatStyle.Popup;
                            cmbDate.Enabled = true;
                            cmbStrike.Enabled = true;
                            cmbOptType.Enabled = true;
                            cmbInstType.Enabled = true;
                            cmbInstType.Items.Clear();
                            addInstrumentType();
                            if (cmbExchangeList.Text == "NSEMF")
                            {
                                cmbNSEMFSymbol.Visible = true;
                                cmbNSEMFSymbol.BringToFront();
                            }
                            else
                            {
                                cmbNSEMFSymbol.Visible = false;
                            }
                            cmbInstType.SelectedIndex = 0;
                            LoadSymbol();
                            if (chkSegment.Checked == false)
                            {
                                cmbSegment.Visible = false;
                                lblSegment.Visible = false;
                                cmbSegment.SelectedIndex = 0;
                            }
                            else
                            {
                                cmbSegment.Visible = true;
                                lblSegment.Visible = true;
                            }
                        }
                        // As in the single-box handler, an "ALL" selection ends with a disabled
                        // symbol box holding only "ALL" and a blank series.
                        if (((System.Windows.Forms.ComboBox)cmbExchangeList).SelectedItem.ToString() == "ALL")
                        {
                            cmbSymbol.Items.Clear();
                            if (!cmbSymbol.Items.Contains("ALL"))
                            {
                                cmbSymbol.Items.Add("ALL");
                                cmbSymbol.SelectedIndex = 0;
                            }

                            cmbSymbol.DropDownStyle = ComboBoxStyle.DropDown;
                            cmbSymbol.FlatStyle = FlatStyle.Standard;
                            cmbSymbol.Visible = true;
                            cmbSymbol.Enabled = true;
                            cmbBSESymbol.Visible = false;
                            cmbBSESymbol.Enabled = false;
                            cmbSeries.Enabled = false;
                            cmbSymbol.Enabled = false;
                            cmbSeries.Text = "";
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Leaving the list with no exchange checked from index 1 on re-checks "ALL". Example:
        /// unchecking the only checked exchange and tabbing away leaves "ALL" checked. Any
        /// exception is swallowed.
        /// </summary>
        private void cmbChannels_Leave(object sender, EventArgs e)
        {
            try
            {
                bool bsetchecked = false;
                for (int k = 1; k <= cmbExchangeList.CheckBoxItems.Count - 1; k++)
                {
                    if (((System.Windows.Forms.CheckBox)cmbExchangeList.CheckBoxItems[k]).Checked == true)
                    {
                        bsetchecked = true;
                    }
                }
                if (bsetchecked == false)
                {

                    ((System.Windows.Forms.CheckBox)cmbExchangeList.CheckBoxItems["ALL"]).Checked = true;
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// A symbol of "ALL" disables the series box and resets it to "ALL"; any other symbol
        /// enables it. cmbSeries must have items for the reset.
        /// </summary>
        private void cmbTADAWULSymbol_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbTADAWULSymbol.Text == "ALL")
            {
                cmbSeries.Enabled = false;
                cmbSeries.SelectedIndex = 0;
                return;
            }
            else
                cmbSeries.Enabled = true;
        }

        /// <summary>
        /// Same series rule for this exchange's symbol box: "ALL" disables and resets the series,
        /// anything else enables it.
        /// </summary>
        private void cmbSymbolMCXSXCM_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbSymbolMCXSXCM.Text == "ALL")
            {
                cmbSeries.Enabled = false;
                cmbSeries.SelectedIndex = 0;
                return;
            }
            else
                cmbSeries.Enabled = true;
        }

        private void cmbSymbolMCXSXCM_SizeChanged(object sender, EventArgs e)
        {
            ComboBox c = (ComboBox)sender;
            int cursorPosition = c.SelectionStart;
            c.Text = c.Text.ToUpper();
            c.SelectionStart = cursorPosition;
        }

        private void cmbStrike_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Same caret-preserving upper-casing as cmbSymbol_TextChanged, for this box's typed text.
        /// </summary>
        private void cmbSymbolMCXSXCM_TextChanged(object sender, EventArgs e)
        {
            ComboBox c = (ComboBox)sender;
            int cursorPosition = c.SelectionStart;
            c.Text = c.Text.ToUpper();
            c.SelectionStart = cursorPosition;
        }

        /// <summary>
        /// Widens the drop-down before it opens, so long symbol names are not cut off.
        /// </summary>
        private void cmbSymbol_DropDown(object sender, EventArgs e)
        {
            AdjustWidthComboBox_DropDown(sender);
        }

        /// <summary>
        /// Sets DropDownWidth to the widest item as drawn in the box's font, plus a scrollbar's
        /// width when the list will scroll. Every item must be a string, because the loop casts
        /// each one.
        /// </summary>
        public void AdjustWidthComboBox_DropDown(object sender)
        {
            ComboBox cb = (ComboBox)sender;
            // The drop-down is never narrower than 145, the designer width of the wide symbol
            // boxes. The narrower boxes still drop down at 145 or more.
            int maxWidth = 145;
            var g = cb.CreateGraphics();
            var font = cb.Font;
            //Checks if # items to display is more than currently set
            int vertScrollBarWidth =
                        (cb.Items.Count > cb.MaxDropDownItems)
                        ? System.Windows.Forms.SystemInformation.VerticalScrollBarWidth : 0;
            //Loop through list items and check size of each items.
            //set the width of the dropDown with the width of largest item.
            int newWidth;
            // Example: 30 items with MaxDropDownItems 8 means the list scrolls, so a longest item
            // measuring 160 with a 17-pixel scrollbar gives 177. With exactly 8 items, no
            // scrollbar width is added.
            foreach (string s in ((ComboBox)sender).Items)
            {
                newWidth = (int)g.MeasureString(s, font).Width
                           + vertScrollBarWidth;
                if (maxWidth < newWidth)
                {
                    maxWidth = newWidth;
                }
            }
            // A width smaller than the box itself is not forced here; the 145 floor already covers
            // the symbol boxes.
            cb.DropDownWidth = maxWidth;
        }

        /// <summary>
        /// The other symbol boxes' DropDown events route to the same width adjustment.
        /// </summary>
        private void cmbSymbolMCXSXCM_DropDown(object sender, EventArgs e)
        {
            AdjustWidthComboBox_DropDown(sender);
        }

        private void cmbNSESymbol_DropDown(object sender, EventArgs e)
        {
            AdjustWidthComboBox_DropDown(sender);
        }
        private void cmbBSESymbol_DropDown(object sender, EventArgs e)
        {
            AdjustWidthComboBox_DropDown(sender);
        }
        private void cmbMSMSymbol_DropDown(object sender, EventArgs e)
        {
            AdjustWidthComboBox_DropDown(sender);
        }
        private void cmbNSEMFSymbol_DropDown(object sender, EventArgs e)
        {
            AdjustWidthComboBox_DropDown(sender);
        }
        private void cmbTADAWULSymbol_DropDown(object sender, EventArgs e)
        {
            AdjustWidthComboBox_DropDown(sender);
        }
    }
}
