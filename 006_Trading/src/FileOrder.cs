/*
 * Loads orders from text files in three layouts, "FLIP" and "BSE" separated by '|' and "NSE" by
 * ',', and writes each order's submission result back into its line. A line counts as submitted
 * once its result columns are filled: CheckSubmit and GetFileOrders test for that and the
 * Update*FileOrders methods fill them, so a partly submitted file can be reloaded. GetFileOrders
 * fills a caller's dictionary with pending orders keyed by the parsers, and each update method
 * rebuilds that key to find its line and reads the status from the same dictionary.
 * FileOrderStatus and FileOrderInfo carry one order and its result.
 */
namespace Trading
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    /// <summary>
    /// Each public method opens and closes its own files per call; the only state kept between
    /// calls is the log path and two scratch fields.
    /// </summary>
    internal class FileOrder
    {
        /// <summary>
        /// Exchange helper last fetched from MdiTrading.CurrentExchanges by a parser; reassigned on
        /// each lookup.
        /// </summary>
        private ExchangeHelper a_ExgHelper;
        /// <summary>
        /// Split of the current line, overwritten for every line read by CheckSubmit and
        /// GetFileOrders.
        /// </summary>
        private string[] orderArray;
        /// <summary>
        /// Log folder under the application base directory, ending in a backslash so file names can
        /// be appended to it directly.
        /// </summary>
        private string path;

        public FileOrder()
        {
            AppDomain currentDomain = AppDomain.CurrentDomain;
            this.path = currentDomain.BaseDirectory + @"log\";
            DirectoryInfo info = new DirectoryInfo(this.path);
            // A failed creation only shows a message; the object is still built, and later writes
            // into the folder fail inside their own catch blocks and are logged.
            if (!info.Exists)
            {
                try
                {
                    info.Create();
                }
                catch
                {
                    MessageBox.Show("Failed to create 'log' folder in " + this.path);
                }
            }
        }

        /// <summary>
        /// Classifies a whole order file: 2 if every non-empty line is already submitted, 1 if
        /// submitted and pending lines are mixed, 0 if only pending lines exist, if no line was
        /// counted (empty file or unknown FileType), or if any line throws, such as a FLIP line
        /// with too few fields. Example: 3 submitted and 1 pending line give 1.
        /// </summary>
        public short CheckSubmit(string FilePath, string FileType)
        {
            // Opened before the try, so a missing or locked file throws to the caller instead of
            // returning 0.
            StreamReader reader = new StreamReader(FilePath);
            short result;
            try
            {
                string str = "";
                short num = 0;
                // Both counters cover non-empty lines only.
                int submittedCount = 0;
                int pendingCount = 0;
                while (reader.Peek() != -1)
                {
                    str = reader.ReadLine();
                    if (string.IsNullOrEmpty(str))
                    {
                        continue;
                    }
                    switch (FileType)
                    {
                        case "FLIP":
                            this.orderArray = str.Split(new char[] { '|' });
                            // A FLIP line is pending when its four result fields 27 to 30 are all
                            // blank; any filled one marks it submitted. A line with fewer than 31
                            // fields throws here and the method returns 0.
                            if (string.IsNullOrEmpty(this.orderArray[0x1b].Trim()) && string.IsNullOrEmpty(this.orderArray[0x1c].Trim()) && (string.IsNullOrEmpty(this.orderArray[0x1d].Trim()) && string.IsNullOrEmpty(this.orderArray[30].Trim())))
                            {
                                pendingCount++;
                            }
                            else
                            {
                                submittedCount++;
                            }
                            break;
                        case "NSE":
                            this.orderArray = str.Split(new char[] { ',' });
                            // For NSE the last two comma fields are the result columns, so their
                            // position follows the line's own length rather than a fixed index.
                            if (string.IsNullOrEmpty(this.orderArray[this.orderArray.Length - 2].Trim()) && string.IsNullOrEmpty(this.orderArray[this.orderArray.Length - 1].Trim()))
                            {
                                pendingCount++;
                            }
                            else
                            {
                                submittedCount++;
                            }
                            break;
                        case "BSE":
                            this.orderArray = str.Split(new char[] { '|' });
                            // UpdateBSEFileOrders appends the result as an 11th field, so lines of
                            // 10 or fewer fields count as pending.
                            if (this.orderArray.Length < 11)
                            {
                                pendingCount++;
                            }
                            else
                            {
                                submittedCount++;
                            }
                            break;
                    }
                }
                reader.Close();
                // When no line was counted num keeps its starting 0, the same value as all
                // pending.
                if ((pendingCount == 0) && (submittedCount > 0))
                {
                    num = 2;
                }
                else if ((pendingCount > 0) && (submittedCount > 0))
                {
                    num = 1;
                }
                else if ((pendingCount > 0) && (submittedCount == 0))
                {
                    num = 0;
                }
                result = num;
            }
            catch
            {
                reader.Close();
                result = 0;
            }
            return result;
        }

        /// <summary>
        /// Fills FileOrderDictionary with the pending orders of one file, keyed by each order's
        /// internal transaction ID, and skips lines that already carry results. The file is all or
        /// nothing: any bad line clears the dictionary, closes the file and shows a message, so the
        /// caller sees an empty dictionary on failure.
        /// </summary>
        public void GetFileOrders(ref Dictionary<string, FileOrderInfo> FileOrderDictionary, string FilePath, string FileName, string FileType)
        {
            StreamReader reader = null;
            try
            {
                // Cleared first so entries from an earlier file never mix with this one.
                FileOrderDictionary.Clear();
                reader = new StreamReader(FilePath);
                string str = "";
                while (reader.Peek() != -1)
                {
                    FileOrderInfo info2 = null;
                    str = reader.ReadLine();
                    if (!string.IsNullOrEmpty(str))
                    {
                        if (FileType == "FLIP")
                        {
                            this.orderArray = str.Split(new char[] { '|' });
                            // FLIP lines with any of fields 27 to 30 filled are already submitted
                            // and skipped, so reloading a partly processed file returns only what
                            // is left.
                            if (!string.IsNullOrEmpty(this.orderArray[0x1b].Trim()) || !string.IsNullOrEmpty(this.orderArray[0x1c].Trim()) || (!string.IsNullOrEmpty(this.orderArray[0x1d].Trim()) || !string.IsNullOrEmpty(this.orderArray[30].Trim())))
                            {
                                continue;
                            }
                            info2 = this.ParseFileOrders(str, FileName);
                        }
                        else if (FileType == "NSE")
                        {
                            this.orderArray = str.Split(new char[] { ',' });
                            // Same skip for NSE lines whose last two fields are filled.
                            if (!string.IsNullOrEmpty(this.orderArray[this.orderArray.Length - 2].Trim()) || !string.IsNullOrEmpty(this.orderArray[this.orderArray.Length - 1].Trim()))
                            {
                                continue;
                            }
                            info2 = this.ParseNSEFileOrders(str, FileName);
                        }
                        else if (FileType == "BSE")
                        {
                            this.orderArray = str.Split(new char[] { '|' });
                            // Only 10- or 11-field BSE lines are accepted; any other count rejects
                            // the whole file at once.
                            if (((this.orderArray.Length < 10) || (this.orderArray.Length > 11)) && (this.orderArray.Length != 0))
                            {
                                reader.Close();
                                FileOrderDictionary.Clear();
                                MessageBox.Show("Incorrect File format.Please Check ... ", "File Order", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                                return;
                            }
                            // Eleven fields means a result is already appended, so the line is
                            // skipped.
                            if (this.orderArray.Length == 11)
                            {
                                continue;
                            }
                            info2 = this.ParseBSEFileOrders(str, FileName);
                        }
                        // Null here means a parser failed or FileType matched none of the three
                        // branches, so an unknown type rejects the file at its first non-empty
                        // line.
                        if (info2 == null)
                        {
                            reader.Close();
                            FileOrderDictionary.Clear();
                            MessageBox.Show("Incorrect File format.Please Check ... ", "File Order", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                            return;
                        }
                        // A repeated key keeps the first line that used it; later duplicates are
                        // dropped without notice.
                        if (!FileOrderDictionary.ContainsKey(info2.SetGetOrderinfo.SetGetInternalTransID))
                        {
                            FileOrderDictionary.Add(info2.SetGetOrderinfo.SetGetInternalTransID, info2);
                        }
                    }
                }
                reader.Close();
            }
            catch (Exception e)
            {
                // Also catches errors from the checks above, such as a FLIP line shorter than 31
                // fields, and handles them like a parse failure, adding the path to the log and
                // the message.
                if (reader != null)
                {
                    reader.Close();
                }
                FileOrderDictionary.Clear();
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "FileOrder  Error " + e.Message.ToString() + FilePath);
                MessageBox.Show("Incorrect File format.Please Check ... " + FilePath, "File Order", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
            }
        }

        /// <summary>
        /// Rewrites the file so that each 9-field pipe line gets its 1-based line number appended
        /// as a 10th field, the field 9 that ParseBSEFileOrders and UpdateBSEFileOrders use in the
        /// order key. Numbering counts blank lines, but blank lines are dropped from the rewritten
        /// file. Example: a 9-field line read as the third line becomes that line plus "|3". Lines
        /// with other field counts are written back unchanged, so a second run adds nothing.
        /// Returns false on any error.
        /// </summary>
        public bool AttachSerialNo(string File)
        {
            StreamReader reader = null;
            int lineNo = 0;
            List<string> list = new List<string>();
            try
            {
                reader = new StreamReader(File);
                string str = "";
                string[] strArray;
                while (reader.Peek() != -1)
                {
                    lineNo++;
                    str = reader.ReadLine();
                    if (!string.IsNullOrEmpty(str))
                    {
                        strArray = str.Split(new char[] { '|' });
                        if (strArray.Length == 9)
                        {
                            list.Add(str + "|" + lineNo.ToString());
                        }
                        else
                        {
                            list.Add(str);
                        }
                    }
                }
                reader.Close();
                // Written only after the whole file has been read, so a failure while reading
                // leaves the file as it was.
                System.IO.File.WriteAllLines(File, list.ToArray());
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the trimmed text as object so it fits the object-typed OrderInfo setters;
        /// callers add ToString() where a string is needed.
        /// </summary>
        private object GetVal(string fieldValue)
        {
            return fieldValue.Trim();
        }

        /// <summary>
        /// Maps a BSE pipe line to an order: field 0 side ("S" sell, "B" buy, anything else leaves
        /// the side unset), 1 quantity, 2 disclosed quantity, 3 scrip code, 4 price, 5 client ID, 7
        /// "CLIENT" for CLI and any other value for PRO, 9 the serial added by AttachSerialNo.
        /// Price condition, DAY validity, CASH product and CM segment are fixed. Returns null on
        /// any error, which GetFileOrders treats as a bad file.
        /// </summary>
        private FileOrderInfo ParseBSEFileOrders(string OrderText, string FileName)
        {
            FileOrderInfo info = new FileOrderInfo();
            OrderInfo info2 = new OrderInfo();
            try
            {
                info.SetGetOrderText = OrderText;
                info.SetGetFileName = FileName;
                info.SetGetFileType = "BSE";
                string[] strArray = OrderText.Split(new char[] { '|' });
                // The key is FileName + "." + serial, e.g. serial 3 in file "A" gives "A.3";
                // UpdateBSEFileOrders rebuilds it the same way to find this line again.
                info2.SetGetInternalTransID = FileName + "." + this.GetVal(strArray[9]);
                info2.SetGetExchange = "BSE";
                info2.SetGetPrice_cond = 1;
                if (this.GetVal(strArray[0]).ToString().ToUpper() == "S")
                {
                    info2.SetGetBuy_sell = OMSMessagingAPI.Messages.FieldType.BuySellValues.SELL;
                }
                else if (this.GetVal(strArray[0]).ToString().ToUpper() == "B")
                {
                    info2.SetGetBuy_sell = OMSMessagingAPI.Messages.FieldType.BuySellValues.BUY;
                }
                info2.SetGetTime_cond = "DAY";
                info2.SetGetPrice = this.GetVal(strArray[4]);
                info2.SetGetQty = this.GetVal(strArray[1]);
                info2.SetGetDiscQty = this.GetVal(strArray[2]);
                if (this.GetVal(strArray[7]).ToString() == "CLIENT")
                {
                    info2.SetGetClient_type = "CLI";
                }
                else
                {
                    info2.SetGetClient_type = "PRO";
                }
                info2.SetGetOrdering_client_id = this.GetVal(strArray[5]).ToString();
                info2.SetGetProtectionPerc = 1;
                info2.SetGetOrdering_User_id = MdiTrading.loginID;
                info2.SetGetProduct_type = "CASH";
                info2.SetGetSendOrderType = (int)MdiTrading.OrdType.New;
                // Role IDs of 60 and above go on the FLIP_CC channel, lower ones on
                // FLIP_THICK_TRD; a role ID that is not an integer throws and the line is
                // rejected.
                if (int.Parse(MdiTrading.UserDetails.SetGetRoleID) >= 60)
                {
                    info2.SetGetChannel = OMSMessagingAPI.Messages.FieldType.ChannelValue.FLIP_CC;
                }
                else
                {
                    info2.SetGetChannel = OMSMessagingAPI.Messages.FieldType.ChannelValue.FLIP_THICK_TRD;
                }
                info2.SetGetSegment = OMSMessagingAPI.Messages.FieldType.SegmentValue.CM;
                info2.SetGetOrderSubType = "26";
                info2.SetGetorder_source = "FILE";
                // Throws, and so rejects the line, when no "BSE" helper is loaded; series and
                // symbol come from that helper's lookup of the scrip code.
                this.a_ExgHelper = MdiTrading.CurrentExchanges["BSE"];
                SelectedSymbol symbol = this.a_ExgHelper.GetSymbolDetails(this.GetVal(strArray[3]).ToString());
                info2.SetGetSeries = symbol.strSeries;
                info2.SetGetLookup_symbol = symbol.strSymbol;
                info2.SetGetScripCode = this.GetVal(strArray[3]).ToString();
                info.SetGetOrderinfo = info2;
                return info;
            }
            catch (Exception exception)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "FileOrder  Error " + exception.Message.ToString());
                return null;
            }
        }

        /// <summary>
        /// Maps a FLIP pipe line of 31 or 40 fields to an order. Fields 1 and 2 are file and order
        /// numbers, 3 to 11 identify the instrument (exchange, scrip code, instrument type, symbol,
        /// series, expiry, call/put, style, strike), 12 to 25 carry the order terms, and 27 to 30
        /// are result columns left for later. A 40-field line adds fields 31 to 38. A missing scrip
        /// code or symbol is filled from the exchange helper when that exchange is loaded.
        /// </summary>
        private FileOrderInfo ParseFileOrders(string OrderText, string FileName)
        {
            OrderInfo info = new OrderInfo();
            FileOrderInfo info2 = new FileOrderInfo();
            try
            {
                string formatedDate = "";
                info2.SetGetOrderText = OrderText;
                info2.SetGetFileName = FileName;
                info2.SetGetFileType = "FLIP";
                string[] strArray = OrderText.Split(new char[] { '|' });
                // Any other field count returns null, which makes GetFileOrders reject the whole
                // file.
                if ((strArray.Length != 0x1f) && (strArray.Length != 40))
                {
                    return null;
                }
                info.SetGetLogin_id = MdiTrading.loginID;
                info2.SetGetFileNo = this.GetVal(strArray[1]).ToString();
                // Unlike BSE and NSE the key uses the file number from field 1, not the file name:
                // fields "7" and "12" give "7.12". UpdateFileOrders builds the same key from
                // trimmed fields 1 and 2.
                info.SetGetInternalTransID = info2.SetGetFileNo + "." + this.GetVal(strArray[2]).ToString();
                info.SetGetExchange = this.GetVal(strArray[3]).ToString();
                info.SetGetScripCode = this.GetVal(strArray[4]).ToString();
                info.SetGetInstType = this.GetVal(strArray[5]).ToString();
                info.SetGetLookup_symbol = this.GetVal(strArray[6]).ToString();
                info.SetGetSeries = this.GetVal(strArray[7]).ToString();
                // Expiry is converted by GetFormatedDate and also kept in formatedDate for the
                // scrip code lookup below.
                formatedDate = this.GetFormatedDate(this.GetVal(strArray[8]).ToString());
                info.SetGetExpDate = formatedDate;
                info.SetGetCallPut = this.GetVal(strArray[9]).ToString();
                info.SetGetStyle = this.GetVal(strArray[10]).ToString();
                info.SetGetStrikePrice = this.GetVal(strArray[11]);
                info.SetGetProduct_type = this.GetVal(strArray[12]);
                info.SetGetBuy_sell = this.GetVal(strArray[13]);
                info.SetGetQty = this.GetVal(strArray[14]);
                info.SetGetDiscQty = this.GetVal(strArray[15]);
                info.SetGetPrice = this.GetVal(strArray[0x10]);
                // NSEMF orders ignore field 17 and always get the "LMTMF" price condition.
                if (info.SetGetExchange != "NSEMF")
                {
                    info.SetGetPrice_cond = this.GetVal(strArray[0x11]);
                }
                else
                {
                    info.SetGetPrice_cond = "LMTMF";
                }
                info.SetGetTriggerPrice = this.GetVal(strArray[0x12]);
                info.SetGetOrdering_client_id = this.GetVal(strArray[0x13]).ToString();
                info.SetGetClient_type = this.GetVal(strArray[20]).ToString();
                info.SetGetTime_cond = this.GetVal(strArray[0x15]);
                // The validity date uses the same conversion as expiry; an empty field stays
                // empty.
                info.SetGetTifdate = this.GetFormatedDate(this.GetVal(strArray[0x16]).ToString());
                info.SetGetbIOC = this.GetVal(strArray[0x17]);
                info.SetGetSegment = this.GetVal(strArray[0x18]);
                info.SetGetMFQty = this.GetVal(strArray[0x19]);
                // Fields 31 to 38 exist only in the 40-field form.
                if (strArray.Length > 0x1f)
                {
                    info.SetGetPurchaseType = this.GetVal(strArray[0x1f]);
                    info.SetGetDepositorySettlement = this.GetVal(strArray[0x20]).ToString();
                    info.SetGetDpId = this.GetVal(strArray[0x21]).ToString();
                    info.SetGetDPClientCode = this.GetVal(strArray[0x22]).ToString();
                    info.SetGetMOH = this.GetVal(strArray[0x23]).ToString();
                    info.SetGetFolioNumber = this.GetVal(strArray[0x24]).ToString();
                    info.SetGetOrderingUserCode2 = this.GetVal(strArray[0x25]).ToString();
                    info.SetGetOrderingUserCode3 = this.GetVal(strArray[0x26]).ToString();
                }
                // A zero price overrides the price condition read from the file, or set by the
                // NSEMF rule above, with 1.
                if ((double)info.SetGetPrice == 0.0)
                {
                    info.SetGetPrice_cond = 1;
                }
                // An empty client type defaults to CLI.
                if (string.IsNullOrEmpty(info.SetGetClient_type))
                {
                    info.SetGetClient_type = "CLI";
                }
                // Every file order gets sub type "26", source "FILE" and the new-order type,
                // whatever the file says.
                info.SetGetOrderSubType = "26";
                info.SetGetorder_source = "FILE";
                info.SetGetSendOrderType = (int)MdiTrading.OrdType.New;
                info.SetGetOrdering_User_id = MdiTrading.loginID;
                if (int.Parse(MdiTrading.UserDetails.SetGetRoleID) >= 60)
                {
                    info.SetGetChannel = OMSMessagingAPI.Messages.FieldType.ChannelValue.FLIP_CC;
                }
                else
                {
                    info.SetGetChannel = OMSMessagingAPI.Messages.FieldType.ChannelValue.FLIP_THICK_TRD;
                }
                // With no scrip code given, one is looked up from the instrument fields; the
                // option type passed is CallPut followed by Style.
                if (string.IsNullOrEmpty(info.SetGetScripCode) && MdiTrading.CurrentExchanges.ContainsKey(info.SetGetExchange))
                {
                    this.a_ExgHelper = MdiTrading.CurrentExchanges[info.SetGetExchange];
                    SelectedSymbol symbol = new SelectedSymbol {
                        strExchange = info.SetGetExchange,
                        strSeries = info.SetGetSeries,
                        strSymbol = info.SetGetLookup_symbol,
                        strInstType = info.SetGetInstType,
                        strExpDate = formatedDate,
                        strStrike = info.SetGetStrikePrice.ToString(),
                        strOptType = info.SetGetCallPut + info.SetGetStyle
                    };
                    info.SetGetScripCode = this.a_ExgHelper.GetScripCode(symbol);
                }
                // Runs after the lookup above, so a line giving only a scrip code gets its symbol
                // and series from it. Exchanges absent from MdiTrading.CurrentExchanges keep the
                // fields as read.
                if ((string.IsNullOrEmpty(info.SetGetLookup_symbol) && !string.IsNullOrEmpty(info.SetGetScripCode)) && MdiTrading.CurrentExchanges.ContainsKey(info.SetGetExchange))
                {
                    this.a_ExgHelper = MdiTrading.CurrentExchanges[info.SetGetExchange];
                    SelectedSymbol symbol2 = this.a_ExgHelper.GetSymbolDetails(info.SetGetScripCode.Trim());
                    info.SetGetSeries = symbol2.strSeries;
                    info.SetGetLookup_symbol = symbol2.strSymbol;
                }
                info2.SetGetOrderinfo = info;
                return info2;
            }
            catch (Exception exception)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "FileOrder  Error " + exception.Message.ToString());
                return null;
            }
        }

        /// <summary>
        /// Maps an NSE comma line to an order: field 0 order number, 1 price condition, 2 side, 3
        /// symbol, 4 series, 5 time condition, 9 price, 10 trigger price, 11 quantity, 12 disclosed
        /// quantity, 13 custodian ID, 14 client type code, 15 client ID, 16 remarks. The last two
        /// fields are result columns written by UpdateNSEFileOrders. Product, segment and order
        /// source are fixed, and the scrip code is looked up from symbol and series through the
        /// "NSE" helper.
        /// </summary>
        private FileOrderInfo ParseNSEFileOrders(string OrderText, string FileName)
        {
            FileOrderInfo info = new FileOrderInfo();
            OrderInfo info2 = new OrderInfo();
            try
            {
                info.SetGetOrderText = OrderText;
                info.SetGetFileName = FileName;
                info.SetGetFileType = "NSE";
                string[] strArray = OrderText.Split(new char[] { ',' });
                // The key is FileName + "." + field 0, matching what UpdateNSEFileOrders builds
                // from the same field.
                info2.SetGetInternalTransID = FileName + "." + this.GetVal(strArray[0]);
                info2.SetGetExchange = "NSE";
                info2.SetGetPrice_cond = this.GetVal(strArray[1]);
                info2.SetGetBuy_sell = this.GetVal(strArray[2]);
                info2.SetGetLookup_symbol = this.GetVal(strArray[3]).ToString();
                info2.SetGetSeries = this.GetVal(strArray[4]).ToString();
                info2.SetGetTime_cond = this.GetVal(strArray[5]);
                // Time condition "5" also sets the IOC flag; the condition itself is still stored
                // as read.
                if (this.GetVal(strArray[5]).ToString() == "5")
                {
                    info2.SetGetbIOC = 1;
                }
                // The price is read unless field 1 is "1" (market). For a market order it stays at
                // its default.
                if (this.GetVal(strArray[1]).ToString() != "1")
                {
                    info2.SetGetPrice = this.GetVal(strArray[9]);
                }
                info2.SetGetTriggerPrice = this.GetVal(strArray[10]);
                info2.SetGetQty = this.GetVal(strArray[11]);
                info2.SetGetDiscQty = this.GetVal(strArray[12]);
                info2.SetGetCustodianID = this.GetVal(strArray[13]).ToString();
                // "1" gives PRO and "2" gives CLI; any other value leaves the client type unset.
                if (this.GetVal(strArray[14]).ToString() == "1")
                {
                    info2.SetGetClient_type = "PRO";
                }
                else if (this.GetVal(strArray[14]).ToString() == "2")
                {
                    info2.SetGetClient_type = "CLI";
                }
                info2.SetGetOrdering_client_id = this.GetVal(strArray[15]).ToString();
                info2.SetGetRemarks = this.GetVal(strArray[0x10]).ToString();
                info2.SetGetOrdering_User_id = MdiTrading.loginID;
                info2.SetGetProduct_type = "CASH";
                info2.SetGetSendOrderType = (int)MdiTrading.OrdType.New;
                if (int.Parse(MdiTrading.UserDetails.SetGetRoleID) >= 60)
                {
                    info2.SetGetChannel = OMSMessagingAPI.Messages.FieldType.ChannelValue.FLIP_CC;
                }
                else
                {
                    info2.SetGetChannel = OMSMessagingAPI.Messages.FieldType.ChannelValue.FLIP_THICK_TRD;
                }
                info2.SetGetSegment = OMSMessagingAPI.Messages.FieldType.SegmentValue.CM;
                info2.SetGetOrderSubType = "26";
                info2.SetGetorder_source = "FILE";
                SelectedSymbol symbol = new SelectedSymbol {
                    strExchange = "NSE",
                    strSymbol = info2.SetGetLookup_symbol,
                    strSeries = info2.SetGetSeries
                };
                // A missing "NSE" helper throws and the line is rejected with null.
                this.a_ExgHelper = MdiTrading.CurrentExchanges["NSE"];
                info2.SetGetScripCode = this.a_ExgHelper.GetScripCode(symbol);
                info.SetGetOrderinfo = info2;
                return info;
            }
            catch (Exception exception)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "FileOrder  Error " + exception.Message.ToString());
                return null;
            }
        }

        /// <summary>
        /// Appends one line to log\&lt;FileName&gt;&lt;FileNo&gt;.Fle: the original order text
        /// followed by OMS transaction ID, OMS error code, exchange transaction ID and exchange
        /// error code, separated by '|'. FileNo is set only for FLIP orders, so for BSE and NSE
        /// orders the name is just FileName plus the extension. Errors are only logged.
        /// </summary>
        public void WriteResultFile(FileOrderInfo m_FileInfo, string FilePath)
        {
            try
            {
                // File.AppendText creates the file when it does not exist yet.
                StreamWriter writer = File.AppendText(this.path + m_FileInfo.SetGetFileName + m_FileInfo.SetGetFileNo + ".Fle");
                writer.WriteLine(m_FileInfo.SetGetOrderText + "|" + m_FileInfo.SetGetFileOrderInfo.SetGetOMSTransId.ToString() + "|" + m_FileInfo.SetGetFileOrderInfo.SetGetOMSErrorCode.ToString() + "|" + m_FileInfo.SetGetFileOrderInfo.SetGetExgTransId + "|" + m_FileInfo.SetGetFileOrderInfo.SetGetExgErrorCode);
                writer.Close();
            }
            catch (Exception exception)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "FileOrder Temp file Writing Error " + exception.Message.ToString());
            }
        }

        /// <summary>
        /// Appends the order text to log\&lt;FileName&gt;&lt;FileNo&gt;.Txt with result fields 27
        /// to 30 filled in, the FLIP layout. The OMS transaction ID is written as a number, "0"
        /// when none, so field 27 is never blank and the written line reads as submitted to
        /// CheckSubmit and GetFileOrders. A line shorter than 31 fields throws and is only logged.
        /// </summary>
        public void WriteTempFile(FileOrderInfo m_FileInfo)
        {
            try
            {
                StreamWriter writer = File.AppendText(this.path + m_FileInfo.SetGetFileName + m_FileInfo.SetGetFileNo + ".Txt");
                string[] strArray = m_FileInfo.SetGetOrderText.Split(new char[] { '|' });
                strArray[0x1b] = m_FileInfo.SetGetFileOrderInfo.SetGetOMSTransId.ToString();
                strArray[0x1c] = m_FileInfo.SetGetFileOrderInfo.SetGetOMSErrorCode.ToString();
                strArray[0x1d] = m_FileInfo.SetGetFileOrderInfo.SetGetExgTransId;
                strArray[30] = m_FileInfo.SetGetFileOrderInfo.SetGetExgErrorCode;
                string str = string.Join("|", strArray);
                writer.WriteLine(str);
                writer.Close();
            }
            catch (Exception exception)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "FileOrder Temp file Writing Error " + exception.Message.ToString());
            }
        }

        /// <summary>
        /// Appends a fixed error banner line to the given file; failures are logged.
        /// </summary>
        private void WriteFileError(string Filepath)
        {
            try
            {
                StreamWriter writer = File.AppendText(Filepath);
                writer.WriteLine("***********************FILE FORMATE ERROR PLEASE CHECK THE FILE******************************");
                writer.Close();
            }
            catch (Exception exception)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "FileOrder Writing Error " + exception.Message.ToString());
            }
        }

        /// <summary>
        /// Rewrites a BSE file so that the line whose key (Filename + "." + field 9) equals
        /// OrderKey gets one result field appended, turning its 10 fields into 11 and marking it
        /// submitted for CheckSubmit and GetFileOrders. Other lines are kept, trimmed; blank lines
        /// are dropped. Returns false when the file is missing or on any error.
        /// </summary>
        public bool UpdateBSEFileOrders(ref Dictionary<string, FileOrderInfo> FileOrderDictionary, string FilePath, string Filename, string OrderKey)
        {
            try
            {
                if (!File.Exists(FilePath))
                {
                    MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Submitted file not found  Error ");
                    return false;
                }
                StreamReader reader = new StreamReader(FilePath);
                List<string> list = new List<string>();
                string str = "";
                string[] contents = null;
                string item = "";
                string text2 = "";
                while (reader.Peek() != -1)
                {
                    str = reader.ReadLine().Trim();
                    if (!string.IsNullOrEmpty(str))
                    {
                        contents = str.Split(new char[] { '|' });
                        // Built the same way as in ParseBSEFileOrders, so only the line that
                        // produced OrderKey matches.
                        text2 = Filename + "." + this.GetVal(contents[9]);
                        if (OrderKey != text2)
                        {
                            list.Add(str);
                        }
                        else
                        {
                            // Throws KeyNotFoundException when the key is absent from the
                            // dictionary, and the method returns false before anything is written.
                            FileOrderInfo info = FileOrderDictionary[text2];
                            // One field is appended: the OMS error code when it is nonzero,
                            // otherwise the exchange transaction ID, or the exchange error code
                            // when no ID was returned.
                            if (info.SetGetFileOrderInfo.SetGetOMSErrorCode == 0)
                            {
                                if (!string.IsNullOrEmpty(info.SetGetFileOrderInfo.SetGetExgTransId))
                                {
                                    item = str + "|" + info.SetGetFileOrderInfo.SetGetExgTransId;
                                    list.Add(item);
                                }
                                else
                                {
                                    item = str + "|" + info.SetGetFileOrderInfo.SetGetExgErrorCode;
                                    list.Add(item);
                                }
                            }
                            else
                            {
                                item = str + "|" + info.SetGetFileOrderInfo.SetGetOMSErrorCode;
                                list.Add(item);
                            }
                        }
                    }
                }
                reader.Close();
                // The file stays read-only between updates: the flag is cleared only for the write
                // and set again afterwards. If the write throws, the flag stays cleared.
                FileInfo info2 = new FileInfo(FilePath);
                info2.IsReadOnly = false;
                File.WriteAllLines(FilePath, list.ToArray());
                info2.IsReadOnly = true;
                return true;
            }
            catch (Exception exception)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "FileOrder  Error " + exception.Message.ToString());
                return false;
            }
        }

        /// <summary>
        /// FLIP counterpart of UpdateBSEFileOrders: the matching line, keyed by its own fields 1
        /// and 2 rather than by Filename, gets its result fields 27 to 30 replaced and is joined
        /// back with '|', keeping its field count. Reading, rewriting, the read-only flag and error
        /// handling work the same way.
        /// </summary>
        public bool UpdateFileOrders(ref Dictionary<string, FileOrderInfo> FileOrderDictionary, string FilePath, string Filename, string OrderKey)
        {
            try
            {
                if (!File.Exists(FilePath))
                {
                    MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Submitted file not found  Error ");
                    return false;
                }
                StreamReader reader = new StreamReader(FilePath);
                List<string> list = new List<string>();
                string str = "";
                string[] contents = null;
                string str2 = "";
                string item = "";
                while (reader.Peek() != -1)
                {
                    str = reader.ReadLine().Trim();
                    if (!string.IsNullOrEmpty(str))
                    {
                        contents = str.Split(new char[] { '|' });
                        str2 = contents[1].Trim() + "." + contents[2].Trim();
                        if (str2 != OrderKey)
                        {
                            list.Add(str);
                        }
                        else
                        {
                            FileOrderInfo info = FileOrderDictionary[str2];
                            // OMS transaction ID and error code are written only when nonzero, so
                            // a zero keeps what the line already holds; exchange fields 29 and 30
                            // are always overwritten.
                            if (info.SetGetFileOrderInfo.SetGetOMSTransId != 0L)
                            {
                                contents[0x1b] = info.SetGetFileOrderInfo.SetGetOMSTransId.ToString();
                            }
                            if (info.SetGetFileOrderInfo.SetGetOMSErrorCode != 0)
                            {
                                contents[0x1c] = info.SetGetFileOrderInfo.SetGetOMSErrorCode.ToString();
                            }
                            contents[0x1d] = info.SetGetFileOrderInfo.SetGetExgTransId;
                            contents[30] = info.SetGetFileOrderInfo.SetGetExgErrorCode;
                            item = string.Join("|", contents);
                            list.Add(item);
                        }
                    }
                }
                reader.Close();
                FileInfo info2 = new FileInfo(FilePath);
                info2.IsReadOnly = false;
                File.WriteAllLines(FilePath, list.ToArray());
                info2.IsReadOnly = true;
                return true;
            }
            catch (Exception exception)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "FileOrder  Error " + exception.Message.ToString());
                return false;
            }
        }

        /// <summary>
        /// NSE counterpart of UpdateBSEFileOrders: the matching line, keyed by Filename + "." +
        /// field 0, gets its last two comma fields set, the second-to-last to the exchange
        /// transaction ID and the last to an error code, then is joined back with ','.
        /// </summary>
        public bool UpdateNSEFileOrders(ref Dictionary<string, FileOrderInfo> FileOrderDictionary, string FilePath, string Filename, string OrderKey)
        {
            try
            {
                if (!File.Exists(FilePath))
                {
                    MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Submitted file not found  Error ");
                    return false;
                }
                StreamReader reader = new StreamReader(FilePath);
                List<string> list = new List<string>();
                string str = "";
                string[] contents = null;
                string str2 = "";
                string item = "";
                while (reader.Peek() != -1)
                {
                    str = reader.ReadLine().Trim();
                    if (!string.IsNullOrEmpty(str))
                    {
                        contents = str.Split(new char[] { ',' });
                        str2 = Filename + "." + this.GetVal(contents[0]);
                        if (str2 != OrderKey)
                        {
                            list.Add(str);
                        }
                        else
                        {
                            FileOrderInfo info = FileOrderDictionary[str2];
                            // With no OMS error the last field takes the exchange error code; with
                            // one it takes the OMS code. Where no exchange ID exists the
                            // second-to-last field is filled with spaces, which trim to blank, so
                            // the pending check then rests on the last field alone.
                            if (info.SetGetFileOrderInfo.SetGetOMSErrorCode == 0)
                            {
                                if (string.IsNullOrEmpty(info.SetGetFileOrderInfo.SetGetExgTransId))
                                {
                                    contents[contents.Length - 2] = "                ";
                                }
                                else
                                {
                                    contents[contents.Length - 2] = info.SetGetFileOrderInfo.SetGetExgTransId;
                                }
                                contents[contents.Length - 1] = info.SetGetFileOrderInfo.SetGetExgErrorCode;
                            }
                            else
                            {
                                contents[contents.Length - 1] = info.SetGetFileOrderInfo.SetGetOMSErrorCode.ToString();
                                contents[contents.Length - 2] = "                ";
                            }
                            item = string.Join(",", contents);
                            list.Add(item);
                        }
                    }
                }
                reader.Close();
                FileInfo info2 = new FileInfo(FilePath);
                info2.IsReadOnly = false;
                File.WriteAllLines(FilePath, list.ToArray());
                info2.IsReadOnly = true;
                return true;
            }
            catch (Exception exception)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "FileOrder  Error " + exception.Message.ToString());
                return false;
            }
        }

        /// <summary>
        /// Turns "dd/mm/yyyy" into the day, then the MonthType name for the month number, then the
        /// year from its third character on; a four-digit year keeps its last two digits. Empty
        /// text or text without '/' is returned unchanged. A non-numeric month, a missing year part
        /// or a year shorter than two characters logs an error and returns null.
        /// </summary>
        private string GetFormatedDate(string strdate)
        {
            try
            {
                if (!string.IsNullOrEmpty(strdate))
                {
                    string[] strArray = strdate.Split(new char[] { '/' });
                    if (strArray.Length > 1)
                    {
                        return (strArray[0] + ((MonthType) int.Parse(strArray[1])).ToString() + strArray[2].Substring(2));
                    }
                }
                return strdate;
            }
            catch (Exception exception)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Date Convertion  Error " + exception.Message.ToString());
                return null;
            }
        }

        /// <summary>
        /// Right-pads the trimmed value with spaces to TotalLength: "AB" with 5 gives "AB   ". Null
        /// counts as empty, and a value longer than TotalLength is returned trimmed but not cut.
        /// </summary>
        private string SetFormatedValue(string Data, int TotalLength)
        {
            if (Data == null)
            {
                Data = "";
            }
            Data = Data.Trim();
            string str = Data;
            if (Data.Length <= TotalLength)
            {
                for (int i = Data.Length; i < TotalLength; i++)
                {
                    str = str + " ";
                }
                return str;
            }
            return Data;
        }
    }

    /// <summary>
    /// Result of submitting one file order. The update methods read an OMS error code of 0 as no
    /// OMS error, an OMS transaction ID of 0 as none assigned, and an empty exchange transaction ID
    /// as none returned.
    /// </summary>
    public class FileOrderStatus
    {
        private int OrderSlno;
        private string InternalId;
        private int OMSErrorCode;
        private long OMSTransId;
        private string ExgErrorCode;
        private string ExgTransId;
        private bool Updated;

        public int SetGetOrderSlno
        {
            get
            {
                return this.OrderSlno;
            }
            set
            {
                this.OrderSlno = value;
            }
        }

        public string SetGetInternalId
        {
            get
            {
                return this.InternalId;
            }
            set
            {
                this.InternalId = value;
            }
        }

        public int SetGetOMSErrorCode
        {
            get
            {
                return this.OMSErrorCode;
            }
            set
            {
                this.OMSErrorCode = value;
            }
        }

        public long SetGetOMSTransId
        {
            get
            {
                return this.OMSTransId;
            }
            set
            {
                this.OMSTransId = value;
            }
        }

        public string SetGetExgErrorCode
        {
            get
            {
                return this.ExgErrorCode;
            }
            set
            {
                this.ExgErrorCode = value;
            }
        }

        public string SetGetExgTransId
        {
            get
            {
                return this.ExgTransId;
            }
            set
            {
                this.ExgTransId = value;
            }
        }

        public bool SetGetUpdated
        {
            get
            {
                return this.Updated;
            }
            set
            {
                this.Updated = value;
            }
        }
    }

    /// <summary>
    /// Pairs the raw line of an order file with its parsed OrderInfo and its submission status.
    /// OrderText and FileName are what the write methods reproduce; FileNo is set only by the FLIP
    /// parser.
    /// </summary>
    public class FileOrderInfo
    {
        private string FileName;
        private string FileNo;
        private string FileType;
        public bool isExgUpdation = false;
        private OrderInfo m_Orderinfo;
        /// <summary>
        /// Created with the object, so the write and update methods can read status fields without
        /// a null check unless a caller replaces it with null.
        /// </summary>
        private FileOrderStatus m_FileOrderInfo = new FileOrderStatus();
        private string OrderText = "";

        public string SetGetFileName
        {
            get
            {
                return this.FileName;
            }
            set
            {
                this.FileName = value;
            }
        }

        public string SetGetFileNo
        {
            get
            {
                return this.FileNo;
            }
            set
            {
                this.FileNo = value;
            }
        }

        public string SetGetFileType
        {
            get
            {
                return this.FileType;
            }
            set
            {
                this.FileType = value;
            }
        }

        public OrderInfo SetGetOrderinfo
        {
            get
            {
                return this.m_Orderinfo;
            }
            set
            {
                this.m_Orderinfo = value;
            }
        }

        public FileOrderStatus SetGetFileOrderInfo
        {
            get
            {
                return this.m_FileOrderInfo;
            }
            set
            {
                this.m_FileOrderInfo = value;
            }
        }

        public string SetGetOrderText
        {
            get
            {
                return this.OrderText;
            }
            set
            {
                this.OrderText = value;
            }
        }
    }

    /// <summary>
    /// A System.Timers.Timer that also carries a key string, empty by default.
    /// </summary>
    public class FTimer : System.Timers.Timer
    {
        private string OrderKey = "";

        public FTimer(int interval)
        {
            // Zero or negative intervals are ignored and the base timer keeps its default
            // interval.
            if (interval > 0)
            {
                base.Interval = interval;
            }
        }

        public string SetGetKey
        {
            get
            {
                return this.OrderKey;
            }
            set
            {
                this.OrderKey = value;
            }
        }
    }
}
