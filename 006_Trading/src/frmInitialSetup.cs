/*
 * Collects server addresses in a fixed dialog and writes them into an XML configuration file under
 * the application path. The form builds its rows in code through AddRow. Pressing OK checks the
 * port, calls WriteConfiguration and closes with DialogResult.OK. WriteConfiguration starts from a
 * fixed template for one local-network TCP connection and fills in the server, transaction, web
 * service and download centre elements.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace Trading
{
    /// <summary>
    /// First-run setup, shown when config\Configuration.xml is missing: it asks for the servers of one
    /// local-network connection and writes the file in the shape SettingsReader reads.
    /// </summary>
    public class frmInitialSetup : Form
    {
        private TextBox txtTransactionIP;
        private TextBox txtMDSip;
        private TextBox txtMDSPort;
        private TextBox txtDownloadCenter;
        private TextBox txtWebService;
        private Button btnOK;

        public frmInitialSetup()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Places a caption label at x 15 and a 250-pixel text box at x 150 on row y. The label
        /// sits 3 pixels lower to line up with the box text, and the box is returned so the caller
        /// can keep it.
        /// </summary>
        private TextBox AddRow(string caption, string value, int y)
        {
            Label lbl = new Label();
            lbl.AutoSize = true;
            lbl.Location = new System.Drawing.Point(15, y + 3);
            lbl.Text = caption;
            TextBox txt = new TextBox();
            txt.Location = new System.Drawing.Point(150, y);
            txt.Size = new System.Drawing.Size(250, 20);
            txt.Text = value;
            this.Controls.Add(lbl);
            this.Controls.Add(txt);
            return txt;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.txtTransactionIP = AddRow("Order server (RV daemon)", "tcp:127.0.0.1:7500", 15);
            this.txtMDSip = AddRow("Market data server", "127.0.0.1", 45);
            this.txtMDSPort = AddRow("Market data TCP port", "7600", 75);
            this.txtDownloadCenter = AddRow("Download centre", "http://127.0.0.1:8081/", 105);
            this.txtWebService = AddRow("Web service", "http://127.0.0.1:8082/", 135);
            this.btnOK = new Button();
            this.btnOK.Location = new System.Drawing.Point(325, 170);
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.Text = "&OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.Controls.Add(this.btnOK);
            this.AcceptButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(420, 210);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmInitialSetup";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Initial Setup";
            this.ResumeLayout(false);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            int port;
            // Only the port is checked; a bad port leaves the dialog open, while the other fields
            // are written as typed, even when empty.
            if (!int.TryParse(txtMDSPort.Text.Trim(), out port))
            {
                MessageBox.Show("Enter the market data port as a number.", "Initial Setup");
                return;
            }
            WriteConfiguration(MdiTrading.AppPath + @"\config\Configuration.xml", txtTransactionIP.Text.Trim(), txtMDSip.Text.Trim(), port, txtDownloadCenter.Text.Trim(), txtWebService.Text.Trim());
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        public static void WriteConfiguration(string file, string transIP, string mdsIP, int mdsPort, string downloadCenter, string webService)
        {
            // Creates the config folder when needed; CreateDirectory does nothing if it already
            // exists.
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<Configuration><ConnectionType Type=\"Localnetwork\"><Connection Name=\"Localnetwork\">"
                + "<ConnectionProtocol>TCP</ConnectionProtocol><ProxyEnabled>false</ProxyEnabled><TcpEnabled>true</TcpEnabled>"
                + "<Server><ip/><primaryMDSipCheck>true</primaryMDSipCheck><secondaryMDSip/><secondaryMDSipCheck>false</secondaryMDSipCheck>"
                + "<TCPPort/><secondaryTCPPort/><RemotePort>0</RemotePort><UDPPort>0</UDPPort><secondaryUDPPort>0</secondaryUDPPort><HTTPPort>0</HTTPPort></Server>"
                + "<Proxy><ip/><port>0</port></Proxy><TransactionIP/><SecondaryTransactionIP/><WebService/><DownloadCenter/>"
                + "</Connection></ConnectionType><MessagingService>Rv</MessagingService><AllowEditing>true</AllowEditing></Configuration>");
            XmlNode conn = doc.SelectSingleNode("/Configuration/ConnectionType/Connection");
            // Primary and secondary market data server and port get the same values, as the dialog
            // asks for one of each.
            conn.SelectSingleNode("Server/ip").InnerText = mdsIP;
            conn.SelectSingleNode("Server/secondaryMDSip").InnerText = mdsIP;
            conn.SelectSingleNode("Server/TCPPort").InnerText = mdsPort.ToString();
            conn.SelectSingleNode("Server/secondaryTCPPort").InnerText = mdsPort.ToString();
            // Both transaction addresses also receive the single order server value.
            conn.SelectSingleNode("TransactionIP").InnerText = transIP;
            conn.SelectSingleNode("SecondaryTransactionIP").InnerText = transIP;
            conn.SelectSingleNode("WebService").InnerText = webService;
            conn.SelectSingleNode("DownloadCenter").InnerText = downloadCenter;
            // Save overwrites any file already at this path.
            doc.Save(file);
        }
    }
}
