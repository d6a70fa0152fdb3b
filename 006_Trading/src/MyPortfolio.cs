/*
 * Loads the logged-in user's in-hand positions from the OMS service and turns each row whose venue
 * is a currently loaded exchange into a SelectedSymbol. SetPortfolio builds a user position
 * request from MdiTrading's user and session details, sends it, and passes the returned "InHand"
 * table to SetStockInHandData, which reads columns through GetVal. GetMarketRatefrmMDS separately
 * builds a CiRecord holding a fixed set of field ids and the symbol's contract details. The static
 * SymbolsList and IsQueried are shared by every instance.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Classic;
using C1.Win.C1Command;
using Trading;
using System.Management;
using OMSMessagingAPI;
using OMSMessagingAPI.Messages;


namespace Trading
{
    internal class MyPortfolio
    {
        /// <summary>
        /// Static and shared; SetSelectedSymbols replaces this reference with the caller's list
        /// rather than filling it.
        /// </summary>
        public static List<SelectedSymbol> SymbolsList = new List<SelectedSymbol>();
        public static bool IsQueried = false;

        public OMSDTOFactory lobjDTOFactory;
        private ExchangeHelper a_ExgHelper;
        private OMSMessagingAPI.Messages.Report.Response.ReportResponse userPosResponse = null;

        public static void SetSelectedSymbols(List<SelectedSymbol> a_SymbolList)
        {
            SymbolsList = a_SymbolList;
        }

        /// <summary>
        /// Sets IsQueried to true and returns true on every call, without testing anything first.
        /// </summary>
        public static bool CheckQueried()
        {
            IsQueried = true;
            return IsQueried;
        }


        /// <summary>
        /// Returns null on a nonzero error code, a missing "InHand" table or any exception, so
        /// callers must tell null apart from an empty list.
        /// </summary>
        public List<SelectedSymbol> SetPortfolio()
        {
            // This runs before the try, so an exception here reaches the caller instead of
            // producing null.
            string lUsercode = MdiTrading.UserDetails.m_UserCode.ToUpper();
            try
            {
                lobjDTOFactory = OMSDTOFactory.getInstance();
                OMSMessagingAPI.Messages.Report.Request.UserPositionRequest userPosRequest = lobjDTOFactory.getUserPositionRequest();
                userPosRequest.setUserCode(lUsercode);
                userPosRequest.setVenueCode("");
                userPosRequest.setEnteringUserCode(MdiTrading.loginID);
                userPosRequest.setTypeFilter("A"); //X-Exclusive, E-Exchange, I-Inter, A-All
                userPosRequest.setInitRequest(true);
                userPosRequest.setRowNo(0);
                userPosRequest.setDirection(0);
                userPosRequest.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
                userPosRequest.setRoleID(MdiTrading.UserDetails.GetRoleID().ToString());
                userPosRequest.setMisc1("I"); // 'Misc1 for Portfolio parameter

                // If the service returns another response type, this cast throws and the catch
                // below returns null.
                userPosResponse = (OMSMessagingAPI.Messages.Report.Response.ReportResponse)MdiTrading.ltOMSService.getUserPosition(userPosRequest);

                if (userPosResponse.getDTOHeader().getErrorCode() == 0 && userPosResponse.getDataset().Tables.Contains("InHand"))
                {
                    return SetStockInHandData(userPosResponse.getDataset().Tables["InHand"]);
                }
                else
                    return null;
            }
            catch (System.Exception)
            {
                return null;
            }
        }

        public List<SelectedSymbol> SetStockInHandData(DataTable DTable)
        {
            List<SelectedSymbol> retSymbols = new List<SelectedSymbol>();

            // A row whose venue is not in CurrentExchanges is skipped without notice; a missing or
            // DBNull VenueCode becomes "" and is looked up as that key.
            foreach (DataRow rw in DTable.Rows)
            {
                string strExchange = GetVal(rw, "VenueCode", DTable).ToString();
                string strScripCode = GetVal(rw, "VenueScripCode", DTable).ToString();

                if (MdiTrading.CurrentExchanges.ContainsKey(strExchange))
                {
                    // The field is overwritten on each matching row, so after the loop it holds
                    // the helper of the last matched venue.
                    a_ExgHelper = MdiTrading.CurrentExchanges[strExchange];

                    // The symbol is added exactly as the helper returns it, with no check.
                    SelectedSymbol a_Symbol = a_ExgHelper.GetSymbolDetails(strScripCode);
                    retSymbols.Add(a_Symbol);
                }
            }
            return retSymbols;
        }

        /// <summary>
        /// Returns the cell value, or "" when the column is absent or the cell is DBNull; for
        /// example, a DBNull VenueScripCode yields "".
        /// </summary>
        private object GetVal(DataRow rw, string fieldName, DataTable OrdDataTable)
        {
            object ret = null;
            string strEmpty = "";
            if (OrdDataTable.Columns.Contains(fieldName) && rw[fieldName] != DBNull.Value)
            {
                ret = rw[fieldName];
            }
            else
            {
                ret = strEmpty;
            }
            return ret;
        }

        public CiRecord GetMarketRatefrmMDS(SelectedSymbol a_Symbol, string strExchange, string strScripcode)
        {
            #region "Create a new Record & Fields"

            // The record is keyed by the symbol name.
            CiRecord ciRecord = new CiRecord(a_Symbol.strSymbol);

            CiField ciField = new CiField(10); //RateChange
            ciRecord.Add(10, ref ciField, 1);
            ciField = new CiField(72); //buy qty
            ciRecord.Add(72, ref ciField, 1);
            ciField = new CiField(73); //Sell qty
            ciRecord.Add(73, ref ciField, 1);

            //Rate
            ciField = new CiField(7);
            ciRecord.Add(7, ref ciField, 1);
            ciField = new CiField(9); //NetChange($)
            ciRecord.Add(9, ref ciField, 1);

            //TimeStamp
            CiField ciTimeField = new CiField(12);
            // The timestamp field is added with 2 as its third argument, while the other fields
            // above use 1.
            ciRecord.Add(12, ref ciTimeField, 2);

            // The contract details are copied from the symbol; only the exchange comes from the
            // caller.
            ciRecord.p_Exchange = strExchange;
            ciRecord.p_strSeries = a_Symbol.strSeries;
            ciRecord.p_strName = a_Symbol.strSymbol;
            ciRecord.p_instType = a_Symbol.strInstType;
            ciRecord.p_expDate = a_Symbol.strExpDate;
            ciRecord.p_strikePrice = a_Symbol.strStrike;
            ciRecord.p_optType = a_Symbol.strOptType;

            #endregion

            return ciRecord;
        }
    } //MyPortfolio
}
