/*
 * Lists the alerts of one chosen workspace. SetWspToShowAllAlerts fills m_WorkSpaceDic from the
 * main docking tab pages, skipping fixed non-workspace tabs, and binds it to the combo box.
 * btnView_Click then takes the selected workspace's Watch and walks its symbol records. For each
 * alert in MdiTrading.DicAlert that is flagged as shown and belongs to that workspace, it adds a
 * grid row with symbol, exchange, alert text and a status image. resetComobo swaps the display
 * names for resource text while keeping the keys. Escape closes the form and Enter runs the view.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using Trading;
using Trading.Properties;
 
using System.Text;
 
using System.Collections.Generic;		

using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Classic;
using C1.Win.C1Command;

namespace Trading
{
	public class ShowAllAlerts : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// The main window; btnView_Click looks up workspaces through its m_Workspaces.
		/// </summary>
		MdiTrading mdimain;
		ArrayList ar_TabNames;
		private System.Windows.Forms.ComboBox cmbWspNames;
		private System.Windows.Forms.Label lblWspname;
		private System.Windows.Forms.Button btnView;
		private C1FlexGridClassic fgcAllAlerts;
		/// <summary>
		/// Maps a tab name, which is the combo's value, to the text shown in the combo. Entries are
		/// only added or relabelled in this class, not removed, so names collect across calls.
		/// </summary>
		private Dictionary<string, string> m_WorkSpaceDic = new Dictionary<string, string>();
		/// <summary>
		/// Replaced by a new empty dictionary on each view.
		/// </summary>
		public Dictionary<int, CiRecord> m_RecSymbols;
		public ShowAllAlerts(MdiTrading mainfrm)
		{
			InitializeComponent();
			mdimain = mainfrm;
			// One row leaves only the header row.
			fgcAllAlerts.Rows = 1;

		}


		//resets workspace names to their values from the resources
		public void resetComobo()
		{
			
				// The names are copied into an array before they are written back to the bound
				// dictionary, because the collection can't change while it is being enumerated.
				// A name with no resource entry keeps its own text.
				object[] obj = new object[cmbWspNames.Items.Count];
				string[] keys = new string[cmbWspNames.Items.Count];
				string mStrWorkspaceName;
				string resStrValue;
				int count = 0;
				// Setting DataSource resets the selection, so the index is saved here and restored
				// at the end; -1 stays -1.
				int mNumWorkspaceNameSelected = cmbWspNames.SelectedIndex;
				cmbWspNames.SelectedItem = null;

				foreach (object current in cmbWspNames.Items)
				{
					mStrWorkspaceName = ((KeyValuePair<string, string>)current).Key;
					//extracting the corresponding value from resource
					resStrValue = MdiTrading.resources.GetString(mStrWorkspaceName);

					//checking for value in resource file else stores default value
					if (resStrValue != null)
					{
						mStrWorkspaceName = resStrValue;
					}

					keys[count] = ((KeyValuePair<string, string>)current).Key;
					obj[count++] = mStrWorkspaceName;
				}

				for (int i = 0; i < count; i++)
				{
					m_WorkSpaceDic[keys[i]] = (string)obj[i];
				}
				// A new BindingSource makes the combo reload the changed values.
				cmbWspNames.DataSource = new BindingSource(m_WorkSpaceDic, null);
				cmbWspNames.DisplayMember = "Value";
				cmbWspNames.ValueMember = "Key";
				cmbWspNames.SelectedIndex = mNumWorkspaceNameSelected;
			

		}


		public void SetWspToShowAllAlerts(C1DockingTabPages maintab, ArrayList arrTab, string strWspName)
		{
			fgcAllAlerts.Rows = 1;
			// A combo that has a DataSource can't have its Items cleared directly, so Items is
			// cleared only before the first binding.
			if (cmbWspNames.DataSource == null)
				cmbWspNames.Items.Clear();

			ar_TabNames = arrTab;

			string Stringo;
			foreach (C1DockingTabPage atab in maintab)
			{
				// Tabs with these names, or whose names start with TopRankings, are not workspaces
				// and never enter the list.
				if (atab.Name.Equals("Sector") || atab.Name.StartsWith("TopRankings") || (atab.Name.Equals("Graph")) || atab.Name.Equals("MiniWatch") || atab.Name.Equals("MultiView") || atab.Name.Equals("Symbol View") || atab.Name.Equals("Graph") || atab.Name.Equals("MarketRoundup") || atab.Name.Equals("Start Page") || atab.Name.Equals("Customer Care") || atab.Name.Equals("Batch Order") || atab.Name.Equals("Technical Analysis") || atab.Name.Equals("World Indices") || atab.Name.Equals("Fund Transfer"))
				{
					continue;
				}

				// Both branches add the tab name as key and display text, and only when the key is
				// new. Calling again with the same tabs therefore changes nothing. The combo is
				// rebound after each addition.
				Stringo = atab.Name.ToString();
				if (Stringo != null)
				{
					if (!m_WorkSpaceDic.ContainsKey(atab.Name))
					{
						m_WorkSpaceDic.Add(atab.Name, Stringo);
						cmbWspNames.DataSource = new BindingSource(m_WorkSpaceDic, null);
						cmbWspNames.DisplayMember = "Value";
						cmbWspNames.ValueMember = "Key";
					}
				}
				else
				{
					if (!m_WorkSpaceDic.ContainsKey(atab.Name))
					{
						m_WorkSpaceDic.Add(atab.Name, atab.Name);
						cmbWspNames.DataSource = new BindingSource(m_WorkSpaceDic, null);
						cmbWspNames.DisplayMember = "Value";
						cmbWspNames.ValueMember = "Key";
					}
				}
			}
			// A non-empty name is matched against the combo's display text, so after resetComobo
			// it must be the translated name. The view then runs at once; a null name throws here.
			if (!strWspName.Equals(""))
			{
				cmbWspNames.Text = strWspName;
				btnView_Click(null, null);
			}

		}

		//method to view all alerts
		public void btnView_Click(object sender, System.EventArgs e)
		{
			// With nothing selected, only a message is shown and the grid is left as it was.
			if (cmbWspNames.SelectedItem != null)
			{
				
				string AlertString="";
				// images for Alert View
				Image ShowAlertImg = null;
				string mStrWorkSpaceName;
				string symbolnameArabic = null;
				// SelectedValue is the dictionary key, the tab name, not the display text; it
				// indexes m_Workspaces and the alerts' workspace names.
				string strtemp = cmbWspNames.SelectedValue.ToString();
				if (strtemp != null)
				{
					mStrWorkSpaceName = strtemp;
				}
				else
				{
					mStrWorkSpaceName = cmbWspNames.SelectedValue.ToString();
				}

				Watch mWatch = mdimain.m_Workspaces[mStrWorkSpaceName].GetWatch();
				
				m_RecSymbols = new Dictionary<int, CiRecord>();
				Dictionary<int, CiRecord> c_Rec = mWatch.GetSymbolsRec();
				fgcAllAlerts.Dock = DockStyle.Bottom;

				// Clears old rows so each view shows only the chosen workspace.
				fgcAllAlerts.Rows = 1;
				string tSymbol;
				string tExchange;
				foreach (CiRecord tiRecord in c_Rec.Values)
				{
					// DicAlert is keyed by scrip code; each entry holds numbered alerts in
					// DicCreateAlert, and GetAlert turns one of them into text for this record.
					if (MdiTrading.DicAlert.ContainsKey(tiRecord.p_strScripcode))
					{

						foreach(int i in MdiTrading.DicAlert[tiRecord.p_strScripcode].DicCreateAlert.Keys)
						{
							if (MdiTrading.DicAlert[tiRecord.p_strScripcode].DicCreateAlert[i].SetGetAlertShow)
							{
								if (MdiTrading.DicAlert[tiRecord.p_strScripcode].DicCreateAlert[i].SetGetWorkSpaceName == mStrWorkSpaceName)
								{ 
							AlertString = MdiTrading.DicAlert[tiRecord.p_strScripcode].GetAlert(tiRecord, i);
							// An empty alert text adds no row.
							if (!AlertString.Equals(""))
							{
								tSymbol = tiRecord.p_strName;
								tExchange = tiRecord.p_Exchange;
								isAlert = true;
								fgcAllAlerts.AddItem("");
								// Rows are appended at the end, and each column is found by name,
								// so renaming a column in ColumnInfo breaks these calls.
								fgcAllAlerts.SetData(fgcAllAlerts.Rows - 1, fgcAllAlerts.ColumnCollection.IndexOf("Symbol"), tSymbol);
								fgcAllAlerts.SetData(fgcAllAlerts.Rows - 1, fgcAllAlerts.ColumnCollection.IndexOf("symbolnameArabic"), symbolnameArabic);
								fgcAllAlerts.SetData(fgcAllAlerts.Rows - 1, fgcAllAlerts.ColumnCollection.IndexOf("Exchange"), tExchange);
								fgcAllAlerts.SetData(fgcAllAlerts.Rows - 1, fgcAllAlerts.ColumnCollection.IndexOf("Alerts"), AlertString);
							
								if (MdiTrading.DicAlert[tiRecord.p_strScripcode].DicCreateAlert[i].SetGetAlertShow)
								{
									ShowAlertImg = Resources.Showalert;
								}
								else
								{
									ShowAlertImg = Resources.afteralert;
								}
								 
								fgcAllAlerts.SetCellImage(fgcAllAlerts.Rows - 1, fgcAllAlerts.ColumnCollection.IndexOf("Status"), ShowAlertImg);
									}
								}
							}
						}

					}
				}

				// If no row was added, an information message is shown and the plain title is
				// used. Otherwise the title names the workspace key.
				if (isAlert == false)
				{
					MessageBox.Show(MdiTrading.resources.GetString("message142"), MdiTrading.resources.GetString("message145"), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
					this.Text = MdiTrading.resources.GetString("All Alerts");
				}
				else
				{
					this.Text = MdiTrading.resources.GetString("All Alerts in") + " " + mStrWorkSpaceName;
				}
				// isAlert is a field, so it is reset here so that the next view starts from false.
				isAlert = false;
				
			}
			else
			{
				MessageBox.Show(MdiTrading.resources.GetString("message143"), MdiTrading.resources.GetString("message144"),  MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
			}
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShowAllAlerts));
            this.cmbWspNames = new System.Windows.Forms.ComboBox();
            this.lblWspname = new System.Windows.Forms.Label();
            this.btnView = new System.Windows.Forms.Button();
            this.fgcAllAlerts = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            ((System.ComponentModel.ISupportInitialize)(this.fgcAllAlerts)).BeginInit();
            this.SuspendLayout();
            // 
            // cmbWspNames
            // 
            this.cmbWspNames.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWspNames.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbWspNames.FormattingEnabled = true;
            this.cmbWspNames.Location = new System.Drawing.Point(305, 10);
            this.cmbWspNames.Name = "cmbWspNames";
            this.cmbWspNames.Size = new System.Drawing.Size(142, 21);
            this.cmbWspNames.TabIndex = 0;
            // 
            // lblWspname
            // 
            this.lblWspname.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWspname.Location = new System.Drawing.Point(154, 14);
            this.lblWspname.Name = "lblWspname";
            this.lblWspname.Size = new System.Drawing.Size(145, 13);
            this.lblWspname.TabIndex = 1;
            this.lblWspname.Text = "Choose workspace name";
            // 
            // btnView
            // 
            this.btnView.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnView.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnView.Location = new System.Drawing.Point(473, 10);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(62, 21);
            this.btnView.TabIndex = 2;
            this.btnView.Text = "&View";
            this.btnView.UseVisualStyleBackColor = true;
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // fgcAllAlerts
            // 
            this.fgcAllAlerts.AutoResize = false;
            this.fgcAllAlerts.BackColorAlternate = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.fgcAllAlerts.BackColorBkg = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.fgcAllAlerts.Cols = 4;
            this.fgcAllAlerts.ColumnInfo = resources.GetString("fgcAllAlerts.ColumnInfo");
            this.fgcAllAlerts.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.fgcAllAlerts.Ellipsis = C1.Win.C1FlexGrid.Classic.EllipsisSettings.EllipsisPath;
            this.fgcAllAlerts.ExtendLastCol = true;
            this.fgcAllAlerts.FixedCols = 0;
            this.fgcAllAlerts.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgcAllAlerts.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fgcAllAlerts.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.fgcAllAlerts.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.fgcAllAlerts.Location = new System.Drawing.Point(0, 41);
            this.fgcAllAlerts.Name = "fgcAllAlerts";
            this.fgcAllAlerts.NodeClosedPicture = null;
            this.fgcAllAlerts.NodeOpenPicture = null;
            this.fgcAllAlerts.OutlineCol = -1;
            this.fgcAllAlerts.Rows = 1;
            this.fgcAllAlerts.ShowCellLabels = true;
            this.fgcAllAlerts.ShowSort = false;
            this.fgcAllAlerts.Size = new System.Drawing.Size(683, 221);
            this.fgcAllAlerts.StyleInfo = resources.GetString("fgcAllAlerts.StyleInfo");
            this.fgcAllAlerts.TabIndex = 4;
            this.fgcAllAlerts.TreeColor = System.Drawing.Color.DarkGray;
            // 
            // ShowAllAlerts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(683, 262);
            this.Controls.Add(this.fgcAllAlerts);
            this.Controls.Add(this.btnView);
            this.Controls.Add(this.lblWspname);
            this.Controls.Add(this.cmbWspNames);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ShowAllAlerts";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Alerts ";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ShowAllAlerts_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.fgcAllAlerts)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		bool isAlert = false;
		/// <summary>
		/// KeyPreview is set in InitializeComponent, so these keys reach the form even when a child
		/// control has focus.
		/// </summary>
		private void ShowAllAlerts_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				this.Close();
			}
			if (e.KeyCode == Keys.Enter)
				this.btnView_Click(null, null);
		}

	}
}
