// Stand-in for PresentationControls.CheckBoxComboBox: a combo box whose items each carry a check box.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PresentationControls
{
    /// <summary>The look of the item check boxes.</summary>
    public class CheckBoxProperties
    {
        public Color ForeColor { get; set; } = SystemColors.ControlText;
    }

    /// <summary>The check box of one combo item; its Text is the item's text.</summary>
    public class CheckBoxComboBoxItem : CheckBox
    {
        public object ComboBoxItem { get; private set; }

        public CheckBoxComboBoxItem(object item)
        {
            ComboBoxItem = item;
            Text = Convert.ToString(item);
            AutoSize = true;
        }
    }

    /// <summary>The item check boxes, by position or by text (null when no item has that text).</summary>
    public class CheckBoxComboBoxItemList : List<CheckBoxComboBoxItem>
    {
        public CheckBoxComboBoxItem this[string text]
        {
            get { return Find(c => c.Text == text); }
        }
    }

    /// <summary>
    /// A combo box whose items are checked in a drop-down of check boxes. Text is the checked items' texts joined by
    /// commas; every change of a check raises CheckBoxCheckedChanged with the item's check box as sender.
    /// </summary>
    public class CheckBoxComboBox : ComboBox
    {
        private readonly CheckBoxComboBoxItemList checkBoxItems = new CheckBoxComboBoxItemList();
        private readonly ToolStripDropDown popup = new ToolStripDropDown();
        private readonly FlowLayoutPanel panel = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink };
        private CheckBoxProperties checkBoxProperties = new CheckBoxProperties();

        public event EventHandler CheckBoxCheckedChanged;

        public string DisplayMemberSingleItem { get; set; }

        public CheckBoxComboBox()
        {
            popup.Padding = Padding.Empty;
            popup.Items.Add(new ToolStripControlHost(panel) { Padding = Padding.Empty, AutoSize = true });
        }

        public CheckBoxProperties CheckBoxProperties
        {
            get { return checkBoxProperties; }
            set
            {
                checkBoxProperties = value ?? new CheckBoxProperties();
                foreach (CheckBoxComboBoxItem c in checkBoxItems)
                    c.ForeColor = checkBoxProperties.ForeColor;
            }
        }

        /// <summary>One check box per item of Items, in the same order; an item keeps its check while it stays.</summary>
        public CheckBoxComboBoxItemList CheckBoxItems
        {
            get
            {
                List<object> items = Items.Cast<object>().ToList();
                if (items.Count != checkBoxItems.Count || items.Where((o, i) => !ReferenceEquals(o, checkBoxItems[i].ComboBoxItem)).Any())
                {
                    List<CheckBoxComboBoxItem> old = new List<CheckBoxComboBoxItem>(checkBoxItems);
                    checkBoxItems.Clear();
                    foreach (object o in items)
                    {
                        CheckBoxComboBoxItem c = old.Find(x => ReferenceEquals(x.ComboBoxItem, o));
                        if (c == null)
                        {
                            c = new CheckBoxComboBoxItem(o) { ForeColor = checkBoxProperties.ForeColor };
                            c.CheckedChanged += Item_CheckedChanged;
                        }
                        else
                            old.Remove(c);
                        checkBoxItems.Add(c);
                    }
                }
                return checkBoxItems;
            }
        }

        /// <summary>The checked items' texts joined by commas ("" when none is checked).</summary>
        public override string Text
        {
            get { return string.Join(",", CheckBoxItems.Where(c => c.Checked).Select(c => c.Text)); }
            set { base.Text = value; }
        }

        /// <summary>Removes every item.</summary>
        public void Clear()
        {
            Items.Clear();
        }

        private void Item_CheckedChanged(object sender, EventArgs e)
        {
            if (DropDownStyle != ComboBoxStyle.DropDownList)
                base.Text = Text;
            Invalidate();
            CheckBoxCheckedChanged?.Invoke(sender, e);
        }

        /// <summary>Shows the check boxes under the combo instead of the plain list.</summary>
        protected override void OnDropDown(EventArgs e)
        {
            base.OnDropDown(e);
            BeginInvoke((MethodInvoker)delegate
            {
                DroppedDown = false;
                panel.Controls.Clear();
                panel.Controls.AddRange(CheckBoxItems.ToArray());
                panel.MinimumSize = new Size(Width, 0);
                popup.Show(this, 0, Height);
            });
        }
    }
}
