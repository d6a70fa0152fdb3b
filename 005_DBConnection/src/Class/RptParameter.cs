/*
 * Carries report filter values as plain properties, each backed by one private field with no
 * checks or side effects. Unset values keep their type defaults: null for strings, 0 for ints and
 * doubles, and DateTime.MinValue for dates. Dates exist twice, as the strings fromDate and toDate
 * and as the DateTime fields frmDateDt and toDateDt. Setting one form never updates the other, so
 * the caller must fill the pair the reader uses. Nothing here gives the numbered int, string and
 * double slots a fixed meaning, so the code that writes them and the code that reads them must
 * agree on it.
 */
using System;
using System.Windows.Forms;

namespace DBConnection.Class
{
    public class RptParameter
    {
        /// <summary>
        /// Fields are private; the p_ properties below are the only way to reach them.
        /// </summary>
        string delarCode;
        string userCode;
        string venue;
        string securityCode;
        string fromDate;
        string toDate;
        string tiffCD;
        string msgType;
        string region;
        /// <summary>
        /// No range is enforced on these ints. A reader that sees 0 cannot tell an explicit 0 from
        /// a value that was never set.
        /// </summary>
        int status;
        int productType;
        int channel;
        int buySell;
        int awt;
        int fromProduct;
        int toProduct;
        int companyID;        


        /// <summary>
        /// Holds DateTime.MinValue until set, independent of the fromDate and toDate strings.
        /// </summary>
        DateTime frmDateDt;
        DateTime toDateDt;

        int intMisc1;
        int intMisc2;
        int intMisc3;

        string stringMisc1;
        string stringMisc2;
        string stringMisc3;

        /// <summary>
        /// There are eight double slots against three of each other kind. Needing more means adding
        /// both a field and a property here by hand.
        /// </summary>
        double doubleMisc1;
        double doubleMisc2;
        double doubleMisc3;
        double doubleMisc4;
        double doubleMisc5;
        double doubleMisc6;
        double doubleMisc7;
        double doubleMisc8;

        public RptParameter(){
        }

        /// <summary>
        /// The finalizer body is empty, but because it is declared, the runtime still queues every
        /// instance for finalization before reclaiming it.
        /// </summary>
        ~RptParameter(){
        }

        /// <summary>
        /// Each p_ property returns and stores its field unchanged, with no validation, conversion
        /// or change notification.
        /// </summary>
        public double p_doubleMisc1
        {
            get
            {
                return doubleMisc1;
            }
            set
            {
                doubleMisc1 = value;
            }
        }

        public double p_doubleMisc2
        {
            get
            {
                return doubleMisc2;
            }
            set
            {
                doubleMisc2 = value;
            }
        }

        public double p_doubleMisc3
        {
            get
            {
                return doubleMisc3;
            }
            set
            {
                doubleMisc3 = value;
            }
        }

        public double p_doubleMisc4
        {
            get
            {
                return doubleMisc4;
            }
            set
            {
                doubleMisc4 = value;
            }
        }

        public double p_doubleMisc5
        {
            get
            {
                return doubleMisc5;
            }
            set
            {
                doubleMisc5 = value;
            }
        }

        public double p_doubleMisc6
        {
            get
            {
                return doubleMisc6;
            }
            set
            {
                doubleMisc6 = value;
            }
        }

        public double p_doubleMisc7
        {
            get
            {
                return doubleMisc7;
            }
            set
            {
                doubleMisc7 = value;
            }
        }

        public double p_doubleMisc8
        {
            get
            {
                return doubleMisc8;
            }
            set
            {
                doubleMisc8 = value;
            }
        }

        /// <summary>
        /// The int and string slots are declared from 3 down to 1. The order has no effect, since
        /// each property is independent.
        /// </summary>
        public int p_intMisc3
        {
            get
            {
                return intMisc3;
            }
            set
            {
                intMisc3 = value;
            }
        }

        public int p_intMisc2
        {
            get
            {
                return intMisc2;
            }
            set
            {
                intMisc2 = value;
            }
        }

        public int p_intMisc1
        {
            get
            {
                return intMisc1;
            }
            set
            {
                intMisc1 = value;
            }
        }

        public string p_stringMisc3
        {
            get
            {
                return stringMisc3;
            }
            set
            {
                stringMisc3 = value;
            }
        }

        public string p_stringMisc2
        {
            get
            {
                return stringMisc2;
            }
            set
            {
                stringMisc2 = value;
            }
        }

        public string p_stringMisc1
        {
            get
            {
                return stringMisc1;
            }
            set
            {
                stringMisc1 = value;
            }
        }

        public string p_delarCode
        {
            get
            {
                return delarCode;
            }
            set
            {
                delarCode = value;
            }
        }

        public string p_userCode
        {
            get
            {
                return userCode;
            }
            set
            {
                userCode = value;
            }
        }

        public string p_venue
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

        public string p_securityCode
        {
            get
            {
                return securityCode;
            }
            set
            {
                securityCode = value;
            }
        }
        
        /// <summary>
        /// Stored as text with no format check, so the caller decides how the date is written.
        /// </summary>
        public string p_toDate
        {
            get
            {
                return toDate;
            }
            set
            {
                toDate = value;
            }
        }

        public string p_fromDate
        {
            get
            {
                return fromDate;
            }
            set
            {
                fromDate = value;
            }
        }

        public string p_tiffCD
        {
            get
            {
                return tiffCD;
            }
            set
            {
                tiffCD = value;
            }
        }

        public string p_msgType
        {
            get
            {
                return msgType;
            }
            set
            {
                msgType = value;
            }
        }

        public string p_region
        {
            get
            {
                return region;
            }
            set
            {
                region = value;
            }
        }

        public int p_status
        {
            get
            {
                return status;
            }
            set
            {
                status = value;
            }
        }

        public int p_productType
        {
            get
            {
                return productType;
            }
            set
            {
                productType = value;
            }
        }

        public int p_channel
        {
            get
            {
                return channel;
            }
            set
            {
                channel = value;
            }
        }

        public int p_buySell
        {
            get
            {
                return buySell;
            }
            set
            {
                buySell = value;
            }
        }

        public int p_awt
        {
            get
            {
                return awt;
            }
            set
            {
                awt = value;
            }
        }

        /// <summary>
        /// No check ties this to p_toProduct, so a from value larger than the to value is accepted.
        /// </summary>
        public int p_fromProduct
        {
            get
            {
                return fromProduct;
            }
            set
            {
                fromProduct = value;
            }
        }

        public int p_toProduct
        {
            get
            {
                return toProduct;
            }
            set
            {
                toProduct = value;
            }
        }

        public int p_companyID
        {
            get
            {
                return companyID;
            }
            set
            {
                companyID = value;
            }
        }

        /// <summary>
        /// Setting this does not change p_fromDate, and setting p_fromDate does not change this.
        /// </summary>
        public DateTime p_frmDateDt
        {
            get
            {
                return frmDateDt;
            }
            set
            {
                frmDateDt = value;
            }
        }

        public DateTime p_toDateDt
        {
            get
            {
                return toDateDt;
            }
            set
            {
                toDateDt = value;
            }
        }
    }
}
