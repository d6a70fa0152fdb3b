/*
 * Picks which settings page the form's tab control shows for the selected tree node, and checks
 * whether any venue check box is ticked. SelectTreeNode reads the selected node's Name, Level and
 * Text, clears the tab control and inserts one page at index 0. For plugin entries it also embeds
 * a form from MdiTrading.m_settingForm into pnlPlugin. Its blocks are separate if statements run
 * in order, so a later match replaces the page an earlier one inserted. VenueSelectCheck scans
 * three group boxes and stops at the first checked box.
 */
using System;
using System.Windows.Forms;

namespace Trading
{
	/// <summary>
	/// Summary description for GeneralSettings.
	/// </summary>
	public partial class GeneralSettings : System.Windows.Forms.Form
	{

		#region Methods

		/// <summary>
		/// Triggered when tree node is selected
		/// </summary>		
		private void SelectTreeNode()
		{
			// Callers must make sure a node is selected, because every test here reads
			// SelectedNode directly.
			if (treeGeneralSettings.SelectedNode.Name.Equals("App"))
			{
				tctrlGeneralSettings.TabPages.Clear();
				tctrlGeneralSettings.TabPages.Insert(0, tpgConfiguration);
				tctrlGeneralSettings.SelectedIndex = 0;
				
			}

			// The plugin lookup is skipped when m_settingForm is empty, and its keys are matched
			// against the node's Text rather than its Name.
			if (MdiTrading.m_settingForm.Count > 0)
			{
				if (MdiTrading.m_settingForm.ContainsKey(treeGeneralSettings.SelectedNode.Text))
				{
					tctrlGeneralSettings.TabPages.Clear();
					tctrlGeneralSettings.TabPages.Insert(0, tpgSurveillaceSettings);
					((Form)MdiTrading.m_settingForm[treeGeneralSettings.SelectedNode.Text.ToString().Trim()]).TopLevel = false;
					// The form must have TopLevel set to false, as on the previous line, before
					// Controls.Add will accept it, because a top-level form cannot be parented to
					// a panel.
					pnlPlugin.Controls.Add((Control)((Form)MdiTrading.m_settingForm[treeGeneralSettings.SelectedNode.Text.ToString().Trim()]));
					((Form)MdiTrading.m_settingForm[treeGeneralSettings.SelectedNode.Text.ToString().Trim()]).Show();
					((Form)MdiTrading.m_settingForm[treeGeneralSettings.SelectedNode.Text.ToString().Trim()]).BringToFront();
					((Form)MdiTrading.m_settingForm[treeGeneralSettings.SelectedNode.Text.ToString().Trim()]).Dock = DockStyle.Fill;
				}

				else if ((treeGeneralSettings.SelectedNode.Name.Equals("PluginName")) && (MdiTrading.m_settingForm.ContainsKey("Database Connection"))) //settings for plugin 
				{
					// This branch is reached only when the node's Text is not a key, its Name is
					// "PluginName" and a "Database Connection" entry exists. In that case that
					// shared form is embedded instead.
					tctrlGeneralSettings.TabPages.Clear();
					tctrlGeneralSettings.TabPages.Insert(0, tpgSurveillaceSettings);
					
					((Form)MdiTrading.m_settingForm["Database Connection"]).TopLevel = false;
					pnlPlugin.Controls.Add((Control)((Form)MdiTrading.m_settingForm["Database Connection"]));
					((Form)MdiTrading.m_settingForm["Database Connection"]).Show();
					((Form)MdiTrading.m_settingForm["Database Connection"]).Dock = DockStyle.Fill;
					((Form)MdiTrading.m_settingForm["Database Connection"]).Width = pnlPlugin.Width;
					((Form)MdiTrading.m_settingForm["Database Connection"]).Height = pnlPlugin.Height;
					((Form)MdiTrading.m_settingForm["Database Connection"]).BringToFront();

					// Only this plugin branch sets SelectedTab explicitly after inserting the
					// page.
					tctrlGeneralSettings.SelectedTab = this.tpgSurveillaceSettings;
				}
			}

			// These level checks run after the plugin block, so a level-1 or level-2 name match
			// replaces the tab page that block inserted.
			if (treeGeneralSettings.SelectedNode.Level == 1)
			{
				if (treeGeneralSettings.SelectedNode.Name.Equals("ndrConfiguration"))
				{
					tctrlGeneralSettings.TabPages.Clear();
					tctrlGeneralSettings.TabPages.Insert(0, tpgConfiguration);
					tctrlGeneralSettings.SelectedIndex = 0;
					
				}
				else if (treeGeneralSettings.SelectedNode.Name.Equals("ndrExchanges"))
				{
					tctrlGeneralSettings.TabPages.Clear();
					tctrlGeneralSettings.TabPages.Insert(0, tpgIndia);
					tctrlGeneralSettings.SelectedIndex = 1;
					

				}

				else if (treeGeneralSettings.SelectedNode.Name.Equals("ndrPopup"))
				{
					tctrlGeneralSettings.TabPages.Clear();
					tctrlGeneralSettings.TabPages.Insert(0, tpgPopup);
					tctrlGeneralSettings.SelectedIndex = 1;
					
				}
				else if (treeGeneralSettings.SelectedNode.Name.Equals("ndrOrder"))
				{
					tctrlGeneralSettings.TabPages.Clear();
					tctrlGeneralSettings.TabPages.Insert(0, tpgOrder);
					tctrlGeneralSettings.SelectedIndex = 1;
					
				}
				else if (treeGeneralSettings.SelectedNode.Name.Equals("ndrTerminal"))
				{
					tctrlGeneralSettings.TabPages.Clear();
					tctrlGeneralSettings.TabPages.Insert(0, tpgTerminal);
					tctrlGeneralSettings.SelectedIndex = 1;
					

				}
				else if (treeGeneralSettings.SelectedNode.Name.Equals("ndrOneTouchOrder"))
				{
					tctrlGeneralSettings.TabPages.Clear();
					tctrlGeneralSettings.TabPages.Insert(0, tpgOneTouchOrder);
					tctrlGeneralSettings.SelectedIndex = 1;
					

				}

				else if (treeGeneralSettings.SelectedNode.Name.Equals("ndrNetWork"))
				{
					tctrlGeneralSettings.TabPages.Clear();
					tctrlGeneralSettings.TabPages.Insert(0, tpgNetWork);
					tctrlGeneralSettings.SelectedIndex = 1;
					

				}
				else if (treeGeneralSettings.SelectedNode.Name.Equals("ndrMisc"))
				{
					tctrlGeneralSettings.TabPages.Clear();
					tctrlGeneralSettings.TabPages.Insert(0, tpgMisc);
					tctrlGeneralSettings.SelectedIndex = 1;
					

				}
			}

			else if (treeGeneralSettings.SelectedNode.Level == 2)
			{
				// These level-2 tests are separate if statements, not an else-if chain, so every
				// name is compared. The names differ, so at most one of them matches.
				if (treeGeneralSettings.SelectedNode.Name.Equals("CustmChildOrder"))
				{
					tctrlGeneralSettings.TabPages.Clear();
					// The same tpgOrder page is also shown for the level-1 "ndrOrder" node.
					tctrlGeneralSettings.TabPages.Insert(0, tpgOrder);
					tctrlGeneralSettings.SelectedIndex = 0;
				}

				if (treeGeneralSettings.SelectedNode.Name.Equals("CustmChildOrderStatus"))
				{
					tctrlGeneralSettings.TabPages.Clear();
					tctrlGeneralSettings.TabPages.Insert(0, tpgOrderStatus);
					tctrlGeneralSettings.SelectedIndex = 0;
				}

				if (treeGeneralSettings.SelectedNode.Name.Equals("CustmChildMsgArea"))
				{
					tctrlGeneralSettings.TabPages.Clear();
					tctrlGeneralSettings.TabPages.Insert(0, tpgMsgArea);
					tctrlGeneralSettings.SelectedIndex = 0;
				}

				if (treeGeneralSettings.SelectedNode.Name.Equals("ndrwatch"))
				{
					tctrlGeneralSettings.TabPages.Clear();
					tctrlGeneralSettings.TabPages.Insert(0, tpgMarketWatch);
					tctrlGeneralSettings.SelectedIndex = 0;
				}

				if (treeGeneralSettings.SelectedNode.Name.Equals("ndrPosition"))
				{
					tctrlGeneralSettings.TabPages.Clear();
					tctrlGeneralSettings.TabPages.Insert(0, tpgPosition);
					tctrlGeneralSettings.SelectedIndex = 0;
				}
				if (treeGeneralSettings.SelectedNode.Name.Equals("NodeTradedownloadsettings"))
				{
					tctrlGeneralSettings.TabPages.Clear();
					tctrlGeneralSettings.TabPages.Insert(0, tpgtradedownloadsettings);
					tctrlGeneralSettings.SelectedIndex = 0;
				}
                
                if (treeGeneralSettings.SelectedNode.Name.Equals("nodeAutoRefresh"))
                {
                    tctrlGeneralSettings.TabPages.Clear();
                    tctrlGeneralSettings.TabPages.Insert(0, tpgAutoRefresh);
                    tctrlGeneralSettings.SelectedIndex = 0;
                }
			}
		}

		#endregion Methods

		#region Events

		/// <summary>
		/// Event for closing the form if cancel button is clicked
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// This handler only closes the form and writes no settings itself.
			Close();
		}

		#endregion Events
		/// <summary>
		/// Returns true as soon as any check box in gboxIndia, gboxSaudi or gBoxOman is checked.
		/// For example, if only one Oman box is ticked, the first two loops find nothing and the
		/// third returns true.
		/// </summary>
		private bool VenueSelectCheck()
		{			
			// The India loop tests each child with "is", so controls in that group box that are
			// not check boxes are skipped.
			foreach (Control c in gboxIndia.Controls)
			{
				if (c is System.Windows.Forms.CheckBox)
				{
					System.Windows.Forms.CheckBox chkAllow = (System.Windows.Forms.CheckBox)c;

					if (chkAllow.Checked)
					{
						return true;
					}
				}
			}
			// The Saudi and Oman loops cast every child to CheckBox in the foreach, so those group
			// boxes must contain only check boxes or the cast throws InvalidCastException.
			foreach (CheckBox chkAllow in gboxSaudi.Controls)
			{
				if (chkAllow.Checked)
				{
					return true;
				}
			}
			foreach (CheckBox chkAllow in gBoxOman.Controls)
			{
				if (chkAllow.Checked)
				{
					return true;
				}
			}
			// Returns false when no box is checked, including when all three group boxes have no
			// children.
			return false;
		}
    }
}
