// Stand-in for the StockChartX control wrapper's event delegates and event argument classes.
using STOCKCHARTXLib;

namespace AxSTOCKCHARTXLib
{
    public delegate void _DStockChartXEvents_ItemRightClickEventHandler(object sender, _DStockChartXEvents_ItemRightClickEvent e);
    public delegate void _DStockChartXEvents_ItemLeftClickEventHandler(object sender, _DStockChartXEvents_ItemLeftClickEvent e);
    public delegate void _DStockChartXEvents_MouseMoveEventHandler(object sender, _DStockChartXEvents_MouseMoveEvent e);
    public delegate void _DStockChartXEvents_EnumPriceStyleEventHandler(object sender, _DStockChartXEvents_EnumPriceStyleEvent e);
    public delegate void _DStockChartXEvents_EnumIndicatorEventHandler(object sender, _DStockChartXEvents_EnumIndicatorEvent e);
    public delegate void _DStockChartXEvents_OnKeyUpEventHandler(object sender, _DStockChartXEvents_OnKeyUpEvent e);
    public delegate void _DStockChartXEvents_SelectSeriesEventHandler(object sender, _DStockChartXEvents_SelectSeriesEvent e);

    public class _DStockChartXEvents_ItemRightClickEvent
    {
        public ObjectType objectType;
        public string name;
        public int x;
        public int y;

        public _DStockChartXEvents_ItemRightClickEvent(ObjectType objectType, string name, int x, int y)
        {
            this.objectType = objectType; this.name = name; this.x = x; this.y = y;
        }
    }

    public class _DStockChartXEvents_ItemLeftClickEvent
    {
        public ObjectType objectType;
        public string name;
        public int x;
        public int y;

        public _DStockChartXEvents_ItemLeftClickEvent(ObjectType objectType, string name, int x, int y)
        {
            this.objectType = objectType; this.name = name; this.x = x; this.y = y;
        }
    }

    public class _DStockChartXEvents_MouseMoveEvent
    {
        public int x;
        public int y;
        public int record;

        public _DStockChartXEvents_MouseMoveEvent(int x, int y, int record) { this.x = x; this.y = y; this.record = record; }
    }

    public class _DStockChartXEvents_EnumPriceStyleEvent
    {
        public int styleType;
        public string name;

        public _DStockChartXEvents_EnumPriceStyleEvent(int styleType, string name) { this.styleType = styleType; this.name = name; }
    }

    public class _DStockChartXEvents_EnumIndicatorEvent
    {
        public string indicatorName;
        public int index;

        public _DStockChartXEvents_EnumIndicatorEvent(string indicatorName, int index) { this.indicatorName = indicatorName; this.index = index; }
    }

    public class _DStockChartXEvents_OnKeyUpEvent
    {
        public int nChar;
        public int nRepCnt;
        public int nFlags;

        public _DStockChartXEvents_OnKeyUpEvent(int nChar, int nRepCnt, int nFlags) { this.nChar = nChar; this.nRepCnt = nRepCnt; this.nFlags = nFlags; }
    }

    public class _DStockChartXEvents_SelectSeriesEvent
    {
        public string name;

        public _DStockChartXEvents_SelectSeriesEvent(string name) { this.name = name; }
    }
}
