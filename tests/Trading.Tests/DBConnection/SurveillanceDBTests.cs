using System.Data;
using C1.Win.C1FlexGrid.Classic;
using DBConnection.BLCommon;
using Xunit;

namespace Trading.Tests.DBConnection
{
    /// <summary>
    /// 005's surveillance report helpers. Its Oracle connection is not tested: Mono's System.Data.OracleClient, with no
    /// Oracle client library here, throws from a finalizer and ends the test host.
    /// </summary>
    public class SurveillanceDBTests
    {
        [Fact]
        public void GridFillShowsQuantitiesWholeAndPricesWithTwoDecimals()
        {
            DataTable orders = new DataTable();
            orders.Columns.Add("OrderID");
            orders.Columns.Add("Quantity", typeof(int));
            orders.Columns.Add("Price", typeof(double));
            orders.Rows.Add("O1", 1234567, 1234.5);
            C1FlexGridClassic grid = new C1FlexGridClassic();

            new CtrlView().GridFill(ref grid, orders);

            Assert.Equal("QTY", grid.ColumnCollection["Quantity"].Caption);
            Assert.Equal("1,234,567", grid.get_TextMatrix(1, grid.get_ColIndex("Quantity")));
            Assert.Equal("1,234.50", grid.get_TextMatrix(1, grid.get_ColIndex("Price")));
        }
    }
}
