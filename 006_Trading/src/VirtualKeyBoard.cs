/*
 * Hosts an on-screen keyboard and routes its key presses into a password text box that belongs to
 * another form. The constructor stores the owning two-factor form, and Load creates the keyboard
 * control and subscribes to its key events. SetParent must supply the text box before any key is
 * pressed, because the handler reads and writes it directly. Keyboard keys are converted to
 * characters and appended to the box, backspace trims it, and Enter runs the owner's submit
 * handler. A physical Return key also submits, and Escape closes the form.
 */
using System;
using System.Windows.Forms;
using Trading;

namespace Trading
{
    public class VirtualKeyBoard : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Not created by this form; it is assigned through SetParent and points at the caller's
        /// box.
        /// </summary>
        private System.Windows.Forms.TextBox txtPassword;
        /// <summary>
        /// Owning form whose submit handler Enter invokes; both callers skip the call when this is
        /// null.
        /// </summary>
        private frmTwofactor main;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {			
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VirtualKeyBoard));
            this.SuspendLayout();
            // 
            // VirtualKeyBoard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(609, 149);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VirtualKeyBoard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Virtual Key Board";
            this.Load += new System.EventHandler(this.VirtualKeyBoard_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.VirtualKeyBoard_KeyDown);
            this.ResumeLayout(false);

        }

        public VirtualKeyBoard(frmTwofactor frm)
        {
            InitializeComponent();
            this.main = frm;
        }

        private void VirtualKeyBoard_Load(object sender, System.EventArgs e)
        {
            // A new keyboard control is built and added each time the form loads.
            KeyboardClassLibrary.Keyboardcontrol objKeyControl = new KeyboardClassLibrary.Keyboardcontrol();
            objKeyControl.UserKeyPressed += new KeyboardClassLibrary.KeyboardDelegate(this.objKeyControl_UserKeyPressed);
            this.Controls.Add(objKeyControl);
        }

        private void objKeyControl_UserKeyPressed(object sender, KeyboardClassLibrary.KeyboardEventArgs e)
        {
            if (e.KeyboardKeyPressed != null)
            {
                // Special keys arrive as brace-wrapped names and are matched here before any
                // character conversion.
                if (e.KeyboardKeyPressed.ToString() == "{BACKSPACE}")
                {
                    // Guards against an empty box, where Substring would get a length of -1.
                    if (txtPassword.Text.Length > 0)
                    {
                        txtPassword.Text = txtPassword.Text.Substring(0, txtPassword.Text.Length - 1);
                    }
                }
                else if (e.KeyboardKeyPressed.ToString() == "{ENTER}")
                {
                    // Reuses the owner's submit handler as though its button had been clicked.
                    if (this.main != null) this.main.btnSubmit_Click(null, null);
                }
                else
                {
                    txtPassword.Text += ConvertChar(e.KeyboardKeyPressed.ToString());
                    // Moves the caret to the end so the next character lands after the last one
                    // typed.
                    txtPassword.SelectionStart = txtPassword.Text.Length;
                }
            }
        }

        /// <summary>
        /// The ref only passes the reference in, and this method never reassigns the caller's
        /// variable.
        /// </summary>
        public void SetParent(ref TextBox txtPwd)
        {
            txtPassword = txtPwd;
        }

        /// <summary>
        /// Inputs of one character are returned unchanged. Longer inputs are key codes in which a
        /// leading "+" marks shift and braces wrap bracket keys. For example, "+2" becomes "@" and
        /// "{]}" becomes "]".
        /// </summary>
        public string ConvertChar(string strChar)
        {
            string strConChar=null;
            string strSrcChar = strChar;
            if (strSrcChar.Length > 1)
            {
                switch (strSrcChar)
                {
                    case "+`":
                        strConChar = "~";
                        break;
                    case "+1":
                        strConChar = "!";
                        break;
                    case "+2":
                        strConChar = "@";
                        break;
                    case "+3":
                        strConChar = "#";
                        break;
                    case "+4":
                        strConChar = "$";
                        break;
                    case "+5":
                        strConChar = "%";
                        break;
                    case "+6":
                        strConChar = "^";
                        break;
                    case "+7":
                        strConChar = "&";
                        break;
                    case "+8":
                        strConChar = "*";
                        break;
                    case "+9":
                        strConChar = "(";
                        break;
                    case "+0":
                        strConChar = ")";
                        break;
                    case "+-":
                        strConChar = "_";
                        break;
                    case "+=":
                        strConChar = "+";
                        break;
                    case "{[}":
                        strConChar = "[";
                        break;
                    case "{]}":
                        strConChar = "]";
                        break;
                    case "+{[}":
                        strConChar = "{";
                        break;
                    case "+{]}":
                        strConChar = "}";
                        break;
                    case "+;":
                        strConChar = ":";
                        break;
                    case "+'":
                        strConChar = "\"";
                        break;
                    case "+,":
                        strConChar = "<";
                        break;
                    case "+.":
                        strConChar = ">";
                        break;
                    case "+/":
                        strConChar = "?";
                        break;
                    // Other shift codes map to the upper-case form of their second character, so
                    // "+a" gives "A". Any remaining multi-character code, such as "{TAB}", gives
                    // null, and appending null adds nothing to the box.
                    default:
                        
                        strConChar = null;
                        if (strSrcChar.Substring(0, 1) == "+")
                        {
                            strConChar = strSrcChar.Substring(1, 1).ToUpper();
                        }
         
                        break;
                }
                return strConChar;
            }
            else {
                return strSrcChar;
            }
        }

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so this handler runs even when the hosted
        /// keyboard control has focus.
        /// </summary>
        private void VirtualKeyBoard_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (this.main != null) this.main.btnSubmit_Click(null, null);
            }
            else if (e.KeyCode == Keys.Escape)
                Close();
        }
    }
}
