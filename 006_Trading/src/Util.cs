/*
 * Holds static helpers for the order screens. They read settings from the MdiTrading dictionary,
 * format strike prices, and build order window titles from the exchange, product type and client
 * name. They also find whether a grid's selected row is hidden and normalise HTTP or FTP
 * addresses.
 */
using System;
using System.Windows.Forms;

namespace Trading
{
    public static class Util
    {
        public static string GetUltSetting(string key)
        {
            // A missing key gives an empty string instead of throwing.
            if (MdiTrading.URL_DictfromDB.ContainsKey(key))
                return MdiTrading.URL_DictfromDB[key];
            return "";
        }

        public static int GetUltSettingInt(string key)
        {
            int ret = 0;
            // A missing key parses "0", and an unparseable value leaves TryParse's result of 0, so
            // both give 0.
            int.TryParse(MdiTrading.URL_DictfromDB.ContainsKey(key) ? MdiTrading.URL_DictfromDB[key] : "0", out ret);

            return ret;
        }

        public static string GetStrikePrice(SelectedSymbol a_Symbol, double strikePrc, ExchangeHelper a_ExgHelper)
        {
            try
            {
                // The price is split at the decimal point: 1500 gives one part and returns "1500".
                // For 1500.5 the fraction "5" is above zero, so a formatted value is returned. Any
                // exception gives "".
                String[] price = strikePrc.ToString().Split(new char[] { '.' });
                if (price.Length > 0)
                {
                    if (price.Length == 1)
                    {
                        return (price[0]);
                    }
                    int ticksize = 0;
                    int.TryParse(price[1], out ticksize);
                    if (ticksize > 0)
                    {
                        // Only NSECD formats the given price with the exchange precision; other
                        // exchanges re-parse the symbol's own strike string and return its default
                        // text form.
                        return a_ExgHelper.SetGetExgName.Equals("NSECD") ?
                                strikePrc.ToString(a_ExgHelper.GetPrecision()) : double.Parse(a_Symbol.strStrike).ToString();
                    }
                    else
                        return (price[0]);

                }
                return "";
            }
            catch (Exception)
            {
                return "";
            }
        }

        public static void SetDefaultName(string venue, Form form)
        {
            // The title is padded with spaces to 300 characters after the venue.
            form.Text = "Order Entry - " + venue.PadRight(300);
        }

        public static void SetDefaultName(string venue, string product, Form form)
        {
            form.Text = "Order Entry - " + venue + " - " + FilterValue(product).PadRight(300);
        }

        private static string FilterValue(string text)
        {
            // A comma-separated product list is reduced to its first match in the order OCO,
            // COVER, TSL, so "OCO,TSL" gives "OCO"; other text comes back unchanged.
            if (text.Contains(","))
            {
                if (text.Contains("OCO"))
                    return "OCO";
                else if (text.Contains("COVER"))
                    return "COVER";
                else if (text.Contains("TSL"))
                    return "TSL";
            }
            return text;
        }

        public static void SetClientName(string venue, Form form, ref TextBox txtClientId)
        {
            // The title is changed only when client details are loaded and the setting to show
            // names is on.
            if (ClientDetails.ClientDtl != null && MdiTrading.showNameInOrdWindow)
            {
                TradeCodes obj = new TradeCodes();
                string clientName = obj.GetTradeName(txtClientId.Text.Trim());

                // Client logins, and IDs with no trade name, get the plain default title.
                if (MdiTrading.UserDetails.m_bClient || string.IsNullOrEmpty(clientName))
                {
                    Util.SetDefaultName(venue, form);
                }
                else
                {
                    form.Text = "Order Entry - " + venue.PadRight(15) + "Client Name - " + clientName.PadRight(300);
                }
                
            }
        }


        public static void SetClientName(string venue,ref ComboBox prodType, Form form, ref TextBox txtClientId)
        {
            String ProdType = "";
            // Positions 0 to 2 of the product combo map to OCO, COVER and TSL; any other position,
            // including none selected, gives an empty product.
            switch (prodType.SelectedIndex)
            {
                case 0: ProdType = "OCO"; break;
                case 1: ProdType = "COVER"; break;
                case 2: ProdType = "TSL"; break;
                default: ProdType = ""; break;
            }

            if (ClientDetails.ClientDtl != null && MdiTrading.showNameInOrdWindow)
            {
                TradeCodes obj = new TradeCodes();
                string clientName = obj.GetTradeName(txtClientId.Text.Trim());

                if (MdiTrading.UserDetails.m_bClient || string.IsNullOrEmpty(clientName))
                {
                    Util.SetDefaultName(venue, ProdType, form);
                }
                else
                {
                    form.Text = "Order Entry - " + venue + " - " + ProdType.PadRight(15) + "Client Name - " + clientName.PadRight(300);
                }
                
            }
        }

        //Method to check if the selected grid row is hidden or not
        public static bool IsSelectedRowHidden(C1.Win.C1FlexGrid.Classic.C1FlexGridClassic grid)
        {
            int row = -1;
            // The first selected row is used when the grid has more than one row and a selection.
            // Otherwise RowSel is used only if above 0, and with no row found the result is false.
            if (grid.Rows > 1 && grid.SelectedRows > 0)
            {
                row = grid.SelectedRow(0);
            }
            else
            {
                if (grid.RowSel > 0)
                {
                    row = grid.RowSel;
                }
            }
            return row >= 0 && grid.get_RowHidden(row);
        }

        public static string CleanUrl(string url, bool isFtp)
        {
            try
            {
                url += url.EndsWith("/") ? "" : "/";
                string[] httpspattern = { "http://", "https://" };
                string[] ftppattern = { "ftp://" };
                string[] splitup;
                if (isFtp)
                {
                    splitup = url.Trim().Split(ftppattern, StringSplitOptions.None);
                    return "ftp://" + splitup[1].Replace("//", "/");
                }

                splitup = url.Trim().Split(httpspattern, StringSplitOptions.None);
                // The https prefix is chosen if "https" appears anywhere in the address, not only
                // at the start.
                return (url.Contains("https") ? "https://" : "http://") + splitup[1].Replace("//", "/");
            }
            catch (Exception)
            {
                // An address with no matching scheme has no second part, so indexing it throws;
                // the address is then returned with only the trailing slash added.
                return url;
            }
        }
    }
}
