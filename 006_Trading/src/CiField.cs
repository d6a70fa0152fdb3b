/*
 * Holds one field of a market-data row: an identifier, the latest value, and a flag that compares
 * that value with the one before it. Callers first pick the value kind with setGetCheckNumeric,
 * which seeds a typed zero, and then push values through p_Data. The p_Data setter marks the field
 * ACTIVE, compares the value with the last one of the same runtime type, and sets p_Indicator to
 * 'U', 'D' or 'E'; when a positive value repeats, it sets the state back to INACTIVE.
 * setDisplayFormat rebuilds the precision pattern, and ResetContent returns the value, indicator,
 * state and comparison history to their starting point.
 */
using System;
using System.Globalization;

namespace Trading
{
    public class CiField
    {
        /// <summary>
        /// Life-cycle states, stored as plain ints in p_State; the p_Data setter and ResetContent
        /// move a field between ACTIVE and INACTIVE.
        /// </summary>
        public enum FIELD_STATE
        {
            INACTIVE = 0,
            ACTIVE = 1,
            ACTIVE_UPDATE = 2,
            STALE = -1
        }

        /// <summary>The value kind given to CiRecord.Add: text, or a number (setGetCheckNumeric 1).</summary>
        public enum Format
        {
            char_f = 0,
            double_d = 1,
            /// <summary>
            /// double_d and double_f share the value 1, so they are two names for the same numeric
            /// kind.
            /// </summary>
            double_f = 1
        }

        private int m_nFid = 0;
        private int m_nState = (int)FIELD_STATE.INACTIVE;
        /// <summary>
        /// Current value, whose boxed type follows the mode in m_bIsDecimal: double for 1 or 2, int
        /// for 3, long for 4, and text otherwise.
        /// </summary>
        private object m_strData = null;
        /// <summary>
        /// Movement flag read through p_Indicator: 'U' for a rise, 'D' for a fall, and 'E' for
        /// equal or no comparison.
        /// </summary>
        private char m_cIndicator;
        private int m_nWidth;
        private bool m_bShowIndicator = false;
        /// <summary>
        /// Mode code set through setGetCheckNumeric; the setter stores 2 as 1, and any code other
        /// than 1 to 4 means text.
        /// </summary>
        private int m_bIsDecimal;
        private int m_nDisplayFormat = 0;
        private string m_strPrecision;

        /// <summary>
        /// Last value seen for each numeric type, kept separately so a new value is compared with
        /// the previous one of the same type; a baseline of 0 or less means no comparison is made.
        /// </summary>
        double prevData = 0, newData;
        long newLongData, prevLongData;
        int newIntData, prevIntData;
        string prevStringData = "";
        /// <summary>
        /// Leaves the value null, the state INACTIVE, the indicator as the default char and the
        /// precision null until something sets them.
        /// </summary>
        public CiField()
        {
        }

        public CiField(int nFid)
        {
            // Goes through the p_Data setter, so a field built this way starts in the ACTIVE state
            // holding an empty string.
            p_Data = "";
            m_nFid = nFid;
            m_cIndicator = 'E';
            m_strPrecision = "0.00";
            m_nWidth = 70;//Constant;

            // Only these identifiers get an up/down indicator; for every other field, a repeated
            // value only turns the state back to INACTIVE.
            if (nFid == 6 ||
                nFid == 7 ||
                nFid == 8 ||
                nFid == 9 ||
                nFid == 10 ||
                nFid == 90 || nFid == 13 || nFid == 14)
            {
                m_bShowIndicator = true;
            }
            else
                m_bShowIndicator = false;
        }

        public int p_Fid
        {
            get { return m_nFid; } set { m_nFid = value; }
        }

        public int p_State
        {
            get { return m_nState; } set { m_nState = value; }
        }

        public int setDisplayFormat
        {
            get { return m_nDisplayFormat; }
            // Changing the digit count rebuilds the precision pattern; for example, 3 gives
            // "0.000".
            set { m_nDisplayFormat = value; SetGetPrecision = setPrecision(); }
        }

        public string SetGetPrecision
        {
            get { return m_strPrecision; }
            set { m_strPrecision = value; }//Instrument wise
        }

        public int setGetCheckNumeric
        {
            get { return m_bIsDecimal; }
            // Switching the mode also replaces the current value with a zero of the matching type,
            // so later reads can cast p_Data to that type; the baseline values are left as they
            // were.
            set
            {
                m_bIsDecimal = value;
                if (m_bIsDecimal == 4)
                {
                    m_strData = 0L;
                    // Whole-number modes drop the decimal places from the display pattern.
                    m_strPrecision = "0";
                }
                else if (m_bIsDecimal == 1 || m_bIsDecimal == 2)
                {
                    // Mode 2 is folded into 1, so the getter reports 1 for both.
                    m_bIsDecimal = 1;
                    m_strData = 0d;
                }
                else if (m_bIsDecimal == 3)
                {
                    m_strData = 0;
                    m_strPrecision = "0";
                }
            }
        }
        

        public object p_Data
        {
            get { return m_strData; }
            set
            {

                try
                {
                // The value and the ACTIVE state are set before any comparison, so the branches
                // below can only demote the state to INACTIVE.
                m_strData = value;
                p_State = (int)FIELD_STATE.ACTIVE;

                // The branches match the exact boxed type, so a float, decimal or short is stored
                // and marked ACTIVE without any comparison. A null value is stored too, then
                // throws here and is only logged.
                if (value.GetType() == typeof(double))
                {
                    #region double
                    newData = (double)value;
                    if (p_ShowIndicator)
                    {
                        // A previous value of 0 or less counts as no baseline: the indicator is
                        // left as it was, unless old and new are both 0, which gives 'E'. Example:
                        // 100.5 then 101 gives 'U'; 101 then 101 gives 'E' and INACTIVE; 0 then 50
                        // leaves the indicator unchanged.
                        if (prevData > 0)
                        {
                            if (prevData > newData)
                                m_cIndicator = 'D';
                            else if (prevData < newData)
                                m_cIndicator = 'U';
                            else if (prevData == newData)
                            {
                                m_cIndicator = 'E';
                                p_State = (int)FIELD_STATE.INACTIVE;
                            }
                            else if (newData == 0)
                                m_cIndicator = 'Z';
                        }
                        else
                        {
                            if (prevData == 0 && newData == 0)
                                m_cIndicator = 'E';
                        }
                    }
                    else
                    {
                        // Without an indicator, a repeat of a positive value still marks the field
                        // INACTIVE, so it does not count as an update.
                        if (prevData > 0 && prevData == newData)
                            p_State = (int)FIELD_STATE.INACTIVE;
                    }

                    // The baseline moves on every double value, including values that made no
                    // change.
                    prevData = newData;
                    #endregion
                }
                else if (value.GetType() == typeof(int))
                {
                    #region int
                    // The same comparison rules as the double branch, applied to int values and
                    // their own baseline.
                    newIntData = (int)value;
                    if (p_ShowIndicator)
                    {
                        if (prevIntData > 0)
                        {
                            if (prevIntData > newIntData)
                                m_cIndicator = 'D';
                            else if (prevIntData < newIntData)
                                m_cIndicator = 'U';
                            else if (prevIntData == newIntData)
                            {
                                m_cIndicator = 'E';
                                p_State = (int)FIELD_STATE.INACTIVE;
                            }
                            else if (newIntData == 0)
                                m_cIndicator = 'Z';
                        }
                        else
                        {
                            if (prevIntData == 0 && newIntData == 0)
                                m_cIndicator = 'E';
                        }
                    }
                    else
                    {
                        if (prevIntData > 0 && prevIntData == newIntData)
                            p_State = (int)FIELD_STATE.INACTIVE;
                    }

                    prevIntData = newIntData;
                    #endregion
                }
                else if (value.GetType() == typeof(long))
                {
                    #region long
                    // The same comparison as above, for long values kept in the long baseline.
                    newLongData = (long)value;
                    if (p_ShowIndicator)
                    {
                        if (prevLongData > 0)
                        {
                            if (prevLongData > newLongData)
                                m_cIndicator = 'D';
                            else if (prevLongData < newLongData)
                                m_cIndicator = 'U';
                            else if (prevLongData == newLongData)
                            {
                                m_cIndicator = 'E';
                                p_State = (int)FIELD_STATE.INACTIVE;
                            }
                            else if (newIntData == 0)
                                m_cIndicator = 'Z';
                        }
                        else
                        {
                            if (prevLongData == 0 && newLongData == 0)
                                m_cIndicator = 'E';
                        }
                    }
                    else
                    {
                        if (prevLongData > 0 && prevLongData == newLongData)
                            p_State = (int)FIELD_STATE.INACTIVE;
                    }

                    prevLongData = newLongData;
                    #endregion
                }
                else if (value.GetType() == typeof(string))
                {
                    #region string
                    // Text values only record the latest string; the indicator is untouched and
                    // the state stays ACTIVE.
                    prevStringData = value.ToString();
                    #endregion
                }
                }
                
                catch (Exception ex)
                {
                    // Any failure is logged as Info through the shared logger instead of reaching
                    // the caller; the new value has already been stored by then.
                    MdiTrading.pLogger.WriteLine(Logging.LogType.Info," Error in data field value updation" + ex.ToString());
                }
            }
        }



        /// <summary>
        /// Builds a custom numeric format of "0." plus one '0' per display digit, so 2 gives "0.00"
        /// and 0 gives "0.".
        /// </summary>
        public string setPrecision()
        {
            string Format = "0.";
            for (int i = 0; i < m_nDisplayFormat; i++)
            {
                Format += "0";
            }
            return Format;
        }
        
        public char p_Indicator
        {
            get { return m_cIndicator; } set { m_cIndicator = value; }
        }

        public int p_Width
        {
            get { return m_nWidth; } set { m_nWidth = value; }
        }

        /// <summary>
        /// Set per identifier in the constructor; changing it later switches between indicator
        /// tracking and plain repeat detection.
        /// </summary>
        public bool p_ShowIndicator
        {
            get { return m_bShowIndicator; } set { m_bShowIndicator = value; }
        }

        /// <summary>
        /// Tries a double parse with the given styles under the current culture, so the answer for
        /// text with separators depends on the machine's regional settings; the parsed number is
        /// discarded.
        /// </summary>
        public bool isNumeric(string val, System.Globalization.NumberStyles NumberStyle)
        {
            Double result;
            return Double.TryParse(val, NumberStyle, CultureInfo.CurrentCulture, out result);
        }

        public void ResetContent()
        {
            m_nState = (int)FIELD_STATE.INACTIVE;
            m_cIndicator = 'E';
            // The stored value goes back to the typed zero of the current mode, or to an empty
            // string for text modes, matching what setGetCheckNumeric seeds.
            if (m_bIsDecimal == 4)
            {
                m_strData = 0L;
            }
            else if (m_bIsDecimal == 1 || (m_bIsDecimal == 2))
            {
                m_strData = 0d;
            }
            else if (m_bIsDecimal == 3)
            {
                m_strData = 0;
            }
            else
                m_strData = "";
            // With the baselines cleared, the next positive value only sets a new baseline, and
            // the indicator stays 'E' until a second positive value arrives.
            prevData = 0;
            prevIntData = 0;
            prevLongData = 0;
            p_State = (int)FIELD_STATE.INACTIVE;
        }

        public int Add(CiField data)
        {
            return 0;
        }
    }
    
}
