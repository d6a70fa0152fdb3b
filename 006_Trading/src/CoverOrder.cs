/*
 * Works as the entry form for a two-leg cover order: a main leg (side, lot, quantity, rate, order
 * type) and an opposite-side second leg whose loss rate is worked out from a "minimize loss"
 * amount given either as a price difference or as a percentage. The constructor binds the combo
 * boxes. Load places the symbol search control in panel1, and its symbol and exchange events look
 * up the exchange helper, lot size and tick size and subscribe to quotes. FillData prepares a new
 * order and FillOrder prepares a modification. Quote updates arrive through UpdateMBPGrid and
 * Updategridnew, which hand themselves to the UI thread and refresh the market rates and price
 * band used later. beforeSubmitOrder must run before SubmitOrder or SubmitModifyOrder, because its
 * ValidateOrder call is what fills the leg objects those methods send.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Classic;
using OMSMessagingAPI;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using OMSMessagingAPI.Messages;
using System.Collections;
using System.Resources;
using System.Linq;
using System.Data;

namespace Trading
{
    public partial class CoverOrder : System.Windows.Forms.UserControl
    {

        /// <summary>
        /// Symbol search control shared by the whole form. Load docks it into panel1. Its GetSymbol
        /// and GetVenueName results feed tick size, lot size, subscriptions and every field of the
        /// order legs.
        /// </summary>
        public AutoSymbolSerachControl autoSym = new AutoSymbolSerachControl();
        private MdiTrading frmMdi;
        /// <summary>
        /// Exchange helper taken from MdiTrading.CurrentExchanges for the current venue. It is
        /// replaced on every symbol or exchange change, fill and tick-size load, and when a venue
        /// is unknown the previous helper stays. GetMarketLot, FillOrder and LoadTickSize
        /// dereference it, so a venue must have been resolved first.
        /// </summary>
        private ExchangeHelper a_ExgHelper;
        /// <summary>
        /// Main leg of the order being modified, stored by FillOrder. ValidateOrder copies its
        /// pending quantity into leg 0, so for a new order that value comes from this default
        /// instance.
        /// </summary>
        private OrderInfo ModifyMainleg = new OrderInfo();
        private SmartPlusMainForm frmsmaertplus;
        /// <summary>
        /// Price step for the up/down keys, the truncation in minprofitfill and the multiple
        /// checks. It starts at 0.01, and LoadTickSize replaces it only when a symbol is selected.
        /// </summary>
        private double TICK_SIZE = 0.01;
        /// <summary>
        /// Stays true while FillData or FillModifyData fill the form. The symbol and exchange
        /// change handlers do nothing while it is set, so events raised by the programmatic
        /// autoSym.SetValues call cannot clear the quantity, rate and loss fields being loaded.
        /// </summary>
        private bool isIntial = false;
        public List<string> a_SymList;

        public List<string> a_DateList;

        public List<string> a_strikeList;

        /// <summary>
        /// Last values received under keys 6, 7, 8 and 9 in UpdateMBPGrid. They are kept between
        /// updates, so an update carrying only some keys still shows all four in the quote row.
        /// </summary>
        private string strBBQ;
        private string strBBP;
        private string strBSQ;
        private string strBSP;
        private string BBData;
        private string BSData;
        /// <summary>
        /// Price band read from fields 72 and 73 in Updategridnew. ValidateOrder rejects a loss
        /// rate outside it. ClearMBPData sets both to 0, so until those fields arrive any positive
        /// loss rate fails the band check. For example, 198.00 against floor 0 and ceiling 0 is
        /// rejected.
        /// </summary>
        private double DPRCeil;
        private double dPRFloor;
        /// <summary>
        /// Lot size parsed from the exchange helper's lot lookup. It is 0 when unknown or
        /// unparsable and is the multiplier between txtLot and txtQty, e.g. 3 lots × 50 = 150.
        /// </summary>
        private long actQty;
        /// <summary>
        /// When true, leaving txtQty checks that the quantity is a whole number of lots.
        /// txtQty_Leave and GetQtyLot set it to false for NSE and BSE.
        /// </summary>
        private bool b_QtyLeave;
        private OMSWrapper m_Order;
        private CiRecord b_rec;
        private CiRecord c_Rec;
        private bool m_ModifyOrder;
        public bool b_AfterLoad;
        public CoverOrder objOneCancelsOther;
        /// <summary>
        /// nPrecision is used both as the numeric format string and as the reset text of txtRate,
        /// so a reset rate reads "0.00" at the default precision. decimalpoint is the digit count
        /// the key-up handlers cut fractions to. Both are reloaded from the exchange helper on
        /// every venue change.
        /// </summary>
        private string nPrecision = "0.00";
        private int decimalpoint = 2;
        private FEAPI.SubscriptionRequest SubscripReqSingle = new FEAPI.SubscriptionRequest(FEAPI.SubscriptionReqType.Single);

        public CoverOrder(MdiTrading Mdi, SmartPlusMainForm frmsmart)
        {
            // The designer must create the controls before GetPriceCond binds their data sources
            // below.
            InitializeComponent();
            frmMdi = Mdi;
            frmsmaertplus = frmsmart;
            saveNrestre = new SaveAndRestore3();
            // Binds the order-type combos. It has to come before any handler reads
            // cmbOrderType.SelectedValue, which is null until the binding exists.
            GetPriceCond();
            // A client login can only trade for itself: its own code is forced in upper case and
            // the box is locked. Dealers type the code.
            if (MdiTrading.UserDetails.m_bClient)
            {
                txtClientId.Text = MdiTrading.UserDetails.m_UserCode.ToUpper();
                txtClientId.Enabled = false;

            }
            else
            {
                txtClientId.Enabled = true;
            }

            // Adding the two loss-type texts and selecting index 0 raises
            // cmbMinLoss_SelectedIndexChanged. minprofitfill then runs, sets the empty rate to the
            // precision text, and stops in its catch because no Buy/Sell item is selected yet.
            GetPriceTypeMinLoss();
            cmbMinLoss.SelectedIndex = 0;
            // Each grid source gets its own updater and record. m_record loads the
            // MdiTrading.MBPFid field list and m_MWrecord loads MdiTrading.WatchFid.
            m_recUpdate = new RecordUpdater();
            m_MWrecUpdate = new RecordUpdater();
            m_SpotrecUpdate = new RecordUpdater();
            m_record = new CiRecord();
            m_record.LoadFIDs(MdiTrading.MBPFid);

            m_MWrecord = new CiRecord();
            m_MWrecord.LoadFIDs(MdiTrading.WatchFid);

            m_Spotrecord = new CiRecord();
            // c_Rec begins as an empty record so that Updategridfirsttime has something to replay
            // before any symbol is chosen.
            c_Rec = new CiRecord();
        }

        /// <summary>
        /// Colours the counter-side label according to the chosen side. With nothing selected,
        /// SelectedItem is null and the Equals call throws, which cmbBuySell_SelectedIndexChanged
        /// swallows.
        /// </summary>
        public void ColorChange()
        {
            if (cmbBuySell.SelectedItem.Equals("Buy"))
                txtCounterBuySell1.ForeColor = System.Drawing.ColorTranslator.FromHtml("#97496C");
            else if (cmbBuySell.SelectedItem.Equals("Sell"))
                txtCounterBuySell1.ForeColor = System.Drawing.ColorTranslator.FromHtml("#325FA3");
        }


        /// <summary>
        /// Keeps the second leg on the opposite side of the main leg. Buy shows "Sell" and Sell
        /// shows "Buy". For a market order it also swaps in the quote from that opposite side, then
        /// recomputes the loss rate. Any exception, including a null selection, is swallowed.
        /// </summary>
        private void cmbBuySell_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ColorChange();
                if (cmbBuySell.SelectedItem.Equals("Buy"))
                {
                    txtCounterBuySell1.Text = "Sell";
                }
                else if (cmbBuySell.SelectedItem.Equals("Sell"))
                {
                    txtCounterBuySell1.Text = "Buy";
                }
                // A market order takes its rate from the last quote: a Buy uses MktSellrate and a
                // Sell uses MktBuyrate, both filled by FillData and UpdateMBPGrid.
                if (cmbOrderType.SelectedValue.ToString().Equals("MKT"))
                {
                    if (cmbBuySell.SelectedItem.Equals("Buy"))
                    {
                        txtRate.Text = MktSellrate;
                    }
                    else
                    {
                        txtRate.Text = MktBuyrate;
                    }
                }
                // The loss rate depends on side and rate, so it must be recalculated after either
                // one changes.
                minprofitfill();
            }
            catch
            { }
        }

        /// <summary>
        /// GetPriceTypeMinLoss.For minloss in value or percentage 
        /// </summary>

        private void GetPriceTypeMinLoss()
        {
            // minprofitfill, txtMinLoss_Leave and ValidateOrder compare these exact texts, so
            // changing an item text means changing those comparisons too. Index 0 means value and
            // index 1 means percent, which FillOrder relies on.
            cmbMinLoss.Items.Clear();
            cmbMinLoss.Items.Add("Price diff -In Value");
            cmbMinLoss.Items.Add("Price diff -In %");
        }

        /// <summary>
        /// Leave handler of txtLot. The success flag of txtLotLeave is not used here.
        /// </summary>
        public void lotLeave(object sender, EventArgs e)
        {
            txtLotLeave();
        }

        /// <summary>
        /// Rewrites the quantity as lot size × lots, e.g. actQty 50 and lot "3" give "150". Text
        /// that does not parse as a whole number counts as 0 lots, giving "0", and an unknown lot
        /// size (actQty 0) also gives "0".
        /// </summary>
        public bool txtLotLeave()
        {
            long lot, qty;
            try
            {
                long.TryParse(txtLot.Text.ToString().Trim(), out lot);
                long.TryParse(txtQty.Text.ToString().Trim(), out qty);
                txtQty.Text = (actQty * lot).ToString();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns true and rewrites txtLot when the quantity is an exact number of lots. With
        /// actQty 50, qty 150 gives lot "3" and true, qty 120 returns false, and qty 0 gives lot
        /// "0". With actQty 0 it returns true and changes nothing.
        /// </summary>
        public bool txtQtyLeave()
        {
            long qty;
            long.TryParse(txtQty.Text.ToString().Trim(), out qty);
            long lot;
            long.TryParse(txtLot.Text.ToString().Trim(), out lot);
            if (actQty > 0 && qty % actQty == 0)
            {
                txtLot.Text = (qty / actQty).ToString();
                return true;
            }
            else if (actQty == 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Shared KeyDown for txtLot and txtQty. It acts only when the lot box holds more than 0
        /// lots. The quantity is always rebuilt from lots × actQty, so a hand-typed quantity is
        /// replaced. With lot 2 and actQty 25, Up gives lot 3 / qty 75, and Down gives lot 1 / qty
        /// 25. Down never goes below one lot.
        /// </summary>
        private void txtLot_KeyDown(object sender, KeyEventArgs e)
        {
            TextBox txtbox = (TextBox)sender;
            long qty;
            long.TryParse(txtQty.Text.ToString(), out qty);
            long lot;
            long.TryParse(txtLot.Text.ToString(), out lot);
            try
            {
                if (!txtbox.Text.Equals(""))
                {
                    if (lot > 0)
                    {
                        long.TryParse(txtQty.Text.ToString().Trim(), out qty);
                        long.TryParse(txtLot.Text.ToString().Trim(), out lot);
                        qty = actQty * lot;
                        // Marking Up as handled stops the text box from also acting on the key
                        // after the values change. Down is not marked.
                        if (e.KeyCode == Keys.Up)
                        {
                            qty = qty + actQty; lot = lot + 1;
                            txtQty.Text = qty.ToString(); txtLot.Text = lot.ToString();
                            txtbox.SelectionStart = txtbox.TextLength;
                            e.Handled = true;
                        }
                        else if (e.KeyCode == Keys.Down && (lot > 1))
                        {
                            qty = qty - actQty; lot = lot - 1;
                            txtQty.Text = qty.ToString(); txtLot.Text = lot.ToString();
                            txtbox.SelectionStart = txtbox.TextLength;
                        }

                    }
                }
            }
            catch (FormatException)
            {
                MessageBox.Show(MdiTrading.resources.GetString("message178"), MdiTrading.resources.GetString("message177"), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                txtbox.Focus();
            }
        }
        /// <summary>
        /// CheckQtyvalue.To check Quantity value
        /// </summary>

        private void CheckQtyvalue(object sender, KeyPressEventArgs e)
        {
            // Key filter shared by the quantity, lot and minimize-loss boxes. Only digits, control
            // keys and a single '.' get through. Once the text has more than six characters,
            // digits are refused unless the text already contains '.', and a '.' is still
            // accepted. For example, after "1234567" a digit is blocked but '.' goes through.
            TextBox tx = (TextBox)sender;
            if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
            {
                if (!e.KeyChar.Equals('.'))  //get the validation for numeric values
                {
                    e.Handled = true;
                }
            }
            if (tx.Text.Contains(".") && !Char.IsControl(e.KeyChar))
            {
                if (e.KeyChar.Equals('.'))
                {
                    e.Handled = true;
                }
            }
            else if (tx.Text.Length > 6 && !Char.IsControl(e.KeyChar))
            {
                if (!e.KeyChar.Equals('.'))  //get the validation for numeric values
                {
                    e.Handled = true;
                }
            }
        }
        /// <summary>
        /// Sets TICK_SIZE from the exchange helper for the symbol currently in autoSym. With no
        /// symbol, TICK_SIZE keeps its value. With an unknown venue, the helper from the previous
        /// venue answers.
        /// </summary>
        private void LoadTickSize(string strExchange)
        {
            AutoSearchSymbol autoSym1 = autoSym.GetSymbol();

            if (autoSym1 != null)
            {
                if (MdiTrading.CurrentExchanges.ContainsKey(strExchange))
                {
                    a_ExgHelper = MdiTrading.CurrentExchanges[strExchange];
                }
                SelectedSymbol currentSymbol = new SelectedSymbol();
                currentSymbol.strExchange = strExchange;
                currentSymbol.strSymbol = autoSym1.Securitycode;
                currentSymbol.strSeries = autoSym1.Series;
                currentSymbol.strInstType = autoSym1.Instrumenttype;
                currentSymbol.strExpDate = autoSym1.Expirydate;
                currentSymbol.strStrike = autoSym1.Strikeprice;
                currentSymbol.strOptType = autoSym1.Optiontype;

                TICK_SIZE = a_ExgHelper.GetTickSize(currentSymbol);
            }
        }
        /// <summary>
        /// To perform operation based on up and down key for price
        /// </summary>



        private void OnPrice_KeyDown(object sender, KeyEventArgs e)
        {
            // Steps a price box by one tick on Up or Down, reloading the tick size on every press.
            // With 100.00 and tick 0.05, Up gives "100.05". Formatting with nPrecision also
            // removes floating-point residue from the addition. Up stops at 9999999.99. Down
            // subtracts only while the value is above 0 but always reformats.
            TextBox txtbox = (TextBox)sender;
            try
            {
                // An empty box or a lone "." is skipped because double.Parse would fail on it.
                // Other non-numeric text reaches the FormatException message below.
                if (!txtbox.Text.Equals("") && !txtbox.Text.Equals("."))
                {
                    string sexchange = autoSym.GetVenueName();
                    LoadTickSize(sexchange);
                    double dbvalue = double.Parse(txtbox.Text.ToString());

                    //# If up key is press...
                    if (e.KeyCode == Keys.Up)
                    {
                        if (dbvalue < 9999999.99)
                        {
                            dbvalue = dbvalue + TICK_SIZE;
                            txtbox.Text = dbvalue.ToString(nPrecision);
                            txtbox.SelectionStart = txtbox.TextLength;
                            e.Handled = true;
                        }
                    }
                    //# If down key is press...
                    else if (e.KeyCode == Keys.Down)
                    {
                        if (dbvalue > 0)
                        {
                            dbvalue = dbvalue - TICK_SIZE;
                        }
                        txtbox.Text = dbvalue.ToString(nPrecision);
                        txtbox.SelectionStart = txtbox.TextLength;

                    }
                }
            }
            catch (FormatException)
            {
                MessageBox.Show(MdiTrading.resources.GetString("message178"), MdiTrading.resources.GetString("message177"), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                txtbox.Focus();
            }
        }
        private void OneCancelsOther_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape asks the MDI parent to close the Smart Plus window. Return either subscribes
            // the chosen symbol, when frmMdi.AvoidSymbolLoad is set, or calls the empty
            // DisableDroppedDown.
            if (e.KeyCode == Keys.Escape)
            {
                frmMdi.m_newSmartmain_FormClosing(sender, null);
            }
            if (e.KeyCode == Keys.Return)
            {
                if (frmMdi.AvoidSymbolLoad)
                {
                    AddSymbols();
                    e.Handled = true;
                }
                else
                    DisableDroppedDown();
            }
        }
        /// <summary>
        /// SetBuySell To set the BuySell 
        /// </summary>
        /// <param name="m_bBuy"></param>
        public void SetBuySell(bool m_bBuy)
        {
            // For a DropDownList combo, assigning Text selects the matching item. That raises
            // cmbBuySell_SelectedIndexChanged, which updates the counter side, the market rate and
            // the loss rate.
            if (m_bBuy)
            {
                cmbBuySell.SelectedText.Equals("Buy");
                cmbBuySell.Text = "Buy";
            }
            else
            {
                cmbBuySell.SelectedText.Equals("Sell");
                cmbBuySell.Text = "Sell";
            }
        }
        /// <summary>
        /// Lot size text for a record, as the exchange helper reports it. a_ExgHelper must already
        /// be set for the record's venue.
        /// </summary>
        private string GetMarketLot(CiRecord a_CiRec)
        {
            return a_ExgHelper.GetFOLotSize(a_CiRec);
        }

        /// <summary>
        /// Computes the second-leg loss rate from the main rate and the minimize-loss amount, then
        /// cuts it down to a tick multiple. An empty or non-numeric minimize-loss box makes
        /// float.Parse throw, and the catch leaves txtrateleg2 as it was.
        /// </summary>
        private void minprofitfill()
        {
            try
            {


                double txtnRate;
                // Normalises the rate to the exchange precision first, e.g. "200" becomes
                // "200.00". An empty rate becomes the precision text itself, so a blank box reads
                // "0.00" afterwards.
                if (!txtRate.Text.Equals(""))
                {
                    txtnRate = double.Parse(txtRate.Text.ToString());
                    txtRate.Text = txtnRate.ToString(nPrecision);
                }
                else
                {
                    txtRate.Text = nPrecision;
                }
                float temp = 0;
                // Buy: the loss rate sits below the rate, either by a fixed amount or by a
                // percentage. Rate 200 with 1% gives 200 − 2 = 198.00. Rate 200 with value 2.5
                // gives 197.50.
                if (cmbBuySell.SelectedItem.Equals("Buy") && !txtRate.Text.Trim().Equals("") && cmbMinLoss.SelectedItem.ToString().Equals("Price diff -In %"))
                {

                    //buysell code
                    temp = float.Parse(txtRate.Text) - ((float.Parse(txtRate.Text) * float.Parse(txtMinLossval.Text)) / 100);
                    txtrateleg2.Text = temp.ToString(nPrecision);


                }
                else if (cmbBuySell.SelectedItem.Equals("Buy") && !txtRate.Text.Trim().Equals("") && cmbMinLoss.SelectedItem.ToString().Equals("Price diff -In Value"))
                {
                    //buysell code
                    temp = float.Parse(txtRate.Text) - float.Parse(txtMinLossval.Text);
                    txtrateleg2.Text = temp.ToString(nPrecision);
                }
                // Sell: the loss rate sits above the rate by the same rules. Rate 200 with 1%
                // gives 202.00. Rate 200 with value 2.5 gives 202.50.
                if (cmbBuySell.SelectedItem.Equals("Sell") && !txtRate.Text.Trim().Equals("") && cmbMinLoss.SelectedItem.ToString().Equals("Price diff -In %"))
                {
                    //buysell code
                    // calculated for upper profit
                    temp = float.Parse(txtRate.Text) + ((float.Parse(txtRate.Text) * float.Parse(txtMinLossval.Text)) / 100);
                    txtrateleg2.Text = temp.ToString(nPrecision);


                }
                else if (cmbBuySell.SelectedItem.Equals("Sell") && !txtRate.Text.Trim().Equals("") && cmbMinLoss.SelectedItem.ToString().Equals("Price diff -In Value"))
                {
                    //buysell code
                    //here calculated format for upper profit
                    temp = float.Parse(txtRate.Text) + float.Parse(txtMinLossval.Text);
                    txtrateleg2.Text = temp.ToString(nPrecision);
                }
                // If the gap is 0.1% or less, validateProfit clears txtrateleg2. decimal.Parse of
                // that empty text then throws and the catch ends the method, so both boxes stay
                // empty.
                validateProfit(temp);

                //validating the minloss value with symboltick size

                TICK_SIZE = 0.01;
                // TICK_SIZE was put back to 0.01 on the line above and is reloaded here, so 0.01
                // remains only when no symbol is selected.
                string sexchange = autoSym.GetVenueName();
                LoadTickSize(sexchange);

                // Removes the remainder so the loss rate lands on a tick multiple, always rounding
                // toward zero for Buy and Sell alike. With 198.07 and tick 0.05, 198.07 % 0.05 =
                // 0.02, giving 198.05. decimal arithmetic avoids binary rounding in the remainder.
                decimal temp1 = decimal.Parse(txtrateleg2.Text.ToString());
                decimal tickname = decimal.Parse(TICK_SIZE.ToString());
                decimal temp2 = temp1 % tickname;
                decimal temp3 = temp1 - temp2;
                txtrateleg2.Text = temp3.ToString(nPrecision);

            }
            catch
            {
            }
        }
        /// <summary>
        /// validate profit when the difference between profit is less than 0.1
        /// </summary>
        /// <param name="temp"></param>
        /// 
        private void validateProfit(float temp)
        {
            // The gap between the rate and the computed loss rate as a percentage of the rate.
            // Rate 1000 with loss rate 999 gives 0.1. With rate 0 the division yields a non-finite
            // value, the comparison below is false, and no warning appears.
            float marketProce = float.Parse(txtRate.Text);
            float valdiff = ((marketProce - temp) * 100 / marketProce);


            bool minloosecount = !(txtrateleg2.Text.Trim().Equals(""));

            if (!txtRate.Text.Trim().Equals(""))
            {
                // A gap of 0.1% or less is rejected unless the minimize-loss box holds exactly
                // 0.1. In that case the method returns without a warning. Otherwise both boxes are
                // cleared and focus returns to the minimize-loss box.
                if (minloosecount && Math.Abs(valdiff) <= 0.1)
                {
                    if (float.Parse(txtMinLossval.Text) == 0.1f)
                    {
                        return;
                    }
                    MessageBox.Show("Price difference should be minimum 0.1% of Main Leg Price", "Smart Plus", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtMinLossval.Text = "";
                    txtrateleg2.Text = "";
                    txtMinLossval.Focus();
                }
            }


        }

        /// <summary>
        /// Warns when a positive value is not a multiple of TICK_SIZE, using decimal arithmetic so
        /// 100.05 with tick 0.05 leaves no remainder. 100.03 leaves 0.03 and triggers the message.
        /// It only warns and refocuses: the value is kept and nothing is blocked.
        /// </summary>
        private void IsValidateTickSize(ref TextBox tBox)
        {
            double txtValue = 0.00;
            double.TryParse(tBox.Text.Trim(), out txtValue);
            if (txtValue > 0 && ((decimal)txtValue % (decimal)TICK_SIZE) != 0)
            {
                string sMessage = "Enter rate in multiples of tick size(" + TICK_SIZE + ")";
                MessageBox.Show(sMessage, MdiTrading.resources.GetString("message29"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                tBox.Focus();
            }
        }

        /// <summary>
        /// txtMinLoss_Leave for timimlossvalue leave
        /// </summary>


        private void txtMinLoss_Leave(object sender, EventArgs e)
        {
            // Only a value-mode amount is a price step that must match the tick. A percentage is
            // not checked.
            if (cmbMinLoss.SelectedItem.ToString().Equals("Price diff -In Value"))
            {
                IsValidateTickSize(ref txtMinLossval);
            }
            minprofitfill();
        }





        /// <summary>
        /// MktBuyrate and MktSellrate hold formatted quote prices from FillData and UpdateMBPGrid.
        /// They fill txtRate whenever the order type is MKT.
        /// </summary>
        private bool m_BuySell;
        string MktBuyrate;
        string MktSellrate;



        /// <summary>
        /// FillOrder
        /// </summary>
        /// <param name="b_Modify"></param>
        /// <param name="a_OrdInfoleg0"></param>
        /// <param name="a_OrdInfoleg1"></param>

        public void FillOrder(bool b_Modify, OrderInfo a_OrdInfoleg0, OrderInfo a_OrdInfoleg1)
        {
            // Loads an existing cover order for modification. Leg 0 is rebuilt into a record so
            // FillModifyData can select the symbol, subscribe and read the lot size. The order's
            // own quantity, rate and second-leg values are then written over what that call set,
            // and the locked modify layout is applied.
            ModifyMainleg = a_OrdInfoleg0;

            b_rec = new CiRecord();
            b_rec.p_Exchange = a_OrdInfoleg0.SetGetExchange;
            b_rec.p_instType = a_OrdInfoleg0.SetGetInstType;
            b_rec.p_strName = a_OrdInfoleg0.SetGetLookup_symbol;

            DateTime dt = (DateTime)a_OrdInfoleg0.SetGetExpDate;
            string sDate = dt.ToString("ddMMMyy").ToUpper();
            b_rec.p_expDate = sDate.ToString();
            b_rec.p_strikePrice = a_OrdInfoleg0.SetGetStrikePrice.ToString();
            b_rec.p_strSeries = a_OrdInfoleg0.SetGetSeries;
            b_rec.p_strScripcode = a_OrdInfoleg0.SetGetScripCode;
            b_rec.p_optType = a_OrdInfoleg0.SetGetCallPut;

            //# Calling function to fill data..
            FillModifyData(b_rec, a_OrdInfoleg0.SetGetBuy_sell.ToString().Equals("BUY"));

            // Index 0 is LMT and index 1 is MKT, because GetPriceCond adds LMT first. Any price
            // condition other than "LMT" therefore shows as MKT.
            cmbOrderType.SelectedIndex = a_OrdInfoleg0.SetGetPrice_cond.ToString() == "LMT" ? 0 : 1;

            long lQty;
            long.TryParse(a_OrdInfoleg0.SetGetQty.ToString(), out lQty);
            // Written after FillModifyData, so the order's own price replaces the market rate that
            // call placed in the box.
            txtRate.Text = a_OrdInfoleg0.SetGetPrice.ToString();
            // Any exchange whose name contains "FO" gets a lot count from the integer division qty
            // / actQty. With qty 160 and actQty 50 that gives "3". When actQty is 0 the lot box
            // keeps its earlier text.
            if (a_OrdInfoleg0.SetGetExchange.Contains("FO"))
            {
                txtQty.Text = a_OrdInfoleg0.SetGetQty.ToString();
                if (actQty != 0)
                    txtLot.Text = ((int)(lQty / actQty)).ToString();//for f&o
            }
            else
            {
                txtQty.Text = a_OrdInfoleg0.SetGetQty.ToString();
                txtLot.Text = "";

            }
            // The next assignment to txtrateleg2 raises txtrateleg2_TextChanged, which copies the
            // loss rate into this box. The trigger loaded here therefore stays only if that text
            // does not change.
            txttrgrrateleg2.Text = a_OrdInfoleg1.SetGetTriggerPrice.ToString();
            double temp = 0.0;
            double.TryParse(a_OrdInfoleg1.SetGetPrice.ToString(), out temp);
            // The loss rate shown is the second leg's price, or its trigger price when the price
            // parses as 0.
            txtrateleg2.Text = temp == 0 ? a_OrdInfoleg1.SetGetTriggerPrice.ToString() : a_OrdInfoleg1.SetGetPrice.ToString();
            double dbmainrate = 0.00;
            double dblegrate = 0.00;
            double minloss = 0.00;
            double minlossper = 0.00;
            double.TryParse(txtRate.Text.Trim(), out dbmainrate);
            double.TryParse(txtrateleg2.Text.Trim(), out dblegrate);
            // Works back from the two prices to the minimize-loss amount shown. Main 200 and leg
            // 198 give 2 in value mode, or 2 / 200 × 100 = 1 in percent mode, rounded to two
            // places. Setting SelectedIndex raises minprofitfill with the current txtMinLossval
            // before the new amount is written.
            if (a_OrdInfoleg1.SetGetPriceType.ToString() == "PRICE_BY_VALUE")
            {
                cmbMinLoss.SelectedIndex = 0;
                minloss = Math.Abs(dblegrate - dbmainrate);
                minloss = Math.Round(minloss, 2);
                txtMinLossval.Text = minloss.ToString();
            }
            else // this is for price diff %
            {
                cmbMinLoss.SelectedIndex = 1;
                minlossper = Math.Abs(dblegrate - dbmainrate);
                minloss = (minlossper / dbmainrate) * 100;
                minloss = Math.Round(minloss, 2);
                txtMinLossval.Text = minloss.ToString();
            }
            txtClientId.Text = a_OrdInfoleg0.SetGetOrdering_client_id;

            // For statuses "EXE" and "PEXE", quantity, rate and order type are locked. Any other
            // status leaves them editable.
            if (a_OrdInfoleg0.SetGetstrOrdStatus.ToString().Equals("EXE") || a_OrdInfoleg0.SetGetstrOrdStatus.ToString().Equals("PEXE"))
            {
                txtQty.Enabled = false;
                txtRate.Enabled = false;
                cmbOrderType.Enabled = false;
            }
            else
            {
                txtQty.Enabled = true;
                txtRate.Enabled = true;
                cmbOrderType.Enabled = true;
            }
            // Cash-market venues have no lots, so the lot box is emptied and locked.
            if (a_ExgHelper.SetGetExgType.Equals("CM"))
            {
                txtLot.Text = "";
                txtLot.Enabled = false;
            }

            // Modify mode locks side, second-leg type, the symbol panel and client code. Rate
            // stays editable only for an LMT display text.
            SetControls(true);
        }
        /// <summary>
        /// FillModifyData To fill modified data
        /// </summary>
        /// <param name="a_rec"></param>
        /// <param name="m_bBuy"></param>
        public void FillModifyData(CiRecord a_rec, bool m_bBuy)
        {
            // Prepares the form for an existing order's symbol. It selects the side, loads the
            // symbol into autoSym, takes the exchange helper and precision, shows a market rate,
            // subscribes to quotes and presets the quantity to one lot. isIntial stays set
            // meanwhile so symbol events do not reset the fields. Failures are logged.
            try
            {
                isIntial = true;

                m_BuySell = m_bBuy;
                b_QtyLeave = true;
                // The side is set before the symbol, so the Buy/Sell handler runs while isIntial
                // is true and before the rate below is written.
                SetBuySell(m_bBuy);


                AutoSearchSymbol ass;
                if (a_rec != null)
                {
                    try
                    {
                        ass = new AutoSearchSymbol();
                        ass.Securitycode = a_rec.p_strName;
                        ass.Venue = a_rec.p_Exchange;
                        ass.Instrumenttype = a_rec.p_instType;
                        ass.Expirydate = a_rec.p_expDate;
                        ass.Strikeprice = a_rec.p_strikePrice;
                        if (a_rec.p_optType != null)
                            ass.Optiontype = a_rec.p_optType;
                        ass.Series = a_rec.p_strSeries;
                        ass.Venuescripcode = a_rec.p_strScripcode;
                        ass.Optiontype = a_rec.p_optType;

                        autoSym.SetValues(ass);

                        if (MdiTrading.CurrentExchanges.ContainsKey(a_rec.p_Exchange))
                        {
                            a_ExgHelper = MdiTrading.CurrentExchanges[a_rec.p_Exchange];
                            nPrecision = a_ExgHelper.GetPrecision();
                            decimalpoint = a_ExgHelper.SetGetPrecision;

                        }
                        else { return; }



                    }
                    catch (Exception)
                    {
                        // Any failure while building the symbol or reading the exchange shows a
                        // message and stops the fill here.
                        MessageBox.Show("Invalid Symbol", "Smart Plus", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    // A Buy takes field 9 of the record, and a Sell or a Buy without field 9 takes
                    // field 7. Each is formatted with that field's own precision. FillOrder later
                    // overwrites this with the order price.
                    if (m_bBuy && a_rec.GetFieldByFid(9) != null)
                    {
                        txtRate.Text = ((double)a_rec.GetFieldByFid(9).p_Data).ToString(a_rec.GetFieldByFid(9).SetGetPrecision);
                    }
                    else if (a_rec.GetFieldByFid(7) != null)
                    {
                        txtRate.Text = ((double)a_rec.GetFieldByFid(7).p_Data).ToString(a_rec.GetFieldByFid(7).SetGetPrecision);
                    }
                }

                string sExchange, sInstType, sName, sExpDate, sStrPrice, sOptType, strSeries;


                if (a_rec != null)
                {

                    // The record becomes c_Rec, the source for Updategridfirsttime and the
                    // confirmation screen. SetSubscribe clears the quote display and subscribes
                    // only when the record carries a RIC.
                    c_Rec = a_rec;
                    SetSubscribe(c_Rec);
                    sExchange = "";
                    sExchange = a_rec.p_Exchange;
                    sInstType = a_rec.p_instType;
                    sName = a_rec.p_strName;
                    sExpDate = a_rec.p_expDate;
                    sStrPrice = a_rec.p_strikePrice;
                    sOptType = a_rec.p_optType;
                    strSeries = a_rec.p_strSeries;
                    if (MdiTrading.CurrentExchanges.ContainsKey(sExchange))
                    {
                        a_ExgHelper = MdiTrading.CurrentExchanges[sExchange];
                        nPrecision = a_ExgHelper.GetPrecision();
                        decimalpoint = a_ExgHelper.SetGetPrecision;

                    }
                    else { return; }


                    // The lot size fills the quantity box only when it is known. The lot box is
                    // not touched here.
                    string sMarketLot = GetMarketLot(a_rec);

                    long.TryParse(sMarketLot, out actQty);



                    if (actQty > 0)
                    {
                        txtQty.Text = actQty.ToString();
                    }

                }

                // Clears the flag so that later user symbol and exchange changes are handled
                // again.
                isIntial = false;

            }
            catch (Exception ex)
            {
                isIntial = false;
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Exception in smartplusorder FillData() function Exception :" + ex.Message.ToString());
            }
        }

        /// <summary>
        /// Prepares a fresh order for a record and side. It clears quantity and lot, selects LMT,
        /// unlocks the controls, loads the symbol, takes quotes for the rate and the MKT rates,
        /// subscribes, and sets one lot. Cash venues lose the lot box. The window title is then
        /// refreshed. Exceptions are logged and leave isIntial false.
        /// </summary>
        public void FillData(CiRecord a_rec, bool m_bBuy)
        {
            try
            {
                txtRate.Enabled = true;
                cmbOrderType.Enabled = true;
                m_ModifyOrder = m_bBuy;
                isIntial = true;

                m_BuySell = m_bBuy;
                b_QtyLeave = true;
                txtLot.Text = "";
                txtQty.Text = "";
                SetBuySell(m_bBuy);
                // Index 0 is LMT. If the index changes, OnOrderTypeSelectedValue_Change enables
                // the rate and resets it to the precision text.
                cmbOrderType.SelectedIndex = 0;
                // SetControls decides rate editability by comparing display text with "LMT". The
                // explicit enables that follow make quantity, rate and order type editable
                // whatever it decided.
                SetControls(false);
                txtQty.Enabled = true;
                txtRate.Enabled = true;
                cmbOrderType.Enabled = true;

                AutoSearchSymbol ass;

                if (a_rec != null)
                {
                    ass = new AutoSearchSymbol();
                    ass.Securitycode = a_rec.p_strName;
                    ass.Venue = a_rec.p_Exchange;
                    ass.Instrumenttype = a_rec.p_instType;
                    ass.Expirydate = a_rec.p_expDate;
                    ass.Strikeprice = a_rec.p_strikePrice;
                    if (a_rec.p_optType != null)
                        ass.Optiontype = a_rec.p_optType;
                    ass.Series = a_rec.p_strSeries;
                    ass.Venuescripcode = a_rec.p_strScripcode;

                    autoSym.SetValues(ass);

                    if (MdiTrading.CurrentExchanges.ContainsKey(a_rec.p_Exchange))
                    {
                        a_ExgHelper = MdiTrading.CurrentExchanges[a_rec.p_Exchange];
                        nPrecision = a_ExgHelper.GetPrecision();
                        decimalpoint = a_ExgHelper.SetGetPrecision;

                    }
                    else { return; }
                    // Same side-based choice between fields 9 and 7 as in FillModifyData.
                    if (m_bBuy && a_rec.GetFieldByFid(9) != null)
                    {
                        txtRate.Text = ((double)a_rec.GetFieldByFid(9).p_Data).ToString(a_rec.GetFieldByFid(9).SetGetPrecision);
                    }
                    else if (a_rec.GetFieldByFid(7) != null)
                    {
                        txtRate.Text = ((double)a_rec.GetFieldByFid(7).p_Data).ToString(a_rec.GetFieldByFid(7).SetGetPrecision);
                    }
                    try
                    {
                        // MktBuyrate always comes from field 7 and MktSellrate from field 9. A
                        // missing field throws, and the empty catch keeps the previous rates.
                        MktBuyrate = ((double)a_rec.GetFieldByFid(7).p_Data).ToString(a_rec.GetFieldByFid(7).SetGetPrecision);
                        MktSellrate = ((double)a_rec.GetFieldByFid(9).p_Data).ToString(a_rec.GetFieldByFid(9).SetGetPrecision);

                    }
                    catch (Exception)
                    { }



                }

                string sExchange, sInstType, sName, sExpDate, sStrPrice, sOptType, strSeries;


                if (a_rec != null)
                {

                    c_Rec = a_rec;
                    SetSubscribe(c_Rec);
                    sExchange = "";
                    sExchange = a_rec.p_Exchange;
                    sInstType = a_rec.p_instType;
                    sName = a_rec.p_strName;
                    sExpDate = a_rec.p_expDate;
                    sStrPrice = a_rec.p_strikePrice;
                    sOptType = a_rec.p_optType;
                    strSeries = a_rec.p_strSeries;
                    if (MdiTrading.CurrentExchanges.ContainsKey(sExchange))
                    {
                        a_ExgHelper = MdiTrading.CurrentExchanges[sExchange];
                        nPrecision = a_ExgHelper.GetPrecision();
                        decimalpoint = a_ExgHelper.SetGetPrecision;

                    }
                    else { return; }


                    string sMarketLot = GetMarketLot(a_rec);

                    long.TryParse(sMarketLot, out actQty);



                    // One lot of actQty units is the starting quantity, e.g. lot "1" and qty "50".
                    // When the lot size is unknown both boxes stay empty.
                    if (actQty > 0)
                    {
                        txtLot.Text = "1";
                        txtQty.Text = actQty.ToString();
                    }
                    if (a_ExgHelper.SetGetExgType.Equals("CM"))
                    {
                        txtLot.Text = "";
                        txtLot.Enabled = false;
                    }
                    else
                    {
                        txtLot.Enabled = true;
                    }

                }


                isIntial = false;
                // The title shows the venue and, if enabled, the client name.
                SetCustomerInfo();
            }
            catch (Exception ex)
            {
                isIntial = false;
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Exception in smartplusorder FillData() function Exception :" + ex.Message.ToString());
            }
        }


        /// <summary>
        /// The same lot-size lookup, keyed by a SelectedSymbol instead of a record.
        /// </summary>
        private string GetMarketLot(SelectedSymbol a_Symbol)
        {
            return a_ExgHelper.GetFOLotSize(a_Symbol);
        }

        public string GetVenueID(string exchange)
        {
            // Maps an exchange name to its numeric id text, e.g. "NSEFO" → "3" and "BSECD" → "15".
            // Matching is exact and case-sensitive, and any other name returns "".
            string id = "";
            switch (exchange)
            {
                case ("NSE"):
                    id = "1";
                    break;
                case ("BSE"):
                    id = "2";
                    break;
                case ("NSEFO"):
                    id = "3";
                    break;
                case ("NMCE"):
                    id = "4";
                    break;
                case ("NCDEX"):
                    id = "5";
                    break;
                case ("MCX"):
                    id = "6";
                    break;
                case ("NSECD"):
                    id = "7";
                    break;
                case ("BSECD"):
                    id = "15";
                    break;
                case ("MCXSX"):
                    id = "8";
                    break;
                case ("NSEMF"):
                    id = "9";
                    break;
                case ("BSEFO"):
                    id = "11";
                    break;
                case ("DGCX"):
                    id = "30";
                    break;


            }
            return id;
        }

        public void ClearAll()
        {

            // Runs after a successful submit and resets the per-order inputs. The symbol, side,
            // rate and order type stay for the next order, and a client login keeps its fixed
            // code.
            if (!MdiTrading.UserDetails.m_bClient)
                txtClientId.Text = "";
            txtQty.Text = "";
            txtLot.Text = "";
            txtMinLossval.Text = "";
            txtrateleg2.Text = "";
            txttrgrrateleg2.Text = "";
            // Selecting index 0 raises minprofitfill if the index changes. With the minimize-loss
            // box now empty it ends in its catch.
            cmbMinLoss.SelectedIndex = 0;
        }
        private void CheckPricevalue(object sender, KeyPressEventArgs e)
        {
            // Same key filter as CheckQtyvalue, attached to txtRate and the trigger box.
            TextBox tx = (TextBox)sender;
            if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
            {
                if (!e.KeyChar.Equals('.'))  //get the validation for numeric values
                {
                    e.Handled = true;
                }
            }
            if (tx.Text.Contains(".") && !Char.IsControl(e.KeyChar))
            {
                if (e.KeyChar.Equals('.'))
                {
                    e.Handled = true;
                }
            }
            else if (tx.Text.Length > 6 && !Char.IsControl(e.KeyChar))
            {
                if (!e.KeyChar.Equals('.'))  //get the validation for numeric values
                {
                    e.Handled = true;
                }
            }
        }
        private void OnPrice_KeyUp(object sender, KeyEventArgs e)
        {
            // Cuts the fraction to decimalpoint digits after each key. With 2 digits, "12.345"
            // becomes "12.34". The caret is then moved to the end, because replacing Text resets
            // it.
            TextBox txtbox = (TextBox)sender;
            if (txtbox.Text.Contains("."))
            {
                string[] svalue = txtbox.Text.Split('.');
                if (svalue[1].Length > decimalpoint)
                {
                    txtbox.Text = svalue[0] + "." + svalue[1].Remove(decimalpoint);
                    txtbox.SelectionStart = txtbox.Text.Length;
                }
            }
        }

        /// <summary>
        /// txtRate to check the rate is valid 
        /// </summary>

        private void txtRate_Leave(object sender, EventArgs e)
        {
            // Warns about a rate that is off the tick and then recomputes the loss rate. The
            // trigger box shares this handler, but the tick check always reads txtRate. sender is
            // used only to refocus after a FormatException.
            TextBox txtbox = (TextBox)sender;

            try
            {
                IsValidateTickSize(ref txtRate);
                minprofitfill();
            }
            catch (FormatException)
            {
                MessageBox.Show(MdiTrading.resources.GetString("message177"), MdiTrading.resources.GetString("message119"), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                txtbox.Focus();
            }
        }

        /// <summary>
        /// Confirmation form handed in by beforeSubmitOrder and filled with the validated legs.
        /// </summary>
        private COConfirmation ObjOCOConfirmation;
        public bool b_submit = false;

        public int SubmitOrder()
        {
            // -1 is returned when sending throws. Otherwise the result of SendSmartOrder is
            // returned, and 0 clears the inputs.
            int i = -1;
            // Publishes the client code through a static on MdiTrading before sending.
            MdiTrading.ClientCode = txtClientId.Text;

            try
            {
                List<OrderInfo> arrOUB = new List<OrderInfo>();
                m_Order = new OMSWrapper();

                // A new order sends only the main leg and the cover leg filled by ValidateOrder.
                // m_OrdInfoLeg2 is not included.
                arrOUB.Add(m_OrdInfoLeg1);
                arrOUB.Add(m_OrdInfoLeg3);

                i = m_Order.SendSmartOrder(arrOUB);
                if (i == 0)
                {
                    ClearAll();
                }
                return i;
            }
            catch (Exception e)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, e.ToString());
                return i;
            }
        }

        /// <summary>
        /// Sends a modification of all three legs, with the given transaction id stamped on leg 1.
        /// m_OrdInfoLeg2 is sent as held in the field, and nothing in this control sets its values.
        /// A return of 0 clears the inputs, and an exception returns -1.
        /// </summary>
        public int SubmitModifyOrder(long transid)
        {
            int i = -1;
            MdiTrading.ClientCode = txtClientId.Text;
            try
            {
                List<OrderInfo> arrOUB = new List<OrderInfo>();
                m_Order = new OMSWrapper();
                m_OrdInfoLeg1.SetGetTransID = transid;
                arrOUB.Add(m_OrdInfoLeg1);
                arrOUB.Add(m_OrdInfoLeg2);
                arrOUB.Add(m_OrdInfoLeg3);

                i = m_Order.sendmodifysmartorder(arrOUB);
                if (i == 0)
                {
                    ClearAll();
                }
                return i;
            }
            catch (Exception e)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, e.ToString());
                return i;
            }
        }

        public bool beforeSubmitOrder(COConfirmation objofOCOconfirmation)
        {
            // Kept so the confirmation can be refilled from these legs.
            ObjOCOConfirmation = objofOCOconfirmation;

            try
            {

                // Validation writes the legs in place through ref. Only on success is the
                // confirmation filled with the legs, c_Rec and the loss rate text. Failure, or an
                // exception, returns false.
                if (ValidateOrder(ref m_OrdInfoLeg1, ref m_OrdInfoLeg3))
                {
                    ObjOCOConfirmation.FillData(m_OrdInfoLeg1, m_OrdInfoLeg2, m_OrdInfoLeg3, c_Rec, txtrateleg2.Text);
                    return true;

                }
                else
                    return false;

            }
            catch (Exception e)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, e.ToString());
                return false;
            }
        }








        /// <summary>
        /// NSE and BSE skip the lot-multiple check on quantity. For other venues the flag keeps its
        /// value.
        /// </summary>
        private void GetQtyLot()
        {
            if (autoSym.GetVenueName() == "NSE" || autoSym.GetVenueName() == "BSE")
            {
                b_QtyLeave = false;
            }
        }

        /// <summary>
        /// The same instances are reused for every order. Each ValidateOrder call overwrites the
        /// fields it sets.
        /// </summary>
        private OrderInfo m_OrdInfoLeg1 = new OrderInfo();
        private OrderInfo m_OrdInfoLeg2 = new OrderInfo();
        private OrderInfo m_OrdInfoLeg3 = new OrderInfo();

        /// <summary>
        /// Checks the inputs and, if they pass, writes both legs. Unparsable numbers count as 0.
        /// The guarded checks stop at the first failure, so usually one reason is added to the
        /// message. The Buy/Sell and order-type null checks add theirs every time. Any exception,
        /// for instance with no symbol selected, is logged and returns false without a message.
        /// </summary>
        public bool ValidateOrder(ref OrderInfo newOrdInfo, ref OrderInfo newOrdInfo3)
        {
            string exg = "";
            long lTempQty = 0;
            long lLot = 0;
            double dbPriceMinLoss = 0.00;
            double dbPriceTigg = 0.00;
            double dbPriceLeg = 0.00;
            double dbRate = 0.00;

            bool bretValue = true;
            long.TryParse(txtQty.Text.Trim(), out lTempQty);
            double.TryParse(txtMinLossval.Text.Trim(), out dbPriceMinLoss);
            double.TryParse(txttrgrrateleg2.Text.Trim(), out dbPriceTigg);
            double.TryParse(txtrateleg2.Text.Trim(), out dbPriceLeg);
            double.TryParse(txtRate.Text.Trim(), out dbRate);

            long.TryParse(txtLot.Text.Trim(), out lLot);
            string strerrormsg = MdiTrading.resources.GetString("message163");

            // When no symbol is selected this is null. LoadTickSize tolerates that, but reading
            // Venue below throws and ends in the logging catch.
            AutoSearchSymbol autoSym1 = autoSym.GetSymbol();


            if (bretValue)
            {
                exg = autoSym.GetVenueName();

                // Reloads the tick size so the multiple check below uses the current symbol.
                LoadTickSize(exg);


                try
                {
                    ExchangeHelper exgHelper;
                    if (MdiTrading.CurrentExchanges.ContainsKey(autoSym1.Venue))
                    {
                        exgHelper = MdiTrading.CurrentExchanges[autoSym1.Venue];

                    }
                    else { return false; }
                    nPrecision = exgHelper.GetPrecision();
                    decimalpoint = exgHelper.SetGetPrecision;


                    // Quantity is checked only while txtQty is enabled. Executed orders being
                    // modified have it locked.
                    if ((txtQty.Text.Trim().Equals("")) && txtQty.Enabled)
                    {
                        txtQty.Focus();
                        strerrormsg += " enter the quantity";
                        bretValue = false;
                    }
                    else if (lTempQty < 1 && txtQty.Enabled)
                    {
                        txtQty.Focus();
                        strerrormsg += " enter the quantity greater than 0";
                        bretValue = false;
                    }

                    if ((txtClientId.Text.Equals("") && txtClientId.Enabled))
                    {
                        if (bretValue)
                        {
                            txtClientId.Focus();
                            strerrormsg += " enter the clientcode";
                            bretValue = false;
                        }
                    }
                    // Only a limit order needs a positive rate. A market order may carry 0.
                    if (dbRate <= 0)
                    {
                        if (bretValue && cmbOrderType.SelectedValue.ToString().Equals("LMT"))
                        {
                            txtRate.Focus();
                            strerrormsg += "enter rate greater than zero";
                            bretValue = false;
                        }
                    }
                    // Uses the same decimal remainder as IsValidateTickSize. 100.03 with tick 0.05
                    // fails, while 100.05 passes.
                    if (dbRate > 0 && ((decimal)dbRate % (decimal)TICK_SIZE) != 0)
                    {
                        if (bretValue && cmbOrderType.SelectedValue.ToString().Equals("LMT"))
                        {
                            txtRate.Focus();
                            strerrormsg += "enter rate in multiples of tick size(" + TICK_SIZE + ")";
                            bretValue = false;
                        }
                    }
                    if (txtMinLossval.Text.Equals(""))
                    {
                        if (bretValue)
                        {
                            txtMinLossval.Focus();
                            strerrormsg += " enter the price for minimize loss";
                            bretValue = false;
                        }
                    }
                    if (dbPriceMinLoss <= 0)
                    {
                        if (bretValue)
                        {
                            txtMinLossval.Focus();
                            strerrormsg += "enter minimize loss price greater than zero";
                            bretValue = false;
                        }
                    }



                    if (dbPriceLeg <= 0)
                    {
                        if (bretValue)
                        {
                            txtrateleg2.Focus();
                            strerrormsg += "enter loss rate greater than zero";
                            bretValue = false;
                        }
                    }

                    // The loss rate must lie within [dPRFloor, DPRCeil] from the last quote
                    // update. Floor 190 and ceiling 210 accept 198 and reject 185.
                    if (dbPriceLeg < dPRFloor || dbPriceLeg > DPRCeil)
                    {
                        if (bretValue)
                        {
                            txtrateleg2.Focus();
                            strerrormsg += "enter loss rate in the DPR range";
                            bretValue = false;
                        }
                    }

                    // The trigger must be positive only when the second leg's type key is LMT.
                    if (dbPriceTigg <= 0)
                    {
                        if (bretValue && CmbCountrOrdTyp2.SelectedValue.ToString().Equals("LMT"))
                        {
                            txttrgrrateleg2.Focus();
                            strerrormsg += "enter trigger price greater than zero";
                            bretValue = false;
                        }
                    }
                    // These two checks run even after an earlier failure, adding their text and
                    // moving focus.
                    if (cmbBuySell.SelectedItem == null)
                    {
                        cmbBuySell.Focus();
                        strerrormsg += " select a Buy/Sell Type";
                        bretValue = false;
                    }

                    if (cmbOrderType.SelectedItem == null)
                    {
                        cmbOrderType.Focus();
                        strerrormsg += " select OrderType";
                        bretValue = false;
                    }
                    if (cmbOrderType.SelectedValue.Equals("LMT"))
                    {
                        if (txtRate.Text.Equals(""))
                        {
                            if (bretValue)
                            {
                                txtRate.Focus();
                                strerrormsg += " enter the rate";
                                bretValue = false;
                            }
                        }
                    }


                    if (bretValue)
                    {
                        newOrdInfo.SetGetLogin_id = MdiTrading.UserDetails.m_UserCode;
                        newOrdInfo3.SetGetLogin_id = MdiTrading.UserDetails.m_UserCode;
                        newOrdInfo.SetGetOrdering_User_id = MdiTrading.UserDetails.m_UserCode;
                        newOrdInfo3.SetGetOrdering_User_id = MdiTrading.UserDetails.m_UserCode;
                        newOrdInfo.SetGetProduct_type = FieldType.ProductTypeValue.CASH;
                        newOrdInfo3.SetGetProduct_type = FieldType.ProductTypeValue.CASH;
                        // The cover leg is always on the side opposite the main leg.
                        if (cmbBuySell.SelectedItem.Equals("Buy"))
                        {
                            newOrdInfo.SetGetBuy_sell = FieldType.BuySellValues.BUY;
                            newOrdInfo3.SetGetBuy_sell = FieldType.BuySellValues.SELL;
                        }
                        else
                        {
                            newOrdInfo.SetGetBuy_sell = FieldType.BuySellValues.SELL;
                            newOrdInfo3.SetGetBuy_sell = FieldType.BuySellValues.BUY;
                        }
                        newOrdInfo.SetGetExchange = autoSym1.Venue;
                        newOrdInfo3.SetGetExchange = autoSym1.Venue;


                        newOrdInfo.SetGetTrigerCondition = "";

                        // The cover leg's trigger condition is "LE" for a Buy main leg and "GE"
                        // for a Sell. The main leg has none.
                        if (cmbBuySell.SelectedItem.Equals("Buy"))
                        {
                            newOrdInfo3.SetGetTrigerCondition = "LE";
                        }
                        else
                        {
                            newOrdInfo3.SetGetTrigerCondition = "GE";
                        }



                        // Type keys map MKT → MKT, STLM → MIT and anything else → LMT.
                        // CmbCountrOrdTyp2 is bound only to the key STLM, so the cover leg goes
                        // out as MIT.
                        if (cmbOrderType.SelectedValue.ToString() == "MKT")
                        {
                            newOrdInfo.SetGetPrice_cond = FieldType.PriceConditionValue.MKT;
                        }
                        else if (cmbOrderType.SelectedValue.Equals("STLM"))
                        {
                            newOrdInfo.SetGetPrice_cond = FieldType.PriceConditionValue.MIT;
                        }
                        else
                        {
                            newOrdInfo.SetGetPrice_cond = FieldType.PriceConditionValue.LMT;
                        }

                        if (CmbCountrOrdTyp2.SelectedValue.Equals("MKT"))
                        {
                            newOrdInfo3.SetGetPrice_cond = FieldType.PriceConditionValue.MKT;
                        }
                        else if (CmbCountrOrdTyp2.SelectedValue.Equals("STLM"))
                        {
                            newOrdInfo3.SetGetPrice_cond = FieldType.PriceConditionValue.MIT;
                        }
                        else
                        {
                            newOrdInfo3.SetGetPrice_cond = FieldType.PriceConditionValue.LMT;
                        }
                        // Leg numbers 0 and 1 tell the main leg from the cover leg in the sent
                        // list.
                        newOrdInfo.SetGetLegNo = 0;
                        newOrdInfo3.SetGetLegNo = 1;

                        newOrdInfo.SetGetbIOC = "False";
                        newOrdInfo3.SetGetbIOC = "False";

                        newOrdInfo.SetGetQty = txtQty.Text;
                        newOrdInfo3.SetGetQty = txtQty.Text;

                        // Only the main leg carries a pending quantity, taken from the order
                        // loaded by FillOrder.
                        newOrdInfo.SetGetPendingQty = ModifyMainleg.SetGetPendingQty;

                        // Derivatives venues also carry instrument, expiry, segment, strike,
                        // option type and scrip code.
                        if (exgHelper.SetGetExgType.Equals("FO"))
                        {
                            newOrdInfo.SetGetInstType = autoSym1.Instrumenttype;
                            newOrdInfo3.SetGetInstType = autoSym1.Instrumenttype;
                            newOrdInfo.SetGetLookup_symbol = autoSym1.Securitycode;
                            newOrdInfo3.SetGetLookup_symbol = autoSym1.Securitycode;

                            newOrdInfo.SetGetExpDate = Convert.ToDateTime(autoSym1.Expirydate.ToString().Trim()).Date.ToString();
                            newOrdInfo3.SetGetExpDate = Convert.ToDateTime(autoSym1.Expirydate.ToString().Trim()).Date.ToString();
                            newOrdInfo.SetGetSegment = FieldType.SegmentValue.FO;
                            newOrdInfo3.SetGetSegment = FieldType.SegmentValue.FO;
                            newOrdInfo.SetGetQty = txtQty.Text;
                            newOrdInfo3.SetGetQty = txtQty.Text;
                            // NSECD and BSECD send the lot count as the quantity, e.g. "3" rather
                            // than the unit quantity.
                            if (exg == "NSECD")
                            {
                                newOrdInfo.SetGetQty = txtLot.Text;
                                newOrdInfo3.SetGetQty = txtLot.Text;
                            }

                            if (exg == "BSECD")
                            {
                                newOrdInfo.SetGetQty = txtLot.Text;
                                newOrdInfo3.SetGetQty = txtLot.Text;
                            }

                            if (autoSym1.Strikeprice != "")
                            {
                                newOrdInfo.SetGetStrikePrice = autoSym1.Strikeprice.ToString().Trim();
                                newOrdInfo3.SetGetStrikePrice = autoSym1.Strikeprice.ToString().Trim();
                            }
                            else
                            {
                                newOrdInfo.SetGetStrikePrice = 0;
                                newOrdInfo3.SetGetStrikePrice = 0;
                            }
                            // The first character of the option type becomes call/put and the
                            // second becomes style. A one-character value makes Substring(1, 1)
                            // throw, which ends in the logging catch.
                            if (autoSym1.Optiontype != "")
                            {
                                newOrdInfo.SetGetCallPut = autoSym1.Optiontype.ToString().Trim().Substring(0, 1);
                                newOrdInfo3.SetGetCallPut = autoSym1.Optiontype.ToString().Trim().Substring(0, 1);
                                newOrdInfo.SetGetStyle = autoSym1.Optiontype.ToString().Trim().Substring(1, 1);
                                newOrdInfo3.SetGetStyle = autoSym1.Optiontype.ToString().Trim().Substring(1, 1);
                            }
                            else
                            {
                                newOrdInfo.SetGetCallPut = "";
                                newOrdInfo3.SetGetCallPut = "";
                                newOrdInfo.SetGetStyle = "";
                                newOrdInfo3.SetGetStyle = "";
                            }
                            newOrdInfo.SetGetScripCode = autoSym1.Venuescripcode;
                            newOrdInfo3.SetGetScripCode = autoSym1.Venuescripcode;

                        }

                        newOrdInfo.SetGetLookup_symbol = autoSym1.Securitycode;
                        newOrdInfo3.SetGetLookup_symbol = autoSym1.Securitycode;
                        newOrdInfo.SetGetScripCode = autoSym1.Venuescripcode;
                        newOrdInfo3.SetGetScripCode = autoSym1.Venuescripcode;

                        // NSE and BSE legs carry the series and the CM segment.
                        if (exg == "BSE" || exg == "NSE")//NSE,BSE
                        {
                            newOrdInfo.SetGetSeries = autoSym1.Series;
                            newOrdInfo3.SetGetSeries = autoSym1.Series;
                            newOrdInfo.SetGetSegment = FieldType.SegmentValue.CM;
                            newOrdInfo3.SetGetSegment = FieldType.SegmentValue.CM;
                        }

                        newOrdInfo.SetGetOrdering_client_id = txtClientId.Text.Trim();
                        newOrdInfo3.SetGetOrdering_client_id = txtClientId.Text.Trim();

                        // Tells the server how to read the cover leg's price, as a value or as a
                        // percentage.
                        if (cmbMinLoss.SelectedItem.ToString() == "Price diff -In Value")
                        {
                            newOrdInfo3.SetGetPriceType = FieldType.PriceTypeValue.PRICE_BY_VALUE;
                        }
                        if (cmbMinLoss.SelectedItem.ToString() == "Price diff -In %")
                        {
                            newOrdInfo3.SetGetPriceType = FieldType.PriceTypeValue.PRICE_BY_PERCENT;
                        }
                        // The cover leg's price is the minimize-loss amount, not the loss rate.
                        // The loss rate goes in as the trigger. With Buy at 200 and value 2, leg 1
                        // has price 2 and trigger 198.
                        newOrdInfo.SetGetPrice = dbRate;

                        newOrdInfo3.SetGetPrice = dbPriceMinLoss;
                        newOrdInfo3.SetGetTriggerPrice = dbPriceTigg;

                        // The channel depends on the user's role id. A role id that does not parse
                        // as a number throws into the catch, and validation fails.
                        if (int.Parse(MdiTrading.UserDetails.SetGetRoleID) >= 60)
                        {
                            newOrdInfo.SetGetChannel = FieldType.ChannelValue.FLIP_CC;
                            newOrdInfo3.SetGetChannel = FieldType.ChannelValue.FLIP_CC;
                        }
                        else
                        {
                            newOrdInfo.SetGetChannel = FieldType.ChannelValue.FLIP_THICK_TRD;
                            newOrdInfo3.SetGetChannel = FieldType.ChannelValue.FLIP_THICK_TRD;
                        }


                    }
                    else
                    {
                        MessageBox.Show(strerrormsg, MdiTrading.resources.GetString("message29"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    }
                }
                catch
                {
                    // Any exception during validation gives false with only a log entry and no
                    // message.
                    MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in validating SmartPlusOrder");
                    bretValue = false;
                }
            }
            else
            {
                MessageBox.Show(strerrormsg, MdiTrading.resources.GetString("message29"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
            }
            return bretValue;
        }

        public void SetSubscribe(CiRecord ciRecord)
        {
            // Quotes are requested only for a record that carries a RIC. The old quote row and
            // price band are cleared first, so stale values cannot pass the band check for the new
            // symbol.
            if (ciRecord.p_RIC != null && ciRecord.p_RIC != "")
            {
                ClearMBPData();


                frmsmaertplus.Subscribe(ciRecord.p_Exchange, ciRecord.p_instType, ciRecord.p_strName, ciRecord.p_expDate, ciRecord.p_strikePrice, ciRecord.p_optType, ciRecord.p_strSeries);

            }
        }

        private Dictionary<string, string> m_PriceCond;
        private Dictionary<string, string> m_PriceCondleg;
        private Dictionary<string, string> m_PriceCondleg1;

        /// <summary>
        /// cmbOrderType offers the keys LMT and MKT with display text from resources, and
        /// CmbCountrOrdTyp2 offers only STLM. Handlers compare SelectedValue, which is the key, so
        /// translated display text does not affect them.
        /// </summary>
        private void GetPriceCond()
        {
            m_PriceCond = new Dictionary<string, string>();
            m_PriceCondleg = new Dictionary<string, string>();
            m_PriceCondleg1 = new Dictionary<string, string>();
            cmbOrderType.DataBindings.Clear();
            CmbCountrOrdTyp2.DataBindings.Clear();
            m_PriceCond.Add("LMT", MdiTrading.resources.GetString("LMT"));
            m_PriceCond.Add("MKT", MdiTrading.resources.GetString("MKT"));

            m_PriceCondleg.Add("LMT", MdiTrading.resources.GetString("LMT"));
            m_PriceCondleg1.Add("STLM", "STLM");

            cmbOrderType.DataSource = new BindingSource(m_PriceCond, null);
            CmbCountrOrdTyp2.DataSource = new BindingSource(m_PriceCondleg1, null);
            cmbOrderType.DisplayMember = "Value";
            cmbOrderType.ValueMember = "Key";
            CmbCountrOrdTyp2.DisplayMember = "Value";
            CmbCountrOrdTyp2.ValueMember = "Key";

        }


        /// <summary>
        /// LMT makes the rate editable and resets it to the precision text. MKT locks it and shows
        /// the opposite-side quote, as in cmbBuySell_SelectedIndexChanged.
        /// </summary>
        private void OnOrderTypeSelectedValue_Change(object sender, EventArgs e)
        {
            string a;
            if ((a = cmbOrderType.SelectedValue.ToString().ToUpper()) != null)
            {
                if (a == "LMT")
                {
                    txtRate.Enabled = true;
                    txtRate.Text = nPrecision;
                }
                else if (a == "MKT")
                {
                    txtRate.Enabled = false;
                    if (cmbBuySell.SelectedItem.Equals("Buy"))
                    {
                        txtRate.Text = MktSellrate;
                    }
                    else
                    {
                        txtRate.Text = MktBuyrate;
                    }
                }
            }
        }

        /// <summary>
        /// b_Modify true locks side, second-leg type, the symbol panel and the client code. false
        /// unlocks them, except that a client login never edits its code. The rate is editable only
        /// when the displayed order type text is exactly "LMT".
        /// </summary>
        private void SetControls(bool b_Modify)
        {
            cmbBuySell.Enabled = !b_Modify;
            CmbCountrOrdTyp2.Enabled = !b_Modify;
            panel1.Enabled = !b_Modify;
            txtClientId.Enabled = !b_Modify;
            if (MdiTrading.UserDetails.m_bClient)
            {
                txtClientId.Enabled = false;
            }

            if (cmbOrderType.SelectedItem != null && cmbOrderType.Text == "LMT")
                txtRate.Enabled = true;
            else
                txtRate.Enabled = false;

        }
        private delegate void DoUpdateDelegate(CiRecord a_rec);

        private void OncmbCountrOrdTyp2_SelectedValue_Change(object sender, EventArgs e)
        {
            CmbCountrOrdTyp2.SelectedValue.ToString().ToUpper();
        }

        /// <summary>
        /// Pressing Tab in the client box with a code that TradeCodes does not accept lists
        /// matching trade codes in a dialog. The code picked there replaces the text. The key
        /// always goes on to the base handler, so focus still moves.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            DataTable dtOrdDetails;
            int iRow = 1;
            string strClientType = "";
            if (keyData == Keys.Tab && txtClientId.Focused)
            {
                TradeCodes frmCodes = new TradeCodes();
                if (!frmCodes.validTradeCode(txtClientId.Text))
                {
                    DataView dvTradeCode = frmCodes.getTradeCodes(txtClientId.Text);
                    if (dvTradeCode != null && dvTradeCode.Count > 0)
                    {
                        dtOrdDetails = dvTradeCode.ToTable();
                        frmTradeCodes frmTrade = new frmTradeCodes();
                        foreach (DataRow rwOrd in dtOrdDetails.Rows)
                        {
                            // Each row is added before it is filled. Filling starts at row 1 and
                            // moves down one row per record.
                            frmTrade.fgcTradeCode.AddItem("");
                            // The stored number is shown as the name of the matching
                            // CommonModule.ClientType value.
                            strClientType = ((CommonModule.ClientType)Convert.ToInt32(GetVal(rwOrd, "CLIENTTYPE", dtOrdDetails))).ToString();
                            frmTrade.fgcTradeCode.SetData(iRow, frmTrade.fgcTradeCode.ColumnCollection.IndexOf("usercode"), GetVal(rwOrd, "USERCODE", dtOrdDetails).ToString());
                            frmTrade.fgcTradeCode.SetData(iRow, frmTrade.fgcTradeCode.ColumnCollection.IndexOf("username"), GetVal(rwOrd, "USERNAME", dtOrdDetails).ToString());
                            frmTrade.fgcTradeCode.SetData(iRow, frmTrade.fgcTradeCode.ColumnCollection.IndexOf("clienttype"), strClientType);
                            frmTrade.fgcTradeCode.SetData(iRow, frmTrade.fgcTradeCode.ColumnCollection.IndexOf("phoneno"), GetVal(rwOrd, "PHONENO", dtOrdDetails).ToString());
                            iRow++;
                        }
                        frmTrade.ShowDialog();
                        if (!frmTrade.strTrdCode.Equals(""))
                        {
                            txtClientId.Text = frmTrade.strTrdCode;
                        }

                    }
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }


        /// <summary>
        /// Returns the cell value, or "" when the column is missing or the value is DBNull. Callers
        /// can then call ToString without a null check.
        /// </summary>
        object GetVal(DataRow rw, string fieldName, DataTable OrdDataTable)
        {
            object returnVal = null;
            string setData = "";
            if (OrdDataTable.Columns.Contains(fieldName) && rw[fieldName] != System.DBNull.Value) //Checking for object validity
            {
                returnVal = rw[fieldName];
            }
            else
            {
                returnVal = setData;
            }
            return returnVal;
        }


        private void cmbStrike_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
            {
                if (!e.KeyChar.Equals('.'))
                {
                    e.Handled = true;
                }
            }
        }

        #region setValue
        /// <summary>
        /// While true, both grid update methods return without drawing.
        /// </summary>
        private bool IsResetContent = false;//for Reset & query 
        public CiRecord m_record;
        public CiRecord m_MWrecord;
        public CiRecord m_Spotrecord;

        private RecordUpdater m_recUpdate;
        private RecordUpdater m_MWrecUpdate;
        private RecordUpdater m_SpotrecUpdate;
        private SaveAndRestore3 saveNrestre;

        public Dictionary<int, ArrayList> a_arrMbpList;

        public void UpdateMBPGrid(Dictionary<int, ArrayList> a_arrMbpList)
        {

            // Calls from another thread are re-posted to the UI thread with BeginInvoke and return
            // at once. The grid is updated only on the UI thread.
            if (this.InvokeRequired)
            {
                DoUpdateArrayDelegate invoke = new DoUpdateArrayDelegate(UpdateMBPGrid);
                this.BeginInvoke(invoke, a_arrMbpList);
                return;
            }

            if (IsResetContent)
                return;
            fgcMBPFAO.SuspendLayout();
            foreach (int ikey in a_arrMbpList.Keys)
            {
                ArrayList itemArray = a_arrMbpList[ikey];
                switch (ikey)
                {
                    case (6):

                        strBBQ = itemArray[0].ToString();
                        break;
                    case (7):

                        strBBP = itemArray[0].ToString();
                        break;
                    case (8):

                        strBSQ = itemArray[0].ToString();
                        break;
                    case (9):

                        strBSP = itemArray[0].ToString();
                        break;
                }

            }



            BBData = strBBQ + "@" + strBBP;
            BSData = strBSP + "@" + strBSQ;

            fgcMBPFAO.set_TextMatrix(0, fgcMBPFAO.ColumnCollection.IndexOf("0"), BBData);
            fgcMBPFAO.set_TextMatrix(0, fgcMBPFAO.ColumnCollection.IndexOf("1"), BSData);

            fgcMBPFAO.ResumeLayout();

            // These become the MKT rates, so a market order follows the latest quote after each
            // update.
            MktBuyrate = strBBP;
            MktSellrate = strBSP;
        }
        /// <summary>
        /// Writes the header row and the row captions 1–15. Rows here must match the rows
        /// Updategridnew writes for each field, e.g. row 14 for field 72 and row 15 for field 73.
        /// </summary>
        public void SetFlexText()
        {
            MdiTrading.m_ConnSettingsReader.popups.Contains("HODB");
            fgcValues.set_Cell(CellPropertySettings.flexcpBackColor, 0, fgcValues.ColumnCollection.IndexOf("0"), Color.GreenYellow);
            fgcValues.set_Cell(CellPropertySettings.flexcpBackColor, 0, fgcValues.ColumnCollection.IndexOf("1"), Color.GreenYellow);
            fgcValues.set_Cell(CellPropertySettings.flexcpFontBold, 0, fgcValues.ColumnCollection.IndexOf("0"), true);
            fgcValues.set_Cell(CellPropertySettings.flexcpFontBold, 0, fgcValues.ColumnCollection.IndexOf("1"), true);
            fgcValues.set_Cell(CellPropertySettings.flexcpFontBold, 0, fgcValues.ColumnCollection.IndexOf("0"), true);
            fgcValues.set_Cell(CellPropertySettings.flexcpFontBold, 0, fgcValues.ColumnCollection.IndexOf("1"), true);

            fgcMBPFAO.set_Cell(CellPropertySettings.flexcpAlignment, 0, 0, AlignmentSettings.flexAlignRightTop);
            fgcMBPFAO.set_Cell(CellPropertySettings.flexcpAlignment, 0, 1, AlignmentSettings.flexAlignLeftTop);

            fgcMBPFAO.set_Cell(CellPropertySettings.flexcpForeColor, 0, fgcMBPFAO.ColumnCollection.IndexOf("0"), Color.Blue);
            fgcMBPFAO.set_Cell(CellPropertySettings.flexcpForeColor, 0, fgcMBPFAO.ColumnCollection.IndexOf("1"), Color.Red);

            fgcValues.set_TextMatrix(0, fgcValues.ColumnCollection.IndexOf("0"), "Desc");
            fgcValues.set_TextMatrix(0, fgcValues.ColumnCollection.IndexOf("1"), "Values");

            fgcValues.set_TextMatrix(1, fgcValues.ColumnCollection.IndexOf("0"), (MdiTrading.resources.GetString("LTQ")));
            fgcValues.set_TextMatrix(2, fgcValues.ColumnCollection.IndexOf("0"), (MdiTrading.resources.GetString("%Chg")));
            fgcValues.set_TextMatrix(3, fgcValues.ColumnCollection.IndexOf("0"), (MdiTrading.resources.GetString("High")));
            fgcValues.set_TextMatrix(4, fgcValues.ColumnCollection.IndexOf("0"), (MdiTrading.resources.GetString("Low")));
            fgcValues.set_TextMatrix(5, fgcValues.ColumnCollection.IndexOf("0"), (MdiTrading.resources.GetString("Open")));
            fgcValues.set_TextMatrix(6, fgcValues.ColumnCollection.IndexOf("0"), (MdiTrading.resources.GetString("PrvC Price")));
            fgcValues.set_TextMatrix(7, fgcValues.ColumnCollection.IndexOf("0"), MdiTrading.resources.GetString("TTQty"));
            fgcValues.set_TextMatrix(8, fgcValues.ColumnCollection.IndexOf("0"), (MdiTrading.resources.GetString("ATP")));
            fgcValues.set_TextMatrix(9, fgcValues.ColumnCollection.IndexOf("0"), (MdiTrading.resources.GetString("TTVal")));
            fgcValues.set_TextMatrix(10, fgcValues.ColumnCollection.IndexOf("0"), (MdiTrading.resources.GetString("Close")));
            fgcValues.set_TextMatrix(11, fgcValues.ColumnCollection.IndexOf("0"), (MdiTrading.resources.GetString("LTT")));
            fgcValues.set_TextMatrix(12, fgcValues.ColumnCollection.IndexOf("0"), (MdiTrading.resources.GetString("52WH")));
            fgcValues.set_TextMatrix(13, fgcValues.ColumnCollection.IndexOf("0"), (MdiTrading.resources.GetString("52WL")));
            fgcValues.set_TextMatrix(14, fgcValues.ColumnCollection.IndexOf("0"), (MdiTrading.resources.GetString("DPRCeil")));
            fgcValues.set_TextMatrix(15, fgcValues.ColumnCollection.IndexOf("0"), (MdiTrading.resources.GetString("DPRFloor")));
        }
        /// <summary>
        /// Zeroes the price band and blanks the quote row and the value column. The blanking uses a
        /// space rather than "".
        /// </summary>
        public void ClearMBPData()
        {
            DPRCeil = 0.00;
            dPRFloor = 0.00;
            fgcMBPFAO.set_TextMatrix(0, fgcMBPFAO.ColumnCollection.IndexOf("0"), "");
            fgcMBPFAO.set_TextMatrix(0, fgcMBPFAO.ColumnCollection.IndexOf("1"), "");
            fgcValues.set_TextMatrix(1, fgcValues.ColumnCollection.IndexOf("1"), (" "));
            fgcValues.set_TextMatrix(2, fgcValues.ColumnCollection.IndexOf("1"), (" "));
            fgcValues.set_TextMatrix(3, fgcValues.ColumnCollection.IndexOf("1"), (" "));
            fgcValues.set_TextMatrix(4, fgcValues.ColumnCollection.IndexOf("1"), (" "));
            fgcValues.set_TextMatrix(5, fgcValues.ColumnCollection.IndexOf("1"), (" "));
            fgcValues.set_TextMatrix(6, fgcValues.ColumnCollection.IndexOf("1"), (" "));
            fgcValues.set_TextMatrix(7, fgcValues.ColumnCollection.IndexOf("1"), (" "));
            fgcValues.set_TextMatrix(8, fgcValues.ColumnCollection.IndexOf("1"), (" "));
            fgcValues.set_TextMatrix(9, fgcValues.ColumnCollection.IndexOf("1"), (" "));
            fgcValues.set_TextMatrix(10, fgcValues.ColumnCollection.IndexOf("1"), (" "));
            fgcValues.set_TextMatrix(11, fgcValues.ColumnCollection.IndexOf("1"), (" "));
            fgcValues.set_TextMatrix(12, fgcValues.ColumnCollection.IndexOf("1"), (" "));
            fgcValues.set_TextMatrix(13, fgcValues.ColumnCollection.IndexOf("1"), (" "));
            fgcValues.set_TextMatrix(14, fgcValues.ColumnCollection.IndexOf("1"), (" "));
            fgcValues.set_TextMatrix(15, fgcValues.ColumnCollection.IndexOf("1"), (" "));
        }
        #endregion

        private void OneCancelsOther_Load(object sender, EventArgs e)
        {
            // autoSym enters panel1 only here, so symbol and exchange events start only after the
            // control has loaded.
            SetFlexText();
            this.autoSym.Dock = DockStyle.Fill;
            this.autoSym.BackColor = Color.LightSeaGreen;
            autoSym.SymbolClick += new System.EventHandler(autoSym_SymbolClick);
            autoSym.ExchangeChanged += new System.EventHandler(autoSym_ExchangeChanged);
            panel1.Controls.Add(this.autoSym);
        }

        private void autoSym_ExchangeChanged(object sender, EventArgs e)
        {
            cmbExchange_SelectionChangeCommitted();
        }

        private void autoSym_SymbolClick(object sender, EventArgs e)
        {

            cmbSymbol_SelectionChangeCommitted();
        }

        /// <summary>
        /// A new symbol clears the quote row. Unless a fill is running, it then builds a record
        /// with a RIC and subscribes. It resets the rate and loads the lot size: lot "1" and qty =
        /// lot size when known. With an unknown lot size, lot and qty keep their text.
        /// </summary>
        private void cmbSymbol_SelectionChangeCommitted()
        {
            fgcMBPFAO.set_TextMatrix(0, fgcMBPFAO.ColumnCollection.IndexOf("0"), "");
            fgcMBPFAO.set_TextMatrix(0, fgcMBPFAO.ColumnCollection.IndexOf("1"), "");
            if (!isIntial)
            {
                try
                {
                    string exg = autoSym.GetVenueName();
                    if (MdiTrading.CurrentExchanges.ContainsKey(exg))
                    {
                        a_ExgHelper = MdiTrading.CurrentExchanges[exg];

                    }
                    else
                    {
                        return;
                    }

                    AutoSearchSymbol sym = autoSym.GetSymbol();

                    if (sym != null)
                    {


                        CiRecord t_CiRec = new CiRecord();
                        t_CiRec.p_strName = sym.Securitycode;
                        t_CiRec.p_Exchange = sym.Venue;
                        t_CiRec.p_expDate = sym.Expirydate;
                        t_CiRec.p_instType = sym.Instrumenttype;
                        t_CiRec.p_strSeries = sym.Series;
                        t_CiRec.p_strScripcode = sym.Venuescripcode;
                        // The RIC is built as "1." + exchange + ".1." + scrip code, e.g. "NSE" and
                        // "22" give "1.NSE.1.22".
                        string sRIC = "1." + exg + ".1." + sym.Venuescripcode;
                        t_CiRec.p_RIC = sRIC;
                        c_Rec = t_CiRec;
                        SetSubscribe(c_Rec);

                        txtRate.Text = nPrecision;
                        // actQty is zeroed first so a failed lot lookup leaves 0, not the previous
                        // symbol's lot size.
                        actQty = 0;

                        CiRecord c = new CiRecord();
                        c.p_Exchange = sym.Venue;
                        c.p_strName = sym.Securitycode;
                        c.p_instType = sym.Instrumenttype;
                        c.p_expDate = sym.Expirydate;
                        string sMarketLot = GetMarketLot(c);

                        long.TryParse(sMarketLot, out actQty);

                        if (actQty > 0)
                        {
                            txtLot.Text = "1";
                            txtQty.Text = actQty.ToString();
                        }
                    }
                }
                catch (Exception ex)
                {
                    MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in SmartPlusorder symbol selectedIndex change Exception : " + ex.Message.ToString());
                }


            }

        }

        /// <summary>
        /// An exchange change resets the form for the new venue: the helper and precision are
        /// reloaded, lot editing follows the CM flag, and the rate, minimize-loss amount and loss
        /// rate are cleared. Quote content is reset when the venue differs from m_record's. Errors
        /// are swallowed and the title is still refreshed.
        /// </summary>
        private void cmbExchange_SelectionChangeCommitted()
        {

            if (!isIntial)
            {
                try
                {
                    GetQtyLot();

                    string exg = autoSym.GetVenueName();
                    if (MdiTrading.CurrentExchanges.ContainsKey(exg))
                    {
                        a_ExgHelper = MdiTrading.CurrentExchanges[exg];
                        nPrecision = a_ExgHelper.GetPrecision();
                        decimalpoint = a_ExgHelper.SetGetPrecision;
                    }
                    else
                    {
                        return;
                    }

                    // Cash venues keep the quantity and lose the lot box. Other venues clear both
                    // so the next symbol can set one lot.
                    if (a_ExgHelper.SetGetExgType.Equals("CM"))
                    {
                        txtLot.Text = "";
                        txtLot.Enabled = false;
                        txtQty.Enabled = true;
                        txtQty.Enabled = true;
                    }
                    else
                    {
                        txtLot.Enabled = true;
                        txtQty.Enabled = true;
                        txtQty.Visible = true;
                        txtLot.Text = "";
                        txtQty.Text = "";
                    }

                    txtRate.Text = nPrecision;

                    txtMinLossval.Text = "";
                    txtrateleg2.Text = "";


                    if (b_AfterLoad && m_record.p_Exchange != autoSym.GetVenueName())
                    {
                        ResetContent();
                    }
                }
                catch (Exception) { }


                SetCustomerInfo();





            }
        }

        /// <summary>
        /// Redraws the value grid from the last record received.
        /// </summary>
        public void Updategridfirsttime()
        {
            Updategridnew(c_Rec);
        }
        public void Updategridnew(CiRecord a_rec)
        {
            // The record is stored before the thread check, so c_Rec holds the newest record even
            // while the redraw waits on the UI thread.
            c_Rec = a_rec;

            if (this.InvokeRequired)
            {
                DoUpdateDelegate invoke = new DoUpdateDelegate(Updategridnew);
                this.BeginInvoke(invoke, a_rec);
            }
            else
            {
                if (IsResetContent == true)
                    return;
                // Each field is formatted with the exchange precision when it holds a double, and
                // then placed in its row by field id. Ids not listed are ignored.
                IList<CiField> ilist = a_rec.GetArrayList().Values;
                CiField f_Cicrec;
                fgcValues.SuspendLayout();
                string sTradeVal = " ";

                for (int i = 0; i < ilist.Count; i++)
                {
                    f_Cicrec = ilist[i];
                    // Field state is reset to 0 as the field is taken.
                    f_Cicrec.p_State = 0;
                    string sValue = "";
                    if (f_Cicrec.p_Data.GetType() == typeof(System.Double))
                    {
                        sValue = ((double)f_Cicrec.p_Data).ToString(nPrecision);
                    }
                    else
                    {
                        sValue = f_Cicrec.p_Data.ToString();
                    }
                    switch (f_Cicrec.p_Fid)
                    {
                        // Field 10 is stored first so that field 20 can prefix it. With 10 = 250.5
                        // and 20 = 100, row 1 reads "100 @ 250.50". If 20 comes before 10 in the
                        // list, row 1 gets "100 @  ".
                        case (10):
                            sTradeVal = sValue;
                            SetIndicatorImage(f_Cicrec.p_Indicator, fgcValues, 2, "0");

                            break;

                        case (12):
                            fgcValues.SetData(2, fgcValues.ColumnCollection.IndexOf("1"), sValue);
                            break;

                        case (13):
                            fgcValues.SetData(3, fgcValues.ColumnCollection.IndexOf("1"), sValue);
                            break;

                        case (14):
                            fgcValues.SetData(4, fgcValues.ColumnCollection.IndexOf("1"), sValue);
                            break;

                        case (15):
                            fgcValues.SetData(5, fgcValues.ColumnCollection.IndexOf("1"), sValue);
                            break;

                        case (16):
                            fgcValues.SetData(6, fgcValues.ColumnCollection.IndexOf("1"), sValue);
                            break;


                        case (17):
                            fgcValues.SetData(7, fgcValues.ColumnCollection.IndexOf("1"), sValue);
                            break;

                        case (18):
                            fgcValues.SetData(8, fgcValues.ColumnCollection.IndexOf("1"), sValue);
                            break;

                        case (19):
                            fgcValues.SetData(9, fgcValues.ColumnCollection.IndexOf("1"), sValue);
                            break;

                        case (20):
                            sTradeVal = sValue + " @ " + sTradeVal;
                            fgcValues.set_TextMatrix(1, fgcValues.ColumnCollection.IndexOf("1"), sTradeVal);
                            break;

                        case (21):
                            fgcValues.SetData(10, fgcValues.ColumnCollection.IndexOf("1"), sValue);
                            break;

                        case (22):

                            fgcValues.SetData(11, fgcValues.ColumnCollection.IndexOf("1"), sValue);
                            break;

                        case (42):
                            fgcValues.SetData(12, fgcValues.ColumnCollection.IndexOf("1"), sValue);
                            break;

                        case (43):
                            fgcValues.SetData(13, fgcValues.ColumnCollection.IndexOf("1"), sValue);
                            break;

                        // Besides being shown, fields 72 and 73 become DPRCeil and dPRFloor for
                        // ValidateOrder's band check. Text that does not parse sets them to 0.
                        case (72):
                            fgcValues.SetData(14, fgcValues.ColumnCollection.IndexOf("1"), sValue);
                            Double.TryParse(sValue, out DPRCeil);
                            break;
                        case (73):

                            fgcValues.SetData(15, fgcValues.ColumnCollection.IndexOf("1"), sValue);
                            Double.TryParse(sValue, out dPRFloor);
                            break;

                    }
                }
            }
            fgcValues.ResumeLayout();
        }

        /// <summary>
        /// Shows an arrow image in the given cell for 'E', 'U' or 'D'. Any other indicator leaves
        /// the cell as it is. The 'D' case also puts the down image on row 1, column "0" of
        /// fgcValues, whatever grid and row were passed.
        /// </summary>
        public void SetIndicatorImage(char indicator, C1FlexGridClassic fGrid, int row, string column)
        {
            if (indicator.Equals('E'))
            {
                System.Drawing.Image eImage;
                eImage = Trading.Properties.Resources.normalarrow;
                fGrid.SetCellImage(row, fGrid.ColumnCollection.IndexOf(column), eImage);
            }
            else if (indicator.Equals('U'))
            {
                System.Drawing.Image upImage;
                upImage = Trading.Properties.Resources.uparrow;
                fGrid.SetCellImage(row, fGrid.ColumnCollection.IndexOf(column), upImage);
            }
            else if (indicator.Equals('D'))
            {
                System.Drawing.Image downImage;
                downImage = Trading.Properties.Resources.downarrow1;
                fgcValues.SetCellImage(1, fgcValues.ColumnCollection.IndexOf("0"), downImage);
                fGrid.SetCellImage(row, fGrid.ColumnCollection.IndexOf(column), downImage);
            }
        }
        /// <summary>
        /// Subscribes the selected symbol through the Smart Plus main form, which is taken from
        /// frmMdi on first use. With no symbol selected, reading its fields throws.
        /// </summary>
        public void AddSymbols()
        {
            AutoSearchSymbol sym = autoSym.GetSymbol();

            if (m_smartplsmain == null)
                m_smartplsmain = frmMdi.m_newSmartmain;
            m_smartplsmain.Subscribe(sym.Venue, sym.Instrumenttype, sym.Securitycode, sym.Expirydate, sym.Strikeprice, sym.Optiontype, sym.Series);


        }

        private SmartPlusMainForm m_smartplsmain;
        /// <summary>
        /// Has no body. The Return key path in OneCancelsOther_KeyDown calls it.
        /// </summary>
        public void DisableDroppedDown()
        {
        }
        /// <summary>
        /// Resets the value grid when the venue changes. Row 8 captions are relabelled unless the
        /// "HODB" popup setting is present. The value column is filled with MdiTrading.strDigits
        /// except for "NSEDEBT". The main form then resets its own MBP content. Nothing is done
        /// once the control is disposed.
        /// </summary>
        public void ResetContent()
        {
            m_smartplsmain = frmMdi.m_newSmartmain;
            if (this.IsDisposed)
            {
                return;
            }
            string sExchange = "";
            sExchange = autoSym.GetVenueName();
            if (!(MdiTrading.m_ConnSettingsReader.popups.Contains("HODB")))
            {
                fgcValues.set_TextMatrix(8, fgcValues.ColumnCollection.IndexOf("0"), (MdiTrading.resources.GetString("Gain/LossMBP")).ToString());
                fgcValues.set_TextMatrix(8, fgcValues.ColumnCollection.IndexOf("3"), (MdiTrading.resources.GetString("MTMPos")).ToString());
            }


            for (int Row = 1; Row < fgcValues.Rows; Row++)
            {
                if (!(sExchange == "NSEDEBT"))
                    fgcValues.set_TextMatrix(Row, fgcValues.ColumnCollection.IndexOf("1"), MdiTrading.strDigits);
            }
            m_smartplsmain.ResetFAOMBPContent();
        }

        private delegate void DoUpdateArrayDelegate(Dictionary<int, ArrayList> a_arrMbpList);


        private void label18_Click(object sender, EventArgs e)
        {

        }

        private void txtRate_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Switching between value and percent recomputes the loss rate from the same amount.
        /// </summary>
        private void cmbMinLoss_SelectedIndexChanged(object sender, EventArgs e)
        {
            minprofitfill();
        }

        private void txtrateleg2_TextChanged(object sender, EventArgs e)
        {
            // The trigger box mirrors the loss rate on every change. ValidateOrder sends it as the
            // cover leg's trigger, so the two always match unless the mirrored text is edited.
            txttrgrrateleg2.Text = txtrateleg2.Text;
        }

        /// <summary>
        /// Outside NSE and BSE, a quantity that is not a whole number of lots is rejected and reset
        /// to one lot. With lot size 50, qty 120 shows the message and becomes lot "1", qty "50".
        /// </summary>
        private void txtQty_Leave(object sender, EventArgs e)
        {
            string exg = autoSym.GetVenueName();

            if (exg == "NSE" || exg == "BSE")//NSE,BSE
            {
                b_QtyLeave = false;
            }
            else
            {
                b_QtyLeave = true;

            }


            if (b_QtyLeave)
            {
                bool bvalue = txtQtyLeave();
                if (bvalue == false)
                {
                    MessageBox.Show(MdiTrading.resources.GetString("msgQtyLot"),
                     MdiTrading.resources.GetString("msgCaptionMsgQtyLot"),
                     MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtQty.Focus();
                    txtLot.Text = "1";
                    txtQty.Text = actQty.ToString();
                }
            }
        }

        /// <summary>
        /// Same decimal cut as OnPrice_KeyUp, applied to the minimize-loss box.
        /// </summary>
        private void txtMinLossval_KeyUp(object sender, KeyEventArgs e)
        {
            TextBox txtbox = (TextBox)sender;
            if (txtbox.Text.Contains("."))
            {
                string[] svalue = txtbox.Text.Split('.');
                if (svalue[1].Length > decimalpoint)
                {
                    txtbox.Text = svalue[0] + "." + svalue[1].Remove(decimalpoint);
                    txtbox.SelectionStart = txtbox.Text.Length;
                }
            }
        }

        /// <summary>
        /// Same decimal cut for a key-up on any text box wired to it.
        /// </summary>
        private void txtmaxproftval_KeyUp(object sender, KeyEventArgs e)
        {
            TextBox txtbox = (TextBox)sender;
            if (txtbox.Text.Contains("."))
            {
                string[] svalue = txtbox.Text.Split('.');
                if (svalue[1].Length > decimalpoint)
                {
                    txtbox.Text = svalue[0] + "." + svalue[1].Remove(decimalpoint);
                    txtbox.SelectionStart = txtbox.Text.Length;
                }
            }
        }

        /// <summary>
        /// Sets the Smart Plus window title to "Order entry", the venue when known, and "Smart
        /// plus", e.g. "Order entry NSE Smart plus". When client details exist and
        /// MdiTrading.showNameInOrdWindow is set, it pads to 90 characters and adds the client
        /// name. All errors are swallowed.
        /// </summary>
        public void SetCustomerInfo()
        {
            try
            {
                if (frmsmaertplus != null)
                {
                    String sExch = "";
                    try
                    {
                        sExch = autoSym.GetVenueName();
                    }
                    catch { }
                    if (ClientDetails.ClientDtl != null && MdiTrading.showNameInOrdWindow)
                    {
                        TradeCodes tradeDetails = new TradeCodes();
                        string szCustName = tradeDetails.GetTradeName(txtClientId.Text.Trim());
                        frmsmaertplus.Text = "Order entry " + (!string.IsNullOrEmpty(sExch) ? sExch + " " : "")
                        + "Smart plus".PadRight(90) + "Client Name : " + szCustName;
                    }
                    else
                        frmsmaertplus.Text = "Order entry " + (!string.IsNullOrEmpty(sExch) ? sExch + " " : "")
                        + "Smart plus";
                }
            }
            catch
            {

            }
        }


        /// <summary>
        /// The title follows the client code on every keystroke, and again when the box loses
        /// focus.
        /// </summary>
        private void txtClientId_TextChanged(object sender, EventArgs e)
        {
            SetCustomerInfo();
        }
        private void txtClientId_Leave(object sender, EventArgs e)
        {

            SetCustomerInfo();
        }


    }





}
