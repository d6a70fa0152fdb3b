/*
 * Describes one chartable instrument by venue, category and token, and turns those numbers into
 * the keys a chart control needs: an end-of-day signature, cached file names and request addresses
 * built from templates held as static settings on MdiTrading. The two full constructors compute
 * the signature once through mkEODSig, so changing Venue, Category or Token afterwards does not
 * refresh EODSignature. GetSymbol and ChangeSymbol open a symbol search dialog. getSelectedSymbol
 * turns the first pick into a new instance by looking up its exchange in
 * MdiTrading.CurrentExchanges and the index table on ExchangeHelper. Venue 1, category 1 symbols
 * also carry an EOD token that CAToken and the venue 1 file names read.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ChartsData;
using CA;
using System.ComponentModel;

namespace Trading
{
    public class FlipTickChartSymbol : ChartSymbol
    {
        private int venue; //Nse = 1 , Cme = 2
        private int category; //Spot=1 ,Forward = 2 Future = 3 and Index = 4 Options
        private int token; //Scrip code
        private string name; //Name shown on chart
        private string eodSig; //EODSignature
        public string Exchange;

        //To Graph CA or any other index, we need to have a EODToken.
        //eg. security that is listed on NSE and BSE will have same token on both
        //exchnage, we send only NSE token. EODToken is the BSE token for that symbol.
        public string ScripCode;
        /// <summary>
        /// Zero unless setEODToken (run from the constructors) or SetEODToken assigned it; the
        /// venue 1 file name methods fall back to token while it is zero.
        /// </summary>
        private int eodToken;

        /// <summary>
        /// underling and Unname identify the underlying instrument, and each full constructor sets
        /// only one of them. Venue 3 category 1 signatures and venue 3 file names use underling
        /// when it is non-zero, otherwise Unname.
        /// </summary>
        private int underling;
        private string Unname;
        private MdiTrading frmMain;
        /// <summary>
        /// Sets only the owning form, so the signature stays null until assigned. getSelectedSymbol
        /// and the Symbol copy start from this constructor and fill fields afterwards.
        /// </summary>
        public FlipTickChartSymbol(MdiTrading frm)
        {
            this.frmMain = frm;
        }
        /// <summary>
        /// Returns a new copy of the venue, category, token, name, signature, EOD token,
        /// underlying and underlying name. The exchange and scrip code are not copied.
        /// </summary>
        public FlipTickChartSymbol Symbol
        {
            get
            {
                FlipTickChartSymbol ftc = new FlipTickChartSymbol(frmMain);
                ftc.venue = this.venue;
                ftc.category = this.category;
                ftc.token = this.token;
                ftc.name = this.name;
                ftc.eodSig = this.eodSig;
                ftc.eodToken = this.eodToken;
                ftc.underling = this.underling;
                ftc.Unname = this.Unname;
                return ftc;
            }
        }

        /// <summary>
        /// Takes the underlying as a name, which venue 3 keys use when no underlying token is set;
        /// mkEODSig runs last so it sees every field.
        /// </summary>
        public FlipTickChartSymbol(int venue, int category, int token, string name, string uname, MdiTrading frm)
        {
            this.frmMain = frm;
            this.venue = venue;
            this.category = category;
            this.token = token;
            this.name = name;
            Unname = uname;
            mkEODSig();
        }
        /// <summary>
        /// Takes the underlying as a token. Unname stays null here, so a venue 3 option symbol
        /// built this way gets the signature "3.2." with nothing after it.
        /// </summary>
        public FlipTickChartSymbol(int venue, int category, int token, string name, int ut, MdiTrading frm)
        {
            frmMain = frm;
            this.venue = venue;
            this.category = category;
            this.token = token;
            this.name = name;
            underling = ut;
            mkEODSig();
        }
        /// <summary>
        /// Acts only for venue 1, category 1: the EOD token becomes the symbol's own token and the
        /// signature is fixed to venue 1, category 1, so token 2885 gives "1.1.2885".
        /// </summary>
        private void setEODToken()
        {
            if (IsNSEStock())
            {
                int bseToken = token;
                int btToken = EQBE.MappedToken(bseToken);
                if (btToken != 0)
                    bseToken = btToken;

                eodToken = token;//passing NSE token in EODToken. Token for BSE should be added and used for BSE
                eodSig = "1.1." + token; //explained above
            }
        }
        /// <summary>
        /// Builds eodSig as venue.category.key. Venues 1 and 2 use the token outside the
        /// setEODToken case, so venue 2, category 3, token 500 gives "2.3.500". Venue 3 uses the
        /// underlying, writing category 1 as 3.1 and every other category as 3.2. Other venues use
        /// the name, or the token for category 2, so venue 4, category 1, name "ABC" gives
        /// "4.1.ABC".
        /// </summary>
        private void mkEODSig()
        {
            switch (venue)
            {
                case 1:
                    {
                        if (IsNSEStock())
                        {
                            setEODToken();
                        }
                        else
                        {
                            eodSig = venue + "." + category + "." + token;
                        }
                        break;
                    }
                case 2:
                    {
                        eodSig = venue + "." + category + "." + token;
                        break;
                    }
                case 3:
                    {
                        if (category == 1)
                        {
                            //futures
                            if (underling == 0)
                                eodSig = "3.1." + Unname;
                            else
                                eodSig = "3.1." + underling;

                        }
                        else
                        {
                            //options
                            eodSig = "3.2." + Unname;
                        }
                        break;
                    }
                default:
                    {
                        string toBeUsed;
                        toBeUsed = name;

                        if (category == 2)
                            toBeUsed = token.ToString();

                        eodSig = venue + "." + category + "." + toBeUsed;
                        break;
                    }
            }
        }

        public int Venue
        {
            get
            {
                return venue;
            }
            set
            {
                venue = value;
            }
        }

        public int Category
        {
            get
            {
                return category;
            }
            set
            {
                category = value;
            }
        }

        public int Token
        {
            get
            {
                return token;
            }
            set
            {
                token = value;
            }
        }

        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }

        public string EODSignature
        {
            get
            {
                return eodSig;
            }
            set
            {
                eodSig = value;
            }
        }

        public override string ToString()
        {
            return name;
        }

        public string SymbolName()
        {
            return name;
        }

        /// <summary>
        /// When no "=D" is present, every '=' in the template is rewritten to "=D,". {0} is then
        /// filled with the signature and {1} with pos, and "=D," switches to "=F," for category 1
        /// on venues above 2. With cmd={0},{1}, signature "4.1.ABC" and pos 5, the result holds
        /// cmd=F,4.1.ABC,5. An empty template stays empty through the rewrite and is returned
        /// unformatted.
        /// </summary>
        public string GetEODURL(int pos)
        {
            string url = MdiTrading.EODCHARTURL;

            if (!url.Contains("=D")) { url = url.Replace("=", "=D,"); }

            if (url == "")
                return url;

            url = string.Format(url, eodSig, pos);
            if (category == 1 && venue > 2)
                url = url.Replace("=D,", "=F,");
            return url;
        }

        /// <summary>
        /// Fills placeholders {0} to {3} with venue, category, token and pos; an empty template
        /// returns an empty string.
        /// </summary>
        public string GetIntradayURL(int pos)
        {
            string url = "";
            url = MdiTrading.INTRADAYCHARTURL;
            if (url == "")
                return "";
            return string.Format(url, venue, Category, token, pos);
        }
        //Symbol types that are allowed to graph CorporateActions and Split markers. 
        public bool CAAllowed()
        {
            switch (venue)
            {
                case 1:
                case 2:
                case 3:
                    return true;
                default:
                    return true;
            }
        }

        //Adjust the EODToken as required for corporate Actions.
        //For showing the BSE CA we added the EODtoken of NSE.
        public int CAToken()
        {
            return eodToken;
        }

        //Returns name of the file that is cached locally.
        public string GetNameForSavedFile()
        {
            // Gives venue.category.key with no extension. Venue 1 category 1 uses be2eq, and venue
            // 3 category 1 uses the underlying token or name. Other category 1 symbols outside
            // venue 2 use the name, and everything else uses the token, so venue 2, category 1,
            // token 500 gives "2.1.500".
            string fn = venue + "." + category + ".";
            if (category == 1 && venue == 1)
            {
                fn = fn + be2eq();
            }
            else if (category == 1 && venue == 3)
            {
                if (underling == 0)
                    fn = fn + Unname;
                else
                    fn = fn + underling;
            }
            else if (category == 1 && venue != 2)
            {
                fn = fn + name;
            }
            else
            {
                fn = fn + token;
            }
            return fn;
        }
        /// <summary>
        /// A zero from EQBE.MappedToken is treated as no mapping, and the symbol's own token is
        /// used instead.
        /// </summary>
        private string be2eq()
        {
            int eqToken = EQBE.MappedToken(token);
            if (eqToken == 0)
                eqToken = token;

            return eqToken.ToString();
        }

        /// <summary>
        /// Venue 1 names use the EOD token once it was set by the NSE stock path or SetEODToken,
        /// and the token otherwise. The other venues follow the same keys as the signature.
        /// </summary>
        public string GetEODFileName()
        {
            // For venues other than 1 to 3, the default case keys category 1 on the name and all
            // other categories on the token. mkEODSig uses the token only for category 2, so venue
            // 4, category 3 yields a signature with the name but a file named by the token.
            string returnName = "{0}.{1}.{2}.txt";
            switch (venue)
            {
                case 1:
                    {
                        return string.Format(returnName, venue, category, (eodToken != 0) ? eodToken : token);
                    }
                case 2:
                    {
                        return string.Format(returnName, venue, category, token);
                    }
                case 3:
                    {
                        return string.Format(returnName, venue, category, ((underling == 0) ? Unname : underling.ToString()));
                    }
                default:
                    {
                        return string.Format(returnName, venue, category, ((category == 1) ? name : token.ToString()));
                    }
            }
        }

        public bool IsNSEStock()
        {
            return (venue == 1 && category == 1);
        }

        public int GetToken()
        {
            return token;
        }

        private static string eod = @"http://chart.example/mcs/eod.aspx?cmd=D,{0},{1}";
        private static string iurl = @"http://chart.example/mcs/bds.aspx?cmd=G,{0},{1}.{2},{3}";

        public void SetEODToken(int token)
        {
            eodToken = token;
        }

        /// <summary>
        /// Shows the search dialog modally over form and reads its selection after it closes. Only
        /// the first pick is used, and a conversion error from getSelectedSymbol is swallowed, so
        /// the result is null when nothing usable was chosen.
        /// </summary>
        public ChartSymbol GetSymbol(Form form)
        {
            CommonSymbolSearchChart symSearch = new CommonSymbolSearchChart(Convert.ToInt32(100));
            symSearch.Icon = frmMain.Icon;
            symSearch.ShowDialog(form);
            List<SelectedSymbol> SearchedSym = symSearch.a_AddSym;
            FlipTickChartSymbol ftcs = null;

            if (SearchedSym != null && SearchedSym.Count > 0)
            {
                try
                {
                    ftcs = getSelectedSymbol(SearchedSym[0]);
                }
                catch (Exception ex) { }
            }
            return ftcs;
        }

        /// <summary>
        /// The symbol built from the first pick is handed to the control.
        /// </summary>
        public void ChangeSymbol(IChangeSymbol control)
        {
            // Follows the same dialog flow as GetSymbol, owned by the control's frame; when no
            // symbol results, the control is left unchanged.
            CommonSymbolSearchChart symSearch = new CommonSymbolSearchChart(Convert.ToInt32(100));
            symSearch.Icon = frmMain.Icon;
            symSearch.ShowDialog(control.Frame);
            List<SelectedSymbol> SearchedSym = symSearch.a_AddSym;
            if (SearchedSym != null && SearchedSym.Count > 0)
            {
                try
                {
                    FlipTickChartSymbol ftcs = getSelectedSymbol(SearchedSym[0]);
                    if (ftcs != null)
                        control.SetSymbol(ftcs);
                }
                catch (Exception ex) { }
            }
        }

        public string DisplayName()
        {
            return name;
        }

        public int GetPriceScale()
        {
            return 100;
        }

        /// <summary>
        /// Checks the exchange key before the symbol key, so an unknown exchange returns false
        /// instead of throwing; getIndexCode relies on this check having passed.
        /// </summary>
        private bool symbolIsIndex(string Exchange, string Name)
        {
            if (!(ExchangeHelper.IndexHelpDictionary.ContainsKey(Exchange)))
                return false;

            return ExchangeHelper.IndexHelpDictionary[Exchange].IndexAndSubject.ContainsKey(Name);
        }

        private FlipTickChartSymbol getSelectedSymbol(SelectedSymbol rec)
        {
            if (rec != null)
            {
               
                string strScripCode;
                string strVenue;
                string GSS;
                string ScripCode;
                int intCategory;
                ExchangeHelper objExgInfo = null;


                string OptType;

                // An exchange missing from MdiTrading.CurrentExchanges yields null before any
                // parsing.
                String Exgkey = rec.strExchange;
                if (MdiTrading.CurrentExchanges.ContainsKey(Exgkey))
                {
                    objExgInfo = MdiTrading.CurrentExchanges[Exgkey];
                }
                else
                {
                    return null;
                }

                // For an index the stored code is trimmed: up to two leading dot-separated parts
                // are dropped, then the first two characters. So "A.B.XY123" becomes "B.XY123",
                // then "XY123", then "123". The second dot is only looked for past position 0, and
                // a code shorter than two characters is kept as is when Substring throws.
                if (symbolIsIndex(Exgkey, rec.strSymbol))
                {
                    strScripCode = getIndexCode(Exgkey, rec.strSymbol);

                    int pos = strScripCode.IndexOf('.');
                    if (pos >= 0)
                    {
                        if (pos >= 0)
                            strScripCode = strScripCode.Substring(pos + 1);

                        if (strScripCode.IndexOf('.') > 0)
                            pos = strScripCode.IndexOf('.');
                        else
                            pos = -1;

                        if (pos >= 0)
                            strScripCode = strScripCode.Substring(pos + 1);
                    }

                    // The exchange prefix minus its last character must parse as an integer venue
                    // later, or the Convert calls below throw to the caller.
                    strVenue = objExgInfo.SetGetExgPrefix;
                    strVenue = strVenue.Substring(0, strVenue.Length - 1);

                    try
                    {
                        strScripCode = strScripCode.Substring(2);
                    }
                    catch { }

                    ScripCode = strScripCode;
                    // Index symbols get category 3, and everything else gets category 1.
                    intCategory = 3;
                }
                else
                { 
                    strScripCode = objExgInfo.GetScripCode(rec);
                    ScripCode = "1." + strScripCode;

                    strVenue = objExgInfo.SetGetExgPrefix;
                    strVenue = strVenue.Substring(0, strVenue.Length - 1);
                    intCategory = 1;
                }

                // The display name joins option type, strike, expiry, instrument type, symbol and
                // series with spaces and appends " - " and the exchange, so empty fields leave
                // double spaces.
                string symbolName = rec.strOptType + " " + rec.strStrike + " " + rec.strExpDate + " " + rec.strInstType + " " + rec.strSymbol + " " + rec.strSeries + " - " + rec.strExchange;

                FlipTickChartSymbol symbol = new FlipTickChartSymbol(this.frmMain);

                symbol.Venue = System.Convert.ToInt32(strVenue);
                symbol.Category = System.Convert.ToInt32(intCategory);
                symbol.Token = System.Convert.ToInt32(strScripCode);
                symbol.Name = symbolName;
                                
                // Every branch rebuilds the symbol with a full constructor so mkEODSig runs; the
                // setters that follow assign the values the constructor already received. Futures
                // on venues 4 to 8, and futures whose instrument type contains IDX, carry the
                // underlying by name. Other futures carry the underlying's token from
                // GetUnderlyingCMScripCode, which must parse as an integer.
                if (rec.strInstType.StartsWith("FUT"))
                {
                    
                    if (strVenue == "4" || strVenue == "6" || strVenue == "5" || strVenue == "7" || strVenue == "8")
                    {
                        symbol = new FlipTickChartSymbol(System.Convert.ToInt32(strVenue), System.Convert.ToInt32(intCategory), System.Convert.ToInt32(strScripCode), symbolName, rec.strSymbol, this.frmMain);
                        symbol.Venue = System.Convert.ToInt32(strVenue);
                        symbol.Category = System.Convert.ToInt32(intCategory);
                        symbol.Token = System.Convert.ToInt32(strScripCode);
                        symbol.Name = symbolName;
                                }
                    
                    else if (rec.strInstType.Contains("IDX"))
                    {
                        symbol = new FlipTickChartSymbol(System.Convert.ToInt32(strVenue), System.Convert.ToInt32(intCategory), System.Convert.ToInt32(strScripCode), symbolName, rec.strSymbol, this.frmMain);
                        symbol.Venue = System.Convert.ToInt32(strVenue);
                        symbol.Category = System.Convert.ToInt32(intCategory);
                        symbol.Token = System.Convert.ToInt32(strScripCode);
                        symbol.Name = symbolName;
                        
                          }
                    else
                    {
                        string strScripCode1 = objExgInfo.GetUnderlyingCMScripCode(rec.strSymbol);
                     symbol = new FlipTickChartSymbol(System.Convert.ToInt32(strVenue), System.Convert.ToInt32(intCategory), System.Convert.ToInt32(strScripCode), symbolName, System.Convert.ToInt32(strScripCode1), this.frmMain);
                        symbol.Venue = System.Convert.ToInt32(strVenue);
                        symbol.Category = System.Convert.ToInt32(intCategory);
                        symbol.Token = System.Convert.ToInt32(strScripCode);
                        symbol.Name = symbolName;
                          }
                    
                }
                else
                {
                    // Non-futures get an empty underlying name, which only the venue 3 branches
                    // read.
                    symbol = new FlipTickChartSymbol(System.Convert.ToInt32(strVenue), System.Convert.ToInt32(intCategory), System.Convert.ToInt32(strScripCode), symbolName, "", this.frmMain);
                    symbol.Venue = System.Convert.ToInt32(strVenue);
                    symbol.Category = System.Convert.ToInt32(intCategory);
                    symbol.Token = System.Convert.ToInt32(strScripCode);
                    symbol.Name = symbolName;
                }
                // The ticks address takes the scrip code from ScripCode.
                symbol.ScripCode = strScripCode;
                return symbol;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Stores the current template in the static ticks field, shared by every instance, and
        /// fills in venue, category, ScripCode and seq. When the template is empty, whatever ticks
        /// held from an earlier call is returned without formatting.
        /// </summary>
        public string TicksURL(int seq)
        {
            string url = MdiTrading.INTRADAYTICKCHARTURL;
            if (url == "")
                return ticks;
            ticks = MdiTrading.INTRADAYTICKCHARTURL;
            return string.Format(ticks, venue, category, ScripCode, seq);
        }

        private string getIndexCode(string Exchange, string Name)
        {
            return ExchangeHelper.IndexHelpDictionary[Exchange].IndexAndSubject[Name];
        }

        public int GetVenue()
        {
            return venue;
        }

        /// <summary>
        /// Refreshes the shared static ihu from MdiTrading on each call, falling back to the
        /// built-in base when the setting is empty. It returns a template whose {0} and {1} the
        /// caller fills, so venue 2, category 1 gives the base followed by /{0}/2.1.{1}.pcx.
        /// </summary>
        public string GetIntradayHistoryURI()
        {
            ihu = MdiTrading.INTRADAYHISTORYCHARTURL;
            if (string.IsNullOrEmpty(ihu))
            {
                ihu = @"http://chart.example/MCS/history/";
            }
            string uri = ihu + @"/{0}/";
            uri += venue + "." + category + ".{1}.pcx";
            return uri;
        }

        /// <summary>
        /// Uses the same keys as GetEODFileName with a .pcx extension, so venue 1 prefers a
        /// non-zero EOD token over the token.
        /// </summary>
        public string GetIntradayFileName()
        {
            string fileName = "{0}.{1}.{2}.pcx";
            switch (venue)
            {
                case 1:
                    {
                        return string.Format(fileName, venue, category, (eodToken != 0) ? eodToken : token);
                    }
                case 2:
                    {
                        return string.Format(fileName, venue, category, token);
                    }
                case 3:
                    {
                        return string.Format(fileName, venue, category, ((underling == 0) ? Unname : underling.ToString()));
                    }
                default:
                    {
                        return string.Format(fileName, venue, category, ((category == 1) ? name : token.ToString()));
                    }
            }
        }


        private static string ticks = "";

        private static string ihu = @"http://chart.example/MCS/history/";
    }//End FlipTickChartSymbol
}
