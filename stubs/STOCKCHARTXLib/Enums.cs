// Stand-in for the StockChartX type library interop: series types, scale orientation and chart object types.
namespace STOCKCHARTXLib
{
    public enum SeriesType { csLine = 0, stLine = 0, csPoint = 1, scCandleSeries = 2 }

    public enum SeriesTypeConstants { ciPointSeries = 1 }

    public enum ObjectType
    {
        otSeries, otSymbolObject, lsTrendLine, lsEllipse, lsRectangle, lsSpeedLines, lsGannFan, lsFibonacciArcs, lsFibonacciFan,
        lsFibonacciRetracements, lsFibonacciTimeZones, lsTironeLevels, lsQuadrantLines, lsRaffRegression, lsErrorChannel
    }

    // ScaleAlignment takes these values and plain ints alike, so they are int constants.
    public static class OrientationType
    {
        public const int csLeft = 1;
    }
}
