/*
 * A small fixed-size test window that shows an AutoSymbolSerachControl on its own, inside a red
 * panel 100 pixels high docked to the top.
 */
using System.Windows.Forms;
using Trading;

namespace Trading
{
    public class TestAutosymbols:Form
    {
        public TestAutosymbols()
        {
            this.Text = "Symbols Test";
            this.Width = 600;
            this.Height = 200;

            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;

            Panel p = new Panel();
            p.BackColor = System.Drawing.Color.Red;
            p.Dock = DockStyle.Top;
            p.Height = 100;
            this.Controls.Add(p);

            p.Controls.Add(new AutoSymbolSerachControl());
        }
    }
}
