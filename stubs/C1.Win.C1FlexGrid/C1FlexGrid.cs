// Stands in for C1FlexGrid of the ComponentOne C1FlexGrid library: the grid with Rows and Cols collections.
namespace C1.Win.C1FlexGrid
{
    public class C1FlexGrid : C1FlexGridBase
    {
        public C1FlexGrid()
        {
            AllowEditing = true;
            AllowSorting = AllowSortingEnum.Free;
            AllowDragging = AllowDraggingEnum.Columns;
        }

        public ColumnCollection Cols { get { return cols; } }
        public RowCollection Rows { get { return rows; } }
        public object this[int row, int col] { get { return GetData(row, col); } set { SetData(row, col, value); } }
        public object this[int row, string col] { get { return GetData(row, col); } set { SetData(row, col, value); } }
    }
}
