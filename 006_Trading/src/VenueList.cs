/*
 * Groups AutoSearchSymbol entries by name into per-name items. Futures are added by expiry,
 * options by expiry and strike, and any other symbol is stored directly as the item's Symbol.
 * SearchList exposes the collected names, and the indexer returns the item for one name.
 */
using System;
using System.Collections.Generic;
using Trading;

namespace Trading
{
    public class VenueList
    {
        string name;
        string[] searchlist;
        Dictionary<string, VenueListItem> ht = new Dictionary<string, VenueListItem>();

        public VenueList(string name)
        {
            this.name = name;
        }
        /// <summary>
        /// The name array is built on the first read and then kept. Add never clears it, so names
        /// added after that first read are missing from it.
        /// </summary>
        public string[] SearchList
        {
            get
            {
                if (searchlist != null)
                    return searchlist;

                string[] s = new string[ht.Count];
                Dictionary<string, VenueListItem>.KeyCollection keys = ht.Keys;

                int i = 0;
                foreach (string key in keys)
                {
                    s[i++] = key;
                }

                searchlist = s;
                return s;
            }
        }

        public VenueListItem this[string name]
        {
            get
            {
                // Throws KeyNotFoundException for a name never added.
                return ht[name];
            }

        }
        public override string ToString()
        {
            return name;
        }
        public void Add(AutoSearchSymbol sym)
        {
            string name = sym.GetName();
            // The future test runs first, so a symbol whose instrument type starts with FUT counts
            // as a future even when its option type begins with C or P. Example: "futidx"
            // upper-cases to "FUTIDX" and is a future.
            if (IsFututre(sym))
            {
                if (!ht.ContainsKey(name))
                {
                    ht.Add(name, new VenueListFuture());
                }
                ht[name].Add(sym.GetExpiry(), sym);
            }
            else if (IsOption(sym))
            {
                if (!ht.ContainsKey(name))
                {
                    ht.Add(name, new VenueListOptionSeries());
                }
                ht[name].Add(sym.GetExpiry(), sym.Strikeprice, sym);
            }
            else
            {
                if (!ht.ContainsKey(name))
                {
                    ht.Add(name, new VenueListItem());
                }
                // A plain symbol with an existing name replaces the earlier symbol.
                ht[name].Symbol = sym;
            }

        }
        private bool IsOption(AutoSearchSymbol sym)
        {
            // Only the first character after upper-casing and trimming matters: " ce" gives "CE"
            // and is an option, while an empty type is not.
            string opttype = sym.Optiontype.ToUpper().Trim();
            if (!string.IsNullOrEmpty(opttype))
                return opttype[0] == 'C' || opttype[0] == 'P';
            return false;
        }
        private bool IsFututre(AutoSearchSymbol sym)
        {
            string instype = sym.Instrumenttype.ToUpper().Trim();
            if (!string.IsNullOrEmpty(instype))
                return instype.StartsWith("FUT");
            return false;
        }
    }
}
