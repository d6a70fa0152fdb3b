// Stands in for CellRange, HitTestInfo and GridTree of the ComponentOne C1FlexGrid library.
using System;
using System.Drawing;

namespace C1.Win.C1FlexGrid
{
    public struct CellRange
    {
        internal C1FlexGridBase grid;
        public int r1, c1, r2, c2;

        internal CellRange(C1FlexGridBase grid, int r1, int c1, int r2, int c2)
        {
            this.grid = grid; this.r1 = r1; this.c1 = c1; this.r2 = r2; this.c2 = c2;
        }

        public int TopRow { get { return Math.Min(r1, r2); } }
        public int BottomRow { get { return Math.Max(r1, r2); } }
        public int LeftCol { get { return Math.Min(c1, c2); } }
        public int RightCol { get { return Math.Max(c1, c2); } }

        public object Data
        {
            get { return grid.GetData(TopRow, LeftCol); }
            set { for (int r = TopRow; r <= BottomRow; r++) for (int c = LeftCol; c <= RightCol; c++) grid.SetData(r, c, value); }
        }

        public Image Image
        {
            get { return grid.GetCellImage(TopRow, LeftCol); }
            set { for (int r = TopRow; r <= BottomRow; r++) for (int c = LeftCol; c <= RightCol; c++) grid.SetCellImage(r, c, value); }
        }

        public CellStyle Style
        {
            get { return grid.GetCellStyle(TopRow, LeftCol); }
            set { for (int r = TopRow; r <= BottomRow; r++) for (int c = LeftCol; c <= RightCol; c++) grid.SetCellStyle(r, c, value); }
        }

        // A style of the range's own (made on first use, shared by the range's cells); writes to it change how they look.
        public CellStyle StyleNew
        {
            get
            {
                var s = Style;
                if (s == null || !string.IsNullOrEmpty(s.Name)) s = new CellStyle(grid, "");
                Style = s;
                return s;
            }
        }

        public CellStyle StyleDisplay { get { return StyleNew; } }
    }

    public class HitTestInfo
    {
        internal HitTestInfo(HitTestTypeEnum type, int row, int column, Point pt) { Type = type; Row = row; Column = column; X = pt.X; Y = pt.Y; }
        public HitTestTypeEnum Type { get; }
        public int Row { get; }
        public int Column { get; }
        public int X { get; }
        public int Y { get; }
    }

    // The outline of subtotal (node) rows: Column shows the +/- glyphs, Show(level) collapses the nodes deeper than level and expands the rest.
    public class GridTree
    {
        readonly C1FlexGridBase grid;
        int column = -1;
        internal GridTree(C1FlexGridBase grid) { this.grid = grid; }
        public int Column { get { return column; } set { column = value; grid.Invalidate(); } }
        public TreeStyleFlags Style { get; set; } = TreeStyleFlags.Complete;
        public Color LineColor { get; set; } = Color.DarkGray;
        public void Show(int level)
        {
            foreach (Row r in grid.rows.list) if (r.node) r.collapsed = r.level > level;
            grid.Invalidate();
        }
    }
}
