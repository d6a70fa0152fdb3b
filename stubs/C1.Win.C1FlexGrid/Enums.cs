// Stands in for the enums of the ComponentOne C1FlexGrid library (only the values the callers use or the grid needs).
using System;

namespace C1.Win.C1FlexGrid
{
    public enum TextAlignEnum { LeftTop, LeftCenter, LeftBottom, CenterTop, CenterCenter, CenterBottom, RightTop, RightCenter, RightBottom, GeneralTop, GeneralCenter, GeneralBottom }
    public enum ImageAlignEnum { LeftTop, LeftCenter, LeftBottom, CenterTop, CenterCenter, CenterBottom, RightTop, RightCenter, RightBottom, Scale, Stretch, Tile, Hide }
    public enum FocusRectEnum { None, Light, Heavy, Solid, Inset, Raised }
    public enum HighLightEnum { Never, Always, WithFocus }
    [Flags] public enum FileFlags { None = 0, IncludeFixedCells = 1, IncludeFixed = 1, VisibleOnly = 2 }
    public enum AllowMergingEnum { None, Free, RestrictRows, RestrictCols, RestrictAll, FixedOnly, Spill, Nodes }
    public enum DragModeEnum { Manual, Automatic, AutomaticCopy, AutomaticMove, AutomaticWithScroll }
    public enum DisplayEnum { TextOnly, ImageOnly, Overlay, Graphical }
    [Flags] public enum ClearFlags { Content = 1, Style = 2, UserData = 4, All = 7 }
    public enum CheckEnum { None, Checked, Unchecked }
    public enum AggregateEnum { None, Clear, Sum, Count, Average, Max, Min }
    public enum AllowDraggingEnum { None, Columns, Rows, Both }
    public enum AutoSearchEnum { None, FromTop, FromCursor }
    public enum DropModeEnum { None, Manual, Automatic }
    public enum DrawModeEnum { Normal, OwnerDraw }
    [Flags] public enum EditFlags { None = 0, AutoSearch = 1 }
    public enum AllowSortingEnum { None, Free, SingleColumn, MultiColumn }
    [Flags] public enum AutoSizeFlags { None = 0, IgnoreHidden = 1 }
    [Flags] public enum TreeStyleFlags { None = 0, Lines = 1, Symbols = 2, Complete = 3 }
    public enum ShowButtonsEnum { WithFocus, WhenEditing, Always }
    public enum HitTestTypeEnum { None, Cell, ColumnHeader, RowHeader, ColumnResize, OutlineTree }
    public enum AllowFreezingEnum { None, Columns, Rows, Both }
    public enum KeyActionEnum { None, MoveDown, MoveAcross }
    [Flags] public enum StyleElementFlags { None = 0, BackColor = 1, ForeColor = 2, Font = 4, TextAlign = 8, ImageAlign = 16, Display = 32, WordWrap = 64, Format = 128, All = 255 }
    public enum SortFlags { None, Ascending, Descending }
    public enum GridChangedTypeEnum { GridChanged, CellChanged, RowAdded, RowRemoved, ColAdded, ColRemoved, RowMoved, ColMoved, Sorted }
}

namespace C1.Win.C1FlexGrid.Util.BaseControls
{
    public enum BorderStyleEnum { None, FixedSingle, Fixed3D, Flat, Light3D, XpThemes }
}

namespace C1.Win.C1FlexGrid.Classic
{
    public enum AlignmentSettings { flexAlignLeftTop, flexAlignLeftCenter, flexAlignLeftBottom, flexAlignCenterTop, flexAlignCenterCenter, flexAlignCenterBottom, flexAlignRightTop, flexAlignRightCenter, flexAlignRightBottom, flexAlignGeneral }
    public enum AllowUserResizeSettings { flexResizeNone, flexResizeColumns, flexResizeRows, flexResizeBoth }
    public enum AutoSizeSettings { flexAutoSizeColWidth, flexAutoSizeRowHeight }
    public enum CellPropertySettings
    {
        flexcpText, flexcpAlignment, flexcpBackColor, flexcpForeColor, flexcpFont, flexcpFontBold, flexcpFontItalic, flexcpFontSize,
        BackColor = flexcpBackColor, ForeColor = flexcpForeColor, CellForeColor = flexcpForeColor,
        CellFontBold = flexcpFontBold, CellFontItalic = flexcpFontItalic, CellFontSize = flexcpFontSize
    }
    public enum EditableSettings { flexEDNone, flexEDKbd, flexEDKbdMouse, DefaultEditable = flexEDKbdMouse }
    public enum EllipsisSettings
    {
        flexNoEllipsis, flexEllipsisEnd, flexEllipsisPath,
        EllipsisEnd = flexEllipsisEnd, EndEllipsis = flexEllipsisEnd, End = flexEllipsisEnd, All = flexEllipsisEnd, Word = flexEllipsisEnd,
        ShowCursor = flexEllipsisEnd, EllipsisPath = flexEllipsisPath
    }
    [Flags]
    public enum ExplorerBarSettings
    {
        flexExNone = 0, flexExSort = 1, flexExMove = 2, flexExSortShow = 5, flexExMoveRows = 8,
        None = 0, Sort = 1, Sorting = 1, ColumnMove = 2, MoveColumns = 2, AllowOrdering = 2, SortShow = 5, Resizable = 16
    }
    public enum FillStyleSettings { flexFillSingle, flexFillRepeat }
    public enum GridStyleSettings
    {
        flexGridNone, flexGridFlat, flexGridInset, flexGridFlatVert,
        None = flexGridNone, Flat = flexGridFlat, Both = flexGridFlat, Light3D = flexGridInset, Vertical = flexGridFlatVert
    }
    public enum MergeSettings { flexMergeNever, flexMergeFree, Free = flexMergeFree }
    public enum OutlineBarSettings { flexOutlineBarNone, flexOutlineBarComplete, None = flexOutlineBarNone }
    public enum RedrawSettings { flexRDNone, flexRDDirect, flexRDBuffered, False = flexRDNone, No = flexRDNone, None = flexRDNone }
    public enum SelModeSettings
    {
        flexSelectionFree, flexSelectionByRow, flexSelectionByColumn, flexSelectionListBox,
        ByRow = flexSelectionByRow, List = flexSelectionListBox, ListBox = flexSelectionListBox
    }
    public enum TextStyleSettings
    {
        flexTextFlat, flexTextRaised, flexTextInset, flexTextRaisedLight, flexTextInsetLight,
        InsetLight = flexTextInsetLight, Outset = flexTextRaised, Raised = flexTextRaised
    }
}
