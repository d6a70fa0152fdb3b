namespace OMSMessagingAPI.Messages.AS.Request
{
    /// <summary>
    /// A portfolio leg of a margin calculation request; the name the margin screens use for Portfolio.
    /// </summary>
    public class MarginPortfolio : Portfolio
    {
    }
}
