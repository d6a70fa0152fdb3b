using System.Data;

namespace Trading
{
    /// <summary>
    /// A market pointer that names a contract, "text|user|venue|scrip code|buy/sell|valid upto|trend|...",
    /// goes to the research workspace of the user who sent it ("Research-user"), made on the first one.
    /// </summary>
    public class ResearchWorkspace
    {
        public void CreateResearchWorkspace(MdiTrading frmMdi, string Message)
        {
            string[] parts = Message.Split('|');
            if (parts.Length < 7 || !MdiTrading.CurrentExchanges.ContainsKey(parts[2]))
                return;
            DataRow row = MdiTrading.CurrentExchanges[parts[2]].GetEachRow(parts[3]);
            if (row == null)
                return;
            SelectedSymbol symbol = new SelectedSymbol();
            symbol.strSymbol = row["SecurityCode"].ToString();
            symbol.strExchange = row["Venuecode"].ToString();
            symbol.strInstType = row["InstrumentType"].ToString();
            symbol.strExpDate = row["ExpirationDate"].ToString();
            symbol.strStrike = row["StrikePrice"].ToString();
            symbol.strOptType = row["OptionType"].ToString();
            symbol.strSeries = row["Series"].ToString();
            symbol.strVenuScripCode = row["VenueScripCode"].ToString();
            frmMdi.CreateResearchWorkspace("Research-" + parts[1], symbol, Message);
        }
    }
}
