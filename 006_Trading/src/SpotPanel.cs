/*
 * Shows one symbol's name, its latest price and an arrow image for the price direction. setInitVal
 * must run first to place the panel and add the three labels. setPrice can then be called from any
 * thread: it passes itself to the UI thread before changing the text and image.
 */
using System.Windows.Forms;
using System.Drawing;


namespace Trading
{
    public class SpotPanel : Panel
    {
        public Label symbol = new Label();
        public Label price = new Label();
        public Label indicator = new Label();

        /// <summary>
        /// Has the same signature as setPrice, so setPrice can call itself again through Invoke.
        /// </summary>
        private delegate void setPriceCallBack(string strPrc, char cIndicator);


        public void setInitVal(string strSymbol, int right)
        {
            // right becomes the panel's x coordinate, and y is fixed at 2.
            this.Location = new Point(right, 2);

            this.Size = new System.Drawing.Size(10, 30);
            this.AutoSize = true;
            this.Name = strSymbol;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;

            symbol.Text = strSymbol;
            symbol.AutoSize = true;
            this.Size = new System.Drawing.Size(symbol.Width, 30);
            symbol.Location = new System.Drawing.Point(0, 1);
            symbol.ForeColor = Color.Black;
            symbol.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

            price.AutoSize = true;
            price.Location = new System.Drawing.Point(14, 15);
            price.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            price.ForeColor = Color.Black;

            indicator.AutoSize = true ;
            // The indicator sits on the same row as the price, just to its left (x 5 against 14),
            // below the symbol.
            indicator.Location = new System.Drawing.Point(5, 15);
            indicator.Text = " ";

            this.Controls.Add(symbol);
            this.Controls.Add(price);
            this.Controls.Add(indicator);
            this.Refresh();
        }

        public void setPrice(string strPrice, char cIndicator )
        {
            // Invoke blocks until the UI thread runs setPrice again with the same arguments.
            if (price.InvokeRequired)
            {
                setPriceCallBack cb = new setPriceCallBack(setPrice);
                this.Invoke(cb, new object[] {strPrice, cIndicator});
            }
            else
            {
                price.Text = strPrice;
                // Any character other than 'E', 'U' or 'D' keeps the previous arrow, but the price
                // text still updates.
                if (cIndicator == 'E')
                {
                    indicator.Image = Trading.Properties.Resources.normalarrow;
                }
                else if (cIndicator == 'U')
                {
                    indicator.Image = Trading.Properties.Resources.uparrow;
                }
                else if (cIndicator == 'D')
                {
                    indicator.Image = Trading.Properties.Resources.downarrow1;
                }
                this.Refresh();
            }
        }
    }
}
