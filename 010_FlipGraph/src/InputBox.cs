/*
 * Lays out a fixed-size dialog in code; OK and Cancel, also bound to Enter and Escape, set the
 * matching DialogResult when clicked.
 */
using System.Windows.Forms;

namespace FlipGraph
{
    /// <summary>A one-line text entry dialog with a prompt, OK and Cancel (Graph makes one).</summary>
    public class InputBox : Form
    {
        private Label lblPrompt;
        private TextBox txtValue;
        private Button btnOK;
        private Button btnCancel;

        public InputBox()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblPrompt = new Label();
            this.txtValue = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.lblPrompt.Location = new System.Drawing.Point(12, 9);
            this.lblPrompt.Size = new System.Drawing.Size(260, 20);
            this.txtValue.Location = new System.Drawing.Point(12, 32);
            this.txtValue.Size = new System.Drawing.Size(260, 20);
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(116, 62);
            this.btnOK.Text = "OK";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(197, 62);
            this.btnCancel.Text = "Cancel";
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(284, 95);
            this.Controls.AddRange(new Control[] { this.lblPrompt, this.txtValue, this.btnOK, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
