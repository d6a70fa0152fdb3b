/*
 * Manages the main trading window's workspaces and its position and order-status windows.
 * Workspaces can be deleted, and the saved workspace file can be exported or imported. C1 command
 * clicks are forwarded to menu handlers, and status-bar text is set. Position and order-status
 * windows are opened pre-filled with a symbol chosen by GetActiveFrmSelectedSymbol, which walks a
 * fixed priority list of other open windows and falls back to the active workspace row. All of
 * these share m_ActiveWorkSpc, the window fields and m_strOrderBookFilter. In non-cascade styles
 * one floating form of each kind is reused; in STYLE_CASCADE style new forms are created and added
 * to the workspace's m_wrkSpcForms.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using C1.Win.C1Command;
using OMS.Messaging;
using AutoUpdaterLib;
using Charts.ConditionalLib;
using flipBoost;
using Flip_Alert;
using GTLChat;
using PluginInterface;

namespace Trading
{
	public partial class MdiTrading : Form
	{
		///<summary>
		/// Methods for WorkSpaces.
		///</summary>
		///<remarks></remarks>
		#region Workspace Methods
		///<summary>Deletes the selected workspace</summary>
		///<remarks></remarks>
		public void DelectedSelectedWorkspace()
		{
			// Cleared before any early return, so the flag is false on every path through this
			// method.
			this.AppClose = false;

			//You cannot delete the last Tab.
			if (tabWorkspace.TabCount == 1)
			{
				// Only one tab remains: the user is warned and nothing is removed.
				MessageBox.Show(resources.GetString("message195"), resources.GetString("message196"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, msgOptions);
				return;
			}

			//Determine which workspace menu holds the selected workspace
			var bCustWrkSpc = false;
			var bResearchWrkSpc = false;
			var bIndexWrkSpc = false;
			// bCustWrkSpc ends up meaning "found in any of the four menus". bIsCustom stays true
			// only for a match in the custom menu. bIndexWrkSpc and bResearchWrkSpc later choose
			// which menu the item is removed from.
			var bIsCustom = true;

			// The selected tab's Name is matched against the Name of each workspace menu item.
			var strSelected = tabWorkspace.SelectedTab.Name;
			ToolStripMenuItem selMenuItem = null;

			foreach (ToolStripMenuItem trslut in mnuCustomWorkspace.DropDown.Items)
			{
				if (strSelected.Equals(trslut.Name))
				{
					bCustWrkSpc = true;
					selMenuItem = trslut;
					break;
				}
			}

			if (!bCustWrkSpc)
			{
				foreach (ToolStripMenuItem trslut in mnuResearchWorkspace.DropDown.Items)
				{
					if (strSelected.Equals(trslut.Name))
					{
						bCustWrkSpc = true;
						selMenuItem = trslut;
						bResearchWrkSpc = true;
						bIsCustom = false;
						bIndexWrkSpc = false;
						break;
					}
				}
				// The conditional menu is searched in the same block as the research menu. A match
				// here leaves bIndexWrkSpc false and bIsCustom false, so the later removal falls
				// through to the conditional menu unless bResearchWrkSpc was set.
				foreach (ToolStripMenuItem trslut in mnuConditionalWorkspace.DropDown.Items)
				{
					if (strSelected.Equals(trslut.Name))
					{
						bCustWrkSpc = true;
						bIsCustom = false;
						selMenuItem = trslut;
						break;
					}
				}
			}

			if (!bCustWrkSpc)
			{
				foreach (ToolStripMenuItem trslut in mnuIndexWorkspace.DropDown.Items)
				{
					if (strSelected.Equals(trslut.Name))
					{
						bCustWrkSpc = true;
						bIndexWrkSpc = true;
						bIsCustom = false;
						selMenuItem = trslut;
						break;
					}
				}
			}

			// The tab name matches no menu item: the problem is logged and the workspace is left
			// in place, without asking the user.
			if (!bCustWrkSpc)
			{
				pLogger.WriteLine(Logging.LogType.Error, "Could not find workspace to delete : " + strSelected);
				return;
			}

			// Answering No returns before any workspace, tab or menu state changes.
			if (MessageBox.Show(resources.GetString("message197") + strSelected + resources.GetString("message198"), resources.GetString("message199"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, msgOptions) == DialogResult.No) return;

			//Hide current workspace, remove it from workspaces available and then call it's destructor.
			m_ActiveWorkSpc.Hide(m_ActiveWorkSpc);
			// Teardown order: hide, close, unsubscribe, then drop the entry from m_Workspaces
			// under the tab's name.
			m_ActiveWorkSpc.Close();
			m_ActiveWorkSpc.UnSubscribe();
			m_Workspaces.Remove(strSelected);

			// Expects a workspace keyed "Classic" in m_Workspaces; it becomes the active workspace
			// and is shown in place of the deleted one.
			m_ActiveWorkSpc = m_Workspaces["Classic"];
			m_ActiveWorkSpc.Show(m_ActiveWorkSpc);
			RemoveExistingTab(strSelected);

			// The menu item is removed from the menu it was found in, checked in this order:
			// custom, index, research, then conditional as the default.
			if (bIsCustom)
				mnuCustomWorkspace.DropDown.Items.Remove(selMenuItem);
			else if (bIndexWrkSpc)
				mnuIndexWorkspace.DropDown.Items.Remove(selMenuItem);
			else if (bResearchWrkSpc)
				mnuResearchWorkspace.DropDown.Items.Remove(selMenuItem);
			else
				mnuConditionalWorkspace.DropDown.Items.Remove(selMenuItem);

			// Each menu left with no items is hidden on its own.
			if (mnuConditionalWorkspace.DropDownItems.Count == 0)
				mnuConditionalWorkspace.Visible = false;
			if (mnuCustomWorkspace.DropDownItems.Count == 0)
				mnuCustomWorkspace.Visible = false;
			if (mnuIndexWorkspace.DropDownItems.Count == 0)
				mnuIndexWorkspace.Visible = false;
			if (mnuResearchWorkspace.DropDownItems.Count == 0)
				mnuResearchWorkspace.Visible = false;

			// The separator is hidden only when all four workspace menus are empty.
			if (mnuConditionalWorkspace.DropDownItems.Count == 0 && mnuCustomWorkspace.DropDownItems.Count == 0 && mnuIndexWorkspace.DropDownItems.Count == 0 && mnuResearchWorkspace.DropDownItems.Count == 0)
				sepConditionalWsp.Visible = false;
		}

		///<summary>Export Workspace</summary>
		///<param name="sender"></param>
		///<param name="e"></param>
		///<remarks></remarks>
		private void mnuExport_Click(object sender, EventArgs e)
		{
			try
			{
				var samefilename = false;
				// The source is the live workspace file path held by SaveAndRestore2; that file is
				// what gets copied out.
				var fileSource = SaveAndRestore2.m_FileNameSave;

				var fbd = new SaveFileDialog();
				fbd.Title = "Export WorkSpace To";

				var startPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory);
				fbd.InitialDirectory = startPath;

				fbd.Filter = "Workspace Details (*.wsp)|*.wsp";
				fbd.FileName = "WorkspaceDetails.wsp";

				if (fbd.ShowDialog() == DialogResult.OK)
				{
					var fDestination = fbd.FileName;

					// The destination's existence is recorded before any copy, to choose between a
					// plain copy and an overwrite.
					var bDestExists = File.Exists(fDestination);
					// If the workspace file has never been saved there is nothing to export.
					if (!File.Exists(fileSource))
					{
						MessageBox.Show("File doesn't exists", resources.GetString("message201"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, msgOptions);
						return;
					}

					// The profile file's name is built with backslashes; both names are compared as full paths.
					if (Path.GetFullPath(fDestination).Equals(Path.GetFullPath(fileSource)))
					{
						samefilename = true;
						MessageBox.Show(resources.GetString("message200"), resources.GetString("message201"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, msgOptions);
						// Restores the working directory to AppPath, because a file dialog can
						// change the process's current directory.
						Environment.CurrentDirectory = AppPath;
						return;
					}
					else
						samefilename = false;

					// Both branches show the same success message. The first copies without
					// overwrite to a new file; the second overwrites an existing one.
					if (!bDestExists && !samefilename)
					{
						File.Copy(fileSource, fDestination);
						MessageBox.Show(resources.GetString("message202"), resources.GetString("message203"), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, msgOptions);
					}
					else
					{
						File.Copy(fileSource, fDestination, true);
						MessageBox.Show(resources.GetString("message202"), resources.GetString("message203"), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, msgOptions);
					}
				}

				Environment.CurrentDirectory = AppPath;
			}
			catch (Exception ex)
			{
				// Any failure, such as a locked or unreadable file, ends here. The log line
				// carries no exception text.
				MessageBox.Show(resources.GetString("message200"), resources.GetString("message201"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, msgOptions);
				pLogger.WriteLine(Logging.LogType.Error, "Error in export workspace");
			}
		}


		///<summary>Import WorkSpace</summary>
		///<param name="sender"></param>
		///<param name="e"></param>
		///<remarks></remarks>
		private void mnuImport_Click(object sender, EventArgs e)
		{
			try
			{
				// Reset at the start of an import.
				changed = false;
				var samefilename = false;
				// Here the live workspace file is the destination: the chosen .wsp file is copied
				// over it.
				var fileSwitch = SaveAndRestore2.m_FileNameSave;

				var fbd = new OpenFileDialog();
				fbd.Filter = "Workspace Details (*.wsp)|*.wsp";
				fbd.Title = "Import Workspace From";


				if (fbd.ShowDialog() == DialogResult.OK)
				{
					var fileSource = fbd.FileName;
					// Whether a live workspace file already exists decides between a direct copy
					// and an overwrite prompt.
					var bDestExists = File.Exists(fileSwitch);

					// Importing the live file onto itself is refused, by comparing full paths.
					if (Path.GetFullPath(fileSource).Equals(Path.GetFullPath(fileSwitch)))
					{
						samefilename = true;
						MessageBox.Show(resources.GetString("message206"), resources.GetString("message207"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, msgOptions);
						Environment.CurrentDirectory = AppPath;
						return;
					}
					else
						samefilename = false;

					// With no existing workspace file the import is copied straight in, and no
					// restart is offered.
					if (!bDestExists && !samefilename)
					{
						File.Copy(fileSource, fileSwitch);
						MessageBox.Show(resources.GetString("message208"), resources.GetString("message209"), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, msgOptions);
					}
					else if (MessageBox.Show(resources.GetString("message204"), resources.GetString("message205"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, msgOptions) == DialogResult.Yes)
					{
						// The user agreed to replace the existing workspace file; the new content
						// only takes effect after a restart, offered next.
						File.Copy(fileSource, fileSwitch, true);

						if (MessageBox.Show("WorkSpace imported successfully.\nRestart the application to apply the new changes.\nDo you want to restart now?",
											resources.GetString("message209"), MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, msgOptions) == DialogResult.Yes)
						{
							Environment.CurrentDirectory = AppPath;
							// Restarting is done through LogOutUser after the working directory is
							// restored.
							LogOutUser();
						}
					}
					else
					{
						Environment.CurrentDirectory = AppPath;
						return;
					}
				}

				// Reached when the dialog is cancelled or a copy completes without an early
				// return.
				Environment.CurrentDirectory = AppPath;
			}
			catch (Exception ex)
			{
				MessageBox.Show(resources.GetString("message206"), resources.GetString("message207"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, msgOptions);
				pLogger.WriteLine(Logging.LogType.Error, "Error in import workspace");
			}
		}

		#endregion

		#region MenuItem Events
		///<summary>Exits the Application</summary>
		///<param name="sender"></param>
		///<param name="e"></param>
		///<remarks></remarks>
		private void mnuExit_Click(object sender, EventArgs e)
		{
			// Closing the main form runs its normal FormClosing path.
			Close();
		}
		///<summary>Shows the AddItemsDialog dialog for "Create New..." menu item in Trading Groups</summary>
		///<param name="sender"></param>
		///<param name="e"></param>
		///<remarks></remarks>
		private void New_Click(Object sender, ClickEventArgs e)
		{
			// Adapts the C1 command's ClickEventArgs click to the existing menu handler; the same
			// pattern is used for Delete, Settings and Save All.
			mnuCustomWorkspaceCreate_Click(sender, e);
		}

		///<summary>Shows the AddItemsDialog dialog for "Delete ..." menu item in Trading Groups</summary>
		///<param name="sender"></param>
		///<param name="e"></param>
		///<remarks></remarks>
		private void Delete_Click(Object sender, ClickEventArgs e)
		{
			mnuDelete_Click(sender, e);
		}

		///<summary>Shows the Settings dialog for "Settings..." menu item in Trading Groups</summary>
		///<param name="sender"></param>
		///<param name="e"></param>
		///<remarks></remarks>
		private void Settings_Click(Object sender, ClickEventArgs e)
		{
			OnSettings_MenuClick(sender, e);
		}

		///<summary>Save All displays the control Save dialog for "Save All" menu item in Trading Groups</summary>
		///<param name="sender"></param>
		///<param name="e"></param>
		///<remarks></remarks>
		private void SaveAll_Click(Object sender, ClickEventArgs e)
		{
			mnuSaveWorkspace_Click(sender, e);
		}


		private void bandwidthMonToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void BPSChart_FormClosing(object sender, FormClosingEventArgs e)
		{
		}

		///<summary>Display normal message in status bar control.</summary>
		///<param name="msg"></param>
		///<remarks></remarks>
		public void SetStausMessage(string msg)
		{
			// Status text with an empty time and black colour, passed to SetMdiStatusMsg.
			MsgStruct strMsg = new MsgStruct();

			strMsg.Time = "";
			strMsg.Msg = msg;
			strMsg.MsgColor = Color.Black;

			SetMdiStatusMsg(strMsg);
		}

		///<summary>Display message of msgcolor in status bar control.</summary>
		///<param name="msg, msgColor"></param>
		///<remarks></remarks>
		public void SetStausMessage(string msg, Color msgColor)
		{
			// Same as the single-argument overload, but with the caller's colour.
			MsgStruct strMsg = new MsgStruct();

			strMsg.Time = "";
			strMsg.Msg = msg;
			strMsg.MsgColor = msgColor;

			SetMdiStatusMsg(strMsg);
		}

		/// <summary>
		/// EditClient Mapping
		/// </summary>
		private void mnu_EditClientMapping_Click(Object sender, EventArgs e)
		{
			// The menu text picks the mode. With "Edit Client Mapping" the dialog starts from an
			// empty property list. Otherwise it is built from the active workspace's forms, so
			// their layout can be edited.
			if (editClientMappingToolStripMenuItem.Text == "Edit Client Mapping")
			{
				var frmProperties = new ArrayList();
				var CCForm = new CreateWorkspace(frmProperties, true);

				if (Arabic)
					changeFormLayout(CCForm, true);

				CCForm.ShowDialog();

				// Create is true only when the dialog was confirmed; changed then marks the
				// workspace as modified.
				if (CCForm.Create)
				{
					changed = true;
					m_ActiveWorkSpc.setCustomerInfo(CCForm.m_CutomerInfo);
					m_ActiveWorkSpc.reloadposition();
				}
			}
			else
			{
				var CCForm = new CreateWorkspace(m_ActiveWorkSpc.m_wrkSpcForms);

				if (Arabic)
					changeFormLayout(CCForm, true);

				CCForm.ShowDialog();

				if (CCForm.Create)
				{
					changed = true;
					//reintialize the workspace
					m_ActiveWorkSpc.removecomponents();
					m_ActiveWorkSpc.EditCustomWorkSpaceCreateForms(CCForm.m_WorkspaceDetails);
					m_ActiveWorkSpc.setCustomerInfo(CCForm.m_CutomerInfo);
					m_ActiveWorkSpc.reloadposition();

					// Resubscribe the workspace
					m_ActiveWorkSpc.m_bSubscribed = false;
					m_ActiveWorkSpc.Subscribe();
					m_ActiveWorkSpc.Show(m_ActiveWorkSpc);
				}
			}
		}
		#endregion
		#region Position

		public void mnuPosition_Click(Object sender, EventArgs e)
		{
			// When the margin-violation window is visible with more than one grid row, the
			// position of the user code in its current row is requested for "ALL". No position
			// form is opened.
			if (m_Marginviolation != null && m_Marginviolation.Visible && m_Marginviolation.cgdMarginViolation.Rows > 1)
			{
				GetClientPosition(m_Marginviolation.cgdMarginViolation.GetData(m_Marginviolation.cgdMarginViolation.Row, "userCode").ToString(), "ALL", false);
			}
			else
			{
				var sr = new SaveAndRestore3();
				// No position window is opened on the Start Page workspace.
				if (m_ActiveWorkSpc.GetName().StartsWith("Start Page")) return;

				TagVisible = new List<string>();

				// A DicTagName entry for the portfolio menu whose second element is "F" (any case)
				// blocks the window.
				if (DicTagName.TryGetValue(mnuPortfolio, out TagVisible) == true && TagVisible[1].ToUpper() == "F")
				{
					return;
				}
				// Non-cascade styles keep one reused form, and IsOldPositionForm chooses the older
				// or newer position form class.
				if (m_ActiveWorkSpc.m_wrkSpcStyle.ToString() != "STYLE_CASCADE")
				{
					SelectedSymbol curSym = null;
					if (IsOldPositionForm)
					{
						if (m_PositonfrmOld == null)
						{
							m_PositonfrmOld = new PositionFormOld(this);
							// A new form is made shorter by the tspGTLPanel height and 200 pixels
							// narrower than the main window. It is made shorter again by the
							// PannelNetOblication height when that panel is visible.
							m_PositonfrmOld.Height = m_PositonfrmOld.Height - this.tspGTLPanel.Height;
							m_PositonfrmOld.Width = this.Width - 200;
							if (this.PannelNetOblication.Visible == true)
								m_PositonfrmOld.Height = m_PositonfrmOld.Height - this.PannelNetOblication.Height;
							m_PositonfrmOld.Tag = "Potfolio";
							// The symbol is read before layout and saved properties are applied.
							// The lookup skips windows of the new form's own type.
							curSym = (GetActiveFrmSelectedSymbol(m_PositonfrmOld));
							
							RecalcLayout(m_PositonfrmOld);
							sr.LoadFormProperties(m_PositonfrmOld);
						}
						else
						{
							// An existing form is re-read for a symbol, raised and made visible,
							// not recreated.
							curSym = (GetActiveFrmSelectedSymbol(m_PositonfrmOld));
							m_PositonfrmOld.BringToFront();
							m_PositonfrmOld.Visible = true;
						}
					}
					else
					{
						if (m_Positonfrm == null)
						{
							m_Positonfrm = new PositionForm(this);
							m_Positonfrm.Height = m_Positonfrm.Height - this.tspGTLPanel.Height;
							m_Positonfrm.Width = this.Width - 200;
							if (this.PannelNetOblication.Visible == true)
								m_Positonfrm.Height = m_Positonfrm.Height - this.PannelNetOblication.Height;

							m_Positonfrm.Tag = "Potfolio";
							curSym = (GetActiveFrmSelectedSymbol(m_Positonfrm));
							RecalcLayout(m_Positonfrm);
							sr.LoadFormProperties(m_Positonfrm);
						}
						else
						{
							curSym = (GetActiveFrmSelectedSymbol(m_Positonfrm));
							m_Positonfrm.BringToFront();
							m_Positonfrm.Visible = true;
						}
					}

					// A symbol carrying a user code fills the trade code and exchange boxes and
					// loads that user's position.
					if (!string.IsNullOrEmpty(curSym.strUserCode))
					{
						if (IsOldPositionForm)
						{
							m_PositonfrmOld.cmbTradeCode.Text = curSym.strUserCode;
							m_PositonfrmOld.cmbExchange.Text = curSym.strExchange;
							m_PositonfrmOld.setUserPosition(curSym.strUserCode, curSym.strExchange);
						}
						else
						{
							m_Positonfrm.cmbTradeCode.Text = curSym.strUserCode;
							m_Positonfrm.cmbExchange.Text = curSym.strExchange;
							m_Positonfrm.setUserPosition(curSym.strUserCode, curSym.strExchange);
						}
					}
				}

				// In cascade style every click creates a new position form. It is added to the
				// workspace's form list, and the dock field is overwritten with the latest one.
				// Its width is left as constructed.
				if (m_ActiveWorkSpc.m_wrkSpcStyle.ToString() == "STYLE_CASCADE")
				{
					if (IsOldPositionForm)
					{
						SelectedSymbol curSym = null;
						m_DockPositionFormOld = new PositionFormOld(this);
						m_DockPositionFormOld.Height = m_DockPositionFormOld.Height - this.tspGTLPanel.Height;
						m_ActiveWorkSpc.m_wrkSpcForms.Add(m_DockPositionFormOld);
						if (this.PannelNetOblication.Visible == true)
							m_DockPositionFormOld.Height = m_DockPositionFormOld.Height - this.PannelNetOblication.Height;
						curSym = (GetActiveFrmSelectedSymbol(m_DockPositionFormOld));
						RecalcLayout(m_DockPositionFormOld);
						sr.LoadFormProperties(m_DockPositionFormOld);
						m_DockPositionFormOld.MinimizeBox = true;
						m_DockPositionFormOld.BringToFront();

						if (!String.IsNullOrEmpty(curSym.strUserCode))
						{
							m_DockPositionFormOld.cmbTradeCode.Text = curSym.strUserCode;
							m_DockPositionFormOld.cmbExchange.Text = curSym.strExchange;
							m_DockPositionFormOld.setUserPosition(curSym.strUserCode, curSym.strExchange);
						}
					}
					else
					{
						SelectedSymbol curSym = null;
						m_DockPositionForm = new PositionForm(this);
						m_DockPositionForm.Height = m_DockPositionForm.Height - this.tspGTLPanel.Height;
						m_ActiveWorkSpc.m_wrkSpcForms.Add(m_DockPositionForm);
						if (this.PannelNetOblication.Visible == true)
							m_DockPositionForm.Height = m_DockPositionForm.Height - this.PannelNetOblication.Height;
						curSym = (GetActiveFrmSelectedSymbol(m_DockPositionForm));
						RecalcLayout(m_DockPositionForm);
						sr.LoadFormProperties(m_DockPositionForm);
						m_DockPositionForm.MinimizeBox = true;
						m_DockPositionForm.BringToFront();

						if (!String.IsNullOrEmpty(curSym.strUserCode))
						{
							m_DockPositionForm.cmbTradeCode.Text = curSym.strUserCode;
							m_DockPositionForm.cmbExchange.Text = curSym.strExchange;
							m_DockPositionForm.setUserPosition(curSym.strUserCode, curSym.strExchange);
						}
					}
				}
			}
		}

		/// <summary>
		/// Position Form -> CLosing
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_Positonfrm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Unchecks the menu and drops the floating form reference of the current kind, so the
			// next click builds a new one. Focus then returns to the watch grid or to the "Googly"
			// workspace.
			mnuPortfolio.Checked = false;
			if (IsOldPositionForm)
			{
				m_PositonfrmOld = null;
			}
			else
			{
				m_Positonfrm = null;
			}
			if (m_ActiveWorkSpc != null && m_ActiveWorkSpc.m_frmWatch != null)
				m_ActiveWorkSpc.m_frmWatch.fgcMarketAll.Focus();
			else if (m_ActiveWorkSpc != null && m_ActiveWorkSpc.GetName().Equals("Googly"))
				m_ActiveWorkSpc.GooglyClosingFocus();
		}
		/// <summary>
		/// This function identifies the control that is in focus and returns its name
		/// </summary>
		/// <returns></returns>
		private string GetFocusControl()
		{
			try
			{
				Control FocusCtrl = null;
				// The focused window handle is mapped to a managed control.
				var ptr = GetFocus();
				if (ptr != IntPtr.Zero)
				{
					FocusCtrl = Control.FromHandle(ptr);
				}
				// A nameless focused control reports its grandparent's name instead. A null
				// control or parent throws and yields "".
				if (FocusCtrl.Name.ToString().Length == 0)
				{
					return FocusCtrl.Parent.Parent.Name.ToString();
				}
				return FocusCtrl.Name.ToString();
			}
			catch
			{
				return "";
			}
		}

		/// <summary>
		/// Returns the symbol from the first active window in a fixed priority list: FAO
		/// market-by-price, position forms, intraday position, symbol-wise holding, trade summary,
		/// snap quote, order status, market map, then the focused risk grid. Each candidate is
		/// skipped when it is the same type as Queryfrm, so a window never seeds itself. Several
		/// branches also reset m_strOrderBookFilter to "ALL".
		/// </summary>
		public SelectedSymbol GetActiveFrmSelectedSymbol(Form Queryfrm)
		{
			var strTitle = Queryfrm.Name;
			SelectedSymbol symbol = null;

			if (faoOrderMBP != null && !Queryfrm.GetType().Equals(faoOrderMBP.GetType()) && faoOrderMBP.IsActiveMBPFAO)
			{
				symbol = faoOrderMBP.GetMBPSelectedSymbol();
			}
			else if (((IsOldPositionForm && ((m_PositonfrmOld != null && !Queryfrm.GetType().Equals(m_PositonfrmOld.GetType()) && m_PositonfrmOld.IsActivePosition) || (m_DockPositionFormOld != null && !Queryfrm.GetType().Equals(m_DockPositionFormOld.GetType()) && m_DockPositionFormOld.IsActivePosition))) || ((!IsOldPositionForm) && ((m_Positonfrm != null && !Queryfrm.GetType().Equals(m_Positonfrm.GetType()) && m_Positonfrm.IsActivePosition) || (m_DockPositionForm != null && !Queryfrm.GetType().Equals(m_DockPositionForm.GetType()) && m_DockPositionForm.IsActivePosition)))))
			{
				// Non-cascade style reads the floating position form, and cascade style reads the
				// docked one; the branch follows the workspace style, not which form matched
				// above.
				if (m_ActiveWorkSpc.m_wrkSpcStyle.ToString() != "STYLE_CASCADE")
				{
					if (IsOldPositionForm)
					{
						if (m_PositonfrmOld != null)
						{
							symbol = m_PositonfrmOld.GetIntraDaySymbol(strTitle);
							m_strOrderBookFilter = "ALL";
						}
					}
					else
					{
						if (m_Positonfrm != null)
						{
							symbol = m_Positonfrm.GetIntraDaySymbol(strTitle);
							m_strOrderBookFilter = "ALL";
						}
					}
				}
				else if (m_ActiveWorkSpc.m_wrkSpcStyle.ToString() == "STYLE_CASCADE")
				{
					if (IsOldPositionForm)
					{
						if (m_DockPositionFormOld != null) symbol = m_DockPositionFormOld.GetIntraDaySymbol(strTitle);
					}
					else
					{
						if (m_DockPositionForm != null) symbol = m_DockPositionForm.GetIntraDaySymbol(strTitle);
					}
				}
			}
			else if (m_IntradayPosition != null && !Queryfrm.GetType().Equals(m_IntradayPosition.GetType()) && m_IntradayPosition.IsActiveIntraDay || m_DockIntradayPosition != null && !Queryfrm.GetType().Equals(m_DockIntradayPosition.GetType()) && m_DockIntradayPosition.IsActiveIntraDay)
			{
				if (m_ActiveWorkSpc.m_wrkSpcStyle.ToString() != "STYLE_CASCADE")
				{
					if (m_IntradayPosition != null)
					{
						symbol = m_IntradayPosition.GetIntraDaySymbol();
					}
				}
				else if (m_ActiveWorkSpc.m_wrkSpcStyle.ToString() == "STYLE_CASCADE")
				{
					if (m_DockIntradayPosition != null)
					{
						symbol = m_DockIntradayPosition.GetIntraDaySymbol();
					}
				}
			}
			else if (objSymbolwiseHoldingReport != null && !Queryfrm.GetType().Equals(objSymbolwiseHoldingReport.GetType()) && objSymbolwiseHoldingReport.IsActiveSymbolwiseholding)
			{
				symbol = objSymbolwiseHoldingReport.GetIntraDaySymbol();
			}
			else if (m_trdSummary != null && !Queryfrm.GetType().Equals(m_trdSummary.GetType()) && m_trdSummary.IsActiveTrdSummary || m_DocktrdSummary != null && !Queryfrm.GetType().Equals(m_DocktrdSummary.GetType()) && m_DocktrdSummary.IsActiveTrdSummary)
			{
				if (m_ActiveWorkSpc.m_wrkSpcStyle.ToString() != "STYLE_CASCADE")
				{
					if (m_trdSummary != null)
					{
						symbol = m_trdSummary.GetTrdSummarySymbol();
					}
				}
				else if (m_ActiveWorkSpc.m_wrkSpcStyle.ToString() == "STYLE_CASCADE")
				{
					if (m_DocktrdSummary != null)
					{
						symbol = m_DocktrdSummary.GetTrdSummarySymbol();
					}
				}
				m_strOrderBookFilter = "ALL";
			}
			else if (m_SnapQuoteFrm != null && !Queryfrm.GetType().Equals(m_SnapQuoteFrm.GetType()) && m_SnapQuoteFrm.IsActivateSnapQuote)
			{
				symbol = m_SnapQuoteFrm.GetSnapQuoteSymbol();
			}
			else if (frmOrderStatus != null && frmOrderStatus.Visible && frmOrderStatus.IsActivated)
			{
				// An order-status symbol with both exchange and symbol empty is replaced by the
				// default workspace row.
				symbol = frmOrderStatus.GetOrderStatusSymbol();
				//if symbol is empty then request for default symbol
				if (string.IsNullOrEmpty(symbol.strExchange) && string.IsNullOrEmpty(symbol.strSymbol))
					symbol = GetDefaultSymbolForMbp();
			}
			else if (m_ActiveWorkSpc.GetName().StartsWith("Market Map"))
			{
				// A "Market Map" workspace is expected to hold a MultiMarketMap as its first form;
				// the cast fails otherwise.
				var mp = (MultiMarketMap)m_ActiveWorkSpc.m_wrkSpcForms[0];
				symbol = mp.GetSelectedSymbol();
			}
			else if (m_Marginviolation != null && m_Marginviolation.Visible && m_Marginviolation.cgdMarginViolation.Rows > 1 && m_Marginviolation.objfrmRiskSub != null && m_Marginviolation.objfrmRiskSub.cgdRiskMgt != null && m_Marginviolation.objfrmRiskSub.cgdRiskMgt.Focused && m_Marginviolation.objfrmRiskSub.cgdRiskMgt.Rows > 0)
			{
				symbol = m_Marginviolation.objfrmRiskSub.GetActiveRowSymbol();
			}
			else
			{
				// Last resort: the workspace's embedded position form is used only while one of
				// its two position grids has focus. Otherwise the default workspace row is used.
				if (IsOldPositionForm && m_ActiveWorkSpc.objpositionformOld != null)
				{
					if (GetFocusControl() == "fgcTradePosition" || GetFocusControl() == "fgcIntradayPosition")
					{
						symbol = m_ActiveWorkSpc.objpositionformOld.GetIntraDaySymbol(strTitle);
						m_strOrderBookFilter = "ALL";
					}
					else
					{
						symbol = GetDefaultSymbolForMbp();
					}
				}
				else if (m_ActiveWorkSpc.objpositionform != null)
				{
					if (GetFocusControl() == "fgcTradePosition" || GetFocusControl() == "fgcIntradayPosition")
					{
						symbol = m_ActiveWorkSpc.objpositionform.GetIntraDaySymbol(strTitle);
						m_strOrderBookFilter = "ALL";
					}
					else
					{
						symbol = GetDefaultSymbolForMbp();
					}
				}
				else
				{
					symbol = GetDefaultSymbolForMbp();
				}
			}
			// For client logins the user code is always forced to the logged-in code in upper
			// case.
			if (UserDetails.m_bClient) symbol.strUserCode = UserDetails.m_UserCode.ToUpper();
			return symbol;
		}

		/// <summary>
		/// Builds a new symbol each call. In TopRankings only the exchange is set. Otherwise the
		/// active row's fields are copied, and with no active row the cached m_OldCirec fields are
		/// used. With neither, all fields are left unset.
		/// </summary>
		private SelectedSymbol GetDefaultSymbolForMbp()
		{
			var sym = new SelectedSymbol();
			if (m_ActiveWorkSpc.GetName().StartsWith("TopRankings"))
			{
				sym.strExchange = m_ActiveWorkSpc.m_TopRankExchange;
			}
			else
			{
				var cir = m_ActiveWorkSpc.GetActiveRow();
				if (cir != null)
				{
					sym.strVenuScripCode = cir.p_strScripcode;
					sym.strSymbol = cir.p_strName;
					sym.strExchange = cir.p_Exchange;
					sym.strSeries = cir.p_strSeries;
					sym.strOptType = cir.p_optType;
					sym.strExpDate = cir.p_expDate;
					sym.strStrike = cir.p_strikePrice;
					sym.strInstType = cir.p_instType;
					// Blank rows are flagged so the order-status handler can stop before filling.
					if (cir.p_AddBlankRow)
						sym.IsBlankRow = true;
					// Only ActionWatch workspaces refresh the cached row used when no row is
					// active.
					if (m_ActiveWorkSpc.GetName().StartsWith("ActionWatch"))
						m_OldCirec = cir;
				}
				else if (m_OldCirec != null)
				{
					sym.strVenuScripCode = m_OldCirec.p_strScripcode;
					sym.strSymbol = m_OldCirec.p_strName;
					sym.strExchange = m_OldCirec.p_Exchange;
					sym.strSeries = m_OldCirec.p_strSeries;
					sym.strOptType = m_OldCirec.p_optType;
					sym.strExpDate = m_OldCirec.p_expDate;
					sym.strStrike = m_OldCirec.p_strikePrice;
					sym.strInstType = m_OldCirec.p_instType;
				}
			}
			return sym;
		}
		#endregion
		#region OrderStatus
		public void GetOrderbook()
		{
			// Runs the menu handler with null sender and arguments; the handler reads neither.
			mnuOrderStatus_Click(null, null);
		}
		public void mnuOrderStatus_Click(object sender, EventArgs e)
		{
			if (m_Marginviolation != null && m_Marginviolation.Visible && m_Marginviolation.cgdMarginViolation.Rows > 1)
			{
				var activeClientSymbol = new SelectedSymbol();
				// The lookup is made as if from the order-status window, or from this main form
				// when none exists yet.
				activeClientSymbol = GetActiveFrmSelectedSymbol(frmOrderStatus ?? (Form)this);
				if (string.IsNullOrEmpty(activeClientSymbol.strUserCode))
				{
					// With no user code from the lookup, the user code of the margin grid's
					// selected row (RowSel) is used.
					activeClientSymbol.strUserCode = m_Marginviolation.cgdMarginViolation.GetData(m_Marginviolation.cgdMarginViolation.RowSel, "userCode").ToString();
				}
				orderStatusClick(activeClientSymbol, "ALL");
			}
			else
			{
				SelectedSymbol curSym = null;
				var sr = new SaveAndRestore3();
				// Order status is not shown for these four workspace kinds.
				if (m_ActiveWorkSpc.GetName().StartsWith("Start Page") || m_ActiveWorkSpc.GetName().StartsWith("Customer Care") || m_ActiveWorkSpc.GetName().StartsWith("Technical Analysis") || m_ActiveWorkSpc.GetName().StartsWith("World Indices")) return;

				TagVisible = new List<string>();

				if (DicTagName.TryGetValue(mnuOrderStatus, out TagVisible) == true && TagVisible[1].ToUpper() == "F")
				{
					return;
				}
				if (m_ActiveWorkSpc.m_wrkSpcStyle.ToString() != "STYLE_CASCADE")
				{
					// The floating window is created once; later calls refresh its text box and
					// show it again.
					if (frmOrderStatus == null)
					{
						frmOrderStatus = new OrderStatus(this);
						frmOrderStatus.Tag = "frmOrderStatus";
						curSym = GetActiveFrmSelectedSymbol(frmOrderStatus);
						RecalcLayout(frmOrderStatus);
					}
					else
					{
						curSym = GetActiveFrmSelectedSymbol(frmOrderStatus);
						frmOrderStatus.setTextBox();
						frmOrderStatus.Visible = true;
					}

					if (curSym != null)
					{
						// A blank-row symbol stops here, after the window has already been created
						// or made visible, but before it is filled.
						if (curSym.IsBlankRow)
							return;
					}
					if (!string.IsNullOrEmpty(strThemes))
					{
						// Themes are applied only when a theme name is set, and the ApplyThemes
						// helper is created on first need.
						if (frmApplyThemes == null)
							frmApplyThemes = new ApplyThemes(this);
						frmApplyThemes.SetThemesInForms(frmOrderStatus, strThemes);
					}
					RecalcLayout(frmOrderStatus);
					sr.LoadFormProperties(frmOrderStatus);
					// The order book is filled with the current filter, which is then reset to
					// "ALL". This way a filter set by the lookup or a caller applies to one fill
					// only.
					frmOrderStatus.FillOrderStatus(curSym, m_strOrderBookFilter);
					frmOrderStatus.Activate();
					// Mono maps a hidden MDI child shown again at its old stacking place, and BringToFront does
					// nothing for the child already first among its siblings: sent back first, it is raised.
					frmOrderStatus.SendToBack();
					frmOrderStatus.BringToFront();
					m_strOrderBookFilter = "ALL";
				}

				if (m_ActiveWorkSpc.m_wrkSpcStyle.ToString() == "STYLE_CASCADE")
				{
					// In cascade style the first OrderStatus in the workspace that reports itself
					// active is refilled and raised, and the method returns. m_DockOrderStatus is
					// left pointing at the last OrderStatus examined.
					foreach (Form frmTemp in m_ActiveWorkSpc.m_wrkSpcForms)
					{
						if (frmTemp is OrderStatus)
						{
							m_DockOrderStatus = (OrderStatus)frmTemp;
							if (m_DockOrderStatus.IsActiveOrdStatus)
							{
								curSym = GetActiveFrmSelectedSymbol(m_DockOrderStatus);
								m_DockOrderStatus.FillOrderStatus(curSym, m_strOrderBookFilter);
								m_strOrderBookFilter = "ALL";
								m_DockOrderStatus.BringToFront();
								return;
							}
						}
					}
					// No active one was found: a new window is tied to the workspace, added to its
					// form list, and filled the same way.
					m_DockOrderStatus = new OrderStatus(this);
					m_DockOrderStatus.SetWorkSpace(m_ActiveWorkSpc);
					m_DockOrderStatus.MinimizeBox = true;
					m_ActiveWorkSpc.m_wrkSpcForms.Add(m_DockOrderStatus);
					curSym = GetActiveFrmSelectedSymbol(m_DockOrderStatus);
					RecalcLayout(m_DockOrderStatus);
					sr.LoadFormProperties(m_DockOrderStatus);
					m_DockOrderStatus.MinimizeBox = true;
					m_DockOrderStatus.FillOrderStatus(curSym, m_strOrderBookFilter);
					m_strOrderBookFilter = "ALL";
					m_DockOrderStatus.BringToFront();
				}
			}
		}


		public void ShowOrderStatus(SelectedSymbol a_SelSymbol)
		{
			// A null symbol is ignored. Otherwise it is stored in curmbpsymbol before the
			// order-status window is opened.
			if (a_SelSymbol != null)
			{
				curmbpsymbol = a_SelSymbol;
				mnuOrderStatus_Click(null, null);
			}
		}

		public void OrdStatus_FormClosing(object sender, FormClosingEventArgs e)
		{
			// The window is only hidden, and the menu check cleared; frmOrderStatus keeps its
			// reference.
			OrdStatus.Visible = false;
			mnuOrderStatus.Checked = false;
		}
		#endregion
	}
}
