namespace Trading
{
    /// <summary>
    /// Trade summary / Trade modify: the trade's details with its client code changed on the order
    /// server (the client rectification of CodeCorrection).
    /// </summary>
    public class TradeModify : CodeCorrection
    {
        public TradeModify()
        {
            Text = "Trade Modify";
        }

        public void FillTradeDetails(OrderInfo ordStatus)
        {
            setCodeCorrection(ordStatus);
        }
    }
}
