/*
 * Groups symbols loaded for each trading venue so they can be searched by name, expiry and strike.
 * Callers stage symbols with AutoSearchSymbols.Add, then call MakeLists with a venue name, which
 * moves every staged symbol into a new VenueList and clears the staging list for the next venue.
 * Option series keep their symbols in two nested sorted lists, keyed by expiry and then by strike.
 * VenueListItem supplies empty defaults, so entries that are not option series report no expiries
 * or strikes and return null symbols.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using C1.Win.C1Command;
using Trading;

namespace Trading
{
    /// <summary>
    /// Base entry whose defaults do nothing or return false, empty arrays or null;
    /// VenueListOptionSeries overrides only the members it supports.
    /// </summary>
    public class VenueListItem
    {

        AutoSearchSymbol sym;
        public AutoSearchSymbol Symbol
        {
            get { return sym; }
            set { sym = value; }
        }

        public virtual void Add(string expiry, AutoSearchSymbol sym)
        {

        }

        public virtual void Add(string expiry, string strike, AutoSearchSymbol sym)
        {

        }

        public virtual bool Expires()
        {
            return false;
        }

        public virtual bool IsOption()
        {
            return false;
        }

        public virtual string[] ExpiryList()
        {
            return new string[0];
        }

        public virtual string[] OptionList(int index)
        {
            return new string[0];
        }

        public virtual AutoSearchSymbol GetSymbol(string expiry)
        {
            return (null);
        }

        public virtual AutoSearchSymbol GetSymbol(string expiry, string strike)
        {
            return (null);
        }

    }

    class VenueListOptionSeries : VenueListItem
    {

        /// <summary>
        /// Outer key is expiry and inner key is strike, both compared as strings.
        /// </summary>
        SortedList<string, SortedList<string, AutoSearchSymbol>> list = new SortedList<string, SortedList<string, AutoSearchSymbol>>();
        string[] expiryList;

        /// <summary>
        /// Adding a strike that already exists under the same expiry throws ArgumentException from
        /// SortedList.Add.
        /// </summary>
        public override void Add(string expiry, string strike, AutoSearchSymbol sym)
        {
            if (!list.ContainsKey(expiry))
            {
                list.Add(expiry, new SortedList<string, AutoSearchSymbol>());
            }
            list[expiry].Add(strike, sym);
        }

        public override bool Expires()
        {
            return true;
        }

        public override bool IsOption()
        {
            return true;
        }

        /// <summary>
        /// The index selects an expiry by its position in the sorted expiry keys. Strikes are
        /// parsed and sorted as decimals because string order would put "100" before "20" and "5";
        /// numeric order gives 5, 20, 100.
        /// </summary>
        public override string[] OptionList(int index)
        {
            SortedList<string, AutoSearchSymbol> strikelist = list.Values[index];
            int strikecount = strikelist.Count;
            decimal[] strikes = new decimal[strikecount];
            int n;
            for (n = 0; n < strikecount; n++)
            {
                // A strike that is not a number in the invariant culture throws FormatException.
                strikes[n] = Decimal.Parse(strikelist.Keys[n], System.Globalization.CultureInfo.InvariantCulture);
            }
            Array.Sort(strikes);
            string[] ss = new string[strikecount];
            for (int j = 0; j < strikecount; j++)
            {
                ss[j] = strikes[j].ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
            return (ss);
        }
        /// <summary>
        /// Built on the first call and cached, so expiries added after that call are not included
        /// in later results.
        /// </summary>
        public override string[] ExpiryList()
        {
            if (!(expiryList == null))
            {
                return (expiryList);
            }
            int count = list.Count;
            expiryList = new string[count];
            for (int n = 0; n < count; n++)
            {
                // Each expiry takes its display date from the symbol of its first (lowest
                // string-keyed) strike, which always exists because an expiry is only created just
                // before a strike is added.
                expiryList[n] = list.Values[n].Values[0].Expirydate;
            }
            return (expiryList);
        }

        /// <summary>
        /// The expiry is converted with ConvertExpiryDate before lookup. An expiry or strike that
        /// is not present throws KeyNotFoundException.
        /// </summary>
        public override AutoSearchSymbol GetSymbol(string expiry, string strike)
        {
            string edate = AutoSearchSymbol.ConvertExpiryDate(expiry);
            SortedList<string, AutoSearchSymbol> strikelist = list[edate];
            return (strikelist[strike]);
        }

    }




    public class AutoSearchSymbols
    {
        /// <summary>
        /// Staging list filled by Add and emptied by MakeLists.
        /// </summary>
        static List<AutoSearchSymbol> list;
        static List<VenueList> venues;
        /// <summary>
        /// Kept parallel to venues, so the same index gives a venue and its name. It stays null
        /// until the first MakeLists call.
        /// </summary>
        static List<string> venueNames;
        public static List<string> Venuenames
        {
            get { return venueNames; }
        }

        public static VenueList[] VenuesList
        {
            get
            {
                if (venues != null)
                {
                    return venues.ToArray();
                }
                else
                {
                    return new VenueList[0];
                }
            }
        }

        public static string[] SearchList(int venue)
        {
            return venues[venue].SearchList;
        }

        public static string[] SearchList(int venue, string name, int index)
        {
            return venues[venue][name].OptionList(index);
        }

        public static VenueList VenueList(int venue)
        {
            return venues[venue];
        }

        public static void Add(AutoSearchSymbol sym)
        {
            if (list == null)
                list = new List<AutoSearchSymbol>();
            list.Add(sym);
        }

        /// <summary>
        /// Add must have been called at least once before this, since the staging list is only
        /// created there.
        /// </summary>
        public static void MakeLists(string venue)
        {
            if (venues == null)
            {
                venues = new List<VenueList>();
            }
            if (venueNames == null)
            {
                venueNames = new List<string>();
            }

            int ccount = list.Count;
            VenueList vlist = new VenueList(venue);
            venues.Add(vlist);
            venueNames.Add(venue);
            for (int n = 0; n < ccount; n++)
            {
                vlist.Add(list[n]);
            }
            list.Clear();
        }

    }

}
