using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Trading
{
    /// <summary>
    /// The net obligation strip of the main window (PannelNetOblication): each exchange's net
    /// amount of the day's trades (sell value minus buy value; negative is payable), as the order
    /// messages report it (MessageProvider through MdiTrading.Netoblication).
    /// </summary>
    public class NetObligation
    {
        private static NetObligation objNetObligation;

        public StatusStrip statusTrading1;
        private ToolStripStatusLabel lblCaption;
        private Dictionary<string, decimal> m_Obligation = new Dictionary<string, decimal>();
        private Dictionary<string, ToolStripStatusLabel> m_Labels = new Dictionary<string, ToolStripStatusLabel>();

        private NetObligation()
        {
            statusTrading1 = new StatusStrip();
            statusTrading1.Name = "statusTrading1";
            statusTrading1.Dock = DockStyle.Fill;
            statusTrading1.SizingGrip = false;
            lblCaption = new ToolStripStatusLabel("Net Obligation :");
            statusTrading1.Items.Add(lblCaption);
        }

        public static NetObligation getInstance()
        {
            if (objNetObligation == null)
                objNetObligation = new NetObligation();
            return objNetObligation;
        }

        /// <summary>
        /// Changes an exchange's net amount by Val: added for "BUY" (Val is the signed net, sell
        /// minus buy), taken off for "SELL". Runs on the UI thread.
        /// </summary>
        public void CalcNetOblication(string Exchange, string Type, decimal Val)
        {
            decimal total;
            m_Obligation.TryGetValue(Exchange, out total);
            total += Type == "SELL" ? -Val : Val;
            m_Obligation[Exchange] = total;
            ToolStripStatusLabel lbl;
            if (!m_Labels.TryGetValue(Exchange, out lbl))
            {
                lbl = new ToolStripStatusLabel();
                lbl.BorderSides = ToolStripStatusLabelBorderSides.Left;
                m_Labels.Add(Exchange, lbl);
                statusTrading1.Items.Add(lbl);
            }
            lbl.Text = Exchange + " : " + total.ToString("#,##0.00");
            lbl.ForeColor = total < 0 ? Color.Red : Color.DarkGreen;
        }
    }
}
