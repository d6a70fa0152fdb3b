/*
 * A panel that shows one symbol as a label followed by " |" in the given colour, placed at the
 * given x position and sized by AutoSize to fit that label.
 */
using System.Windows.Forms;
using System.Drawing;
using OMSMessagingAPI.Messages.Order.Response;

namespace Trading
{
    public class TradePanel : Panel
    {
        #region Panel
        public Label Symbol = new Label();
        public delegate void DoRefreshDelegate(OrderStatusDTO orderdto);

        public void SetInitVal(string strSymbol, int right, Color c)
        {
            // The panel sits 2 pixels from the top, and the right argument is used as its x
            // coordinate.
            this.Location = new System.Drawing.Point(right, 2);
            this.Size = new System.Drawing.Size(10, 30);
            this.AutoSize = true;
            this.Name = strSymbol;
            // GrowAndShrink lets the panel shrink to the label as well as grow, so each symbol
            // takes only its own width.
            AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Symbol.Text = strSymbol + " |";
            this.Symbol.AutoSize = true;
            this.Size = new System.Drawing.Size(this.Symbol.Width, 30);

            this.Symbol.Location = new System.Drawing.Point(0, 1);

            this.Symbol.ForeColor = c;
            this.Symbol.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Controls.Add(this.Symbol);
            this.Refresh();
        }
        #endregion

    }
}
