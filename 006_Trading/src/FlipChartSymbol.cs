/*
 * Describes one chart instrument by venue, category and token, and turns those values into
 * end-of-day signatures, download URLs and local file names. The constructors store the
 * identifiers and call mkEODSig, which fixes eodSig and, for NSE and NSX, eodToken; the URL and
 * file-name methods then read those fields. GetSymbol and ChangeSymbol show a modal symbol-search
 * dialog and pass its first selection to getSelectedSymbol, which builds a new instance from
 * exchange lookups. The tick and intraday-history URL methods read and overwrite static templates,
 * so every instance shares those strings.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Charts;
using Charts.ManagedSymbols;
using ChartsData;

namespace Trading
{
    //--------------------------------------------------------------------
    public class FlipChartSymbol : ChartSymbol
    {
        /// <summary>
        /// Venue, category and token identify the instrument; every signature, URL and file name
        /// below is built from them.
        /// </summary>
        private int     venue = 0;
        private int     category = 0;
        private int     token = 0;

        /// <summary>
        /// Display text returned by ToString, SymbolName and DisplayName; getSelectedSymbol fills
        /// it with a descriptive string.
        /// </summary>
        private string  name;
        /// <summary>
        /// End-of-day signature in "venue.category.id" form, set by mkEODSig and formatted into
        /// GetEODURL.
        /// </summary>
        private string  eodSig;


        public string Exchange;
        public string ScripCode;

        /// <summary>
        /// Token used for NSE end-of-day and intraday file names and returned by CAToken; set
        /// through SetEODToken or setEODToken.
        /// </summary>
        private int eodToken = 0;
        /// <summary>
        /// Nonzero value replaces Unname as the identifier in BSE signatures and file names.
        /// </summary>
        private int underling = 0;  // for BSE
        /// <summary>
        /// Symbol text used as the identifier whenever a branch needs a name rather than a number,
        /// such as BSE with underling 0.
        /// </summary>
        private string Unname;
        
        private MdiTrading frmMain = null;
        

        #region WHAT IS THIS ?
            private static string eod = "http://chart.example/mcs/eod.aspx?cmd=D,{0},{1}";     // sig, maxdays
   
            private static string iurl = "http://chart.example/mcs/bds.aspx?cmd=G,{0},{1}.{2},{3}";    // v.c.t,bars
        #endregion

        /// <summary>
        /// Shared across instances; TicksURL stores the last tick template here and returns it
        /// unformatted when the setting is empty.
        /// </summary>
        private static string ticks = "";

        /// <summary>
        /// Shared across instances; GetIntradayHistoryURI overwrites it on each call.
        /// </summary>
        private static string ihu = "http://chart.example/MCS/history/";

        //----------------------------------------------------------------------
        public FlipChartSymbol(MdiTrading frm)
        {
            // Kept only so the search dialogs can reuse the main window's icon.
            frmMain = frm;
        }
        //------------------------------------------------------------------
        public FlipChartSymbol Symbol
        {
            // venue, category, token, name, eodSig, eodToken, underling and Unname are copied.
            // Exchange and ScripCode start at their defaults in the copy.
            get 
            { 
                // Builds a copy through the object initializer, which assigns the private fields
                // directly, so mkEODSig is not run again and the copied eodSig stays as it was.
                return new FlipChartSymbol(frmMain) 
                { 
                    venue = this.venue, 
                    category = this.category, 
                    token = this.token, 
                    name = this.name, 
                    eodSig = this.eodSig, 
                    eodToken = this.eodToken, 
                    underling = this.underling, 
                    Unname = this.Unname 
                }; 
            }
        }
        //----------------------------------------------------------------------
        public FlipChartSymbol(int venue, int category, int token, string name,string uname, MdiTrading frm)
        {
            frmMain = frm;
            this.venue = venue;
            this.category = category;
            this.token = token;
            this.name = name;
            this.Unname = uname;
            
            // Runs after all identifiers are set, because the signature depends on venue,
            // category, token and Unname; underling stays 0 here, so a BSE equity gets its
            // signature from uname.
            mkEODSig();
        }
        //----------------------------------------------------------------------
        public FlipChartSymbol(int venue, int category, int token, string name, int ut, MdiTrading frm)
        {
            frmMain = frm;
            this.venue = venue;
            this.category = category;
            this.token = token;
            this.name = name;
            this.underling = ut;

            // Unname stays null in this overload, so a BSE equity with ut 0 gets a signature
            // ending in an empty name.
            mkEODSig();
        }
        //----------------------------------------------------------------------
        private void setEODToken()
        {
            // Only NSE equities are remapped; for any other instrument neither eodToken nor eodSig
            // is touched here.
            if (this.IsNSEStock())
            {
                int tok = token;
                // A result of 0 means no mapping exists, so the raw token is kept.
                int map = CA.EQBE.MappedToken(tok);

                if (map != 0)
                {
                    tok = map;
                }
                eodToken = tok;
                // Example: token 500 mapped to 700 gives eodSig "1.1.700".
                eodSig = "1.1." + eodToken;
            }
        }
        //----------------------------------------------------------------------
        private void mkEODSig()
        {
            string uc;
            switch (venue)
            {
                // NSE equities take the mapped-token signature from setEODToken; other NSE
                // categories use the raw "venue.category.token" form.
                case (int)eFileType.VENUE_NSE:
                    if (this.IsNSEStock())
                    {
                        setEODToken();
                    }
                    else
                    {
                        eodSig = venue + "." + category + "." + token;
                    }
                    // Runs after either NSE branch, so eodToken ends up as the raw token while
                    // eodSig can still hold the mapped one.
                    SetEODToken(token);
                    break;
                case (int)eFileType.VENUE_NSX:
                    eodSig = venue + "." + category + "." + token;
                    SetEODToken(token);
                    break;
                case (int)eFileType.VENUE_BSE:
                    // BSE signatures are built from underling or Unname rather than token, and
                    // eodToken is left unchanged in this branch.
                    if (category == (int)eFileType.CATEGORY_EQUITY)
                    {
                        if (underling == 0)
                        {
                            eodSig = "3.1." + Unname;
                        }
                        else
                        {
                            eodSig = "3.1." + underling;
                        }
                    }
                    else
                    {
                        eodSig = "3.2." + Unname;
                    }
                    break;
                // For other venues the id is Unname, except in category 2, where the token is
                // used: venue 9, category 2, token 42 gives "9.2.42".
                default:
                    uc = Unname;
                    if (category == 2)
                    {
                        uc = token.ToString();
                    }
                    eodSig = venue + "." + category + "." + uc;
                    break;
            }
        }
        //------------------------------------------------------------------
        public int Venue
        {
            set { venue = value; }
            get { return venue; }
        }
        //------------------------------------------------------------------
        public int Category
        {
            set { category = value; }
            get { return category; }
        }
        //------------------------------------------------------------------
        public int Token
        {
            set { token = value; }
            get { return token; }
        }
        //------------------------------------------------------------------
        public string Name
        {
            set { name = value; }
            get { return name; }
        }
        //------------------------------------------------------------------
        public string EODSignature
        {

            get { return eodSig; }
            set { eodSig = value; }
        }
        //------------------------------------------------------------------
        public int Underling
        {
            set { underling = value; }
            get { return underling; }
        }
        //------------------------------------------------------------------
        public override string ToString()
        {
            return name;
        }
        //------------------------------------------------------------------
        public string SymbolName()
        {
            return name;
        }
        //------------------------------------------------------------------
        public string GetEODURL(int pos)
        {// v. c. t. bars
            string url;
            url = MdiTrading.EODCHARTURL;
            // A configured template without "=D" has "D," inserted after every "="; for example
            // "eod?cmd={0},{1}" becomes "eod?cmd=D,{0},{1}".
            if (!url.Contains("=D"))
            {
                url = url.Replace("=", "=D,");
            }
            // An empty setting gives back an empty string instead of a formatted URL, which
            // callers treat as the feature being off.
            if (url == "")          // return -> radio buttons = off
            {
                return url;
            }
            // Slot {0} takes the signature and {1} takes pos; eodSig "1.1.700" and pos 250 give
            // "...cmd=D,1.1.700,250".
            url = String.Format(url, eodSig, pos);      // based on the signature..

            // Equities on venues numbered above NSX switch the command from "=D," to "=F," after
            // formatting.
            if (category == (int)eFileType.CATEGORY_EQUITY && venue > (int)eFileType.VENUE_NSX)
            {
                url = url.Replace("=D,", "=F,");
            }

            return url;
        }
        //------------------------------------------------------------------
        public string GetIntradayURL(int pos)
        {// v. c. t. bars
            string url = "";

            url = MdiTrading.INTRADAYCHARTURL;
            if (url == "")          // return -> radio buttons = off
            {
                return "";
            }
            // The template takes venue, category, token and the bar count in slots {0} to {3}.
            return String.Format(url, venue, Category, token, pos);
        }
        //------------------------------------------------------------------
        public bool CAAllowed()
        {
            // Returns true whether or not the venue matches one of the listed cases.
            switch (venue)
            {
                case (int)eFileType.VENUE_NSE:
                case (int)eFileType.VENUE_BSE:
                case (int)eFileType.VENUE_NSX:
                    return true;
            }
            return true;
        }

        //------------------------------------------------------------------
        public int CAToken()
        {
            return eodToken;
        }

        //------------------------------------------------------------------
        // get the Name to be used in saveMe()
        public string GetNameForSavedFile()
        {
            // The prefix is "venue.category."; the id after it depends on venue and category, as
            // in GetEODFileName.
            string fn = venue + "." + category + ".";

            if ((category == (int)eFileType.CATEGORY_EQUITY) && (venue == (int)eFileType.VENUE_NSE))
            {
                // NSE equities use the mapped token through be2eq, so a saved file matches the
                // end-of-day id.
                fn += be2eq();
            }
            else
            {
                if ((category == (int)eFileType.CATEGORY_EQUITY) && (venue == (int)eFileType.VENUE_BSE))
                {
                    // BSE equity: underling 0 gives "3.1." + Unname, otherwise "3.1." + underling,
                    // matching the BSE signature in mkEODSig.
                    if (underling == 0)
                    {
                        fn += Unname;
                    }
                    else
                    {
                        fn += underling;
                    }
                }
                else
                {
                    // Equities on other venues save under name; NSX and every non-equity
                    // instrument save under token.
                    if ((category == (int)eFileType.CATEGORY_EQUITY) && (venue != (int)eFileType.VENUE_NSX))
                    {
                        fn += name;
                    }
                    else
                    {
                        fn += token;
                    }
                }
            }

            return fn;
        }
        //------------------------------------------------------------------
        private string be2eq()
        {
            // Falls back to the raw token when the lookup returns 0; token 500 with no mapping
            // gives "500".
            int tok = CA.EQBE.MappedToken(this.token);

            if (tok == 0)
            {
                tok = token;
            }
            return tok.ToString();
        }
        
        //------------------------------------------------------------------
        // Convert this FlipChartSymbol to a EOD file name
        public string GetEODFileName()
        {
            string fn = "{0}.{1}.{2}.txt";
            switch (venue)
            {
                case (int)eFileType.VENUE_NSE:
                    // NSE uses eodToken, which mkEODSig leaves as the raw token, so this can
                    // differ from the mapped id in eodSig.
                    return String.Format(fn, venue, category, eodToken);
                case (int)eFileType.VENUE_NSX:
                    return String.Format(fn, venue, category, token);
                case (int)eFileType.VENUE_BSE:
                    // BSE follows the signature rule: Unname when underling is 0, otherwise
                    // underling.
                    return String.Format(fn, venue, category, (underling == 0) ? Unname : underling.ToString());
                default:
                    // Other venues use name for equities and token otherwise; GetIntradayFileName
                    // uses Unname instead of name here.
                    return String.Format(fn, venue, category, (category == (int)eFileType.CATEGORY_EQUITY) ? name : token.ToString());
            }
        }
        //------------------------------------------------------------------
        public bool IsNSEStock()
        {
            return ((venue == (int)eFileType.VENUE_NSE) && (category == (int)eFileType.CATEGORY_EQUITY));
        }
        //------------------------------------------------------------------
        public int GetToken()
        {
            return token;
        }
        //------------------------------------------------------------------
        public void SetEODToken(int token)
        {
            // The parameter hides the token field, so this stores whatever value the caller
            // passes.
            eodToken = token;
        }
        //------------------------------------------------------------------
        public ChartSymbol GetSymbol(Form form)
        {
            // ShowDialog blocks until the search window closes; only a_AddSym is read afterwards.
            CommonSymbolSearchChart inst = new CommonSymbolSearchChart(100);
            inst.Icon = this.frmMain.Icon;
            inst.ShowDialog(form);

            List<SelectedSymbol> lstSymbs = inst.a_AddSym;
            FlipChartSymbol row = null;
            // Only the first selection is used; a null or empty list returns null.
            if (lstSymbs != null && lstSymbs.Count > 0)
            {
                try
                {
                    // Conversion errors from getSelectedSymbol, such as a non-numeric code, are
                    // swallowed so the caller gets null.
                    row = getSelectedSymbol(lstSymbs[0]);
                }
                catch (Exception)
                {
                }
            }
            return row;
        }
        //------------------------------------------------------------------
        public void ChangeSymbol(IChangeSymbol control)
        {
            // Same search flow as GetSymbol, but the dialog is owned by the control's frame and
            // the result goes straight to the control.
            CommonSymbolSearchChart inst = new CommonSymbolSearchChart(100);
            inst.Icon = this.frmMain.Icon;
            inst.ShowDialog(control.Frame);

            List<SelectedSymbol> lstSymbs = inst.a_AddSym;
            if (lstSymbs != null && lstSymbs.Count > 0)
            {
                try
                {
                    FlipChartSymbol row = getSelectedSymbol(lstSymbs[0]);
                    // SetSymbol is not called when the exchange is unknown or any step throws, so
                    // the control keeps its old symbol.
                    if (row != null)
                        control.SetSymbol(row);
                }
                catch (Exception)
                {
                }
            }

        }

        //------------------------------------------------------------------
        public string DisplayName()
        {
            return name;
        }
        //------------------------------------------------------------------
        public int GetPriceScale()
        {
            return 100;
        }
        //------------------------------------------------------------------
        private bool symbolIsIndex(string Exchange, string Name)
        {
            // Checking the key first avoids a KeyNotFoundException when the exchange has no index
            // table.
            if (!ExchangeHelper.IndexHelpDictionary.ContainsKey(Exchange))
            {
                return false;
            }
            return ExchangeHelper.IndexHelpDictionary[Exchange].IndexAndSubject.ContainsKey(Name);
        }

        //------------------------------------------------------------------
        private FlipChartSymbol getSelectedSymbol(SelectedSymbol rec)
        {
            if (rec != null)
            {
                string ScripCode;
                string expType;
                string exgCode;
                int catCode;
                ExchangeHelper ExHelp = null;
                string strExg = rec.strExchange;

                // A selection from an exchange not in CurrentExchanges gives null, so no symbol is
                // built.
                if (MdiTrading.CurrentExchanges.ContainsKey(strExg))
                    ExHelp = MdiTrading.CurrentExchanges[strExg];
                else
                    return null;

                // Index selections get their code from the index table; everything else gets it
                // from the exchange helper's scrip lookup.
                if (symbolIsIndex(strExg, rec.strSymbol))
                {
                    ScripCode = getIndexCode(strExg, rec.strSymbol);
                    // Despite its name, this holds a position: the code drops everything up to the
                    // first dot, then up to a second dot at index 1 or later; "a.b.XY45" becomes
                    // "b.XY45", then "XY45".
                    int nDotCount = ScripCode.IndexOf('.');
                    if (nDotCount >= 0)
                    {
                        if (nDotCount >= 0)
                            ScripCode = ScripCode.Substring(nDotCount + 1);
                        if ((ScripCode.IndexOf('.')) > 0)
                            nDotCount = ScripCode.IndexOf('.');
                        else
                            nDotCount = -1;
                        if (nDotCount >= 0)
                            ScripCode = ScripCode.Substring(nDotCount + 1);
                    }
                    
                    expType = ExHelp.SetGetExgPrefix;
                    // Drops the prefix's last character, so a prefix such as "4." leaves "4",
                    // which later becomes the venue.
                    expType = expType.Substring(0, expType.Length - 1);
                    try
                    {
                        // Strips the first two characters, turning "XY45" into "45"; a code
                        // shorter than two characters throws here, the catch swallows it, and the
                        // code stays unchanged.
                        ScripCode = ScripCode.Substring(2);
                    }
                    catch { }
                    exgCode = ScripCode;
                    catCode = (int)eFileType.CATEGORY_INDEX;
                }
                else
                {
                    ScripCode = ExHelp.GetScripCode(rec);

                    // This exgCode is assigned in both branches but is not read afterwards.
                    exgCode = "1." + ScripCode;
                    expType = ExHelp.SetGetExgPrefix;
                    expType = expType.Substring(0, expType.Length - 1);
                    catCode = (int)eFileType.CATEGORY_EQUITY;
                }

                // Display text joins option type, strike, expiry, instrument type, symbol and
                // series, then " - " and the exchange.
                string strHelp = rec.strOptType + " " + rec.strStrike + " " + rec.strExpDate + " " + rec.strInstType + " " + rec.strSymbol + " " + rec.strSeries + " - " + rec.strExchange;

                FlipChartSymbol object1;

                // Only instrument types starting with "FUT" can get an underlying; the else branch
                // builds a plain symbol with an empty Unname.
                if (rec.strInstType.StartsWith("FUT"))
                {
                    // Futures on these venue codes, or with "IDX" in the instrument type, keep the
                    // traded symbol as Unname and need no underlying lookup.
                    if (expType == "4" || expType == "6" || expType == "5" || expType == "7" || expType == "8")
                    {
                        object1 = new FlipChartSymbol(System.Convert.ToInt32(expType), System.Convert.ToInt32(catCode), System.Convert.ToInt32(ScripCode), strHelp,rec.strSymbol, frmMain);
                        // These setters repeat the constructor's values and do not run mkEODSig
                        // again, so the signature is unchanged.
                        object1.Venue = System.Convert.ToInt32(expType);
                        object1.Category = System.Convert.ToInt32(catCode);
                        object1.Token = System.Convert.ToInt32(ScripCode);
                        object1.Name = strHelp;
                    }
                    else if(rec.strInstType.Contains("IDX"))
                    {
                        object1 = new FlipChartSymbol(System.Convert.ToInt32(expType), System.Convert.ToInt32(catCode), System.Convert.ToInt32(ScripCode), strHelp, rec.strSymbol, frmMain);
                        object1.Venue = System.Convert.ToInt32(expType);
                        object1.Category = System.Convert.ToInt32(catCode);
                        object1.Token = System.Convert.ToInt32(ScripCode);
                        object1.Name = strHelp;
                    }
                    else // NSE futures
                    {
                        // An empty underlying code becomes "0", so Convert.ToInt32 succeeds and
                        // the BSE signature falls back to Unname.
                        string ut = ExHelp.GetUnderlyingCMScripCode(rec.strSymbol);
                        if (string.IsNullOrEmpty(ut))
                        {
                            ut = "0";
                        }
                        object1 = new FlipChartSymbol(System.Convert.ToInt32(expType), System.Convert.ToInt32(catCode), System.Convert.ToInt32(ScripCode), strHelp,System.Convert.ToInt32(ut), frmMain);
                        object1.Unname = rec.strSymbol;
                        // The constructor already ran mkEODSig before Unname was set, so the
                        // signature is rebuilt here; underling 0 would otherwise leave an empty
                        // name.
                        object1.mkEODSig();
                        object1.Venue = System.Convert.ToInt32(expType);
                        object1.Category = System.Convert.ToInt32(catCode);
                        object1.Token = System.Convert.ToInt32(ScripCode);
                        object1.Name = strHelp;
                    }
                }
                else
                {
                    // A non-numeric venue code or scrip code throws FormatException in
                    // Convert.ToInt32; GetSymbol and ChangeSymbol swallow it.
                    object1 = new FlipChartSymbol(System.Convert.ToInt32(expType), System.Convert.ToInt32(catCode), System.Convert.ToInt32(ScripCode), strHelp, "",frmMain);
                    object1.Venue = System.Convert.ToInt32(expType);
                    object1.Category = System.Convert.ToInt32(catCode);
                    object1.Token = System.Convert.ToInt32(ScripCode);
                    object1.Name = strHelp;
                }

                return object1;
            }
            return null;
        }
        //------------------------------------------------------------------
        public string TicksURL(int seq)
        {
            string url;
            // Each non-empty call caches the template in the static ticks field before formatting
            // it.
            url = MdiTrading.INTRADAYTICKCHARTURL;
            if (url == "")          // return -> radio buttons = off
            {
                return ticks;
            }
            ticks = MdiTrading.INTRADAYTICKCHARTURL;  // v.c.t,nBars
            // Fills slot {2} from the ScripCode field, not from token.
            return String.Format(ticks, venue, category, ScripCode, seq);
        }
        //------------------------------------------------------------------
        private string getIndexCode(string Exchange, string Name)
        {
            // Throws KeyNotFoundException if either key is missing; getSelectedSymbol only calls
            // it after symbolIsIndex returns true.
            return ExchangeHelper.IndexHelpDictionary[Exchange].IndexAndSubject[Name];
        }
        //------------------------------------------------------------------
        public int GetVenue()
        {
            return venue;
        }
        //------------------------------------------------------------------
        public string GetIntradayHistoryURI()
        {
            // Re-reads the setting each call and falls back to the default base when it is null or
            // empty.
            ihu = MdiTrading.INTRADAYHISTORYCHARTURL;
            if (String.IsNullOrEmpty(ihu))
            {
                ihu = @"http://chart.example/MCS/history/";
            }
            
            // The result still holds slots {0} and {1} for the caller; base "h", venue 1 and
            // category 2 give "h/{0}/1.2.{1}.pcx".
            string url = @ihu + "/{0}/";
            url = url + venue + "." + category + ".{1}.pcx";
            return url;
        }
        //------------------------------------------------------------------
        // Convert this FlipChartSymbol to an intraday file name
        public string GetIntradayFileName()
        {
            string fn = "{0}.{1}.{2}.pcx";
            switch (venue)
            {
                case (int)eFileType.VENUE_NSE:
                    // NSE names intraday files by eodToken and BSE by token, unlike the
                    // underling-or-Unname rule in GetEODFileName.
                    return String.Format(fn, venue, category, eodToken);
                case (int)eFileType.VENUE_NSX:
                    return String.Format(fn, venue, category, token);
                case (int)eFileType.VENUE_BSE:
                    return String.Format(fn, venue, category, token);
                default:
                    // Other venues use Unname for equities and token otherwise; a null Unname
                    // formats as an empty id.
                    return String.Format(fn, venue, category, (category == (int)eFileType.CATEGORY_EQUITY) ? Unname : token.ToString());
            }
        }

    }
}
