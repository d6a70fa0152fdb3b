using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using ChartsData;

namespace TickCharts {
	public delegate void DataHandler();

	public class Tick {
		public int Seq, Price, Qty;
		public string Time;
	}

	/// <summary>A named list of values, one per tick.</summary>
	public class Series {
		public string Name;
		public float[] Values;
	}

	/// <summary>
	/// The trades of one symbol, polled from its TicksURL every two seconds. The server answers
	/// with the trades after the given sequence number as records "seq;HH:mm:ss;price;qty"
	/// separated by '|' or new lines, the price an integer in units of 1/PriceScale.
	/// DataReady is raised on the thread that called SetSymbol.
	/// </summary>
	public class TicksData {
		List<Tick> ticks = new List<Tick>();
		BackgroundWorker worker;
		ChartSymbol sym;
		public event DataHandler DataReady;
		public int Interval = 2000;

		public List<Tick> Ticks { get { lock (ticks) return new List<Tick>(ticks); } }

		public void SetSymbol(ChartSymbol sym) {
			Stop();
			this.sym = sym;
			lock (ticks) ticks.Clear();
			BackgroundWorker w = new BackgroundWorker { WorkerSupportsCancellation = true, WorkerReportsProgress = true };
			w.DoWork += (s, e) => poll(w, sym);
			w.ProgressChanged += (s, e) => { if (w == worker && DataReady != null) DataReady(); };
			worker = w;
			w.RunWorkerAsync();
		}

		void poll(BackgroundWorker w, ChartSymbol sym) {
			int seq = 0;
			while (!w.CancellationPending) {
				string url = sym.TicksURL(seq);
				if (string.IsNullOrEmpty(url)) return;
				try {
					string text;
					using (WebClient c = new WebClient()) text = c.DownloadString(url);
					seq = Add(text, seq);
					w.ReportProgress(0);
				} catch (WebException) { }
				Thread.Sleep(Interval);
			}
		}

		/// <summary>Adds the records newer than seq and returns the highest sequence number seen.</summary>
		public int Add(string text, int seq) {
			foreach (string r in text.Split(new char[] { '|', '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries)) {
				string[] f = r.Split(';');
				int n, p, q;
				if (f.Length < 4 || !int.TryParse(f[0], out n) || n <= seq || !int.TryParse(f[2], out p) || !int.TryParse(f[3], out q)) continue;
				lock (ticks) ticks.Add(new Tick { Seq = n, Time = f[1], Price = p, Qty = q });
				seq = n;
			}
			return seq;
		}

		public void Stop() {
			if (worker != null) worker.CancelAsync();
			worker = null;
		}

		/// <summary>Prices in currency units (divided by the symbol's price scale).</summary>
		public Series mkSeries(string name) {
			List<Tick> t = Ticks;
			float scale = sym == null ? 1 : sym.GetPriceScale();
			Series s = new Series { Name = name, Values = new float[t.Count] };
			for (int i = 0; i < t.Count; i++) s.Values[i] = t[i].Price / scale;
			return s;
		}

		/// <summary>Tab-separated lines: time, price, quantity.</summary>
		public void WriteToText(string filename) {
			float scale = sym == null ? 1 : sym.GetPriceScale();
			using (StreamWriter w = new StreamWriter(filename))
				foreach (Tick t in Ticks)
					w.WriteLine(t.Time + "\t" + (t.Price / scale).ToString("0.00", CultureInfo.InvariantCulture) + "\t" + t.Qty);
		}
	}

	/// <summary>The trades, newest first.</summary>
	public class TradesTable : ListView {
		TicksData data;
		public int PriceScale = 1;
		public TradesTable() {
			View = View.Details;
			FullRowSelect = true;
			Dock = DockStyle.Fill;
			Columns.Add("Time", 70);
			Columns.Add("Price", 70, HorizontalAlignment.Right);
			Columns.Add("Qty", 60, HorizontalAlignment.Right);
		}
		public void SetData(TicksData data) { this.data = data; }
		public int TableWidth() {
			int w = SystemInformation.VerticalScrollBarWidth;
			foreach (ColumnHeader c in Columns) w += c.Width;
			return w;
		}
		public void UpdateAll() {
			BeginUpdate();
			Items.Clear();
			List<Tick> t = data.Ticks;
			for (int i = t.Count - 1; i >= 0; i--)
				Items.Add(new ListViewItem(new string[] { t[i].Time, ((float)t[i].Price / PriceScale).ToString("0.00"), "" + t[i].Qty }));
			EndUpdate();
		}
	}

	/// <summary>A line of the series over the tick number, with its range at the right.</summary>
	public class Chart : Control {
		Series series;
		public Chart() {
			DoubleBuffered = true;
			Dock = DockStyle.Fill;
			BackColor = Color.White;
		}
		public void SetSeries(Series s) {
			series = s;
			Invalidate();
		}
		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);
			if (series == null || series.Values.Length == 0) return;
			float[] v = series.Values;
			float min = v[0], max = v[0];
			foreach (float x in v) { min = Math.Min(min, x); max = Math.Max(max, x); }
			if (max == min) { max += 1; min -= 1; }
			int w = Math.Max(1, ClientSize.Width - 60), h = ClientSize.Height - 20;
			PointF[] pts = new PointF[Math.Max(2, v.Length)];
			for (int i = 0; i < pts.Length; i++) {
				float x = v[Math.Min(i, v.Length - 1)];
				pts[i] = new PointF(v.Length < 2 ? i * w : i * (float)w / (v.Length - 1), 10 + (max - x) / (max - min) * h);
			}
			e.Graphics.DrawLines(Pens.Blue, pts);
			e.Graphics.DrawString(series.Name + " " + max.ToString("0.00"), Font, Brushes.Black, w + 2, 4);
			e.Graphics.DrawString(min.ToString("0.00"), Font, Brushes.Black, w + 2, h);
		}
	}

	/// <summary>A panel with a caption line above its docked contents.</summary>
	public class CaptionPanel : Panel {
		string caption = "";
		public CaptionPanel() { Padding = new Padding(0, 18, 0, 0); }
		public string Caption { get { return caption; } set { caption = value; Invalidate(); } }
		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);
			e.Graphics.FillRectangle(SystemBrushes.ActiveCaption, 0, 0, Width, 18);
			e.Graphics.DrawString(caption, Font, SystemBrushes.ActiveCaptionText, 2, 2);
		}
	}
}

// Holds no type the program uses; the marker lets `using Charts.ConditionalLib;` bind.
namespace Charts.ConditionalLib { class Marker { } }
