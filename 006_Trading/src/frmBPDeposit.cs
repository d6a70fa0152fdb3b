/*
 * A small dialog for editing the default additional deposit amount held in
 * MdiTrading.m_ConnSettingsReader. On load, the label and text box show the stored value. Save
 * parses the text as a decimal, stores it, calls SaveSettings and closes. If the conversion or
 * save throws, the box is reset to the stored value. KeyPreview lets form-level handlers filter
 * keystrokes, close on Escape and save on Return.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Trading
{
public class frmBPDeposit : Form
{
	
	public frmBPDeposit()
	{
		
		//This call is required by the Windows Form Designer.
		InitializeComponent();
		
	}
	
	//Form overrides dispose to clean up the component list.
	protected override void Dispose( bool disposing )
	{
		if( disposing )
		{
			if ((components != null))
			{
				components.Dispose();
			}
		}
		base.Dispose( disposing );
	}
	
	//Required by the Windows Form Designer
	private System.ComponentModel.IContainer components;
	
	//NOTE: The following procedure is required by the Windows Form Designer
	//It can be modified using the Windows Form Designer.  
	//Do not modify it using the code editor.
	internal System.Windows.Forms.Label lblstatus;
	internal System.Windows.Forms.Label lbldepositheading;
	internal System.Windows.Forms.Button btnCloseDpst;
	internal System.Windows.Forms.Button btnSaveDpst;
	internal System.Windows.Forms.TextBox txtAddDeposit;
	
	private void InitializeComponent()
	{
		this.lblstatus = new System.Windows.Forms.Label();
		this.lbldepositheading = new System.Windows.Forms.Label();
		this.btnCloseDpst = new System.Windows.Forms.Button();
		this.btnSaveDpst = new System.Windows.Forms.Button();
		this.txtAddDeposit = new System.Windows.Forms.TextBox();
		this.SuspendLayout();
		
		this.lblstatus.AutoSize = true;
		this.lblstatus.BackColor = System.Drawing.Color.Transparent;
		this.lblstatus.Location = new System.Drawing.Point(2, 31);
		this.lblstatus.Name = "lblstatus";
		this.lblstatus.Size = new System.Drawing.Size(227, 13);
		this.lblstatus.TabIndex = 9;
		this.lblstatus.Text = "( Currently you have selected Req Amt +100.0)";
		
		this.lbldepositheading.AutoSize = true;
		this.lbldepositheading.BackColor = System.Drawing.Color.Transparent;
		this.lbldepositheading.Location = new System.Drawing.Point(4, 10);
		this.lbldepositheading.Name = "lbldepositheading";
		this.lbldepositheading.Size = new System.Drawing.Size(95, 13);
		this.lbldepositheading.TabIndex = 8;
		this.lbldepositheading.Text = "Additional Deposit ";
		
		this.btnCloseDpst.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.btnCloseDpst.Location = new System.Drawing.Point(267, 6);
		this.btnCloseDpst.Name = "btnCloseDpst";
		this.btnCloseDpst.Size = new System.Drawing.Size(63, 23);
		this.btnCloseDpst.TabIndex = 7;
		this.btnCloseDpst.Text = "Close";
		this.btnCloseDpst.UseVisualStyleBackColor = true;
		this.btnCloseDpst.Click += new System.EventHandler(btnCloseDpst_Click);
		
		this.btnSaveDpst.Location = new System.Drawing.Point(198, 6);
		this.btnSaveDpst.Name = "btnSaveDpst";
		this.btnSaveDpst.Size = new System.Drawing.Size(63, 23);
		this.btnSaveDpst.TabIndex = 6;
		this.btnSaveDpst.Text = "Save ";
		this.btnSaveDpst.UseVisualStyleBackColor = true;
		this.btnSaveDpst.Click += new System.EventHandler(btnSaveDpst_Click);
		
		this.txtAddDeposit.Location = new System.Drawing.Point(102, 7);
		this.txtAddDeposit.MaxLength = 9;
		this.txtAddDeposit.Name = "txtAddDeposit";
		this.txtAddDeposit.Size = new System.Drawing.Size(90, 20);
		this.txtAddDeposit.TabIndex = 5;
		
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.BackColor = System.Drawing.Color.FromArgb(190, 221, 249);
		this.ClientSize = new System.Drawing.Size(332, 50);
		this.Controls.Add(this.lblstatus);
		this.Controls.Add(this.lbldepositheading);
		this.Controls.Add(this.btnCloseDpst);
		this.Controls.Add(this.btnSaveDpst);
		this.Controls.Add(this.txtAddDeposit);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
		this.KeyPreview = true;
		this.Name = "frmBPDeposit";
		this.RightToLeftLayout = true;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "Deposit";
		this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(frmBPDeposit_KeyPress);
		this.KeyDown += new System.Windows.Forms.KeyEventHandler(frmBPDeposit_KeyDown);
		this.Load += new System.EventHandler(frmBPDeposit_Load);
		this.ResumeLayout(false);
		this.PerformLayout();
	}
	
	
	private void frmBPDeposit_Load(object sender, System.EventArgs e)
	{
		// Replaces the designer's placeholder label text with the amount actually stored.
		lblstatus.Text = "( Currently you have selected Required Amount + " + MdiTrading.m_ConnSettingsReader.SetGetDefaultDPAmount + " )";
		txtAddDeposit.Text = MdiTrading.m_ConnSettingsReader.SetGetDefaultDPAmount.ToString();
	}
	
	private void btnSaveDpst_Click(System.Object sender, System.EventArgs e)
	{
		try{
			// Empty or non-numeric text makes Convert.ToDecimal throw, so nothing is stored and
			// the catch below restores the box.
			MdiTrading.m_ConnSettingsReader.SetGetDefaultDPAmount = Convert.ToDecimal(txtAddDeposit.Text);
			MdiTrading.m_ConnSettingsReader.SaveSettings();
			MessageBox.Show("Data Saved Successfully ");
			this.Close();
			lblstatus.Text = "( Currently you have selected Required Amount + " + MdiTrading.m_ConnSettingsReader.SetGetDefaultDPAmount + " )";
		}
		catch{
			txtAddDeposit.Text = MdiTrading.m_ConnSettingsReader.SetGetDefaultDPAmount.ToString();
		}
	}
	
	private void btnCloseDpst_Click(System.Object sender, System.EventArgs e)
	{
		this.Close();
	}
	
	private void frmBPDeposit_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
	{
		if ((e.KeyCode == Keys.Escape)) {
			this.Close();
		}
		else if ((e.KeyCode == Keys.Return)) {
			// Return runs the same save path as clicking Save, including its error handling.
			this.btnSaveDpst.PerformClick();
		}
	}
	
	
	private void frmBPDeposit_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
	{
		// Because KeyPreview is on, this sees keys typed into the text box first; Handled true
		// discards them, so only digits and backspace get through.
		e.Handled = this.WholeNumberOnly(e.KeyChar);
	}
	public bool WholeNumberOnly(char KeyChar){
		
		char ch = KeyChar;
		switch (ch)
		{
			case '0': return false;
			case '1': return false;
			case '2': return false;
			case '3': return false;
			case '4': return false;
			case '5': return false;
			case '6': return false;
			case '7': return false;
			case '8': return false;
			case '9': return false;
			// Backspace is allowed so digits can still be erased.
			case (char)8: return false;
			default: return true;
		}
	}
}
}
