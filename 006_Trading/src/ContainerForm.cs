using System;
using System.Windows.Forms;

namespace Trading
{
    /// <summary>
    /// The MDI child that holds a split-pane workspace's splitter and panels (Workspace.cForm). b_SizeChanged tells that
    /// its size has changed since it was made. It lives as long as its workspace (Workspace.Hide/Show), so a user's close
    /// (Mono closes an MDI child on Ctrl+F4 even without a control box) is refused: a closed MDI child faults in Mono's
    /// MdiWindowManager when Workspace.Arrange sizes it again.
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

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            e.Cancel = e.CloseReason == CloseReason.UserClosing;
            base.OnFormClosing(e);
        }
    }
}
