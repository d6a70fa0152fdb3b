using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Trading
{
    /// <summary>
    /// Tools / Shortcut keys: which order window Buy (Num +) and Sell (Num -) open (SaveAndRestore3's
    /// isOrdFrmShrtCut entry, read by OnMnu_Buy/OnMnu_Sell), and the user's saved menu shortcut keys
    /// (config\ShortcutKeys&lt;user&gt;.txt, one "menu item name=keys" a line).
    /// </summary>
    public partial class ShortcutKeySetUp : Form
    {
        private MdiTrading frmMdi;

        public ShortcutKeySetUp(MdiTrading objMdi)
        {
            InitializeComponent();
            Icon = MdiTrading.Appl_Ion;
            frmMdi = objMdi;
        }

        private static string KeysFile
        {
            get { return Path.Combine(Path.Combine(MdiTrading.AppPath, "config"), "ShortcutKeys" + MdiTrading.UserDetails.m_UserCode + ".txt"); }
        }

        /// <summary>
        /// Reads the saved state into the dialog and returns the saved shortcut keys by menu item
        /// name (empty when none are saved).
        /// </summary>
        public Dictionary<string, Keys> Deserialize()
        {
            bool isChanged = false, isChecked = false;
            string chkBoxName = "rdbtn1";
            new SaveAndRestore3().LoadOrerFormChangeStat(ref isChanged, ref chkBoxName, ref isChecked);
            chkShortcut.Checked = isChecked;
            SetRadio(chkBoxName);
            chkShortcut_CheckedChanged(null, null);

            Dictionary<string, Keys> keys = new Dictionary<string, Keys>();
            if (File.Exists(KeysFile))
            {
                KeysConverter converter = new KeysConverter();
                foreach (string line in File.ReadAllLines(KeysFile))
                {
                    int pos = line.IndexOf('=');
                    if (pos <= 0)
                        continue;
                    try
                    {
                        keys[line.Substring(0, pos)] = (Keys)converter.ConvertFromInvariantString(line.Substring(pos + 1));
                    }
                    catch (ArgumentException)
                    {
                    }
                }
            }
            return keys;
        }

        private void SetRadio(string name)
        {
            rdbtn1.Checked = name == "rdbtn1";
            rdbtn2.Checked = name == "rdbtn2";
            rdbtn3.Checked = name == "rdbtn3";
            rdbtn4.Checked = name == "rdbtn4";
        }

        public void rdbtn1Set()
        {
            SetRadio("rdbtn1");
        }

        public void rdbtn2Set()
        {
            SetRadio("rdbtn2");
        }

        public void rdbtn3Set()
        {
            SetRadio("rdbtn3");
        }

        public void rdbtn4Set()
        {
            SetRadio("rdbtn4");
        }

        private void chkShortcut_CheckedChanged(object sender, EventArgs e)
        {
            rdbtn1.Enabled = rdbtn2.Enabled = rdbtn3.Enabled = rdbtn4.Enabled = chkShortcut.Checked;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            RadioButton chosen = rdbtn4.Checked ? rdbtn4 : rdbtn3.Checked ? rdbtn3 : rdbtn2.Checked ? rdbtn2 : rdbtn1;
            // CloseFile writes the working file into the user's profile, which the next reader loads.
            SaveAndRestore3 sar = new SaveAndRestore3();
            sar.SetisOrdFrmShortCut(chosen, chkShortcut);
            sar.CloseFile();
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
