/*
 * Hosts a ChartView that fills the panel and shows one symbol plus any number of compare lines.
 * SetSymbol disposes the previous symbol and starts an async load. The loaded data comes back
 * through SetData, which clears the wait indicator and redraws, using the dummy from SetDummyData
 * when the data is null. ChangePeriod either recomputes the data already loaded or reloads the
 * main symbol and every compare line.
 */
using System.Windows.Forms;
using Charts;
using Plots;
using ChartControls;
namespace FlipChart
{public class ChartViewer : Panel, IChartControl, IDataReady
  {Symbol sym;
   Symbol dummy;
   ChartView cv = new ChartView();
   FlipCompareLine[] cplots = new FlipCompareLine[0];
   public ChartViewer()
     {cv.Dock = DockStyle.Fill;
      Controls.Add(cv);
      ContextMenuStrip = new ChartMenu(this);
      cv.Chart.State.Period = 60;
     }

   public void EnableLineStudies()
     {ToolStrip s = cv.Chart.GetToolBar();
      s.Dock = DockStyle.Top;
      Controls.Add(s);
     }

   public void SetDummyData(Symbol sym) {dummy = sym;}

   /// <summary>
   /// With a null symbol the dummy is drawn at once, so SetDummyData should be called first;
   /// otherwise the wait indicator stays up until SetData arrives.
   /// </summary>
   public void SetSymbol(Symbol sym)
     {if (this.sym != null) this.sym.Dispose();
      this.sym = sym;
      if (sym == null)
        {cv.SetData(dummy);
         cv.DrawChart();
         return;
        }
      cv.ShowWait(true);
      sym.Load(cv.Intraday);
     }
      
   public void SetData(ChartData data)
     {cv.ShowWait(false);
      cv.SetData((data == null) ? dummy : data);
      cv.DrawChart();
     }

   /// <summary>
   /// A value of n below 60*60*24 counts as intraday. If that matches the current intraday flag,
   /// the loaded data is reused and only recomputed; otherwise the dummy is shown while the main
   /// symbol and compare lines load again.
   /// </summary>
   public void ChangePeriod(int n)
     {if (cv.Chart.State.IntraDay == (n < 60*60*24))
        {cv.Chart.State.Period = n;
         SetDataCompare();
         SetData(sym);
        }
      else
        {cv.Chart.State.Period = n;
         SetSymbolCompare();
         SetData(dummy);
         SetSymbol(sym);
        }
     }

   public void addOverlay(Plot p) {cv.addOverlay(p);}
   public Chart Chart {get {return cv.Chart;}}
   public void addIndicator(Plot p) {cv.addIndicator(p);}
   public void addIndicator2(Indicator2 p) {cv.addIndicator2(p);}


   public void AddCompare(FlipCompareLine p)
     {int n = cplots.Length;
      FlipCompareLine[] v = new FlipCompareLine[n+1];
      for (int i = 0; i < n; i++) v[i] = cplots[i];
      v[n] = p; cplots = v;
      cv.addCompare(p);
      p.Load(cv.Intraday);
     }

   /// <summary>
   /// Only drops p from the local list, not from the ChartView, and returns unchanged when p is
   /// absent.
   /// </summary>
   public void RemoveCompare(FlipCompareLine p)
     {int n = cplots.Length;
      int found = 0;
      for(int i = 0; i < n; i++) if (cplots[i] == p) {found = 1; break;}
      if (found == 0) return;
      FlipCompareLine[] v = new FlipCompareLine[n-1];
      int index = 0;
      for (int i = 0; i < n; i++) if (cplots[i] != p) v[index++] = cplots[i];
      cplots = v;
     }

   public void RefreshCompare(FlipCompareLine p) {cv.DrawChart();}

   void SetDataCompare()
     {int n = cplots.Length;
      for (int i = 0; i < n; i++) cplots[i].Compute();
     }

   void SetSymbolCompare()
     {int n = cplots.Length;
      for (int i = 0; i < n; i++)
         {cplots[i].setChartData(dummy);
          cplots[i].Load(cv.Intraday);
         }
     }

  }
}
