/*
 * Downloads price data and keeps it as parallel bar arrays sorted by time. WebReader fetches a URL
 * as text or raw bytes; on failure it stores the message in a shared field and returns empty text
 * or -1. Data runs a BackgroundWorker: daily mode parses one text reply, while intraday mode
 * decodes a binary snapshot and then polls for newer records. Each progress report and the
 * completion call the owning Symbol's DataReady unless the load was disposed or cancelled.
 */
using System;
using System.Net;
using System.IO;
using System.ComponentModel;
using System.Threading;
using System.Globalization;
using Charts;
namespace FlipChart
{
public class WebReader
  {
    /// <summary>
    /// Holds the message of the last failed request; each call resets it to empty first.
    /// </summary>
    static string err = "";

    public static string Read(string url) {
        WebRequest    req  = null;
        HttpWebResponse resp = null;
        StreamReader  sr   = null;  
        err = "";
        string data = "";
        try
          {req  = System.Net.WebRequest.Create (url);
           resp = (HttpWebResponse)req.GetResponse();
           sr   = new StreamReader(resp.GetResponseStream());
           data = sr.ReadToEnd();
          }
        catch(Exception e) {err = e.Message;}
        finally
          {if (sr != null) sr.Close();
           if (resp != null) resp.Close();
          }
        return data;
       }

    /// <summary>
    /// Fills d from offset 0 until the stream ends or d is full, since a zero-count Read returns 0.
    /// Returns the byte count, or -1 on any exception.
    /// </summary>
    public static int ReadB(string url, byte[] d)
      {WebRequest  req  = null;
       HttpWebResponse resp = null;
       Stream      sr = null;
       err = "";
       int n = 0;
       try
         {req  = System.Net.WebRequest.Create (url);
          resp = (HttpWebResponse)req.GetResponse();
          sr   = resp.GetResponseStream();
          while (true)
            {int k = sr.Read(d, n, d.Length - n);
             if (k <= 0) break;
             n += k;
            }
         }
       catch(Exception e) {err = e.Message; n = -1;}
       finally
         {if (sr != null) sr.Close();
          if (resp != null) resp.Close();
         }
       return n;
      }
  }



public class Data
  {
    /// <summary>
    /// Capacity shared by the receive buffer and every bar array.
    /// </summary>
    const int N = 65536;
    string name;
    bool   intraday;
    Symbol sym;
    string cont;
    BackgroundWorker loader = new BackgroundWorker();
    int prog = 0;

    public Data(string name, bool intraday, Symbol sym, int interval)
      {this.name = name;
       this.intraday = intraday;
       this.sym = sym;
       loader.WorkerSupportsCancellation = true;
       loader.WorkerReportsProgress = true;
       loader.DoWork += new DoWorkEventHandler(loader_DoWork);
       loader.ProgressChanged += new ProgressChangedEventHandler(
                                          loader_ProgressChanged);
       loader.RunWorkerCompleted += new RunWorkerCompletedEventHandler(
                                          loader_RunWorkerCompleted);
       Interval = interval;
      }
    public void Load() { loader.RunWorkerAsync(); }
    /// <summary>
    /// Setting disposed under the lock lets the handlers, which read it under the same lock, skip
    /// DataReady even for an event already queued.
    /// </summary>
    public void Dispose() {lock(this) {disposed = true; if (loader.IsBusy) loader.CancelAsync();}}

    void loader_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
      {bool d = false;
       lock(this) {d = disposed;}
       if (loader.CancellationPending || d) return;
       sym.DataReady();
      }

    void loader_ProgressChanged(object sender, ProgressChangedEventArgs e)
      {bool d = false;
       lock(this) {d = disposed;}
       if (loader.CancellationPending || d) return;
       sym.DataReady();
      }

    void loader_DoWork(object sender, DoWorkEventArgs e)
      {if (intraday) {loadIntraDay(); loadIntraDay2();}
       else loadDaily();
      }

    /// <summary>
    /// Big-endian reads from db: decode4 of bytes 00 01 86 A0 gives 100000, which post turns into a
    /// price of 10.0.
    /// </summary>
    int decode2(int p) {int v = db[p++]; v <<= 8; v += db[p++]; return v;}
    int decode4(int p) {int v = db[p++]; v <<= 8; v += db[p++];
                        v <<= 8; v += db[p++]; v <<= 8; v += db[p++]; return v;}
    int LastVolumn = 0;
    /// <summary>
    /// Each record is a 'G' byte followed by 22 bytes: a 2-byte time and five 4-byte fields.
    /// Parsing stops at the first non-'G' byte or at a truncated record. seq ends at the last
    /// record's time, which is the cursor sent with the next poll.
    /// </summary>
    private void decode(int n)
      {int p = 0;
       while(p < n && db[p++] == 'G')
          {if (p + 2+20 > n) break;  // data is not complete
           int time  = decode2(p); p += 2;
           int open  = decode4(p); p += 4;
           int high  = decode4(p); p += 4;
           int low   = decode4(p); p += 4;
           int close = decode4(p); p += 4;
           int vol   = decode4(p); p += 4;
           this.seq = time;
           post(time, open, high, low, close, vol);
          }
      }

    void post(int time, int open, int high, int low, int close, int vol)
      {int d = mkDateTime(time);
       float o = open  / 10000f;
       float h = high  / 10000f;
       float l = low   / 10000f;
       float c = close / 10000f;
              
       AddDaily(d, o, h, l, c, vol);
      }

    /// <summary>
    /// t is treated as minutes. t * 60 is added to ChartTime.Time for the current local date, so
    /// every intraday bar lands on today.
    /// </summary>
    int mkDateTime(int t) {int ss = t * 60;
                           DateTime dn = DateTime.Now;
           int d = ChartTime.Time(dn.Year, dn.Month, dn.Day) + ss;
           return d;}

    private void loadIntraDay()
      {string s = sym.getIntradayURL();
       if (s == "") return;
       int n = WebReader.ReadB(s, db);
       if (n > 0) decode(n);
       loader.ReportProgress(++prog);
      }

    int seq = 0;
    int Interval = 60;
    /// <summary>
    /// Polls until cancelled, sleeping Interval milliseconds between requests. Each reply
    /// overwrites db and is merged, so a repeated time updates its bar instead of adding one.
    /// </summary>
    private void loadIntraDay2()
      {while(!loader.CancellationPending)
         {Thread.Sleep(Interval);
          string s = sym.getIntradayURL2(""+seq);
          if (s == "") return;
          int n = WebReader.ReadB(s, db);
          if (n > 0) decode(n);
          loader.ReportProgress(++prog);
         }
      }

    private void loadDaily()
      {string s = sym.getEODURL();
       if (s == "") return;
       string p = WebReader.Read(s);
       string[] d = p.Split(new char[]{'|'}, StringSplitOptions.RemoveEmptyEntries);
       for (int i = 0; i < d.Length; i++) append(d[i]);
      }

    /// <summary>
    /// Each '|'-separated record holds date;open;high;low;close;volume, and records with fewer than
    /// six fields are skipped. Prices get 0.005 added, and the volume loses any fraction, so
    /// '1234.9' is stored as 1234.
    /// </summary>
    private void append(string s)
      {if (s.Length < 1) return;
       string[] d = s.Split(';');
       if (d.Length < 6) return;
       int dt = mkDate(d[0]);
       float o = float.Parse(d[1], CultureInfo.InvariantCulture) + 0.005f;
       float h = float.Parse(d[2], CultureInfo.InvariantCulture) + 0.005f;
       float l = float.Parse(d[3], CultureInfo.InvariantCulture) + 0.005f;
       float c = float.Parse(d[4], CultureInfo.InvariantCulture) + 0.005f;
       string e = d[5];
       if (e.IndexOf('.') > 0)
         {e = e.Substring(0, e.IndexOf('.'));
         }
       int v = int.Parse(e);
       AddDaily(dt, o, h, l, c, v);
       }

    private int mkDate(string s)
      {string[] d = s.Split(new char[]{'-'}, StringSplitOptions.None);
       int yy = int.Parse(d[0]);
       int mm = int.Parse(d[1]);
       int dd = int.Parse(d[2]);
       return ChartTime.Time(yy, mm, dd);
      }

    int count = 0;
    byte[] db = new byte[N];
    int[] datetime = new int[N];
    float[] open   = new float[N];
    float[] high   = new float[N];
    float[] low    = new float[N];
    float[] close  = new float[N];
    int[] volume   = new int[N];

    public int Count {get {return count;}}
    public int[] Datetime {get {return datetime;}}
    public float[] Open {get {return open;}}
    public float[] High {get {return high;}}
    public float[] Low {get {return low;}}
    public float[] Close {get {return close;}}
    public int[] Volume {get {return volume;}}

    /// <summary>
    /// Binary search over the first count entries. It returns the insertion index for a new value,
    /// or -(index+1) for a match. With {10,20,30}, 40 gives 3 through the fast path, 20 gives -2,
    /// and 25 ends with n1 = 2.
    /// </summary>
    int locate(int[] a, int val)
      {if (count == 0) return 0;
       if (a[count-1] < val) return count;
       int n1 = 0;
       int n2 = count - 1;
       while(n1 <= n2)
         {int m = (n1 + n2) / 2;
          if (a[m] == val) return -(m + 1);
          if (a[m] < val) n1 = m + 1;
          else            n2 = m - 1;
         }
       return n1;
      }

    /// <summary>
    /// Keeps the arrays sorted by time with no repeats. A matching time overwrites that bar; a new
    /// time shifts later bars right and is inserted. New bars are dropped once count reaches N.
    /// </summary>
    void AddDaily(int dt, float o, float h, float l, float c, int vol)
      {int n = locate(datetime, dt);
       if (n < 0)
         {n = -n - 1;
          datetime[n] = dt;
          open[n] = o;
          high[n] = h;
          low[n] = l;
          close[n] = c;
          volume[n] = vol;
         }
       else
         {if (count >= N) return;
          for(int i = count - 1; i >= n; i--)
            {datetime[i+1] = datetime[i];
             open[i+1] = open[i];
             high[i+1] = high[i];
             low[i+1] = low[i];
             close[i+1] = close[i];
             volume[i+1] = volume[i];
            }
          datetime[n] = dt;
          open[n] = o;
          high[n] = h;
          low[n] = l;
          close[n] = c;
          volume[n] = vol;
          count++;
         }
      }

    bool disposed = false;
  }
}
