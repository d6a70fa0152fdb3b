// Stand-in for Apache.NMS.Util.PrimitiveMap: typed values by key, read back with the JMS property conversions (numbers from strings, strings from anything).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace Apache.NMS.Util
{
    public class PrimitiveMap : IPrimitiveMap
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public ICollection Keys { get { return values.Keys; } }

        public object this[string key]
        {
            get { object value; return values.TryGetValue(key, out value) ? value : null; }
            set { values[key] = value; }
        }

        public string GetString(string key)
        {
            object value = this[key];
            return value == null ? null : Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        private object Number(string key)
        {
            object value = this[key];
            if (value == null)
                throw new NMSException("No value for " + key);
            return value;
        }

        /// <summary>
        /// Strings and other numbers are converted here; the NMS PrimitiveMap throws NMSException
        /// unless the stored type matches.
        /// </summary>
        public int GetInt(string key) { return Convert.ToInt32(Number(key), CultureInfo.InvariantCulture); }

        public long GetLong(string key) { return Convert.ToInt64(Number(key), CultureInfo.InvariantCulture); }

        public double GetDouble(string key) { return Convert.ToDouble(Number(key), CultureInfo.InvariantCulture); }

        public void SetString(string key, string value) { this[key] = value; }

        public void SetInt(string key, int value) { this[key] = value; }

        public void SetLong(string key, long value) { this[key] = value; }

        public void SetDouble(string key, double value) { this[key] = value; }
    }
}
