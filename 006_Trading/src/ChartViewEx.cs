/*
 * Wraps a chart view in a container control that adds a top toolbar and a context menu, both
 * filled mostly with buttons and menu items that the chart view itself exposes. The constructor
 * builds the chart, then the toolbar, then the menu, and only then hands the finished menu to the
 * chart. The public methods pass symbol, template and chart loading straight to the chart view.
 * SetSymbol also updates a label on the toolbar. Saving is offered as a Template/Chart choice on
 * both the toolbar and the menu.
 */
using System;
using System.Windows.Forms;
using Charts;
using ChartsData;
using System.Drawing;

namespace Trading
{
    public class ChartViewEx : Control
    {
        /// <summary>
        /// The inner chart that every toolbar and menu action ends up calling.
        /// </summary>
        ChartView cv = new ChartView();
        ToolStrip ts = new ToolStrip();
        ContextMenuStrip menu = new ContextMenuStrip();
        /// <summary>
        /// The toolbar label for the current symbol; it stays blank until SetSymbol is called.
        /// </summary>
        private ToolStripMenuItem symbolItem = new ToolStripMenuItem();

        public ChartViewEx()
        {
            // The Fill-docked chart is added before the Top-docked toolbar so that the toolbar
            // takes the top strip first and the chart fills what is left.
            addChartView();
            Controls.Add(layoutToolStrip());
            mkMenu();
            // The menu is fully populated before the chart receives it.
            cv.SetContextMenu(menu);
        }

        public ContextMenuStrip Menu
        {
            get { return menu; }
        }

        public void SetSymbol(ChartSymbol symbol)
        {
            cv.SetSymbol(symbol);
            // The symbol must not be null, because ToString is called on it after the chart has
            // already been given it.
            symbolItem.Text = symbol.ToString().Trim();
            symbolItem.ForeColor = Color.Red;
        }

        public void LoadTemplate(string name)
        {
            cv.LoadTemplate(name);
        }

        private void mkMenu()
        {
            // This replaces the drop-down of the chart's own save menu item with a Template/Chart
            // choice.
            menu.Items.Add(mkSaveMenuItem());
            menu.Items.Add(new ToolStripSeparator());
            menu.Items.Add(cv.ChangePeriodsMenuItem);
            menu.Items.Add(cv.LogScaleMenuItem);
            menu.Items.Add(new ToolStripSeparator());
            menu.Items.Add(cv.OverlayMenuItem);
            menu.Items.Add(cv.CompareMenuItem);
            menu.Items.Add(cv.IndicatorsMenuItem);
            menu.Items.Add(new ToolStripSeparator());
            menu.Items.Add(cv.ToolsMenuItem);
            menu.Items.Add(cv.CrossHairMenuItem);
            menu.Items.Add(new ToolStripSeparator());
            menu.Items.Add(cv.ZoomInMenuItem);
            menu.Items.Add(cv.ZoomOutMenuItem);
            menu.Items.Add(cv.ZoomResetMenuItem);
            menu.Items.Add(new ToolStripSeparator());
            menu.Items.Add(cv.SettingsMenuItem);
        }

        private void addChartView()
        {
            cv.Dock = DockStyle.Fill;
            Controls.Add(cv);
        }

        private Control layoutToolStrip()
        {
            ts.GripStyle = ToolStripGripStyle.Hidden;
            ts.Dock = DockStyle.Top;
            ts.Items.Add(symbolItem);
            ts.Items.Add(new ToolStripSeparator());
            ts.Items.Add(mkSaveButton());
            ts.Items.Add(new ToolStripSeparator());
            ts.Items.Add(cv.ChangePeriodsButton);
            ts.Items.Add(cv.LogScaleButton);
			ts.Items.Add(new ToolStripSeparator());
            ts.Items.Add(cv.IndicatorsButton);
            ts.Items.Add(new ToolStripSeparator());
            // The toolbar gets its own overlay drop-down whose items pass clicks to the overlay
            // menu's items, because a WinForms item can be owned by only one of the two strips.
            ts.Items.Add(mkOverlayButton());
            ts.Items.Add(new ToolStripSeparator());
            ts.Items.Add(cv.ToolsButton);
            ts.Items.Add(cv.CrossHairButton);
            ts.Items.Add(new ToolStripSeparator());
            ts.Items.Add(cv.ZoomResetButton);
            ts.Items.Add(cv.ZoomOutButton);
            ts.Items.Add(cv.ZoomInButton);
            ts.Items.Add(new ToolStripSeparator());
            ts.Items.Add(cv.SettingsButton);
            return ts;
        }

        private ToolStripItem mkSaveButton()
        {
            ToolStripDropDownButton button = cv.SaveButton;
            // A new drop-down is built here, separate from the context menu's, because a WinForms
            // item can belong to only one owner.
            button.DropDown = mkSaveMenu();
            return button;
        }

        private ToolStripItem mkOverlayButton()
        {
            ToolStripMenuItem source = cv.OverlayMenuItem;
            var button = new ToolStripDropDownButton(source.Text, source.Image);
            button.ToolTipText = source.ToolTipText;
            // This copies the overlay items that exist when the toolbar is built, so items added
            // to the source menu later do not appear here.
            foreach (ToolStripItem item in source.DropDownItems)
            {
                ToolStripItem menuItem = item;
                if (item is ToolStripSeparator)
                    button.DropDownItems.Add(new ToolStripSeparator());
                else
                    button.DropDownItems.Add(item.Text, item.Image, (s, e) => menuItem.PerformClick());
            }
            return button;
        }

        private ToolStripItem mkSaveMenuItem()
        {
            ToolStripMenuItem item = cv.SaveMenuItem;
            item.DropDown = mkSaveMenu();
            return item;
        }

        /// <summary>
        /// Each call returns new Template and Chart items, wired to SaveTemplate and SaveChart
        /// respectively.
        /// </summary>
        private ToolStripDropDown mkSaveMenu()
        {
            var dropDown = new ToolStripDropDownMenu();
            var mt = new ToolStripMenuItem();
            mt.Text = "Template";
            mt.Click += new EventHandler(mt_Click);
            dropDown.Items.Add(mt);
            var mc = new ToolStripMenuItem();
            mc.Text = "Chart";
            mc.Click += new EventHandler(mc_Click);
            dropDown.Items.Add(mc);
            return dropDown;
        }

        void mc_Click(object sender, EventArgs e)
        {
            cv.SaveChart();
        }

        void mt_Click(object sender, EventArgs e)
        {
            cv.SaveTemplate();
        }

        public void LoadChart(string name)
        {
            cv.LoadChart(name);
        }
    }
}
