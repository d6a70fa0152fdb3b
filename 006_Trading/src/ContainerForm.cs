using System;
using System.Windows.Forms;

namespace Trading
{
    /// <summary>
    /// The MDI child that holds a split-pane workspace's splitter and panels (Workspace.cForm). b_SizeChanged tells that
    /// its size has changed since it was made.
    /// </summary>
    public class ContainerForm : Form
    {
        public bool b_SizeChanged;

        public ContainerForm()
        {
            Icon = MdiTrading.Appl_Ion;
            ShowInTaskbar = false;
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            b_SizeChanged = true;
        }
    }
}
