/*
 * Declares the abstract data source that each chart symbol extends, the IDataReady callback that
 * receives loaded data, and a rotating plot color palette. Aggregate hands the base class the
 * loaded bar arrays and count, or an empty series while no Data exists.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Charts;
using Plots;
using ChartControls;
namespace FlipChart
{/************************** Symbol ***************************/
public abstract class Symbol : Charts.ChartData
  {protected Data data;

   public abstract void Load(bool intraday);
   public abstract void DataReady();
   public abstract string getEODURL();
   public abstract string getIntradayURL();
   public abstract string getIntradayURL2(string cont);
   public abstract void Dispose();
   public override void Aggregate(int period)
     {if (data == null) base.Aggregate(period, 0, null, null, null, null, null, null);
      else base.Aggregate(period, data.Count, data.Datetime, data.Open,
              data.High, data.Low, data.Close, data.Volume);}
  }

/************************** ChartViewer **********************/
public interface IDataReady {void SetData(ChartData data);}

public class PlotColors
  {private static Color C(int red, int green, int blue)
     {return Color.FromArgb(red,green,blue);}

   private static Color[] colors =
     {
     C(234, 22, 30), C(254, 186, 10), C(255, 255, 0), C(150, 214, 66),
     C(26, 170, 66), C(2, 178, 238), C(0, 114, 188), C(47, 54, 153),
     C(111, 49, 152), C(154, 150, 142), C(82, 122, 174), C(202, 114, 110),
     C(245, 157, 86)
     };

   static int n = 0;

   /// <summary>
   /// Steps three places through the 13 colors, wrapping around, so the first call gives index 3
   /// and all 13 appear before any repeats.
   /// </summary>
   public static Color Next {get {n = (n + 3) % colors.Length;
                                  return colors[n];}}
  }
}
