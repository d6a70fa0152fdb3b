using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Trading
{
    /// <summary>
    /// The net obligation strip under the main window (PannelNetOblication): per exchange, the
    /// value the caller works out (sell value minus buy value), red when payable.
    /// </summary>
    public class NetObligation
    {
        private static NetObligation instance;
        public StatusStrip statusTrading1 = new StatusStrip();
        private Dictionary<string, ToolStripStatusLabel> labels = new Dictionary<string, ToolStripStatusLabel>();

        public static NetObligation getInstance()
        {
            if (instance == null)
                instance = new NetObligation();
            return instance;
        }

        private NetObligation()
        {
            statusTrading1.Dock = DockStyle.Fill;
            statusTrading1.SizingGrip = false;
        }

        /// <summary>Shows Val as the exchange's obligation; Type names the side the value was booked from.</summary>
        public void CalcNetOblication(string Exchange, string Type, decimal Val)
        {
            ToolStripStatusLabel label;
            if (!labels.TryGetValue(Exchange, out label))
            {
                label = new ToolStripStatusLabel();
                labels.Add(Exchange, label);
                statusTrading1.Items.Add(label);
            }
            label.ToolTipText = Type;
            label.Text = Exchange + " : " + Val.ToString("0.00");
            label.ForeColor = Val < 0 ? Color.Red : Color.Green;
        }
    }
}
