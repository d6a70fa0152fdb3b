using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Trading.Tests.Orders;
using Xunit;

namespace Trading.Tests.Forms
{
    /// <summary>
    /// File / New Workspace over the program session of the order tests (its symbol lists and indices are the download
    /// centre's).
    /// </summary>
    [Collection("OMS transporter")]
    public class NewWorkspaceTests : IClassFixture<ProgramSession>
    {
        private readonly ProgramSession session;

        public NewWorkspaceTests(ProgramSession session) { this.session = session; }

        private static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true).First();

        // File > New Workspace: the wizard's choices made and Next pressed on each page, one page a tick.
        private void NewWorkspace(Action<CreateWorkspace> choose)
        {
            System.Windows.Forms.Timer steps = new System.Windows.Forms.Timer { Interval = 200 };
            steps.Tick += (s, e) =>
            {
                foreach (CreateWorkspace wizard in Application.OpenForms.OfType<CreateWorkspace>().ToArray())
                {
                    choose(wizard);
                    wizard.ButtonNextClick();
                }
            };
            steps.Start();
            session.Mdi.CreateCustomWorkspace();
            steps.Dispose();
        }

        // The download centre's index files where the program keeps the downloaded ones, read as the start reads them.
        private static void LoadIndexFiles()
        {
            foreach (string file in new[] { "Index_File.txt", "SecurityIndex.txt" })
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "download", file), Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config", file), true);
            MdiTrading.setindexevents = new ManualResetEvent(false);
            ExchangeHelper.SetIndexNames();
        }

        // The wizard of the Index type (NSE, NIFTY, a market watch) makes the index workspace: "NSE-NIFTY" in a tab and
        // under the Index Workspace menu, its watch holding the index's members.
        [Fact]
        public void IndexTypeMakesTheIndexWorkspace()
        {
            LoadIndexFiles();
            NewWorkspace(wizard =>
            {
                Find<RadioButton>(wizard, "rdbtnIndexWsp").Checked = true;
                Find<CheckBox>(wizard, "chkMarket").Checked = true;
            });

            Workspace index = session.Mdi.m_Workspaces["NSE-NIFTY"];
            Assert.True(index.m_bCustomIndex);
            Assert.Equal(new[] { "NSE-NIFTY" }, TheProgram.Field<ToolStripMenuItem>(session.Mdi, "mnuIndexWorkspace").DropDownItems.Cast<ToolStripItem>().Select(i => i.Name));
            Assert.Contains("RELIANCE", index.GetWatch().m_arDispRecords.Values.Select(r => r.p_strName));
        }

        // An index workspace (NSE, NIFTY, a market watch) shown while its venue is not loaded gets no data; shown again
        // once the venue is there, its watch holds the index's members.
        [Fact]
        public void IndexWorkspaceShownAgainAfterAFailedSubscribeGetsItsMembers()
        {
            LoadIndexFiles();
            Workspace index = new Workspace(session.Mdi, "NSE-NIFTY-again", WorkSpaceStyle.STYLE_SPLITTER) { m_bCustomIndex = true, m_bVenue = "NSE", m_bIndex = "NIFTY" };
            index.CreateForms(new System.Collections.ArrayList { "Watch" });
            ExchangeHelper nse = MdiTrading.CurrentExchanges["NSE"];
            MdiTrading.CurrentExchanges.Remove("NSE");
            try
            {
                index.Subscribe();
            }
            finally
            {
                MdiTrading.CurrentExchanges["NSE"] = nse;
            }
            Assert.Empty(index.GetWatch().m_arDispRecords);

            index.Subscribe();

            Assert.Contains("RELIANCE", index.GetWatch().m_arDispRecords.Values.Select(r => r.p_strName));
        }

        // Conditional Workspace offers the symbol list's numeric columns (kept as text there) and finds the contracts
        // whose closing rate is over 2000.
        [Fact]
        public void ConditionalWorkspaceFindsTheContractsOverAClosingRate()
        {
            using (AddConditionalWap dialog = new AddConditionalWap(session.Mdi))
            {
                Find<ComboBox>(dialog, "cmbExchange").SelectedItem = "NSE";
                ComboBox field = Find<ComboBox>(dialog, "cmbField");
                Assert.Contains("MarketLot", field.Items.Cast<string>());
                Assert.DoesNotContain("SecurityName", field.Items.Cast<string>());
                Find<TextBox>(dialog, "txtName").Text = "Over2000";
                field.SelectedItem = "ClosingRate";
                Find<TextBox>(dialog, "txtValue").Text = "2000";
                TheProgram.Call(dialog, "btnCreate_Click", null, EventArgs.Empty);

                Assert.True(dialog.bCreated);
                Assert.Equal(new[] { "RELIANCE", "TCS" }, dialog.m_CWspCiRecordList.Select(r => r.p_strName));
            }
        }

        // A Mutual Fund workspace of the Splitter style (the wizard skips its windows page) gets its watch.
        [Fact]
        public void MutualFundSplitterWorkspaceHasItsWatch()
        {
            NewWorkspace(wizard =>
            {
                Find<RadioButton>(wizard, "rdbtnMFWsp").Checked = true;
                Find<RadioButton>(wizard, "rdbSplitter").Checked = true;
                Find<TextBox>(wizard, "txtWorkspaceName").Text = "MFSplit";
            });

            Workspace mf = session.Mdi.m_Workspaces["MFSplit"];
            Assert.True(mf.m_bCustomMF);
            Assert.NotNull(mf.GetWatch());
        }

        // The windows a new user's workspace opens (Order Status, its saved layouts naming no theme) leave the theme
        // in force one of the schemes that ApplyThemes looks up.
        [Fact]
        public void NewUsersWindowsLeaveAThemeApplyThemesFinds()
        {
            if (MdiTrading.DicTeamsettings.Count == 0)
                new ThemesSettings().LoadThemessettings();
            using (OrderStatus book = new OrderStatus(session.Mdi))
                book.OrderStatus_Load(null, EventArgs.Empty);

            Assert.Contains(MdiTrading.strThemes, MdiTrading.DicTeamsettings.Keys);
        }
    }
}
