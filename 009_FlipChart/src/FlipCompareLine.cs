/*
 * A compare line that loads its own Symbol. When data arrives through SetData, it stores the data
 * and asks the owning ChartViewer to redraw. Dispose releases the symbol and unregisters the line
 * from the viewer.
 */
using Charts;
using Plots;
namespace FlipChart
{
/************************* FlipCompareLine **************************/
public class FlipCompareLine : CompareLine, IDataReady
   {Symbol sym;
    ChartViewer cv;
    public FlipCompareLine(Chart chart, ChartViewer cv) : base(chart)
      {this.cv = cv; base.colors[0] = PlotColors.Next;}
    public void SetSymbol(Symbol sym) {this.sym = sym;}
    public void Load(bool intra) { sym.Load(intra); }
    public override void Dispose() {sym.Dispose(); cv.RemoveCompare(this);}
    public void SetData(Charts.ChartData data)
      { base.setChartData(data); cv.RefreshCompare(this); }
   }
}
