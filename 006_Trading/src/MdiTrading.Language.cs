/*
 * Switches the main window and the forms it holds to right-to-left Arabic presentation, and
 * handles several main-window menu and shutdown duties. ArabicLanguage sets the thread UI culture
 * and rebuilds the shared static resource manager. It then calls changeFormLayout, which reflects
 * over a form's fields, mirrors layouts, reloads text from resource keys built from form and
 * control names, and recurses into child forms and workspace forms. The remaining members build
 * the title text from the user role and configuration entries, open the bhav copy and system
 * information windows, and run the closing sequence, which saves alerts and last-traded-price
 * tables to text files before logging out.
 */
using System;
using System.Drawing;
using System.IO;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Resources;
using System.Globalization;
using System.Threading;
using System.Linq;
using System.Timers;

using Trading;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Classic;
using C1.Win.C1Chart;
using Microsoft.Win32;
using System.Management;
using IBSplash;

using C1.Win.C1Command;



namespace Trading
{
    public partial class MdiTrading : System.Windows.Forms.Form
    {
        /// <summary>
        /// The order of steps matters here. The culture is set before any resource lookup, the
        /// active workspace is hidden while every form is relaid out, and only afterwards is it
        /// shown again and the visible forms restacked.
        /// </summary>
        public void ArabicLanguage()
        {
            // msgOptions is passed to MessageBox.Show in OnMdiFrmClosing, so from now on that
            // confirmation box reads right to left.
            msgOptions = System.Windows.Forms.MessageBoxOptions.RtlReading;
            mnuTicker_Click(null, null);
            Arabic = true;
            // ResourceManager.GetString without a culture argument uses the current thread's UI
            // culture, so this must come before every GetString call below. Only the calling
            // thread is affected.
            ChangeCurrentThreadUICulture(new System.Globalization.CultureInfo("ar-SA"));
            // resources is read elsewhere as MdiTrading.resources. Replacing it here changes the
            // lookups for every form that changeFormLayout touches.
            resources = new ResourceManager(this.GetType());
            // Disabling the Arabic item stops the same switch from running a second time while
            // Arabic is already active.
            mnuArabic.Enabled = false;
            mnuEnglish.Enabled = true;
            if (m_ActiveWorkSpc != null)
                m_ActiveWorkSpc.Hide(m_ActiveWorkSpc);
            tabWorkspace.AlignTabs = StringAlignment.Far;
            tabWorkspace.TabLayout = ButtonLayoutEnum.TextOnRight;
            // Passing true mirrors this form. Through its fields, the call also reaches its child
            // forms and every form in the workspace dictionary.
            changeFormLayout(this, true);
            // This runs after the culture change so that the tab captions come from the Arabic
            // resources.
            ChangeTab();
            mnuAboutTerminal.Text = MdiTrading.resources.GetString("About") + MdiTrading.AppName;
            m_ConnSettingsReader.SetLanguage();
            mnuTicker_Click(null, null);
            if (m_ActiveWorkSpc != null)
                m_ActiveWorkSpc.Show(m_ActiveWorkSpc);
            // Keyboard focus returns to the market watch grid of the active workspace, if one
            // exists.
            if (m_ActiveWorkSpc != null)
                if (m_ActiveWorkSpc.m_frmWatch != null)
                    m_ActiveWorkSpc.m_frmWatch.fgcMarketAll.Focus();
            // This restacks the visible child forms, which the relayout may have reordered.
            ShowActiveForms();
        }

        private void mnuArabic_Click(object sender, EventArgs e)
        {
            ArabicLanguage();
        }

        /// <summary>
        /// Collects the visible child forms from the end of Controls toward index 0, then brings
        /// each one to front in that order, so the stacking order is reapplied. For example, with
        /// visible forms at indexes 0 and 2, the array holds [form2, form0]; form2 comes forward
        /// first, then form0, which ends on top as before.
        /// </summary>
        public void ShowActiveForms()
        {
            // The array is sized for all controls, not just forms, so its tail stays null past the
            // last visible form.
            Control[] ctrl = new Control[this.Controls.Count];
            int j = 0;
            for (int i = this.Controls.Count - 1; i > -1; i--)
            {
                if (this.Controls[i] is Form)
                {
                    if (this.Controls[i].Visible)
                    {
                        ctrl[j] = this.Controls[i];
                        j++;
                    }
                }
            }
            foreach (Control c in ctrl)
            {
                // The first null slot marks the end of the collected forms. The rest of the array
                // is empty.
                if (c == null)
                    return;

                c.BringToFront();
                c.Focus();

            }
            return;
        }

        /// <summary>
        /// Moves pages around and relabels them. Each pass takes whatever page is currently first
        /// and inserts it at a target index that starts at the last position and drops by one per
        /// pass, so with three pages the targets are 2, 1 and 0.
        /// </summary>
        public void ChangeTab()
        {
            // The selected page is saved here and restored at the end, so the reordering does not
            // change which tab the user sees.
            C1DockingTabPage tabPageSelected = this.tabWorkspace.SelectedTab;
            int tabPageCount = this.tabWorkspace.TabPages.Count - 1;

            foreach (C1DockingTabPage tabI in this.tabWorkspace.TabPages)
            {
                C1DockingTabPage tabPage = this.tabWorkspace.TabPages[0];
                string name = tabPage.Text;
                this.tabWorkspace.TabPages.Insert(tabPageCount, tabPage);
                tabPageCount = tabPageCount - 1;
                // The page's Name is the resource key. When no entry exists, the page keeps the
                // text it had before the move.
                string message = resources.GetString(tabPage.Name);
                if (message != null)
                {
                    tabPage.Text = message;
                }
                else
                {
                    tabPage.Text = name;
                }
            }

            this.tabWorkspace.SelectedTab = tabPageSelected;

        }

        /// <summary>
        /// Applies right-to-left (right true) or left-to-right layout to one form. It first mirrors
        /// and retitles the form, then reads the instance fields that reflection returns for the
        /// form's type and handles each field value by its runtime type: it recurses into child
        /// forms, mirrors container children, reloads text and reverses grid columns. Finally it
        /// calls refresh methods specific to the form's type. Text keys are usually the form's Name
        /// followed by the control's Name.
        /// </summary>
        public void changeFormLayout(Form form, bool right)
        {
            try
            {
                // This is paired with ResumeLayout in the finally block, so layout resumes even
                // when a lookup throws.
                form.SuspendLayout();
                if (right)
                    form.RightToLeft = RightToLeft.Yes;
                else
                    form.RightToLeft = RightToLeft.No;

                form.RightToLeftLayout = right;

                // The main window and the about box keep their current titles. Every other form
                // gets the entry keyed "<form name>.Text".
                if (form.Name != "MdiTrading" && form.Name != "AboutBoxForm")
                {
                    form.Text = MdiTrading.resources.GetString(form.Name + ".Text");
                }
                // For a form, the container control is normally the form itself, so the fields
                // read below are the form's own fields.
                ContainerControl containerParent = (ContainerControl)form.GetContainerControl();
                System.Reflection.FieldInfo[] fieldInfos1 = containerParent.GetType().GetFields(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public);
                for (int idx = 0; idx < fieldInfos1.Length; idx++)
                {
                    // A null field value fails every type test below and falls through without
                    // effect.
                    object control = (object)fieldInfos1[idx].GetValue(containerParent);
                    string name = fieldInfos1[idx].Name;
                    // The ticker form is skipped entirely, so its layout is not changed here.
                    if (control is TickerForm)
                    {
                        continue;
                    }

                    // Child forms are recursed into only when their layout differs from the
                    // target. This also prevents endless recursion when forms hold fields that
                    // point at each other. The main window and the splash screen are never
                    // recursed into.
                    if (control is Form)
                    {
                        System.Windows.Forms.Form frmI = (System.Windows.Forms.Form)control;
                        if (frmI is MdiTrading)
                            continue;
                        if (frmI.RightToLeftLayout != right)
                        {

                            if (frmI is SplashScreen)
                                continue;

                            changeFormLayout(frmI, right);
                        }
                        continue;
                    }

                    // The key joins the form name and the item name. For a form "F" and an item
                    // "mnuX", the key is "FmnuX".
                    if (control is System.Windows.Forms.ToolStripMenuItem)
                    {
                        System.Windows.Forms.ToolStripMenuItem ItemI = (System.Windows.Forms.ToolStripMenuItem)control;
                        ItemI.Text = MdiTrading.resources.GetString(form.Name + ItemI.Name);
                        continue;
                    }
                    if (control is System.Windows.Forms.DateTimePicker)
                    {
                        System.Windows.Forms.DateTimePicker dtpI = (System.Windows.Forms.DateTimePicker)control;
                        dtpI.RightToLeftLayout = right;
                        continue;
                    }

                    // Only the alerts list form translates combo box items. Each item's own text
                    // is the key, and an item keeps its text when no entry exists. The selection
                    // is cleared and the translated copies replace the originals.
                    if (control is System.Windows.Forms.ComboBox)
                    {
                        if (form is ShowAllAlerts)
                        {
                            System.Windows.Forms.ComboBox cb = (System.Windows.Forms.ComboBox)control;
                            object[] list = new object[cb.Items.Count];
                            int j = 0;
                            cb.SelectedItem = null;
                            foreach (object o in cb.Items)
                            {
                                string s = o.ToString();
                                string msg = MdiTrading.resources.GetString(s);
                                if (msg != null)
                                {
                                    list[j++] = msg;
                                }
                                else
                                {
                                    list[j++] = s;
                                }
                            }
                            cb.Items.Clear();
                            for (int i = 0; i < j; i++)
                                cb.Items.Add(list[i]);
                        }
                        continue;
                    }
                    // Each child is mirrored horizontally with newLeft = width − (left +
                    // childWidth). In a 300-wide box, a 100-wide child at Left 20 moves to 180.
                    // This runs whatever the value of right, so a second call flips the children
                    // back.
                    if (control is System.Windows.Forms.GroupBox)
                    {
                        System.Windows.Forms.GroupBox grpBoxI = (System.Windows.Forms.GroupBox)control;
                        int controlCount = grpBoxI.Controls.Count;
                        for (int j = 0; j < controlCount; j++)
                        {
                            grpBoxI.Controls[j].Left = grpBoxI.Width - (grpBoxI.Controls[j].Left + grpBoxI.Controls[j].Width);
                        }
                        // Order forms build the key from the box name and its current caption.
                        // Other forms build it from the form name and the box name.
                        if (form is OrderBSE || form is OrderNSE)
                        {
                            grpBoxI.Text = MdiTrading.resources.GetString(grpBoxI.Name + grpBoxI.Text);
                        }
                        else
                        {
                            grpBoxI.Text = MdiTrading.resources.GetString(form.Name + grpBoxI.Name);
                        }

                        continue;
                    }
                    // Panels get the same horizontal mirroring as group boxes, but their text is
                    // not translated.
                    if (control is System.Windows.Forms.Panel)
                    {

                        System.Windows.Forms.Panel pnlI = (System.Windows.Forms.Panel)control;
                        int controlCount = pnlI.Controls.Count;
                        for (int j = 0; j < controlCount; j++)
                        {
                            pnlI.Controls[j].Left = pnlI.Width - (pnlI.Controls[j].Left + pnlI.Controls[j].Width);
                        }
                        continue;
                    }
                    if (control is System.Windows.Forms.ToolStripLabel)
                    {
                        System.Windows.Forms.ToolStripLabel m_tool = (System.Windows.Forms.ToolStripLabel)control;

                        if (right)
                            m_tool.RightToLeft = RightToLeft.Yes;
                        else
                            m_tool.RightToLeft = RightToLeft.No;

                        // The sector and market-all labels are excluded here. On a Watch form they
                        // are rewritten after the grid handling by addSectorNames or
                        // SetToolStripLabel.
                        if (!(m_tool.Name.Equals("tslblSector")) && !(m_tool.Name.Equals("tslMarketALL")))
                        {
                            string name1 = MdiTrading.resources.GetString(form.Name + m_tool.Name);
                            // The label keeps its existing text and tooltip when the lookup finds
                            // nothing.
                            if (name1 != null)
                            {
                                m_tool.ToolTipText = name1;
                                m_tool.Text = name1;
                            }
                        }
                        continue;
                    }
                    if (control is System.Windows.Forms.ToolStripButton)
                    {
                        System.Windows.Forms.ToolStripButton m_Button = (System.Windows.Forms.ToolStripButton)control;
                        // With this flag set, the button's image is flipped whenever the strip is
                        // right to left.
                        m_Button.RightToLeftAutoMirrorImage = right;
                        m_Button.ToolTipText = MdiTrading.resources.GetString(form.Name + m_Button.Name);
                        m_Button.Text = MdiTrading.resources.GetString(form.Name + m_Button.Name);
                        continue;
                    }
                    // The general settings tree gives each top-level node the entry keyed by the
                    // application name, and gives its children entries keyed by the form name and
                    // node name. The shortcut tree uses each node's Name alone as the key, down to
                    // four levels. Deeper nodes keep their text.
                    if (control is TreeView)
                    {
                        TreeView tv = (TreeView)control;
                        tv.RightToLeftLayout = right;

                        if (tv.Name == "treeGeneralSettings")
                        {
                            tv.Nodes[0].Text = MdiTrading.resources.GetString(MdiTrading.AppName);
                            for (int i = 0; i < tv.Nodes.Count; i++)
                            {

                                tv.Nodes[i].Text = MdiTrading.resources.GetString(MdiTrading.AppName);
                                for (int j = 0; j < tv.Nodes[i].Nodes.Count; j++)
                                    tv.Nodes[i].Nodes[j].Text = MdiTrading.resources.GetString(form.Name + tv.Nodes[i].Nodes[j].Name);
                            }
                        }
                        else if (tv.Name == "shortcutTreeVw")
                        {
                            for (int i = 0; i < tv.Nodes.Count; i++)
                            {
                                tv.Nodes[i].Text = MdiTrading.resources.GetString(tv.Nodes[i].Name);
                                for (int j = 0; j < tv.Nodes[i].Nodes.Count; j++)
                                {
                                    tv.Nodes[i].Nodes[j].Text = MdiTrading.resources.GetString(tv.Nodes[i].Nodes[j].Name);
                                    for (int k = 0; k < tv.Nodes[i].Nodes[j].Nodes.Count; k++)
                                    {
                                        tv.Nodes[i].Nodes[j].Nodes[k].Text = MdiTrading.resources.GetString(tv.Nodes[i].Nodes[j].Nodes[k].Name);
                                        for (int l = 0; l < tv.Nodes[i].Nodes[j].Nodes[k].Nodes.Count; l++)
                                        {
                                            tv.Nodes[i].Nodes[j].Nodes[k].Nodes[l].Text = MdiTrading.resources.GetString(tv.Nodes[i].Nodes[j].Nodes[k].Nodes[l].Name);
                                        }
                                    }
                                }
                            }
                        }

                        continue;
                    }
                    if (control is ContextMenuStrip)
                    {
                        ContextMenuStrip menuText = (ContextMenuStrip)control;
                        // In right-to-left mode the freeze and unfreeze column commands are
                        // hidden. This matches the Watch grid further down, which gets no frozen
                        // columns in that mode.
                        if (menuText.Name.Equals("contextMenuWatch"))
                        {
                            if (right)
                            {
                                menuText.Items["contextMnuFreezeColumn"].Visible = false;
                                menuText.Items["contextMnuUnfreezeColumn"].Visible = false;
                            }
                            else
                            {
                                menuText.Items["contextMnuFreezeColumn"].Visible = true;
                                menuText.Items["contextMnuUnfreezeColumn"].Visible = true;
                            }
                        }
                        continue;
                    }
                    // Only the direction of the status labels changes. Their text is left alone.
                    if (control is System.Windows.Forms.StatusStrip)
                    {
                        System.Windows.Forms.StatusStrip strip = (System.Windows.Forms.StatusStrip)control;
                        foreach (System.Windows.Forms.ToolStripStatusLabel label in strip.Items)
                        {
                            if (right)
                                label.RightToLeft = RightToLeft.Yes;
                            else
                                label.RightToLeft = RightToLeft.No;
                        }
                        continue;
                    }

                    // Frozen columns are cleared before the columns are moved. The loop runs once
                    // per column, each time moving the current first column to index i, with i
                    // going from last to 0. A, B, C becomes B, C, A, then C, B, A, so the column
                    // order is reversed.
                    if (control is C1FlexGridClassic)
                    {
                        C1FlexGridClassic m_grid = (C1FlexGridClassic)control;
                        m_grid.FrozenCols = 0;
                        if (m_grid.ColumnCollection != null)
                        {
                            int width = 0;

                            int NoCols = m_grid.Cols;
                            int rows = m_grid.Rows;
                            for (int i = NoCols - 1; i >= 0; i--)
                            {
                                Column col = m_grid.ColumnCollection[0];
                                if (col.DataType != null)
                                {
                                    // Only string columns are realigned, to the right or left edge
                                    // to follow the direction. Other types keep their alignment.
                                    if (col.DataType.ToString() == "System.String")
                                    {
                                        if (right)
                                        {
                                            col.TextAlign = TextAlignEnum.RightCenter;
                                            col.ImageAlign = ImageAlignEnum.RightCenter;
                                        }
                                        else
                                        {
                                            col.TextAlign = TextAlignEnum.LeftCenter;
                                            col.ImageAlign = ImageAlignEnum.LeftCenter;
                                        }
                                    }
                                }
                                col.Caption = MdiTrading.resources.GetString(m_grid.Name + col.Name);
                                m_grid.ColumnCollection.Move(0, i);
                                if (col.Visible)
                                {
                                    // A width of −1 is counted as 90 pixels when summing the
                                    // visible columns.
                                    if (col.Width == -1)
                                    {
                                        width += 90;
                                    }
                                    else
                                    {
                                        width += col.Width;
                                    }
                                }
                            }
                            // The spare width is the grid width minus the visible total, minus a
                            // 25-pixel margin (see below). For an 800-wide grid with visible
                            // columns of 200, 300 and 150, the spare width is 800 − 650 − 25 =
                            // 125, and it is added to the first visible column.
                            width = m_grid.Width - width;
                            if (m_grid.ColumnCollection.Contains("corporate"))
                            {int columnNo = m_grid.ColumnCollection["corporate"].Index;
                                for (int i = 0; i < rows; i++)
                                {
                                    // Rotate180FlipNone acts on the image object in place, and a
                                    // second rotation restores it. Each call therefore flips the
                                    // images in the corporate and symbol columns again.
                                    Image img = m_grid.GetCellImage(i, columnNo);
                                    if (img != null)
                                        img.RotateFlip(RotateFlipType.Rotate180FlipNone);
                                }
                            }

                            if (m_grid.ColumnCollection.Contains("symbol"))
                            {
                                int columnNo = m_grid.ColumnCollection["symbol"].Index;
                                for (int i = 0; i < rows; i++)
                                {
                                    Image img = m_grid.GetCellImage(i, columnNo);
                                    if (img != null)
                                        img.RotateFlip(RotateFlipType.Rotate180FlipNone);
                                }
                            }
                            width = width - 25;
                            if (width > 0)
                                foreach (Column c1 in m_grid.ColumnCollection)
                                {
                                    if (c1.Visible)
                                    {
                                        c1.Width = c1.Width + width;
                                        break;
                                    }
                                }

                            if (right)
                            {
                                // A negative X scrolls the reversed grid to its far edge, so the
                                // first column in reading order shows at the right.
                                m_grid.ScrollPosition = new Point(-m_grid.Width, m_grid.ScrollPosition.Y);
                            }
                            else
                            {
                                m_grid.ScrollPosition = new Point(0, m_grid.ScrollPosition.Y);
                            }
                            if (form is Watch)
                            {
                                // One column is frozen only in left-to-right mode. In Arabic the
                                // frozen column would sit on the wrong side after the reversal.
                                if (right)
                                    m_grid.FrozenCols = 0;
                                else
                                    m_grid.FrozenCols = 1;

                                Watch frmI = (Watch)form;
                                // Sector watches rebuild their sector names. Other watches reset
                                // the strip label that was excluded from translation above.
                                if (frmI.isSector)
                                {
                                    frmI.addSectorNames();
                                }
                                else
                                {
                                    frmI.SetToolStripLabel();
                                }
                            }
                        }
                        continue;
                    }
                    // Same column reversal, realignment and width padding as the classic grid. The
                    // differences are a 20-pixel margin, no image rotation and no change to frozen
                    // columns.
                    if (control is C1FlexGrid)
                    {

                        C1FlexGrid m_grid = (C1FlexGrid)control;
                        if (m_grid.Cols != null)
                        {
                            int width = 0;

                            int NoCols = m_grid.Cols.Count;
                            int NoRows = m_grid.Rows.Count;
                            for (int i = NoCols - 1; i >= 0; i--)
                            {
                                Column col = m_grid.Cols[0];
                                if (col.DataType != null)
                                {
                                    if (col.DataType.ToString() == "System.String")
                                    {
                                        if (right)
                                        {
                                            col.TextAlign = TextAlignEnum.RightCenter;
                                            col.ImageAlign = ImageAlignEnum.RightCenter;
                                        }
                                        else
                                        {
                                            col.TextAlign = TextAlignEnum.LeftCenter;
                                            col.ImageAlign = ImageAlignEnum.LeftCenter;
                                        }
                                    }
                                }
                                // Here the visible width is summed before each move. This gives
                                // the same total, because only the order of the columns changes.
                                if (col.Visible)
                                {
                                    if (col.Width == -1)
                                    {
                                        width += 90;
                                    }
                                    else
                                    {
                                        width += col.Width;
                                    }
                                }
                                col.Caption = MdiTrading.resources.GetString(m_grid.Name + col.Name);
                                m_grid.Cols.Move(0, i);
                            }
                            width = m_grid.Width - width;
                            width = width - 20;
                            if (width > 0)
                                foreach (Column c1 in m_grid.Cols)
                                {
                                    if (c1.Visible)
                                    {
                                        c1.Width = c1.Width + width;
                                        break;
                                    }
                                }

                            if (right)
                            {
                                m_grid.ScrollPosition = new Point(-m_grid.Width, m_grid.ScrollPosition.Y);
                            }
                            else
                            {
                                m_grid.ScrollPosition = new Point(0, m_grid.ScrollPosition.Y);
                            }

                        }
                        continue;
                    }

                    if (control is System.Windows.Forms.ToolStripDropDownButton)
                    {
                        System.Windows.Forms.ToolStripDropDownButton frmI = (System.Windows.Forms.ToolStripDropDownButton)control;
                        frmI.Text = MdiTrading.resources.GetString(form.Name + frmI.Name);
                        continue;
                    }
                    // These four control types share one rule: Text is always overwritten with the
                    // entry keyed by the form name and control name.
                    if (control is System.Windows.Forms.Button || control is System.Windows.Forms.RadioButton || control is System.Windows.Forms.StatusBar || control is System.Windows.Forms.CheckBox)
                    {
                        System.Windows.Forms.Control frmI = (System.Windows.Forms.Control)control;
                        frmI.Text = MdiTrading.resources.GetString(form.Name + frmI.Name);
                        continue;
                    }

                    if (control is System.Windows.Forms.Label)
                    {
                        System.Windows.Forms.Label lb = (System.Windows.Forms.Label)control;
                        // A label keeps its current text when no entry exists.
                        string msg = MdiTrading.resources.GetString(form.Name + lb.Name);
                        if (msg != null)
                        {
                            lb.Text = msg;
                        }
                        continue;
                    }
                    // A workspace dictionary field leads to every form of every workspace. A
                    // multi-watch form is handled by hand, and its continue skips the generic call
                    // at the end, so it is not passed to changeFormLayout itself. Every other
                    // workspace form is recursed into normally.
                    if (control is Dictionary<string, Workspace>)
                    {
                        Dictionary<string, Workspace> arWorkspcCollection = (Dictionary<string, Workspace>)control;
                        foreach (Workspace workspace in arWorkspcCollection.Values)
                        {
                            foreach (System.Windows.Forms.Form f in workspace.m_wrkSpcForms)
                            {
                                if (f is MultiSubWatches)
                                {
                                    MultiSubWatches frmI = (MultiSubWatches)f;
                                    if (right)
                                    {
                                        frmI.RightToLeft = RightToLeft.Yes;
                                        frmI.TabMainInMultiWatch.RightToLeft = RightToLeft.Yes;
                                        frmI.TabMainInMultiWatch.RightToLeftLayout = right;
                                    }
                                    else
                                    {
                                        frmI.RightToLeft = RightToLeft.No;
                                        frmI.TabMainInMultiWatch.RightToLeft = RightToLeft.No;
                                        frmI.TabMainInMultiWatch.RightToLeftLayout = right;
                                    }
                                    frmI.RightToLeftLayout = right;
                                    // Each depth-by-price form is relaid out, then its strip text
                                    // is set again, because the generic pass alone does not
                                    // produce it.
                                    foreach (MBP mbp in frmI.ar_FrmMBPList)
                                    {
                                        changeFormLayout(mbp, right);
                                        mbp.SetToolStripText();
                                    }
                                    foreach (MBO mbo in frmI.ar_FrmMBOList)
                                    {
                                        changeFormLayout(mbo, right);
                                    }

                                    // The flag chooses the element type used by the loop. The
                                    // foreach casts every chart in the list to that type.
                                    if (EXCLUDENEWGRPH)
                                    {
                                        foreach (ChartStockx graph in frmI.ar_FrmChartList)
                                        {
                                            changeFormLayout(graph, right);
                                        }
                                    }
                                    else
                                    {
                                        foreach (Chart graph in frmI.ar_FrmChartList)
                                        {
                                            changeFormLayout(graph, right);
                                        }
                                    }


                                    // Tab captions of the multi-watch use the page Name alone as
                                    // the key.
                                    foreach (System.Windows.Forms.TabPage tp in frmI.TabMainInMultiWatch.TabPages)
                                    {
                                        tp.Text = MdiTrading.resources.GetString(tp.Name);
                                    }
                                    continue;
                                }
                                changeFormLayout(f, right);
                            }
                        }
                        continue;
                    }
                }

                // These refresh calls run only after the field loop has finished without an
                // exception. They rebuild text and grids that the generic field rules cannot
                // produce.
                if (form is CorporateAnnouncementForm)
                {
                    CorporateAnnouncementForm m_announce = (CorporateAnnouncementForm)form;
                    m_announce.SetToolStripText();
                }

                if (form is ResistanceVertical)
                {
                    ResistanceVertical app = (ResistanceVertical)form;
                    app.setRange();
                    app.SetToolStripText();
                }

                if (form is SymbolDetails)
                {
                    SymbolDetails m_details = (SymbolDetails)form;
                    m_details.SetSymbolDetails();
                    m_details.SetToolStripText();
                }

                if (form is Corporate)
                {
                    Corporate coporat = (Corporate)form;
                    coporat.SetToolText();
                }
                if (form is MarketSummary)
                {
                    MarketSummary mkt = (MarketSummary)form;
                    mkt.setGrid();
                }
                if (form is MutualFundForm)
                {
                    MutualFundForm mkt = (MutualFundForm)form;
                    mkt.setGrid();
                }

                if (form is MBP)
                {
                    MBP mbp1 = (MBP)form;
                    mbp1.SetToolStripText();
                }

                if (form is ExgStatusAll)
                {
                    // The exchange status window is refreshed only while it is visible.
                    if (form.Visible == true)
                    {
                        ExgStatusAll exgstatus = (ExgStatusAll)form;
                        exgstatus.resetText(a_strExgVer);
                    }
                }
                // Any exception leaves the rest of this form untranslated; the layout is resumed
                // in any case.
            }
            catch (Exception ex)
            {
                // Only the message is logged. The exception does not reach the caller, so a
                // partial relayout looks successful.
                pLogger.WriteLine(Logging.LogType.Error, "Error in changeFormLayout():" + ex.Message);
            }
            finally
            {
                // This runs on both the normal and the exception path, balancing the SuspendLayout
                // above.
                form.ResumeLayout();
            }

        }

        /// <summary>
        /// Builds the title text (strThisHead) and ApplicationName from the user's role. Role 10,
        /// or a role from 11 to 49 when the surveillance flag is set, uses the surveillance name;
        /// role 60 uses the client name; any other role uses the general name. A configured name is
        /// used when it is present and not blank; otherwise the default is AppName plus a label and
        /// CorrectVer. For example, role 30 without the flag falls through to the general branch.
        /// Nothing happens when UserDetails is null.
        /// </summary>
        public void SelectAppName()
        {
            if (UserDetails != null)
            {
                if (UserDetails.GetRoleID() == 10 || (UserDetails.GetRoleID() < 50 && setGetSurveillanceUser && UserDetails.GetRoleID() > 10))
                {
                    if (URL_Dict.ContainsKey("SURVEILLANCENAME"))
                    {
                        if (!string.IsNullOrEmpty(URL_Dict["SURVEILLANCENAME"].Trim()))
                        {
                            // The configured surveillance name replaces both strings by itself,
                            // with no version and no company name.
                            strThisHead = URL_Dict["SURVEILLANCENAME"] + " ";
                            ApplicationName = URL_Dict["SURVEILLANCENAME"] + " ";
                        }
                        else
                        {
                            strThisHead = AppName + " Surveillance " + CorrectVer + " " + CompanyName + "     ";
                            ApplicationName = AppName + " Surveillance " + CorrectVer;
                        }
                    }
                    else
                    {
                        strThisHead = AppName + " Surveillance  " + CorrectVer + " " + CompanyName + "     ";
                        ApplicationName = AppName + " Surveillance " + CorrectVer;
                    }
                }
                else if (Convert.ToInt32(UserDetails.GetRoleID()) == 60)
                {
                    if (URL_Dict.ContainsKey("CLIENTFILPEXENAME"))
                    {
                        if (!string.IsNullOrEmpty(URL_Dict["CLIENTFILPEXENAME"].Trim()))
                        {
                            strThisHead = URL_Dict["CLIENTFILPEXENAME"] + " " + CompanyName + "     ";
                            ApplicationName = URL_Dict["CLIENTFILPEXENAME"] + " ";
                        }
                        else
                        {
                            strThisHead = AppName + " Plus " + CorrectVer + " " + CompanyName + "     ";
                            ApplicationName = AppName + " Plus " + CorrectVer;
                        }
                    }
                    else
                    {
                        strThisHead = AppName + " Plus " + CorrectVer + " " + CompanyName + "     ";
                        ApplicationName = AppName + " Plus " + CorrectVer;
                    }
                }
                else if (URL_Dict.ContainsKey("FILPEXENAME"))
                {
                    if (!string.IsNullOrEmpty(URL_Dict["FILPEXENAME"].Trim()))
                    {
                        strThisHead = URL_Dict["FILPEXENAME"] + " " + CompanyName + "     ";
                        ApplicationName = URL_Dict["FILPEXENAME"] + " ";
                    }
                    else
                    {
                        strThisHead = AppName + " " + CorrectVer + " " + CompanyName + "     ";
                        ApplicationName = AppName + " " + CorrectVer;
                    }
                }
                else
                {
                    strThisHead = AppName + " " + CorrectVer + " " + CompanyName + "     ";
                    ApplicationName = AppName + " " + CorrectVer;
                }

                // Users whose role is not CLIENT get each venue and its ID appended to the title,
                // in the form "venue ID: value ".
                if (!UserDetails.m_Role.Equals("CLIENT") && UserDetails.m_DictionaryVenue.Count > 0)
                {
                    foreach (string venue in UserDetails.m_DictionaryVenue.Keys)
                    {
                        strThisHead = strThisHead + venue + " ID: " + UserDetails.m_DictionaryVenue[venue] + " ";
                    }
                }
                // The title is built first, and HeaderText is called only after it is complete.
                HeaderText();
            }
        }

        /// <summary>
        /// Sets the UI culture of the calling thread only and keeps the same culture in
        /// m_cultureInfo.
        /// </summary>
        public void ChangeCurrentThreadUICulture(CultureInfo cultureInfo)
        {
            System.Threading.Thread.CurrentThread.CurrentUICulture = cultureInfo;
            m_cultureInfo = cultureInfo;
        }

        /// <summary>
        /// When unchecked, this creates a new bhav copy form, applies the Arabic layout if active,
        /// hooks its closing event and checks the menu. When checked, it unchecks the menu and
        /// closes the existing form. The saved form properties are applied in both branches.
        /// </summary>
        private void mnubhavCopy_Click(object sender, EventArgs e)
        {
            SaveAndRestore3 sar = new SaveAndRestore3();
            if (!this.mnubhavCopy.Checked)
            {
                this.bcopy = new BhavCopy();
                if (Arabic)
                    changeFormLayout(bcopy, true);
                RecalcLayout(bcopy);
                // The closing handler clears both the menu check and the field, so the next click
                // creates a fresh instance.
                bcopy.FormClosing += new FormClosingEventHandler(bcopy_FormClosing);
                mnubhavCopy.Checked = true;
            }
            else
            {
                this.mnubhavCopy.Checked = false;
                this.bcopy.Close();
            }

            sar.LoadFormProperties(this.bcopy);
        }

        private void OnDeactivate(object sender, EventArgs e)
        {
            // lostFocus records whether the main window is inactive.
            lostFocus = true;
        }

        private void OnActivate(object sender, EventArgs e)
        {
            lostFocus = false;
            // The lock is applied again each time the window becomes active while m_locked is set.
            if (m_locked)
                setLock();
        }

        private void bcopy_FormClosing(object sender, EventArgs e)
        {
            mnubhavCopy.Checked = false;
            // Clearing the field here keeps the menu handler from reusing a closed form.
            this.bcopy = null;
            if (m_ActiveWorkSpc != null)
                if (m_ActiveWorkSpc.m_frmWatch != null)
                    m_ActiveWorkSpc.m_frmWatch.fgcMarketAll.Focus();
        }

        /// <summary>
        /// A new information window is created on each click. It is mirrored before the memory and
        /// disk details are filled in, then shown as a modal dialog.
        /// </summary>
        private void systemInformationToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            systemInfo = new SystemInformation();
            if (Arabic)
                changeFormLayout(systemInfo, true);
            systemInfo.SystemMemInfo();
            systemInfo.SystemDiskInfo();
            systemInfo.ShowDialog();
            return;
        }

        /// <summary>
        /// On logout, this only saves alerts and closes the plugin, then lets the close continue
        /// without a prompt. Otherwise AppClose is set first and set back to false whenever the
        /// close is cancelled. With unsaved changes, the result of SaveMDIChanges decides whether
        /// the app shuts down or the close is cancelled; without changes, a Yes/No confirmation
        /// decides. The shutdown order is: alerts and plugin, order logout, LTP files, market-data
        /// logout, then ExitApp.
        /// </summary>
        private void OnMdiFrmClosing(object sender, FormClosingEventArgs e)
        {
            if (isLogout)
                SaveAlertsAndClosePlugin();
            AppClose = true;
            if (!isLogout)
            {
                if (changed)
                {
                    if (SaveMDIChanges())
                    {

                        SaveAlertsAndClosePlugin();
                        omsLogout();
                        //To save LTPToFile
                        this.SaveLTPFile();
                        
                        MDSLogout();
                        this.ExitApp();
                        return;
                    }
                    else
                    {
                        e.Cancel = true;
                        AppClose = false;
                        return;
                    }
                }
                // The prompt is assembled from three resource entries and uses msgOptions, so it
                // reads right to left after the Arabic switch.
                if (MessageBox.Show(resources.GetString("message211") + resources.GetString(AppName) + resources.GetString("message191"), AppName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, msgOptions) == DialogResult.Yes)
                {
                    SaveAlertsAndClosePlugin();
                    omsLogout();
                    //To save LTPToFile
                    this.SaveLTPFile();

                    
                    MDSLogout();
                    this.ExitApp();
                    return;
                }
                else
                {
                    e.Cancel = true;
                    AppClose = false;
                    return;
                }
            }
        }

        /// <summary>
        /// The plugin is told about the shutdown only when both the global plugin holder and its
        /// Instance exist.
        /// </summary>
        private void SaveAlertsAndClosePlugin()
        {
            //saving multiple alerts in xml form
            SaveMultipleAlertsinXML();

            if (Trading.Plugin.Global.newPlugin != null && Trading.Plugin.Global.newPlugin.Instance != null)
            {
                Trading.Plugin.Global.newPlugin.Instance.ApplicationClose();
            }
        }

        /// <summary>
        /// Writes the index table and the symbol table held by the shared SaveLTPToFile instance
        /// into two fixed text files in the application folder.
        /// </summary>
        public void SaveLTPFile()
        {
            String FileLTPIDX = MdiTrading.AppPath + "/FileLTPIDX.txt";
            String FileLTPSYMB = MdiTrading.AppPath + "/FileLTPSYMB.txt";
            SetLTPFileData(SaveLTPToFile.getInstance().DtIndexDetails, FileLTPIDX);
            SetLTPFileData(SaveLTPToFile.getInstance().DtSymbolDetails, FileLTPSYMB);
        }

        /// <summary>
        /// Deletes any existing file first, so an empty table leaves no file at all. Otherwise the
        /// file starts with three header lines: index file path, symbol file path and time
        /// interval. Then comes one line per row with ten comma-separated fields in this order:
        /// Exchange, Symbol, ScripCode, InstrumentType, ExpDate, StrikePrice, OptionType, Series,
        /// StrRIC and LTP, each line ending in "|". Null database values are written as empty
        /// fields. Any failure is logged and not rethrown.
        /// </summary>
        public void SetLTPFileData(DataTable DtTable, String path)
        {
            try
            {
                String Content = "";
                if (System.IO.File.Exists(path))
                {
                    System.IO.File.Delete(path);
                }
                if (DtTable.Rows.Count > 0)
                {
                    System.IO.StreamWriter SW;
                    SW = System.IO.File.CreateText(path);
                    SW.Write(SaveLTPToFile.getInstance().IndexFilePath);
                    SW.Write(SW.NewLine);
                    SW.Write(SaveLTPToFile.getInstance().SymbolFilePath);
                    SW.Write(SW.NewLine);
                    SW.Write(SaveLTPToFile.getInstance().TimeInterval);
                    SW.Write(SW.NewLine);
                    foreach (DataRow row in DtTable.Rows)
                    {
                        Content = row["Exchange"]+","+row["Symbol"].ToString() + "," + row["ScripCode"].ToString() + "," + row["InstrumentType"] + "," + row["ExpDate"] + "," + row["StrikePrice"] + "," + row["OptionType"] + "," + row["Series"] + "," + row["StrRIC"] + "," + row["LTP"] + "|";
                        SW.Write(Content);
                        SW.Write(SW.NewLine);
                    }
                    SW.Close();
                }
            }
            catch (Exception ex)
            {
                pLogger.WriteLine(Logging.LogType.Error, "Error in saving SetLTPFileData():" + ex.Message);
            }
        }


        #region Delegate for one button closed for one time login
        /// <summary>
        /// Moves the logout message onto the window's UI thread with BeginInvoke, so
        /// SaveBeforeLogout runs later and asynchronously with that message. Any exception from
        /// queuing the call, such as the window handle not existing yet, is silently ignored.
        /// </summary>
        public void LogOutMsgFrmOMS(string strOmsMsg)
        {
            try
            {
                LogoutOMSmsg del = new LogoutOMSmsg(this.SaveBeforeLogout);
                this.BeginInvoke(del, new object[] { strOmsMsg });
            }
            catch { }
        }
        #endregion
    }
}
