using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using C1.Win.C1Command;
using Xunit;

namespace Trading.Tests.Forms
{
    /// <summary>
    /// The Work Space menu, the workspace tool buttons and the tickers on the main window as LoadUI sets it up
    /// at start (no saved workspaces: the default Professional one shown).
    /// </summary>
    [Collection("WinForms")]
    public class WorkspaceMenuTests
    {
        private static MdiTrading started;

        private static MdiTrading Started()
        {
            if (started == null)
                started = Start(TheProgram.Mdi);
            return started;
        }

        private static MdiTrading Start(MdiTrading mdi)
        {
            // As LoadAll: the field lists, the status bar's time labels, the save-and-restore object made on its
            // thread, then the UI.
            mdi.loadfidEvents = new ManualResetEvent(false);
            TheProgram.Call(mdi, "CreateLoadFid");
            foreach (string label in new[] { "lblTime", "tslblServerTime" })
                typeof(MdiTrading).GetField(label, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(mdi, new ToolStripStatusLabel());
            mdi.m_saveRestore = new SaveAndRestore2(mdi);
            // The company settings' country (the download centre's: IN) chooses the default workspaces' screens.
            mdi.URL_Dict["COUNTRY"] = "IN";
            MdiTrading.savenrestore2events = new ManualResetEvent(true);
            TheProgram.Call(mdi, "LoadUI");
            return mdi;
        }

        private static string[] Tabs(MdiTrading mdi) =>
            TheProgram.Field<C1DockingTab>(mdi, "tabWorkspace").TabPages.Cast<Control>().Select(p => p.Name).ToArray();

        // Modal forms shown while the action runs, each handled (filled, answered or closed) by the given step.
        private static void WithModals(Action action, Action<Form> step)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) => { foreach (Form m in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray()) step(m); };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
        }

        // The toolbar's Add Ticker Symbols opens the ticker strip's instrument editor (the strip's panel is given at start).
        [Fact]
        public void AddTickerSymbolsOpensTheTickerStripsInstrumentEditor()
        {
            MdiTrading mdi = Started();
            string shown = null;
            WithModals(() => TheProgram.Call(mdi, "OnAddTickerSymbol_Click", null, EventArgs.Empty), m => { shown = m.GetType().Name; m.Close(); });
            Assert.Equal("AddInstruments", shown);
        }

        // View/Ticker shows the strip and arranges the workspace, also after its container was asked to close (Ctrl+F4).
        [Fact]
        public void TickerShowsTheStripAfterTheWorkspaceContainerRefusedToClose()
        {
            MdiTrading mdi = Started();
            // The container's window, as shown in the main window (a form without one is disposed by Close).
            Assert.NotEqual(IntPtr.Zero, MdiTrading.m_ActiveWorkSpc.cForm.Handle);
            MdiTrading.m_ActiveWorkSpc.cForm.Close();
            TheProgram.Call(mdi, "mnuTicker_Click", null, EventArgs.Empty);
            Assert.True(mdi.m_TickerFrm.bVisible);
            Assert.False(MdiTrading.m_ActiveWorkSpc.cForm.IsDisposed);
            TheProgram.Call(mdi, "mnuTicker_Click", null, EventArgs.Empty);
            Assert.False(mdi.m_TickerFrm.bVisible);
        }

        // The start workspace is toggled off by its menu item (not shown in a second tab of the same name).
        [Fact]
        public void ProfessionalMenuItemRemovesTheStartWorkspacesTab()
        {
            MdiTrading mdi = Started();
            TheProgram.Call(mdi, "mnuClassic_Click", null, EventArgs.Empty);
            TheProgram.Call(mdi, "mnuProfessional_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { "Classic" }, Tabs(mdi));
            TheProgram.Call(mdi, "mnuProfessional_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { "Classic", "Professional" }, Tabs(mdi));
        }

        // Each watch of the Sector Wise workspace offers the main sectors of config\SecuritySector_Subsector.txt.
        [Fact]
        public void SectorWiseWorkspaceWatchesOfferTheSectors()
        {
            MdiTrading mdi = Started();
            TheProgram.Call(mdi, "mnuSectorWiseWorkspace_Click", null, EventArgs.Empty);
            try
            {
                Assert.Equal(6, mdi.m_Workspaces["Sector"].m_wrkSpcForms.Count);
                foreach (Watch watch in mdi.m_Workspaces["Sector"].m_wrkSpcForms)
                    Assert.Equal(new[] { "Banks", "Energy", "Information Technology" }, watch.btnAddSector.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
            }
            finally
            {
                TheProgram.Call(mdi, "mnuSectorWiseWorkspace_Click", null, EventArgs.Empty);
            }
        }

        // New Custom Workspace (the wizard with a name and a market watch) shows it in a tab and the custom workspace
        // menu; Delete Workspace, answered Yes, removes it and falls back to Classic.
        [Fact]
        public void NewCustomWorkspaceIsShownAndDeleteWorkspaceRemovesIt()
        {
            MdiTrading mdi = Started();
            WithModals(() => TheProgram.Call(mdi, "mnuCustomWorkspaceCreate_Click", null, EventArgs.Empty), m =>
            {
                CreateWorkspace wizard = (CreateWorkspace)m;
                wizard.Controls.Find("txtWorkspaceName", true)[0].Text = "Mine";
                ((CheckBox)wizard.Controls.Find("chkMarket", true)[0]).Checked = true;
                wizard.ButtonNextClick();
            });
            Assert.Equal("Mine", Tabs(mdi).Last());
            Assert.Equal("Mine", MdiTrading.m_ActiveWorkSpc.GetName());
            ToolStripMenuItem custom = TheProgram.Field<ToolStripMenuItem>(mdi, "mnuCustomWorkspace");
            Assert.Equal(new[] { "Mine" }, custom.DropDownItems.Cast<ToolStripItem>().Select(i => i.Name));

            WithModals(() => TheProgram.Call(mdi, "mnuDelete_Click", null, EventArgs.Empty),
                m => m.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(c.Controls.Cast<Control>())).OfType<Button>().First(b => b.Text.Replace("&", "") == "Yes").PerformClick());
            Assert.DoesNotContain("Mine", Tabs(mdi));
            Assert.False(mdi.m_Workspaces.ContainsKey("Mine"));
            Assert.Empty(custom.DropDownItems);
        }

        // File / Import Workspaces of the profile file itself is refused and leaves the file as it was.
        [Fact]
        public void ImportOfTheProfileFileItselfIsRefused()
        {
            MdiTrading mdi = Started();
            string profile = Path.GetFullPath(SaveAndRestore2.m_FileNameSave);
            bool saved = File.Exists(profile);
            if (!saved)
                File.WriteAllText(profile, "saved workspaces");
            byte[] before = File.ReadAllBytes(profile);
            int boxes = 0;
            // The file dialog given the profile file; a question answered Yes the first time (to replace the profile), No after.
            WithModals(() => TheProgram.Call(mdi, "mnuImport_Click", null, EventArgs.Empty), m =>
            {
                Control[] all = m.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(c.Controls.Cast<Control>())).ToArray();
                Button open = all.OfType<Button>().FirstOrDefault(b => b.Text == "Open");
                if (open != null)
                {
                    all.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = profile;
                    open.PerformClick();
                    return;
                }
                m.DialogResult = boxes++ == 0 ? DialogResult.Yes : DialogResult.No;
            });
            try
            {
                Assert.Equal(1, boxes);
                Assert.Equal(before, File.ReadAllBytes(profile));
            }
            finally
            {
                if (!saved)
                    File.Delete(profile);
            }
        }

        // The tabs come back at start (LoadUI) in their saved order, not in the order the workspaces are saved.
        [Fact]
        public void SavedTabsComeBackInTheirOrder()
        {
            Workspace active = MdiTrading.m_ActiveWorkSpc;
            Connection settings = MdiTrading.m_ConnSettingsReader;
            MdiTrading first = Start(new MdiTrading());
            string profile = Path.GetFullPath(SaveAndRestore2.m_FileNameSave);
            try
            {
                // Professional's tab moved after Classic's; Professional stays the first workspace saved.
                TheProgram.Call(first, "mnuClassic_Click", null, EventArgs.Empty);
                TheProgram.Call(first, "mnuProfessional_Click", null, EventArgs.Empty);
                TheProgram.Call(first, "mnuProfessional_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "Classic", "Professional" }, Tabs(first));
                first.SaveWorkSpaces(false, false);

                Assert.Equal(new[] { "Classic", "Professional" }, Tabs(Start(new MdiTrading())));
            }
            finally
            {
                File.Delete(profile);
                MdiTrading.m_ActiveWorkSpc = active;
                MdiTrading.m_ConnSettingsReader = settings;
            }
        }
    }
}
