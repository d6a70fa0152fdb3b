namespace Trading
{
    /// <summary>
    /// The confirmation of a cover order (CoverOrder.beforeSubmitOrder fills it): the smart order confirmation of its
    /// legs, titled with the stop leg's rate; confirming or going back sets the cover order's b_submit.
    /// </summary>
    public class COConfirmation : SmartOrderConfirmation
    {
        public COConfirmation(CoverOrder objCoverOrder)
            : base(objCoverOrder)
        {
        }

        public void FillData(OrderInfo m_OrdInfoLeg1, OrderInfo m_OrdInfoLeg2, OrderInfo m_OrdInfoLeg3, CiRecord a_rec, string stopRate)
        {
            FillData(m_OrdInfoLeg1, m_OrdInfoLeg2, m_OrdInfoLeg3, a_rec);
            Text = "Cover order confirmation - stop loss rate " + stopRate;
        }
    }
}
