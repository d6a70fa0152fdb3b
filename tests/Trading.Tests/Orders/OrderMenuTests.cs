using System;
using C1.Win.C1FlexGrid.Classic;
using Trading.Tests.Forms;
using Xunit;

namespace Trading.Tests.Orders
{
    /// <summary>Items of the main window's Order menu, through their handlers as the menu calls them.</summary>
    [Collection("WinForms")]
    public class OrderMenuTests
    {
        // Consolidated Trade Report: the report opens, its grid holding each column its rows are written to, once.
        [Fact]
        public void ConsolidatedTradeReportOpensWithItsColumns()
        {
            MdiTrading mdi = TheProgram.Mdi;
            TheProgram.Call(mdi, "mnuConsoldatedTradeFile_Click", mdi, EventArgs.Empty);
            TradeDownloadReport report = TheProgram.Field<TradeDownloadReport>(mdi, "objTradeDownloadReport");
            C1FlexGridClassic grid = report.fgcTradeDownloadReport;
            Assert.Same(mdi, report.MdiParent);
            Assert.Equal(0, grid.ColumnCollection.IndexOf("TradeNO"));
            Assert.Equal(23, grid.ColumnCollection.IndexOf("ctclid"));
            report.Close();
        }
    }
}
