/*
 * Builds modal setting dialogs and the holders behind them. Each Editable class keeps one value
 * and hands out an EditItem and an XMLItem whose closures read and write that same field, so the
 * dialog and the saved XML both change the holder itself. Editor.Edit asks every item to make its
 * control and shows the form. After OK, the caller runs EditItem.ApplyChanges, which copies
 * control values back and reports whether anything changed, so MakeControl must come before
 * ApplyChanges. The log-scale button and menu item reconfigure themselves whenever the chart's
 * scale changes.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;

namespace Charts {
	/// <summary>
	/// One editable setting in the Editor dialog. MakeControl builds its input; ApplyChanges copies
	/// the input back and tells whether the value changed.
	/// </summary>
	public abstract class EditItem {
		protected string name;
		public EditItem(string name) { this.name = name; }
		public abstract Control MakeControl();
		public abstract bool ApplyChanges();
		/// <summary>Applies every item (none is skipped) and tells whether any changed.</summary>
		public static bool ApplyChanges(EditItem[] items) {
			bool changed = false;
			// |= rather than || keeps applying the remaining items after the first change is
			// found.
			foreach (EditItem i in items) changed |= i.ApplyChanges();
			return changed;
		}
	}

	public class EditGroupItems : EditItem {
		EditItem[] items;
		public EditGroupItems(string name, EditItem[] items) : base(name) { this.items = items; }
		public override Control MakeControl() {
			GroupBox g = new GroupBox();
			g.Text = name;
			FlowLayoutPanel p = Editor.Flow();
			foreach (EditItem i in items) p.Controls.Add(i.MakeControl());
			g.Controls.Add(p);
			g.AutoSize = true;
			return g;
		}
		/// <summary>
		/// A group counts as changed when any of its children changed.
		/// </summary>
		public override bool ApplyChanges() { return ApplyChanges(items); }
	}

	/// <summary>A value item: Get/Set reach the owner's value, the control holds the edited copy.</summary>
	class ValueItem<T> : EditItem {
		Func<T> get; Action<T> set;
		Func<Control> make; Func<Control, T> read;
		/// <summary>
		/// Set by MakeControl and holds the most recently made control.
		/// </summary>
		Control c;
		public ValueItem(string name, Func<T> get, Action<T> set, Func<Control> make, Func<Control, T> read) : base(name) {
			this.get = get; this.set = set; this.make = make; this.read = read;
		}
		public override Control MakeControl() {
			c = make();
			FlowLayoutPanel p = Editor.Flow();
			p.FlowDirection = FlowDirection.LeftToRight;
			p.Controls.Add(new Label { Text = name, AutoSize = true });
			p.Controls.Add(c);
			return p;
		}
		public override bool ApplyChanges() {
			// An item whose control was never made reports no change.
			if (c == null) return false;
			T v = read(c);
			// An equal value is not written back and counts as unchanged.
			if (Equals(v, get())) return false;
			set(v);
			return true;
		}
	}

	/// <summary>A saved setting: &lt;Tag&gt;text&lt;/Tag&gt;.</summary>
	public class XMLItem {
		string tag; Func<string> get; Action<string> set;
		public XMLItem(string tag, Func<string> get, Action<string> set) { this.tag = tag; this.get = get; this.set = set; }
		public string Tag { get { return tag; } }
		public void Add(XmlDocument doc, XmlNode node) {
			XmlNode n = doc.CreateElement(tag);
			n.InnerText = get();
			node.AppendChild(n);
		}
		public void SetText(string text) { set(text); }
	}

	public class EditableInteger {
		string name; int value;
		public EditableInteger(string name, int value) { this.name = name; this.value = value; }
		public int IntegerValue { get { return value; } set { this.value = value; } }
		public EditItem EditItem {
			get {
				// The range is 1 to 1000, and a value outside it is clamped only for display. A
				// stored 0 shows as 1, and OK then writes 1 and reports a change.
				return new ValueItem<int>(name, () => value, v => value = v,
					() => new NumericUpDown { Minimum = 1, Maximum = 1000, Value = Math.Max(1, Math.Min(1000, value)) },
					c => (int)((NumericUpDown)c).Value);
			}
		}
		public XMLItem XMLItem(string tag) {
			// int.Parse throws on text that is not an integer.
			return new XMLItem(tag, () => value.ToString(CultureInfo.InvariantCulture), s => value = int.Parse(s, CultureInfo.InvariantCulture));
		}
	}

	public class EditableDecimal {
		string name; decimal value;
		public EditableDecimal(string name, decimal value) { this.name = name; this.value = value; }
		public decimal DecimalValue { get { return value; } set { this.value = value; } }
		public EditItem EditItem {
			get {
				return new ValueItem<decimal>(name, () => value, v => value = v,
					() => new NumericUpDown { DecimalPlaces = 2, Minimum = 0, Maximum = 100000, Value = Math.Max(0, Math.Min(100000, value)) },
					c => ((NumericUpDown)c).Value);
			}
		}
		public XMLItem XMLItem(string tag) {
			return new XMLItem(tag, () => value.ToString(CultureInfo.InvariantCulture), s => value = decimal.Parse(s, CultureInfo.InvariantCulture));
		}
	}

	public class EditableBoolean {
		string name; bool value;
		public EditableBoolean(string name, bool value) { this.name = name; this.value = value; }
		public bool BooleanValue { get { return value; } set { this.value = value; } }
		public EditItem EditItem {
			get {
				return new ValueItem<bool>(name, () => value, v => value = v,
					() => new CheckBox { Checked = value }, c => ((CheckBox)c).Checked);
			}
		}
	}

	public class EditableColor {
		string name; Color value;
		public EditableColor(string name, Color value) { this.name = name; this.value = value; }
		public Color ColorValue { get { return value; } set { this.value = value; } }
		public EditItem EditItem {
			get {
				// The colour is compared as an ARGB integer because Color equality also compares
				// names, which would flag Color.Red against the same red from FromArgb as a
				// change.
				return new ValueItem<int>(name, () => value.ToArgb(), v => value = Color.FromArgb(v), () => {
					Button b = new Button { BackColor = value, Width = 40 };
					b.Click += (s, e) => {
						// The dialog opens at the button's current colour. Cancel leaves the
						// button as it was.
						ColorDialog d = new ColorDialog { Color = b.BackColor };
						if (d.ShowDialog() == DialogResult.OK) b.BackColor = d.Color;
					};
					return b;
				}, c => c.BackColor.ToArgb());
			}
		}
		public XMLItem XMLItem(string tag) {
			// Only RGB is saved, as a decimal number, and alpha is forced to 255 on load. Opaque
			// red 0xFFFF0000 saves as "16711680" and loads back as 0xFFFF0000.
			return new XMLItem(tag, () => "" + (value.ToArgb() & 0xffffff), s => value = Color.FromArgb(int.Parse(s) | unchecked((int)0xff000000)));
		}
	}

	/// <summary>Shows the items in a modal dialog; true when the user pressed OK.</summary>
	public class Editor {
		IWin32Window owner;
		public Editor(IWin32Window owner) { this.owner = owner; }
		internal static FlowLayoutPanel Flow() {
			return new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, WrapContents = false };
		}
		/// <summary>
		/// Controls are made anew on each call, so every ValueItem reads from this dialog's
		/// controls. The OK and Cancel buttons close the modal form through their DialogResult, and
		/// AcceptButton and CancelButton map Enter and Esc to them.
		/// </summary>
		public virtual bool Edit(string title, EditItem[] items) {
			using (Form f = new Form()) {
				f.Text = title;
				f.AutoSize = true;
				f.AutoSizeMode = AutoSizeMode.GrowAndShrink;
				f.FormBorderStyle = FormBorderStyle.FixedDialog;
				f.StartPosition = FormStartPosition.CenterParent;
				FlowLayoutPanel p = Flow();
				foreach (EditItem i in items) p.Controls.Add(i.MakeControl());
				Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
				Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
				FlowLayoutPanel b = Flow();
				b.FlowDirection = FlowDirection.LeftToRight;
				b.Controls.Add(ok);
				b.Controls.Add(cancel);
				p.Controls.Add(b);
				f.Controls.Add(p);
				f.AcceptButton = ok;
				f.CancelButton = cancel;
				return f.ShowDialog(owner) == DialogResult.OK;
			}
		}
	}

	/// <summary>Toolbar button showing the current scale; its drop-down switches it.</summary>
	public class LogScaleButton : ToolStripDropDownButton {
		/// <summary>
		/// Configured once now and again on every ScaleChanged, so the button follows scale changes
		/// made elsewhere. The handler keeps the button referenced by the chart.
		/// </summary>
		public LogScaleButton(Chart chart, LogScaleControl control) {
			control.Configure(this);
			chart.ScaleChanged += (s, e) => control.Configure(this);
		}
	}

	public class LogScaleMenuItem : ToolStripMenuItem {
		public LogScaleMenuItem(Chart chart, LogScaleControl control) {
			control.Configure(this);
			chart.ScaleChanged += (s, e) => control.Configure(this);
		}
	}
}
