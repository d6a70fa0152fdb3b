/*
 * A small dialog that reads one price and hands it to the OrderStatus object it was built with,
 * through ModifyAllOrders, then closes. The constructor stores that object and then builds the
 * controls; only the Modify All click handler uses it. Key handlers on the price box limit what
 * can be typed, trim the fraction to two digits, step the value with the arrow keys and rewrite it
 * in two-decimal form when focus leaves.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Trading
{
	public class Frmmodifyall : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.ComponentModel.IContainer components;
        /// <summary>
        /// Order-status object received in the constructor; the click handler passes the accepted
        /// price to its ModifyAllOrders.
        /// </summary>
        OrderStatus objordsts;
        private System.Windows.Forms.TextBox txtprice;
        private System.Windows.Forms.Button btnmodify;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frmmodifyall));
            this.label1 = new System.Windows.Forms.Label();
            this.txtprice = new System.Windows.Forms.TextBox();
            this.btnmodify = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 35);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Price";
            this.txtprice.Location = new System.Drawing.Point(82, 32);
            this.txtprice.Name = "txtprice";
            this.txtprice.Size = new System.Drawing.Size(126, 20);
            this.txtprice.TabIndex = 1;
            this.txtprice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtprice_KeyDown);
            this.txtprice.Leave += new System.EventHandler(this.txtprice_Leave);
            this.txtprice.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtprice_KeyUp);
            this.txtprice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtprice_KeyPress);
            this.btnmodify.Location = new System.Drawing.Point(133, 70);
            this.btnmodify.Name = "btnmodify";
            this.btnmodify.Size = new System.Drawing.Size(75, 23);
            this.btnmodify.TabIndex = 2;
            this.btnmodify.Text = "Modify All";
            this.btnmodify.UseVisualStyleBackColor = true;
            this.btnmodify.Click += new System.EventHandler(this.btnmodify_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(239, 115);
            this.Controls.Add(this.btnmodify);
            this.Controls.Add(this.txtprice);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frmmodifyall";
            this.Text = "Modify";
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		public Frmmodifyall(OrderStatus obj)
		{
            objordsts = obj;
			InitializeComponent();
		}
        internal void btnmodify_Click(object sender, System.EventArgs e)
        {
            // This check rejects an empty box or a lone "."; other text that is not a number is
            // rejected by TryParse below.
            if (!txtprice.Text.Equals("") && !txtprice.Text.Equals("."))
            {
                double val;
                if (!double.TryParse(txtprice.Text.ToString(), out val))
                {
                    // On a parse failure a resource-based message is shown, focus returns to the
                    // box and the form stays open.
                    MessageBox.Show(MdiTrading.resources.GetString("message178"), MdiTrading.resources.GetString("message177"), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    txtprice.Focus();
                    return;
                }
                // A parsed price must be above zero; for example, the "0.00" that the Leave
                // handler writes into an empty box is refused here.
                if (val > 0)
                {
                    objordsts.ModifyAllOrders(val);
                    // The form closes only after a positive price has been passed on; every other
                    // path leaves it open.
                    this.Close();
                }
                else
                {
                    MessageBox.Show("Please enter price greater than zero", MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                }
            }
            else
            {
                MessageBox.Show("Please enter any value in Price field", MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
            }
        }

        private void txtprice_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            TextBox txt;
            txt = (TextBox)sender;
            try
            {
                if (!txt.Text.Equals("") && !txt.Text.Equals("."))
                {
                    double prc = double.Parse(txt.Text.ToString());
                    if (e.KeyCode == System.Windows.Forms.Keys.Up)
                    {
                        // Up adds 1 only while the price is below 9999999.99, so "12.5" becomes
                        // "13.50"; at or above that cap nothing changes and the key is not marked
                        // handled.
                        if (prc < 9999999.99)
                        {
                            prc = prc + 1;
                            txt.Text = prc.ToString("0.00");
                            // Setting Text moves the caret, so it is put back at the end.
                            txt.SelectionStart = txt.TextLength;
                            e.Handled = true;
                        }
                    }
                    if (e.KeyCode == System.Windows.Forms.Keys.Down)
                    {
                        // Down subtracts 1 only when the price is above zero, but the text is
                        // rewritten in two-decimal form either way, so "5" becomes "4.00".
                        if (prc > 0)
                        {
                            prc = prc - 1;
                        }
                        txt.Text = prc.ToString("0.00");
                        txt.SelectionStart = txt.TextLength;
                    }
                }
            }
            catch (FormatException)
            {
                MessageBox.Show(MdiTrading.resources.GetString("message178"), MdiTrading.resources.GetString("message177"), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                txt.Focus();
            }
        }
        private void txtprice_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox txt;
            txt = (TextBox)sender;
            // Keys other than digits, control characters such as Backspace, and '.' are
            // suppressed.
            if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
            {
                if (!e.KeyChar.Equals('.'))
                {
                    e.Handled = true;
                }
            }
            // Once the text holds a dot a second dot is blocked; without a dot, after 7 characters
            // further digits are blocked but a dot is still accepted, capping the whole part at 7
            // typed digits.
            if (txt.Text.Contains(".") && !Char.IsControl(e.KeyChar))
            {
                if (e.KeyChar.Equals('.'))
                {
                    e.Handled = true;
                    return;
                }
            }
            else
            {
                if (txt.Text.Length > 6 && !Char.IsControl(e.KeyChar))
                {
                    if (!e.KeyChar.Equals('.'))
                    {
                        e.Handled = true;
                    }
                }
            }
        }
        private void txtprice_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            TextBox txt;
            txt = (TextBox)sender;
            if (txt.Text.Contains("."))
            {
                // The text is split at the dot and the fraction is cut to its first two
                // characters, so "3.14159" becomes "3.14".
                string[] temp = txt.Text.Split(new Char[] { '.' });
                if (temp[1].Length > 2)
                {
                    txt.Text = temp[0] + "." + temp[1].Remove(2);
                    txt.SelectionStart = txt.Text.Length;
                }
            }
        }
        private void txtprice_Leave(object sender, System.EventArgs e)
        {
            TextBox txt;
            txt = (TextBox)sender;
            try
            {
                // Parseable text is rewritten as two decimals, for example "7" becomes "7.00", and
                // an empty box becomes "0.00"; a lone "." fails to parse, shows a message and
                // returns focus.
                if (!txt.Text.Equals(""))
                {
                    double val = double.Parse(txt.Text.ToString());
                    txt.Text = val.ToString("0.00");
                }
                else
                {
                    txt.Text = "0.00";
                }
            }
            catch (FormatException)
            {
                MessageBox.Show(MdiTrading.resources.GetString("message177"), MdiTrading.resources.GetString("message119"), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                txt.Focus();
            }
        }

    }
}
