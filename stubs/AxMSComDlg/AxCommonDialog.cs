// Stand-in for the Microsoft Common Dialog ActiveX control wrapper: a plain control; its saved OcxState is accepted and ignored.
using System.ComponentModel;
using System.Windows.Forms;

namespace AxMSComDlg
{
    public class AxCommonDialog : Control, ISupportInitialize
    {
        // The common dialog shows nothing on the form at run time.
        public AxCommonDialog() { Visible = false; }

        public AxHost.State OcxState { get; set; }

        public void BeginInit() { }

        public void EndInit() { }
    }
}
