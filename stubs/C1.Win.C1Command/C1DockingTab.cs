// Stand-in for ComponentOne C1DockingTab / C1DockingTabPage(s): a TabControl whose pages are C1DockingTabPage.
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace C1.Win.C1Command
{
    public enum TabStyleEnum { Default, Office2003 }

    public enum ButtonLayoutEnum { Rectangle, TextOnRight }

    public class C1DockingTabPage : TabPage
    {
    }

    public class C1DockingTabPages : IEnumerable
    {
        private readonly TabControl.TabPageCollection pages;

        internal C1DockingTabPages(TabControl.TabPageCollection pages) { this.pages = pages; }

        public int Count { get { return pages.Count; } }

        public C1DockingTabPage this[int index] { get { return (C1DockingTabPage)pages[index]; } }

        /// <summary>A page already in the collection moves to index.</summary>
        public void Insert(int index, C1DockingTabPage page)
        {
            pages.Remove(page);
            pages.Insert(index, page);
        }

        public void Remove(C1DockingTabPage page) { pages.Remove(page); }

        /// <summary>Enumerates a copy, so pages can be moved while enumerating.</summary>
        public IEnumerator GetEnumerator() { return pages.Cast<TabPage>().ToArray().GetEnumerator(); }
    }

    public class C1DockingTab : TabControl, ISupportInitialize
    {
        public TabStyleEnum TabStyle { get; set; }

        public ButtonLayoutEnum TabLayout { get; set; }

        public bool Animate { get; set; }

        public bool CanMoveTabs { get; set; }

        public StringAlignment AlignTabs { get; set; }

        public new C1DockingTabPages TabPages { get { return new C1DockingTabPages(base.TabPages); } }

        public new C1DockingTabPage SelectedTab
        {
            get { return (C1DockingTabPage)base.SelectedTab; }
            set { base.SelectedTab = value; }
        }

        public void BeginInit() { }

        public void EndInit() { }
    }
}
