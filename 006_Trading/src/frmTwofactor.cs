/*
 * Shows a second-factor prompt where the user answers with a server-sent secure code, a PAN or a
 * date of birth, and hands the answer back through returnPassword. frmTwofactor_Load reads
 * MdiTrading.Twofactorchannels to decide which of the three radio buttons are visible, enabled,
 * placed and preselected. Each radio's CheckedChanged handler then clears all inputs and swaps
 * between the single text box panel and the day/month/year panel. btnSubmit_Click validates the
 * active input, records the chosen channel in the public SMS, PAN and DOB flags, stores the
 * normalized answer and closes the form. A link asks the server through MdiTrading.ltOMSService to
 * send a code, and another opens a VirtualKeyBoard window that is given txtPassword.
 */
#region Using Directives

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using OMSMessagingAPI.Messages;
using OMSMessagingAPI.Messages.AS.Request;
using OMSMessagingAPI.Messages.AS.Response;
using System.Globalization;

#endregion

namespace Trading
{
	/// <summary>
	/// Callers set LoginID and sessionkey, which the code request uses, and may set one of SMS, PAN
	/// or DOB before showing the form. After it closes, returnPassword gives the answer, or an
	/// empty string if Cancel was pressed.
	/// </summary>
	public class frmTwofactor : System.Windows.Forms.Form
	{
		#region Component Designer generated code
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.TextBox txtPassword;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.LinkLabel lblGenarate;
		private System.Windows.Forms.LinkLabel LinklblVirtualKeyboard;
		public System.Windows.Forms.Button btnSubmit;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txtYYYY;
		private System.Windows.Forms.TextBox txtMM;
		private System.Windows.Forms.TextBox txtDD1;
		private System.Windows.Forms.Panel panel2;
		public System.Windows.Forms.RadioButton radSMS;
		public System.Windows.Forms.RadioButton radPanNumber;
		public System.Windows.Forms.RadioButton radDOB;
		private Panel panel3;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// panel1 (date fields) and panel2 (text box) overlap near the top, so the radio handlers
		/// show only one of them at a time. KeyPreview lets frmTwofactor_KeyDown see Enter and
		/// Escape before the focused control does.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnSubmit = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.txtPassword = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.lblGenarate = new System.Windows.Forms.LinkLabel();
			this.LinklblVirtualKeyboard = new System.Windows.Forms.LinkLabel();
			this.radSMS = new System.Windows.Forms.RadioButton();
			this.radPanNumber = new System.Windows.Forms.RadioButton();
			this.radDOB = new System.Windows.Forms.RadioButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.label3 = new System.Windows.Forms.Label();
			this.txtYYYY = new System.Windows.Forms.TextBox();
			this.txtMM = new System.Windows.Forms.TextBox();
			this.txtDD1 = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnSubmit
			// 
			this.btnSubmit.Location = new System.Drawing.Point(3, 5);
			this.btnSubmit.Name = "btnSubmit";
			this.btnSubmit.Size = new System.Drawing.Size(38, 22);
			this.btnSubmit.TabIndex = 4;
			this.btnSubmit.Text = "Ok";
			this.btnSubmit.UseVisualStyleBackColor = true;
			this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(44, 5);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(54, 22);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// txtPassword
			// 
			this.txtPassword.Location = new System.Drawing.Point(178, 1);
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.PasswordChar = '*';
			this.txtPassword.Size = new System.Drawing.Size(106, 21);
			this.txtPassword.TabIndex = 0;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(-1, 5);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(150, 13);
			this.label1.TabIndex = 3;
			this.label1.Text = "Please enter Secure Code";
			// 
			// lblGenarate
			// 
			this.lblGenarate.AutoSize = true;
			this.lblGenarate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblGenarate.Location = new System.Drawing.Point(101, 93);
			this.lblGenarate.Name = "lblGenarate";
			this.lblGenarate.Size = new System.Drawing.Size(144, 13);
			this.lblGenarate.TabIndex = 7;
			this.lblGenarate.TabStop = true;
			this.lblGenarate.Text = "Regenarate secure code";
			this.lblGenarate.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblGenarate_LinkClicked);
			// 
			// LinklblVirtualKeyboard
			// 
			this.LinklblVirtualKeyboard.AutoSize = true;
			this.LinklblVirtualKeyboard.Location = new System.Drawing.Point(3, 93);
			this.LinklblVirtualKeyboard.Name = "LinklblVirtualKeyboard";
			this.LinklblVirtualKeyboard.Size = new System.Drawing.Size(86, 13);
			this.LinklblVirtualKeyboard.TabIndex = 6;
			this.LinklblVirtualKeyboard.TabStop = true;
			this.LinklblVirtualKeyboard.Text = "Virtual KeyBoard";
			this.LinklblVirtualKeyboard.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinklblVirtualKeyboard_LinkClicked);
			// 
			// radSMS
			// 
			this.radSMS.AutoSize = true;
			this.radSMS.Location = new System.Drawing.Point(134, 7);
			this.radSMS.Name = "radSMS";
			this.radSMS.Size = new System.Drawing.Size(105, 17);
			this.radSMS.TabIndex = 10;
			this.radSMS.TabStop = true;
			this.radSMS.Text = "Secure Code";
			this.radSMS.UseVisualStyleBackColor = true;
			this.radSMS.CheckedChanged += new System.EventHandler(this.radSMS_CheckedChanged);
			// 
			// radPanNumber
			// 
			this.radPanNumber.AutoSize = true;
			this.radPanNumber.Location = new System.Drawing.Point(3, 7);
			this.radPanNumber.Name = "radPanNumber";
			this.radPanNumber.Size = new System.Drawing.Size(45, 17);
			this.radPanNumber.TabIndex = 8;
			this.radPanNumber.TabStop = true;
			this.radPanNumber.Text = "PAN";
			this.radPanNumber.UseVisualStyleBackColor = true;
			this.radPanNumber.CheckedChanged += new System.EventHandler(this.radPanNumber_CheckedChanged);
			// 
			// radDOB
			// 
			this.radDOB.AutoSize = true;
			this.radDOB.Location = new System.Drawing.Point(50, 7);
			this.radDOB.Name = "radDOB";
			this.radDOB.Size = new System.Drawing.Size(86, 17);
			this.radDOB.TabIndex = 9;
			this.radDOB.TabStop = true;
			this.radDOB.Text = "Date of Birth";
			this.radDOB.UseVisualStyleBackColor = true;
			this.radDOB.CheckedChanged += new System.EventHandler(this.radDOB_CheckedChanged);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.label3);
			this.panel1.Controls.Add(this.txtYYYY);
			this.panel1.Controls.Add(this.txtMM);
			this.panel1.Controls.Add(this.txtDD1);
			this.panel1.Controls.Add(this.label6);
			this.panel1.Controls.Add(this.label5);
			this.panel1.Controls.Add(this.label4);
			this.panel1.Location = new System.Drawing.Point(1, 25);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(286, 35);
			this.panel1.TabIndex = 0;
			this.panel1.TabStop = true;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(0, 17);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(131, 13);
			this.label3.TabIndex = 17;
			this.label3.Text = "Please enter Date of Birth";
			// 
			// txtYYYY
			// 
			this.txtYYYY.Location = new System.Drawing.Point(197, 13);
			this.txtYYYY.Name = "txtYYYY";
			this.txtYYYY.PasswordChar = '*';
			this.txtYYYY.Size = new System.Drawing.Size(44, 21);
			this.txtYYYY.TabIndex = 3;
			this.txtYYYY.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtYYYY_KeyUp);
			this.txtYYYY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDD1_KeyDown);
			// 
			// txtMM
			// 
			this.txtMM.Location = new System.Drawing.Point(164, 13);
			this.txtMM.Name = "txtMM";
			this.txtMM.PasswordChar = '*';
			this.txtMM.Size = new System.Drawing.Size(26, 21);
			this.txtMM.TabIndex = 2;
			this.txtMM.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMM_KeyUp);
			this.txtMM.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDD1_KeyDown);
			// 
			// txtDD1
			// 
			this.txtDD1.Location = new System.Drawing.Point(133, 13);
			this.txtDD1.Name = "txtDD1";
			this.txtDD1.PasswordChar = '*';
			this.txtDD1.Size = new System.Drawing.Size(26, 21);
			this.txtDD1.TabIndex = 1;
			this.txtDD1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtDD1_KeyUp);
			this.txtDD1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDD1_KeyDown);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(196, 1);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(31, 13);
			this.label6.TabIndex = 23;
			this.label6.Text = "YYYY";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(164, 1);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(23, 13);
			this.label5.TabIndex = 22;
			this.label5.Text = "MM";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(133, 1);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(21, 13);
			this.label4.TabIndex = 21;
			this.label4.Text = "DD";
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.txtPassword);
			this.panel2.Controls.Add(this.label1);
			this.panel2.Location = new System.Drawing.Point(1, 35);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(286, 22);
			this.panel2.TabIndex = 0;
			this.panel2.TabStop = true;
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.btnCancel);
			this.panel3.Controls.Add(this.btnSubmit);
			this.panel3.Location = new System.Drawing.Point(187, 65);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(98, 27);
			this.panel3.TabIndex = 4;
			this.panel3.TabStop = true;
			// 
			// frmTwofactor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(286, 106);
			this.ControlBox = false;
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.radPanNumber);
			this.Controls.Add(this.radSMS);
			this.Controls.Add(this.LinklblVirtualKeyboard);
			this.Controls.Add(this.lblGenarate);
			this.Controls.Add(this.radDOB);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.KeyPreview = true;
			this.Name = "frmTwofactor";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Secure Authentication";
			this.Load += new System.EventHandler(this.frmTwofactor_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmTwofactor_KeyDown);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.panel3.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Null whenever no keyboard window is open, because its FormClosing handler clears it.
		/// </summary>
		private VirtualKeyBoard objVirtualKeyBoard;
		/// <summary>
		/// Value returned by returnPassword; stays empty until a submit passes validation.
		/// </summary>
		private string password = "";
		/// <summary>
		/// Replaced by the server's message when a code request succeeds, and shown in the
		/// confirmation text.
		/// </summary>
		public string Mobileno = "";
		/// <summary>
		/// Display name used in labels and messages; the constructor overwrites this initial value
		/// with MdiTrading.AppName.
		/// </summary>
		private string ApplicationDisplayNameTemp = "Flip Ultimate";
		private OMSDTOFactory lobjDTOFactory;

		public string LoginID;
		public string sessionkey;
		/// <summary>
		/// Read in Load to preselect a radio; each submit that passes validation rewrites them so
		/// exactly one is true.
		/// </summary>
		public bool SMS;
		public bool PAN;
		public bool DOB;

		/// <summary>
		/// Texts are set after InitializeComponent so they replace the designer strings.
		/// </summary>
		public frmTwofactor()
		{
			InitializeComponent();
			ApplicationDisplayNameTemp = MdiTrading.AppName;
			label1.Text = ApplicationDisplayNameTemp + " secure code";
			lblGenarate.Text = "Genarate " + ApplicationDisplayNameTemp + " secure code";
			this.Text = ApplicationDisplayNameTemp + " Secure Code";
		}

		/// <summary>
		/// For the date of birth channel the value has the form dd/MM/yyyy; for the other channels
		/// it is the trimmed, upper-cased text.
		/// </summary>
		public string returnPassword()
		{
			return password;
		}

		/// <summary>
		/// Also called with null arguments by the Enter key handler, so it must not use sender or
		/// e. Validation stops at the first failing check, shows a message and focuses the field to
		/// correct; the form closes only after every check passes.
		/// </summary>
		public void btnSubmit_Click(object sender, System.EventArgs e)
		{
			if (radSMS.Checked == false && radPanNumber.Checked == false && radDOB.Checked == false)
			{
				MessageBox.Show("Please select Authentication type", "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				radSMS.Focus();
				return;
			}

			// PAN and secure code share txtPassword, so the same empty check is repeated with a
			// message for each channel.
			if (txtPassword.Text.Trim() == "" && radSMS.Checked == true)
			{
				MessageBox.Show("Please enter " + ApplicationDisplayNameTemp + " secure code", "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				txtPassword.Focus();
				return;
			}

			if (txtPassword.Text.Trim() == "" && radPanNumber.Checked == true)
			{
				MessageBox.Show("Please enter PAN", "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				txtPassword.Focus();
				return;
			}

			// Checks run in field order. The > 31 and > 12 tests catch plainly wrong values early;
			// the combined test below adds zero values and days past the month's length, e.g.
			// 31/04/2023 fails because DaysInMonth(2023, 4) is 30.
			if (radDOB.Checked == true)
			{
				if (string.IsNullOrEmpty(txtDD1.Text.Trim()))
				{
					MessageBox.Show("Please enter date", "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					txtDD1.Focus();
					return;
				}
				else
				{
					if (Convert.ToInt16(txtDD1.Text.Trim()) > 31)
					{
						MessageBox.Show("Please enter a valid date", "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						txtDD1.Focus();
						return;
					}
				}

				if (string.IsNullOrEmpty(txtMM.Text.Trim()))
				{
					MessageBox.Show("Please enter month", "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					txtMM.Focus();
					return;
				}
				else
				{
					if (Convert.ToInt16(txtMM.Text.Trim()) > 12)
					{
						MessageBox.Show("Please enter a valid month", "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						txtMM.Focus();
						return;
					}
				}

				if (string.IsNullOrEmpty(txtYYYY.Text.Trim()))
				{
					MessageBox.Show("Please enter year", "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					txtYYYY.Focus();
					return;
				}
				else
				{
					// Uses the untrimmed Text length, so exactly four characters are required.
					if (txtYYYY.Text.Length != 4)
					{
						MessageBox.Show("Please enter valid year", "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						txtYYYY.Focus();
						return;
					}
				}

				// The || chain short-circuits: DaysInMonth is reached only when year and month are
				// at least 1, and month is already known to be at most 12, so it gets valid
				// arguments. A year of 0000 is rejected by the first test.
				if (Convert.ToInt16(txtYYYY.Text.Trim()) < 1 || Convert.ToInt16(txtMM.Text.Trim()) < 1 || Convert.ToInt16(txtDD1.Text.Trim()) < 1
					|| Convert.ToInt16(txtDD1.Text.Trim()) > DateTime.DaysInMonth(Convert.ToInt16(txtYYYY.Text.Trim()), Convert.ToInt16(txtMM.Text.Trim())))
				{
					MessageBox.Show("Please enter a valid date", "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					txtDD1.Focus();
					return;
				}
			}

			// Flags are rebuilt from the radios so the caller can tell which channel produced the
			// answer.
			if (radSMS.Checked == true)
			{
				SMS = true;
				PAN = false;
				DOB = false;
			}
			if (radPanNumber.Checked == true)
			{
				PAN = true;
				SMS = false;
				DOB = false;
			}

			if (radDOB.Checked == true)
			{
				DOB = true;
				PAN = false;
				SMS = false;
			}

			if (SMS == true && txtPassword.Text.Trim() != "")
			{
				// E.g. " abcde1234f " is stored as "ABCDE1234F".
				password = txtPassword.Text.Trim().ToUpper();
			}

			if (PAN == true && txtPassword.Text.Trim() != "")
			{
				password = txtPassword.Text.Trim().ToUpper().ToUpper();
			}

			// Building a DateTime zero-pads the fields, and under fr-FR the "/" separator stays a
			// slash, so day 5, month 3, year 1990 gives "05/03/1990".
			if (DOB == true)
			{
				DateTime dt = new DateTime(Convert.ToInt16(txtYYYY.Text.Trim()), Convert.ToInt16(txtMM.Text.Trim()), Convert.ToInt16(txtDD1.Text.Trim()));
				password = dt.ToString("dd/MM/yyyy", CultureInfo.CreateSpecificCulture("fr-FR")).ToString();
			}
			// Closes the keyboard window as well, so it does not stay open after this form.
			if (objVirtualKeyBoard != null)
			{
				objVirtualKeyBoard.Close();
			}

			this.Close();
		      
		}

		/// <summary>
		/// Clearing the stored value makes returnPassword report an empty answer to the caller.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			password = "";
			Close();
			if (objVirtualKeyBoard != null)
			{
				objVirtualKeyBoard.Close();
			}
		}

		private void lblGenarate_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			GenareteFlipsecurecode();
		}

		/// <summary>
		/// Sends a ChangePasswordRequestDTO with empty old and new passwords, Misc1 set to
		/// "TFAToken", and the header taken from LoginID and sessionkey, so both must be set first.
		/// The response is returned directly, so the form waits for it. Code 0 takes the success
		/// branch: a non-empty message replaces Mobileno and MdiTrading.GenerateSecurecode is
		/// cleared, so checking the SMS radio again sends no new request. Code 1525 shows an
		/// already-sent notice and re-enables txtPassword. Any other code is looked up in
		/// MdiTrading.ErrCodes for the message and log text.
		/// </summary>
		public void GenareteFlipsecurecode()
		{
			lobjDTOFactory = OMSDTOFactory.getInstance();
			ChangePasswordRequestDTO lobjChangePasswordRequestDTO = lobjDTOFactory.getChangePasswordRequestDTO();
			lobjChangePasswordRequestDTO.getDTOHeader().setLoginID(LoginID);
			lobjChangePasswordRequestDTO.getDTOHeader().setSessionKey(sessionkey);
			lobjChangePasswordRequestDTO.setMisc1("TFAToken");
			lobjChangePasswordRequestDTO.setOldPassword("");
			lobjChangePasswordRequestDTO.setNewPassword("");
			ChangePasswordResponseDTO lobjFetchDetailsResponseDTO = (ChangePasswordResponseDTO)MdiTrading.ltOMSService.changePassword(lobjChangePasswordRequestDTO);
			if (lobjFetchDetailsResponseDTO.getDTOHeader().getErrorCode() == 0)
			{
				if (lobjFetchDetailsResponseDTO.getMessage() != null && lobjFetchDetailsResponseDTO.getMessage() != "")
				{
					Mobileno = lobjFetchDetailsResponseDTO.getMessage();
				}
				MessageBox.Show(ApplicationDisplayNameTemp + " secure code has been sent to your mobile number " + Mobileno, "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				MdiTrading.GenerateSecurecode = false;
			}
			else if (lobjFetchDetailsResponseDTO.getDTOHeader().getErrorCode() == 1525)
			{
				MessageBox.Show(ApplicationDisplayNameTemp + " secure code has been already sent to your mobile number. If you have not received it, kindly regenerate after some time.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1,MdiTrading.msgOptions);
				txtPassword.Enabled = true;
				if (MdiTrading.ErrCodes.m_Errorcode.ContainsKey(1525))
				{
					MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in GenareteFlipsecurecode() : " + MdiTrading.ErrCodes.m_Errorcode[1525]);
				}
				else
				{
					MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in GenareteFlipsecurecode() : " + "Error code:" + 1525);
				}
			}
			else
			{
				if (MdiTrading.ErrCodes.m_Errorcode.ContainsKey(lobjFetchDetailsResponseDTO.getDTOHeader().getErrorCode()))
				{
					MessageBox.Show(MdiTrading.ErrCodes.m_Errorcode[lobjFetchDetailsResponseDTO.getDTOHeader().getErrorCode()], "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
					MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in GenareteFlipsecurecode() : " + "Error: " + MdiTrading.ErrCodes.m_Errorcode[lobjFetchDetailsResponseDTO.getDTOHeader().getErrorCode()] + ",Error code: " + lobjFetchDetailsResponseDTO.getDTOHeader().getErrorCode());
				}
				else
				{
					MessageBox.Show("Request failed", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in GenareteFlipsecurecode() :" + "Error code: " + lobjFetchDetailsResponseDTO.getDTOHeader().getErrorCode());
				}
			}
		}

		/// <summary>
		/// Reuses an open keyboard window or creates one, then places it centered on the primary
		/// screen's working area just below this form. E.g. a 600-wide keyboard on a 1920-wide
		/// working area sits at x = 660. txtPassword stays disabled until the keyboard's
		/// FormClosing handler re-enables it.
		/// </summary>
		private void LinklblVirtualKeyboard_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			if (objVirtualKeyBoard == null)
			{
				objVirtualKeyBoard = new VirtualKeyBoard(this);
				objVirtualKeyBoard.FormClosing += new FormClosingEventHandler(objVirtualKeyBoard_FormClosing);
			}
			int x = (Screen.PrimaryScreen.WorkingArea.Width - objVirtualKeyBoard.Width) / 2;
			int y = this.Bottom;
			objVirtualKeyBoard.Location = new Point(x, y);
			txtPassword.Enabled = false;
			objVirtualKeyBoard.Show();
			objVirtualKeyBoard.SetParent(ref txtPassword);
			return;
		}

		/// <summary>
		/// Dropping the reference makes the next link click build a new window instead of reusing
		/// the closed one.
		/// </summary>
		void objVirtualKeyBoard_FormClosing(object sender, FormClosingEventArgs e)
		{
			txtPassword.Enabled = true;
			objVirtualKeyBoard = null;
		}

		/// <summary>
		/// Escape closes without clearing the stored answer; Enter runs the same validation as the
		/// Ok button.
		/// </summary>
		private void frmTwofactor_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				this.Close();
				if (objVirtualKeyBoard != null)
				{
					objVirtualKeyBoard.Close();
				}
			}
			if (e.KeyCode == Keys.Enter)
			{
				btnSubmit_Click(null, null);
			}
		}

		/// <summary>
		/// Defaults are applied first. Then the channel list hides, moves, disables or preselects
		/// radios, then the caller's flags override the selection, and focus goes last to the input
		/// of whichever radio ended up checked. Setting Checked can raise CheckedChanged, so
		/// checking radSMS here can send a code request when MdiTrading.GenerateSecurecode is true.
		/// </summary>
		private void frmTwofactor_Load(object sender, EventArgs e)
		{
			txtPassword.Focus();
			// With no caller flags, PAN is preselected before the channel list is consulted.
			if (SMS == false && PAN == false && DOB == false)
			{
				radSMS.Checked = false;
				radPanNumber.Checked = true;
				radDOB.Checked = false;
			}

			panel1.Focus();
			txtPassword.Focus();
			lblGenarate.Visible = true;

			if (MdiTrading.Twofactorchannels.Contains("pan"))
			{
				radPanNumber.Checked = true;

				// A channel that is the only option is left checked but disabled.
				if (MdiTrading.Twofactorchannels.Contains("sms") == false && MdiTrading.Twofactorchannels.Contains("dob") == false)
				{
					radPanNumber.Enabled = false;
				}
			}
			else
			{
				radPanNumber.Checked = false;
				radPanNumber.Visible = false;
			}

			// The SMS radio's x depends on the other channels: alone at 3, with pan but no dob at
			// 50, and with dob but no pan the dob block below moves it to 89 and puts DOB at 3.
			if (MdiTrading.Twofactorchannels.Contains("sms"))
			{
				if (MdiTrading.Twofactorchannels.Contains("pan") == false && MdiTrading.Twofactorchannels.Contains("dob") == false)
				{
					radSMS.Location = new Point(3, 7);
				}

				if (MdiTrading.Twofactorchannels.Contains("pan") == false)
				{
					radSMS.Checked = true;
				}

				if (MdiTrading.Twofactorchannels.Contains("dob") == false && MdiTrading.Twofactorchannels.Contains("pan") == true)
				{
					radSMS.Location = new Point(50, 7);
				}
				radSMS.Visible = true;

				if (MdiTrading.Twofactorchannels.Contains("pan") == false && MdiTrading.Twofactorchannels.Contains("dob") == false)
				{
					radSMS.Enabled = false;
				}
			}
			else
			{
				// Without sms there is no code to request, so the generate link is hidden.
				radSMS.Visible = false;
				lblGenarate.Visible = false;
			}

			if (MdiTrading.Twofactorchannels.Contains("dob"))
			{
				radDOB.Visible = true;
				if (MdiTrading.Twofactorchannels.Contains("pan") == false)
				{
					radSMS.Location = new Point(89, 7);
					radDOB.Location = new Point(3, 7);
				}

				if (MdiTrading.Twofactorchannels.Contains("pan") == false && MdiTrading.Twofactorchannels.Contains("sms") == false)
				{
					radDOB.Enabled = false;
					radDOB.Checked = true;
					LinklblVirtualKeyboard.Visible = false;
				}
			}
			else
			{
				radDOB.Visible = false;
			}

			// The form narrows when fewer radios are shown: pan alone gives width 218, any list
			// without sms gives 253; otherwise the button panel keeps its designer position.
			if (MdiTrading.Twofactorchannels.Count > 0 && (!MdiTrading.Twofactorchannels.Contains("dob") && !MdiTrading.Twofactorchannels.Contains("sms")))
			{
				panel3.Location = new Point(110, 65);
				this.Width = 218;
			}
			else if (MdiTrading.Twofactorchannels.Count > 0 && (!MdiTrading.Twofactorchannels.Contains("sms")))
			{
				panel3.Location = new Point(145, 65);
				this.Width = 253;
			}
			else
			{
				panel3.Location = new Point(187, 65);
			}

			// An empty channel list falls back to the secure code channel alone, overriding the
			// visibility set above.
			if (MdiTrading.Twofactorchannels.Count == 0)
			{
				radPanNumber.Visible = false;
				radDOB.Visible = false;
				radSMS.Visible = true;
				radSMS.Enabled = false;
				radSMS.Checked = true;
				radSMS.Location = new Point(3, 7);
				lblGenarate.Visible = true;
			}
			radSMS.Text = ApplicationDisplayNameTemp + " Secure Code";

			// Caller flags are applied last, so they win over the channel defaults. The radios
			// share one container and exclude each other, so if several flags are true the last
			// one applied (DOB) stays checked.
			if (SMS == true)
			{
				radSMS.Checked = true;
			}

			if (PAN == true)
			{
				radPanNumber.Checked = true;
			}

			if (DOB == true)
			{
				radDOB.Checked = true;
			}

			if (radSMS.Checked == true)
			{
				panel1.Focus();
				txtPassword.Focus();
				txtPassword.BringToFront();
			}

			if (radPanNumber.Checked == true)
			{
				panel1.Focus();
				txtPassword.Focus();
			}
			if (radDOB.Checked == true)
			{
				txtDD1.Focus();
			}
		}

		private void txtPassword_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				this.Close();
				if (objVirtualKeyBoard != null)
				{
					objVirtualKeyBoard.Close();
				}
			}
			if (e.KeyCode == Keys.Enter)
			{
				btnSubmit_Click(null, null);
			}
		}

		/// <summary>
		/// Acts only when the radio becomes checked, since unchecking also raises CheckedChanged.
		/// Clears every input and shows the text box panel. A code is requested automatically while
		/// MdiTrading.GenerateSecurecode is true; a successful request clears that flag, so later
		/// switches back only show the box.
		/// </summary>
		private void radSMS_CheckedChanged(object sender, EventArgs e)
		{
			if (radSMS.Checked == true)
			{
				if (objVirtualKeyBoard != null)
				{
					objVirtualKeyBoard.Close();
				}
				txtPassword.Text = "";
				txtDD1.Text = "";
				txtMM.Text = "";
				txtYYYY.Text = "";
				label1.Text = "Please enter " + ApplicationDisplayNameTemp + " Secure Code";
				txtPassword.Focus();
				lblGenarate.Enabled = true;
				LinklblVirtualKeyboard.Enabled = true;
				if (MdiTrading.GenerateSecurecode == true)
				{
					GenareteFlipsecurecode();
				}
				if (MdiTrading.GenerateSecurecode == false)
				{
					txtPassword.Enabled = true;
				}
				panel1.Visible = false;
				panel2.Visible = true;
				txtPassword.Focus();
				txtPassword.Location = new Point(178, 1);
			}
		}

		/// <summary>
		/// Runs on both check and uncheck, clearing the inputs each time. It moves the text box to
		/// x 100, and the SMS handler moves it back to 178.
		/// </summary>
		private void radPanNumber_CheckedChanged(object sender, EventArgs e)
		{
			if (objVirtualKeyBoard != null)
			{
				objVirtualKeyBoard.Close();
			}
			txtPassword.Text = "";
			txtDD1.Text = "";
			txtMM.Text = "";
			txtYYYY.Text = "";
			lblGenarate.Enabled = false;
			LinklblVirtualKeyboard.Enabled = true;
			label1.Text = "Please enter PAN";
			txtPassword.Enabled = true;
			panel1.Visible = false;
			panel2.Visible = true;
			txtPassword.Focus();
			txtPassword.Location = new Point(100, 1);
		}

		/// <summary>
		/// Also runs on uncheck. Shows the date panel and disables the keyboard link, so dates are
		/// typed on the physical keyboard.
		/// </summary>
		private void radDOB_CheckedChanged(object sender, EventArgs e)
		{
			if (objVirtualKeyBoard != null)
			{
				objVirtualKeyBoard.Close();
			}
			txtPassword.Text = "";
			txtDD1.Text = "";
			txtMM.Text = "";
			txtYYYY.Text = "";
			lblGenarate.Enabled = false;
			txtPassword.Enabled = false;
			LinklblVirtualKeyboard.Enabled = false;
			panel1.Visible = true;
			panel2.Visible = false;
			txtDD1.Focus();
		}

		/// <summary>
		/// Shared KeyPress filter for the three date boxes: printable non-digits are dropped, while
		/// control keys such as Backspace pass through.
		/// </summary>
		private void txtDD1_KeyDown(object sender, KeyPressEventArgs e)
		{
			if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// Wired to txtDD1. Once the day has two characters, focus moves to the month box; a longer
		/// value is cut to its first two characters, e.g. typing a third digit after "12" leaves
		/// "12". Setting Text moves the caret, so SelectionStart is restored afterwards.
		/// </summary>
		private void txtDD1_KeyUp(object sender, KeyEventArgs e)
		{
			TextBox txtbox = (TextBox)sender;
			if (string.IsNullOrEmpty(txtbox.Text.Trim()))
			{
				return;
			}
			if (string.IsNullOrEmpty(txtbox.Text.Trim()))
			{
				return;
			}
			int cursorPos = txtbox.SelectionStart;
			if (txtbox.Text.Length > 2)
			{
				txtbox.Text = txtbox.Text.Substring(0, 2);
				txtMM.Focus();
			}
			if (txtbox.Text.Length >= 2)
			{
				txtMM.Focus();
			}
			txtbox.SelectionStart = cursorPos;
		}

		/// <summary>
		/// Same rule as the day box, but focus moves on to the year box.
		/// </summary>
		private void txtMM_KeyUp(object sender, KeyEventArgs e)
		{
			TextBox txtbox = (TextBox)sender;
			if (string.IsNullOrEmpty(txtbox.Text.Trim()))
			{
				return;
			}
			int cursorPos = txtbox.SelectionStart;
			if (txtbox.Text.Length > 2)
			{
				txtbox.Text = txtbox.Text.Substring(0, 2);
				txtYYYY.Focus();
			}
			if (txtbox.Text.Length >= 2)
			{
				txtYYYY.Focus();
			}
			txtbox.SelectionStart = cursorPos;
		}

		/// <summary>
		/// Caps the year at four characters without moving focus; submit then requires exactly
		/// four.
		/// </summary>
		private void txtYYYY_KeyUp(object sender, KeyEventArgs e)
		{
			TextBox txtbox = (TextBox)sender;
			if (string.IsNullOrEmpty(txtbox.Text.Trim()))
			{
				return;
			}
			int cursorPos = txtbox.SelectionStart;
			if (txtbox.Text.Length > 4)
			{
				txtbox.Text = txtbox.Text.Substring(0, 4);
			}
			txtbox.SelectionStart = cursorPos;
		}

	}
}
