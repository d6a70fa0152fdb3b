namespace OnlineClientReports
{
    /// <summary>The web page of a client's position split-up (OnlinePosition sets its address and opens it).</summary>
    public class PositionSplitUp : Trading.CustomerCareWsp
    {
        public PositionSplitUp()
            : base("Position Split Up")
        {
        }
    }
}
