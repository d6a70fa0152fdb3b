/*
 * Finds grid rows by key and builds order rejection messages. The lookup methods scan either the
 * order status grid or the executed order grid row by row, comparing cell text against an LMUnique
 * string or a transaction number, optionally with a leg number. Each returns the first matching
 * row index, or -1 when none matches. SetMessages turns an error code, the order's details and an
 * optional OMS message into one message. It puts that text in the booster message list when
 * enabled and in the MDI status bar, and writes a longer variant to the error log.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using C1.Win.C1FlexGrid;
using System.Diagnostics;
using C1.Win.C1FlexGrid.Classic;
using Trading;
using OMSMessagingAPI.Messages;
namespace Trading
{
    public partial class OrderStatus : Form
    {
        /// <summary>
        /// This method gets the Row Index of the given LMUnique and leg no.
        /// </summary>
        private int GetSmartplusRowIndexExec(string LMUnique, int Leg)
        {
            string sLMUnique;
            int iLegNo;

            // Column positions are resolved by header name once per call rather than once per row,
            // so renaming either column breaks the lookup.
            int iColIndexLMUnique = this.fgcExecOrderStatus.ColumnCollection.IndexOf("LMUniqueID");
            int iColIndexLegNo = this.fgcExecOrderStatus.ColumnCollection.IndexOf("legNo");
            // Scanning starts at row 1, so row 0 is never compared. With duplicate keys only the
            // first matching row is returned.
            for (int i = 1; i < fgcExecOrderStatus.Rows; i++)
            {
                sLMUnique = fgcExecOrderStatus.get_TextMatrix(i, iColIndexLMUnique);
                // A failed parse leaves iLegNo at 0, so a row whose leg cell is empty or
                // non-numeric matches any request with Leg 0.
                Int32.TryParse(fgcExecOrderStatus.get_TextMatrix(i, iColIndexLegNo), out iLegNo);
                if (sLMUnique == LMUnique && Leg == iLegNo)
                {
                    return i;
                }
            }
            // -1 means no row matched; callers must check for it before using the value as a row
            // index.
            return -1;
        }


        /// <summary>
        /// Same search as GetSmartplusRowIndexExec, but over fgcOrderStatus instead of the executed
        /// order grid.
        /// </summary>
        private int GetSmartplusRowIndex(string LMUnique, int Leg)
        {
            string sLMUnique;
            int iLegNo;

            int iColIndexLMUnique = this.fgcOrderStatus.ColumnCollection.IndexOf("LMUniqueID");
            int iColIndexLegNo = this.fgcOrderStatus.ColumnCollection.IndexOf("legNo");
            for (int i = 1; i < fgcOrderStatus.Rows; i++)
            {
                sLMUnique = fgcOrderStatus.get_TextMatrix(i, iColIndexLMUnique);
                Int32.TryParse(fgcOrderStatus.get_TextMatrix(i, iColIndexLegNo), out iLegNo);
                // The string comparison is exact and case-sensitive: "ab12" does not match "AB12".
                if (sLMUnique == LMUnique && Leg == iLegNo)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Builds the message for a rejected or failed order, shows it in the
        /// status bar, stores it in the message list and logs it.
        /// </summary>
        private void SetMessages(int ErrorCode, OrderInfo n_Orderinfo, OMSMessagingAPI.Messages.OMSDTO m_OMSDTO)
        {
            // Any exception in the body is only logged with its stack trace, so on failure nothing
            // reaches the status bar or message list.
            try
            {
                string AlertMsg = "";
                string sMessage = "";
                string sProductDetails = "";
                string sExpiry = "";

                string sFormattedPrice = "";


                ExchangeHelper pEH = null;

                // Four-decimal format used only for NSEDEBT prices; other exchanges use
                // MdiTrading.strDigits.
                string strDigitsFloorCeilingPrice = "0.0000";
                MsgStruct pData = new MsgStruct();
                pData.MsgTitle = "Order";
                DateTime ExpDate;
                double dBP,dCP;
                string sSecurityStatus;
                double dMaxSL, dUsedSL;
                StringBuilder sbQtyLimits;
                double dMaxQty;
                OMSWrapper omsWrapper;
                string sProductType;

                // Without order info, sProductDetails stays empty, so the final message ends with
                // a trailing space.
                if (n_Orderinfo != null)
                {
                    if (n_Orderinfo.SetGetExchange == "NSEDEBT")
                    {
                        // For example, a price of 101.5 on NSEDEBT formats as "101.5000".
                        sFormattedPrice = Convert.ToDouble(n_Orderinfo.SetGetPrice).ToString(strDigitsFloorCeilingPrice);
                        Convert.ToDouble(n_Orderinfo.SetGetTriggerPrice).ToString(strDigitsFloorCeilingPrice);
                    }
                    else
                    {
                        sFormattedPrice = Convert.ToDouble(n_Orderinfo.SetGetPrice).ToString(MdiTrading.strDigits);
                        Convert.ToDouble(n_Orderinfo.SetGetTriggerPrice).ToString(MdiTrading.strDigits);
                    }
                    if (MdiTrading.CurrentExchanges.ContainsKey(n_Orderinfo.SetGetExchange))
                    {
                        pEH = MdiTrading.CurrentExchanges[n_Orderinfo.SetGetExchange];
                    }

                    // FO exchange types describe the contract by expiry, plus strike for options;
                    // other types use the series instead.
                    if (pEH.SetGetExgType.Equals("FO"))
                    {
                        if (n_Orderinfo.SetGetExpDate != null && !n_Orderinfo.SetGetExpDate.Equals(""))
                        {
                            ExpDate = (DateTime)n_Orderinfo.SetGetExpDate;
                            // Expiry text joins the day number, the MonthType name for the month
                            // number and the last two digits of the four-digit year, with no
                            // separators.
                            sExpiry = ExpDate.Day.ToString() + ((MonthType)ExpDate.Month).ToString() + ExpDate.Year.ToString().Substring(2, 2);
                            // Only instrument types starting with "OPT" get strike, call/put and
                            // style appended after the expiry.
                            if (n_Orderinfo.SetGetInstType.StartsWith("OPT"))
                            {
                                sExpiry += " Strike : " + n_Orderinfo.SetGetStrikePrice.ToString() + " " + n_Orderinfo.SetGetCallPut.ToString() + n_Orderinfo.SetGetStyle.ToString();
                            }
                        }
                    }
                    else
                    {
                        sExpiry = n_Orderinfo.SetGetSeries;
                    }


                    // Details read as exchange, segment, side, product type, quantity, symbol,
                    // expiry, then "@" price and the ordering client id.
                    sProductDetails = n_Orderinfo.SetGetExchange + " "
                        + n_Orderinfo.SetGetSegment + " "
                        + n_Orderinfo.SetGetBuy_sell + " "
                        + n_Orderinfo.SetGetProduct_type + " "
                        + n_Orderinfo.SetGetQty + " "
                        + n_Orderinfo.SetGetLookup_symbol + " "
                        + sExpiry
                        + " @ " + sFormattedPrice + "  " + n_Orderinfo.SetGetOrdering_client_id;
                }

                // Positive codes pick rejection text from the error table. -1 and every other
                // non-positive code fall back to the text for code 901.
                if (ErrorCode > 0)
                {
                    //Order Rejection messages
                    if (MdiTrading.ErrCodes.m_Errorcode.ContainsKey(ErrorCode) &&
                        ErrorCode == 2903
                        && m_OMSDTO != null)
                    {
                        // Available and required buying power come from the OMS execution context,
                        // so this branch needs m_OMSDTO, which the condition checks.
                        double dAMT = m_OMSDTO.getExecutionContext().getBp();
                        double dReqBP = m_OMSDTO.getExecutionContext().getRequiredBP();
                        AlertMsg = MdiTrading.resources.GetString("OMSRejection") + " " + MdiTrading.ErrCodes.m_Errorcode[ErrorCode] + ".\r\nBuying power of " + n_Orderinfo.SetGetOrdering_client_id
                                                            + " is " + dAMT + " and required is " + dReqBP + ". ";
                        // The span margin note is added only for the NSECD, NSEFO and BSEFO
                        // exchanges.
                        if (n_Orderinfo.SetGetExchange == "NSECD" || n_Orderinfo.SetGetExchange == "NSEFO" || n_Orderinfo.SetGetExchange == "BSEFO")
                        {
                            AlertMsg += "\n(Span margin is inclusive in Required Buying Power for Derivatives)";
                        }

                        // The status bar and message list get only the table text here; the buying
                        // power figures in AlertMsg reach only the log.
                        sMessage = MdiTrading.ErrCodes.m_Errorcode[ErrorCode];
                    }
                    else if (MdiTrading.ErrCodes.m_Errorcode.ContainsKey(ErrorCode) &&
                        ErrorCode == 2932
                        && m_OMSDTO != null)
                    {
                        string Qty_Floor = "";


                        // The ceiling and floor prices are appended only when both are positive.
                        // If either is 0, the bare table text is shown.
                        dCP = m_OMSDTO.getExecutionContext().getCeilingPrice();
                        dBP = m_OMSDTO.getExecutionContext().getFloorPrice();
                        if (dCP > 0 && dBP > 0)
                        {
                            Qty_Floor = "(Ceiling Price= " + dCP + " , Floor Price=" + dBP + ")";
                        }
                        AlertMsg = MdiTrading.resources.GetString("OMSRejection") + " " + MdiTrading.ErrCodes.m_Errorcode[ErrorCode] + Qty_Floor;

                        sMessage = AlertMsg;
                    }
                    else if (MdiTrading.ErrCodes.m_Errorcode.ContainsKey(ErrorCode) &&
                        (ErrorCode == 2948 || ErrorCode == 2949)
                        && m_OMSDTO != null)
                    {
                        string Qty_Floor = "";


                        // Used and maximum limits follow the same rule: both must be positive
                        // before the bracketed figures are added.
                        dMaxSL = m_OMSDTO.getExecutionContext().getMaxLimit();
                        dUsedSL = m_OMSDTO.getExecutionContext().getUsedLimit();
                        if (dMaxSL > 0 && dUsedSL > 0)
                        {
                            Qty_Floor = "(Used = " + dUsedSL + ", Maximum Limit = " + dMaxSL + ")";
                        }
                        AlertMsg = MdiTrading.resources.GetString("OMSRejection") + " " + MdiTrading.ErrCodes.m_Errorcode[ErrorCode] + Qty_Floor;

                        sMessage = AlertMsg;


                    }
                    else if (MdiTrading.ErrCodes.m_Errorcode.ContainsKey(ErrorCode) && ErrorCode == 2708 && m_OMSDTO != null)//For log string Security not available rejection text
                    {
                        sSecurityStatus = "";
                        sSecurityStatus = m_OMSDTO.getExecutionContext().getSecurityStatus();
                        if (!string.IsNullOrEmpty(sSecurityStatus))
                        {
                            // A security status code not listed in this switch passes through
                            // unchanged into the message text.
                            switch (sSecurityStatus)
                            {
                                case "W": sSecurityStatus = "Withdrawn"; break;
                                case "BS": sSecurityStatus = "Buy Suspended"; break;
                                case "SS": sSecurityStatus = "Sell Suspended"; break;
                                case "MBS": sSecurityStatus = "Market Buy Suspended"; break;
                                case "MSS": sSecurityStatus = "Market Sell Suspended"; break;
                                case "SO": sSecurityStatus = "Square Off Only"; break;
                            }
                            AlertMsg = MdiTrading.resources.GetString("OMSRejection") + " Security is " + sSecurityStatus + " for this client type";

                        }
                        else
                        {
                            AlertMsg = MdiTrading.resources.GetString("OMSRejection") + MdiTrading.ErrCodes.m_Errorcode[ErrorCode];
                        }
                        sMessage = AlertMsg;

                    }
                    else if (MdiTrading.ErrCodes.m_Errorcode.ContainsKey(ErrorCode) && ErrorCode == 2933 && m_OMSDTO != null)
                    {
                        sSecurityStatus = "";
                        sSecurityStatus = m_OMSDTO.getExecutionContext().getSecurityStatus();
                        if (!string.IsNullOrEmpty(sSecurityStatus))
                        {
                            switch (sSecurityStatus)
                            {
                                case "W": sSecurityStatus = "is not available"; break;
                                case "BS": sSecurityStatus = "Buy Suspended"; break;
                                case "SS": sSecurityStatus = "Sell Suspended"; break;
                                case "MBS": sSecurityStatus = "Market Buy Suspended"; break;
                                case "MSS": sSecurityStatus = "Market Sell Suspended"; break;
                                case "SO": sSecurityStatus = "Square Off Only"; break;
                            }
                            // The execution context's numeric product type is cast to
                            // ProductTypeValue so its enum name appears in the text.
                            AlertMsg = MdiTrading.resources.GetString("OMSRejection") + " Security is " + sSecurityStatus + " under the product "
                                + ((OMSMessagingAPI.Messages.FieldType.ProductTypeValue)m_OMSDTO.getExecutionContext().getProductType()).ToString();

                        }
                        else
                        {
                            AlertMsg = MdiTrading.resources.GetString("OMSRejection") + MdiTrading.ErrCodes.m_Errorcode[ErrorCode];
                        }
                        sMessage = AlertMsg;
                    }

                    else if (MdiTrading.ErrCodes.m_Errorcode.ContainsKey(ErrorCode) &&
                       ((ErrorCode == 2960) ||
                       (ErrorCode == 2961))
                       && m_OMSDTO != null)
                    {
                        // In this branch sMessage takes AlertMsg, so the message list, status bar
                        // and log all show the quantity limit text.
                        dMaxQty = m_OMSDTO.getExecutionContext().getMaxLimit();
                        // The table text for 2960 and 2961 is used as a composite format string
                        // with the max limit divided by 100000 as argument {0}. A max limit of
                        // 2500000 fills {0} with 25.
                        sbQtyLimits = new StringBuilder();
                        if (ErrorCode == 2960)
                        {
                            sbQtyLimits.AppendFormat(MdiTrading.ErrCodes.m_Errorcode[ErrorCode].ToString(), (dMaxQty / 100000));
                            AlertMsg = MdiTrading.resources.GetString("OMSRejection") + sbQtyLimits;
                        }
                        if (ErrorCode == 2961)
                        {
                            sbQtyLimits.AppendFormat(MdiTrading.ErrCodes.m_Errorcode[ErrorCode].ToString(), (dMaxQty / 100000));
                            AlertMsg = MdiTrading.resources.GetString("OMSRejection") + sbQtyLimits;
                        }
                        sMessage = AlertMsg;
                    }
                    else if (MdiTrading.ErrCodes.m_Errorcode.ContainsKey(ErrorCode))
                    {
                        // The wrapper is created only to read ModifyPriceDiff for the 2957 and
                        // 2958 texts.
                        omsWrapper = new OMSWrapper();
                        sProductType = "";
                        // Only code 2919 prefixes the product type; for all other codes
                        // sProductType stays empty.
                        if (ErrorCode == 2919)
                        {
                            sProductType = n_Orderinfo.SetGetProduct_type.ToString() + " ";
                        }

                        if (ErrorCode == 2957)
                        {
                            AlertMsg = MdiTrading.resources.GetString("OMSRejection") + sProductType + " profit order price difference should be minimum "
                                + omsWrapper.ModifyPriceDiff + "% of market price";
                        }
                        else if (ErrorCode == 2958)
                        {
                            AlertMsg = MdiTrading.resources.GetString("OMSRejection") + sProductType + " STL order price difference should be minimum "
                              + omsWrapper.ModifyPriceDiff + "% of market price";
                        }
                        else
                            AlertMsg = MdiTrading.resources.GetString("OMSRejection") + sProductType + MdiTrading.ErrCodes.m_Errorcode[ErrorCode];

                        // sMessage always takes the table text, even for 2957 and 2958. Their
                        // custom price difference wording appears only in AlertMsg, which goes to
                        // the log.
                        sMessage = sProductType + MdiTrading.ErrCodes.m_Errorcode[ErrorCode];
                    }
                    else
                    {
                        // A positive code missing from the error table gets the generic message111
                        // resource text.
                        AlertMsg = MdiTrading.resources.GetString("message111");
                        sMessage = AlertMsg;
                    }
                }
                else if (ErrorCode == -1)
                {
                    // AlertMsg starts empty here, so it becomes a leading space plus the 901 text.
                    // This path and the next rely on key 901 existing in the table; otherwise the
                    // lookup throws and the catch only logs.
                    AlertMsg += " " + MdiTrading.ErrCodes.m_Errorcode[901];
                    sMessage = AlertMsg + MdiTrading.resources.GetString("message111");

                    // The code is rewritten to 901 so the log line reports the code whose text was
                    // used.
                    ErrorCode = 901;
                }
                else
                {
                    // Zero and negative codes other than -1 get the 901 text without the
                    // message111 suffix.
                    AlertMsg += MdiTrading.ErrCodes.m_Errorcode[901];
                    sMessage = AlertMsg;
                    ErrorCode = 901;
                }

                // The message list entry and the status bar share the same text: sMessage followed
                // by the product details.
                pData.Msg = sMessage + " " + sProductDetails;

                // The entry's time comes from the server clock in 24-hour format, not from the
                // local clock.
                pData.Time = MdiTrading.M_ServerTime.ToString("HH:mm:ss");
                // Messages are stored in the booster list only when the booster is enabled. The
                // status bar and log are written either way.
                if (MdiTrading.m_bEnableBooster)
                    MdiTrading.m_FlipBooster.messages.insertMessage(pData);

                // DarkRed marks the status bar text as an error; the call runs through frmMdi.
                frmMdi.SetStausMessage(sMessage + " " + sProductDetails, Color.DarkRed);

                // The log uses AlertMsg rather than sMessage, so extra detail such as buying power
                // or price difference appears only here.
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error,
                    "Error in Order : Error Code -" + ErrorCode + " " + AlertMsg + " " + sProductDetails);

            }
            catch (Exception e)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error,
                   "Error in New Order  - " + e.StackTrace.ToString() +
                        "Message - " + e.Message);
            }

        }
        /// <summary>
        /// This method gets the Row Index of the given transaction no.
        /// </summary>
        private int GetRowIndex(long TransNo)
        {
            long iTransNo;

            // The transaction number column is found by its "transNO" header text.
            int iColIndexTransNo = this.fgcOrderStatus.ColumnCollection.IndexOf("transNO");
            for (int i = 1; i < fgcOrderStatus.Rows; i++)
            {
                // A failed parse leaves iTransNo at 0, so a request for transaction 0 matches the
                // first row with empty or non-numeric text.
                Int64.TryParse(fgcOrderStatus.get_TextMatrix(i, iColIndexTransNo), out iTransNo);
                if (iTransNo == TransNo)
                {
                    return i;
                }
            }
            // -1 is returned when no row holds the number, including when the grid has only row 0.
            return -1;
        }

        /// <summary>
        /// This method gets the Row Index of the given transaction no.
        /// by considering the leg no also. (multileg)
        /// </summary>
        private int GetRowIndex(long TransNo, int Leg)
        {
            long iTransNo;
            int iLegNo;

            // Both the transaction and leg columns are resolved once, before the scan.
            int iColIndexTransNo = this.fgcOrderStatus.ColumnCollection.IndexOf("transNO");
            int iColIndexLegNo = this.fgcOrderStatus.ColumnCollection.IndexOf("legNo");
            for (int i = 1; i < fgcOrderStatus.Rows; i++)
            {
                Int64.TryParse(fgcOrderStatus.get_TextMatrix(i, iColIndexTransNo), out iTransNo);
                // Both cells are parsed on every row before comparing, and each failed parse
                // yields 0.
                Int32.TryParse(fgcOrderStatus.get_TextMatrix(i, iColIndexLegNo), out iLegNo);
                // A multileg order has several rows with the same transaction number, so the leg
                // is needed to pick one. For example, transaction 5001 leg 2 skips the row for
                // 5001 leg 1.
                if (iTransNo == TransNo && Leg == iLegNo)
                {
                    return i;
                }
            }
            // -1 means no row had both values; callers must check it before indexing the grid.
            return -1;
        }
    }
}
