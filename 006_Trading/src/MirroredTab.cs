/*
 * A TabControl that, when Mirror is true, adds right-to-left layout and no-inherit-layout flags to
 * its window's extended style. Setting Mirror calls UpdateStyles, which rebuilds the styles
 * through the CreateParams override.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace Trading
{
    public class MirroredTab : System.Windows.Forms.TabControl
    {
        private const int WS_EX_LAYOUTRTL = 0x400000;
        private const int WS_EX_NOINHERITLAYOUT = 0x100000;

        private System.ComponentModel.Container components = null;
        private bool m_Mirror;

        public MirroredTab()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams prms = base.CreateParams;
                // WS_EX_NOINHERITLAYOUT keeps child windows from taking on the mirrored layout.
                if (this.Mirror)
                    prms.ExStyle |= WS_EX_LAYOUTRTL | WS_EX_NOINHERITLAYOUT;
                return prms;
            }
        }

        [DefaultValue(false)]
        public bool Mirror
        {
            get { return this.m_Mirror; }
            set
            {
                // Returning early when the value is unchanged avoids an unneeded UpdateStyles
                // call.
                if (this.m_Mirror == value)
                    return;
                this.m_Mirror = value;
                this.UpdateStyles();
            }
        }
    }
}
