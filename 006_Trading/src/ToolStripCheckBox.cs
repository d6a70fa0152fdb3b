using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Trading
{
    /// <summary>A check box that sits in a tool strip or status strip (the order book's "HO Server" and filter switches).</summary>
    [ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.ToolStrip | ToolStripItemDesignerAvailability.StatusStrip)]
    public class ToolStripCheckBox : ToolStripControlHost
    {
        public event EventHandler CheckedChanged;

        public ToolStripCheckBox()
            : base(new CheckBox())
        {
            CheckBox.BackColor = System.Drawing.Color.Transparent;
            CheckBox.CheckedChanged += delegate(object sender, EventArgs e)
            {
                if (CheckedChanged != null)
                    CheckedChanged(this, e);
            };
        }

        public CheckBox CheckBox
        {
            get { return (CheckBox)Control; }
        }

        public bool Checked
        {
            get { return CheckBox.Checked; }
            set { CheckBox.Checked = value; }
        }
    }
}
