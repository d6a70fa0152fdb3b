using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid.Classic;

namespace Trading
{
    /// <summary>
    /// One window of the Top Rankings workspace: a watch in ranking mode (Watch.SubscribeNewRIC),
    /// showing one category (top gainers, losers, volume ...) of one exchange.
    /// </summary>
    public class TopRankWatch : Watch
    {
        public TopRankWatch()
            : base(Application.OpenForms.OfType<MdiTrading>().FirstOrDefault())
        {
            // Workspace finds the window in a splitter panel by this name.
            this.Name = "TopRankWatch";
        }

        public C1FlexGridClassic fgcTopRanking
        {
            get { return fgcMarketAll; }
        }

        public ToolStrip tstripTopRanking
        {
            get { return tstripClassic; }
        }

        /// <summary>
        /// A ranking list is fixed by the server: only the caption labels stay on the tool strips
        /// (the category's on tsSector).
        /// </summary>
        public void hideMore()
        {
            foreach (ToolStrip strip in new[] { tstripClassic, tsSector })
                foreach (ToolStripItem item in strip.Items)
                {
                    item.Visible = item is ToolStripLabel;
                }
        }
    }
}
