using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FEAPI.Common;
using Trading.Tests.Orders;
using Xunit;

namespace Trading.Tests.Workspaces
{
    /// <summary>Work Space > Top Rankings over the program session of the order tests (its exchanges and symbol lists).</summary>
    [Collection("OMS transporter")]
    public class TopRankingsTests : IClassFixture<ProgramSession>
    {
        private readonly ProgramSession session;

        public TopRankingsTests(ProgramSession session) { this.session = session; }

        // The rank record's update as the market data server sends it: the ranked scrip codes in field 35, best first.
        private static void Rank(CiRecord rank, params string[] codes)
        {
            MDSMsg msg = new MDSMsg();
            Field ric = new Field(76, "RIC");
            ric.Add(rank.p_RIC);
            msg.Add(ric);
            Field list = new Field(35, "SymbolName");
            foreach (string code in codes)
                list.Add(code);
            msg.Add(list);
            rank.OnUpdate(msg);
        }

        // Work Space > Top Rankings on NSE, its windows made and subscribed.
        private Workspace Rankings()
        {
            Workspace rankings = new Workspace(session.Mdi, "TopRankings", WorkSpaceStyle.STYLE_SPLITTER);
            rankings.CreateForms(new ArrayList());
            rankings.SetTopRankingExchange("NSE", "");
            rankings.Subscribe();
            return rankings;
        }

        // A row's symbol and RIC, and the subject its updater listens to.
        private static string[] Row(Watch watch, int row) =>
            new[] { "symbolMarketAll", "RIC" }.Select(c => Convert.ToString(watch.fgcMarketAll.GetData(row, c)))
                .Concat(new[] { ((List<RecordUpdater>)typeof(Watch).GetField("m_arUpdate", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(watch))[row - 1].ListenSubject })
                .ToArray();

        // Each Top Rankings window says what it ranks on its category strip, the watch's buttons hidden there.
        [Fact]
        public void EachRankingWindowSaysWhatItRanks()
        {
            Workspace rankings = Rankings();
            TopRankWatch gainers = (TopRankWatch)rankings.m_wrkSpcForms[0];
            Form host = new Form();
            try
            {
                Assert.Equal(new[] { "Top Gainers  NSE", "Most Active  NSE", "Top Value  NSE", "Top Losers  NSE" },
                    rankings.m_wrkSpcForms.Cast<TopRankWatch>().Select(w => w.tslblSector.Text));
                // Shown in a window, as the workspace's panel shows it.
                host.Controls.Add(gainers);
                host.Show();
                gainers.Show();
                Assert.True(gainers.tsSector.Visible);
                Assert.DoesNotContain(gainers.tsSector.Items.Cast<ToolStripItem>().Concat(gainers.tstripTopRanking.Items.Cast<ToolStripItem>()),
                    item => item.Available && !(item is ToolStripLabel));
            }
            finally
            {
                rankings.UnSubscribe();
                foreach (Form form in rankings.m_wrkSpcForms)
                    form.Dispose();
                host.Dispose();
            }
        }

        // Resubscribe (the watch's right-click menu) on a Top Rankings row, whose Key cell is empty, leaves it as it is.
        [Fact]
        public void ResubscribeOnARankingRowLeavesIt()
        {
            Workspace rankings = Rankings();
            TopRankWatch gainers = (TopRankWatch)rankings.m_wrkSpcForms[0];
            try
            {
                gainers.fgcMarketAll.Select(1, 0);
                Assert.Null(Record.Exception(() => gainers.ResuscribeSymbol(null, EventArgs.Empty)));
            }
            finally
            {
                rankings.UnSubscribe();
                foreach (Form form in rankings.m_wrkSpcForms)
                    form.Dispose();
            }
        }

        // Top Rankings on NSE: a window's ranking (its top gainers, "1.1.5.0") is laid into its rows in order, each
        // row subscribed to its contract; a shorter ranking moves the rows and empties those past it.
        [Fact]
        public void RankingsFillTheRowsWithTheRankedContracts()
        {
            Workspace rankings = Rankings();
            TopRankWatch gainers = (TopRankWatch)rankings.m_wrkSpcForms[0];
            try
            {
                // The window's handle, as when the workspace shows it (its updates come through BeginInvoke).
                Assert.NotEqual(IntPtr.Zero, gainers.Handle);
                CiRecord rank = (CiRecord)typeof(Watch).GetField("m_RankRecord", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(gainers);
                Assert.Equal("1.1.5.0", rank.p_RIC);

                Rank(rank, "2885", "1594");
                DateTime until = DateTime.Now.AddSeconds(5);
                while (Row(gainers, 2)[0] == "" && DateTime.Now < until)
                    Application.DoEvents();
                Assert.Equal(new[] { "RELIANCE", "1.1.1.2885", "1.1.1.2885" }, Row(gainers, 1));
                Assert.Equal(new[] { "INFY", "1.1.1.1594", "1.1.1.1594" }, Row(gainers, 2));

                Rank(rank, "1594");
                until = DateTime.Now.AddSeconds(5);
                while (Row(gainers, 2)[0] != "" && DateTime.Now < until)
                    Application.DoEvents();
                Assert.Equal(new[] { "INFY", "1.1.1.1594", "1.1.1.1594" }, Row(gainers, 1));
                Assert.Equal(new[] { "", "" }, Row(gainers, 2).Take(2));
            }
            finally
            {
                rankings.UnSubscribe();
                foreach (Form form in rankings.m_wrkSpcForms)
                    form.Dispose();
            }
        }
    }
}
