/*
 * A System.Timers.Timer that also carries either an integer ID or a Windows Forms panel, with its
 * interval given in milliseconds.
 */
using Timer = System.Timers.Timer;


namespace Trading
{
    public class CTimer : Timer
    {
        /// <summary>
        /// Stays -1 when the panel constructor is used.
        /// </summary>
        public int nTimerID = -1;
        public System.Windows.Forms.Panel  npanel;
        
        
        public CTimer(int a_nID, int nInterval)
        {
            nTimerID = a_nID;
            Interval = nInterval;
        }

        public CTimer(System.Windows.Forms.Panel pnl, int nInterval)
        {
            npanel = pnl;  
            Interval = nInterval;
        }

    }


} // End Namespace
