// Stands in for RowCol, Row, Column, RowCollection and ColumnCollection of the ComponentOne C1FlexGrid library.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace C1.Win.C1FlexGrid
{
    // What one cell holds besides nothing: its value, own style, image and check box state.
    internal class Cell { public object Data; public CellStyle Style; public Image Image; public CheckEnum Check; }

    public abstract class RowCol
    {
        internal readonly C1FlexGridBase grid;
        bool visible = true;
        internal RowCol(C1FlexGridBase grid) { this.grid = grid; }
        public bool Visible { get { return visible; } set { visible = value; grid.Invalidate(); } }
        public abstract int Index { get; }
        internal bool Merge;
    }

    public class Row : RowCol
    {
        internal readonly Dictionary<Column, Cell> cells = new Dictionary<Column, Cell>();
        internal object item;            // the bound list item this row shows, if any
        internal bool node, collapsed, selected;
        internal int level, height = -1;

        internal Row(C1FlexGridBase grid) : base(grid) { }
        public override int Index { get { return grid.rows.list.IndexOf(this); } }
        /// <summary>
        /// When no height has been set (height stays -1), the getter gives DefaultSize in this
        /// stub; ComponentOne's Row.Height returns -1 in that case, and HeightDisplay gives the
        /// drawn height.
        /// </summary>
        public int Height { get { return height < 0 ? grid.rows.DefaultSize : height; } set { height = value; grid.Invalidate(); } }
        public object this[int col] { get { return grid.GetData(Index, col); } set { grid.SetData(Index, col, value); } }
        public object this[string col] { get { return grid.GetData(Index, col); } set { grid.SetData(Index, col, value); } }

        internal Cell CellOf(Column c, bool create)
        {
            Cell cell;
            if (!cells.TryGetValue(c, out cell) && create) cells[c] = cell = new Cell();
            return cell;
        }
    }

    public class Column : RowCol
    {
        string name, caption;
        int width = -1;
        internal CellStyle style, fixedStyle;
        internal PropertyDescriptor prop;   // the bound property this column shows, if any
        internal bool button;               // ColumnInfo ComboList: the cell shows a button raising CellButtonClick

        internal Column(C1FlexGridBase grid) : base(grid) { style = new CellStyle(grid, ""); fixedStyle = new CellStyle(grid, ""); }
        public override int Index { get { return grid.cols.list.IndexOf(this); } }
        public string Name { get { return name ?? ""; } set { name = value; } }
        public string Caption
        {
            get { return grid.rows.Fixed > 0 && grid.rows.Count > 0 ? Convert.ToString(grid.rows.list[0].CellOf(this, true).Data) : caption ?? ""; }
            set { caption = value; if (grid.rows.Fixed > 0 && grid.rows.Count > 0) grid.rows.list[0].CellOf(this, true).Data = value; grid.Invalidate(); }
        }
        internal string CaptionField { get { return caption; } }
        /// <summary>
        /// When no width has been set (width stays -1), the getter gives DefaultSize in this stub;
        /// ComponentOne's Column.Width returns -1 in that case, and WidthDisplay gives the drawn
        /// width.
        /// </summary>
        public int Width { get { return width < 0 ? grid.cols.DefaultSize : width; } set { width = value; grid.Invalidate(); } }
        public Type DataType { get; set; }
        public string Format { get { return style.Format; } set { style.Format = value; } }
        public TextAlignEnum TextAlign { get { return style.TextAlign; } set { style.TextAlign = value; } }
        public TextAlignEnum TextAlignFixed { get { return fixedStyle.TextAlign; } set { fixedStyle.TextAlign = value; } }
        public ImageAlignEnum ImageAlign { get { return style.ImageAlign; } set { style.ImageAlign = value; } }
        public ImageAlignEnum ImageAlignFixed { get { return fixedStyle.ImageAlign; } set { fixedStyle.ImageAlign = value; } }
        public bool AllowSorting { get; set; } = true;
        public bool AllowEditing { get; set; } = true;
        public CellStyle StyleNew { get { return style; } }
        public void Move(int index) { grid.cols.Move(Index, index); }
    }

    public class RowCollection : IEnumerable
    {
        internal readonly C1FlexGridBase grid;
        internal readonly List<Row> list = new List<Row>();
        int defaultSize = -1;
        internal RowCollection(C1FlexGridBase grid) { this.grid = grid; }

        public int Count
        {
            get { return list.Count; }
            set
            {
                while (list.Count > value) list.RemoveAt(list.Count - 1);
                while (list.Count < value) Insert(list.Count);
                grid.Clamp();
                grid.Invalidate();
            }
        }
        public int Fixed { get { return fixedCount; } set { fixedCount = value; grid.Clamp(); grid.Invalidate(); } }
        int fixedCount = 1;
        public int DefaultSize { get { return defaultSize < 0 ? grid.Font.Height + 4 : defaultSize; } set { defaultSize = value; grid.Invalidate(); } }
        public Row this[int index] { get { return list[index]; } }
        public Row Add() { return Insert(list.Count); }
        public Row Insert(int index)
        {
            var r = new Row(grid);
            list.Insert(index, r);
            if (index == 0 && Fixed > 0)
                foreach (var c in grid.cols.list) if (c.CaptionField != null) r.CellOf(c, true).Data = c.CaptionField;
            grid.Invalidate();
            return r;
        }
        public void Remove(int index) { list.RemoveAt(index); grid.Invalidate(); }
        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }

    public class ColumnCollection : IEnumerable
    {
        internal readonly C1FlexGridBase grid;
        internal readonly List<Column> list = new List<Column>();
        internal ColumnCollection(C1FlexGridBase grid) { this.grid = grid; }

        public int Count
        {
            get { return list.Count; }
            set
            {
                while (list.Count > value) list.RemoveAt(list.Count - 1);
                while (list.Count < value) list.Add(new Column(grid));
                grid.Clamp();
                grid.Invalidate();
            }
        }
        public int Fixed { get { return fixedCount; } set { fixedCount = value; grid.Clamp(); grid.Invalidate(); } }
        int fixedCount = 1;
        public int Frozen { get; set; }
        public int DefaultSize { get; set; } = 64;
        public Column this[int index] { get { return list[index]; } }
        public Column this[string name] { get { int i = IndexOf(name); return i < 0 ? null : list[i]; } }

        // Column keys match without regard to case (the code spells some keys in more than one way).
        public int IndexOf(string name)
        {
            int i = list.FindIndex(c => c.Name == name);
            return i >= 0 ? i : list.FindIndex(c => string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase));
        }
        public bool Contains(string name) { return IndexOf(name) >= 0; }
        public Column Add() { return Insert(list.Count); }
        public Column Insert(int index) { var c = new Column(grid); list.Insert(index, c); grid.Invalidate(); return c; }
        public void Remove(int index) { list.RemoveAt(index); grid.Invalidate(); }
        public void Remove(Column col) { list.Remove(col); grid.Invalidate(); }
        public void Remove(string name) { Remove(IndexOf(name)); }
        public void Move(int indexOld, int indexNew)
        {
            var c = list[indexOld];
            list.RemoveAt(indexOld);
            list.Insert(Math.Min(indexNew, list.Count), c);
            grid.Invalidate();
        }
        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }
}
