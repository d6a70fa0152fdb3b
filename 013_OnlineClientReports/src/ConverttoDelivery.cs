/*
 * Shows the Validate answer and passes the user's choice back only through the static flag
 * OnlinePosition.b_Convert. Submit sets the flag to true and closes the form, while Cancel, Escape
 * or the close box just close it. The form never sets the flag to false, so it keeps whatever
 * value it had before.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid.Classic;
using OMSMessagingAPI.Messages.Report.Response;

namespace OnlineClientReports
{
    /// <summary>
    /// Convert to Delivery's confirmation (OnlinePosition.SetconverttoDelivery): shows the order server's answer to the
    /// Validate request; Submit sets OnlinePosition.b_Convert, so the position window sends the conversion.
    /// </summary>
    public class ConverttoDelivery : Form
    {
        private C1FlexGridClassic fgcConvert;
        private Panel panButtons;
        private Button btnSubmit;
        private Button btnCancel;

        public ConverttoDelivery()
        {
            InitializeComponent();
        }

        /// <summary>The first table of the Validate answer, one row per position to convert.</summary>
        public void FillConverttoDelivery(ReportResponse response)
        {
            DataSet ds = response.getDataset();
            // With no dataset, or a dataset with no tables, the grid stays unbound and empty, and
            // Submit still sets the flag.
            if (ds != null && ds.Tables.Count > 0)
                fgcConvert.DataSource = ds.Tables[0];
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            OnlinePosition.b_Convert = true;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.fgcConvert = new C1FlexGridClassic();
            this.panButtons = new Panel();
            this.btnSubmit = new Button();
            this.btnCancel = new Button();
            this.panButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // fgcConvert
            // 
            this.fgcConvert.Dock = DockStyle.Fill;
            this.fgcConvert.Name = "fgcConvert";
            // 
            // panButtons
            // 
            this.panButtons.Controls.Add(this.btnSubmit);
            this.panButtons.Controls.Add(this.btnCancel);
            this.panButtons.Dock = DockStyle.Bottom;
            this.panButtons.Name = "panButtons";
            this.panButtons.Size = new Size(520, 34);
            // 
            // btnSubmit
            // 
            this.btnSubmit.Location = new Point(346, 5);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new Size(80, 23);
            this.btnSubmit.Text = "&Submit";
            this.btnSubmit.Click += new EventHandler(this.btnSubmit_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(432, 5);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(80, 23);
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // ConverttoDelivery
            // 
            this.AcceptButton = this.btnSubmit;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(520, 220);
            this.Controls.Add(this.fgcConvert);
            this.Controls.Add(this.panButtons);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConverttoDelivery";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Convert to Delivery";
            this.panButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
