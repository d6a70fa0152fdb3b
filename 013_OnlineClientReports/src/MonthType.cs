/*
 * Numbers the months so that JAN is 1 and DEC is 12.
 */
namespace OnlineClientReports
{    
        public enum MonthType
        {
            JAN = 1,
            FEB, MAR, APR, MAY, JUN, JUL, AUG, SEP, OCT, NOV, DEC
        }
}
