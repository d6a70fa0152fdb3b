/*
 * Lets the user pick a named color scheme from MdiTrading.DicTeamsettings, shows a preview image
 * for it from the config\ThemesImage folder, and on Apply pushes its colors and toolstrip
 * background onto open windows. The constructor fills the combo box with the dictionary's keys,
 * and the Load handler then preselects the theme stored in MdiTrading.strThemes. Apply writes the
 * chosen name into MdiTrading.strThemes before ApplyThemesAndSaveThemes runs, because that method
 * reads the theme only through that static field. ApplyThemesAndSaveThemes reflects over each open
 * form's fields to find toolstrips and workspace dictionaries, recolors the grids of known
 * workspace form types, saves some of them and then saves the workspaces. SetThemesInForms
 * recolors just the grid fields of one given form, by theme name.
 */
using C1.Win.C1FlexGrid.Classic;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Trading.Properties;

namespace Trading
{
    /// <summary>
    /// class for apply the themes settings from workspace
    /// </summary>
    public class ApplyThemes : Form
    {
        /// <summary>
        /// Controls created by InitializeComponent: the picture box sits in panalTop, and the
        /// label, combo box and both buttons sit in panalBottom.
        /// </summary>
        System.Windows.Forms.PictureBox pictureboxThemes;
        System.Windows.Forms.Label lblColorScheme;
        System.Windows.Forms.ComboBox cmbColorScheme;
        System.Windows.Forms.Button btnApply;
        System.Windows.Forms.Button btnCancel;
        System.Windows.Forms.Panel panalTop;
        System.Windows.Forms.Panel panalBottom;

        /// <summary>
        /// A new instance is created on each call of ApplyThemesAndSaveThemes or SetThemesInForms;
        /// in the former, themed grids are passed to its Save and CloseFile is called once after
        /// all forms.
        /// </summary>
        SaveAndRestore3 saveandrestre;
        /// <summary>
        /// Parent window passed to the constructor; ApplyThemesAndSaveThemes calls its
        /// SaveWorkSpaces after theming.
        /// </summary>
        MdiTrading frmMain;
        /// <summary>
        /// Only read by Dispose, which skips it while it is null.
        /// </summary>
        IContainer components;
        /// <summary>
        /// Snapshot of the theme names taken in the constructor, in the dictionary's enumeration
        /// order; this order decides which theme index 0 selects.
        /// </summary>
        List<String> list;

        /// <summary>
        ///  load the images
        /// </summary>
        /// <param name="frmParent"></param>
        public ApplyThemes(MdiTrading frmParent)
        {
            // Must run first: it creates the controls used below and wires
            // cmbColorScheme_SelectedIndexChanged, so the SelectedIndex assignment further down
            // already fires that handler.
            InitializeComponent();
            this.frmMain = frmParent;
            // Replaces the icon that InitializeComponent loaded from the form's resources with the
            // application-wide icon.
            this.Icon = MdiTrading.Appl_Ion;
            // code for load images.
            list = new List<string>(MdiTrading.DicTeamsettings.Keys);
            // Shows default.jpg first; if there are themes, selecting index 0 below swaps this for
            // the first theme's preview through the SelectedIndexChanged handler. A missing file
            // makes File.OpenRead throw out of the constructor.
            this.pictureboxThemes.Image = Image.FromStream(System.IO.File.OpenRead(MdiTrading.AppPath + @"\config\ThemesImage\default.jpg"));
            // Each item text is an exact DicTeamsettings key, which the preview handler relies on
            // for its dictionary lookup.
            foreach (string str in list)
            {
                this.cmbColorScheme.Items.Add(str);
            }
            // Guarded because assigning index 0 to an empty list throws; with no themes the combo
            // box stays empty, SelectedIndex stays -1 and the default preview remains.
            if (this.cmbColorScheme.Items.Count > 0)
            {
                this.cmbColorScheme.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Records the chosen theme globally, pushes it to the open windows, then closes the
        /// dialog.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            // With DropDownList style the text is either empty or one of the theme keys; when
            // empty, the previously stored MdiTrading.strThemes is applied again unchanged.
            if (!string.IsNullOrEmpty(this.cmbColorScheme.Text))
            {
                // Must happen before ApplyThemesAndSaveThemes, which looks the theme up only
                // through MdiTrading.strThemes.
                MdiTrading.strThemes = this.cmbColorScheme.Text;
            }
            this.ApplyThemesAndSaveThemes();
            // Reached even if applying failed, since ApplyThemesAndSaveThemes catches and logs its
            // own exceptions.
            this.Close();
        }

        /// <summary>
        /// functon to apply themes
        /// </summary>
        public void ApplyThemesAndSaveThemes()
        {
            // Every lookup below uses DicTeamsettings[MdiTrading.strThemes]; if that name is null
            // or not a key, or a color string is not a whole number, control jumps to the catch,
            // leaving windows already processed themed, the rest untouched, and CloseFile and
            // SaveWorkSpaces not called.
            try
            {
                // Stays null; it is passed as the third argument of every Save call below.
                C1FlexGridClassic c1FlexGridClassic = null;
                // A fresh instance per run; the Save calls below go to it, and CloseFile is called
                // on it once after all forms.
                this.saveandrestre = new SaveAndRestore3();
                foreach (Form form in Application.OpenForms)
                {
                    // str3 stays empty and is passed as the last argument of each Save call.
                    string str = "";
                    string stringFile = "";
                    string str3 = "";
                    // For a Form, which is itself a ContainerControl, this resolves to the form,
                    // so the reflection below reads the form's own fields.
                    ContainerControl getContainerControl = (ContainerControl)form.GetContainerControl();
                    // Public and non-public instance fields of the runtime type are requested so
                    // that designer-generated private control fields are found; private fields
                    // declared in base classes are not returned.
                    FieldInfo[] fields = getContainerControl.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public);
                    for (int i = 0; i < fields.Length; i++)
                    {
                        // A null field value matches none of the type tests below and is skipped.
                        object obj2 = fields[i].GetValue(getContainerControl);
                        str = fields[i].Name;
                        stringFile = stringFile + "   " + str;
                        // A toolstrip field is themed only if its Name is in this fixed list;
                        // other toolstrips keep their image.
                        if (obj2 is ToolStrip)
                        {
                            ToolStrip strip = (ToolStrip)obj2;
                            if (strip.Name == "tstripMain" || strip.Name == "tstripMBPAll" || strip.Name == "tsSector" || strip.Name == "tstripClassic" || strip.Name == "tstripIndex" || strip.Name == "toolStrip2" || strip.Name == "tstripSymbolSearch" || strip.Name == "tstripIndex" || strip.Name == "toolStripShotcutMenus")
                            {

                                // The theme holds a resource name, not an image;
                                // ResourceManager.GetObject returns null for an unknown name, and
                                // the cast then leaves the strip with no background image.
                                strip.BackgroundImage = (Bitmap)Resources.ResourceManager.GetObject(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackGroundImage);
                            }
                        }
                        else if (obj2 is Dictionary<string, Workspace>)
                        {
                            // Each workspace's m_wrkSpcForms is walked, and each form is matched
                            // against the window types below; the first branch whose type test
                            // passes is the only one applied.
                            Dictionary<string, Workspace> dictionary = (Dictionary<string, Workspace>)obj2;
                            foreach (Workspace workspace in dictionary.Values)
                            {
                                foreach (Form form2 in workspace.m_wrkSpcForms)
                                {
                                    if (form2 is Watch)
                                    {
                                        Watch watch = (Watch)form2;
                                        // Theme colors are strings holding a signed 32-bit ARGB
                                        // value; for example "-16777216" is 0xFF000000 and gives
                                        // opaque black, while "-1" is 0xFFFFFFFF and gives opaque
                                        // white.
                                        watch.fgcMarketAll.BackColorAlternate = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorAlternate));
                                        watch.fgcMarketAll.BackColorBkg = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorBkg));
                                        watch.fgcMarketAll.BackColor = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColor));
                                        watch.fgcMarketAll.BackColorSel = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackcolorsel));
                                        // The focus style takes the selection color, so the
                                        // focused cell is drawn like the selected range.
                                        watch.fgcMarketAll.Styles.Focus.BackColor = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackcolorsel));
                                        watch.tstripClassic.BackgroundImage = (Bitmap)Resources.ResourceManager.GetObject(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackGroundImage);
                                        watch.tsSector.BackgroundImage = (Bitmap)Resources.ResourceManager.GetObject(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackGroundImage);
                                        // The foreground is not taken from the theme; it is set to
                                        // black here.
                                        watch.fgcMarketAll.ForeColor = Color.Black;

                                        // Passes the watch and its grid with a null second grid,
                                        // false and an empty string; only the Watch, Index,
                                        // FAOMBPForm, OrderStatus, Trade_Summary and
                                        // IntradayPosition branches call Save.
                                        this.saveandrestre.Save(watch, watch.fgcMarketAll, c1FlexGridClassic, false, str3);
                                    }
                                    else if (form2 is Index)
                                    {
                                        Index index = (Index)form2;
                                        index.fgcIndex.BackColorAlternate = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorAlternate));
                                        index.fgcIndex.BackColorBkg = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorBkg));
                                        index.fgcIndex.BackColor = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColor));
                                        index.fgcIndex.BackColorSel = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackcolorsel));
                                        index.fgcIndex.Styles.Focus.BackColor = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackcolorsel));
                                        index.tstripIndex.BackgroundImage = (Bitmap)Resources.ResourceManager.GetObject(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackGroundImage);

                                        // Unlike the Watch branch, the black foreground goes to
                                        // the toolstrip, and the grid keeps its own foreground.
                                        index.tstripIndex.ForeColor = Color.Black;
                                        this.saveandrestre.Save(index, index.fgcIndex, c1FlexGridClassic, false, str3);
                                    }
                                    else if (form2 is FAOMBPForm)
                                    {
                                        FAOMBPForm form3 = (FAOMBPForm)form2;
                                        // This form has two grids; both get alternate, background
                                        // and base colors, but neither gets the selection or focus
                                        // color.
                                        form3.fgcValues.BackColorAlternate = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorAlternate));
                                        form3.fgcMBPFAO.BackColorAlternate = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorAlternate));
                                        form3.fgcValues.BackColorBkg = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorBkg));
                                        form3.fgcMBPFAO.BackColorBkg = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorBkg));
                                        form3.fgcValues.BackColor = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColor));
                                        form3.fgcMBPFAO.BackColor = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColor));
                                        form3.tstripMBPAll.BackgroundImage = (Bitmap)Resources.ResourceManager.GetObject(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackGroundImage);
                                        form3.tstripMBPAll.ForeColor = Color.Black;
                                        // Only fgcMBPFAO is passed to Save; fgcValues is recolored
                                        // but not saved.
                                        this.saveandrestre.Save(form3, form3.fgcMBPFAO, c1FlexGridClassic, false, str3);
                                    }
                                    else if (form2 is Chart)
                                    {
                                    }
                                    else if (form2 is SymbolDetails)
                                    {
                                        // 'to set the forecolor in symboldetails settings

                                        SymbolDetails form4 = (SymbolDetails)form2;
                                        // Selection and focus colors of this grid are left as they
                                        // are.
                                        form4.fgcSymbolDetails.BackColorAlternate = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorAlternate));
                                        form4.fgcSymbolDetails.BackColorBkg = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorBkg));
                                        form4.fgcSymbolDetails.BackColor = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColor));
                                        form4.tstripSymbolDetails.BackgroundImage = (Bitmap)Resources.ResourceManager.GetObject(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackGroundImage);
                                        form4.tstripSymbolDetails.ForeColor = Color.Black;
                                    }
                                    else if (form2 is MBP)
                                    {
                                        MBP form5 = (MBP)form2;
                                        // Handles an MBP window placed directly in a workspace;
                                        // MBP windows held inside a MultiSubWatches are themed in
                                        // that branch instead.
                                        form5.tstripMBPAll.BackgroundImage = (Bitmap)Resources.ResourceManager.GetObject(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackGroundImage);
                                        form5.fgcMBPAll.BackColorAlternate = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorAlternate));
                                        form5.fgcMBPAll.BackColorBkg = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorBkg));
                                        form5.fgcMBPAll.BackColor = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColor));
                                        form5.fgcMBPAll.ForeColor = Color.Black;
                                    }
                                    else if (form2 is ResistanceVertical)
                                    {
                                        ResistanceVertical form6 = (ResistanceVertical)form2;
                                        form6.tsresistance.BackgroundImage = (Bitmap)Resources.ResourceManager.GetObject(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackGroundImage);
                                        form6.fgcresistancevertical.BackColorAlternate = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorAlternate));
                                        form6.fgcresistancevertical.BackColorBkg = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorBkg));
                                        form6.fgcresistancevertical.BackColor = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColor));
                                        // fgcCompanyInfo gets only its alternate-row style color;
                                        // its other colors are not changed here.
                                        form6.fgcCompanyInfo.Styles.Alternate.BackColor = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorAlternate));

                                        form6.fgcresistancevertical.ForeColor = Color.Black;
                                    }
                                    else if (form2 is CorporateAnnouncementForm)
                                    {
                                        CorporateAnnouncementForm form7 = (CorporateAnnouncementForm)form2;
                                        form7.fgcCorporateAnnouncements.BackColorAlternate = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorAlternate));
                                        form7.fgcCorporateAnnouncements.BackColorBkg = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorBkg));
                                        form7.fgcCorporateAnnouncements.BackColor = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColor));
                                        form7.tsCorpAnnc.BackgroundImage = (Bitmap)Resources.ResourceManager.GetObject(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackGroundImage);
                                        form7.tsCorpAnnc.ForeColor = Color.Black;
                                    }
                                    else if (form2 is OrderStatus)
                                    {
                                        OrderStatus form8 = (OrderStatus)form2;
                                        form8.fgcOrderStatus.BackColorAlternate = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorAlternate));
                                        form8.fgcOrderStatus.BackColorBkg = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorBkg));
                                        form8.fgcOrderStatus.BackColor = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColor));
                                        form8.fgcOrderStatus.BackColorSel = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackcolorsel));
                                        form8.fgcOrderStatus.Styles.Focus.BackColor = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackcolorsel));
                                        form8.fgcOrderStatus.ForeColor = Color.Black;
                                        this.saveandrestre.Save(form8, form8.fgcOrderStatus, c1FlexGridClassic, false, str3);
                                    }
                                    else if (form2 is Trade_Summary)
                                    {
                                        Trade_Summary form9 = (Trade_Summary)form2;
                                        // This grid field is also named fgcOrderStatus, but it
                                        // belongs to the Trade_Summary form, not to OrderStatus.
                                        form9.fgcOrderStatus.BackColorAlternate = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorAlternate));
                                        form9.fgcOrderStatus.BackColorBkg = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorBkg));
                                        form9.fgcOrderStatus.BackColor = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColor));
                                        form9.fgcOrderStatus.BackColorSel = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackcolorsel));
                                        form9.fgcOrderStatus.Styles.Focus.BackColor = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackcolorsel));
                                        form9.fgcOrderStatus.ForeColor = Color.Black;
                                        this.saveandrestre.Save(form9, form9.fgcOrderStatus, c1FlexGridClassic, false, str3);
                                    }
                                    else if (form2 is IntradayPosition)
                                    {
                                        IntradayPosition form10 = (IntradayPosition)form2;
                                        form10.fgcIntradayPosition.BackColorAlternate = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorAlternate));
                                        form10.fgcIntradayPosition.BackColorBkg = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorBkg));
                                        form10.fgcIntradayPosition.BackColor = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColor));
                                        form10.fgcIntradayPosition.BackColorSel = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackcolorsel));
                                        form10.fgcIntradayPosition.Styles.Focus.BackColor = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackcolorsel));
                                        form10.fgcIntradayPosition.ForeColor = Color.Black;
                                        this.saveandrestre.Save(form10, form10.fgcIntradayPosition, c1FlexGridClassic, false, str3);
                                    }
                                    else if (form2 is MultiSubWatches)
                                    {
                                        // The container form itself is not recolored; each MBP in
                                        // ar_FrmMBPList gets the same toolstrip image and grid
                                        // colors as a standalone MBP.
                                        MultiSubWatches watches = (MultiSubWatches)form2;
                                        foreach (MBP mbp in watches.ar_FrmMBPList)
                                        {
                                            mbp.tstripMBPAll.BackgroundImage = (Bitmap)Resources.ResourceManager.GetObject(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackGroundImage);
                                            mbp.fgcMBPAll.BackColorAlternate = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorAlternate));
                                            mbp.fgcMBPAll.BackColorBkg = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorBkg));
                                            mbp.fgcMBPAll.BackColor = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColor));
                                            mbp.fgcMBPAll.ForeColor = Color.Black;
                                        }
                                        foreach (Chart chart2 in watches.ar_FrmChartList)
                                        {
                                        }
                                    }
                                    else if (form2 is TopRankWatch)
                                    {
                                        TopRankWatch watch2 = (TopRankWatch)form2;
                                        watch2.tstripTopRanking.BackgroundImage = (Bitmap)Resources.ResourceManager.GetObject(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackGroundImage);
                                        watch2.fgcTopRanking.BackColorAlternate = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorAlternate));
                                        watch2.fgcTopRanking.BackColorBkg = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorBkg));
                                        watch2.fgcTopRanking.BackColor = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColor));
                                        watch2.fgcTopRanking.ForeColor = Color.Black;
                                    }
                                    else if (form2 is MultiMarketMap)
                                    {
                                        // The map's grids are reached as child controls of its
                                        // FlowLayoutPanel fields rather than as fields of their
                                        // own.
                                        MultiMarketMap map = (MultiMarketMap)form2;
                                        ContainerControl containerControl = (ContainerControl)map.GetContainerControl();
                                        FieldInfo[] infoArray2 = containerControl.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public);
                                        // flp gets the color the grids use for their empty area
                                        // (BackColorBkg).
                                        map.flp.BackColor = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorBkg));
                                        for (int j = 0; j < infoArray2.Length; j++)
                                        {
                                            object obj3 = infoArray2[j].GetValue(containerControl);
                                            str = infoArray2[j].Name;
                                            // Every FlowLayoutPanel field is scanned, flp
                                            // included; fields of other types are ignored.
                                            if (obj3 is FlowLayoutPanel)
                                            {
                                                FlowLayoutPanel panel = (FlowLayoutPanel)obj3;
                                                foreach (Control control in panel.Controls)
                                                {
                                                    // Only direct children that are C1FlexGridClassic
                                                    // are recolored; controls nested deeper are not
                                                    // searched.
                                                    if (control is C1FlexGridClassic)
                                                    {
                                                        C1FlexGridClassic classic2 = (C1FlexGridClassic)control;
                                                        classic2.BackColorAlternate = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorAlternate));
                                                        classic2.BackColorBkg = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorBkg));
                                                        // These grids get alternate, background and
                                                        // selection colors, but no BackColor and no focus
                                                        // style.
                                                        classic2.BackColorSel = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackcolorsel));
                                                        classic2.ForeColor = Color.Black;
                                                    }
                                                }
                                                // Moves on to the map's next field.
                                                continue;
                                            }
                                        }
                                    }
                                }
                            }
                            // After a workspace dictionary is handled, scanning continues with the
                            // form's next field.
                            continue;
                        }
                    }
                }
                // Reached once after every open form is processed, and only if nothing above
                // threw.
                this.saveandrestre.CloseFile();
                // Called last, after CloseFile, with both arguments false.
                this.frmMain.SaveWorkSpaces(false, false);
            }
            catch (Exception exception)
            {
                // Only the message is logged; when called from btnApply_Click, the dialog still
                // closes afterward.
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, " Exception in Apply Themes..: " + exception.Message);
            }
        }

        /// <summary>
        /// to apply the themes in form
        /// </summary>
        /// <param name="form"></param>
        /// <param name="strThemes"></param>
        public void SetThemesInForms(Form form, string strThemes)
        {
            // Recolors only the C1FlexGridClassic fields declared on the given form, using the
            // theme named by strThemes rather than MdiTrading.strThemes; toolstrips, workspaces
            // and grids nested in panels are left alone.
            this.saveandrestre = new SaveAndRestore3();
            ContainerControl getContainerControl = (ContainerControl)form.GetContainerControl();
            FieldInfo[] fields = getContainerControl.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public);
            for (int i = 0; i < fields.Length; i++)
            {
                C1FlexGridClassic classic = null;
                object obj2 = fields[i].GetValue(getContainerControl);
                // Fields of other types, and grids reachable only through collections or child
                // controls, are not touched.
                if (obj2 is C1FlexGridClassic)
                {
                    classic = (C1FlexGridClassic)obj2;
                    // An empty or unknown theme name leaves every grid unchanged instead of
                    // throwing; a color string that is not an integer still throws from int.Parse,
                    // and nothing in this method catches it.
                    if (!string.IsNullOrEmpty(strThemes) && MdiTrading.DicTeamsettings.ContainsKey(strThemes))
                    {
                        classic.BackColorAlternate = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[strThemes].SetGetBackColorAlternate));
                        classic.BackColorBkg = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[strThemes].SetGetBackColorBkg));
                        classic.BackColor = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[strThemes].SetGetBackColor));
                        classic.BackColorSel = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[strThemes].SetGetBackcolorsel));
                    }
                }
            }
        }

        /// <summary>
        /// Closes without changing MdiTrading.strThemes or any window.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Updates the preview each time the selection changes, including the change caused by the
        /// constructor's SelectedIndex = 0.
        /// </summary>
        private void cmbColorScheme_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Text is empty while nothing is selected, so no lookup happens then.
            if (!string.IsNullOrEmpty(this.cmbColorScheme.Text))
            {
                // Items come from the DicTeamsettings keys, so the lookup succeeds as long as the
                // dictionary has not changed since the constructor. Reading the image throws if the
                // file is missing or is not a valid image, and nothing here catches it.
                this.pictureboxThemes.Image = Image.FromStream(System.IO.File.OpenRead(MdiTrading.AppPath + @"\config\ThemesImage\" + MdiTrading.DicTeamsettings[this.cmbColorScheme.Text].SetGetThemesImage));
            }
        }

        /// <summary>
        /// Runs after the constructor, when the form is first shown, to make the combo box and
        /// preview reflect the theme in MdiTrading.strThemes.
        /// </summary>
        private void ApplyThemes_Load(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(MdiTrading.strThemes))
            {
                // The stored name must be a DicTeamsettings key; otherwise the indexer throws
                // KeyNotFoundException out of this Load handler.
                this.pictureboxThemes.Image = Image.FromStream(System.IO.File.OpenRead(MdiTrading.AppPath + @"\config\ThemesImage\" + MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetThemesImage));
                // With DropDownList style, assigning an item's text selects that item, which fires
                // SelectedIndexChanged and reloads the same preview when the selection actually
                // changes.
                this.cmbColorScheme.Text = MdiTrading.strThemes;
            }
            else
            {
                // No stored theme, so the generic default.jpg preview is shown.
                this.pictureboxThemes.Image = this.pictureboxThemes.Image = Image.FromStream(System.IO.File.OpenRead(MdiTrading.AppPath + @"\config\ThemesImage\default.jpg"));
                // The constructor already selected index 0, so assigning it again raises no
                // SelectedIndexChanged; default.jpg stays as the preview while the first theme
                // name shows in the combo box.
                if (this.cmbColorScheme.Items.Count > 0)
                {
                    this.cmbColorScheme.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Escape closes the dialog like Cancel; this works from any focused control because
        /// InitializeComponent sets KeyPreview.
        /// </summary>
        private void ApplyThemes_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// dispose function
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose (disposing true); the base class
            // then releases the form's own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Initializer

        /// <summary>
        /// Builds the layout: the picture box inside a top panel that fills the form, and a
        /// 46-pixel bottom panel holding the selector and buttons; the event wiring here connects
        /// the combo box, buttons, Load and KeyDown to the handlers above.
        /// </summary>
        void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ApplyThemes));
            this.pictureboxThemes = new System.Windows.Forms.PictureBox();
            this.lblColorScheme = new System.Windows.Forms.Label();
            this.cmbColorScheme = new System.Windows.Forms.ComboBox();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panalTop = new System.Windows.Forms.Panel();
            this.panalBottom = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureboxThemes)).BeginInit();
            this.panalTop.SuspendLayout();
            this.panalBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureboxThemes
            // 
            this.pictureboxThemes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureboxThemes.Location = new System.Drawing.Point(18, 18);
            this.pictureboxThemes.Name = "pictureboxThemes";
            this.pictureboxThemes.Size = new System.Drawing.Size(287, 180);
            this.pictureboxThemes.TabIndex = 0;
            this.pictureboxThemes.TabStop = false;
            // 
            // lblColorScheme
            // 
            this.lblColorScheme.AutoSize = true;
            this.lblColorScheme.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblColorScheme.Location = new System.Drawing.Point(9, 4);
            this.lblColorScheme.Name = "lblColorScheme";
            this.lblColorScheme.Size = new System.Drawing.Size(72, 13);
            this.lblColorScheme.TabIndex = 1;
            this.lblColorScheme.Text = "Color Scheme";
            // 
            // cmbColorScheme
            // 
            this.cmbColorScheme.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbColorScheme.FormattingEnabled = true;
            this.cmbColorScheme.Location = new System.Drawing.Point(9, 20);
            this.cmbColorScheme.Name = "cmbColorScheme";
            this.cmbColorScheme.Size = new System.Drawing.Size(115, 21);
            this.cmbColorScheme.TabIndex = 2;
            this.cmbColorScheme.SelectedIndexChanged += new System.EventHandler(this.cmbColorScheme_SelectedIndexChanged);
            // 
            // btnApply
            // 
            this.btnApply.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnApply.Location = new System.Drawing.Point(135, 19);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 23);
            this.btnApply.TabIndex = 3;
            this.btnApply.Text = "&Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(216, 19);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // panalTop
            // 
            this.panalTop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panalTop.Controls.Add(this.pictureboxThemes);
            this.panalTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panalTop.Location = new System.Drawing.Point(0, 0);
            this.panalTop.Name = "panalTop";
            this.panalTop.Size = new System.Drawing.Size(325, 217);
            this.panalTop.TabIndex = 5;
            // 
            // panalBottom
            // 
            this.panalBottom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panalBottom.Controls.Add(this.lblColorScheme);
            this.panalBottom.Controls.Add(this.cmbColorScheme);
            this.panalBottom.Controls.Add(this.btnCancel);
            this.panalBottom.Controls.Add(this.btnApply);
            this.panalBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panalBottom.Location = new System.Drawing.Point(0, 217);
            this.panalBottom.Name = "panalBottom";
            this.panalBottom.Size = new System.Drawing.Size(325, 46);
            this.panalBottom.TabIndex = 1;
            // 
            // ApplyThemes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(325, 263);
            this.Controls.Add(this.panalTop);
            this.Controls.Add(this.panalBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ApplyThemes";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Themes";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ApplyThemes_KeyDown);
            this.Load += new System.EventHandler(this.ApplyThemes_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureboxThemes)).EndInit();
            this.panalTop.ResumeLayout(false);
            this.panalBottom.ResumeLayout(false);
            this.panalBottom.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion Initializer
    }
}
