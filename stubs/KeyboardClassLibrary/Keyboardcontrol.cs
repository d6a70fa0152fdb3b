// Stand-in for KeyboardClassLibrary.Keyboardcontrol: an on-screen keyboard that reports each key in SendKeys notation.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace KeyboardClassLibrary
{
    public delegate void KeyboardDelegate(object sender, KeyboardEventArgs e);

    public class KeyboardEventArgs : EventArgs
    {
        /// <summary>The key in SendKeys notation: "a", "+a" with Shift, "{[}", "{BACKSPACE}", "{ENTER}".</summary>
        public readonly string KeyboardKeyPressed;

        public KeyboardEventArgs(string keyPressed)
        {
            KeyboardKeyPressed = keyPressed;
        }
    }

    /// <summary>
    /// Four rows of character keys with Backspace, Enter, Shift and Space. Shift applies to the next key only.
    /// </summary>
    public class Keyboardcontrol : UserControl
    {
        private static readonly string[] Rows = { "`1234567890-=", "qwertyuiop[]", "asdfghjkl;'\\", "zxcvbnm,./" };
        private const int KeySize = 40;
        private bool shift;
        private readonly Button shiftKey;

        public event KeyboardDelegate UserKeyPressed;

        public Keyboardcontrol()
        {
            for (int r = 0; r < Rows.Length; r++)
                for (int c = 0; c < Rows[r].Length; c++)
                    AddKey(Rows[r][c].ToString(), Code(Rows[r][c]), r * 12 + c * KeySize, r, KeySize);
            AddKey("Back", "{BACKSPACE}", 13 * KeySize, 0, 2 * KeySize);
            AddKey("Enter", "{ENTER}", 12 * KeySize + 36, 2, 2 * KeySize);
            shiftKey = AddKey("Shift", null, 10 * KeySize + 36, 3, 2 * KeySize);
            AddKey("Space", " ", 3 * KeySize, 4, 6 * KeySize);
            Size = new Size(15 * KeySize + 8, 5 * 28 + 4);
        }

        private static string Code(char c)
        {
            return c == '[' || c == ']' ? "{" + c + "}" : c.ToString();
        }

        private Button AddKey(string caption, string code, int left, int row, int width)
        {
            Button key = new Button { Text = caption, Location = new Point(left, row * 28), Size = new Size(width, 28), TabStop = false };
            key.Click += delegate { Press(code); };
            Controls.Add(key);
            return key;
        }

        private void Press(string code)
        {
            if (code == null)
            {
                shift = !shift;
                shiftKey.BackColor = shift ? SystemColors.Highlight : SystemColors.Control;
                return;
            }
            if (shift && code.Length == 1 && code != " " || shift && code.StartsWith("{") && code.Length == 3)
                code = "+" + code;
            shift = false;
            shiftKey.BackColor = SystemColors.Control;
            UserKeyPressed?.Invoke(this, new KeyboardEventArgs(code));
        }
    }
}
