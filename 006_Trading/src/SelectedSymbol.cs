/*
 * Holds the attributes of one chosen instrument as public fields with empty or default values,
 * plus a Units value derived from the market lot and two numerator/denominator pairs.
 */
using System.Resources;
using System.Windows.Forms;
using System.Data.OleDb;
using C1.Win.C1FlexGrid;
using FEAPI.Common;
using FlipGraph;
using System.Net.Sockets;
using OMSMessagingAPI.Messages.Report;
using System.Xml.Serialization;
using OMSMessagingAPI.Messages;
using Trading;

namespace Trading
{
	// SELECTED SYMBOL DEFINITION ----------------------------------------------
	public class SelectedSymbol
	{
		public string strExchange = "";
		public string strSymbol = "";
		public string strSeries = "";
		public string strInstType = "";
		public string strExpDate = "";
		public string strStrike = "";
		public string strOptType = "";
        public string strVenuScripCode = "";

		public bool IsBlankRow = false;

		public string strSector = "";
		public string strCompanyName = "";
		public string strUserCode = "";
		public string strProductType ="";
		public string strArabicName = "";
		public string ISIN="";
		public string marketLot="0";
		/// <summary>
		/// Units = lot × PriceNumerator × GeneralNumerator ÷ (PriceDenominator ×
		/// GeneralDenominator), so a lot of "100" with every pair at 1 gives 100. A zero
		/// denominator product, an unparsable lot (TryParse sets 0) or a zero result all give 1.
		/// </summary>
		public decimal Units
		{
			get
			{
				if(PriceDenominator*GeneralDenominator==0) return 1;

				decimal lots = 1;
				decimal.TryParse(marketLot,out lots);
				decimal un=(lots*PriceNumerator*GeneralNumerator)/(PriceDenominator*GeneralDenominator);

				if(un == 0)
					return 1;
				else
					return un;
			}
		}
		public int PriceNumerator=1;
		public int PriceDenominator=1;
		public int GeneralNumerator=1;
		public int GeneralDenominator=1;

		public bool IsExpiry =false;
		public double closingRate = 0;

		public SelectedSymbol()
		{

		}
	}
}
