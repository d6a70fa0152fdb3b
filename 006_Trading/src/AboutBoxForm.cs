/*
 * Shows the About dialog: aboutboxdetails fills the labels with the program's name, its product
 * version and the library versions held by a new DLLVersions.
 */
using System;
using System.Windows.Forms;

namespace Trading
{
    /// <summary>Help / About: the program's and its libraries' versions.</summary>
    public partial class AboutBoxForm : Form
    {
        public AboutBoxForm()
        {
            InitializeComponent();
            Icon = MdiTrading.Appl_Ion;
        }

        /// <summary>
        /// Call this before showing the form; the designer leaves every label empty, so without it
        /// the dialog is blank.
        /// </summary>
        public void aboutboxdetails()
        {
            DLLVersions versions = new DLLVersions();
            lblProduct.Text = MdiTrading.AppName;
            lblVersion.Text = "Version : " + Application.ProductVersion;
            lblOMS.Text = "OMSMessagingAPI : " + versions.m_OmsDLLVersion;
            lblFEAPI.Text = "FEAPI : " + versions.m_FEAPIVersion;
            lblBooster.Text = "flipBoost : " + versions.m_BoosterVersion;
            lblPlugin.Text = "PluginInterface : " + versions.m_PluginInterface;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
