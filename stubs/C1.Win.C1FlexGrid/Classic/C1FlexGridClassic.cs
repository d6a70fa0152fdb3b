// Stands in for C1FlexGridClassic of the ComponentOne C1FlexGrid library: the grid with the older, VB-style names
// (Rows and Cols as counts, TextMatrix, Cell(property, ...), ColIndex, ...).
using System;
using System.Drawing;

namespace C1.Win.C1FlexGrid.Classic
{
    public class C1FlexGridClassic : C1FlexGridBase
    {
        ExplorerBarSettings explorerBar;
        GridStyleSettings gridLines = GridStyleSettings.flexGridFlat, gridLinesFixed = GridStyleSettings.flexGridInset;
        AllowUserResizeSettings userResizing = AllowUserResizeSettings.flexResizeColumns;

        public ColumnCollection ColumnCollection { get { return cols; } }
        public int Rows { get { return rows.Count; } set { rows.Count = value; } }
        /// <summary>
        /// Typed as ColCount so that one property serves both as the column count and, through its
        /// indexer, as the column list; ComponentOne's C1FlexGridClassic declares Cols as a plain
        /// int count.
        /// </summary>
        public ColCount Cols { get { return new ColCount(this, cols.Count); } set { cols.Count = value.Count; } }
        public int FixedRows { get { return rows.Fixed; } set { rows.Fixed = value; } }
        public int FixedCols { get { return cols.Fixed; } set { cols.Fixed = value; } }
        public int FrozenCols { get { return cols.Frozen; } set { cols.Frozen = value; } }
        public object this[int row, int col] { get { return GetData(row, col); } set { SetData(row, col, value); } }
        public object this[int row, string col] { get { return GetData(row, col); } set { SetData(row, col, value); } }

        public Color BackColorBkg { get { return backColorBkg; } set { backColorBkg = value; Invalidate(); } }
        public Color BackColorAlternate { get { return Styles.Alternate.BackColor; } set { Styles.Alternate.BackColor = value; } }
        public Color BackColorFixed { get { return Styles.Fixed.BackColor; } set { Styles.Fixed.BackColor = value; } }
        public Color ForeColorFixed { get { return Styles.Fixed.ForeColor; } set { Styles.Fixed.ForeColor = value; } }
        public Color BackColorSel { get { return Styles.Highlight.BackColor; } set { Styles.Highlight.BackColor = value; } }
        public Color ForeColorSel { get { return Styles.Highlight.ForeColor; } set { Styles.Highlight.ForeColor = value; } }
        public Color GridColor { get { return gridColor; } set { gridColor = value; Invalidate(); } }
        public Color GridColorFixed { get { return gridColorFixed; } set { gridColorFixed = value; Invalidate(); } }
        public Color SheetBorder { get; set; } = SystemColors.WindowFrame;
        public Color TreeColor { get { return Tree.LineColor; } set { Tree.LineColor = value; } }
        public Image NodeClosedPicture { get; set; }
        public Image NodeOpenPicture { get; set; }
        public int OutlineCol { get { return Tree.Column; } set { Tree.Column = value; } }
        public OutlineBarSettings OutlineBar { get; set; }
        public TextStyleSettings TextStyleFixed { get; set; }
        public EllipsisSettings Ellipsis { get; set; }
        public FillStyleSettings FillStyle { get; set; }
        public AutoSizeSettings AutoSizeMode { get; set; }
        public bool AllowSelection { get; set; } = true;
        public bool AllowBigSelection { get; set; } = true;
        public bool ShowCellLabels { get; set; }
        public int RowHeightMax { get; set; }
        public int RowHeightMin { get; set; }
        public int ColWidthMax { get; set; }
        public int ColWidthMin { get; set; }
        public bool WordWrap { get { return Styles.Normal.WordWrap; } set { Styles.Normal.WordWrap = value; } }

        public ExplorerBarSettings ExplorerBar
        {
            get { return explorerBar; }
            set
            {
                explorerBar = value;
                AllowSorting = (value & ExplorerBarSettings.flexExSort) != 0 ? AllowSortingEnum.SingleColumn : AllowSortingEnum.None;
                AllowDragging = (value & ExplorerBarSettings.flexExMove) != 0 ? AllowDraggingEnum.Columns : AllowDraggingEnum.None;
                allowRowDragging = (value & ExplorerBarSettings.flexExMoveRows) != 0;
            }
        }

        public GridStyleSettings GridLines { get { return gridLines; } set { gridLines = value; base.gridLines = value != GridStyleSettings.flexGridNone; Invalidate(); } }
        public GridStyleSettings GridLinesFixed { get { return gridLinesFixed; } set { gridLinesFixed = value; base.gridLinesFixed = value != GridStyleSettings.flexGridNone; Invalidate(); } }
        public SelModeSettings SelectionMode { get { return (SelModeSettings)selMode; } set { selMode = (int)value; Invalidate(); } }
        public RedrawSettings Redraw { get { return redraw ? RedrawSettings.flexRDBuffered : RedrawSettings.flexRDNone; } set { redraw = value != RedrawSettings.flexRDNone; Invalidate(); } }
        public MergeSettings MergeCells { get { return AllowMerging == AllowMergingEnum.None ? MergeSettings.flexMergeNever : MergeSettings.flexMergeFree; } set { AllowMerging = value == MergeSettings.flexMergeNever ? AllowMergingEnum.None : AllowMergingEnum.Free; } }
        public EditableSettings Editable { get { return AllowEditing ? EditableSettings.flexEDKbdMouse : EditableSettings.flexEDNone; } set { AllowEditing = value != EditableSettings.flexEDNone; } }
        public AllowUserResizeSettings AllowUserResizing
        {
            get { return userResizing; }
            set { userResizing = value; allowResizing = value == AllowUserResizeSettings.flexResizeColumns || value == AllowUserResizeSettings.flexResizeBoth; }
        }

        public int SelectedRows { get { return SelectedRowList().Count; } }
        public int SelectedRow(int index) { var l = SelectedRowList(); return index < l.Count ? l[index] : -1; }
        /// <summary>
        /// Read-only in this stub and built by ClipText; in ComponentOne, Clip can also be set, and
        /// assigning tab- and line-delimited text fills the selected range.
        /// </summary>
        public string Clip { get { return ClipText(); } }

        public string get_TextMatrix(int row, int col) { return GetDataDisplay(row, col); }
        public void set_TextMatrix(int row, int col, string value) { SetData(row, col, value); }
        public bool get_ColHidden(int col) { return !cols[col].Visible; }
        public void set_ColHidden(int col, bool value) { cols[col].Visible = !value; }
        public bool get_RowHidden(int row) { return !rows[row].Visible; }
        public void set_RowHidden(int row, bool value) { rows[row].Visible = !value; }
        public int get_ColWidth(int col) { return cols[col].Width; }
        public void set_ColWidth(int col, int value) { cols[col].Width = value; }
        public int get_RowHeight(int row) { return rows[row].Height; }
        public void set_RowHeight(int row, int value) { rows[row].Height = value; }
        public int get_ColIndex(string key) { return cols.IndexOf(key); }
        public string get_ColKey(int col) { return cols[col].Name; }
        public bool get_MergeCol(int col) { return cols[col].Merge; }
        public void set_MergeCol(int col, bool value) { cols[col].Merge = value; Invalidate(); }
        public bool get_MergeRow(int row) { return rows[row].Merge; }
        public void set_MergeRow(int row, bool value) { rows[row].Merge = value; Invalidate(); }
        public void set_ColAlignment(int col, AlignmentSettings value) { cols[col].TextAlign = ToTextAlign(value); }
        public void set_FixedAlignment(int col, AlignmentSettings value) { cols[col].TextAlignFixed = ToTextAlign(value); }
        public void set_ColFormat(int col, string value) { cols[col].Format = value; }

        static TextAlignEnum ToTextAlign(AlignmentSettings a) { return a == AlignmentSettings.flexAlignGeneral ? TextAlignEnum.GeneralCenter : (TextAlignEnum)(int)a; }

        public object get_Cell(CellPropertySettings setting, int row, int col)
        {
            var st = Resolve(row, col);
            switch (setting)
            {
                case CellPropertySettings.flexcpText: return GetDataDisplay(row, col);
                case CellPropertySettings.flexcpAlignment: return st.TextAlign >= TextAlignEnum.GeneralTop ? AlignmentSettings.flexAlignGeneral : (AlignmentSettings)(int)st.TextAlign;
                case CellPropertySettings.flexcpBackColor: return st.Back;
                case CellPropertySettings.flexcpForeColor: return st.Fore;
                case CellPropertySettings.flexcpFont: return st.Font;
                case CellPropertySettings.flexcpFontBold: return st.Font.Bold;
                case CellPropertySettings.flexcpFontItalic: return st.Font.Italic;
                default: return st.Font.Size;
            }
        }

        public void set_Cell(CellPropertySettings setting, int row, int col, object value) { set_Cell(setting, row, col, row, col, value); }
        public void set_Cell(CellPropertySettings setting, int row1, int col1, int row2, int col2, object value)
        {
            for (int r = Math.Min(row1, row2); r <= Math.Max(row1, row2); r++)
                for (int c = Math.Min(col1, col2); c <= Math.Max(col1, col2); c++)
                {
                    if (setting == CellPropertySettings.flexcpText) { SetData(r, c, value); continue; }
                    Font f = Resolve(r, c).Font;
                    var s = GetCellStyle(r, c);
                    if (s == null || s.Name != "")
                    {
                        var own = GetCellRange(r, c).StyleNew;
                        if (s != null) { own.back = s.back; own.fore = s.fore; own.font = s.font; own.textAlign = s.textAlign; own.imageAlign = s.imageAlign; own.display = s.display; own.wordWrap = s.wordWrap; own.format = s.format; }
                        s = own;
                    }
                    switch (setting)
                    {
                        case CellPropertySettings.flexcpAlignment: s.TextAlign = ToTextAlign((AlignmentSettings)Convert.ToInt32(value)); break;
                        case CellPropertySettings.flexcpBackColor: s.BackColor = ToColor(value); break;
                        case CellPropertySettings.flexcpForeColor: s.ForeColor = ToColor(value); break;
                        case CellPropertySettings.flexcpFont: s.Font = (Font)value; break;
                        case CellPropertySettings.flexcpFontBold: s.Font = new Font(f, Convert.ToBoolean(value) ? f.Style | FontStyle.Bold : f.Style & ~FontStyle.Bold); break;
                        case CellPropertySettings.flexcpFontItalic: s.Font = new Font(f, Convert.ToBoolean(value) ? f.Style | FontStyle.Italic : f.Style & ~FontStyle.Italic); break;
                        case CellPropertySettings.flexcpFontSize: s.Font = new Font(f.FontFamily, Convert.ToSingle(value), f.Style); break;
                    }
                }
        }

        static Color ToColor(object v) { return v is Color ? (Color)v : ColorTranslator.FromOle(Convert.ToInt32(v)); }
    }

    // The type of C1FlexGridClassic.Cols: reads and writes as the column count, and grid.Cols[i] gives column i.
    public struct ColCount
    {
        readonly C1FlexGridClassic grid;
        internal ColCount(C1FlexGridClassic grid, int count) { this.grid = grid; Count = count; }
        internal int Count { get; }
        public Column this[int index] { get { return grid.ColumnCollection[index]; } }
        public static implicit operator int(ColCount c) { return c.Count; }
        public static implicit operator ColCount(int count) { return new ColCount(null, count); }
        public override string ToString() { return Count.ToString(); }
    }
}
