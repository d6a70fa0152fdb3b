/*
 * Binds a DataTable to a C1 classic grid, then applies number formats, captions, a width and
 * right-top alignment to a fixed set of quantity and price columns when they are present. GridFill
 * must set DataSource first, because AlignCgdGrid finds columns by name and they exist only once
 * the bound table has created them. FindTotalRow turns a grid row count into label text that
 * leaves out one row.
 */
using System;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Classic;

namespace DBConnection.BLCommon
{
    public class CtrlView
    {
        private delegate void DoAlignGrid(C1FlexGridClassic Grid);

        public void GridFill(ref C1FlexGridClassic CgdGrid, DataTable Dt)
        {
            CgdGrid.DataSource = Dt;
            AlignCgdGrid(ref CgdGrid);

        }

        public delegate void DoGridFill(C1FlexGridClassic Grid, DataTable Dt);

        /// <summary>
        /// Each block runs only when get_ColIndex returns a position above 0, so a missing column
        /// is skipped and a column at position 0 is also left as is. Quantity columns get "#,##0"
        /// (12345.6 shows as 12,346), and price columns get "#,##0.00" (1234.5 shows as 1,234.50).
        /// </summary>
        public void AlignCgdGrid(ref C1FlexGridClassic CgdGrid)
        {
            // Any exception stops the formatting at that column and is discarded, so later columns
            // keep their default format and the caller gets no error.
            try
            {
                if (CgdGrid.get_ColIndex("Quantity") > 0)
                {
                    CgdGrid.ColumnCollection["Quantity"].Format = "#,##0";
                    CgdGrid.ColumnCollection["Quantity"].Caption = "QTY";
                    // Alignment uses the column's current index read back from the collection, so
                    // it follows wherever binding placed the column.
                    CgdGrid.set_ColAlignment(CgdGrid.ColumnCollection["Quantity"].Index, AlignmentSettings.flexAlignRightTop);
                }

                if (CgdGrid.get_ColIndex("ExecQty") > 0)
                {
                    CgdGrid.ColumnCollection["ExecQty"].Format = "#,##0";
                    CgdGrid.set_ColAlignment(CgdGrid.ColumnCollection["ExecQty"].Index, AlignmentSettings.flexAlignRightTop);
                }

                if (CgdGrid.get_ColIndex("DisclosedQuantity") > 0)
                {
                    CgdGrid.ColumnCollection["DisclosedQuantity"].Format = "#,##0";
                    // Only this column gets a fixed width; the others keep the width binding gave
                    // them.
                    CgdGrid.ColumnCollection["DisclosedQuantity"].Width = 40;
                    CgdGrid.ColumnCollection["DisclosedQuantity"].Caption = "DISCQTY";
                    CgdGrid.set_ColAlignment(CgdGrid.ColumnCollection["DisclosedQuantity"].Index, AlignmentSettings.flexAlignRightTop);
                }

                if (CgdGrid.get_ColIndex("ReducedQty") > 0)
                {
                    CgdGrid.ColumnCollection["ReducedQty"].Format = "#,##0";
                    CgdGrid.ColumnCollection["ReducedQty"].Caption = "CANCELLEDQTY";
                    CgdGrid.set_ColAlignment(CgdGrid.ColumnCollection["ReducedQty"].Index, AlignmentSettings.flexAlignRightTop);
                }

                if (CgdGrid.get_ColIndex("PendingQty") > 0)
                {
                    CgdGrid.ColumnCollection["PendingQty"].Format = "#,##0";
                    CgdGrid.ColumnCollection["PendingQty"].Caption = "PENDQTY";
                    CgdGrid.set_ColAlignment(CgdGrid.ColumnCollection["PendingQty"].Index, AlignmentSettings.flexAlignRightTop);
                }

                if (CgdGrid.get_ColIndex("BookedPrice") > 0)
                {
                    CgdGrid.ColumnCollection["BookedPrice"].Format = "#,##0.00";
                    CgdGrid.set_ColAlignment(CgdGrid.ColumnCollection["BookedPrice"].Index, AlignmentSettings.flexAlignRightTop);
                }

                if (CgdGrid.get_ColIndex("ExecAvgRate") > 0)
                {
                    CgdGrid.ColumnCollection["ExecAvgRate"].Format = "#,##0.00";
                    CgdGrid.set_ColAlignment(CgdGrid.ColumnCollection["ExecAvgRate"].Index, AlignmentSettings.flexAlignRightTop);
                }

                if (CgdGrid.get_ColIndex("StrikePrice") > 0)
                {
                    CgdGrid.ColumnCollection["StrikePrice"].Format = "#,##0.00";
                    CgdGrid.set_ColAlignment(CgdGrid.ColumnCollection["StrikePrice"].Index, AlignmentSettings.flexAlignRightTop);
                }

                if (CgdGrid.get_ColIndex("TriggerPrice") > 0)
                {
                    CgdGrid.ColumnCollection["TriggerPrice"].Format = "#,##0.00";
                    CgdGrid.set_ColAlignment(CgdGrid.ColumnCollection["TriggerPrice"].Index, AlignmentSettings.flexAlignRightTop);
                }

                if (CgdGrid.get_ColIndex("Price") > 0)
                {
                    CgdGrid.ColumnCollection["Price"].Format = "#,##0.00";
                    CgdGrid.set_ColAlignment(CgdGrid.ColumnCollection["Price"].Index, AlignmentSettings.flexAlignRightTop);
                }
            }
            catch (Exception)
            {
            }
        }

        public void FindTotalRow(int count, ref Label lblRowCount)
        {
            // The count includes one row that is not data, so 5 shows as "(Total number of rows :
            // 4 )". A count of 1 or less clears the label instead of showing 0.
            if (count > 1)
            {
                count--;
                lblRowCount.Text = "(Total number of rows : "+count.ToString()+" )";
            }
            else
                lblRowCount.Text = "";
        }
    }
}
