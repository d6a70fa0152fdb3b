/*
 * Runs a window that lets a user pick one of their group codes, see the clients mapped to that
 * group in a grid, add or remove clients, and save the whole mapping back. Choosing a group code
 * loads the group's name, numeric id and mapped clients. For roles 20 to 59 the list of client
 * codes that can be added comes from a local lookup. For roles below 20 it comes from a location
 * or region search sent to the OMS service. Saving first sends a delete of every mapping for the
 * group, then one insert request per filled grid row, and repeats each step through the local
 * grouporder object. Three shared lists of client codes record the codes at load, the working set
 * as the user edits, and newly saved codes, so that a fully successful save can send a delete or
 * insert log entry for each changed client.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using OMSMessagingAPI.Messages.Report.Response;
using OMSMessagingAPI.Messages;
using System.Management;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;

namespace Trading
{
    /// <summary>
    /// Maps clients to a group.
    /// </summary>
    public class ClientGroupMapping : System.Windows.Forms.Form
    {
        #region     Variable/Constant Declaration

        /// <summary>
        /// Holds designer-registered components; Dispose releases it only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblgroupcode;
        private System.Windows.Forms.Label lblgroupname;
        private System.Windows.Forms.ComboBox cmbgroupcode;
        private System.Windows.Forms.TextBox txtgroupname;
        private System.Windows.Forms.Button btncancel;
        private System.Windows.Forms.Button btnsave;
        private System.Windows.Forms.Button btnclose;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Row 0 is the header; the code reads and writes the SlNo, ClientCode and ClientName
        /// columns by key, and data rows start at index 1.
        /// </summary>
        internal C1.Win.C1FlexGrid.Classic.C1FlexGridClassic cgdClientsGroups;
        public MdiTrading frm_mdi;
        /// <summary>
        /// Numeric id of the selected group, filled by LoadGroupName from the GROUPID column.
        /// LoadMappedClients, SaveMappedClients and InsertUpdateLogInfo all key on it, so it must
        /// be loaded before any of them runs.
        /// </summary>
        public int groupId;
        /// <summary>
        /// LoadClients builds its filter in a local variable of the same name, not in this field.
        /// </summary>
        public string condition;
        /// <summary>
        /// Set to true only by LoadMappedClients, when the selected group returns a non-null but
        /// empty client table.
        /// </summary>
        public bool client_insert;
        private Panel pnlcorp;
        /// <summary>
        /// Log type that InsertUpdateLogInfo sends, "D" or "I". The method reads this field instead
        /// of taking a parameter, so callers must set it just before each call.
        /// </summary>
        public string process_now = "";
        
        /// <summary>
        /// Row count from the last non-empty load of mapped clients; a group with no clients leaves
        /// the previous value in place.
        /// </summary>
        public int client_count = 0;
        /// <summary>
        /// Working set of client codes. It starts as the codes loaded for the group, gains a code
        /// when one is picked in cmblist, and loses a code when its grid row is deleted.
        /// </summary>
        public List<string> lst_onload_clientcodes = new List<string>();
        /// <summary>
        /// Codes inserted during a save that were not in lst_main_clientcodes. They get "I" log
        /// entries and are cleared after a fully successful save.
        /// </summary>
        public List<string> lst_onsave_clientcodes = new List<string>();
        /// <summary>
        /// Snapshot of the codes as loaded. A successful save compares it with the working set to
        /// find deletions, then replaces it with a copy of the working set.
        /// </summary>
        public List<string> lst_main_clientcodes = new List<string>();
        private RadioButton rdblocation;
        private RadioButton rdbregion;
       
        private TextBox txtlocationorregion;
        private Button btnsearch;
        private Panel panel2;
        /// <summary>
        /// One logger instance shared by every window of this type; all caught exceptions and
        /// server error codes go to it.
        /// </summary>
        public static Logging.Logger pLogger = Logging.Logger.instance;
        /// <summary>
        /// Pick list of client codes that can be added to the grid; its items are replaced by
        /// LoadClients and cleared when the search mode changes.
        /// </summary>
        public ComboBox cmblist;
        public DataTable dt_groupid;
        /// <summary>
        /// Column names depend on the role. The OMS search for roles below 20 gives "U.USERCODE"
        /// and "U.USERNAME", and the local lookup for roles 20 to 59 gives "USERCODE" and
        /// "USERNAME". cmblist_SelectedIndexChanged must use the same role ranges to pick the right
        /// names.
        /// </summary>
        public DataTable dt_clients;
       
        #endregion  Variable/Constant Declaration

        #region     Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose, not from the finalizer
            // path; the base form is disposed in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion  Dispose

        #region     Window Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClientGroupMapping));
            this.lblgroupcode = new System.Windows.Forms.Label();
            this.lblgroupname = new System.Windows.Forms.Label();
            this.cmbgroupcode = new System.Windows.Forms.ComboBox();
            this.txtgroupname = new System.Windows.Forms.TextBox();
            this.btncancel = new System.Windows.Forms.Button();
            this.btnsave = new System.Windows.Forms.Button();
            this.btnclose = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cgdClientsGroups = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.pnlcorp = new System.Windows.Forms.Panel();
            this.btnsearch = new System.Windows.Forms.Button();
            this.txtlocationorregion = new System.Windows.Forms.TextBox();
            this.rdblocation = new System.Windows.Forms.RadioButton();
            this.rdbregion = new System.Windows.Forms.RadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cmblist = new System.Windows.Forms.ComboBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cgdClientsGroups)).BeginInit();
            this.pnlcorp.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblgroupcode
            // 
            this.lblgroupcode.AutoSize = true;
            this.lblgroupcode.Location = new System.Drawing.Point(6, 3);
            this.lblgroupcode.Name = "lblgroupcode";
            this.lblgroupcode.Size = new System.Drawing.Size(64, 13);
            this.lblgroupcode.TabIndex = 1;
            this.lblgroupcode.Text = "Group Code";
            // 
            // lblgroupname
            // 
            this.lblgroupname.AutoSize = true;
            this.lblgroupname.Location = new System.Drawing.Point(94, 3);
            this.lblgroupname.Name = "lblgroupname";
            this.lblgroupname.Size = new System.Drawing.Size(66, 13);
            this.lblgroupname.TabIndex = 2;
            this.lblgroupname.Text = "Group Name";
            // 
            // cmbgroupcode
            // 
            this.cmbgroupcode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbgroupcode.FormattingEnabled = true;
            this.cmbgroupcode.Location = new System.Drawing.Point(6, 19);
            this.cmbgroupcode.Name = "cmbgroupcode";
            this.cmbgroupcode.Size = new System.Drawing.Size(84, 21);
            this.cmbgroupcode.TabIndex = 3;
            this.cmbgroupcode.SelectedIndexChanged += new System.EventHandler(this.cmbgroupcode_IndexChanged);
            this.cmbgroupcode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbgroupcode_KeyPress);
            // 
            // txtgroupname
            // 
            this.txtgroupname.Enabled = false;
            this.txtgroupname.Location = new System.Drawing.Point(95, 19);
            this.txtgroupname.Name = "txtgroupname";
            this.txtgroupname.ReadOnly = true;
            this.txtgroupname.Size = new System.Drawing.Size(308, 21);
            this.txtgroupname.TabIndex = 4;
            this.txtgroupname.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtgroupname_KeyPress);
            // 
            // btncancel
            // 
            this.btncancel.Location = new System.Drawing.Point(293, 1);
            this.btncancel.Name = "btncancel";
            this.btncancel.Size = new System.Drawing.Size(52, 23);
            this.btncancel.TabIndex = 13;
            this.btncancel.Text = "Cancel";
            this.btncancel.UseVisualStyleBackColor = true;
            this.btncancel.Click += new System.EventHandler(this.btncancel_Click);
            // 
            // btnsave
            // 
            this.btnsave.Location = new System.Drawing.Point(237, 1);
            this.btnsave.Name = "btnsave";
            this.btnsave.Size = new System.Drawing.Size(52, 23);
            this.btnsave.TabIndex = 12;
            this.btnsave.Text = "Save";
            this.btnsave.UseVisualStyleBackColor = true;
            this.btnsave.Click += new System.EventHandler(this.btnsave_Click);
            // 
            // btnclose
            // 
            this.btnclose.Location = new System.Drawing.Point(348, 1);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new System.Drawing.Size(52, 23);
            this.btnclose.TabIndex = 14;
            this.btnclose.Text = "Close";
            this.btnclose.UseVisualStyleBackColor = true;
            this.btnclose.Click += new System.EventHandler(this.btnclose_Click);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btnclose);
            this.panel1.Controls.Add(this.btnsave);
            this.panel1.Controls.Add(this.btncancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 385);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(414, 28);
            this.panel1.TabIndex = 11;
            // 
            // cgdClientsGroups
            // 
            this.cgdClientsGroups.AccessibleName = "ClientsGroups";
            this.cgdClientsGroups.AllowAddNew = true;
            this.cgdClientsGroups.AllowDelete = true;
            this.cgdClientsGroups.Cols = 6;
            this.cgdClientsGroups.ColumnInfo = resources.GetString("cgdClientsGroups.ColumnInfo");
            this.cgdClientsGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cgdClientsGroups.Editable = C1.Win.C1FlexGrid.Classic.EditableSettings.flexEDKbdMouse;
            this.cgdClientsGroups.ExtendLastCol = true;
            this.cgdClientsGroups.FixedCols = 0;
            this.cgdClientsGroups.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.cgdClientsGroups.Location = new System.Drawing.Point(0, 88);
            this.cgdClientsGroups.Name = "cgdClientsGroups";
            this.cgdClientsGroups.NodeClosedPicture = null;
            this.cgdClientsGroups.NodeOpenPicture = null;
            this.cgdClientsGroups.OutlineCol = -1;
            this.cgdClientsGroups.Rows = 1;
            this.cgdClientsGroups.Size = new System.Drawing.Size(414, 297);
            this.cgdClientsGroups.StyleInfo = resources.GetString("cgdClientsGroups.StyleInfo");
            this.cgdClientsGroups.TabIndex = 10;
            this.cgdClientsGroups.TabStop = false;
            this.cgdClientsGroups.TreeColor = System.Drawing.Color.DarkGray;
            this.cgdClientsGroups.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.cgdClientsGroups_AfterEdit);
            this.cgdClientsGroups.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cgdclientdetails_Keydown);
            // 
            // pnlcorp
            // 
            this.pnlcorp.Controls.Add(this.btnsearch);
            this.pnlcorp.Controls.Add(this.txtlocationorregion);
            this.pnlcorp.Controls.Add(this.rdblocation);
            this.pnlcorp.Controls.Add(this.rdbregion);
            this.pnlcorp.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlcorp.Location = new System.Drawing.Point(0, 44);
            this.pnlcorp.Name = "pnlcorp";
            this.pnlcorp.Size = new System.Drawing.Size(414, 44);
            this.pnlcorp.TabIndex = 5;
            this.pnlcorp.Visible = false;
            // 
            // btnsearch
            // 
            this.btnsearch.Location = new System.Drawing.Point(84, 18);
            this.btnsearch.Name = "btnsearch";
            this.btnsearch.Size = new System.Drawing.Size(52, 23);
            this.btnsearch.TabIndex = 9;
            this.btnsearch.Text = "Search";
            this.btnsearch.UseVisualStyleBackColor = true;
            this.btnsearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txtlocationorregion
            // 
            this.txtlocationorregion.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtlocationorregion.Location = new System.Drawing.Point(9, 20);
            this.txtlocationorregion.MaxLength = 5;
            this.txtlocationorregion.Name = "txtlocationorregion";
            this.txtlocationorregion.Size = new System.Drawing.Size(69, 21);
            this.txtlocationorregion.TabIndex = 8;
            this.txtlocationorregion.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtlocationorregion_KeyPress);
            // 
            // rdblocation
            // 
            this.rdblocation.AutoSize = true;
            this.rdblocation.Checked = true;
            this.rdblocation.Location = new System.Drawing.Point(9, 1);
            this.rdblocation.Name = "rdblocation";
            this.rdblocation.Size = new System.Drawing.Size(65, 17);
            this.rdblocation.TabIndex = 6;
            this.rdblocation.TabStop = true;
            this.rdblocation.Text = "Location";
            this.rdblocation.UseVisualStyleBackColor = true;
            this.rdblocation.Click += new System.EventHandler(this.rdblocation_click);
            // 
            // rdbregion
            // 
            this.rdbregion.AutoSize = true;
            this.rdbregion.Location = new System.Drawing.Point(84, 1);
            this.rdbregion.Name = "rdbregion";
            this.rdbregion.Size = new System.Drawing.Size(58, 17);
            this.rdbregion.TabIndex = 7;
            this.rdbregion.TabStop = true;
            this.rdbregion.Text = "Region";
            this.rdbregion.UseVisualStyleBackColor = true;
            this.rdbregion.Click += new System.EventHandler(this.rdbregion_click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblgroupcode);
            this.panel2.Controls.Add(this.lblgroupname);
            this.panel2.Controls.Add(this.cmbgroupcode);
            this.panel2.Controls.Add(this.txtgroupname);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(414, 44);
            this.panel2.TabIndex = 0;
            // 
            // cmblist
            // 
            this.cmblist.FlatStyle = FlatStyle.Flat;
            this.cmblist.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmblist.FormattingEnabled = true;
            this.cmblist.Location = new System.Drawing.Point(431, 276);
            this.cmblist.Name = "cmblist";
            this.cmblist.Size = new System.Drawing.Size(76, 21);
            this.cmblist.TabIndex = 423;
            this.cmblist.SelectedIndexChanged += new System.EventHandler(this.cmblist_SelectedIndexChanged);
            this.cmblist.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmblist_KeyPress);
            this.cmblist.TextChanged += new System.EventHandler(this.cmblist_TextChanged);
            this.cmblist.Click += new System.EventHandler(this.cmblist_Click);
            // 
            // ClientGroupMapping
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(414, 413);
            this.Controls.Add(this.cmblist);
            this.Controls.Add(this.cgdClientsGroups);
            this.Controls.Add(this.pnlcorp);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "ClientGroupMapping";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Client Group Mapping";
            this.Load += new System.EventHandler(this.frmClientGroupMapping_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ClientGroupMapping_KeyDown);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cgdClientsGroups)).EndInit();
            this.pnlcorp.ResumeLayout(false);
            this.pnlcorp.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion  Window Designer generated code

        #region     Constructor

        /// <summary>
        /// Builds the controls first, then makes the window a child of the given MDI frame and
        /// keeps a reference to it.
        /// </summary>
        public ClientGroupMapping(MdiTrading mainfrm)
        {
            InitializeComponent();
            this.frm_mdi = mainfrm;
            this.MdiParent = mainfrm;
        }
        #endregion 

        #region     Keypresses

        private void cmbgroupcode_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Discards every typed character so the group can't be changed by typing a letter;
            // arrow keys raise no KeyPress and still move the selection.
            e.Handled = true;
        }

        #endregion    

        #region     User defined functions

        private void LoadGroupCodes()
        {
            try
            {
                DataTable dt = new DataTable();
                this.cmbgroupcode.Items.Clear();
                // The blank entry at index 0 stands for "no group"; cmbgroupcode_IndexChanged
                // treats an empty item as a request to clear the form.
                this.cmbgroupcode.Items.Add("");
                // Only groups returned for the logged-in user's code are offered.
                dt = MdiTrading.m_FlipBooster.grouporder.GetGroupDetails(MdiTrading.UserDetails.m_UserCode);
                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow rw in dt.Rows)
                    {
                        this.cmbgroupcode.Items.Add(rw["GROUPCODE"].ToString());
                    }
                }
                // Items.Clear leaves the index at -1, so selecting 0 raises SelectedIndexChanged,
                // which takes the empty branch and resets the grid.
                this.cmbgroupcode.SelectedIndex = 0;
            }
            catch (Exception e)
            {
                // If the lookup throws, the combo keeps only the blank entry and no index is
                // selected.
                pLogger.WriteLine(Logging.LogType.Error, "Error on loading group codes in client group mapping:" + e.Message);

            }
        }

        private void LoadGroupName()
        {
            try
            {
                dt_groupid = new DataTable();
                DataTable dt = new DataTable();
                // SaveMappedClients treats a non-empty group name as proof that a group is
                // selected, so a lookup that returns no row can still leave the name of an earlier
                // group in place.
                dt = MdiTrading.m_FlipBooster.grouporder.GetGroupName(this.cmbgroupcode.SelectedItem.ToString());
                if (dt.Rows.Count > 0)
                {
                    this.txtgroupname.Text = dt.Rows[0]["GROUPNAME"].ToString();
                }
                // The id comes from a separate lookup on the same code; the name and the id are
                // not read from one result.
                dt_groupid = MdiTrading.m_FlipBooster.grouporder.GetGroupId(this.cmbgroupcode.SelectedItem.ToString());
                if (dt_groupid.Rows.Count > 0)
                {
                    // Convert.ToInt32 covers the full range of the int groupId field. groupId
                    // keeps its previous value when no row comes back, and the group name likewise
                    // keeps its previous text.
                    groupId = Convert.ToInt32(dt_groupid.Rows[0]["GROUPID"]);
                }
            }
            catch (Exception e)
            {
                pLogger.WriteLine(Logging.LogType.Error, "Error on loading group name in client group mapping:" + e.Message);
            }
        }

        #endregion   User defined functions

        #region     Button Clicks

        private void btnclose_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Returns the form to its start state: location search, empty text boxes, an empty pick
        /// list, and a grid with only the header and one blank row.
        /// </summary>
        private void btncancel_Click(object sender, System.EventArgs e)
        {
            txtgroupname.Clear();
            txtlocationorregion.Clear();
            rdblocation.Checked = true;
            rdbregion.Checked = false;
            cmbgroupcode.SelectedItem = "";
            cgdClientsGroups.Rows = 1;
            cgdClientsGroups.AddItem("");
            cmblist.Items.Clear();
            // Reloading the codes selects the blank entry again, which runs the clearing branch of
            // cmbgroupcode_IndexChanged.
            LoadGroupCodes();
        }
        #endregion   Button Clicks        

        #region     Load Functions

        private void frmClientGroupMapping_Load(object sender, System.EventArgs e)
        {
            try
            {
                // Roles below 20 get the location or region search panel; roles 20 to 59 have it
                // hidden. For 60 and above neither branch runs and the panel stays hidden as the
                // designer set it.
                if (MdiTrading.UserDetails.GetRoleID() < 20)
                {
                    EnableCorpControls();
                    this.pnlcorp.Visible = true;
                }
                else if ((MdiTrading.UserDetails.GetRoleID() >= 20) && (MdiTrading.UserDetails.GetRoleID() < 60))
                {
                    pnlcorp.Visible = false;
                }
                LoadGroupCodes();
                cmbgroupcode.Focus();
            }
            catch (Exception ex)
            {
                pLogger.WriteLine(Logging.LogType.Error, "Error on loading client group mapping:" + ex.Message);
            }
        }

        /// <summary>
        /// Shows the search panel with location search chosen and an empty search box.
        /// </summary>
        private void EnableCorpControls()
        {
            pnlcorp.Visible = true;
            rdbregion.Checked = false;
            rdblocation.Checked = true;
            txtlocationorregion.Clear();
        }

        private void LoadMappedClients()
        {
            try
            {
                System.Data.DataTable dt = new DataTable();
                // Reads groupId, so LoadGroupName must have run for the same selection, as
                // cmbgroupcode_IndexChanged ensures.
                dt = MdiTrading.m_FlipBooster.grouporder.GetClientDetails(groupId);
                // Both lists are emptied before the null check, so a null result clears them but
                // leaves the grid as it was.
                lst_onload_clientcodes.Clear();
                lst_main_clientcodes.Clear();
                if (dt != null)
                {
                    if (dt.Rows.Count > 0)
                    {
                        this.client_count = dt.Rows.Count;
                        int i = 1;
                        // Rebuilds the grid from the header row. For example, three clients give
                        // Rows = 4, with SlNo values 1, 2 and 3 in rows 1 to 3.
                        cgdClientsGroups.Rows = 1;
                        foreach (DataRow row in dt.Rows)
                        {
                            lst_onload_clientcodes.Add(row["CLIENTCODE"].ToString());
                            lst_main_clientcodes.Add(row["CLIENTCODE"].ToString());
                            cgdClientsGroups.AddItem("");
                            cgdClientsGroups[i, "SlNo"] = i;
                            cgdClientsGroups[i, "ClientCode"] = row["CLIENTCODE"];
                            cgdClientsGroups[i, "ClientName"] = row["CLIENTNAME"];
                            i++;
                        }
                    }
                    else
                    {
                        // With no mapped clients the grid gets the header plus one blank row for
                        // entry.
                        client_insert = true;
                        cgdClientsGroups.Rows = 1;
                        cgdClientsGroups.AddItem("");
                    }
                }
            }
            catch (Exception e)
            {
                pLogger.WriteLine(Logging.LogType.Error, "Error on loading mapped clients in client group mapping:" + e.Message);
            }
        }
        #endregion   Load Functions        

        #region     Combo Index Changed 
        private void cmbgroupcode_IndexChanged(object sender, System.EventArgs e)
        {
            // A real group code loads the name and id, then the mapped clients, in that order
            // because LoadMappedClients needs groupId. Roles 20 to 59 also fill the pick list
            // here; roles below 20 fill it only through a search.
            if (cmbgroupcode.SelectedItem.ToString() != "")
            {
                LoadGroupName();
                LoadMappedClients();
                if ((MdiTrading.UserDetails.GetRoleID() >= 20) && (MdiTrading.UserDetails.GetRoleID() < 60))
                {
                    LoadClients();
                }
            }
            else
            {
                // The blank entry resets the text boxes, the search mode and the grid; the three
                // client-code lists are left as they are.
                txtgroupname.Clear();
                txtlocationorregion.Clear();
                rdblocation.Checked = true;
                rdbregion.Checked = false;
                cmbgroupcode.SelectedItem = "";
                cgdClientsGroups.Rows = 1;
                cgdClientsGroups.AddItem("");
            }
        }

        private void LoadClients()
        {
            try
            {
                dt_clients = new System.Data.DataTable();
                // Roles below 20 search by location or region through the OMS service, and roles
                // 20 to 59 use the local lookup. Other roles load nothing.
                if (MdiTrading.UserDetails.GetRoleID() < 20)
                {
                    string condition = "";
                    if (rdbregion.Checked == true)
                    {
                        // Single quotes are doubled so the text stays inside the quoted literal;
                        // for example, O'K becomes Region ='O''K'.
                        condition = "RoleId=60 AND Region ='" + txtlocationorregion.Text.Trim().Replace("'", "''") + "'";
                    }
                    else
                    {
                        condition = "RoleId=60 AND Location ='" + txtlocationorregion.Text.Trim().Replace("'", "''") + "'";
                    }


                    ReportResponse ChartReportResponse;
                    // Every OMS request in this form is set up the same way: session key, method
                    // 45, message type 83 and the init flag.
                    OMSMessagingAPI.Messages.Report.Request.OMSGeneralReportRequestDTO clsGeneralTradeReport = OMSDTOFactory.getInstance().oMSGeneralReportRequestDTO();
                    clsGeneralTradeReport.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
                    clsGeneralTradeReport.setMethodName(45);
                    clsGeneralTradeReport.getDTOHeader().setMessageType(83);
                    clsGeneralTradeReport.setInitRequest(true);
                    string OMSstr = " ";
                    // The request string is the database name, an RS separator (U+001E), the
                    // procedure name, a GS separator (U+001D), and then name-value pairs, each
                    // written as name, US (U+001F), value, RS.
                    OMSstr = "defaultDB" + '\u001E' + "FLIP_SURVEILLANCE_SPSEARCH" + '\u001D' +
                            "SEARCHTYPE" + '\u001F' + "USERS" + '\u001E' +
                            "INITIALSEARCH" + '\u001F' + "N" + '\u001E' +
                            "WHERECLAUSE" + '\u001F' + condition + '\u001E' + "DB" + '\u001F' + " " + '\u001E' + "LANGID" + '\u001F' + 0 + '\u001E';

                    clsGeneralTradeReport.setGeneralReportStr(OMSstr);
                    ChartReportResponse = (ReportResponse)MdiTrading.ltOMSService.oMSGeneralReportRequestDTO(clsGeneralTradeReport);
                    if (ChartReportResponse.getDTOHeader().getErrorCode() == 0)
                    {
                        System.Data.DataSet ds = ChartReportResponse.getDataset();
                        // Client rows are read from the second table of the returned dataset,
                        // whose columns carry the "U." prefix.
                        dt_clients = ds.Tables[1];
                        cmblist.Items.Clear();
                        if (dt_clients.Rows.Count > 0)
                        {
                            foreach (DataRow dr in dt_clients.Rows)
                            {
                                cmblist.Items.Add(dr["U.USERCODE"]);
                            }
                            MessageBox.Show(" Client list loaded ", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            MessageBox.Show(" No clients  found ", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    else if (ChartReportResponse.getDTOHeader().getErrorCode() != 0)
                    {
                        // The server's numeric error code is turned into text through the ErrCodes
                        // table; only the log sees it, not the user.
                        pLogger.WriteLine(Logging.LogType.Error, "Error on loading clients in client group mapping:" + MdiTrading.ErrCodes.m_Errorcode[ChartReportResponse.getDTOHeader().getErrorCode()]);
                    }

                }
                else if (MdiTrading.UserDetails.GetRoleID() >= 20 && MdiTrading.UserDetails.GetRoleID() < 60)
                {
                    // Unlike the search path, this path shows no message when the list is filled
                    // or empty.
                    dt_clients = MdiTrading.m_FlipBooster.grouporder.GetClients();
                    cmblist.Items.Clear();
                    if (dt_clients.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dt_clients.Rows)
                        {
                            cmblist.Items.Add(dr["USERCODE"]);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                pLogger.WriteLine(Logging.LogType.Error, "Error on loading clients in client group mapping:" + e.Message);
            }
        }
        #endregion

        #region     Key Press
        private void txtgroupname_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Discards every typed character; the group name can only change by choosing a group
            // code.
            e.Handled = true;
        }
        #endregion   Key Press

        #region     Client Group Mapping Logic
        private void SaveMappedClients()
        {
            ReportResponse ChartReportResponse = null;
            string message = "";
            // Without a group name no group is selected, and nothing is sent.
            if (txtgroupname.Text == "" || txtgroupname.Text == null)
            {
                MessageBox.Show("Please select the group code ", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cmbgroupcode.Focus();
                return;
            }
            try
            {
                OMSMessagingAPI.Messages.Report.Request.OMSGeneralReportRequestDTO clsGeneralTradeReport = OMSDTOFactory.getInstance().oMSGeneralReportRequestDTO();
                clsGeneralTradeReport.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
                clsGeneralTradeReport.setMethodName(45);
                clsGeneralTradeReport.getDTOHeader().setMessageType(83);
                clsGeneralTradeReport.setInitRequest(true);
                string OMSstr = " ";
                // Saving replaces the whole mapping: this first request asks the server to delete
                // all clients of the group, with a blank user code and "D" as the action.
                OMSstr = "defaultDB" + '\u001E' + "FLIP_SURVEILLANCE_SPINSERDELETEUSERGROUPS" + '\u001D' +
                        "p_GroupID" + '\u001F' + groupId + '\u001E' + "p_UserCode" + '\u001F' + " " + '\u001E' + "p_UserName" + '\u001F' + " " + '\u001E' +
                        "p_AorE" + '\u001F' + "D" + '\u001E' + "P_MISC1" + '\u001F' + " " + '\u001E' + "P_MISC2" + '\u001F' + " " + '\u001E' +
                        "P_MISC3" + '\u001F' + " " + '\u001E' + "P_MISC4" + '\u001F' + " " + '\u001E' + "P_MISC5" + '\u001F' + " " + '\u001E';
                clsGeneralTradeReport.setGeneralReportStr(OMSstr);
                ChartReportResponse = (ReportResponse)MdiTrading.ltOMSService.oMSGeneralReportRequestDTO(clsGeneralTradeReport);
                if (ChartReportResponse.getDTOHeader().getErrorCode() == 0)
                {
                    #region  mapped clients insert       
                    // The local copy is cleared the same way. If that fails, no insert is sent and
                    // the save is reported as failed.
                    if (MdiTrading.m_FlipBooster.grouporder.InsertUpdateClients(groupId, " ", " ", "D") == true)
                    {
                        // Visits rows 1 to Rows - 2, skipping the header row and the last row; for
                        // example, Rows = 5 visits rows 1, 2 and 3.
                        for (int i = 1; i < (cgdClientsGroups.Rows - 1); i++)
                        {
                            // Rows without a client code are skipped; they send no request and
                            // cause no failure.
                            if (cgdClientsGroups[i, "clientCode"] != null && cgdClientsGroups[i, "clientCode"].ToString() != "")
                            {
                                string clientname;
                                if (cgdClientsGroups[i, "clientName"] == null || cgdClientsGroups[i, "clientName"].ToString() == "")
                                {
                                    // An empty client name is sent as two spaces so the value
                                    // between separators is never empty.
                                    clientname = "  ";
                                }
                                else
                                {
                                    clientname = cgdClientsGroups[i, "clientName"].ToString();
                                }
                                string OMSstr1 = "defaultDB" + '\u001E' + "FLIP_SURVEILLANCE_SPINSERDELETEUSERGROUPS" + '\u001D' +
                                "p_GroupID" + '\u001F' + groupId + '\u001E' + "p_UserCode" + '\u001F' + cgdClientsGroups[i, "clientCode"].ToString() + '\u001E' + "p_UserName" + '\u001F' + clientname + '\u001E' +
                                "p_AorE" + '\u001F' + " " + '\u001E' + "P_MISC1" + '\u001F' + " " + '\u001E' + "P_MISC2" + '\u001F' + " " + '\u001E' +
                                "P_MISC3" + '\u001F' + " " + '\u001E' + "P_MISC4" + '\u001F' + " " + '\u001E' + "P_MISC5" + '\u001F' + " " + '\u001E';
                                // The same request object is reused, and only its string is
                                // replaced for each row.
                                clsGeneralTradeReport.setGeneralReportStr(OMSstr1);
                                ChartReportResponse = (ReportResponse)MdiTrading.ltOMSService.oMSGeneralReportRequestDTO(clsGeneralTradeReport);
                                // A row the server rejects is logged and the loop goes on to the
                                // next row. Server rejections and local insert failures both set
                                // message to "Failed ".
                                if (ChartReportResponse.getDTOHeader().getErrorCode() == 0)
                                {
                                    // Codes not in the load snapshot are recorded as new so they
                                    // get an "I" log entry after the save.
                                    if (!lst_main_clientcodes.Contains(cgdClientsGroups[i, "clientCode"].ToString()))
                                    {
                                        lst_onsave_clientcodes.Add(cgdClientsGroups[i, "clientCode"].ToString());
                                    }

                                    if (MdiTrading.m_FlipBooster.grouporder.InsertUpdateClients(groupId, cgdClientsGroups[i, "clientCode"].ToString(), clientname, "I") == false)
                                    {
                                        message = "Failed ";
                                    }
                                }
                                else
                                {
                                    pLogger.WriteLine(Logging.LogType.Error, "Error on saving mapped clients in client group mapping:" + MdiTrading.ErrCodes.m_Errorcode[ChartReportResponse.getDTOHeader().getErrorCode()]);
                                    message = "Failed ";
                                }
                            }
                        }
                    }
                    else
                    {
                        message = "Failed ";
                    }
                    #endregion
                }
                else
                {
                    MessageBox.Show(ChartReportResponse.getDTOHeader().getErrorMessage().ToString(), "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    message = "Failed ";
                }
                // Log entries are sent only when the delete and every row succeeded. After a
                // failure, codes already added to lst_onsave_clientcodes stay there.
                if (message != "Failed ")
                {
                    message = " Saved succcessfully";

                    // Example: snapshot {A, B}, working set {B, C} after deleting A and picking C.
                    // The loop has added C to lst_onsave_clientcodes, so A is logged as "D" and C
                    // as "I".
                    foreach (String clientcode in lst_main_clientcodes)
                    {
                        if (!lst_onload_clientcodes.Contains(clientcode))
                        {
                            process_now = "D";
                            InsertUpdateLogInfo(clientcode);
                        }
                    }
                    foreach (String clientcode in lst_onsave_clientcodes)
                    {
                        process_now = "I";
                        InsertUpdateLogInfo(clientcode);
                    }
                    // The working set becomes the new snapshot, so the next save compares against
                    // what was just stored.
                    lst_onsave_clientcodes.Clear();
                    lst_main_clientcodes.Clear();
                    foreach (String clientcode in lst_onload_clientcodes)
                    {
                        lst_main_clientcodes.Add(clientcode);
                    }
                }
                // Shows "Failed " after any failure, otherwise the success text.
                MessageBox.Show(message, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception e)
            {
                pLogger.WriteLine(Logging.LogType.Error, "Error on saving mapped clients in client group mapping:" + e.Message);
            }
        }

        #region     Button save 
        private void btnsave_Click(object sender, System.EventArgs e)
        {
            SaveMappedClients();

        }
        #endregion

        /// <summary>
        /// Sends one audit entry to the log database for a client code. It reads process_now,
        /// groupId and the selected group code from shared state, so these must match the save in
        /// progress. A server error code or an exception is only logged.
        /// </summary>
        private void InsertUpdateLogInfo(string client_code)
        {
            try
            {
                OMSMessagingAPI.Messages.Report.Request.OMSGeneralReportRequestDTO clsGeneralTradeReport = OMSDTOFactory.getInstance().oMSGeneralReportRequestDTO();
                clsGeneralTradeReport.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
                clsGeneralTradeReport.setMethodName(45);
                clsGeneralTradeReport.getDTOHeader().setMessageType(83);
                clsGeneralTradeReport.setInitRequest(true);
                string OMSstr = " ";
                OMSstr = "logDB" + '\u001E' + "FLIP_FE_REPORT_FLIP_SPLOGINFO"
                        + '\u001D' + "p_Euser" + '\u001F' + MdiTrading.UserDetails.m_UserCode.ToString() + '\u001E'
                        + "p_Type" + '\u001F' + process_now + '\u001E' + "p_GroupId" + '\u001F' + groupId
                        + '\u001E' + "p_GroupCode" + '\u001F' + cmbgroupcode.SelectedItem.ToString() + '\u001E' + "p_TableInfo" + '\u001F'
                        + "CLIENTGROUPMAPPING" + '\u001E' + "p_UserCode" + '\u001F' + client_code + '\u001E'
                        + "p_Source" + '\u001F' + "GROUP" + '\u001E';
                clsGeneralTradeReport.setGeneralReportStr(OMSstr);
                ReportResponse chartReportResponse = (ReportResponse)MdiTrading.ltOMSService.oMSGeneralReportRequestDTO(clsGeneralTradeReport);
                if (chartReportResponse.getDTOHeader().getErrorCode() != 0)
                {
                    pLogger.WriteLine(Logging.LogType.Error, "Error on saving log informations in client group mapping:" + MdiTrading.ErrCodes.m_Errorcode[chartReportResponse.getDTOHeader().getErrorCode()]);
                }
            }
            catch (Exception ex)
            {
                pLogger.WriteLine(Logging.LogType.Error, "Error on saving log informations in client group mapping:" + ex.Message);
            }
        }



        #endregion


        /// <summary>
        /// KeyPreview is on, so this handler sees keys before the focused control. Escape closes
        /// the window. Return runs the search when the search box has focus and saves in every
        /// other case, including while editing the grid.
        /// </summary>
        private void ClientGroupMapping_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                this.Close();
            }
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                if (txtlocationorregion.Focused)
                {
                    SearchClientlist();
                }
                else
                {
                    SaveMappedClients();
                }
            }
        }

        private void cmblist_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Fills the current grid row's name from the client table and adds the code to the
                // working set once. The column names follow the same role split as LoadClients.
                if (MdiTrading.UserDetails.GetRoleID() >= 20 && MdiTrading.UserDetails.GetRoleID() < 60)
                {
                    DataRow[] dr = dt_clients.Select("USERCODE= '" + cmblist.SelectedItem.ToString() + "'");
                    foreach (System.Data.DataRow row in dr)
                    {
                        this.cgdClientsGroups[this.cgdClientsGroups.Row, "ClientName"] = row["USERNAME"];
                    }
                    if (!lst_onload_clientcodes.Contains(cmblist.SelectedItem.ToString()))
                    {
                        lst_onload_clientcodes.Add(cmblist.SelectedItem.ToString());
                    }
                }
                else if (MdiTrading.UserDetails.GetRoleID() < 20)
                {
                    // The column name holds a dot, so DataTable.Select needs it in brackets to
                    // read it as one column name.
                    DataRow[] dr = dt_clients.Select("[U.USERCODE]= '" + cmblist.SelectedItem.ToString() + "'");
                    foreach (System.Data.DataRow row in dr)
                    {
                        this.cgdClientsGroups[this.cgdClientsGroups.Row, "ClientName"] = row["U.USERNAME"];
                    }
                    if (!lst_onload_clientcodes.Contains(cmblist.SelectedItem.ToString()))
                    {
                        lst_onload_clientcodes.Add(cmblist.SelectedItem.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                pLogger.WriteLine(Logging.LogType.Error, "Error on change clientlist_selectedindex in client group mapping:" + ex.Message);
            }
        }

        private void cgdclientdetails_Keydown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Delete removes the current row's code from the working set and from the newly saved
            // codes, then removes the grid row. The row is removed even when it has no code.
            if (e.KeyCode == System.Windows.Forms.Keys.Delete)
            {
                if (this.cgdClientsGroups[cgdClientsGroups.Row, "clientcode"] != null)
                {
                    lst_onload_clientcodes.Remove(this.cgdClientsGroups[cgdClientsGroups.Row, "clientcode"].ToString());
                    if (lst_onsave_clientcodes.Contains(this.cgdClientsGroups[cgdClientsGroups.Row, "clientcode"].ToString()))
                    {
                        lst_onsave_clientcodes.Remove(this.cgdClientsGroups[cgdClientsGroups.Row, "clientcode"].ToString());
                    }
                }
                cgdClientsGroups.RemoveItem(cgdClientsGroups.Row);
            }
        }

        /// <summary>
        /// Changing the search mode clears the search text and the pick list, so results from the
        /// other mode can't be used.
        /// </summary>
        private void rdbregion_click(object sender, EventArgs e)
        {
            txtlocationorregion.Clear();
            txtlocationorregion.Focus();
            cmblist.Items.Clear();
        }

        private void rdblocation_click(object sender, EventArgs e)
        {
            txtlocationorregion.Clear();
            txtlocationorregion.Focus();
            cmblist.Items.Clear();
        }

        private void cmblst_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            SearchClientlist();
        }

        /// <summary>
        /// An empty search box shows a prompt naming the chosen mode and returns the focus to the
        /// box; otherwise the clients are loaded.
        /// </summary>
        private void SearchClientlist()
        {
            if (txtlocationorregion.Text == "" || txtlocationorregion.Text == null)
            {
                if (rdblocation.Checked)
                {
                    MessageBox.Show("Please enter the location ", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (rdbregion.Checked)
                {
                    MessageBox.Show("Please enter the region ", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                txtlocationorregion.Focus();
                return;
            }
            LoadClients();
        }

        private void txtlocationorregion_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox txt = (TextBox)sender;
            // Allow only letters, digits and control characters
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && !char.IsLetter(e.KeyChar))
            {
                // Only letters, digits and control keys such as Backspace get through. With
                // MaxLength 5 and upper-case casing, "ab12" shows as "AB12".
                e.Handled = true;
            }
        }

        private void cmblist_Click(object sender, EventArgs e)
        {
            // Clicking an empty pick list blanks the current row's name and removes that row.
            if (cmblist.Items.Count <= 0)
            {
                cgdClientsGroups[cgdClientsGroups.Row, "ClientName"] = " ";
                cgdClientsGroups.RemoveItem(cgdClientsGroups.Row);
            }
        }

        private void cmblist_KeyPress(object sender, KeyEventArgs e)
        {
            // Any key other than Escape or Return first opens a non-empty, closed list and does
            // nothing more.
            if (e.KeyCode != Keys.Escape && e.KeyCode != Keys.Return)
            {
                if ((cmblist.Items.Count > 0))
                {
                    if (!cmblist.DroppedDown)
                    {
                        cmblist.DroppedDown = true;
                        return;
                    }
                }
            }
            if (e.KeyCode == Keys.Return)
            {
                // Return applies the current selection; the handler reads neither argument, so
                // passing nulls is enough.
                cmblist_SelectedIndexChanged(null, null);
            }
        }

        private void cgdClientsGroups_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            try
            {
                // After an edit, a code typed into the pick list must be one of its items, or the
                // row's code and name are blanked. An empty pick list text also blanks both.
                if (cmblist.Text.ToString() != "")
                {
                    if (!cmblist.Items.Contains(cmblist.Text.ToString()))
                    {
                        MessageBox.Show("Invalid Client Code ", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.cgdClientsGroups[cgdClientsGroups.Row, "ClientCode"] = "";
                        this.cgdClientsGroups[cgdClientsGroups.Row, "ClientName"] = "";
                        return;
                    }
                }
                else
                {
                    this.cgdClientsGroups[cgdClientsGroups.Row, "ClientCode"] = "";
                    this.cgdClientsGroups[cgdClientsGroups.Row, "ClientName"] = "";
                }
            }
            catch (Exception ex)
            {
                pLogger.WriteLine(Logging.LogType.Error, "Error on change clientlist_selectedindex in client group mapping:" + ex.Message);
            }
        }

        private void cmblist_TextChanged(object sender, EventArgs e)
        {
            ComboBox c = (ComboBox)sender;
            // The caret position is saved first because setting Text moves it. ToUpper on text
            // already in upper case returns the same string, so a nested call leaves the text
            // unchanged.
            int nIndx = c.SelectionStart;
            c.Text = c.Text.ToUpper();
            c.SelectionStart = nIndx;  // put the cursor back in place
        }

        private void cmblist_KeyDown(object sender, KeyEventArgs e)
        {

        }
    }

}
