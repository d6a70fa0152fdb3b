using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Trading.Tests.Forms;
using Trading.Tests.Orders;
using Xunit;

namespace Trading.Tests.WatchMenu
{
    /// <summary>The watch's right-click menu and tool strip on a row, over the program session of the order tests (its symbol lists are the download centre's).</summary>
    [Collection("OMS transporter")]
    public class WatchMenuTests : IClassFixture<ProgramSession>
    {
        private readonly ProgramSession session;

        public WatchMenuTests(ProgramSession session) { this.session = session; }

        /// <summary>A watch of the workspace with the symbol lists' contracts (exchange, scrip code), added as the symbol search adds them.</summary>
        private Watch NewWatch(Workspace wsp, params string[] contracts)
        {
            Watch watch = new Watch(session.Mdi);
            watch.SetWorkSpace(wsp);
            for (int i = 0; i < contracts.Length; i += 2)
                watch.AddSelectedSymbols(MdiTrading.CurrentExchanges[contracts[i]].GetSymbolDetails(contracts[i + 1]));
            return watch;
        }

        private static void Click(Watch watch, string handler) => TheProgram.Call(watch, handler, null, EventArgs.Empty);

        // Edit > Copy (FlexToClip) writes each row's values under the header's captions: exchange, then symbol.
        [Fact]
        public void CopyWritesEachValueUnderItsCaption()
        {
            using (Watch watch = NewWatch(MdiTrading.m_ActiveWorkSpc, "NSE", "2885"))
            {
                watch.FlexToClip();
                // Copy also turns on the DDE feed, whose server only a login registers: off again, as the DDE test leaves it.
                MdiTrading.FlipDDEEnable = false;

                string[] lines = Clipboard.GetText().Split('\n');
                Assert.Equal(new[] { "Exchange", "Symbol", "Series" }, lines[0].Split('\t').Take(3));
                Assert.Equal(new[] { "NSE", "RELIANCE" }, lines[1].Split('\t').Take(2));
            }
        }

        // Chart opens the chart window on the row's contract, a future too (its underlying read from the symbol list).
        [Fact]
        public void ChartOpensOnTheRowsFuture()
        {
            Watch watch = NewWatch(MdiTrading.m_ActiveWorkSpc, "NSEFO", "35001");
            bool popOut = MdiTrading.m_ConnSettingsReader.b_ShowGraphInPopOutwindow;
            try
            {
                Click(watch, "contextmnuGraph_Click");
                Assert.True(MdiTrading.frmGrph.Visible);
                Assert.StartsWith("NSEFO - NIFTY FUTIDX 31DEC26", TheProgram.Field<ToolStripLabel>(MdiTrading.frmGrph, "tslblChartName").Text);
            }
            finally
            {
                MdiTrading.frmGrph?.Close();
                MdiTrading.m_ConnSettingsReader.b_ShowGraphInPopOutwindow = popOut;
                watch.Dispose();
            }
        }

        // Pivot shows the selected row's levels (a blank row above it leaves its key apart from its row), and a second row's
        // replace them in the open window.
        [Fact]
        public void PivotShowsTheSelectedRowsLevels()
        {
            Watch watch = NewWatch(MdiTrading.m_ActiveWorkSpc, "NSE", "1594", "NSE", "2885");
            Form pivot = null;
            try
            {
                watch.fgcMarketAll.Select(1, 0);
                Click(watch, "mnuAddRow_Click");
                watch.fgcMarketAll.Select(3, 0);
                Click(watch, "toolStripMenuItemPivot_Click");
                pivot = TheProgram.Field<Form>(watch, "objpivot");
                Assert.Equal("RELIANCE", TheProgram.Field<Label>(pivot, "lblSecurityInfo").Text);
                Assert.Equal(":  2448.20", TheProgram.Field<Label>(pivot, "lblvalpivotpointNewVal").Text);
                Assert.Equal(":  2504.10", TheProgram.Field<Label>(pivot, "lblvalthirdResistanceVal").Text);

                watch.fgcMarketAll.Select(1, 0);
                Click(watch, "toolStripMenuItemPivot_Click");
                Assert.Equal("INFY", TheProgram.Field<Label>(pivot, "lblSecurityInfo").Text);
                Assert.Equal(":  ", TheProgram.Field<Label>(pivot, "lblvalpivotpointNewVal").Text);
            }
            finally
            {
                pivot?.Close();
                watch.Dispose();
            }
        }

        // Pivot with no row selected (an empty watch) opens nothing.
        [Fact]
        public void PivotWithoutARowOpensNothing()
        {
            using (Watch watch = NewWatch(MdiTrading.m_ActiveWorkSpc))
            {
                Click(watch, "toolStripMenuItemPivot_Click");
                using (Form pivot = TheProgram.Field<Form>(watch, "objpivot"))
                    Assert.False(pivot.Visible);
            }
        }

        // Save Form Settings is offered in a docking workspace's watch only, and saves the watch's place and size.
        [Fact]
        public void SaveFormSettingsSavesADockedWatchsPlace()
        {
            string file = MdiTrading.AppPath + "\\FormProperty.xml";
            File.Delete(file);
            Watch docked = NewWatch(new Workspace(session.Mdi, "DockT", WorkSpaceStyle.STYLE_CASCADE));
            Watch split = NewWatch(MdiTrading.m_ActiveWorkSpc);
            try
            {
                // As the watch's Load does on showing it.
                TheProgram.Call(docked, "Watch_Load", null, EventArgs.Empty);
                TheProgram.Call(split, "Watch_Load", null, EventArgs.Empty);
                ToolStripMenuItem save = TheProgram.Field<ToolStripMenuItem>(docked, "saveformpropertytoolStripMenuItem1");
                Assert.True(save.Available);
                Assert.False(TheProgram.Field<ToolStripMenuItem>(split, "saveformpropertytoolStripMenuItem1").Available);
                docked.SetBounds(40, 30, 512, 321);
                // The save confirms in a message box; a timer of this thread closes it from the box's own loop.
                using (Timer closer = new Timer { Interval = 200 })
                {
                    closer.Tick += (s, e) => { foreach (Form form in Application.OpenForms) if (form.Modal) { form.Close(); break; } };
                    closer.Start();
                    save.PerformClick();
                }
                Assert.Contains("<Width>512</Width>", File.ReadAllText(file));
            }
            finally
            {
                docked.Dispose();
                split.Dispose();
                File.Delete(file);
            }
        }

        // User Comments opens on the row with the local cache off (no saved comments are read).
        [Fact]
        public void UserCommentsOpenOnTheRowWithoutTheCache()
        {
            using (frmComments comments = new frmComments())
            {
                comments.SetInitialData(ProgramSession.Row("NSE", "2885"), "Professional");
                Assert.Equal("NSE RELIANCE EQ", comments.Text);
                Assert.Equal(2, TheProgram.Field<C1.Win.C1FlexGrid.Classic.C1FlexGridClassic>(comments, "fgcComments").Rows);
            }
        }

        // Comments saved on a row mark the row of that symbol in each workspace's watch, not the row selected there.
        [Fact]
        public void UserCommentsMarkTheSymbolsRowInEachWatch()
        {
            Workspace mine = new Workspace(session.Mdi, "CommentsA", WorkSpaceStyle.STYLE_SPLITTER);
            Workspace other = new Workspace(session.Mdi, "CommentsB", WorkSpaceStyle.STYLE_SPLITTER);
            Watch commented = NewWatch(mine, "NSE", "2885", "NSE", "1594");
            Watch elsewhere = NewWatch(other, "NSE", "1594", "NSE", "2885");
            mine.m_wrkSpcForms.Add(commented);
            other.m_wrkSpcForms.Add(elsewhere);
            session.Mdi.m_Workspaces.Add(mine.m_wrkSpcName, mine);
            session.Mdi.m_Workspaces.Add(other.m_wrkSpcName, other);
            // The dialog takes its colours from the theme settings, as the program's start loads them.
            if (MdiTrading.DicTeamsettings.Count == 0)
                new ThemesSettings().LoadThemessettings();
            Timer closer = new Timer { Interval = 200 };
            closer.Tick += (s, e) => { foreach (frmComments box in Application.OpenForms.OfType<frmComments>().ToArray()) box.Close(); };
            try
            {
                commented.fgcMarketAll.Select(1, 0);
                elsewhere.fgcMarketAll.Select(1, 0);
                int corporate = elsewhere.fgcMarketAll.ColumnCollection.IndexOf("corporate");
                System.Drawing.Image infy = elsewhere.fgcMarketAll.GetCellImage(1, corporate);
                CiRecord reliance = commented.GetActiveRow();
                // As the dialog's Save leaves the row's record.
                reliance.p_SetComments = true;
                closer.Start();
                session.Mdi.setUserComments(reliance);

                Assert.NotNull(commented.fgcMarketAll.GetCellImage(1, corporate));
                Assert.NotNull(elsewhere.fgcMarketAll.GetCellImage(2, corporate));
                Assert.Same(infy, elsewhere.fgcMarketAll.GetCellImage(1, corporate));
            }
            finally
            {
                closer.Dispose();
                session.Mdi.m_Workspaces.Remove(mine.m_wrkSpcName);
                session.Mdi.m_Workspaces.Remove(other.m_wrkSpcName);
                commented.Dispose();
                elsewhere.Dispose();
            }
        }

        // Add Symbols: Enter on a symbol whose series list is empty adds nothing (and throws nothing).
        [Fact]
        public void AddSymbolsWithoutASeriesAddsNothing()
        {
            using (Watch watch = NewWatch(MdiTrading.m_ActiveWorkSpc))
            using (frmAddSymbols add = new frmAddSymbols(watch))
            {
                add.SetWatchInAddSymbol(watch, "NSE");
                int rows = watch.fgcMarketAll.Rows;
                TheProgram.Field<ComboBox>(add, "cmbSeries").Items.Clear();
                add.SymbolAdd();
                Assert.Equal(rows, watch.fgcMarketAll.Rows);
            }
        }

        // Company Info lists the download centre's company links (MI_XML_URL), and one opens the Company Profile page with
        // the row's ISIN.
        [Fact]
        public void CompanyInfoOpensTheRowsCompanyPage()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            string url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            DownloadCentre.Server centre = new DownloadCentre.Server(url, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "download"));
            centre.Start();
            Type readerType = typeof(MdiTrading).Assembly.GetType("Trading.MIXmlReader");
            readerType.GetField("m_FileName").SetValue(null, MdiTrading.AppPath + "\\config\\MIXmlReader.xml");
            Watch watch = NewWatch(MdiTrading.m_ActiveWorkSpc, "NSE", "2885");
            try
            {
                object reader = Activator.CreateInstance(readerType, true);
                readerType.GetMethod("VersionCheck").Invoke(reader, new object[] { url + "MIXmlReader.xml&ver=2" });
                MdiTrading.MICompanyInfo = (Dictionary<string, string>)readerType.GetMethod("ReadFromXml").Invoke(reader, null);
                ToolStripMenuItem info = TheProgram.Field<ToolStripMenuItem>(watch, "contextMnuCompanyInfo");
                watch.CreateMenu(info);
                Assert.Equal("Company Profile", info.DropDownItems[0].Text);
                info.DropDownItems[0].PerformClick();
                CustomerCareWsp page = (CustomerCareWsp)session.Mdi.m_Workspaces["Company Profile"].m_wrkSpcForms[0];
                Assert.Equal("http://127.0.0.1:8081/companyprofile.html?isin=INE002A01018", TheProgram.Field<string>(page, "m_URL"));
            }
            finally
            {
                session.Mdi.RemoveExistingTab("Company Profile");
                watch.Dispose();
                centre.Stop();
                File.Delete(MdiTrading.AppPath + "\\config\\MIXmlReader.xml");
            }
        }

        // Expand View widens the watch over the charts beside it (collapsed, not sized to nothing) and Restore View puts the
        // split back; Restore View is offered only once expanded.
        [Fact]
        public void ExpandViewWidensTheWatchAndRestoreViewPutsItBack()
        {
            Workspace pro = new Workspace(session.Mdi, "Professional", WorkSpaceStyle.STYLE_SPLITTER);
            pro.CreateForms(new ArrayList());
            Watch watch = pro.GetWatch();
            try
            {
                SplitContainer split = (SplitContainer)watch.Parent.Parent;
                int width = split.SplitterDistance;
                Assert.False(watch.btnCollapseAll.Available);
                watch.btnExpandAll.PerformClick();
                Assert.True(split.Panel2Collapsed);
                Assert.True(watch.btnCollapseAll.Available);
                watch.btnCollapseAll.PerformClick();
                Assert.False(split.Panel2Collapsed);
                Assert.Equal(width, split.SplitterDistance);
            }
            finally
            {
                foreach (Form form in pro.m_wrkSpcForms)
                    form.Dispose();
                pro.cForm.Dispose();
            }
        }

        // A heat-map tile dragged onto another tile goes in just before it, once, whether it came from before or after it.
        [Fact]
        public void HeatMapTileDroppedOnAnotherGoesInBeforeIt()
        {
            using (Watch watch = NewWatch(MdiTrading.m_ActiveWorkSpc))
            {
                FlowLayoutPanel flp = TheProgram.Field<FlowLayoutPanel>(watch, "flp");
                foreach (string name in new[] { "TileA", "TileB", "TileC" })
                    flp.Controls.Add(new Panel { Name = name, Size = new System.Drawing.Size(110, 60) });
                flp.PerformLayout();
                Action<string, string> drop = (dragged, onto) =>
                {
                    Control tile = flp.Controls[onto];
                    System.Drawing.Point at = watch.PointToScreen(new System.Drawing.Point(flp.Left + tile.Left + 1, flp.Top + tile.Top + 1));
                    TheProgram.Call(watch, "flp_DragDrop", flp, new DragEventArgs(new DataObject(dragged), 0, at.X, at.Y, DragDropEffects.Copy, DragDropEffects.Copy));
                    flp.PerformLayout();
                };

                drop("TileA", "TileC");
                Assert.Equal(new[] { "TileB", "TileA", "TileC" }, flp.Controls.Cast<Control>().Select(c => c.Name));
                drop("TileC", "TileB");
                Assert.Equal(new[] { "TileC", "TileB", "TileA" }, flp.Controls.Cast<Control>().Select(c => c.Name));
            }
        }

        // The research desk's address of a symbol the exchange's list does not have is none (no page to open).
        [Fact]
        public void ResearchUrlOfASymbolNotInTheListIsNone()
        {
            using (Watch watch = NewWatch(MdiTrading.m_ActiveWorkSpc))
                Assert.Equal("", watch.CheckResearchUrl("NOSUCH", "NSE"));
        }

        // A watch alert on a field checks the alerts after one of another watch: this watch's alert still fires.
        [Fact]
        public void AnotherWatchsAlertLeavesThisWatchsAlertToFire()
        {
            using (Watch other = NewWatch(MdiTrading.m_ActiveWorkSpc), watch = NewWatch(MdiTrading.m_ActiveWorkSpc))
            {
                Flip_Alert.CreateAlerts alerts = new Flip_Alert.CreateAlerts();
                Flip_Alert.AlertSet mine = new Flip_Alert.AlertSet { SetGetAlertFid = 10, SetGetAlertcondition = "G", SetGetAlertValue = 100, SetGetWorkSpaceType = "Watch", SetGetWatch = watch };
                alerts.AddAlerts(1, new Flip_Alert.AlertSet { SetGetAlertFid = 10, SetGetAlertcondition = "G", SetGetAlertValue = 100, SetGetWorkSpaceType = "Watch", SetGetWatch = other });
                alerts.AddAlerts(2, mine);
                CiRecord rec = new CiRecord { p_strScripcode = "2885" };
                rec.SetDisplayForm(watch);
                alerts.AlertCheck(rec, new CiField(10) { p_Data = "2450" });
                Assert.True(mine.SetGetAlertShow);
            }
        }
    }
}
