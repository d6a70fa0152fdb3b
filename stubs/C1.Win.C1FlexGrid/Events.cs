// Stands in for the event-argument classes and delegates of the ComponentOne C1FlexGrid library.
using System;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    public delegate void RowColEventHandler(object sender, RowColEventArgs e);
    public delegate void BeforeMouseDownEventHandler(object sender, BeforeMouseDownEventArgs e);
    public delegate void SortColEventHandler(object sender, SortColEventArgs e);
    public delegate void RangeEventHandler(object sender, RangeEventArgs e);
    public delegate void KeyEditEventHandler(object sender, KeyEditEventArgs e);
    public delegate void KeyPressEditEventHandler(object sender, KeyPressEditEventArgs e);
    public delegate void GridChangedEventHandler(object sender, GridChangedEventArgs e);
    public delegate void DragRowColEventHandler(object sender, DragRowColEventArgs e);

    public class RowColEventArgs : EventArgs
    {
        public RowColEventArgs(int row, int col) { Row = row; Col = col; }
        public int Row { get; }
        public int Col { get; }
        public bool Cancel { get; set; }
    }

    public class BeforeMouseDownEventArgs : MouseEventArgs
    {
        public BeforeMouseDownEventArgs(MouseButtons button, int clicks, int x, int y) : base(button, clicks, x, y, 0) { }
        public bool Cancel { get; set; }
    }

    public class SortColEventArgs : EventArgs
    {
        public SortColEventArgs(int col, SortFlags order) { Col = col; Order = order; }
        public int Col { get; }
        public SortFlags Order { get; set; }
        public bool Cancel { get; set; }
        public bool Handled { get; set; }
    }

    public class RangeEventArgs : EventArgs
    {
        public RangeEventArgs(CellRange oldRange, CellRange newRange) { OldRange = oldRange; NewRange = newRange; }
        public CellRange OldRange { get; }
        public CellRange NewRange { get; }
        public bool Cancel { get; set; }
    }

    public class KeyEditEventArgs : KeyEventArgs
    {
        public KeyEditEventArgs(int row, int col, Keys keyData) : base(keyData) { Row = row; Col = col; }
        public int Row { get; }
        public int Col { get; }
    }

    public class KeyPressEditEventArgs : KeyPressEventArgs
    {
        public KeyPressEditEventArgs(int row, int col, char keyChar) : base(keyChar) { Row = row; Col = col; }
        public int Row { get; }
        public int Col { get; }
    }

    public class GridChangedEventArgs : EventArgs
    {
        public GridChangedEventArgs(GridChangedTypeEnum type, int r1, int c1) { GridChangedType = type; R1 = r1; C1 = c1; }
        public GridChangedTypeEnum GridChangedType { get; }
        public int R1 { get; }
        public int C1 { get; }
    }

    public class DragRowColEventArgs : EventArgs
    {
        public DragRowColEventArgs(int col, int position) { Col = col; Row = col; Position = position; }
        public int Col { get; }
        public int Row { get; }
        public int Position { get; }
        public bool Cancel { get; set; }
    }
}
