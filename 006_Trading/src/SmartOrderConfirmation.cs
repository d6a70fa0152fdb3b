/*
 * Shows a three-leg order for confirmation: the first leg's venue, side, symbol and quantity, and
 * profit and stop-loss lines built from the second and third legs. FillData stores the legs,
 * registers a market-data subscription for the instrument and fills the labels. UpdateWatch then
 * writes fields 10 and 12 of each incoming record to the LTP and %Change labels, re-posting itself
 * to the UI thread when needed. The Yes and No buttons set b_submit on the CoverOrder given to the
 * constructor and close the form. sendOrder closes the form and sends the three legs as one list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using FEAPI;

namespace Trading
{
    public partial class SmartOrderConfirmation : MagicForm
    {
        /// <summary>
        /// Replaced by a new OMSWrapper on every sendOrder call.
        /// </summary>
        private OMSWrapper m_Order;
        /// <summary>
        /// Default instances until FillData replaces all three legs, so sendOrder before FillData
        /// sends these default objects.
        /// </summary>
        public OrderInfo smrt_OrdInfoLeg1 = new OrderInfo();
        public OrderInfo smrt_OrdInfoLeg12 = new OrderInfo();
        public OrderInfo smrt_OrdInfoLeg3 = new OrderInfo();
        /// <summary>
        /// Stored without a null check, so a null argument only fails later, when a button is
        /// clicked.
        /// </summary>
        CoverOrder objsmartorder;
        public SmartOrderConfirmation(CoverOrder objsmartordr)
        {
            InitializeComponent();
            objsmartorder = objsmartordr;
            
        }

        /// <summary>
        /// Matches UpdateWatch's signature so the call can be queued to the UI thread with
        /// BeginInvoke.
        /// </summary>
        private delegate void DoUpdateDelegate(CiRecord a_rec);

        /// <summary>
        /// Shared by SetSubscribe and both subscribe methods; only RequestType changes between
        /// sends, and each SetSubscribe call adds another updater to it.
        /// </summary>
        SubscriptionRequest SubscripReqSingle = new SubscriptionRequest(SubscriptionReqType.Subscribe);

        /// <summary>
        /// Overrides the designer's size and colours with fixed values when the form loads.
        /// </summary>
        private void SmartOrderConfirmation_Load(object sender, EventArgs e)
        {
            this.Width = 530;
            this.Height = 225;
            pnlprofit.BackColor = System.Drawing.ColorTranslator.FromHtml("#197025");
            pnlSTL.BackColor = System.Drawing.ColorTranslator.FromHtml("#A9112D");
            this.BackColor = System.Drawing.ColorTranslator.FromHtml("#7A6E6E");
        }

        /// <summary>
        /// Calls SetSubscribe before filling the labels. Example: side BUY, leg 2 price 5 with type
        /// PRICE_BY_VALUE gives "SELL @ Executed Price + 5". Any other type with price 2 gives
        /// "SELL @ Executed Price + (2% of Executed Price)". The label moves to x 25 instead of 75
        /// to fit the longer text.
        /// </summary>
        public void FillData(OrderInfo m_OrdInfoLeg1, OrderInfo m_OrdInfoLeg2 , OrderInfo m_OrdInfoLeg3 , CiRecord a_rec)
        {
            smrt_OrdInfoLeg1 = m_OrdInfoLeg1;
            smrt_OrdInfoLeg12 = m_OrdInfoLeg2;
            smrt_OrdInfoLeg3 = m_OrdInfoLeg3;
            SetSubscribe(a_rec);
            lblVenues.Text = m_OrdInfoLeg1.SetGetExchange.ToString();
            lblBuy.Text = m_OrdInfoLeg1.SetGetBuy_sell.ToString();
            lblsymbl.Text = m_OrdInfoLeg1.SetGetLookup_symbol.ToString();
            lblquantity.Text = m_OrdInfoLeg1.SetGetQty.ToString();

            string profitpric1 = m_OrdInfoLeg2.SetGetPrice.ToString();
            string prftpric = m_OrdInfoLeg2.SetGetPriceType.ToString();
            string stltrgt = m_OrdInfoLeg3.SetGetPrice.ToString();
            string stltrgttyp = m_OrdInfoLeg3.SetGetPriceType.ToString();

            string setprofitvalue = "";
            string setsltrgtvalue = "";
            // Only the exact trimmed text "BUY" takes this branch; any other value, including
            // lowercase "buy", is treated as a sell.
            if(lblBuy.Text.ToString().Trim() == "BUY")
            {
                pnlBuySell.BackColor = System.Drawing.ColorTranslator.FromHtml("#325FA3");
                setprofitvalue = "SELL @ Executed Price + ";
                setsltrgtvalue = "SELL @ Executed Price - ";
                if (prftpric == "PRICE_BY_VALUE")
                {
                    setprofitvalue += profitpric1;
                    lblprofit.Location = new System.Drawing.Point(75, 31);
                }
                else
                {
                    setprofitvalue = setprofitvalue + "(" + profitpric1 + "% of Executed Price)";
                    lblprofit.Location = new System.Drawing.Point(25, 31);
                }


                if (stltrgttyp == "PRICE_BY_VALUE")
                {
                    setsltrgtvalue += stltrgt;
                    lblloss.Location = new System.Drawing.Point(75, 31);
                }
                else
                {
                    setsltrgtvalue = setsltrgtvalue + "(" + stltrgt + "% of Executed Price)";
                    lblloss.Location = new System.Drawing.Point(25, 31);
                }
                lblprofit.Text = setprofitvalue;

                lblloss.Text = setsltrgtvalue;
            }
            else
            {
                pnlBuySell.BackColor = System.Drawing.ColorTranslator.FromHtml("#97496C");
                // The signs are the reverse of the buy branch: the profit target sits below the
                // executed price and the stop loss above it.
                setprofitvalue = "BUY @ Executed Price - " ;
                setsltrgtvalue = "BUY @ Executed Price + ";
                 if (prftpric == "PRICE_BY_VALUE")
                {
                    setprofitvalue += profitpric1;
                    lblprofit.Location = new System.Drawing.Point(75, 31);
                }
                 else
                {
                    setprofitvalue = setprofitvalue + "(" +profitpric1  + "% of Executed Price)";
                    lblprofit.Location = new System.Drawing.Point(25, 31);
                }


                 if (stltrgttyp == "PRICE_BY_VALUE")
                {
                    setsltrgtvalue += stltrgt;
                    lblloss.Location = new System.Drawing.Point(75, 31);
                }
                 else
                {
                    setsltrgtvalue = setsltrgtvalue + "(" + stltrgt + "% of Executed Price)";
                    lblloss.Location = new System.Drawing.Point(25, 31);
                }
                lblprofit.Text = setprofitvalue;

                lblloss.Text = setsltrgtvalue;
            }
        }
        /// <summary>
        /// The form closes before the list is built and sent.
        /// </summary>
        public void  sendOrder()
        {
            
            this.Close();

            List<OrderInfo> OrderInfoList = new List<OrderInfo>();
            m_Order = new OMSWrapper();
           
            // The legs are added in a fixed order: leg 1, then leg 2, then leg 3.
            OrderInfoList.Add(smrt_OrdInfoLeg1);
            OrderInfoList.Add(smrt_OrdInfoLeg12);
            OrderInfoList.Add(smrt_OrdInfoLeg3);

            m_Order.SendSmartOrder(OrderInfoList);

        }

       

        private void btnconfrm_Click(object sender, EventArgs e)
        {

            // Only records the choice in the owning CoverOrder's b_submit, for it to read after the
            // dialog closes. Nothing is sent from here.
            objsmartorder.b_submit = true;
            this.Close();
        }

        private void btnback_Click(object sender, EventArgs e)
        {
            // Closing the form from the title bar skips both handlers, so b_submit then keeps
            // whatever value it already had.
            objsmartorder.b_submit = false;
            this.Close();
        }
        /// <summary>
        /// Copies the identifying fields of ci_Rec into a new record that holds only fields 10 and
        /// 12. The record is bound to this form and registered under its RIC through a
        /// RecordUpdater, and the shared request is sent at once.
        /// </summary>
        public void SetSubscribe(CiRecord ci_Rec)
        {
            string l_RIC = string.Empty;
            string name = string.Empty;
            string exchange = string.Empty;
            string expDate = string.Empty;
            string instType = string.Empty;
            string series = string.Empty;
            string scripcode = string.Empty;


            l_RIC = ci_Rec.p_RIC;
            name = ci_Rec.p_strName;
            exchange = ci_Rec.p_Exchange;
            expDate = ci_Rec.p_expDate;
            instType = ci_Rec.p_instType;
            series = ci_Rec.p_strSeries;
            scripcode = ci_Rec.p_strScripcode;

            CiRecord recSs = new CiRecord();
            // These field ids must match the ones UpdateWatch reads.
            CiField ltpField = new CiField(10);
            CiField percentField = new CiField(12);
            recSs.Add(10, ref ltpField, 1);
            recSs.Add(12, ref percentField, 1);
            recSs.p_strName = name;
            recSs.p_Exchange = exchange;
            recSs.p_expDate = expDate;
            recSs.p_instType = instType;
            recSs.p_strSeries = series;
            recSs.p_strScripcode = scripcode;
            recSs.p_RIC = l_RIC;
            recSs.SetFieldDisplayFormat();
            recSs.SetDisplayForm(this);
            RecordUpdater _recordUpdater = new RecordUpdater();
            _recordUpdater.ListenSubject = recSs.p_RIC;
            _recordUpdater.RemoveSubject = recSs.p_RIC;
            _recordUpdater.SetDisplayRecord(ref recSs);
            SubscripReqSingle.Add(_recordUpdater);
            SingleSubscribeLTP();
        }

        public void SingleSubscribeLTP()
        {
            SubscripReqSingle.RequestType = SubscriptionReqType.Subscribe;
            MdsRequests.Subscribe(SubscripReqSingle);
        }

        public void SingleUnSubscribeLTP()
        {
            // Sends the same request object, so every updater added to it so far is unsubscribed
            // together.
            SubscripReqSingle.RequestType = SubscriptionReqType.Unsubscribe;
            MdsRequests.Subscribe(SubscripReqSingle);
        }

        /// <summary>
        /// If either value fails to parse, it stays 0 and shows as "0.00". "123.456" shows as
        /// "123.46". Any exception, such as a missing field, is logged and not rethrown.
        /// </summary>
        public override void UpdateWatch(CiRecord rec)
        {
            if (this.InvokeRequired)
            {
                DoUpdateDelegate _delegate = new DoUpdateDelegate(UpdateWatch);
                this.BeginInvoke(_delegate, new object[] { rec });
            }
            else
            {
                try
                {
                    double Ltpdoublevalue = 0;
                    string LtpValue = rec.GetFieldByFid(10).p_Data.ToString();
                    Double.TryParse(LtpValue, out Ltpdoublevalue);
                    lblLTP.Text = Convert.ToString(Ltpdoublevalue.ToString("0.00"));

                    double percentdouble = 0;
                    string percentvalue = rec.GetFieldByFid(12).p_Data.ToString();
                    Double.TryParse(percentvalue, out percentdouble);
                    lblPerChange.Text = Convert.ToString(percentdouble.ToString("0.00"));
                }
                catch (Exception ex)
                {
                    MdiTrading.pLogger.WriteLine(Logging.LogType.Error, this.Name + " :-" + ex.Message);
                }
            }
        }
    }
}
