using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Classic;
using Trading;
using Trading.Tests.Forms;
using Trading.Tests.Orders;
using Xunit;

namespace Trading.Tests.ViewMenu
{
    /// <summary>
    /// Screens as their resources lay them out: grid captions and column order, designer layouts and texts,
    /// and the data files the screens read, over the program session of the order tests.
    /// </summary>
    [Collection("OMS transporter")]
    public class ScreenResourceTests : IClassFixture<ProgramSession>
    {
        private readonly ProgramSession session;

        public ScreenResourceTests(ProgramSession session) { this.session = session; }

        private static IEnumerable<string> Shown(C1FlexGridClassic grid, int row) =>
            grid.ColumnCollection.Cast<Column>().Where(c => c.Visible).Select(c => grid.get_TextMatrix(row, c.Index));

        // A new watch shows its default columns under the captions of their fields and no internal column; the field
        // chooser lists every captioned column but the research watch's three (the columns it drops by position 50, 51
        // and 53), so the change columns can be chosen.
        [Fact]
        public void NewWatchShowsFieldCaptionsAndTheFieldChooserListsThem()
        {
            using (Watch watch = new Watch(session.Mdi))
            {
                Assert.Equal(new[] { "Exchange", "Symbol", "Series", "Buy Qty", "Buy Price", "Sell Price", "Sell Qty", "LTP", "Net Chg",
                    "%Chg", "TTQty", "Open", "High", "Low", "Close", "LTT" }, Shown(watch.fgcMarketAll, 0));

                AddRemoveCols chooser = new AddRemoveCols();
                List<string> listed = new List<string>();
                Timer closer = new Timer { Interval = 200 };
                closer.Tick += (s, e) =>
                {
                    foreach (string list in new[] { "listAdd", "listDelete" })
                        listed.AddRange(TheProgram.Field<ListBox>(chooser, list).Items.Cast<object>().Select(i => i.ToString().Trim()));
                    chooser.Close();
                };
                closer.Start();
                chooser.AddColumnToList(watch, false, "Classic", false);
                closer.Dispose();
                Assert.Contains("Net Chg", listed);
                Assert.Contains("VWAP", listed);
                Assert.DoesNotContain("Research Msg", listed);
                Assert.DoesNotContain("Trend", listed);
                Assert.DoesNotContain("", listed);
            }
        }

        // The market depth shows the buy side (orders, quantity, price) then the sell side (price, quantity, orders), as
        // its colours and its totals row (each total's label beside its value) read the columns.
        [Fact]
        public void DepthShowsBuyColumnsThenSellColumns()
        {
            using (FAOMBPForm depth = new FAOMBPForm(session.Mdi))
            {
                depth.setFlexGrid();
                Assert.Equal(new[] { "Buy Orders", "Buy Qty", "Buy Price", "Sell Price", "Sell Qty", "Sell Orders" }, Shown(depth.fgcMBPFAO, 0));
                Assert.Equal(new[] { "TBQty", "", "", "TSQty", "", "" }, Shown(depth.fgcMBPFAO, 6).Select(t => t ?? ""));
                Assert.Equal(new[] { "74", "6", "7", "9", "8", "75" }, depth.fgcMBPFAO.ColumnCollection.Cast<Column>().Select(c => c.Name));
            }
        }

        // User Profile and Top - N - Scrip lay their controls out from their resources: each label and button has its
        // text and no two shown controls of one parent share a place.
        [Fact]
        public void UserProfileAndTopNScripLayOutTheirControlsWithLabels()
        {
            // The form makes its web service client at once (nothing is asked of it here), at the company settings' address.
            string saved = MdiTrading.m_MIWebService;
            MdiTrading.m_MIWebService = "http://localhost/";
            try
            {
                foreach (Form form in new Form[] { new ClientProfile(), new TopNSecurityForm() })
                    using (form)
                    {
                        form.Show();
                        List<Control> all = new List<Control>();
                        for (Queue<Control> q = new Queue<Control>(new[] { form }); q.Count > 0;)
                            foreach (Control c in q.Dequeue().Controls) { all.Add(c); q.Enqueue(c); }
                        Assert.NotEqual("", form.Text);
                        Assert.All(all.Where(c => c is Label || c is ButtonBase), c => Assert.NotEqual("", c.Text));
                        Assert.All(all.Where(c => c.Visible && c.Dock == DockStyle.None).GroupBy(c => c.Parent),
                            g => Assert.Equal(g.Count(), g.Select(c => c.Location).Distinct().Count()));
                    }
            }
            finally
            {
                MdiTrading.m_MIWebService = saved;
            }
        }

        // The start page is the program's config\web\index.html; Spot Price lists the NSE currency venue's underlying
        // currencies (UNDCUR) of its symbol list.
        [Fact]
        public void StartPageAndSpotPriceFindTheirData()
        {
            using (CustomerCareWsp start = new CustomerCareWsp("Start Page", true))
            {
                start.SetUrl("");
                Assert.True(File.Exists(TheProgram.Field<string>(start, "m_URL").Replace('\\', '/')));
            }
            ToolStripComboBox symbols = new ToolStripComboBox();
            MdiTrading.AllExchanges["NSECD"].setVenuewiseSymbol("NSECD", "UNDCUR", ref symbols);
            Assert.Equal(new object[] { "USDINR", "EURINR" }, symbols.Items.Cast<object>());
        }
    }
}
