/*
 * Static helpers shared across the trading client. GetUniqueId hands out ids from a counter
 * guarded by a lock. ToBinary and PadBinary turn an integer mask into a 16-slot flag array, which
 * CheckProduct and GetScripType then read: a role ID of 60 or more selects the odd-numbered slots,
 * and a lower role ID selects the even-numbered ones. Other members copy order or symbol records
 * into messaging and selection objects, trim client-only popup settings, and export data.
 * CopyToExcel exports a grid through Excel, and WriteMessageToFile writes a DataTable to a CSV
 * file with a schema.ini beside it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using C1.Win.C1FlexGrid.Classic;
using Excel = Microsoft.Office.Interop.Excel;
using C1.Win.C1FlexGrid;
using System.IO;


namespace Trading
{
    class CommonModule
    {   
        /// <summary>
        /// The members are numbered 1 to 8 in the same order as the slots GetScripType labels: 1–2
        /// BTST, 3–4 MTF, 5–6 FAOINTR, 7–8 INTR.
        /// </summary>
        private enum ProductDetailsEnum {BTSTONLINE =1 , BTSTOFFLINE,
                                         MGNFUNDINGONLINE, MGNFUNDINGOFFLINE,
                                         FAOINTRADAYONLINE, FAOINTRADAYOFFLINE,
                                         MARGINONLINE, MARGINOFFLINE };

        /// <summary>
        /// The lock object that serialises every read and change of UniqueId inside GetUniqueId.
        /// </summary>
        static object objlock = new object();
        public static long UniqueId = 0;
        public static string GetUniqueId()
        {
            string sUniqueid;
            // The counter is changed and read as a string while the lock is held, so concurrent
            // callers never get the same text.
            lock (objlock)
            {
                Interlocked.Increment(ref UniqueId);
                ++UniqueId;
                sUniqueid = UniqueId.ToString();
            }            
            return sUniqueid;
        }

        #region Product


        public enum ClientType
        {
            CLI_ONLINE = 1,
            CLI_ONLINE_NRI = 2,
            CLI_RETAIL_NRI = 3,
            CLI_RETAIL = 11,
            HNI = 12,
            FII = 13,
            DL = 50,
            CLI_DMA = 14,
            DL_DMA = 51,
            OTHERS = 100,
        }
        
        /// <summary>
        /// Builds the unsigned base-2 text by collecting remainders, least significant first, and
        /// then reversing them. For example, 6 gives the remainders 0, 1, 1, which reverse to
        /// "110". Zero or a negative input skips the loop and returns "".
        /// </summary>
        public static String ToBinary(int ScripType)
        {            
            int remainder;
            string binaryString = "";
            while (ScripType > 0)
            {
                remainder = ScripType % 2;
                ScripType /= 2;
                binaryString = binaryString + remainder;
            }

            // The loop produces the digits in reverse order, so they are flipped here to put the
            // most significant bit first.
            char[] reversedString = binaryString.ToCharArray();
            Array.Reverse(reversedString);
            binaryString = new string(reversedString);

            return binaryString;
        }

        /// <summary>
        /// Right-aligns the bit text into an array of length digits, so index digits-1 holds the
        /// least significant bit and index i holds bit digits-1-i. For example, "110" with 16
        /// digits sets temp[14] and temp[13]. Text longer than digits is ignored, leaving every
        /// element false.
        /// </summary>
        public static bool[] PadBinary(string BinsryString, int digits)
        {
            bool[] temp = new bool[digits];
            if (BinsryString.Length <= digits)
            {
                int k = digits - 1;
                for (int m = BinsryString.Length - 1; m >= 0; m--)
                {
                    temp[k] = (BinsryString[m] == '1') ? true : false;
                    k--;
                }
            }
            return temp;
        }

        /// <summary>
        /// Product 1 is always allowed. Product 2 is always allowed when the role ID is below 60.
        /// Otherwise the product's flag is looked up in ProductDetails. Position p reads prds[p-1],
        /// which is bit 16-p. For example, position 7 tests the 512 bit and position 8 tests the
        /// 256 bit. Product codes other than 2, 5 and 6 return false.
        /// </summary>
        public static bool CheckProduct(int ProductDetails, int Product)
        {
            if (Product == 1) { return true; }
            if (MdiTrading.UserDetails.GetRoleID() < 60 && Product == 2) { return true; }
            // A zero mask has no bits set, so the answer is known without decoding it.
            if (ProductDetails == 0) { return false; }

            int position = 0;
            // Role IDs of 60 or more use the odd positions (7, 1, 3), and lower role IDs use the
            // even positions (8, 2, 4).
            if (Product == 2) { position = MdiTrading.UserDetails.GetRoleID() >= 60 ? 7 : 8; }
            else if (Product == 5) { position = MdiTrading.UserDetails.GetRoleID() >= 60 ? 1 : 2; }
            else if (Product == 6) { position = MdiTrading.UserDetails.GetRoleID() >= 60 ? 3 : 4; }
            else { return false; }

            string binvalan = ToBinary(ProductDetails);
            // The mask is padded to 16 slots so that position numbers map to fixed bits no matter
            // how many digits ToBinary returned.
            bool[] prds = PadBinary(binvalan, 16);
            return prds[position - 1];
        }
        #endregion Product

        #region OrderInfoToStatusDTO

        /// <summary>
        /// sets the Order info values to the Order status dto to pass to Dll
        /// </summary>
        public static OMSMessagingAPI.Messages.Order.Response.OrderStatusDTO OrderInfoToOrderStatusDto(OrderInfo m_OrderInfo)
        {
            // Copies ten order fields into a new DTO, casting quantities and prices to double and
            // the type, condition and channel codes to int. A null OrderInfo throws a
            // NullReferenceException on the first field it reads.
            OMSMessagingAPI.Messages.Order.Response.OrderStatusDTO oOrderStatusDTO = new OMSMessagingAPI.Messages.Order.Response.OrderStatusDTO();
            oOrderStatusDTO.setTransID(m_OrderInfo.SetGetTransID);
            oOrderStatusDTO.setOrderType((int)m_OrderInfo.SetGetOrder_type);
            oOrderStatusDTO.setQty((double)m_OrderInfo.SetGetQty);
            oOrderStatusDTO.setPrice((double)m_OrderInfo.SetGetPrice);
            oOrderStatusDTO.setLastExecQty((double)m_OrderInfo.SetGetLastExecQty);
            oOrderStatusDTO.setPriceCondition((int)m_OrderInfo.SetGetPrice_cond);
            oOrderStatusDTO.setTriggerPrice((double)m_OrderInfo.SetGetTriggerPrice);
            oOrderStatusDTO.setChannel((int)m_OrderInfo.SetGetChannel);
            oOrderStatusDTO.setDiscloseQty((double)m_OrderInfo.SetGetDiscQty);
            oOrderStatusDTO.setEnteringUserCode(m_OrderInfo.SetGetOrdering_User_id);
            return oOrderStatusDTO;
        }
        #endregion

        #region GetVal
        /// <summary>
        /// returns the value of the field in the row, or an empty string when the column is missing or null
        /// </summary>
        public static object GetVal(DataRow rw, string fieldName, DataTable OrdDataTable)
        {
            object ret = null;
            string dbNullReplace = "";
            // The && short-circuits, so the row indexer runs only when the column exists. This is
            // why the code avoids the exception that a missing column name would raise. Both a
            // missing column and DBNull give "" rather than null.
            if (OrdDataTable.Columns.Contains(fieldName) && rw[fieldName] != System.DBNull.Value)
            {
                ret = rw[fieldName];
            }
            else
            {
                ret = dbNullReplace;
            }

            return ret;
        }


        #endregion

        #region GetScripType
        /// <summary>
        /// Lists the product labels whose flags are set in the mask, keeping only the slots that
        /// belong to the caller's role. For example, 768 sets prds[6] and prds[7]. A role of 60 or
        /// more keeps i=6, which is case 7, and returns "INTR". A lower role keeps i=7, which is
        /// case 8, and also returns "INTR". Slots 9 to 16 add only a separator.
        /// </summary>
        public static string GetScripType(int ScripType)
        {
            // Zero returns "" before decoding. A negative mask also ends up as "", because
            // ToBinary gives "" and so no slot is set.
            if (ScripType == 0) { return ""; }
            string prdString = CommonModule.ToBinary(ScripType);
            bool[] prds = PadBinary(prdString, 16);
            string sProducts = "";
            for (int i = 0; i < prds.Length; i++)
            {
                if (prds[i])
                {
                    // Here i is zero-based, so an odd i is an even position. Role 60 and above
                    // therefore keeps positions 1, 3, 5, 7…, and lower roles keep 2, 4, 6, 8….
                    if (MdiTrading.UserDetails.GetRoleID() >= 60 && i % 2 == 1) { continue; }
                    if (MdiTrading.UserDetails.GetRoleID() < 60 && i % 2 == 0) { continue; }
                    switch (i + 1)
                    {
                        case 1: sProducts += "BTST,"; break;
                        case 2: sProducts += "BTST,"; break;
                        case 3: sProducts += "MTF,"; break;
                        case 4: sProducts += "MTF,"; break;
                        case 5: sProducts += "FAOINTR,"; break;
                        case 6: sProducts += "FAOINTR,"; break;
                        case 7: sProducts += "INTR,"; break;
                        case 8: sProducts += "INTR,"; break;
                        case 9: sProducts += ","; break;
                        case 10: sProducts += ","; break;
                        case 11: sProducts += ","; break;
                        case 12: sProducts += ","; break;
                        case 13: sProducts += ","; break;
                        case 14: sProducts += ","; break;
                        case 15: sProducts += ","; break;
                        case 16: sProducts += ","; break;
                        default: sProducts += ","; break;
                    }
                }
            }
            // Drops the trailing comma. When the text is empty or just ",", the length used is 0
            // and the result is "".
            sProducts = sProducts.Substring(0, sProducts.Length > 1 ? sProducts.Length - 1 : 0);

            return sProducts;
        }
        #endregion
        #region GetSelectedSymbols
        /// <summary>
        /// sets the symbol record to the custom symbol objects
        /// </summary>
        public static SelectedSymbol GetSelectedSymbols(CiRecord a_rec)
        {
            // A null record returns null. Otherwise each symbol field is copied one-to-one into a
            // new SelectedSymbol.
            SelectedSymbol GetSelectedSymbols = null;
            if (a_rec != null)
            {
                GetSelectedSymbols = new SelectedSymbol();

                GetSelectedSymbols.strSymbol = a_rec.p_strName;
                GetSelectedSymbols.strExchange = a_rec.p_Exchange;
                GetSelectedSymbols.strSeries = a_rec.p_strSeries;
                GetSelectedSymbols.strOptType = a_rec.p_optType;
                GetSelectedSymbols.strExpDate = a_rec.p_expDate;
                GetSelectedSymbols.strStrike = a_rec.p_strikePrice;
                GetSelectedSymbols.strInstType = a_rec.p_instType;
                GetSelectedSymbols.strVenuScripCode = a_rec.p_strScripcode;
            }
            return GetSelectedSymbols;
        }
        #endregion

        #region ClientSettingsActivate
        /// <summary>
        /// removes the client details from the popup box
        /// </summary>
        public static void ClientSettingsActivate()
        {
            // Only takes effect for client logins. The same four keys are removed from both the
            // popup style collection and the connection settings' popup collection, and the dealer
            // location is cleared.
            if (MdiTrading.UserDetails.m_bClient == true)
            {
                MdiTrading.PopupStyle.Remove("ClientCode");
                MdiTrading.PopupStyle.Remove("Symbol");
                MdiTrading.PopupStyle.Remove("Quantity");
                MdiTrading.PopupStyle.Remove("Price");

                MdiTrading.m_ConnSettingsReader.popups.Remove("ClientCode");
                MdiTrading.m_ConnSettingsReader.popups.Remove("Symbol");
                MdiTrading.m_ConnSettingsReader.popups.Remove("Quantity");
                MdiTrading.m_ConnSettingsReader.popups.Remove("Price");
                MdiTrading.m_ConnSettingsReader.DealerLocation = "";
            }
        }
        #endregion

        #region CopyToExcel
        /// <summary>
        /// copies the trade summary rep
        /// </summary>
        public static void CopyToExcel(ref C1FlexGridClassic fgcGrid)
        {
            try
            {
                // Starts a separate Excel instance. One sheet per new workbook is requested before
                // anything is opened.
                Excel.Application oXL = new Excel.ApplicationClass();
                oXL.SheetsInNewWorkbook = 1;
                if (oXL == null)
                    return;

                // Deletes any earlier export so that SaveExcel writes a fresh file.
                if (System.IO.File.Exists("Tradesummary1.xls"))
                {
                    System.IO.File.Delete("Tradesummary1.xls");
                }
                // The grid is saved under a relative name but reopened from AppPath, so the
                // current directory needs to be AppPath for both paths to name the same file. The
                // fixed (header) cells are included in the output.
                fgcGrid.SaveExcel("Tradesummary1.xls", "", FileFlags.IncludeFixedCells);

                String sFilePath = MdiTrading.AppPath + "\\Tradesummary1.xls";
                // The third argument opens the saved file read-only. The remaining arguments are
                // Interop positional defaults, with 5 as the format argument.
                Microsoft.Office.Interop.Excel.Workbook objectBook = oXL.Workbooks.Open(sFilePath, 0, true, 5, "", "", false, Microsoft.Office.Interop.Excel.XlPlatform.xlWindows, "", false, false, 0, false, false, false);
                Microsoft.Office.Interop.Excel.Worksheet objectSheet = (Microsoft.Office.Interop.Excel.Worksheet)objectBook.Worksheets.get_Item("Sheet1");
                // When both placement arguments are Missing, Excel copies the sheet into a new
                // workbook, which becomes Workbooks[2].
                objectSheet.Copy(System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                objectSheet = (Microsoft.Office.Interop.Excel.Worksheet)oXL.Workbooks[2].Sheets[1];
                // Closes the file-backed workbook without saving, so the visible copy is not tied
                // to Tradesummary1.xls.
                oXL.Workbooks[1].Close(false, false, System.Reflection.Missing.Value);
                oXL.Visible = true;
            }
            catch (Exception e)
            {
                // Failures are only logged. The caller gets no exception or status.
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in exporting to excel:" + e.Message);
            }
        }
        #endregion

        /// <summary>
        /// Writes the rows of dt to Messagelog.csv in the startup folder, with a schema.ini next to
        /// it that types all 28 columns as Char. It returns a text-driver table reference for that
        /// file, such as
        /// "[Text;HDR=YES;FMT=Delimited;Database=&lt;StartupPath&gt;\;].Messagelog.csv". The
        /// reference is returned even if writing failed and the failure was only logged.
        /// </summary>
        public static string WriteMessageToFile(DataTable dt)
        {
            try
            {
                // Both files are opened in append mode below, so old copies must be deleted first.
                // Otherwise earlier exports would remain at the start of the files.
                if (System.IO.File.Exists(Application.StartupPath + "\\Messagelog.csv"))
                {
                    System.IO.File.Delete(Application.StartupPath + "\\Messagelog.csv");
                }

                if (System.IO.File.Exists(Application.StartupPath + "\\schema.ini"))
                {
                    System.IO.File.Delete(Application.StartupPath + "\\schema.ini");
                }
                // The text driver reads schema.ini from the folder named in Database=. The section
                // name has to match the CSV file name.
                StreamWriter objSchemaFile = new StreamWriter(Application.StartupPath + "\\schema.ini", true);
                objSchemaFile.Write("[Messagelog.csv]");
                objSchemaFile.Write("\n");
                objSchemaFile.Write("ColNameHeader = TRUE");
                objSchemaFile.Write("\n");
                objSchemaFile.Write("Format = CSVDelimited");
                objSchemaFile.Write("\n");
                // Specify the data type for each of the column in the above mentioned
                // sequence.
                objSchemaFile.Write("Col1=SERIALNO Char Width 1000");
                // The Col1…Col28 order must match both the header line and colNames. If any of the
                // three falls out of step, values are typed or labelled under the wrong column.
                objSchemaFile.Write("\n");
                objSchemaFile.Write("Col2=LASTUPDATEDON Char Width 100");
                objSchemaFile.Write("\n");
                objSchemaFile.Write("Col3=REMARKS Char Width 100");
                objSchemaFile.Write("\n");
                objSchemaFile.Write("Col4=MESSAGETYPE Char Width 100");
                objSchemaFile.Write("\n");
                objSchemaFile.Write("Col5=BUYORSELL Char Width 100");
                objSchemaFile.Write("\n");
                objSchemaFile.Write("Col6=QUANTITY Char Width 100");
                objSchemaFile.Write("\n");
                objSchemaFile.Write("Col7=ENTERINGUSERCODE Char Width 100");
                objSchemaFile.Write("\n");
                objSchemaFile.Write("Col8=ORDERINGUSERCODE Char Width 100");
                objSchemaFile.Write("\n");
                objSchemaFile.Write("Col9=ORDERTYPE Char Width 100");
                objSchemaFile.Write("\n");
                objSchemaFile.Write("Col10=PRODUCTTYPE Char Width 100");
                objSchemaFile.Write("\n");
                objSchemaFile.Write("Col11=INSTRUMENTTYPE Char Width 100");
                objSchemaFile.Write("\n");
                objSchemaFile.Write("Col12=VENUESCRIPCODE Char Width 100");
                objSchemaFile.Write("\n");
                objSchemaFile.Write("Col13=VENUECODE Char Width 100");
                objSchemaFile.Write("\n");
                objSchemaFile.Write("Col14=SERIES Char Width 100");
                objSchemaFile.Write("\n");
                objSchemaFile.Write("Col15=EXPIRATIONDATE Char Width 100");
                objSchemaFile.Write("\n");
                objSchemaFile.Write("Col16=PROCLIENT Char Width 100");
                objSchemaFile.Write("\n");
                objSchemaFile.Write("Col17=FILTERTYPE Char Width 100");
                objSchemaFile.Write("\n");
                objSchemaFile.Write("Col18=STYLE Char Width 100");
                objSchemaFile.Write("\n");
                objSchemaFile.Write("Col19=CALLPUT Char Width 100");
                objSchemaFile.Write("\n");
                objSchemaFile.Write("Col20=SECURITYCODE Char Width 100");
                objSchemaFile.Write("\n");
                objSchemaFile.Write("Col21=ERRORCODE Char Width 100");
                objSchemaFile.Write("\n");
                objSchemaFile.Write("Col22=ERRORCATEGORY Char Width 100");
                objSchemaFile.Write("\n");
                objSchemaFile.Write("Col23=CHANNEL Char Width 100");
                objSchemaFile.Write("\n");
                objSchemaFile.Write("Col24=SESSIONKEY Char Width 100");
                objSchemaFile.Write("\n");
                objSchemaFile.Write("Col25=TRANSID Char Width 100");
                objSchemaFile.Write("\n");
                objSchemaFile.Write("Col26=EVENTID Char Width 100");
                objSchemaFile.Write("\n");
                objSchemaFile.Write("Col27=PRICE Char Width 100");
                objSchemaFile.Write("\n");
                objSchemaFile.Write("Col28=STRIKEPRICE Char Width 100");
                // The last column line has no newline after it. Flush and Close release the file
                // before the CSV is written.
                objSchemaFile.Flush();
                objSchemaFile.Close();

                MdiTrading.pLogger.WriteLine(Logging.LogType.Info, "Loading Messagelog to CSV file started");
                // Gives the order in which row values are read. Every name must exist in dt, or
                // the row indexer throws, and the catch leaves a partial CSV.
                string[] colNames = new string[]{"SERIALNO","LASTUPDATEDON","REMARKS","MESSAGETYPE", "BUYORSELL", "QUANTITY", "ENTERINGUSERCODE",
                "ORDERINGUSERCODE", "ORDERTYPE", "PRODUCTTYPE", "INSTRUMENTTYPE", "VENUESCRIPCODE", "VENUECODE", "SERIES", "EXPIRATIONDATE",
                "PROCLIENT", "FILTERTYPE", "STYLE", "CALLPUT", "SECURITYCODE", "ERRORCODE", "ERRORCATEGORY", "CHANNEL", "SESSIONKEY", "TRANSID", "EVENTID",
                          "PRICE",
                          "STRIKEPRICE"}; ;
                StreamWriter objColHeaderFile = new StreamWriter(Application.StartupPath + "\\Messagelog.csv", true);
                // The header text repeats colNames joined by commas and is written once before any
                // data row.
                objColHeaderFile.Write("SERIALNO,LASTUPDATEDON,REMARKS,MESSAGETYPE,BUYORSELL,QUANTITY,ENTERINGUSERCODE,ORDERINGUSERCODE,ORDERTYPE,PRODUCTTYPE,INSTRUMENTTYPE,VENUESCRIPCODE,VENUECODE,SERIES,EXPIRATIONDATE,PROCLIENT,FILTERTYPE,STYLE,CALLPUT,SECURITYCODE,ERRORCODE,ERRORCATEGORY,CHANNEL,SESSIONKEY,TRANSID,EVENTID,PRICE,STRIKEPRICE");
                objColHeaderFile.Write("\n");
                objColHeaderFile.Flush();
                objColHeaderFile.Close();

                // Each row opens the file again in append mode, writes one line and closes it, so
                // the rows are written in dt.Rows order.
                foreach (DataRow row in dt.Rows)
                {
                    StreamWriter objFile = new StreamWriter(Application.StartupPath + "\\Messagelog.csv", true);

                    for (int i = 0; i < (colNames.Length); i++)
                    {
                        if (!Convert.IsDBNull(row[colNames[i]]))
                        {
                            // Commas inside a value are replaced with tabs so they do not split
                            // the field. For example, "A,B" is written as "A<tab>B".
                            objFile.Write(row[colNames[i]].ToString().Replace(',', '\t'));
                            // A comma is written after every column except the last, giving 28
                            // fields per line.
                            if (i < (colNames.Length - 1))
                                objFile.Write(",");
                        }
                        else
                        {
                            // DBNull is written as a single space, so the field still takes up its
                            // slot in the line.
                            objFile.Write(" ");
                            if (i < (colNames.Length - 1))
                                objFile.Write(",");
                        }
                    }
                    objFile.Write("\n");
                    objFile.Flush();
                    objFile.Close();
                }
                MdiTrading.pLogger.WriteLine(Logging.LogType.Info, "Loading Messagelog to CSV file completed");
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed. Execution then continues to the return, which
                // still points at whatever file exists.
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in WriteToFile():" + ex.Message);
            }
            return "[Text;HDR=YES;FMT=Delimited" + ";Database=" + Application.StartupPath + "\\;].Messagelog.csv";
        }
    }
}
