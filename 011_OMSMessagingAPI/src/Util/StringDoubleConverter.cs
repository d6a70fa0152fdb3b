/*
 * Converts doubles to text and back using the current culture's format; Double.Parse throws
 * FormatException on text it cannot read.
 */
using System;

namespace OMSMessagingAPI.Util
{
   public class StringDoubleConverter
    {
       public StringDoubleConverter() {
       }
       public static String doubleToString(double value) {
           return value.ToString();       
       }

       public static double stringToDouble(String value) {
           return Double.Parse(value);
       }

    }
}
