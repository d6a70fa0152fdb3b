using System;
using System.Windows.Forms;

namespace Trading
{
    /// <summary>A check box on a tool strip or status strip (the order book's "HO Server" and "Show Filter Bar").</summary>
    public class ToolStripCheckBox : ToolStripControlHost
    {
        public ToolStripCheckBox()
            : base(new CheckBox())
        {
            CheckBox.CheckedChanged += (s, e) => CheckedChanged?.Invoke(this, e);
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

        public event EventHandler CheckedChanged;
    }
}
