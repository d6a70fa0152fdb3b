/*
 * Shows a dialog that sets or clears a price alert on one symbol record and can register an SMS
 * alert with the order management service. The constructor fills the field and condition lists,
 * and Load copies the record's stored alert into the controls. Save, or the Enter key, checks the
 * inputs in a fixed order, writes the alert back onto the record and may call SendSMS. SendSMS
 * builds a pipe-separated alert string and sends it in a general report request for either the
 * logged-in user or a chosen client. Role IDs decide which SMS controls are shown or enabled, and
 * the check box and radio button handlers keep those controls in step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Logging;
using OMSMessagingAPI;
using OMSMessagingAPI.Messages;
using System.Data;


namespace Trading
{
	public class AddAlert : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ComboBox cmbField;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cmbExpression;
		private System.Windows.Forms.TextBox txtvalue;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label lblSymbol;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox chkEnableDisableAlert;
		/// <summary>
		/// Maps each display name in cmbField to its numeric field ID. SaveAlert and SendSMS look
		/// up the selected combo text here, so every key must match a combo item exactly, or the
		/// lookup throws.
		/// </summary>
		public Dictionary<string, int> FieldByFID = new Dictionary<string, int>();
		private System.Windows.Forms.DateTimePicker dtpAlertFrmDt;
		private System.Windows.Forms.DateTimePicker dtpAlertToDt;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		/// <summary>
		/// Symbol record the dialog edits. Load reads its alert settings, and SaveAlert writes the
		/// new ones back to it field by field.
		/// </summary>
		private CiRecord recSymbol;
	    /// <summary>
	    /// Main window, used only for its URL_Dict, where the user's registered number is read
	    /// under the "MOBILENUMBER" key.
	    /// </summary>
	    private MdiTrading frmMain;
	    public static Logger pLogger = Logger.instance;
		private System.Windows.Forms.CheckBox chkSendSMS;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton radClient;
        private System.Windows.Forms.RadioButton radOwn;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox groupBox2;
        private TextBox txtMobileNo;
        private Label label8;
        private ComboBox cmbUsercode;
        private Label label7;
        private Panel panel3;
        
		public AddAlert(CiRecord rec,MdiTrading frm)
		{
		    // frmMain is stored before InitializeComponent so it is already set if a handler wired
		    // there runs.
		    frmMain = frm;
			InitializeComponent();
			recSymbol = rec;
			
			FieldByFID.Add("LT Price", 10);
			FieldByFID.Add("BB Price", 7);
			FieldByFID.Add("BS Price", 9);
			FieldByFID.Add("52W High", 42);
			FieldByFID.Add("52W Low", 43);
			
			// The three conditions must be added before Load fills cmbField, because
			// cmbField_SelectedIndexChanged sets cmbExpression.SelectedIndex to 0, 1 or 2 and
			// needs these items to exist. The index order (equal, greater, less) is reused by
			// Load, SaveAlert and SendSMS.
			cmbExpression.Items.Add("equal to");
			cmbExpression.Items.Add("greater than");
			cmbExpression.Items.Add("less than");
            // Overrides the designer's fixed value, so "Good till date" starts at the current date
            // and time.
            dtpAlertToDt.Value = System.DateTime.Now;
		}

	    protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Builds the layout and wires every event handler. dtpAlertToDt uses the custom format
		/// "dd-MMM-yyyy", and SendSMS splits its Text on '-', so changing that format changes the
		/// SMS string. txtvalue and txtMobileNo are limited to 9 characters.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddAlert));
            this.cmbField = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbExpression = new System.Windows.Forms.ComboBox();
            this.txtvalue = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblSymbol = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkEnableDisableAlert = new System.Windows.Forms.CheckBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.dtpAlertFrmDt = new System.Windows.Forms.DateTimePicker();
            this.dtpAlertToDt = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.chkSendSMS = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtMobileNo = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbUsercode = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.radClient = new System.Windows.Forms.RadioButton();
            this.radOwn = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbField
            // 
            this.cmbField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbField.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbField.FormattingEnabled = true;
            this.cmbField.Location = new System.Drawing.Point(13, 31);
            this.cmbField.Name = "cmbField";
            this.cmbField.Size = new System.Drawing.Size(120, 21);
            this.cmbField.TabIndex = 1;
            this.cmbField.SelectedIndexChanged += new System.EventHandler(this.cmbField_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(98, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Symbol Name :- ";
            // 
            // cmbExpression
            // 
            this.cmbExpression.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExpression.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmbExpression.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbExpression.FormattingEnabled = true;
            this.cmbExpression.Location = new System.Drawing.Point(141, 31);
            this.cmbExpression.Name = "cmbExpression";
            this.cmbExpression.Size = new System.Drawing.Size(110, 21);
            this.cmbExpression.TabIndex = 2;
            // 
            // txtvalue
            // 
            this.txtvalue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtvalue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtvalue.Location = new System.Drawing.Point(256, 31);
            this.txtvalue.MaxLength = 9;
            this.txtvalue.Name = "txtvalue";
            this.txtvalue.Size = new System.Drawing.Size(75, 21);
            this.txtvalue.TabIndex = 3;
            this.txtvalue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtvalue.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtvalue_KeyUp);
            this.txtvalue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtvalue_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(13, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(39, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Where";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(259, 17);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(33, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Value";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(141, 15);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(52, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Condition";
            // 
            // lblSymbol
            // 
            this.lblSymbol.AutoSize = true;
            this.lblSymbol.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSymbol.Location = new System.Drawing.Point(112, 7);
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.Size = new System.Drawing.Size(0, 13);
            this.lblSymbol.TabIndex = 7;
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Location = new System.Drawing.Point(77, 5);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = "&Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtvalue);
            this.groupBox1.Controls.Add(this.cmbField);
            this.groupBox1.Controls.Add(this.cmbExpression);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(11, 48);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(348, 72);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // chkEnableDisableAlert
            // 
            this.chkEnableDisableAlert.AutoSize = true;
            this.chkEnableDisableAlert.Checked = true;
            this.chkEnableDisableAlert.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEnableDisableAlert.Location = new System.Drawing.Point(12, 28);
            this.chkEnableDisableAlert.Name = "chkEnableDisableAlert";
            this.chkEnableDisableAlert.Size = new System.Drawing.Size(84, 17);
            this.chkEnableDisableAlert.TabIndex = 0;
            this.chkEnableDisableAlert.Text = "Enable Alert";
            this.chkEnableDisableAlert.UseVisualStyleBackColor = true;
            this.chkEnableDisableAlert.CheckedChanged += new System.EventHandler(this.chkEnableDisableAlert_CheckedChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(162, 5);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // dtpAlertFrmDt
            // 
            this.dtpAlertFrmDt.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpAlertFrmDt.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpAlertFrmDt.Location = new System.Drawing.Point(271, 1);
            this.dtpAlertFrmDt.Name = "dtpAlertFrmDt";
            this.dtpAlertFrmDt.Size = new System.Drawing.Size(89, 21);
            this.dtpAlertFrmDt.TabIndex = 14;
            this.dtpAlertFrmDt.Visible = false;
            // 
            // dtpAlertToDt
            // 
            this.dtpAlertToDt.CustomFormat = "dd-MMM-yyyy";
            this.dtpAlertToDt.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpAlertToDt.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpAlertToDt.Location = new System.Drawing.Point(254, 28);
            this.dtpAlertToDt.Name = "dtpAlertToDt";
            this.dtpAlertToDt.Size = new System.Drawing.Size(89, 21);
            this.dtpAlertToDt.TabIndex = 15;
            this.dtpAlertToDt.Value = new System.DateTime(2007, 11, 23, 0, 0, 0, 0);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(231, 5);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(31, 13);
            this.label5.TabIndex = 16;
            this.label5.Text = "From";
            this.label5.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(173, 32);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(70, 13);
            this.label6.TabIndex = 17;
            this.label6.Text = "Good till date";
            // 
            // chkSendSMS
            // 
            this.chkSendSMS.AutoSize = true;
            this.chkSendSMS.Location = new System.Drawing.Point(12, 129);
            this.chkSendSMS.Name = "chkSendSMS";
            this.chkSendSMS.Size = new System.Drawing.Size(88, 17);
            this.chkSendSMS.TabIndex = 4;
            this.chkSendSMS.Text = "Send SMS To";
            this.chkSendSMS.UseVisualStyleBackColor = true;
            this.chkSendSMS.CheckedChanged += new System.EventHandler(this.chkSendSMS_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtMobileNo);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.cmbUsercode);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Location = new System.Drawing.Point(5, 11);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(287, 47);
            this.panel1.TabIndex =19;
            // 
            // txtMobileNo
            // 
            this.txtMobileNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMobileNo.Enabled = false;
            this.txtMobileNo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMobileNo.Location = new System.Drawing.Point(141, 22);
            this.txtMobileNo.MaxLength = 9;
            this.txtMobileNo.Name = "txtMobileNo";
            this.txtMobileNo.Size = new System.Drawing.Size(113, 21);
            this.txtMobileNo.TabIndex = 7;
            this.txtMobileNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(138, 5);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(50, 13);
            this.label8.TabIndex = 9;
            this.label8.Text = "MobileNo";
            // 
            // cmbUsercode
            // 
            this.cmbUsercode.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmbUsercode.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbUsercode.FormattingEnabled = true;
            this.cmbUsercode.Location = new System.Drawing.Point(3, 21);
            this.cmbUsercode.Name = "cmbUsercode";
            this.cmbUsercode.Size = new System.Drawing.Size(110, 21);
            this.cmbUsercode.TabIndex = 6;
            this.cmbUsercode.SelectedIndexChanged += new System.EventHandler(this.cmbUsercode_SelectedIndexChanged);
            this.cmbUsercode.Leave += new EventHandler(cmbUsercode_Leave);
           
            this.cmbUsercode.TextChanged += new EventHandler(cmbUsercode_TextChanged);
            
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(3, 5);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(57, 13);
            this.label7.TabIndex = 8;
            this.label7.Text = "Clientcode";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.radClient);
            this.panel2.Controls.Add(this.radOwn);
            this.panel2.Location = new System.Drawing.Point(106, 125);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(116, 25);
            this.panel2.TabIndex = 5;
            // 
            // radClient
            // 
            this.radClient.AutoSize = true;
            this.radClient.Location = new System.Drawing.Point(5, 5);
            this.radClient.Name = "radClient";
            this.radClient.Size = new System.Drawing.Size(52, 17);
            this.radClient.TabIndex = 11;
            this.radClient.TabStop = true;
            this.radClient.Text = "Client";
            this.radClient.UseVisualStyleBackColor = true;
            this.radClient.CheckedChanged += new System.EventHandler(this.radClient_CheckedChanged);
            // 
            // radOwn
            // 
            this.radOwn.AutoSize = true;
            this.radOwn.Location = new System.Drawing.Point(63, 5);
            this.radOwn.Name = "radOwn";
            this.radOwn.Size = new System.Drawing.Size(43, 17);
            this.radOwn.TabIndex = 10;
            this.radOwn.TabStop = true;
            this.radOwn.Text = "Self";
            this.radOwn.UseVisualStyleBackColor = true;
            this.radOwn.CheckedChanged += new System.EventHandler(this.radOwn_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.panel1);
            this.groupBox2.Location = new System.Drawing.Point(11, 153);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(347,63);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnCancel);
            this.panel3.Controls.Add(this.btnSave);
            this.panel3.Location = new System.Drawing.Point(118,222);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(240, 30);
            this.panel3.TabIndex = 20;
            // 
            // AddAlert
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 252);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.chkSendSMS);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.dtpAlertToDt);
            this.Controls.Add(this.dtpAlertFrmDt);
            this.Controls.Add(this.chkEnableDisableAlert);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lblSymbol);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddAlert";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Set Alert";
            this.Load += new System.EventHandler(this.AddAlert_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AddAlert_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

		/// <summary>
		/// Adds the first column of every row in ClientDetails.ClientDtl to the given combo. It
		/// does nothing when that table is null.
		/// </summary>
		public void GetClientCode(ref ComboBox cmbClient)
		{
            if (ClientDetails.ClientDtl != null)
			{
				foreach(DataRow dR in ClientDetails.ClientDtl.Rows)
				{
					cmbClient.Items.Add(dR[0]);
				}
			}			
		}

		/// <summary>
		/// Roles up to 50 enable the SMS panels, and roles 16 to 50 also load client codes. Role 60
		/// is switched to a self-only layout. The field list is then filled, which raises
		/// cmbField_SelectedIndexChanged. Only after that are the stored condition and value
		/// written, so the record's values win over whatever the handler set.
		/// </summary>
		private void AddAlert_Load(object sender, System.EventArgs e)
		{
            if (MdiTrading.UserDetails.GetRoleID() <= 50)
            {
                panel1.Enabled = true;
                panel2.Enabled = true;
                if (MdiTrading.UserDetails.GetRoleID() > 15)
                {
                    GetClientCode(ref cmbUsercode);
                }
            }

            // Both panels end up disabled whatever the role. chkSendSMS_CheckedChanged enables
            // them again when SMS is ticked.
            panel1.Enabled = false;
            panel2.Enabled = false;

            // For role 60 SMS can only go to the user's own number. The client controls are
            // hidden, the form is shrunk and the buttons are moved up into the freed space.
            if (MdiTrading.UserDetails.GetRoleID().Equals(60))
            {
                radOwn.Checked = true;
                groupBox2.Visible = false;
                panel2.Visible = false;
                panel1.Visible = false;
                this.Height = 180;
                panel3.Location = new Point(118, 125);
                chkSendSMS.Text = "Send SMS";

            }

			// Selecting index 0 raises cmbField_SelectedIndexChanged, which resets the condition
			// to "equal to" and the value to the record's alert value.
			foreach (string fieldName in this.FieldByFID.Keys)
			{
				cmbField.Items.Add(fieldName);
				if( cmbField.Items.Count > 0 ) cmbField.SelectedIndex = 0;
			}

			// Selects the field whose ID equals the record's stored alert field. If none matches,
			// the first field stays selected.
			foreach (string fieldName in this.FieldByFID.Keys)
			{
				int fid = this.FieldByFID[fieldName];
				if(fid.Equals(recSymbol.p_AlertField)) 
				{
					cmbField.SelectedItem = fieldName; break;
				}
			}

			lblSymbol.Text = recSymbol.p_strName;
			if (recSymbol.p_SetAlert) 
			{
				this.chkEnableDisableAlert.Checked = true;
			}

			// The stored date was written by SaveAlert with ToShortDateString, so it is read back
			// under the same culture settings.
			if (recSymbol.p_SetAlertToDate != null)
			{
				dtpAlertToDt.Value = Convert.ToDateTime(recSymbol.p_SetAlertToDate);
			}                
			
			this.txtvalue.Text = recSymbol.p_AlertValue.ToString("0.00");
			// Alert codes map to condition indexes: "E" to 0, "G" to 1, "L" to 2. Any other code
			// falls back to "equal to".
			switch(recSymbol.p_Alert)
			{
				case "E" : this.cmbExpression.SelectedIndex = 0 ;
					break;
				case "G" : this.cmbExpression.SelectedIndex = 1;
					break;
				case "L" : this.cmbExpression.SelectedIndex = 2;
					break;
				default: this.cmbExpression.SelectedIndex = 0 ;
					break;
			}

			this.cmbField.Focus();

		    // Runs only when the booster flag is set. Nothing from the TradeCodes call is used by
		    // this form.
		    if (MdiTrading.m_bEnableBooster)
		    {
		       var tc = new TradeCodes();
		       tc.getTradeCodes("");
		    }
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			SaveAlert();
		}


	    /// <summary>
	    /// Checks the inputs in this order: field, SMS target, client code, good-till date,
	    /// condition, then value. The first failure shows a message and returns with the form still
	    /// open. A non-numeric or empty value makes double.Parse throw FormatException, which is
	    /// handled at the end.
	    /// </summary>
	    private void SaveAlert()
		{
			try
			{
			    // The registered number is read up front only for the SMS branch near the end of
			    // the method.
			    var sMobileNo = "";
                if (frmMain.URL_Dict.ContainsKey("MOBILENUMBER"))
                {
                    sMobileNo = frmMain.URL_Dict["MOBILENUMBER"].ToString();
                }

			    if (cmbField.SelectedItem != null)  
				{
					recSymbol.p_AlertField=this.FieldByFID[cmbField.SelectedItem.ToString()];
				}
				else
				{
                    MessageBox.Show(MdiTrading.resources.GetString("message250"), MdiTrading.resources.GetString("message119"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}

				// With SMS ticked, one of Client or Self must be chosen.
				if((radOwn.Checked == false)&&(radClient.Checked == false)&&(chkSendSMS.Checked == true))
				{
					MessageBox.Show("Please specify for client or self", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}

				if(cmbUsercode.Text.Trim()==""&&radClient.Checked == true&&chkSendSMS.Checked == true)
				{
					MessageBox.Show("Please enter a Clientcode", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
					cmbUsercode.Focus();
					return;
				}

				// Both dates go through ToShortDateString and Parse, which drops the time of day.
				// A good-till date equal to today passes, and only an earlier date is rejected.
				DateTime todaydate = System.DateTime.Now;
                DateTime Qdate = DateTime.Parse(todaydate.ToShortDateString());
                DateTime Qalertdate = DateTime.Parse(dtpAlertToDt.Value.ToShortDateString());
				
				if(Qdate.CompareTo(Qalertdate)> 0)
				{
					 MessageBox.Show(MdiTrading.resources.GetString("msgGoodtillDateGreaterThanorEqualtocurrentDate"), MdiTrading.resources.GetString("message162"), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);							
					 dtpAlertToDt.Focus();
					 return;
				}
				

				// Index 0 becomes "E", 1 becomes "G" and 2 becomes "L", the reverse of the mapping
				// in Load.
				if(cmbExpression.SelectedItem != null) 
				{
					switch(cmbExpression.SelectedIndex)
					{
						case 0 : recSymbol.p_Alert="E" ;
							break;
						case 1 : recSymbol.p_Alert= "G" ;
							break;
						case 2 : recSymbol.p_Alert = "L" ;
							break;
					}
				}
				else
				{
					 MessageBox.Show(MdiTrading.resources.GetString("message2"), MdiTrading.resources.GetString("message119"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);						
    				return;
				}

				// The value must be above zero. Zero or a negative value is rejected without
				// changing the record.
				if(double.Parse(this.txtvalue.Text) > 0)
				{
					recSymbol.p_AlertValue = double.Parse(this.txtvalue.Text);
				}
				else
				{
				    MessageBox.Show(MdiTrading.resources.GetString("message4"), MdiTrading.resources.GetString("message01"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);				
					return;
				}

                // Enabling stores the good-till date as a short date string and resets the
                // record's show and stop flags.
                if (this.chkEnableDisableAlert.Checked == true)
                {
                    recSymbol.p_SetAlert = this.chkEnableDisableAlert.Checked;                    
                    recSymbol.p_SetAlertToDate = this.dtpAlertToDt.Value.ToShortDateString();
                    recSymbol.p_ShowAlert = false;
                    recSymbol.p_StopAlert = false;
                }
                else
                {
                    // When the alert is unticked the user is asked to confirm. Yes ticks the alert
                    // again and stores it as enabled. No stores it as disabled, calls SendSMS and
                    // closes the form without the checks below.
                    DialogResult ds = MessageBox.Show(MdiTrading.resources.GetString("message01"), MdiTrading.resources.GetString("message1"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    if (ds == DialogResult.Yes)
                    {
                        this.chkEnableDisableAlert.Checked = true;                        
                        recSymbol.p_SetAlertToDate = this.dtpAlertToDt.Value.ToShortDateString();
                        recSymbol.p_SetAlert = this.chkEnableDisableAlert.Checked;
                        recSymbol.p_ShowAlert = false;
                        recSymbol.p_StopAlert = false;                        
                    }
                    else
                    {
                        recSymbol.p_SetAlert = this.chkEnableDisableAlert.Checked;
                        SendSMS();
                        Close();
                        return;
                    }
                }

             
				// SendSMS returns 0 when it is cancelled, fails, or gets no positive server
				// result, and the form then closes. A positive result keeps the dialog open after
				// SendSMS has shown the server's message.
				int Result = 0;
				if (chkSendSMS.Checked == true)
				{					
					Result = SendSMS();
				}
				else if(chkSendSMS.Enabled == false && chkEnableDisableAlert.Checked == false && sMobileNo != "" && sMobileNo != null)
				{
					Result = SendSMS();
				}

				if (Result == 0)
				{
					Close();
				}
				else
				{
					return;
				}
			}
			catch(System.FormatException)
			{
				MessageBox.Show(MdiTrading.resources.GetString("message5"), MdiTrading.resources.GetString("message177"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);				
				txtvalue.Focus();						
			}
			catch 
			{
				 MessageBox.Show(MdiTrading.resources.GetString("message7"), MdiTrading.resources.GetString("message119"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);									
			}
		}

	    /// <summary>
	    /// Builds "usercode|portfolio|fieldID|op|value|date|flag" and sends it as the P_MESSAGE
	    /// parameter. For example, with "LT Price", "greater than", value 105.50 and the alert
	    /// enabled, the tail is "10|&gt;|105.50|ddMMMyyyy|1". It returns the server's positive
	    /// result code, or 0 otherwise.
	    /// </summary>
	    private int SendSMS()
		{
			string strUsercode = "";
			string strPortfolio = "";
			string strFID = "";
			string strOP = "";
			string strvalue = "";
			string strDt = "";
			string strMessage = "";
            string strRIC = recSymbol.p_RIC;
			// The record's p_RIC must have at least four dot-separated parts, because parts 1 and
			// 3 are used. A shorter value throws here, before the try block, so the exception
			// reaches the caller.
			string[] strRICmessage = strRIC.Split(new char[] { '.' });
            strUsercode = strRICmessage[1];
			strPortfolio = strRICmessage[3];
			strFID = (FieldByFID[cmbField.Text.ToString().Trim()]).ToString();
			strvalue = this.txtvalue.Text.ToString().Trim();
			
			// Relies on the "dd-MMM-yyyy" picker format: the three parts are joined without the
			// dashes into "ddMMMyyyy".
			string strGoodtilldt=this.dtpAlertToDt.Text;
			string[] arrGoodtilldt=strGoodtilldt.Split('-');
			strDt = arrGoodtilldt[0]+arrGoodtilldt[1]+arrGoodtilldt[2];

			// The last field of the string is "1" when the alert is enabled and "0" when it is
			// disabled.
			if (this.chkEnableDisableAlert.Checked == true)			
			{
				strMessage = "1";
			}
			else
			{
				strMessage = "0";
			}

                   
            if (cmbExpression.SelectedItem != null)
            {
                switch (cmbExpression.SelectedIndex)
                {
                    case 0: strOP = "=";
                        break;
                    case 1: strOP = ">";
                        break;
                    case 2: strOP = "<";
                        break;
                }
            }
            else
            {
                MessageBox.Show(MdiTrading.resources.GetString("message2"), MdiTrading.resources.GetString("message119"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                return 0;

            }

			// The pipe-separated alert string that is sent as P_MESSAGE.
			string strSetAlertStirng;

			strSetAlertStirng = strUsercode+"|"+strPortfolio+"|"+strFID+"|"+strOP+"|"+strvalue+"|"+strDt+"|"+strMessage;

			try
			{
				#region  Confirm Dialog
				DialogResult dResult ;
                dResult = System.Windows.Forms.DialogResult.Yes;
                // The disclaimer is shown only when SMS is both enabled and ticked. In every other
                // case the send goes ahead as if Yes was chosen.
                if (chkSendSMS.Enabled && chkSendSMS.Checked)
                {
                    dResult =
                        MessageBox.Show(
                            "Are you sure you want to subscribe to this service ?" + "\n\n" + "DISCLAIMER:" + "\n" +
                            "SMS alerts will be provided on a best effort basis and will be considered as Transactional type." + " \n" +
                            " However expressly disclaims any/all responsibility/liability for the following:-" + "\n\n" +
                            "*Risks connected with systems failure or connectivity issues such as delay in  " + "\n" +
                            "  sms, loss of sms and any other loss arising there from. " + "\n" +
                            "*Any consequences due to decisions made by subscriber on the basis of sms alert. " + "\n" +
                            "*Steps taken to protect systems through the implementation of limits that could  " + "\n" +
                            "   result in non sending or delayed sending of sms on alert triggering. " + "\n" +
                            "*Issues cropping out of heavy traffic that could result in delay in sms sending " + "\n" +
                            "   and delivery." + "\n" +
                            "*Adverse impact as a result of volatile/unusual market conditions and/or connectivity " + "\n" +
                            "   delay/isssues with respective exchanges.  " + "\n" +
                            "*Any consequences due to issues at the level of telecom service provider. " + "\n" +
                            "*Steps taken in accordance with regulatory rules and laws of the country. " + "\n" +
                            "*Consequences due to subscriber equipment failure or switched off equipments or  " + "\n" +
                            "   subscriber not in the range of respective telecommunication networks. " + "\n" +
                            "*SMS will be send to only Indian numbers.",
                            "SMS Confirmation", MessageBoxButtons.YesNo,
                            MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                }
				
				#endregion

				if (dResult == DialogResult.Yes) 
				{
				    OMSMessagingAPI.Messages.Report.Response.ReportResponse sReportResponse = null;
				    var intSMSResult = 0;
					// The parameter string is the procedure name followed by character 29, then
					// each name and value joined by character 31, with character 30 after each
					// pair. Method name 45 and the session key are set on the request before it is
					// sent.
					if(radOwn.Checked)
					{
						OMSMessagingAPI.Messages.Report.Request.OMSGeneralReportRequestDTO OMSGeneralReportRequestDTO = OMSMessagingAPI.Messages.OMSDTOFactory.getInstance().oMSGeneralReportRequestDTO();
						OMSGeneralReportRequestDTO.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
						OMSGeneralReportRequestDTO.setMethodName(45);
						OMSGeneralReportRequestDTO.getDTOHeader().setMessageType((int)MessageType.OMSGeneralReportRequestDTO);
						OMSGeneralReportRequestDTO.setInitRequest(true);
						String GeneralSOPReport = "FLIP_FE_REPORT_FLIP_SPGETSETTINGS"+((char)29)+"P_USERCODE"+((char)31)+MdiTrading.UserDetails.m_UserCode + ((char)30) + "P_COMPANYID" + ((char)31) + 1 + ((char)30) + "P_ROLEID" + ((char)31) + MdiTrading.UserDetails.GetRoleID() + ((char)30) + "p_LANGID" + ((char)31) + 0 + ((char)30) + "P_TYPE" + ((char)31) + "ALERTSETTING" + ((char)30) + "P_MESSAGE" + ((char)31) + strSetAlertStirng + ((char)30)+"P_ENTERINGUSERCODE"+((char)31)+MdiTrading.loginID + ((char)30) +"P_MISC1" + ((char)31) +" " + ((char)30) + "P_MISC2" +((char)31)+" "+((char)30) +"P_MISC3" + ((char)31) +" " + ((char)30) + "P_MISC4" +((char)31)+" "+((char)30) +"P_MISC5" + ((char)31) +" " + ((char)30) + "P_MISC6" +((char)31)+" "+((char)30) +"P_MISC7" + ((char)31) +" " + ((char)30) + "P_MISC8" +((char)31)+" "+((char)30) +"P_MISC9" + ((char)31) +" " + ((char)30) + "P_MISC10" +((char)31)+" "+((char)30);
						OMSGeneralReportRequestDTO.setGeneralReportStr(GeneralSOPReport);
						sReportResponse = (OMSMessagingAPI.Messages.Report.Response.ReportResponse) MdiTrading.ltOMSService.oMSGeneralReportRequestDTO(OMSGeneralReportRequestDTO);
					}
					// Same request as the Self branch, but P_USERCODE is the typed client code,
					// and it is sent only for roles up to 50. Both radio buttons sit in panel2, so
					// at most one branch runs.
					if(radClient.Checked && MdiTrading.UserDetails.GetRoleID()<= 50)
					{
						OMSMessagingAPI.Messages.Report.Request.OMSGeneralReportRequestDTO OMSGeneralReportRequestDTO = OMSMessagingAPI.Messages.OMSDTOFactory.getInstance().oMSGeneralReportRequestDTO();
						OMSGeneralReportRequestDTO.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
						OMSGeneralReportRequestDTO.setMethodName(45);
						OMSGeneralReportRequestDTO.getDTOHeader().setMessageType((int)MessageType.OMSGeneralReportRequestDTO);
						OMSGeneralReportRequestDTO.setInitRequest(true);
						String GeneralSOPReport = "FLIP_FE_REPORT_FLIP_SPGETSETTINGS"+((char)29)+"P_USERCODE"+((char)31)+cmbUsercode.Text.Trim() + ((char)30) + "P_COMPANYID" + ((char)31) + 1 + ((char)30) + "P_ROLEID" + ((char)31) + MdiTrading.UserDetails.GetRoleID() + ((char)30) + "p_LANGID" + ((char)31) + 0 + ((char)30) + "P_TYPE" + ((char)31) + "ALERTSETTING" + ((char)30) + "P_MESSAGE" + ((char)31) + strSetAlertStirng + ((char)30)+"P_ENTERINGUSERCODE"+((char)31)+MdiTrading.loginID + ((char)30) +"P_MISC1" + ((char)31) +" " + ((char)30) + "P_MISC2" +((char)31)+" "+((char)30) +"P_MISC3" + ((char)31) +" " + ((char)30) + "P_MISC4" +((char)31)+" "+((char)30) +"P_MISC5" + ((char)31) +" " + ((char)30) + "P_MISC6" +((char)31)+" "+((char)30) +"P_MISC7" + ((char)31) +" " + ((char)30) + "P_MISC8" +((char)31)+" "+((char)30) +"P_MISC9" + ((char)31) +" " + ((char)30) + "P_MISC10" +((char)31)+" "+((char)30);
						OMSGeneralReportRequestDTO.setGeneralReportStr(GeneralSOPReport);
						sReportResponse = (OMSMessagingAPI.Messages.Report.Response.ReportResponse) MdiTrading.ltOMSService.oMSGeneralReportRequestDTO(OMSGeneralReportRequestDTO);
					}

					if (sReportResponse != null)
					{
						// Error code 0 reads row 0, column 0 of the "Result" table as an integer.
						// A missing, null, empty or non-numeric cell leaves the result at 0.
						if (sReportResponse.getDTOHeader().getErrorCode() == 0)
						{
						    sReportResponse.getDataset();
							if (sReportResponse.getDataset().Tables.Contains("Result") && sReportResponse.getDataset().Tables["Result"].Rows.Count > 0)
							{
								if (sReportResponse.getDataset().Tables["Result"].Rows[0][0] != null)
								{
									if (sReportResponse.getDataset().Tables["Result"].Rows[0][0] != System.DBNull.Value)
									{
										if (sReportResponse.getDataset().Tables["Result"].Rows[0][0].ToString() != "")
										{
											int.TryParse(sReportResponse.getDataset().Tables["Result"].Rows[0][0].ToString(), out intSMSResult);
										}
									}

								}
							}

						}
						else if (sReportResponse.getDTOHeader().getErrorCode() > 0) 
						{
							if(MdiTrading.ErrCodes.m_Errorcode.ContainsKey(sReportResponse.getDTOHeader().getErrorCode()))
								MdiTrading.pLogger.WriteLine(LogType.Error, MdiTrading.ErrCodes.m_Errorcode[sReportResponse.getDTOHeader().getErrorCode()]);
							else
								MdiTrading.pLogger.WriteLine(LogType.Error, sReportResponse.getDTOHeader().getErrorCode().ToString());
						}
						// A positive result shows column 1 of the same row and returns the code,
						// which keeps the form open in SaveAlert.
						if (intSMSResult>0)
				        {
				            MessageBox.Show(sReportResponse.getDataset().Tables["Result"].Rows[0][1].ToString(),"Info",MessageBoxButtons.OK, MessageBoxIcon.Information);
					        return intSMSResult;
                        }
				        else
				        {
				            return 0;
				        }
					}
				}			
				return 0;
			}
			catch (Exception e)
			{
				pLogger.WriteLine(LogType.Error, "Error in send SMS in setAlert...."+e.ToString());
				return 0;		
			}
		}

	    /// <summary>
	    /// Lets through digits, control keys and at most one '.'. The second check blocks a further
	    /// '.' once the text already contains one.
	    /// </summary>
	    private void txtvalue_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(!(Char.IsDigit(e.KeyChar)|| Char.IsControl(e.KeyChar)))
			{
				if(!e.KeyChar.Equals('.'))
				{
					e.Handled = true;
				}
			}
		    if (txtvalue.Text.Contains(".") && !Char.IsControl(e.KeyChar))
		    {
		    	if( e.KeyChar.Equals('.'))
		    	{
		    		e.Handled = true;
		    	}
		    }
		}

	    /// <summary>
	    /// KeyPreview is set, so the form sees these keys before the focused control. Escape closes
	    /// the form and Enter saves from any field.
	    /// </summary>
	    private void AddAlert_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode==Keys.Escape)
			{
				this.Close();
			}
			if (e.KeyCode==Keys.Return)
			{
				SaveAlert();
			}
		}

		/// <summary>
		/// Cuts the part after the '.' to two digits and puts the caret at the end. For example,
		/// "12.345" becomes "12.34". This also trims pasted text that KeyPress never saw.
		/// </summary>
		private void txtvalue_KeyUp(object sender, KeyEventArgs e)
		{
			TextBox txtBox= (TextBox)sender;
			if(txtBox.Text.Contains("."))
			{
				string[] strText=txtBox.Text.Split('.');
				if(strText[1].Length>2)
				{
					txtBox.Text = strText[0]+"."+strText[1].Remove(2);
					txtBox.SelectionStart=txtBox.Text.Length;
				}				
			}			
		}		

		/// <summary>
		/// Picking "52W High" forces "greater than" and fills the value from field 42. "52W Low"
		/// forces "less than" and fills from field 43. Both lock the condition and value. Any other
		/// field unlocks them and restores "equal to" and the record's stored value.
		/// </summary>
		private void cmbField_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(cmbField.SelectedItem.ToString().Trim()=="52W High")
			{
				cmbExpression.SelectedIndex=1;
				cmbExpression.Enabled=false;
				txtvalue.Text=recSymbol.GetFieldByFid(42).p_Data.ToString();
				txtvalue.Enabled=false;
			}
			else if(cmbField.SelectedItem.ToString().Trim()=="52W Low")
			{
				cmbExpression.SelectedIndex=2;
				cmbExpression.Enabled=false;
                txtvalue.Text = recSymbol.GetFieldByFid(43).p_Data.ToString();
				txtvalue.Enabled=false;
			}
			else
			{
				cmbExpression.SelectedIndex=0;
				cmbExpression.Enabled=true;
                txtvalue.Text = recSymbol.p_AlertValue.ToString("0.00");
				txtvalue.Enabled=true;
			}
		}

	    /// <summary>
	    /// Role 60 can tick SMS only when a non-empty "MOBILENUMBER" entry exists; otherwise the
	    /// box is unticked again. Other roles get both panels enabled, with the code and number
	    /// boxes kept disabled until a radio button is picked.
	    /// </summary>
	    private void chkSendSMS_CheckedChanged(object sender, System.EventArgs e)
	    {
            string strMobileNo ="" ;

            if (chkSendSMS.Checked == true)
            {
                if (MdiTrading.UserDetails.GetRoleID().Equals(60))
                {
                    if (frmMain.URL_Dict.ContainsKey("MOBILENUMBER"))
                    {
                        strMobileNo = frmMain.URL_Dict["MOBILENUMBER"].ToString();

                        if (strMobileNo == "" || strMobileNo == null)
                        {
                            MessageBox.Show("No mobile number registered for sending SMS", "Info" ,MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                            chkSendSMS.Checked = false;
                        }
                    }
                    else
                    {
                        MessageBox.Show("No mobile number registered for sending SMS", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                        chkSendSMS.Checked = false;
                    }
                }
                else
                {
                    panel1.Enabled = true;
                    panel2.Enabled = true;


                    cmbUsercode.Enabled = false;
                    txtMobileNo.Enabled = false;
                }

                // panel2 stays disabled only on the role 60 path, so Self is ticked automatically
                // there. Elsewhere Self is cleared so the user has to choose a target.
                if(panel2.Enabled ==true)
                {
                    radOwn.Checked = false;
                }
                else
                {
                    radOwn.Checked = true;
                }
                
            }
            else
            {
                // Unticking SMS disables both panels and clears both radio buttons, which
                // SaveAlert's target check depends on.
                panel1.Enabled = false;
                panel2.Enabled = false;
                radClient.Checked=false;
                radOwn.Checked=false;
            }          
        }

	    /// <summary>
	    /// SMS is only available while the alert is enabled. Unticking the alert also unticks SMS,
	    /// which runs chkSendSMS_CheckedChanged and clears the target.
	    /// </summary>
	    private void chkEnableDisableAlert_CheckedChanged(object sender, System.EventArgs e)
	    {
	        if (chkEnableDisableAlert.Checked)
	        {
	            chkSendSMS.Enabled =true;
	        }
	        else
	        {
	            chkSendSMS.Enabled = false;
                chkSendSMS.Checked  =false ;
	        }
	    }

        /// <summary>
        /// Quotes in the code are doubled so DataTable.Select reads them as literal text. Only the
        /// first matching row's PHONENO is copied. With no match, the mobile box keeps its previous
        /// text.
        /// </summary>
        private void cmbUsercode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ClientDetails.ClientDtl.Rows.Count > 0)
            {
                DataRow[] drData = ClientDetails.ClientDtl.Select("USERCODE='" + cmbUsercode.Text.Trim().Replace("'", "''") + "'");
                foreach (DataRow dR in drData)
                {
                    if (dR["PHONENO"] != null)
                    {
                        txtMobileNo.Text = dR["PHONENO"].ToString();
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Assigning Text moves the caret, so its position is saved first and restored after the
        /// text is upper-cased.
        /// </summary>
        private void cmbUsercode_TextChanged(object sender, EventArgs e)
        {
            ComboBox cmbBox = (ComboBox)sender;
            int p = cmbBox.SelectionStart;
            cmbBox.Text = cmbBox.Text.ToUpper();
            cmbBox.SelectionStart = p;
        }

        /// <summary>
        /// Runs when Client is ticked or unticked. If Self is now ticked, the client code and
        /// number are cleared and locked; otherwise the code box is unlocked.
        /// </summary>
        private void radClient_CheckedChanged(object sender, EventArgs e)
        {
            if (radOwn.Checked)
            {
                cmbUsercode.Text = "";
                txtMobileNo.Text = "";
                cmbUsercode.Enabled = false;
                txtMobileNo.Enabled = false;
            }
            else
            {
                cmbUsercode.Enabled = true;
            }
        }

        /// <summary>
        /// Choosing Self needs a non-empty "MOBILENUMBER" entry. Without one, a message is shown
        /// and Self is unticked again.
        /// </summary>
        private void radOwn_CheckedChanged(object sender, EventArgs e)
        {
            if (radOwn.Checked)
            {
                cmbUsercode.Text = "";
                txtMobileNo.Text = "";
                cmbUsercode.Enabled = false;
                txtMobileNo.Enabled = false;

                if (frmMain.URL_Dict.ContainsKey("MOBILENUMBER"))
                {
                    string strMobileNo = frmMain.URL_Dict["MOBILENUMBER"].ToString();

                    if (strMobileNo == "" || strMobileNo == null)
                    {
                        MessageBox.Show("No mobile number registered for sending SMS", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                        radOwn.Checked = false;
                        return;
                    }
                }
                else
                {
                    MessageBox.Show("No mobile number registered for sending SMS", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    radOwn.Checked = false;
                }
            }
        }

        /// <summary>
        /// For roles 16 to 59, the phone lookup also runs when focus leaves the combo, so a typed
        /// code fills the number too. The lookup ignores its arguments, so nulls are passed.
        /// </summary>
        void cmbUsercode_Leave(object sender, EventArgs e)
        {
            if (MdiTrading.UserDetails.GetRoleID()>15 && MdiTrading.UserDetails.GetRoleID()<60)
            {
                cmbUsercode_SelectedIndexChanged(null, null);
            }
        }

        
		
	}
}
