/*
 * Builds one trading workspace from a list of form names and runs it. Each name becomes a form,
 * and the forms are shown either as free MDI child windows (cascade style) or docked into a tree
 * of SplitContainers inside one container form. The usual order is a constructor, then CreateForms
 * or EditCustomWorkSpaceCreateForms, which end in SetStyle or SetStyleEdit; after that Show,
 * Arrange and Subscribe bring the workspace live, and Hide and UnSubscribe take it down. The
 * ordered list m_wrkSpcForms is the shared state: layout code, subscription and active-row lookup
 * reach forms by their position in it or by their Name, while typed fields such as m_frmWatch keep
 * the last form built of each kind. A row selected in the watch reaches the depth, chart and
 * order-book forms through OnSelectedRowChange, and each of them takes it only while it is
 * visible.
 */
namespace Trading
{
    using C1.Win.C1FlexGrid;
    using FlipGraph;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;

    /// <summary>
    /// One instance per workspace tab. Most members are public and are read and written both by the
    /// MDI frame and by the hosted forms, which receive this object through SetWorkSpace. The field
    /// values are therefore the contract between them, and renaming or retyping a field affects
    /// code on both sides.
    /// </summary>
    public class Workspace
    {
        private Dictionary<string, List<CiRecord>> a_Dictionary = new Dictionary<string, List<CiRecord>>();
        /// <summary>
        /// Rebuilt from scratch by every GetSymbols call, which clears it first and then keeps only
        /// the rows that pass its exchange and symbol checks. Because the list is public and
        /// cleared on each call, a reference held elsewhere sees its contents replaced.
        /// </summary>
        public List<SelectedSymbol> a_SymAddToWatch = new List<SelectedSymbol>();
        /// <summary>
        /// This class only passes this list along, as the second argument of AddSymbolsToWatch in
        /// Subscribe and GetSymbols; nothing in this class adds to it.
        /// </summary>
        public List<int> a_SymDeleteFrmWatch = new List<int>();
        public bool m_bActionWatch;
        public bool m_bConditional;
        /// <summary>
        /// When true, Subscribe fills each Watch from the index named by m_bIndex on exchange
        /// m_bVenue instead of the watch's saved symbols. It is tested before m_bMyPortfolioWsp and
        /// m_Researchwsp, so it wins when more than one flag is set.
        /// </summary>
        public bool m_bCustomIndex;
        public bool m_bCustomMF;
        public bool m_bCustomWsp;
        /// <summary>
        /// Set to true only by the second constructor, the one that builds a bare workspace with no
        /// name and no form list.
        /// </summary>
        public bool m_bFAODetailsWsp;
        /// <summary>
        /// Selects the portfolio branch in Subscribe: the Watch is emptied and refilled from
        /// MyPortfolio's shared symbol list. It is ignored when m_bCustomIndex is also true,
        /// because that branch is tested first.
        /// </summary>
        public bool m_bMyPortfolioWsp;
        /// <summary>
        /// Selects the research branch in Subscribe, which shows the research message and flags the
        /// Watch as a research watch before its first subscription. It is tested after
        /// m_bCustomIndex and m_bMyPortfolioWsp, so either of those takes precedence.
        /// </summary>
        public bool m_Researchwsp;
        /// <summary>
        /// Exchange key for the custom-index branch of Subscribe. It must be a key of
        /// MdiTrading.CurrentExchanges: the dictionary indexer throws KeyNotFoundException
        /// otherwise, and Subscribe's catch then logs the error and clears m_bSubscribed, leaving
        /// the remaining forms unsubscribed.
        /// </summary>
        public string m_bVenue = "";
        /// <summary>
        /// Index name passed together with m_bVenue both to GetIndexSymbols, which supplies the
        /// symbols, and to IndexWorkSpaceUpdation.Subscribe, which keeps the index tool strip
        /// updated.
        /// </summary>
        public string m_bIndex = "";
        /// <summary>
        /// Guards Subscribe so a repeated call does nothing. Only UnSubscribe or a Subscribe that
        /// throws sets it back to false.
        /// </summary>
        public bool m_bSubscribed;
        /// <summary>
        /// Set to true whenever a symbol chart is built, that is a Chart or ChartStockx from a
        /// Chart entry; an IndexChart entry does not touch it. Nothing in this class resets it.
        /// </summary>
        public bool m_bSymbolChart;
        /// <summary>
        /// True for named workspaces from the first constructor, false for the bare one from the
        /// second.
        /// </summary>
        public bool m_bVisibleInTab;
        public int m_TabIndex;
        /// <summary>
        /// Copied onto every Watch when Subscribe runs; this class itself never computes it, so its
        /// value must be set before Subscribe to take effect.
        /// </summary>
        public int BlankColumnCount;
        /// <summary>
        /// The typed form fields that follow each hold the last form of that kind built by
        /// CreateForms or EditCustomWorkSpaceCreateForms. Where a list repeats a name, such as the
        /// three Watch entries of MiniWatch, the field points at the last one, and the earlier ones
        /// are reachable only through m_wrkSpcForms. A field stays null when its form was never
        /// requested.
        /// </summary>
        public Chart m_frmIndexChart;
        public ChartStockx m_frmIndexChartsto;
        public Announcements m_frmAnnouncements;
        public CashPosition m_frmCashPosition;
        public FAOMBPForm m_frmFAOMBP;
        public GooglyForm m_frmGoogly;
        public GooglyNSE m_frmGooglyNSE;
        public Index m_frmIndex;
        public IntradayPosition m_frmIntradayPosition;
        public MBO m_frmMBO;
        public MBP m_frmMBP;
        public Chart m_frmNewSymbolChart;
        public ChartStockx m_frmNewSymbolChartsto;
        public UnsettledPosition m_frmUnsettledPosition;
        public PositionForm objpositionform;
        public PositionFormOld objpositionformOld;
        public StockInHandPosition m_frmStockInHandPosition;
        /// <summary>
        /// Private: outside code reaches the symbol details form only through
        /// OnSymbolChangeForSymbolDetails, AddSymbolToWatch, GetActiveRow and the Symbol View
        /// branch of Subscribe.
        /// </summary>
        private SymbolDetails m_frmSymbolDtls;
        public Chart m_frmSymbolChart;
        public ChartStockx m_frmSymbolChartsto;
        public TimeSales m_frmTimeSales;
        public TimeSalesAll m_frmTimeSalesAll;
        /// <summary>
        /// The Watch that selection and key routing go through: GetActiveRow, AddSymbolToWatch,
        /// GetSymbols and the MBP switching in Show and Hide all use it. It is null in workspaces
        /// that built no Watch, which those methods check in different ways.
        /// </summary>
        public Watch m_frmWatch;
        /// <summary>
        /// Written by GetActiveRow in a Googly workspace with the form whose grid has focus, and
        /// read by GooglyClosingFocus on the active workspace to give focus back to that grid.
        /// </summary>
        public System.Windows.Forms.Form m_WrkGooglyForm;
        /// <summary>
        /// Container form that hosts m_Splitter for split styles. The first constructor creates it
        /// only for those styles, so a cascade workspace from that constructor keeps it null until
        /// EditCustomWorkSpaceCreateForms runs.
        /// </summary>
        public ContainerForm cForm;
        /// <summary>
        /// The container that EditCustomWorkSpaceCreateForms hid before making a fresh one. Nothing
        /// in this class shows, closes or disposes it afterwards.
        /// </summary>
        public ContainerForm oldcForm;
        public CustomInfo m_CustomerInfo;
        /// <summary>
        /// Non-null only after Subscribe ran the custom-index branch for a Watch. UnSubscribe tests
        /// it to decide whether to stop the index feed and remove the index tool strip from the
        /// Watch.
        /// </summary>
        private IndexWorkSpaceUpdation frmIndexWorkSpaceUpdation;
        public WorkSpaceStyle m_wrkSpcStyle;
        private SaveAndRestore3 saveNrestre = new SaveAndRestore3();
        /// <summary>
        /// Created by the first cascade Show, which uses it to read back saved window positions and
        /// sizes for each form.
        /// </summary>
        private SaveAndRestore2 saverestre;
        public MdiTrading m_frmMdi;
        /// <summary>
        /// Saved index rows handed to every Index form in Subscribe through SetSaveSymbolsRec.
        /// SetSaveIndexRec replaces the whole dictionary rather than merging into it.
        /// </summary>
        public Dictionary<int, CiRecord> m_arDisIndexRec = new Dictionary<int, CiRecord>();
        /// <summary>
        /// Ordered list of hosted forms, and order matters. The splitter layouts place forms by
        /// index, and GetActiveRow casts fixed positions, for example positions 0 and 3 to
        /// GooglyForm and 1 and 2 to GooglyNSE, matching the default Googly list. Only the first
        /// constructor creates the list; after the second constructor it is null.
        /// </summary>
        public ArrayList m_wrkSpcForms;
        /// <summary>
        /// After a build this is the very list object the caller passed in, not a copy. Names that
        /// match no case build no form, so an index here can refer to a different form than the
        /// same index in m_wrkSpcForms; the layout code reads only element 0 and Contains from it,
        /// which stay meaningful either way.
        /// </summary>
        private ArrayList m_wrkSpcFormNames;
        public string m_wrkSpcName;
        public static Dictionary<string, int> FormPriority = new Dictionary<string, int>();
        /// <summary>
        /// False until the first cascade Show has restored saved positions; from then on cascade
        /// Shows only make the forms visible again.
        /// </summary>
        public bool LoadStatus;
        /// <summary>
        /// Pixel distance of the first divider whenever a Watch is the first requested form. It
        /// starts at 537 and becomes 555 when the logged-in role is DEALER; the change is made per
        /// instance, in the first constructor and in EditCustomWorkSpaceCreateForms.
        /// </summary>
        private int M_SPLITTERWIDTH = 537;
        /// <summary>
        /// Root splitter docked to fill cForm; every split layout starts from it and nests child
        /// splitters in its panels.
        /// </summary>
        public SplitContainer m_Splitter;
        /// <summary>
        /// Nested splitters used when more than two forms share the view. The array holds the form
        /// count minus 2 entries, so 3 forms get 1, 4 get 2, 5 get 3 and 6 get 4, and each layout
        /// indexes exactly that many.
        /// </summary>
        public SplitContainer[] m_ChildSplitters;
        public List<Chart> ChartList = new List<Chart>();
        public List<MBPForm> MBPList = new List<MBPForm>();
        /// <summary>
        /// Makes SetSplitter build the child splitters only once per instance. SetSplitteredit also
        /// sets it but does not test it, and builds a new array on every call.
        /// </summary>
        private bool m_bCreateChildSplitters;
        /// <summary>
        /// Once true it stays true for this instance, because UnSubscribe does not reset it. A
        /// later Subscribe of a Market Map workspace therefore skips the map's InitialSubscribe and
        /// falls through to the per-form switch instead.
        /// </summary>
        private bool IsMarketMapSubscribed = false;
        /// <summary>
        /// Exchange and instrument type handed to every TopRankWatch in Subscribe. Both start empty
        /// and are set together by SetTopRankingExchange.
        /// </summary>
        public string m_TopRankExchange = "";
        public string m_TopRankInstType = "";

        /// <summary>
        /// Builds a named workspace. For any style but cascade it also creates the container form
        /// and the root splitter; cascade workspaces keep cForm and m_Splitter null because their
        /// forms become MDI children directly in SetCascade.
        /// </summary>
        public Workspace(MdiTrading frmMdi, string strWrkSpcName, WorkSpaceStyle WrkSpcStyle)
        {
            this.m_bVisibleInTab = true;
            this.m_frmMdi = frmMdi;
            this.m_wrkSpcName = strWrkSpcName;
            this.m_wrkSpcStyle = WrkSpcStyle;

            // The form list is created only in this constructor, so CreateForms and
            // EditCustomWorkSpaceCreateForms can add to it; the bare constructor leaves it null.
            this.m_wrkSpcForms = new ArrayList();
            // Comparing the enum's ToString with the member name gives the same test as
            // WrkSpcStyle != WorkSpaceStyle.STYLE_CASCADE, the form used elsewhere in this class.
            if (WrkSpcStyle.ToString() != "STYLE_CASCADE")
            {
                this.cForm = new ContainerForm();
                this.cForm.ControlBox = false;
                // When the constructor runs on a thread other than the frame's, setparent only
                // queues itself, so the container's parent and size can still be unset when the
                // following lines run.
                this.setparent();
                this.m_Splitter = new SplitContainer();
                this.m_Splitter.Dock = DockStyle.Fill;
                this.m_Splitter.BringToFront();
                // A Panel2MinSize of 0 lets the second panel shrink to nothing, which the one-form
                // layout uses when it asks for a divider at the full splitter width.
                this.m_Splitter.Panel2MinSize = 0;
                this.m_Splitter.BorderStyle = BorderStyle.FixedSingle;
                this.m_Splitter.IsSplitterFixed = false;
                // The DEALER role gets a wider first divider, 555 instead of 537 pixels, in every
                // layout that starts with a Watch.
                if (MdiTrading.UserDetails.m_Role == "DEALER")
                {
                    M_SPLITTERWIDTH = 555;
                }

            }

        }

        public string GetName()
        {
            return this.m_wrkSpcName;
        }

        public WorkSpaceStyle GetStyle()
        {
            return this.m_wrkSpcStyle;
        }

        /// <summary>
        /// Empties m_wrkSpcForms from the end backwards, so each RemoveAt never shifts an entry
        /// that has not been visited yet. The forms are only dropped from the list; nothing here
        /// closes, hides or disposes them, so callers that need them gone must do that separately.
        /// </summary>
        public void removecomponents()
        {
            for (int i = (this.m_wrkSpcForms.Count - 1) ; i >= 0 ; i--)
            {
                Form CurForm = (Form)this.m_wrkSpcForms[i];
                this.m_wrkSpcForms[i] = null;
                this.m_wrkSpcForms.RemoveAt(i);


            }

        }

        /// <summary>
        /// Signature used to re-enter setparent through Control.BeginInvoke.
        /// </summary>
        private delegate void CreateWorkspaceDelegate();

        /// <summary>
        /// Attaches the container to the MDI frame and sizes it one pixel smaller than the frame in
        /// each direction. WinForms controls must be changed on the thread that created them, so
        /// when called from another thread it queues itself on the frame's thread with BeginInvoke
        /// and returns at once without waiting for the result.
        /// </summary>
        private void setparent()
        {
            if (this.m_frmMdi.InvokeRequired)
            {
                CreateWorkspaceDelegate d = new CreateWorkspaceDelegate(this.setparent);

                this.m_frmMdi.BeginInvoke(d);
                return;
            }
            this.cForm.MdiParent = this.m_frmMdi;

            // Example: a 1280 by 800 frame gives a 1279 by 799 container. Arrange later replaces
            // this size with one fitted to the client area.
            this.cForm.Size = new Size(this.m_frmMdi.Width-1, this.m_frmMdi.Height-1);


        }

        /// <summary>
        /// Bare workspace with no name, no container, no splitter and no form list; it only marks
        /// itself as the FAO details workspace and stays out of the tab strip. Calling the build,
        /// layout or show methods on it reaches the null m_wrkSpcForms and throws.
        /// </summary>
        public Workspace(MdiTrading frmMdi)
        {
            this.m_bVisibleInTab = false;
            this.m_frmMdi = frmMdi;
            this.m_wrkSpcName = "";
            this.m_bFAODetailsWsp = true;
        }

        /// <summary>
        /// Only stores the two values. They reach the top-rank grids at the next Subscribe of a
        /// TopRankings workspace, and Subscribe does nothing while m_bSubscribed is true, so a live
        /// workspace needs UnSubscribe before the new values take effect.
        /// </summary>
        public void SetTopRankingExchange(string strExchange, string InstType)
        {
            this.m_TopRankExchange = strExchange;
            this.m_TopRankInstType = InstType;
        }

        /// <summary>
        /// Stores the customer that reloadposition and any position form built afterwards will use;
        /// forms that already exist are not refreshed by this call.
        /// </summary>
        public void setCustomerInfo(CustomInfo a_custinfo)
        {
            this.m_CustomerInfo = a_custinfo;
        }

        /// <summary>
        /// Refreshes whichever position form matches MdiTrading.IsOldPositionForm. With a customer
        /// it sets that client code and refills the grid; without one it clears the client. The
        /// other kind of position form is left untouched, and nothing happens when the matching
        /// form was never built.
        /// </summary>
        public void reloadposition()
        {
            if (MdiTrading.IsOldPositionForm)
            {
                if (this.objpositionformOld != null)
                {
                    if (this.m_CustomerInfo != null)
                    {
                        this.objpositionformOld.setclient(this.m_CustomerInfo.clientCode);
                        this.objpositionformOld.fillposition();
                    }
                    else
                    {
                        this.objpositionformOld.Clearclient();
                    }
                }
            }
            else
            {
                if (this.objpositionform != null)
                {
                    if (this.m_CustomerInfo != null)
                    {
                        this.objpositionform.setclient(this.m_CustomerInfo.clientCode);
                        this.objpositionform.fillposition();
                    }
                    else
                    {
                        this.objpositionform.Clearclient();
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the workspace from an edited list of form names. The current container is
        /// hidden and kept in oldcForm, a new container and root splitter are made, forms are
        /// created per name in list order, and SetStyleEdit lays them out. Forms already in
        /// m_wrkSpcForms are not removed here, so a caller that wants only the new set must empty
        /// the list first, for example with removecomponents.
        /// </summary>
        public void EditCustomWorkSpaceCreateForms(ArrayList FormsList)
        {
            if (this.cForm != null)
            {
                this.cForm.Visible = false;
            }
            this.oldcForm = this.cForm;
            // A new container is made for every style, but only split styles give it a parent and
            // a new root splitter; in cascade style it is never shown.
            this.cForm = new ContainerForm();
            if (this.m_wrkSpcStyle.ToString() != "STYLE_CASCADE")
            {
                this.cForm.ControlBox = false;
                this.setparent();
                this.m_Splitter = new SplitContainer();
                this.m_Splitter.Dock = DockStyle.Fill;
                this.m_Splitter.BringToFront();
                this.m_Splitter.Panel2MinSize = 0;
                this.m_Splitter.BorderStyle = BorderStyle.FixedSingle;
                this.m_Splitter.IsSplitterFixed = false;
                if (MdiTrading.UserDetails.m_Role == "DEALER")
                {
                    M_SPLITTERWIDTH = 555;
                }
            }
            // The fresh ArrayList is replaced on the next line by the caller's own list, so later
            // changes to FormsList also show up in m_wrkSpcFormNames.
            this.m_wrkSpcFormNames = new ArrayList();
            this.m_wrkSpcFormNames=FormsList;
            // Each name maps to one form type; names with no case fall to default and build
            // nothing. Most built forms get SetWorkSpace(this) so they can call back into this
            // object, and in Arabic mode most also get their layout mirrored by the frame.
            foreach (string Strform in FormsList)
            {
                switch (Strform)
                {
                    case "Watch":

                        // Every Watch is built against the MDI frame; because m_frmWatch is
                        // overwritten per Watch, the last one in the list becomes the workspace's
                        // main watch.
                        Watch watch = new Watch(this.m_frmMdi);
                        watch.SetWorkSpace(this);
                        // Count is the number of requested names, including any that build
                        // nothing. With one to three names each Watch opens in expanded view; with
                        // four or more it keeps the compact view that fits the smaller panels.
                        if (FormsList.Count < 4)
                        {
                            watch.BtnExpandView();
                        }
                        if (MdiTrading.Arabic)
                        {
                            this.m_frmMdi.changeFormLayout(watch, true);
                        }

                        this.m_wrkSpcForms.Add(watch);
                        this.m_frmWatch = watch;
                        break;

                    case "Index":
                        // The index form is built with its second argument true and without a
                        // control box, and stored in m_frmIndex; Subscribe later hands it the
                        // saved index rows.
                        Index wrkSpcIndex = new Index(this.m_frmMdi, true);
                        wrkSpcIndex.ControlBox = false;
                        wrkSpcIndex.SetWorkSpace(this);
                        if (MdiTrading.Arabic)
                        {
                            this.m_frmMdi.changeFormLayout(wrkSpcIndex, true);
                        }
                        this.m_wrkSpcForms.Add(wrkSpcIndex);
                        this.m_frmIndex = wrkSpcIndex;
                        break;

                    case "MBP":
                        // Stored in m_frmMBP; UnSubscribe later stops it through its Name MBP.
                        MBP m_frmm_frmMBP = new MBP();
                        m_frmm_frmMBP.SetWorkSpace(this);
                        if (MdiTrading.Arabic)
                        {
                            this.m_frmMdi.changeFormLayout(m_frmm_frmMBP, true);
                        }
                        this.m_wrkSpcForms.Add(m_frmm_frmMBP);
                        this.m_frmMBP = m_frmm_frmMBP;
                        break;

                    case "FAOMBPForm":
                        FAOMBPForm m_frmFAOMBP = new FAOMBPForm(this.m_frmMdi);
                        m_frmFAOMBP.SetWorkSpace(this);
                        // The control box is cleared only for cascade, where the form stays a
                        // captioned MDI child; in split styles the layout step removes the border
                        // and caption anyway.
                        m_frmFAOMBP.SetFAOMBPinWsp();
                        if (this.m_wrkSpcStyle == WorkSpaceStyle.STYLE_CASCADE)
                        {
                            m_frmFAOMBP.ControlBox = false;
                        }
                        if (MdiTrading.Arabic)
                        {
                            this.m_frmMdi.changeFormLayout(m_frmFAOMBP, true);
                        }
                        this.m_wrkSpcForms.Add(m_frmFAOMBP);
                        this.m_frmFAOMBP = m_frmFAOMBP;
                        break;

                    case "MBO":
                        // Becomes m_frmMBO, which OnSelectedRowChange loads with every selected
                        // row while it is visible.
                        MBO m_frmmBO_frmMBO = new MBO();
                        m_frmmBO_frmMBO.SetWorkSpace(this);
                        if (MdiTrading.Arabic)
                        {
                            this.m_frmMdi.changeFormLayout(m_frmmBO_frmMBO, true);
                        }
                        this.m_wrkSpcForms.Add(m_frmmBO_frmMBO);
                        this.m_frmMBO = m_frmmBO_frmMBO;
                        break;

                    case "Announcements":
                        // Announcements may be minimized; Subscribe starts its feed and
                        // UnSubscribe stops it, both matching on the Name Announcements.
                        var annc = new Announcements(this.m_frmMdi);
                        annc.SetWorkSpace(this);
                        annc.MinimizeBox = true;
                        if (MdiTrading.Arabic)
                        {
                            this.m_frmMdi.changeFormLayout(annc, true);
                        }
                        this.m_wrkSpcForms.Add(annc);
                        this.m_frmAnnouncements = annc;
                        break;

                    // The corporate announcements form is kept only in the list; no typed field
                    // points at it, so none of the selection routing in this class reaches it.
                    case "CorporateAnnouncements":
                        CorporateAnnouncementForm m_CorporateAnnouncementForm = new CorporateAnnouncementForm();
                        m_CorporateAnnouncementForm.SetWorkSpace(this);

                        if (MdiTrading.Arabic)
                        {
                            this.m_frmMdi.changeFormLayout(m_CorporateAnnouncementForm, true);
                        }
                        this.m_wrkSpcForms.Add(m_CorporateAnnouncementForm);

                        break;

                    case "Graph":
                        // When MdiTrading.EXCLUDENEWGRPH is true a FlipGraph.Graph is built,
                        // otherwise a Chart created with its second argument true. Neither is
                        // stored in a typed field; Subscribe finds them by the Name Graph.
                        if (MdiTrading.EXCLUDENEWGRPH)
                        {
                            FlipGraph.Graph newGraph = new FlipGraph.Graph();
                            newGraph.SetWorkSpace(this);
                            if (MdiTrading.Arabic)
                            {
                                this.m_frmMdi.changeFormLayout(newGraph, true);
                            }
                            this.m_wrkSpcForms.Add(newGraph);
                        }
                        else
                        {
                            Chart graph = new Chart(this.m_frmMdi, true);
                            graph.SetWorkSpace(this);
                            if (MdiTrading.Arabic)
                            {
                                this.m_frmMdi.changeFormLayout(graph, true);
                            }
                            this.m_wrkSpcForms.Add(graph);
                        }

                        break;

                    case "advanced":
                        // The graph page gets a URL only when AppName equals the single app name
                        // tested below; under any other name SetUrl is never called for it. The
                        // URL comes from URL_Dict under the key Graph, or is empty when that key
                        // is absent.
                        CustomerCareWsp adGraph = new CustomerCareWsp("Graph");
                        adGraph.SetWorkSpace(this);
                        string Url1 = "";
                        if (MdiTrading.AppName.Equals("Flip"))
                        {
                            string enc_graphusercode = Utility.EncryptDecrypt(MdiTrading.UserDetails.m_UserCode, 'E');
                            Url1 = m_frmMdi.URL_Dict.ContainsKey("Graph") ? m_frmMdi.URL_Dict["Graph"] : "";
                            adGraph.SetUrl(Url1);
                        }
                        this.m_wrkSpcForms.Add(adGraph);

                        break;

                    case "Chart":
                    // Chart and IndexChart share one form class, chosen by EXCLUDENEWGRPH.
                    // IndexChart marks the form as an index chart, titles it and stores it in the
                    // index chart field; Chart sets m_bSymbolChart and stores the form as the
                    // symbol chart that OnSelectedRowChange feeds.
                    case "IndexChart":
                        if (MdiTrading.EXCLUDENEWGRPH)
                        {
                            ChartStockx chartSto = new ChartStockx();
                            chartSto.ControlBox = true;
                            chartSto.SetWorkSpace(this);
                            if (MdiTrading.Arabic)
                            {
                                this.m_frmMdi.changeFormLayout(chartSto, true);
                            }
                            m_wrkSpcForms.Add(chartSto);
                            if (Strform == "IndexChart")
                            {
                                chartSto.m_bIndexChart = true;
                                this.m_frmIndexChartsto = chartSto;
                                chartSto.Text = "Index Chart";
                                chartSto.MinimizeBox = true;
                            }
                            else
                            {
                                this.m_bSymbolChart = true;
                                this.m_frmNewSymbolChartsto = chartSto;
                                this.m_frmNewSymbolChartsto.MinimizeBox = true;
                            }
                        }
                        else
                        {
                            Chart chart = new Chart(this.m_frmMdi);
                            chart.ControlBox = true;
                            chart.SetWorkSpace(this);
                            if (MdiTrading.Arabic)
                            {
                                this.m_frmMdi.changeFormLayout(chart, true);
                            }
                            m_wrkSpcForms.Add(chart);
                            if (Strform == "IndexChart")
                            {
                                chart.m_bIndexChart = true;
                                this.m_frmIndexChart = chart;
                                chart.Text = "Index Chart";
                                chart.MinimizeBox = true;
                            }
                            else
                            {
                                this.m_bSymbolChart = true;
                                this.m_frmSymbolChart = chart;
                                this.m_frmSymbolChart.MinimizeBox = true;
                            }
                        }

                        break;

                    case "Multiview":
                        // Multiview mirrors only its tab control and reloads each tab caption from
                        // the resource table, using the tab's Name as the resource key, instead of
                        // calling changeFormLayout on the whole form.
                        MultiSubWatches multiSubWatches = new MultiSubWatches(this.m_frmMdi);
                        multiSubWatches.SetWorkSpace(this);
                        if (MdiTrading.Arabic)
                        {
                            multiSubWatches.TabMainInMultiWatch.RightToLeft = RightToLeft.Yes;
                            multiSubWatches.TabMainInMultiWatch.RightToLeftLayout = true;
                            foreach (TabPage x in multiSubWatches.TabMainInMultiWatch.TabPages)
                            {
                                x.Text = MdiTrading.resources.GetString(x.Name);
                            }
                        }

                        this.m_wrkSpcForms.Add(multiSubWatches);
                        break;

                    case "TopRankWatch":
                        // A top-rank grid gets its exchange, instrument type and category only at
                        // Subscribe, from m_TopRankExchange, m_TopRankInstType and its position in
                        // the list.
                        TopRankWatch topRankWatch = new TopRankWatch();
                        topRankWatch.SetWorkSpace(this);
                        topRankWatch.hideMore();
                        if (MdiTrading.Arabic)
                        {
                            this.m_frmMdi.changeFormLayout(topRankWatch, true);
                        }
                        this.m_wrkSpcForms.Add(topRankWatch);
                        break;

                    case "SymbolDetails":
                        // One of the two places that set m_frmSymbolDtls; the Symbol View
                        // subscription, symbol changes and key routing all depend on it.
                        SymbolDetails symDtls = new SymbolDetails();
                        symDtls.SetWorkSpace(this);
                        if (MdiTrading.Arabic)
                        {
                            this.m_frmMdi.changeFormLayout(symDtls, true);
                        }
                        this.m_frmSymbolDtls = symDtls;
                        this.m_wrkSpcForms.Add(symDtls);
                        break;

                    case "R&S":
                        ResistanceVertical m_ResistanceVertical = new ResistanceVertical();
                        m_ResistanceVertical.SetWorkSpace(this);
                        if (MdiTrading.Arabic)
                        {
                            this.m_frmMdi.changeFormLayout(m_ResistanceVertical, true);
                        }
                        this.m_wrkSpcForms.Add(m_ResistanceVertical);

                        break;

                    case "MarketRoundup":
                        // The market summary loads its data in Subscribe, but only in a workspace
                        // named MarketRoundup, where it must sit at position 0.
                        MarketSummary marketSummary = new MarketSummary();
                        marketSummary.SetWorkSpace(this);
                        if (MdiTrading.Arabic)
                        {
                            this.m_frmMdi.changeFormLayout(marketSummary, true);
                        }
                        this.m_wrkSpcForms.Add(marketSummary);
                        break;

                    case "CustomerCare":
                        // The customer care value in URL_Dict is split on '|'. With two or more
                        // parts, GET gives the second part with the encrypted user code appended,
                        // POST gives the second part alone, and any other first part leaves the
                        // URL empty; a single part is used whole. Example: GET|base gives base
                        // followed by the encrypted code. Without the key the form is still added,
                        // with an empty URL.
                        var cc = new CustomerCareWsp("Customer Care");
                        cc.SetWorkSpace(this);
                        string enc_usercode = Utility.EncryptDecrypt(MdiTrading.UserDetails.m_UserCode, 'E');
                        string Url = "";
                        if (m_frmMdi.URL_Dict.ContainsKey("CustomerCare"))
                        {
                            string[] coLst = m_frmMdi.URL_Dict["CustomerCare"].Split('|');
                            if (coLst.Length > 1)
                            {
                                if (coLst[0].ToUpper().Trim().Equals("GET"))
                                {
                                    Url = coLst[1] + enc_usercode;
                                }
                                else if (coLst[0].ToUpper().Trim().Equals("POST"))
                                {
                                    Url = coLst[1];
                                }
                            }
                            else
                            {
                                Url = coLst[0];
                            }
                        }
                        cc.SetUrl(Url);
                        this.m_wrkSpcForms.Add(cc);
                        break;

                    case "FundTransfer":
                        // Fund transfer, IPO request and fund withdrawal pages each read one
                        // URL_Dict key and fall back to an empty URL when it is absent; the IPO
                        // request page reads the key CommonGccPage.
                        CustomerCareWsp fundTransfer = new CustomerCareWsp("Fund Transfer");
                        fundTransfer.SetWorkSpace(this);
                        string Url2 = m_frmMdi.URL_Dict.ContainsKey("FundTransfer") ? m_frmMdi.URL_Dict["FundTransfer"] : "";
                        fundTransfer.SetUrl(Url2);
                        this.m_wrkSpcForms.Add(fundTransfer);
                        break;

                    case "IPORequest":
                        CustomerCareWsp ipoRequest = new CustomerCareWsp("IPO Request");
                        ipoRequest.SetWorkSpace(this);
                        string Url3 = m_frmMdi.URL_Dict.ContainsKey("CommonGccPage") ? m_frmMdi.URL_Dict["CommonGccPage"] : "";
                        ipoRequest.SetUrl(Url3);
                        this.m_wrkSpcForms.Add(ipoRequest);
                        break;

                    case "Company Profile":
                    case "Technical Analysis":
                        // Both names build the same page titled Company Profile and set no URL for
                        // it here.
                        CustomerCareWsp cprofile = new CustomerCareWsp("Company Profile");
                        cprofile.SetWorkSpace(this);

                        this.m_wrkSpcForms.Add(cprofile);
                        break;

                    case "StartPage":
                        // The start page gets a fixed address built from a constant prefix,
                        // AppName and a startup page name; the true constructor argument and
                        // bStartPage both mark it as the start page.
                        CustomerCareWsp startPage = new CustomerCareWsp("Start Page", true);
                        startPage.bStartPage = true;
                        startPage.SetWorkSpace(this);
                        startPage.SetUrl("http://www.startpage.example/" + MdiTrading.AppName + "/startup.html");

                        this.m_wrkSpcForms.Add(startPage);
                        break;

                    case "Batch Order":
                        // The batch order form loads its data in Subscribe, but only in a
                        // workspace named Batch Order, where it must sit at position 0.
                        BatchOrder batchOrder = new BatchOrder(this.m_frmMdi);
                        batchOrder.SetWorkSpace(this);
                        if (MdiTrading.Arabic)
                        {
                            this.m_frmMdi.changeFormLayout(batchOrder, true);
                        }
                        this.m_wrkSpcForms.Add(batchOrder);
                        break;

                    case "Googly":
                        // Stored in m_frmGoogly; in the default Googly list two of these are
                        // built, so the field ends at the second one, at position 3.
                        GooglyForm googlyBfr = new GooglyForm(this.m_frmMdi);
                        googlyBfr.SetWorkSpace(this);
                        if (MdiTrading.Arabic)
                        {
                            this.m_frmMdi.changeFormLayout(googlyBfr, true);
                        }
                        this.m_wrkSpcForms.Add(googlyBfr);
                        this.m_frmGoogly = googlyBfr;
                        break;

                    case "GooglyNSE":
                        // Unlike GooglyForm, GooglyNSE gets no Arabic layout change here.
                        GooglyNSE googlyNSE = new GooglyNSE(this.m_frmMdi);
                        googlyNSE.SetWorkSpace(this);

                        this.m_wrkSpcForms.Add(googlyNSE);
                        this.m_frmGooglyNSE = googlyNSE;
                        break;

                    case "TimeSales":
                        // Time and sales forms lose their control box before hosting; TimeSales
                        // builds without the frame, TimeSalesAll with it.
                        TimeSales timeSales = new TimeSales();
                        timeSales.ControlBox = false;
                        timeSales.SetWorkSpace(this);

                        if (MdiTrading.Arabic)
                        {
                            this.m_frmMdi.changeFormLayout(timeSales, true);
                        }

                        this.m_wrkSpcForms.Add(timeSales);
                        this.m_frmTimeSales = timeSales;
                        break;

                    case "TimeSalesAll":
                        TimeSalesAll timeSalesAll = new TimeSalesAll(this.m_frmMdi);
                        timeSalesAll.ControlBox = false;
                        timeSalesAll.SetWorkSpace(this);

                        if (MdiTrading.Arabic)
                        {
                            this.m_frmMdi.changeFormLayout(timeSalesAll, true);
                        }
                        this.m_wrkSpcForms.Add(timeSalesAll);
                        this.m_frmTimeSalesAll = timeSalesAll;
                        break;

                    case "CashPosition":
                        // The three position forms that follow each go into their own typed field
                        // and start their feeds in Subscribe by their Names.
                        CashPosition cashPosition = new CashPosition();
                        cashPosition.SetWorkSpace(this);
                        if (MdiTrading.Arabic)
                        {
                            this.m_frmMdi.changeFormLayout(cashPosition, true);
                        }
                        this.m_wrkSpcForms.Add(cashPosition);
                        this.m_frmCashPosition = cashPosition;
                        break;

                    case "UnsettledPosition":
                        UnsettledPosition unsettledPosition = new UnsettledPosition();
                        unsettledPosition.SetWorkSpace(this);
                        if (MdiTrading.Arabic)
                        {
                            this.m_frmMdi.changeFormLayout(unsettledPosition, true);
                        }
                        this.m_wrkSpcForms.Add(unsettledPosition);
                        this.m_frmUnsettledPosition = unsettledPosition;
                        break;

                    case "StockInHandPosition":
                        StockInHandPosition stockInHandPosition = new StockInHandPosition();
                        stockInHandPosition.SetWorkSpace(this);
                        if (MdiTrading.Arabic)
                        {
                            this.m_frmMdi.changeFormLayout(stockInHandPosition, true);
                        }
                        this.m_wrkSpcForms.Add(stockInHandPosition);
                        this.m_frmStockInHandPosition = stockInHandPosition;
                        break;

                    case "IntradayPosition":
                        // The intraday position form may be minimized; Subscribe loads its
                        // exchanges before starting its feed.
                        IntradayPosition intradayPosition = new IntradayPosition(this.m_frmMdi);
                        intradayPosition.SetWorkSpace(this);
                        if (MdiTrading.Arabic)
                        {
                            this.m_frmMdi.changeFormLayout(intradayPosition, true);
                        }
                        this.m_wrkSpcForms.Add(intradayPosition);
                        intradayPosition.MinimizeBox = true;
                        this.m_frmIntradayPosition = intradayPosition;
                        break;

                    case "World Indices":
                        var wrldIndcs = new CustomerCareWsp("World Indices");
                        wrldIndcs.SetWorkSpace(this);
                        this.m_wrkSpcForms.Add(wrldIndcs);
                        break;
                    case "Market Map":
                        // The market map is subscribed as a whole by Subscribe, through position 0
                        // of a Market Map workspace, and receives symbol additions through the
                        // OnMultiMarketView methods.
                        MultiMarketMap marketMap = new MultiMarketMap(this.m_frmMdi);
                        marketMap.SetWorkSpace(this);
                        if (MdiTrading.Arabic)
                        {
                            this.m_frmMdi.changeFormLayout(marketMap, true);
                        }
                        this.m_wrkSpcForms.Add(marketMap);
                        break;
                    case "Trade_Summary":
                        // The trade summary may be minimized; Subscribe only calls loadExchange on
                        // it.
                        Trade_Summary nom = new Trade_Summary(this.m_frmMdi);
                        nom.SetWorkSpace(this);
                        if (MdiTrading.Arabic)
                        {
                            this.m_frmMdi.changeFormLayout(nom, true);
                        }
                        nom.MinimizeBox = true;
                        this.m_wrkSpcForms.Add(nom);
                        break;

                    case "Portfolio":
                        // Portfolio picks the old or new position form by
                        // MdiTrading.IsOldPositionForm, presets the client code when a customer is
                        // known, and stores the form where reloadposition will find it. Unlike the
                        // PositionForm entry below, it also applies the Arabic layout.
                        if (MdiTrading.IsOldPositionForm)
                        {
                            PositionFormOld pform = new PositionFormOld(this.m_frmMdi);
                            if (this.m_CustomerInfo != null)
                            {
                                pform.setclient(this.m_CustomerInfo.clientCode);
                            }
                            if (MdiTrading.Arabic)
                            {
                                this.m_frmMdi.changeFormLayout(pform, true);
                            }
                            this.objpositionformOld = pform;
                            pform.MinimizeBox = true;
                            this.m_wrkSpcForms.Add(pform);
                        }
                        else
                        {
                            PositionForm pform = new PositionForm(this.m_frmMdi);
                            if (this.m_CustomerInfo != null)
                            {
                                pform.setclient(this.m_CustomerInfo.clientCode);
                            }
                            if (MdiTrading.Arabic)
                            {
                                this.m_frmMdi.changeFormLayout(pform, true);
                            }
                            this.objpositionform = pform;
                            pform.MinimizeBox = true;
                            this.m_wrkSpcForms.Add(pform);
                        }
                        break;

                    case "Researchcalls":
                        // Unlike most forms here, the research calls report is not handed this
                        // workspace through SetWorkSpace, and Subscribe has no case for it.
                        frmUserwiseAdminMessageReport adminMessageReport = new frmUserwiseAdminMessageReport(this.m_frmMdi);
                        if (MdiTrading.Arabic)
                        {
                            this.m_frmMdi.changeFormLayout(adminMessageReport, true);
                        }
                        adminMessageReport.MinimizeBox = true;
                        this.m_wrkSpcForms.Add(adminMessageReport);
                        break;

                    case "OrderStatus":
                        // Order status may be minimized; Subscribe only calls loadExchange on it.
                        OrderStatus orderStatus = new OrderStatus(this.m_frmMdi);
                        orderStatus.MinimizeBox = true;
                        orderStatus.SetWorkSpace(this);
                        if (MdiTrading.Arabic)
                        {
                            this.m_frmMdi.changeFormLayout(orderStatus, true);
                        }
                        this.m_wrkSpcForms.Add(orderStatus);
                        break;

                    case "OfflineReport":
                        OfflineReport oReport = new OfflineReport(this.m_frmMdi);
                        oReport.SetFormDesign("OfflineReport");
                        // For client users the offline order book is fetched while the form is
                        // being built, before SetWorkSpace, so the fetch happens during workspace
                        // creation rather than at Subscribe.
                        if (MdiTrading.UserDetails.m_bClient == true)
                        {
                            oReport.GetOfflineOrderBook();
                        }
                        oReport.SetWorkSpace(this);
                        if (MdiTrading.Arabic)
                        {
                            this.m_frmMdi.changeFormLayout(oReport, true);
                        }
                        this.m_wrkSpcForms.Add(oReport);
                        oReport.MinimizeBox = true;
                        break;

                    case "PositionForm":
                    case "PositionFormOld":

                        // Both names build whichever kind IsOldPositionForm selects, not
                        // necessarily the kind the name says, and neither gets the Arabic layout
                        // change.
                        if (MdiTrading.IsOldPositionForm)
                        {
                            PositionFormOld pform = new PositionFormOld(this.m_frmMdi);
                            if (this.m_CustomerInfo != null)
                            {
                                pform.setclient(this.m_CustomerInfo.clientCode);
                            }
                            this.objpositionformOld = pform;
                            pform.MinimizeBox = true;
                            this.m_wrkSpcForms.Add(pform);
                        }
                        else
                        {
                            PositionForm pform = new PositionForm(this.m_frmMdi);
                            if (this.m_CustomerInfo != null)
                            {
                                pform.setclient(this.m_CustomerInfo.clientCode);
                            }
                            this.objpositionform = pform;
                            pform.MinimizeBox = true;
                            this.m_wrkSpcForms.Add(pform);
                        }
                        break;

                    case "FundWithdrawal":
                        var fd_wthdrl = new CustomerCareWsp("Fund Withdrawal");
                        fd_wthdrl.SetWorkSpace(this);
                        string Url7 = m_frmMdi.URL_Dict.ContainsKey("FundWithdrawal") ? m_frmMdi.URL_Dict["FundWithdrawal"] : "";
                        fd_wthdrl.SetUrl(Url7);
                        this.m_wrkSpcForms.Add(fd_wthdrl);
                        break;

                    default:
                        break;
                }
            }

            // Layout runs only when at least one form was built; an empty or all-unknown list
            // leaves the new container without the root splitter added to it.
            if (this.m_wrkSpcForms.Count != 0)
            {
                SetStyleEdit();
            }

        }
        /// <summary>
        /// Builds the forms of a workspace and lays them out with SetStyle. An empty FormsList is
        /// first filled with a default set chosen by the workspace name, and because the caller's
        /// own list is filled, the caller sees those defaults afterwards. The per-name cases match
        /// EditCustomWorkSpaceCreateForms except that Watch forms get sector, mini or action tool
        /// strips by workspace name, and customer care may open an external page instead of adding
        /// a pane.
        /// </summary>
        public void CreateForms(ArrayList FormsList)
        {
            if (FormsList.Count == 0)
            {
                // Default sets. Their order fixes the layout, because SetSplitter places forms by
                // position and checks whether the first name is Watch.
                switch (this.m_wrkSpcName)
                {
                    case "Classic":
                        FormsList.Add("Watch");
                        break;

                    case "Professional":
                        // Example: a Professional workspace with country code IN and
                        // SHOWTHIRDPARTYGRAPH equal to 1 gets Watch, Index and FAOMBPForm, three
                        // forms laid out by the three-form case; any other setting adds Chart and
                        // IndexChart for five forms and the five-form case.
                        if (MdiTrading.strCountryCode.Equals("IN"))
                        {
                            FormsList.Add("Watch");
                            FormsList.Add("Index");
                            FormsList.Add("FAOMBPForm");
                            if (Util.GetUltSettingInt("SHOWTHIRDPARTYGRAPH") != 1)
                            {
                                FormsList.Add("Chart");
                                FormsList.Add("IndexChart");
                            }
                        }
                        else
                        {
                            // Outside IN the set is Watch, MBO, FAOMBPForm, Chart and
                            // TimeSalesAll, which the five-form layout shows as the Watch beside
                            // Chart over TimeSalesAll on top, and MBO beside FAOMBPForm below.
                            FormsList.Add("Watch");
                            FormsList.Add("MBO");
                            FormsList.Add("FAOMBPForm");
                            FormsList.Add("Chart");
                            FormsList.Add("TimeSalesAll");
                        }
                        break;

                    case "MyPortfolio":
                        // MyPortfolio uses the same sets as Professional except that the IN set
                        // always includes both charts, with no setting to drop them.
                        if (MdiTrading.strCountryCode.Equals("IN"))
                        {
                            FormsList.Add("Watch");
                            FormsList.Add("Index");
                            FormsList.Add("FAOMBPForm");
                            FormsList.Add("Chart");
                            FormsList.Add("IndexChart");
                        }
                        else
                        {
                            FormsList.Add("Watch");
                            FormsList.Add("MBO");
                            FormsList.Add("FAOMBPForm");
                            FormsList.Add("Chart");
                            FormsList.Add("TimeSalesAll");
                        }
                        break;

                    case "MiniWatch":
                        // Three watches; SetSplitter puts a MiniWatch workspace in three
                        // side-by-side columns.
                        FormsList.Add("Watch");
                        FormsList.Add("Watch");
                        FormsList.Add("Watch");
                        break;

                    case "Sector":
                        // Sector and ActionWatch both get six watches, which the six-form layout
                        // arranges as two rows of three.
                        FormsList.Add("Watch");
                        FormsList.Add("Watch");
                        FormsList.Add("Watch");
                        FormsList.Add("Watch");
                        FormsList.Add("Watch");
                        FormsList.Add("Watch");
                        break;

                    case "ActionWatch":
                        FormsList.Add("Watch");
                        FormsList.Add("Watch");
                        FormsList.Add("Watch");
                        FormsList.Add("Watch");
                        FormsList.Add("Watch");
                        FormsList.Add("Watch");
                        break;

                    case "MultiView":
                        FormsList.Add("Multiview");
                        break;

                    case "Symbol View":
                        FormsList.Add("SymbolDetails");
                        FormsList.Add("MBP");
                        FormsList.Add("R&S");
                        FormsList.Add("CorporateAnnouncements");
                        FormsList.Add("Chart");
                        break;

                    case "Chart":
                        FormsList.Add("Chart");

                        break;

                    case "Market Map":
                        FormsList.Add("Market Map");
                        break;

                    case "TopRankings":
                        // Four top-rank grids. Subscribe gives each one a category code by
                        // position from a table of five, so at most five of these forms can be
                        // subscribed.
                        FormsList.Add("TopRankWatch");
                        FormsList.Add("TopRankWatch");
                        FormsList.Add("TopRankWatch");
                        FormsList.Add("TopRankWatch");
                        break;

                    case "Graph":
                        FormsList.Add("Graph");
                        break;

                    case "MarketRoundup":
                        FormsList.Add("MarketRoundup");
                        break;

                    case "Customer Care":
                        FormsList.Add("CustomerCare");
                        break;

                    case "Fund Transfer":
                        FormsList.Add("FundTransfer");
                        break;

                    case "IPO Request":
                        FormsList.Add("IPORequest");
                        break;

                    case "Start Page":
                        FormsList.Add("StartPage");
                        break;

                    case "Batch Order":
                        FormsList.Add("Batch Order");
                        break;

                    case "Googly":
                        // Order matters: GetActiveRow expects GooglyForm at positions 0 and 3 and
                        // GooglyNSE at 1 and 2, and the four-form layout puts positions 0 and 3 on
                        // the top row and 1 and 2 on the bottom.
                        FormsList.Add("Googly");
                        FormsList.Add("GooglyNSE");
                        FormsList.Add("GooglyNSE");
                        FormsList.Add("Googly");
                        break;

                    case "Company Profile":
                        FormsList.Add("Company Profile");
                        break;

                    case "Technical Analysis":
                        FormsList.Add("Technical Analysis");
                        break;

                    case "World Indices":
                        FormsList.Add("World Indices");
                        break;


                    case "Trade_Summary":
                        FormsList.Add("Trade_Summary");
                        break;

                    case "IntradayPosition":
                        FormsList.Add("IntradayPosition");
                        break;

                    case "NewIntegratedNetPosition":
                        // No case in the form switch below matches this name, so this default
                        // builds no form and no layout runs.
                        FormsList.Add("NewIntegratedNetPosition");
                        break;

                    case "OrderStatus":
                        FormsList.Add("OrderStatus");
                        break;

                    case "PositionForm":
                    case "PositionFormOld":
                        // Both position names default to the PositionForm entry, which then builds
                        // the kind chosen by IsOldPositionForm.
                        FormsList.Add("PositionForm");
                        break;

                    case "Fund Withdrawal":
                        FormsList.Add("FundWithdrawal");
                        break;

                    // Names without a default leave the list empty, so nothing is built and
                    // SetStyle is not called.
                    default:
                        break;
                }
            }
            this.m_wrkSpcFormNames = new ArrayList();
            this.m_wrkSpcFormNames = FormsList;
            // Declared outside the loop with one empty element. Customer care adds its pane only
            // when the split value had exactly two parts, so when the URL_Dict key is missing this
            // one-element array keeps the pane out.
            string[] coLst = { "" };
            foreach (string Strform in FormsList)
            {
                switch (Strform)
                {
                    case "Watch":

                        Watch watch = new Watch(this.m_frmMdi);
                        watch.SetWorkSpace(this);
                        // The sector, mini and action watches get their own tool strips; a sector
                        // watch lists the sectors of config\SecuritySector_Subsector.txt.
                        if (this.m_wrkSpcName.Equals("Sector"))
                        {
                            SectorNames.ParseSector();
                            watch.SectorToolStripSetting();
                        }
                        else if (this.m_wrkSpcName.Equals("MiniWatch"))
                        {
                            watch.MiniWatchToolStripSetting();
                        }
                        else if (this.m_wrkSpcName.Equals("ActionWatch"))
                        {
                            watch.ActionWatchToolStripSetting();
                        }
                        // Same expanded-view rule as in EditCustomWorkSpaceCreateForms: fewer than
                        // four requested names.
                        if (FormsList.Count < 4)
                        {
                            watch.BtnExpandView();
                        }
                        if (MdiTrading.Arabic)
                        {
                            this.m_frmMdi.changeFormLayout(watch, true);
                        }

                        this.m_wrkSpcForms.Add(watch);
                        this.m_frmWatch = watch;
                        break;

                    case "Index":
                        // Built without a control box and given the saved index rows at Subscribe,
                        // then stopped through the Name Index by UnSubscribe.
                        Index wrkSpcIndex = new Index(this.m_frmMdi, true);
                        wrkSpcIndex.ControlBox = false;
                        wrkSpcIndex.SetWorkSpace(this);
                        if (MdiTrading.Arabic)
                        {
                            this.m_frmMdi.changeFormLayout(wrkSpcIndex, true);
                        }
                        this.m_wrkSpcForms.Add(wrkSpcIndex);
                        this.m_frmIndex = wrkSpcIndex;
                        break;

                    case "MBP":
                        // Becomes m_frmMBP; no selection routing in this class feeds it, unlike
                        // MBO and FAOMBPForm.
                        MBP m_frmm_frmMBP = new MBP();
                        m_frmm_frmMBP.SetWorkSpace(this);
                        if (MdiTrading.Arabic)
                        {
                            this.m_frmMdi.changeFormLayout(m_frmm_frmMBP, true);
                        }
                        this.m_wrkSpcForms.Add(m_frmm_frmMBP);
                        this.m_frmMBP = m_frmm_frmMBP;
                        break;

                    case "FAOMBPForm":
                        // Switched to its in-workspace mode before hosting, and fed each selected
                        // row by OnSelectedRowChange while visible.
                        FAOMBPForm m_frmFAOMBP = new FAOMBPForm(this.m_frmMdi);
                        m_frmFAOMBP.SetWorkSpace(this);
                        m_frmFAOMBP.SetFAOMBPinWsp();
                        if (this.m_wrkSpcStyle == WorkSpaceStyle.STYLE_CASCADE)
                        {
                            m_frmFAOMBP.ControlBox = false;
                        }
                        if (MdiTrading.Arabic)
                        {
                            this.m_frmMdi.changeFormLayout(m_frmFAOMBP, true);
                        }
                        this.m_wrkSpcForms.Add(m_frmFAOMBP);
                        this.m_frmFAOMBP = m_frmFAOMBP;
                        break;

                    case "MBO":
                        // Becomes m_frmMBO, loaded with each selected row by OnSelectedRowChange
                        // while visible.
                        MBO m_frmmBO_frmMBO = new MBO();
                        m_frmmBO_frmMBO.SetWorkSpace(this);
                        if (MdiTrading.Arabic)
                        {
                            this.m_frmMdi.changeFormLayout(m_frmmBO_frmMBO, true);
                        }
                        this.m_wrkSpcForms.Add(m_frmmBO_frmMBO);
                        this.m_frmMBO = m_frmmBO_frmMBO;
                        break;

                    case "Announcements":
                        var annc = new Announcements(this.m_frmMdi);
                        annc.SetWorkSpace(this);
                        annc.MinimizeBox = true;
                        if (MdiTrading.Arabic)
                        {
                            this.m_frmMdi.changeFormLayout(annc, true);
                        }
                        this.m_wrkSpcForms.Add(annc);
                        this.m_frmAnnouncements = annc;
                        break;

                    case "CorporateAnnouncements":
                        // Kept only in the list, with no typed field, so selection routing in this
                        // class does not reach it.
                        CorporateAnnouncementForm m_CorporateAnnouncementForm = new CorporateAnnouncementForm();
                        m_CorporateAnnouncementForm.SetWorkSpace(this);

                        if (MdiTrading.Arabic)
                        {
                            this.m_frmMdi.changeFormLayout(m_CorporateAnnouncementForm, true);
                        }
                        this.m_wrkSpcForms.Add(m_CorporateAnnouncementForm);

                        break;

                    case "Graph":
                        // Which graph class is built follows EXCLUDENEWGRPH; Subscribe later finds
                        // it by the Name Graph and pushes the current chart record to the
                        // application-wide graph.
                        if (MdiTrading.EXCLUDENEWGRPH)
                        {
                            FlipGraph.Graph newGraph = new FlipGraph.Graph();
                            newGraph.SetWorkSpace(this);
                            if (MdiTrading.Arabic)
                            {
                                this.m_frmMdi.changeFormLayout(newGraph, true);
                            }
                            this.m_wrkSpcForms.Add(newGraph);
                        }
                        else
                        {
                            Chart graph = new Chart(this.m_frmMdi, true);
                            graph.SetWorkSpace(this);
                            if (MdiTrading.Arabic)
                            {
                                this.m_frmMdi.changeFormLayout(graph, true);
                            }
                            this.m_wrkSpcForms.Add(graph);
                        }

                        break;

                    case "advanced":
                        // The advanced graph page only gets a URL under the one app name tested
                        // here.
                        CustomerCareWsp adGraph = new CustomerCareWsp("Graph");
                        adGraph.SetWorkSpace(this);
                        string Url1 = "";
                        if (MdiTrading.AppName.Equals("Flip"))
                        {
                            string enc_graphusercode = Utility.EncryptDecrypt(MdiTrading.UserDetails.m_UserCode, 'E');
                            Url1 = m_frmMdi.URL_Dict.ContainsKey("Graph") ? m_frmMdi.URL_Dict["Graph"] : "";
                            adGraph.SetUrl(Url1);
                        }
                        this.m_wrkSpcForms.Add(adGraph);

                        break;

                    case "Chart":
                    case "IndexChart":
                        // Index chart versus symbol chart is decided by the requested name, not by
                        // the class, which is the same for both within one EXCLUDENEWGRPH setting.
                        if (MdiTrading.EXCLUDENEWGRPH)
                        {
                            ChartStockx chartSto = new ChartStockx();
                            chartSto.ControlBox = true;
                            chartSto.SetWorkSpace(this);
                            if (MdiTrading.Arabic)
                            {
                                this.m_frmMdi.changeFormLayout(chartSto, true);
                            }
                            m_wrkSpcForms.Add(chartSto);
                            if (Strform == "IndexChart")
                            {
                                chartSto.m_bIndexChart = true;
                                this.m_frmIndexChartsto = chartSto;
                                chartSto.Text = "Index Chart";
                                chartSto.MinimizeBox = true;
                            }
                            else
                            {
                                this.m_bSymbolChart = true;
                                this.m_frmNewSymbolChartsto = chartSto;
                                this.m_frmNewSymbolChartsto.MinimizeBox = true;
                            }
                        }
                        else
                        {
                            Chart chart = new Chart(this.m_frmMdi);

                            chart.ControlBox = true;
                            chart.SetWorkSpace(this);
                            if (MdiTrading.Arabic)
                            {
                                this.m_frmMdi.changeFormLayout(chart, true);
                            }
                            m_wrkSpcForms.Add(chart);
                            if (Strform == "IndexChart")
                            {
                                chart.m_bIndexChart = true;
                                this.m_frmIndexChart = chart;
                                chart.Text = "Index Chart";
                                chart.MinimizeBox = true;
                            }
                            else
                            {
                                this.m_bSymbolChart = true;
                                this.m_frmSymbolChart = chart;
                                this.m_frmSymbolChart.MinimizeBox = true;
                            }
                        }

                        break;

                    case "Multiview":
                        // The multi-watch form must be the only form at position 0 for the
                        // MultiView paths in Subscribe, GetActiveRow and OnMultiView_SymbolAdd to
                        // find it.
                        MultiSubWatches multiSubWatches = new MultiSubWatches(this.m_frmMdi);
                        multiSubWatches.SetWorkSpace(this);
                        if (MdiTrading.Arabic)
                        {
                            multiSubWatches.TabMainInMultiWatch.RightToLeft = RightToLeft.Yes;
                            multiSubWatches.TabMainInMultiWatch.RightToLeftLayout = true;
                            foreach (TabPage x in multiSubWatches.TabMainInMultiWatch.TabPages)
                            {
                                x.Text = MdiTrading.resources.GetString(x.Name);
                            }
                        }

                        this.m_wrkSpcForms.Add(multiSubWatches);
                        break;

                    case "TopRankWatch":
                        // Every top-rank grid hides its extra control here; its data source is set
                        // only at Subscribe.
                        TopRankWatch topRankWatch = new TopRankWatch();
                        topRankWatch.SetWorkSpace(this);
                        topRankWatch.hideMore();
                        if (MdiTrading.Arabic)
                        {
                            this.m_frmMdi.changeFormLayout(topRankWatch, true);
                        }
                        this.m_wrkSpcForms.Add(topRankWatch);
                        break;

                    case "SymbolDetails":
                        // Sets m_frmSymbolDtls, which the Symbol View workspace relies on for
                        // subscription and row lookup.
                        SymbolDetails symDtls = new SymbolDetails();
                        symDtls.SetWorkSpace(this);
                        if (MdiTrading.Arabic)
                        {
                            this.m_frmMdi.changeFormLayout(symDtls, true);
                        }
                        this.m_frmSymbolDtls = symDtls;
                        this.m_wrkSpcForms.Add(symDtls);
                        break;

                    case "R&S":
                        // The resistance form is kept only in the list; no typed field refers to
                        // it.
                        ResistanceVertical m_ResistanceVertical = new ResistanceVertical();
                        m_ResistanceVertical.SetWorkSpace(this);
                        if (MdiTrading.Arabic)
                        {
                            this.m_frmMdi.changeFormLayout(m_ResistanceVertical, true);
                        }
                        this.m_wrkSpcForms.Add(m_ResistanceVertical);

                        break;

                    case "MarketRoundup":
                        // Only a MarketRoundup workspace loads this form's data in Subscribe,
                        // through position 0.
                        MarketSummary marketSummary = new MarketSummary();
                        marketSummary.SetWorkSpace(this);
                        if (MdiTrading.Arabic)
                        {
                            this.m_frmMdi.changeFormLayout(marketSummary, true);
                        }
                        this.m_wrkSpcForms.Add(marketSummary);
                        break;

                    case "CustomerCare":
                        var cc = new CustomerCareWsp("Customer Care");
                        cc.SetWorkSpace(this);
                        string enc_usercode = Utility.EncryptDecrypt(MdiTrading.UserDetails.m_UserCode, 'E');
                        string Url = "";
                        // Logs only whether the customer care key exists, not its value.
                        MdiTrading.logTest("Customer Care - Url : " + m_frmMdi.URL_Dict.ContainsKey("CustomerCare"));
                        if (m_frmMdi.URL_Dict.ContainsKey("CustomerCare"))
                        {
                            coLst = m_frmMdi.URL_Dict["CustomerCare"].Split('|');
                            // Three parts with the recognised marker in the third hand the page to
                            // the system shell instead of adding a pane. POST writes an
                            // auto-submitting HTML form carrying the login ID and OMS session key;
                            // GET opens the second part directly; any other first part does
                            // nothing. coLst then has three parts, so the pane check below leaves
                            // this form out.
                            if (coLst.Length == 3 && coLst[2].ToUpper().Trim().Equals("SPARC"))
                            {
                                if (coLst[0].ToUpper().Trim().Equals("POST"))
                                {
                                    String username = MdiTrading.loginID;
                                    String omssession = MdiTrading.OmsSesssionKey;
                                    Url = coLst[1];

                                    // The placeholders for URL, user code and session are filled
                                    // below by plain string replacement, and the onload script
                                    // submits the hidden form as soon as the page loads.
                                    StringBuilder Html = new StringBuilder("<html><head></head><body><form id='cc_form' class='hidden ng-pristine ng-valid' method='post' action='##Customercareurl##'>");
                                    Html.Append("<input type='hidden' name='userCode'  value='##username##'>");
                                    Html.Append("<input type='hidden' name='o_session' value='##omssession##'>");
                                    Html.Append("</form><script type='text/javascript'>window.onload = function() {	document.getElementById('cc_form').submit();	}</script></body></html>");
                                    string HtmlContent = Html.ToString();
                                    HtmlContent = HtmlContent.Replace("##username##", username).Replace("##omssession##", omssession).Replace("##Customercareurl##", Url);

                                    // A relative path, so the file is written to the process's
                                    // current directory and each such customer care build
                                    // overwrites it.
                                    string path = "Customercare.html";

                                    using (StreamWriter outputFile = new StreamWriter(path))
                                    {
                                        outputFile.WriteLine(HtmlContent);
                                    }
                                    // Process.Start with a file path opens the file with the
                                    // program associated with .html files.
                                    System.Diagnostics.Process.Start(path);
                                }
                                else if (coLst.Length > 1 && coLst[0].ToUpper().Trim().Equals("GET"))
                                {
                                    System.Diagnostics.Process.Start(coLst[1]);
                                }
                            }
                            else
                            {
                                // Same GET and POST handling as the edit path. Example: POST|base
                                // gives Url base and two parts, so the pane is added; a single
                                // part sets Url but leaves one part, so no pane is added.
                                if (coLst.Length > 1)
                                {
                                    if (coLst[0].ToUpper().Trim().Equals("GET"))
                                    {
                                        Url = coLst[1] + enc_usercode;
                                    }
                                    else if (coLst[0].ToUpper().Trim().Equals("POST"))
                                    {
                                        Url = coLst[1];
                                    }
                                }
                                else
                                {
                                    Url = coLst[0];
                                }
                            }
                        }
                        // Only a two-part value adds the pane. Tracing the other cases: a missing
                        // key or a single part gives one element, and the marker case gives three,
                        // so all of them leave the form out.
                        if (coLst.Length == 2)
                        {
                            cc.SetUrl(Url);
                            this.m_wrkSpcForms.Add(cc);
                        }
                        break;

                    case "FundTransfer":
                        // Fund transfer reads its own URL_Dict key and falls back to an empty URL.
                        CustomerCareWsp fundTransfer = new CustomerCareWsp("Fund Transfer");
                        fundTransfer.SetWorkSpace(this);
                        string Url2 = m_frmMdi.URL_Dict.ContainsKey("FundTransfer") ? m_frmMdi.URL_Dict["FundTransfer"] : "";
                        fundTransfer.SetUrl(Url2);
                        this.m_wrkSpcForms.Add(fundTransfer);
                        break;

                    case "IPORequest":
                        // The IPO request page reads the shared key CommonGccPage, not a key of
                        // its own name.
                        CustomerCareWsp ipoRequest = new CustomerCareWsp("IPO Request");
                        ipoRequest.SetWorkSpace(this);
                        string Url3 = m_frmMdi.URL_Dict.ContainsKey("CommonGccPage") ? m_frmMdi.URL_Dict["CommonGccPage"] : "";
                        ipoRequest.SetUrl(Url3);
                        this.m_wrkSpcForms.Add(ipoRequest);
                        break;

                    case "Company Profile":
                    case "Technical Analysis":
                        // Company Profile and Technical Analysis requests both produce a Company
                        // Profile page with no URL set here.
                        CustomerCareWsp cprofile = new CustomerCareWsp("Company Profile");
                        cprofile.SetWorkSpace(this);

                        this.m_wrkSpcForms.Add(cprofile);
                        break;

                    case "StartPage":
                        // The start page address is fixed apart from AppName; no URL_Dict key is
                        // read.
                        CustomerCareWsp startPage = new CustomerCareWsp("Start Page", true);
                        startPage.bStartPage = true;
                        startPage.SetWorkSpace(this);
                        startPage.SetUrl("http://www.startpage.example/" + MdiTrading.AppName + "/startup.html");

                        this.m_wrkSpcForms.Add(startPage);
                        break;

                    case "Batch Order":
                        // Batch order is built against the frame and loaded in Subscribe only for
                        // a workspace named Batch Order.
                        BatchOrder batchOrder = new BatchOrder(this.m_frmMdi);
                        batchOrder.SetWorkSpace(this);
                        if (MdiTrading.Arabic)
                        {
                            this.m_frmMdi.changeFormLayout(batchOrder, true);
                        }
                        this.m_wrkSpcForms.Add(batchOrder);
                        break;

                    case "Googly":
                        // In the default Googly list this case runs twice, for positions 0 and 3,
                        // and m_frmGoogly keeps the second.
                        GooglyForm googlyBfr = new GooglyForm(this.m_frmMdi);
                        googlyBfr.SetWorkSpace(this);
                        if (MdiTrading.Arabic)
                        {
                            this.m_frmMdi.changeFormLayout(googlyBfr, true);
                        }
                        this.m_wrkSpcForms.Add(googlyBfr);
                        this.m_frmGoogly = googlyBfr;
                        break;

                    case "GooglyNSE":
                        // Runs twice in the default Googly list, for positions 1 and 2;
                        // m_frmGooglyNSE keeps the second.
                        GooglyNSE googlyNSE = new GooglyNSE(this.m_frmMdi);
                        googlyNSE.SetWorkSpace(this);

                        this.m_wrkSpcForms.Add(googlyNSE);
                        this.m_frmGooglyNSE = googlyNSE;
                        break;

                    case "TimeSales":
                        // TimeSales is built without the frame, and only this workspace's field
                        // refers to it afterwards.
                        TimeSales timeSales = new TimeSales();
                        timeSales.ControlBox = false;
                        timeSales.SetWorkSpace(this);

                        if (MdiTrading.Arabic)
                        {
                            this.m_frmMdi.changeFormLayout(timeSales, true);
                        }
                        this.m_wrkSpcForms.Add(timeSales);
                        this.m_frmTimeSales = timeSales;
                        break;

                    case "TimeSalesAll":
                        // TimeSalesAll loads its first data in Subscribe from the active
                        // workspace's selected row.
                        TimeSalesAll timeSalesAll = new TimeSalesAll(this.m_frmMdi);
                        timeSalesAll.ControlBox = false;
                        timeSalesAll.SetWorkSpace(this);

                        if (MdiTrading.Arabic)
                        {
                            this.m_frmMdi.changeFormLayout(timeSalesAll, true);
                        }
                        this.m_wrkSpcForms.Add(timeSalesAll);
                        this.m_frmTimeSalesAll = timeSalesAll;
                        break;

                    case "CashPosition":
                        // Stored in m_frmCashPosition and subscribed by the Name CashPosition.
                        CashPosition cashPosition = new CashPosition();
                        cashPosition.SetWorkSpace(this);
                        if (MdiTrading.Arabic)
                        {
                            this.m_frmMdi.changeFormLayout(cashPosition, true);
                        }
                        this.m_wrkSpcForms.Add(cashPosition);
                        this.m_frmCashPosition = cashPosition;
                        break;

                    case "UnsettledPosition":
                        // Stored in m_frmUnsettledPosition and subscribed by the Name
                        // UnsettledPosition.
                        UnsettledPosition unsettledPosition = new UnsettledPosition();
                        unsettledPosition.SetWorkSpace(this);
                        if (MdiTrading.Arabic)
                        {
                            this.m_frmMdi.changeFormLayout(unsettledPosition, true);
                        }
                        this.m_wrkSpcForms.Add(unsettledPosition);
                        this.m_frmUnsettledPosition = unsettledPosition;
                        break;

                    case "StockInHandPosition":
                        // Stored in m_frmStockInHandPosition and subscribed by the Name
                        // StockInHandPosition.
                        StockInHandPosition stockInHandPosition = new StockInHandPosition();
                        stockInHandPosition.SetWorkSpace(this);
                        if (MdiTrading.Arabic)
                        {
                            this.m_frmMdi.changeFormLayout(stockInHandPosition, true);
                        }
                        this.m_wrkSpcForms.Add(stockInHandPosition);
                        this.m_frmStockInHandPosition = stockInHandPosition;
                        break;

                    case "IntradayPosition":
                        // Subscribe loads this form's exchanges before starting its feed.
                        IntradayPosition intradayPosition = new IntradayPosition(this.m_frmMdi);
                        intradayPosition.SetWorkSpace(this);
                        if (MdiTrading.Arabic)
                        {
                            this.m_frmMdi.changeFormLayout(intradayPosition, true);
                        }
                        this.m_wrkSpcForms.Add(intradayPosition);
                        intradayPosition.MinimizeBox = true;
                        this.m_frmIntradayPosition = intradayPosition;
                        break;

                    case "World Indices":
                        // World Indices is a page form that gets no URL from this class.
                        var wrldIndcs = new CustomerCareWsp("World Indices");
                        wrldIndcs.SetWorkSpace(this);
                        this.m_wrkSpcForms.Add(wrldIndcs);
                        break;
                    case "Market Map":
                        // Subscribed as a whole through position 0, once per instance.
                        MultiMarketMap marketMap = new MultiMarketMap(this.m_frmMdi);
                        marketMap.SetWorkSpace(this);
                        if (MdiTrading.Arabic)
                        {
                            this.m_frmMdi.changeFormLayout(marketMap, true);
                        }
                        this.m_wrkSpcForms.Add(marketMap);
                        break;

                    case "Trade_Summary":
                        // Subscribe calls only loadExchange on this form.
                        Trade_Summary nom = new Trade_Summary(this.m_frmMdi);
                        nom.SetWorkSpace(this);
                        if (MdiTrading.Arabic)
                        {
                            this.m_frmMdi.changeFormLayout(nom, true);
                        }
                        nom.MinimizeBox = true;
                        this.m_wrkSpcForms.Add(nom);
                        break;

                    case "Portfolio":
                        // Same rule as the edit path: the kind of position form follows
                        // IsOldPositionForm, and a known customer is preset.
                        if (MdiTrading.IsOldPositionForm)
                        {
                            PositionFormOld pform = new PositionFormOld(this.m_frmMdi);
                            if (this.m_CustomerInfo != null)
                            {
                                pform.setclient(this.m_CustomerInfo.clientCode);
                            }
                            if (MdiTrading.Arabic)
                            {
                                this.m_frmMdi.changeFormLayout(pform, true);
                            }
                            this.objpositionformOld = pform;
                            pform.MinimizeBox = true;
                            this.m_wrkSpcForms.Add(pform);
                        }
                        else
                        {
                            PositionForm pform = new PositionForm(this.m_frmMdi);
                            if (this.m_CustomerInfo != null)
                            {
                                pform.setclient(this.m_CustomerInfo.clientCode);
                            }
                            if (MdiTrading.Arabic)
                            {
                                this.m_frmMdi.changeFormLayout(pform, true);
                            }
                            this.objpositionform = pform;
                            pform.MinimizeBox = true;
                            this.m_wrkSpcForms.Add(pform);
                        }
                        break;

                    case "Researchcalls":
                        // Built against the frame and not handed this workspace.
                        frmUserwiseAdminMessageReport adminMessageReport = new frmUserwiseAdminMessageReport(this.m_frmMdi);
                        if (MdiTrading.Arabic)
                        {
                            this.m_frmMdi.changeFormLayout(adminMessageReport, true);
                        }
                        adminMessageReport.MinimizeBox = true;
                        this.m_wrkSpcForms.Add(adminMessageReport);
                        break;

                    case "OrderStatus":
                        // May be minimized; Subscribe calls only loadExchange on it.
                        OrderStatus orderStatus = new OrderStatus(this.m_frmMdi);
                        orderStatus.MinimizeBox = true;
                        orderStatus.SetWorkSpace(this);
                        if (MdiTrading.Arabic)
                        {
                            this.m_frmMdi.changeFormLayout(orderStatus, true);
                        }
                        this.m_wrkSpcForms.Add(orderStatus);
                        break;

                    case "OfflineReport":
                        // Client users get their offline order book fetched during the build.
                        OfflineReport oReport = new OfflineReport(this.m_frmMdi);
                        oReport.SetFormDesign("OfflineReport");
                        if (MdiTrading.UserDetails.m_bClient == true)
                        {
                            oReport.GetOfflineOrderBook();
                        }
                        oReport.SetWorkSpace(this);
                        if (MdiTrading.Arabic)
                        {
                            this.m_frmMdi.changeFormLayout(oReport, true);
                        }
                        this.m_wrkSpcForms.Add(oReport);
                        oReport.MinimizeBox = true;
                        break;

                    case "PositionForm":
                    case "PositionFormOld":

                        // Position entries without the Arabic layout change, stored where
                        // reloadposition finds them.
                        if (MdiTrading.IsOldPositionForm)
                        {
                            PositionFormOld pform = new PositionFormOld(this.m_frmMdi);
                            if (this.m_CustomerInfo != null)
                            {
                                pform.setclient(this.m_CustomerInfo.clientCode);
                            }
                            this.objpositionformOld = pform;
                            pform.MinimizeBox = true;
                            this.m_wrkSpcForms.Add(pform);
                        }
                        else
                        {
                            PositionForm pform = new PositionForm(this.m_frmMdi);
                            if (this.m_CustomerInfo != null)
                            {
                                pform.setclient(this.m_CustomerInfo.clientCode);
                            }
                            this.objpositionform = pform;
                            pform.MinimizeBox = true;
                            this.m_wrkSpcForms.Add(pform);
                        }
                        break;

                    case "FundWithdrawal":
                        // Fund withdrawal reads its own URL_Dict key and falls back to an empty
                        // URL.
                        var fd_wthdrl = new CustomerCareWsp("Fund Withdrawal");
                        fd_wthdrl.SetWorkSpace(this);
                        string Url7 = m_frmMdi.URL_Dict.ContainsKey("FundWithdrawal") ? m_frmMdi.URL_Dict["FundWithdrawal"] : "";
                        fd_wthdrl.SetUrl(Url7);
                        this.m_wrkSpcForms.Add(fd_wthdrl);
                        break;

                    default:
                        break;
                }
            }

            // SetStyle runs only when at least one form was built.
            if (this.m_wrkSpcForms.Count != 0)
            {
                SetStyle();
            }
        }

        /// <summary>
        /// Chooses the layout for a fresh build: SetSplitter for split styles, SetCascade for
        /// cascade.
        /// </summary>
        public void SetStyle()
        {
            if (this.m_wrkSpcStyle != WorkSpaceStyle.STYLE_CASCADE)
            {
                SetSplitter();
            }
            else
            {
                SetCascade();
            }
        }

        /// <summary>
        /// Same choice as SetStyle for a rebuilt workspace, except that the split branch uses
        /// SetSplitteredit, which always makes new child splitters.
        /// </summary>
        public void SetStyleEdit()
        {
            if (this.m_wrkSpcStyle != WorkSpaceStyle.STYLE_CASCADE)
            {
                SetSplitteredit();
            }
            else
            {
                SetCascade();
            }
        }

        /// <summary>
        /// Turns each form into a sizable, undocked MDI child of the frame and shows it. A failure
        /// on one form is logged and the loop goes on with the next, so one bad form does not keep
        /// the rest hidden.
        /// </summary>
        public void SetCascade()
        {
            foreach (Form frm in this.m_wrkSpcForms)
            {
                try
                {
                    frm.MdiParent = m_frmMdi;
                    frm.TopLevel = false;
                    frm.FormBorderStyle = FormBorderStyle.Sizable;
                    frm.Dock = DockStyle.None;
                    frm.Show();
                }
                catch (Exception err)
                {
                    MdiTrading.pLogger.WriteLine(Logging.LogType.Error, err.ToString());
                }

            }
        }

        /// <summary>
        /// Places one form and one splitter. Only a panel-1 call sets orientation, divider distance
        /// and width; panel-2 calls ignore those arguments, which is why the layouts pass 0 for
        /// them. Orientation is set before the distance because the distance is measured along the
        /// new axis. A non-null parentSplitter receives this splitter in panel parentPanel, which
        /// is how the nested tree is built, and a null frm makes the call set geometry only.
        /// </summary>
        public void SetSplitterForm(SplitContainer splitter, Orientation splitOrnt, int splitDst, int splitWidth, int splitPanel, Form frm, SplitContainer parentSplitter, int parentPanel)
        {
            if (splitPanel == 1)
            {
                splitter.Orientation = splitOrnt;
                // Each panel-1 call sets the distance again, so a second panel-1 call on the same
                // splitter overrides the first; the six-form layout uses this to set geometry
                // first and then add the form with the same numbers.
                splitter.SplitterDistance = splitDst;
                splitter.Width = splitWidth;
            }

            if (frm != null)
            {
                if (splitPanel == 1)
                {
                    splitter.Panel1.Controls.Add(frm);
                }
                else
                {
                    splitter.Panel2.Controls.Add(frm);
                }
            }

            if (parentSplitter != null)
            {
                if (parentPanel == 1)
                {
                    parentSplitter.Panel1.Controls.Add(splitter);
                }
                else
                {
                    parentSplitter.Panel2.Controls.Add(splitter);
                }
            }
            // Every splitter is left unfixed so the user can drag its divider; the one-form layout
            // fixes the root afterwards.
            splitter.IsSplitterFixed = false;
        }

        /// <summary>
        /// Hosts the built forms in cForm through m_Splitter and nested child splitters, picking a
        /// fixed arrangement by form count from 1 to 6. Counts outside that range match no case, so
        /// those forms are shown but never placed in a panel. Unlike SetSplitter, it creates a new
        /// child splitter array on every call.
        /// </summary>
        public void SetSplitteredit()
        {
            // The root splitter is added before the warning panel; the docking order that results
            // is settled by SendToBack below.
            this.cForm.Controls.Add(this.m_Splitter);
            if (this.m_wrkSpcName.Equals("Googly"))
            {
                Label googlywrining = new Label();
                // The text stored under code 2 in MdiTrading.ErrCodes replaces the built-in
                // warning whenever it is present.
                if ((MdiTrading.ErrCodes.m_Errorcode.ContainsKey(2)))
                {
                    googlywrining.Text = MdiTrading.ErrCodes.m_Errorcode[2];
                }
                else
                {
                    googlywrining.Text = "GOOGLY orders are at your own risk. " + MdiTrading.AppName.ToUpper() + " will not be liable for any issues arising with GOOGLY";
                }
                googlywrining.AutoSize = true;
                googlywrining.BackColor = System.Drawing.Color.Red;
                googlywrining.Font = new System.Drawing.Font("Tahoma", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
                googlywrining.ForeColor = System.Drawing.Color.White;
                googlywrining.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                // A red strip 20 pixels high, docked to the bottom, holds the warning label.
                System.Windows.Forms.Panel pan = new System.Windows.Forms.Panel();
                this.cForm.Controls.Add(pan);
                pan.Height = 20;
                pan.BackColor = Color.Red;
                pan.Dock = System.Windows.Forms.DockStyle.Bottom;
                pan.Controls.Add(googlywrining);
                pan.Show();
                // WinForms resolves docking from the back of the z-order to the front, so sending
                // the panel to the back lets it claim the bottom strip first, and the Fill-docked
                // splitter then takes the remaining space instead of covering the strip.
                pan.SendToBack();
            }
            foreach (Form item in this.m_wrkSpcForms)
            {
                // A form can be placed inside another control only when TopLevel is false;
                // WinForms rejects adding a top-level form as a child. Each form then fills its
                // panel without border or caption.
                item.TopLevel = false;
                item.Dock = DockStyle.Fill;
                item.FormBorderStyle = FormBorderStyle.None;
                item.Show();
            }
            if (this.m_wrkSpcForms.Count > 2)
            {
                this.m_bCreateChildSplitters = true;
                // The form count minus 2, because the root splitter already supplies two panels.
                // Example: five forms give three child splitters, named 0, 1 and 2.
                int childSplitCount = this.m_wrkSpcForms.Count - 2;
                this.m_ChildSplitters = new SplitContainer[childSplitCount];
                for (int i = 0; i < childSplitCount; i++)
                {
                    this.m_ChildSplitters[i] = new SplitContainer();
                    this.m_ChildSplitters[i].Name = i.ToString();
                    this.m_ChildSplitters[i].Dock = DockStyle.Fill;
                    this.m_ChildSplitters[i].Panel2MinSize = 0;
                    this.m_ChildSplitters[i].BorderStyle = BorderStyle.FixedSingle;
                }
            }

            switch (m_wrkSpcForms.Count)
            {
                case 1:
                    {
                        // One form: it goes in panel 1 with the divider requested at the full
                        // width, and the root is then fixed so the empty second panel cannot be
                        // dragged open.
                        SetSplitterForm(m_Splitter,
                            Orientation.Vertical,
                            m_Splitter.Width,
                            m_Splitter.Width,
                            1,
                            ((Form)this.m_wrkSpcForms[0]),
                            null,
                            0);
                        this.m_Splitter.IsSplitterFixed = true;
                        break;
                    }

                case 2:
                    {
                        int orntDist;
                        // Reads the first requested name, not the first built form.
                        if (this.m_wrkSpcFormNames[0].Equals("Watch"))
                        {
                            orntDist = M_SPLITTERWIDTH;
                        }
                        else
                        {
                            // Example: a root 600 pixels high gives 300. This value is the divider
                            // distance in both branches below, including the side-by-side one.
                            orntDist = this.m_Splitter.Height / 2;
                        }

                        // Any position form among the names gives a side-by-side split; otherwise
                        // the two forms are stacked, the first on top.
                        if (m_wrkSpcFormNames.Contains("Portfolio") || m_wrkSpcFormNames.Contains("PositionForm") || m_wrkSpcFormNames.Contains("PositionFormOld"))
                        {
                            SetSplitterForm(this.m_Splitter,
                              Orientation.Vertical,
                              orntDist,
                              this.m_Splitter.Width,
                              1,
                              ((Form)this.m_wrkSpcForms[0]),
                              null,
                              0);
                            SetSplitterForm(this.m_Splitter,
                              Orientation.Vertical,
                              0,
                              0,
                              2,
                              ((Form)this.m_wrkSpcForms[1]),
                              null,
                              0);
                        }
                        else
                        {
                            SetSplitterForm(this.m_Splitter,
                              Orientation.Horizontal,
                              orntDist,
                              this.m_Splitter.Width,
                              1,
                              ((Form)this.m_wrkSpcForms[0]),
                              null,
                              0);
                            SetSplitterForm(this.m_Splitter,
                                Orientation.Horizontal,
                                0,
                                0,
                                2,
                                ((Form)this.m_wrkSpcForms[1]),
                                null,
                                0);
                        }
                        break;
                    }

                case 3:
                    {
                        if (m_wrkSpcFormNames.Contains("Portfolio") || m_wrkSpcFormNames.Contains("PositionForm") || m_wrkSpcFormNames.Contains("PositionFormOld"))
                        {
                            // Three forms with a position form: child splitter 0, stacked half and
                            // half, sits in the root's panel 1, and the root divides side by side
                            // at half of its height.
                            int splhorzDist = this.m_Splitter.Height / 2;
                            SetSplitterForm(this.m_ChildSplitters[0],
                                Orientation.Horizontal,
                                this.m_ChildSplitters[0].Height / 2,
                                this.m_Splitter.Width,
                                1,
                                ((Form)this.m_wrkSpcForms[0]),
                                this.m_Splitter,
                                1);
                            // When the third built form is the new PositionForm it takes the
                            // root's right panel and the second form goes under the first;
                            // otherwise the second form takes the right panel and the third goes
                            // under the first. PositionFormOld at position 2 therefore takes the
                            // else branch.
                            if (this.m_wrkSpcForms[2].GetType() == typeof(PositionForm))
                            {
                                SetSplitterForm(this.m_Splitter,
                                  Orientation.Vertical,
                                  splhorzDist,
                                  this.m_Splitter.Width,
                                  2,
                                  ((Form)this.m_wrkSpcForms[2]),
                                  null,
                                  0);
                                SetSplitterForm(this.m_ChildSplitters[0],
                                    Orientation.Horizontal,
                                    this.m_ChildSplitters[0].Height / 2,
                                    this.m_Splitter.Width,
                                    2,
                                    ((Form)this.m_wrkSpcForms[1]),
                                    this.m_Splitter,
                                    1);
                            }
                            else
                            {
                                SetSplitterForm(this.m_Splitter,
                                   Orientation.Vertical,
                                   splhorzDist,
                                   this.m_Splitter.Width,
                                   2,
                                   ((Form)this.m_wrkSpcForms[1]),
                                   null,
                                   0);
                                SetSplitterForm(this.m_ChildSplitters[0],
                                    Orientation.Horizontal,
                                    this.m_ChildSplitters[0].Height / 2,
                                    this.m_Splitter.Width,
                                    2,
                                    ((Form)this.m_wrkSpcForms[2]),
                                    this.m_Splitter,
                                    1);
                            }
                        }
                        else if (m_wrkSpcName.Equals("MiniWatch") || !m_wrkSpcFormNames[0].Equals("Watch"))
                        {
                            // MiniWatch, or any list not starting with Watch, gives three columns.
                            // The root puts the first form in the left third, for example 400 of
                            // 1200 pixels, and child 0 in the root's right panel splits the rest
                            // between forms 1 and 2. The child's divider is computed from the
                            // child's own width at call time, before it is docked.
                            SetSplitterForm(this.m_Splitter,
                                Orientation.Vertical,
                                this.m_Splitter.Width / 3,
                                this.m_Splitter.Width,
                                1,
                                ((Form)this.m_wrkSpcForms[0]),
                                null,
                                0);
                            SetSplitterForm(this.m_ChildSplitters[0],
                                Orientation.Vertical,
                                this.m_ChildSplitters[0].Width / 2,
                                this.m_Splitter.Panel2.Width,
                                1,
                                ((Form)this.m_wrkSpcForms[1]),
                                this.m_Splitter,
                                2);
                            SetSplitterForm(this.m_ChildSplitters[0],
                                Orientation.Vertical,
                                0,
                                0,
                                2,
                                ((Form)this.m_wrkSpcForms[2]),
                                null,
                                0);

                        }
                        else
                        {
                            // A list starting with Watch puts the Watch on top, M_SPLITTERWIDTH
                            // pixels tall, and child 0 below holds forms 1 and 2 with its divider
                            // at a third of the child's width.
                            SetSplitterForm(this.m_Splitter,
                                Orientation.Horizontal,
                                M_SPLITTERWIDTH,
                                this.m_Splitter.Width,
                                1,
                                ((Form)this.m_wrkSpcForms[0]),
                                null,
                                0);

                            SetSplitterForm(this.m_ChildSplitters[0],
                                Orientation.Vertical,
                                this.m_ChildSplitters[0].Width / 3,
                                this.m_Splitter.Width,
                                1,
                                ((Form)this.m_wrkSpcForms[1]),
                                this.m_Splitter,
                                2);
                            SetSplitterForm(this.m_ChildSplitters[0],
                                Orientation.Vertical,
                                0,
                                0,
                                2,
                                ((Form)this.m_wrkSpcForms[2]),
                                null,
                                0);
                        }
                        break;
                    }
                case 4:
                    {
                        // Fixed 100-pixel divider for child 0 in the Watch-first branch.
                        int splhorzDist = 100;
                        if (m_wrkSpcFormNames[0].Equals("Watch"))
                        {
                            // Watch first: the root only gets geometry, with the divider at
                            // M_SPLITTERWIDTH. Child 0 fills the top with forms 0 and 3, child 1
                            // fills the bottom with forms 1 and 2, so the screen shows forms 0 and
                            // 3 above and 1 and 2 below.
                            SetSplitterForm(this.m_Splitter,
                                Orientation.Horizontal,
                                M_SPLITTERWIDTH,
                                this.m_Splitter.Width,
                                1,
                                null,
                                 null,
                                0);
                            SetSplitterForm(this.m_ChildSplitters[0],
                                Orientation.Vertical,
                                splhorzDist,
                                this.m_Splitter.Width,
                                1,
                                ((Form)this.m_wrkSpcForms[0]),
                               this.m_Splitter,
                                1);
                            SetSplitterForm(this.m_ChildSplitters[1],
                                Orientation.Vertical,
                                this.m_ChildSplitters[1].Width / 3,
                                this.m_Splitter.Width,
                                1,
                                ((Form)this.m_wrkSpcForms[1]),
                                this.m_Splitter,
                                2);
                            SetSplitterForm(this.m_ChildSplitters[1],
                                Orientation.Vertical,
                                0,
                                0,
                                2,
                                ((Form)this.m_wrkSpcForms[2]),
                                null,
                                0);
                            SetSplitterForm(this.m_ChildSplitters[0],
                                Orientation.Vertical,
                                0,
                                0,
                                2,
                                ((Form)this.m_wrkSpcForms[3]),
                                null,
                                0);
                        }
                        else
                        {
                            // Otherwise an even two by two grid in the same placement order.
                            // Example: the default Googly list puts its two GooglyForm grids on
                            // top and its two GooglyNSE grids below, and a TopRankings workspace
                            // gets its four grids the same way.
                            SetSplitterForm(this.m_Splitter,
                                Orientation.Horizontal,
                                this.m_Splitter.Height / 2,
                                this.m_Splitter.Width,
                                1,
                                null,
                                null,
                                0);
                            SetSplitterForm(this.m_ChildSplitters[0],
                                 Orientation.Vertical,
                                this.m_ChildSplitters[0].Width / 2,
                                this.m_Splitter.Width,
                                1,
                                ((Form)this.m_wrkSpcForms[0]),
                               this.m_Splitter,
                                1);
                            SetSplitterForm(this.m_ChildSplitters[1],
                                Orientation.Vertical,
                                this.m_ChildSplitters[1].Width / 2,
                                this.m_Splitter.Width,
                                1,
                                ((Form)this.m_wrkSpcForms[1]),
                                this.m_Splitter,
                                2);
                            SetSplitterForm(this.m_ChildSplitters[1],
                                Orientation.Vertical,
                                0,
                                0,
                                2,
                                ((Form)this.m_wrkSpcForms[2]),
                                null,
                                0);

                            SetSplitterForm(this.m_ChildSplitters[0],
                                Orientation.Vertical,
                                0,
                                0,
                                2,
                                ((Form)this.m_wrkSpcForms[3]),
                                null,
                                0);
                        }
                        break;
                    }
                case 5:
                    {
                        // Watch first: the root divides at M_SPLITTERWIDTH; child 0 in the top
                        // panel gives the Watch a fixed 775 pixels on the left, and child 2 inside
                        // child 0's right panel stacks forms 3 and 4; child 1 in the bottom panel
                        // holds forms 1 and 2. Example: the default IN Professional list shows
                        // Watch beside Chart over IndexChart, with Index and FAOMBPForm below.
                        if (m_wrkSpcFormNames[0].Equals("Watch"))
                        {
                            int orntDist = M_SPLITTERWIDTH;
                            // Integer arithmetic divides first: a width of 1000 gives 333 times 2,
                            // which is 666.
                            int splhorzDist = this.m_Splitter.Width / 3 * 2;
                            SetSplitterForm(this.m_Splitter,
                               Orientation.Horizontal,
                               orntDist,
                               this.m_Splitter.Width,
                               1,
                               null,
                                 null,
                              0);
                            // The first call on child 0 only sets its geometry, with no parent;
                            // the second repeats the numbers, adds the Watch and docks child 0
                            // into the root's top panel.
                            SetSplitterForm(this.m_ChildSplitters[0],
                                Orientation.Vertical,
                                775,
                                this.m_Splitter.Width,
                                1,
                                null,
                               null,
                                0);
                            SetSplitterForm(this.m_ChildSplitters[0],
                                Orientation.Vertical,
                                775,
                                this.m_Splitter.Width,
                                1,
                                ((Form)this.m_wrkSpcForms[0]),
                               this.m_Splitter,
                                1);
                            SetSplitterForm(this.m_ChildSplitters[1],
                                Orientation.Vertical,
                                this.m_ChildSplitters[1].Width / 3,
                                this.m_Splitter.Width,
                                1,
                                ((Form)this.m_wrkSpcForms[1]),
                                this.m_Splitter,
                                2);
                            // The parent is null, so the trailing panel number has no effect.
                            SetSplitterForm(this.m_ChildSplitters[1],
                                Orientation.Vertical,
                                0,
                                0,
                                2,
                                ((Form)this.m_wrkSpcForms[2]),
                               null,
                                2);

                            SetSplitterForm(this.m_ChildSplitters[2],
                                Orientation.Horizontal,
                                this.m_ChildSplitters[2].Height / 2,
                                this.m_ChildSplitters[0].Panel2.Width,
                                1,
                                ((Form)this.m_wrkSpcForms[3]),
                                this.m_ChildSplitters[0],
                                2);
                            SetSplitterForm(this.m_ChildSplitters[2],
                                Orientation.Horizontal,
                                0,
                                0,
                                2,
                                ((Form)this.m_wrkSpcForms[4]),
                                null,
                                0);

                        }
                        else
                        {

                            // Not Watch first: the root divides 295 pixels down. The top holds
                            // child 0 with forms 0 and 4; the bottom holds child 1 with form 1 in
                            // its left third and child 2 in the rest, holding forms 2 and 3.
                            // Example: the default Symbol View list shows SymbolDetails beside
                            // Chart on top, and MBP, R&S and CorporateAnnouncements in a row
                            // below.
                            int orntDist = 295;
                            // Read from child 0's width before child 0 is docked anywhere, so it
                            // reflects that splitter's size at this moment, not the size of the
                            // view.
                            int splhorzDist = this.m_ChildSplitters[0].Width / 2;
                            SetSplitterForm(this.m_Splitter,
                               Orientation.Horizontal,
                               orntDist,
                               this.m_Splitter.Width,
                               1,
                               null,
                                 null,
                              0);
                            SetSplitterForm(this.m_ChildSplitters[0],
                                Orientation.Vertical,
                                splhorzDist,
                                this.m_Splitter.Width,
                                1,
                                ((Form)this.m_wrkSpcForms[0]),
                               this.m_Splitter,
                                1);
                            SetSplitterForm(this.m_ChildSplitters[1],
                                Orientation.Vertical,
                                this.m_ChildSplitters[1].Width / 3,
                                this.m_Splitter.Width,
                                1,
                                ((Form)this.m_wrkSpcForms[1]),
                                this.m_Splitter,
                                2);
                            SetSplitterForm(this.m_ChildSplitters[2],
                                Orientation.Vertical,
                                this.m_ChildSplitters[2].Width / 2,
                                this.m_ChildSplitters[1].Panel2.Width,
                                1,
                                ((Form)this.m_wrkSpcForms[2]),
                                this.m_ChildSplitters[1],
                                2);
                            SetSplitterForm(this.m_ChildSplitters[2],
                                Orientation.Vertical,
                                0,
                                0,
                                2,
                                ((Form)this.m_wrkSpcForms[3]),
                                null,
                                0);

                            SetSplitterForm(this.m_ChildSplitters[0],
                                Orientation.Vertical,
                                0,
                                0,
                                2,
                                ((Form)this.m_wrkSpcForms[4]),
                                null,
                                0);
                        }
                        break;

                    }

                case 6:
                    {
                        // Six forms. Sector and ActionWatch divide the root at half its height and
                        // the left columns at a third of the root width; other names use
                        // M_SPLITTERWIDTH and two thirds of the width.
                        int orntDist, splhorzDist;

                        if (m_wrkSpcName.Equals("Sector"))
                        {
                            // Example: a 1200 by 800 root gives a divider 400 pixels down and left
                            // columns 400 pixels wide, so each watch gets about a third of a row.
                            orntDist = this.m_Splitter.Height / 2;
                            splhorzDist = this.m_Splitter.Width / 3;
                        }
                        else if (m_wrkSpcName.Equals("ActionWatch"))
                        {
                            orntDist = this.m_Splitter.Height / 2;
                            splhorzDist = this.m_Splitter.Width / 3;
                        }
                        else
                        {
                            orntDist = M_SPLITTERWIDTH;
                            splhorzDist = this.m_Splitter.Width / 3 * 2;
                        }

                        // Under the one app name tested here, workspaces other than Sector and
                        // ActionWatch use fixed distances of 775, 234 and 85 pixels instead of the
                        // computed ones; the placement of forms is the same as in the else branch.
                        if (MdiTrading.AppName.Equals("Flip") && !m_wrkSpcName.Equals("Sector") && !m_wrkSpcName.Equals("ActionWatch"))
                        {
                            SetSplitterForm(this.m_Splitter,
                               Orientation.Horizontal,
                               orntDist,
                               this.m_Splitter.Width,
                               1,
                               null,
                                 null,
                              0);
                            SetSplitterForm(this.m_ChildSplitters[0],
                                Orientation.Vertical,
                                775,
                                this.m_Splitter.Width,
                                1,
                                null,
                                null,
                                0);
                            SetSplitterForm(this.m_ChildSplitters[0],
                                Orientation.Vertical,
                                775,
                                this.m_Splitter.Width,
                                1,
                                ((Form)this.m_wrkSpcForms[0]),
                               this.m_Splitter,
                                1);

                            SetSplitterForm(this.m_ChildSplitters[1],
                                Orientation.Vertical,
                                234,
                                this.m_Splitter.Width,
                                1,
                                null,
                                null,
                                0);
                            SetSplitterForm(this.m_ChildSplitters[1],
                                Orientation.Vertical,
                                234,
                                this.m_Splitter.Width,
                                1,
                                ((Form)this.m_wrkSpcForms[1]),
                                this.m_Splitter,
                                2);

                            SetSplitterForm(this.m_ChildSplitters[2],
                                Orientation.Vertical,
                                85,
                                this.m_ChildSplitters[1].Panel2.Width,
                                1,
                                ((Form)this.m_wrkSpcForms[2]),
                                this.m_ChildSplitters[1],
                                2);
                            SetSplitterForm(this.m_ChildSplitters[2],
                                Orientation.Vertical,
                                85,
                                this.m_ChildSplitters[2].Width,
                                2,
                                ((Form)this.m_wrkSpcForms[3]),
                                null,
                                0);
                        }
                        else
                        {
                            // Placement shared by both branches: child 0 in the top panel with
                            // form 0 on the left, child 1 in the bottom with form 1 on the left,
                            // and child 2 in child 1's right panel with forms 2 and 3. Forms 4 and
                            // 5 go into child 3, placed below.
                            SetSplitterForm(this.m_Splitter,
                                Orientation.Horizontal,
                                orntDist,
                                this.m_Splitter.Width,
                                1,
                                null,
                                 null,
                              0);
                            SetSplitterForm(this.m_ChildSplitters[0],
                                Orientation.Vertical,
                                splhorzDist,
                                this.m_Splitter.Width,
                                1,
                                null,
                                null,
                                0);
                            SetSplitterForm(this.m_ChildSplitters[0],
                                Orientation.Vertical,
                                splhorzDist,
                                this.m_Splitter.Width,
                                1,
                                ((Form)this.m_wrkSpcForms[0]),
                                this.m_Splitter,
                                1);
                            SetSplitterForm(this.m_ChildSplitters[1],
                                Orientation.Vertical,
                                this.m_Splitter.Width / 3,
                                this.m_Splitter.Width,
                                1,
                                null,
                                null,
                                0);
                            SetSplitterForm(this.m_ChildSplitters[1],
                               Orientation.Vertical,
                               this.m_Splitter.Width / 3,
                               this.m_Splitter.Width,
                               1,
                               ((Form)this.m_wrkSpcForms[1]),
                               this.m_Splitter,
                               2);

                            SetSplitterForm(this.m_ChildSplitters[2],
                                Orientation.Vertical,
                                this.m_ChildSplitters[2].Width / 2,
                                this.m_ChildSplitters[1].Panel2.Width,
                                1,
                                ((Form)this.m_wrkSpcForms[2]),
                                this.m_ChildSplitters[1],
                                2);
                            SetSplitterForm(this.m_ChildSplitters[2],
                                Orientation.Vertical,
                                this.m_ChildSplitters[2].Width / 2,
                                this.m_ChildSplitters[2].Width,
                                2,
                                ((Form)this.m_wrkSpcForms[3]),
                                null,
                                0);
                        }

                        // Sector and ActionWatch split child 3 side by side, which gives two rows
                        // of three watches; other names stack forms 4 and 5 in the top-right area.
                        if (m_wrkSpcName.Equals("Sector"))
                        {
                            SetSplitterForm(this.m_ChildSplitters[3],
                                Orientation.Vertical,
                                this.m_ChildSplitters[3].Width / 2,
                                this.m_ChildSplitters[0].Panel2.Width,
                                1,
                                ((Form)this.m_wrkSpcForms[4]),
                                this.m_ChildSplitters[0],
                                2);
                        }
                        else if (m_wrkSpcName.Equals("ActionWatch"))
                        {
                            SetSplitterForm(this.m_ChildSplitters[3],
                              Orientation.Vertical,
                              this.m_ChildSplitters[3].Width / 2,
                              this.m_ChildSplitters[0].Panel2.Width,
                              1,
                              ((Form)this.m_wrkSpcForms[4]),
                              this.m_ChildSplitters[0],
                              2);
                        }
                        else
                        {
                            SetSplitterForm(this.m_ChildSplitters[3],
                                Orientation.Horizontal,
                                this.m_ChildSplitters[3].Height / 2,
                                this.m_ChildSplitters[0].Panel2.Width,
                                1,
                                ((Form)this.m_wrkSpcForms[4]),
                                this.m_ChildSplitters[0],
                                2);
                        }
                        // This call uses panel 2, so its Horizontal argument does not change child
                        // 3's orientation; whatever was chosen just above stays.
                        SetSplitterForm(this.m_ChildSplitters[3],
                            Orientation.Horizontal,
                            0,
                            0,
                            2,
                            ((Form)this.m_wrkSpcForms[5]),
                            null,
                            0);
                        break;

                    }
            }
        }

        /// <summary>
        /// Same layouts as SetSplitteredit for a first build. The difference is the
        /// m_bCreateChildSplitters guard: child splitters are made only on the first call for this
        /// instance, and a later call reuses the existing array, which then has to hold enough
        /// entries for the current form count.
        /// </summary>
        public void SetSplitter()
        {
            // Adding the root splitter to cForm needs a split-style workspace from the first
            // constructor, where both exist; in a cascade workspace both are null.
            this.cForm.Controls.Add(this.m_Splitter);
            if (this.m_wrkSpcName.Equals("Googly"))
            {
                Label googlywrining = new Label();
                if ((MdiTrading.ErrCodes.m_Errorcode.ContainsKey(2)))
                {
                    googlywrining.Text = MdiTrading.ErrCodes.m_Errorcode[2];
                }
                else
                {
                    googlywrining.Text = "GOOGLY orders are at your own risk. " + MdiTrading.AppName.ToUpper() + " will not be liable for any issues arising with GOOGLY";

                }
                googlywrining.AutoSize = true;
                googlywrining.BackColor = System.Drawing.Color.Red;
                googlywrining.Font = new System.Drawing.Font("Tahoma", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
                googlywrining.ForeColor = System.Drawing.Color.White;
                googlywrining.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                System.Windows.Forms.Panel pan = new System.Windows.Forms.Panel();
                this.cForm.Controls.Add(pan);
                pan.Height = 20;
                pan.BackColor = Color.Red;
                pan.Dock = System.Windows.Forms.DockStyle.Bottom;
                pan.Controls.Add(googlywrining);
                pan.Show();
                pan.SendToBack();
            }
            foreach (Form item in this.m_wrkSpcForms)
            {
                item.TopLevel = false;
                item.Dock = DockStyle.Fill;
                item.FormBorderStyle = FormBorderStyle.None;
                item.Show();
            }
            // Example: a first call with six forms builds four child splitters named 0 to 3; a
            // second call finds the flag set and keeps those four.
            if (this.m_wrkSpcForms.Count > 2 && !this.m_bCreateChildSplitters)
            {
                this.m_bCreateChildSplitters = true;
                int childSplitCount = this.m_wrkSpcForms.Count - 2;
                this.m_ChildSplitters = new SplitContainer[childSplitCount];
                for (int i = 0; i < childSplitCount; i++)
                {
                    this.m_ChildSplitters[i] = new SplitContainer();
                    this.m_ChildSplitters[i].Name = i.ToString();
                    this.m_ChildSplitters[i].Dock = DockStyle.Fill;
                    this.m_ChildSplitters[i].Panel2MinSize = 0;
                    this.m_ChildSplitters[i].BorderStyle = BorderStyle.FixedSingle;
                }
            }
            switch (m_wrkSpcForms.Count)
            {
                case 1:
                    {
                        // The single form is given the whole width; with Panel2MinSize at 0 the
                        // second panel can be empty.
                        SetSplitterForm(m_Splitter,
                            Orientation.Vertical,
                            m_Splitter.Width,
                            m_Splitter.Width,
                            1,
                            ((Form)this.m_wrkSpcForms[0]),
                            null,
                            0);
                        // Fixing the root keeps the single form from being narrowed by a dragged
                        // divider.
                        this.m_Splitter.IsSplitterFixed = true;
                        break;
                    }

                case 2:
                    {
                        int orntDist;
                        // Example: Watch plus Chart stacks the Watch 537 pixels tall, or 555 for
                        // DEALER, with the Chart below.
                        if (this.m_wrkSpcFormNames[0].Equals("Watch"))
                        {
                            orntDist = M_SPLITTERWIDTH;
                        }
                        else
                        {
                            orntDist = this.m_Splitter.Height / 2;
                        }

                        if (m_wrkSpcFormNames.Contains("Portfolio") || m_wrkSpcFormNames.Contains("PositionForm") || m_wrkSpcFormNames.Contains("PositionFormOld"))
                        {
                            // Example: Watch plus PositionForm puts them side by side, the divider
                            // at M_SPLITTERWIDTH pixels from the left.
                            SetSplitterForm(this.m_Splitter,
                              Orientation.Vertical,
                              orntDist,
                              this.m_Splitter.Width,
                              1,
                              ((Form)this.m_wrkSpcForms[0]),
                              null,
                              0);
                            SetSplitterForm(this.m_Splitter,
                              Orientation.Vertical,
                              0,
                              0,
                              2,
                              ((Form)this.m_wrkSpcForms[1]),
                              null,
                              0);
                        }
                        else
                        {
                            // Stacked case: form 0 on top at the computed distance, form 1 below;
                            // the panel-2 call passes zeros because its geometry arguments are
                            // ignored.
                            SetSplitterForm(this.m_Splitter,
                              Orientation.Horizontal,
                              orntDist,
                              this.m_Splitter.Width,
                              1,
                              ((Form)this.m_wrkSpcForms[0]),
                              null,
                              0);
                            SetSplitterForm(this.m_Splitter,
                                Orientation.Horizontal,
                                0,
                                0,
                                2,
                                ((Form)this.m_wrkSpcForms[1]),
                                null,
                                0);
                        }
                        break;
                    }

                case 3:
                    {
                        if (m_wrkSpcFormNames.Contains("Portfolio") || m_wrkSpcFormNames.Contains("PositionForm") || m_wrkSpcFormNames.Contains("PositionFormOld"))
                        {
                            // Half of the root's height, used here as a side-by-side divider
                            // distance for the position form.
                            int splhorzDist = this.m_Splitter.Height / 2;
                            SetSplitterForm(this.m_ChildSplitters[0],
                                Orientation.Horizontal,
                                this.m_ChildSplitters[0].Height / 2,
                                this.m_Splitter.Width,
                                1,
                                ((Form)this.m_wrkSpcForms[0]),
                                this.m_Splitter,
                                1);
                            if (this.m_wrkSpcForms[2].GetType() == typeof(PositionForm))
                            {
                                // Example: names Watch, Index and PositionForm with the new
                                // position form selected: Watch over Index on the left,
                                // PositionForm on the right.
                                SetSplitterForm(this.m_Splitter,
                                  Orientation.Vertical,
                                  splhorzDist,
                                  this.m_Splitter.Width,
                                  2,
                                  ((Form)this.m_wrkSpcForms[2]),
                                  null,
                                  0);
                                SetSplitterForm(this.m_ChildSplitters[0],
                                    Orientation.Horizontal,
                                    this.m_ChildSplitters[0].Height / 2,
                                    this.m_Splitter.Width,
                                    2,
                                    ((Form)this.m_wrkSpcForms[1]),
                                    this.m_Splitter,
                                    1);
                            }
                            else
                            {
                                SetSplitterForm(this.m_Splitter,
                                   Orientation.Vertical,
                                   splhorzDist,
                                   this.m_Splitter.Width,
                                   2,
                                   ((Form)this.m_wrkSpcForms[1]),
                                   null,
                                   0);
                                SetSplitterForm(this.m_ChildSplitters[0],
                                    Orientation.Horizontal,
                                    this.m_ChildSplitters[0].Height / 2,
                                    this.m_Splitter.Width,
                                    2,
                                    ((Form)this.m_wrkSpcForms[2]),
                                    this.m_Splitter,
                                    1);
                            }
                        }
                        else if (m_wrkSpcName.Equals("MiniWatch") || !m_wrkSpcFormNames[0].Equals("Watch"))
                        {
                            // Example: the three MiniWatch watches on a 1200-pixel root: the first
                            // takes 400 pixels, the other two share the root's right panel.
                            SetSplitterForm(this.m_Splitter,
                                Orientation.Vertical,
                                this.m_Splitter.Width / 3,
                                this.m_Splitter.Width,
                                1,
                                ((Form)this.m_wrkSpcForms[0]),
                                null,
                                0);
                            SetSplitterForm(this.m_ChildSplitters[0],
                                Orientation.Vertical,
                                this.m_ChildSplitters[0].Width / 2,
                                this.m_Splitter.Panel2.Width,
                                1,
                                ((Form)this.m_wrkSpcForms[1]),
                                this.m_Splitter,
                                2);
                            SetSplitterForm(this.m_ChildSplitters[0],
                                Orientation.Vertical,
                                0,
                                0,
                                2,
                                ((Form)this.m_wrkSpcForms[2]),
                                null,
                                0);

                        }
                        else
                        {
                            // Example: Watch, MBP and Chart: the Watch spans the top, MBP and
                            // Chart share the bottom with MBP in the left third.
                            SetSplitterForm(this.m_Splitter,
                                Orientation.Horizontal,
                                M_SPLITTERWIDTH,
                                this.m_Splitter.Width,
                                1,
                                ((Form)this.m_wrkSpcForms[0]),
                                null,
                                0);

                            SetSplitterForm(this.m_ChildSplitters[0],
                                Orientation.Vertical,
                                this.m_ChildSplitters[0].Width / 3,
                                this.m_Splitter.Width,
                                1,
                                ((Form)this.m_wrkSpcForms[1]),
                                this.m_Splitter,
                                2);
                            SetSplitterForm(this.m_ChildSplitters[0],
                                Orientation.Vertical,
                                0,
                                0,
                                2,
                                ((Form)this.m_wrkSpcForms[2]),
                                null,
                                0);
                        }
                        break;
                    }
                case 4:
                    {
                        // Child 0's divider is a fixed 100 pixels whenever the list starts with
                        // Watch.
                        int splhorzDist = 100;
                        if (m_wrkSpcFormNames[0].Equals("Watch"))
                        {
                            // The root gets no form of its own; it only carries the two child
                            // splitters added below.
                            SetSplitterForm(this.m_Splitter,
                                Orientation.Horizontal,
                                M_SPLITTERWIDTH,
                                this.m_Splitter.Width,
                                1,
                                null,
                                 null,
                                0);
                            SetSplitterForm(this.m_ChildSplitters[0],
                                Orientation.Vertical,
                                splhorzDist,
                                this.m_Splitter.Width,
                                1,
                                ((Form)this.m_wrkSpcForms[0]),
                               this.m_Splitter,
                                1);
                            SetSplitterForm(this.m_ChildSplitters[1],
                                Orientation.Vertical,
                                this.m_ChildSplitters[1].Width / 3,
                                this.m_Splitter.Width,
                                1,
                                ((Form)this.m_wrkSpcForms[1]),
                                this.m_Splitter,
                                2);
                            SetSplitterForm(this.m_ChildSplitters[1],
                                Orientation.Vertical,
                                0,
                                0,
                                2,
                                ((Form)this.m_wrkSpcForms[2]),
                                null,
                                0);
                            SetSplitterForm(this.m_ChildSplitters[0],
                                Orientation.Vertical,
                                0,
                                0,
                                2,
                                ((Form)this.m_wrkSpcForms[3]),
                                null,
                                0);
                        }
                        else
                        {
                            // Half the root's height splits the two rows evenly when the list does
                            // not start with Watch.
                            SetSplitterForm(this.m_Splitter,
                                Orientation.Horizontal,
                                this.m_Splitter.Height / 2,
                                this.m_Splitter.Width,
                                1,
                                null,
                                null,
                                0);
                            SetSplitterForm(this.m_ChildSplitters[0],
                                 Orientation.Vertical,
                                this.m_ChildSplitters[0].Width / 2,
                                this.m_Splitter.Width,
                                1,
                                ((Form)this.m_wrkSpcForms[0]),
                               this.m_Splitter,
                                1);
                            SetSplitterForm(this.m_ChildSplitters[1],
                                Orientation.Vertical,
                                this.m_ChildSplitters[1].Width / 2,
                                this.m_Splitter.Width,
                                1,
                                ((Form)this.m_wrkSpcForms[1]),
                                this.m_Splitter,
                                2);
                            SetSplitterForm(this.m_ChildSplitters[1],
                                Orientation.Vertical,
                                0,
                                0,
                                2,
                                ((Form)this.m_wrkSpcForms[2]),
                                null,
                                0);

                            SetSplitterForm(this.m_ChildSplitters[0],
                                Orientation.Vertical,
                                0,
                                0,
                                2,
                                ((Form)this.m_wrkSpcForms[3]),
                                null,
                                0);
                        }
                        break;
                    }
                case 5:
                    {
                        if (m_wrkSpcFormNames[0].Equals("Watch"))
                        {
                            int orntDist = M_SPLITTERWIDTH;
                            int splhorzDist = this.m_Splitter.Width / 3 * 2;
                            // Example: the default non-IN Professional list: Watch on the top
                            // left, Chart over TimeSalesAll on the top right, MBO and FAOMBPForm
                            // below.
                            SetSplitterForm(this.m_Splitter,
                               Orientation.Horizontal,
                               orntDist,
                               this.m_Splitter.Width,
                               1,
                               null,
                                 null,
                              0);
                            SetSplitterForm(this.m_ChildSplitters[0],
                                Orientation.Vertical,
                                775,
                                this.m_Splitter.Width,
                                1,
                                null,
                               null,
                                0);
                            SetSplitterForm(this.m_ChildSplitters[0],
                                Orientation.Vertical,
                                775,
                                this.m_Splitter.Width,
                                1,
                                ((Form)this.m_wrkSpcForms[0]),
                               this.m_Splitter,
                                1);
                            SetSplitterForm(this.m_ChildSplitters[1],
                                Orientation.Vertical,
                                this.m_ChildSplitters[1].Width / 3,
                                this.m_Splitter.Width,
                                1,
                                ((Form)this.m_wrkSpcForms[1]),
                                this.m_Splitter,
                                2);
                            SetSplitterForm(this.m_ChildSplitters[1],
                                Orientation.Vertical,
                                0,
                                0,
                                2,
                                ((Form)this.m_wrkSpcForms[2]),
                               null,
                                2);

                            // Child 2 is docked into child 0's right panel and stacks forms 3 and
                            // 4 at half of its own current height.
                            SetSplitterForm(this.m_ChildSplitters[2],
                                Orientation.Horizontal,
                                this.m_ChildSplitters[2].Height / 2,
                                this.m_ChildSplitters[0].Panel2.Width,
                                1,
                                ((Form)this.m_wrkSpcForms[3]),
                                this.m_ChildSplitters[0],
                                2);
                            SetSplitterForm(this.m_ChildSplitters[2],
                                Orientation.Horizontal,
                                0,
                                0,
                                2,
                                ((Form)this.m_wrkSpcForms[4]),
                                null,
                                0);

                        }
                        else
                        {

                            // A fixed top row of 295 pixels for five-form lists that do not start
                            // with Watch.
                            int orntDist = 295;
                            int splhorzDist = this.m_ChildSplitters[0].Width / 2;
                            SetSplitterForm(this.m_Splitter,
                               Orientation.Horizontal,
                               orntDist,
                               this.m_Splitter.Width,
                               1,
                               null,
                                 null,
                              0);
                            SetSplitterForm(this.m_ChildSplitters[0],
                                Orientation.Vertical,
                                splhorzDist,
                                this.m_Splitter.Width,
                                1,
                                ((Form)this.m_wrkSpcForms[0]),
                               this.m_Splitter,
                                1);
                            SetSplitterForm(this.m_ChildSplitters[1],
                                Orientation.Vertical,
                                this.m_ChildSplitters[1].Width / 3,
                                this.m_Splitter.Width,
                                1,
                                ((Form)this.m_wrkSpcForms[1]),
                                this.m_Splitter,
                                2);
                            // Child 2 nests in child 1's right panel, with its width taken from
                            // that panel at call time.
                            SetSplitterForm(this.m_ChildSplitters[2],
                                Orientation.Vertical,
                                this.m_ChildSplitters[2].Width / 2,
                                this.m_ChildSplitters[1].Panel2.Width,
                                1,
                                ((Form)this.m_wrkSpcForms[2]),
                                this.m_ChildSplitters[1],
                                2);
                            SetSplitterForm(this.m_ChildSplitters[2],
                                Orientation.Vertical,
                                0,
                                0,
                                2,
                                ((Form)this.m_wrkSpcForms[3]),
                                null,
                                0);

                            SetSplitterForm(this.m_ChildSplitters[0],
                                Orientation.Vertical,
                                0,
                                0,
                                2,
                                ((Form)this.m_wrkSpcForms[4]),
                                null,
                                0);
                        }
                        break;

                    }

                case 6:
                    {
                        // Both distances are chosen by workspace name before either branch below
                        // uses them.
                        int orntDist, splhorzDist;

                        if (m_wrkSpcName.Equals("Sector"))
                        {
                            orntDist = this.m_Splitter.Height / 2;
                            splhorzDist = this.m_Splitter.Width / 3;
                        }
                        else if (m_wrkSpcName.Equals("ActionWatch"))
                        {
                            orntDist = this.m_Splitter.Height / 2;
                            splhorzDist = this.m_Splitter.Width / 3;
                        }
                        else
                        {
                            // Other six-form lists keep the Watch-style top row of M_SPLITTERWIDTH
                            // pixels and two-thirds-wide left columns.
                            orntDist = M_SPLITTERWIDTH;
                            splhorzDist = this.m_Splitter.Width / 3 * 2;
                        }

                        if (MdiTrading.AppName.Equals("Flip") && !m_wrkSpcName.Equals("Sector") && !m_wrkSpcName.Equals("ActionWatch"))
                        {
                            // Fixed 775, 234 and 85 pixel dividers for this app name, outside
                            // Sector and ActionWatch.
                            SetSplitterForm(this.m_Splitter,
                               Orientation.Horizontal,
                               orntDist,
                               this.m_Splitter.Width,
                               1,
                               null,
                                 null,
                              0);
                            SetSplitterForm(this.m_ChildSplitters[0],
                                Orientation.Vertical,
                                775,
                                this.m_Splitter.Width,
                                1,
                                null,
                                null,
                                0);
                            SetSplitterForm(this.m_ChildSplitters[0],
                                Orientation.Vertical,
                                775,
                                this.m_Splitter.Width,
                                1,
                                ((Form)this.m_wrkSpcForms[0]),
                               this.m_Splitter,
                                1);

                            SetSplitterForm(this.m_ChildSplitters[1],
                                Orientation.Vertical,
                                234,
                                this.m_Splitter.Width,
                                1,
                                null,
                                null,
                                0);
                            SetSplitterForm(this.m_ChildSplitters[1],
                                Orientation.Vertical,
                                234,
                                this.m_Splitter.Width,
                                1,
                                ((Form)this.m_wrkSpcForms[1]),
                                this.m_Splitter,
                                2);

                            SetSplitterForm(this.m_ChildSplitters[2],
                                Orientation.Vertical,
                                85,
                                this.m_ChildSplitters[1].Panel2.Width,
                                1,
                                ((Form)this.m_wrkSpcForms[2]),
                                this.m_ChildSplitters[1],
                                2);
                            SetSplitterForm(this.m_ChildSplitters[2],
                                Orientation.Vertical,
                                85,
                                this.m_ChildSplitters[2].Width,
                                2,
                                ((Form)this.m_wrkSpcForms[3]),
                                null,
                                0);
                        }
                        else
                        {
                            SetSplitterForm(this.m_Splitter,
                                Orientation.Horizontal,
                                orntDist,
                                this.m_Splitter.Width,
                                1,
                                null,
                                 null,
                              0);
                            SetSplitterForm(this.m_ChildSplitters[0],
                                Orientation.Vertical,
                                splhorzDist,
                                this.m_Splitter.Width,
                                1,
                                null,
                                null,
                                0);
                            // The repeated child 0 call adds form 0 and docks child 0 into the
                            // root's top panel with the same geometry.
                            SetSplitterForm(this.m_ChildSplitters[0],
                                Orientation.Vertical,
                                splhorzDist,
                                this.m_Splitter.Width,
                                1,
                                ((Form)this.m_wrkSpcForms[0]),
                                this.m_Splitter,
                                1);
                            SetSplitterForm(this.m_ChildSplitters[1],
                                Orientation.Vertical,
                                this.m_Splitter.Width / 3,
                                this.m_Splitter.Width,
                                1,
                                null,
                                null,
                                0);
                            SetSplitterForm(this.m_ChildSplitters[1],
                               Orientation.Vertical,
                               this.m_Splitter.Width / 3,
                               this.m_Splitter.Width,
                               1,
                               ((Form)this.m_wrkSpcForms[1]),
                               this.m_Splitter,
                               2);

                            // Forms 2 and 3 share child 2 in the bottom-right area, divided at
                            // half of child 2's width.
                            SetSplitterForm(this.m_ChildSplitters[2],
                                Orientation.Vertical,
                                this.m_ChildSplitters[2].Width / 2,
                                this.m_ChildSplitters[1].Panel2.Width,
                                1,
                                ((Form)this.m_wrkSpcForms[2]),
                                this.m_ChildSplitters[1],
                                2);
                            SetSplitterForm(this.m_ChildSplitters[2],
                                Orientation.Vertical,
                                this.m_ChildSplitters[2].Width / 2,
                                this.m_ChildSplitters[2].Width,
                                2,
                                ((Form)this.m_wrkSpcForms[3]),
                                null,
                                0);
                        }

                        if (m_wrkSpcName.Equals("Sector"))
                        {
                            // Sector: forms 4 and 5 side by side in the top-right area.
                            SetSplitterForm(this.m_ChildSplitters[3],
                                Orientation.Vertical,
                                this.m_ChildSplitters[3].Width / 2,
                                this.m_ChildSplitters[0].Panel2.Width,
                                1,
                                ((Form)this.m_wrkSpcForms[4]),
                                this.m_ChildSplitters[0],
                                2);
                        }
                        else if (m_wrkSpcName.Equals("ActionWatch"))
                        {
                            SetSplitterForm(this.m_ChildSplitters[3],
                              Orientation.Vertical,
                              this.m_ChildSplitters[3].Width / 2,
                              this.m_ChildSplitters[0].Panel2.Width,
                              1,
                              ((Form)this.m_wrkSpcForms[4]),
                              this.m_ChildSplitters[0],
                              2);
                        }
                        else
                        {
                            // Names other than Sector and ActionWatch stack forms 4 and 5 in the
                            // top-right area at half of child 3's height.
                            SetSplitterForm(this.m_ChildSplitters[3],
                                Orientation.Horizontal,
                                this.m_ChildSplitters[3].Height / 2,
                                this.m_ChildSplitters[0].Panel2.Width,
                                1,
                                ((Form)this.m_wrkSpcForms[4]),
                                this.m_ChildSplitters[0],
                                2);
                        }
                        SetSplitterForm(this.m_ChildSplitters[3],
                            Orientation.Horizontal,
                            0,
                            0,
                            2,
                            ((Form)this.m_wrkSpcForms[5]),
                            null,
                            0);
                        break;

                    }
            }
        }
        /// <summary>
        /// In Arabic mode only, keeps the grids in a vertical splitter's two panels filling their
        /// width while the divider moves. The slack on each side is the panel width minus the
        /// grid's total column width minus 25 pixels; positive slack is added to the first visible
        /// column, otherwise the grid's widths are restored and mirrored again. TopRankings
        /// workspaces use TopRankWatch grids, all others Watch grids, found by control Name equal
        /// to the type name.
        /// </summary>
        private void Workspace_SplitterMoving(object sender, SplitterEventArgs e)
        {
            if (MdiTrading.Arabic)
            {
                SplitContainer splt = (SplitContainer)sender;
                if (splt.Orientation == Orientation.Vertical)
                {
                    int diffChange = 0;
                    int diffPanel2 = 0;
                    Watch panel1Watch = null;
                    Watch panel2Watch = null;
                    TopRankWatch panel1TopRanking = null;
                    TopRankWatch panel2TopRanking = null;
                    if (!m_wrkSpcName.Equals("TopRankings"))
                    {
                        if (splt.Panel1.Controls.Count > 0)
                        {
                            // Controls[name] returns null when no child has that Name, and a left
                            // panel without a Watch ends the handler.
                            panel1Watch = (Watch)splt.Panel1.Controls[typeof(Watch).Name];

                            if (panel1Watch == null)
                            {
                                return;
                            }
                            // Example: a divider at 700 and a grid 600 wide give 700 − 600 − 25 =
                            // 75 extra pixels for the left grid.
                            diffChange = splt.SplitterDistance - panel1Watch.getTotalWidth() - 25;
                        }
                    }
                    else
                    {
                        if (splt.Panel1.Controls.Count > 0)
                        {
                            panel1TopRanking = (TopRankWatch)splt.Panel1.Controls[typeof(TopRankWatch).Name];
                            diffChange = splt.SplitterDistance - panel1TopRanking.getTotalWidth() - 25;
                        }
                    }

                    if (splt.Panel2.Controls.Count > 0)
                    {
                        // A nested splitter on the right means the right-hand grid sits in that
                        // splitter's panel 1.
                        if (splt.Panel2.Controls[0] is SplitContainer)
                        {
                            SplitContainer splt2 = (SplitContainer)splt.Panel2.Controls[0];
                            if (!m_wrkSpcName.Equals("TopRankings"))
                            {
                                panel2Watch = (Watch)splt2.Panel1.Controls[typeof(Watch).Name];
                            }
                            else
                            {
                                panel2TopRanking = (TopRankWatch)splt2.Panel1.Controls[typeof(TopRankWatch).Name];
                            }
                            // Right-side width when nested: left panel plus the nested left panel
                            // minus the divider distance. Example: 700 + 500 − 700 = 500.
                            diffPanel2 = splt.Panel1.Width + splt2.Panel1.Width - splt.SplitterDistance;
                        }
                        else
                        {
                            if (!m_wrkSpcName.Equals("TopRankings"))
                            {
                                panel2Watch = (Watch)splt.Panel2.Controls[typeof(Watch).Name];
                            }
                            else
                            {
                                panel2TopRanking = (TopRankWatch)splt.Panel2.Controls[typeof(TopRankWatch).Name];
                            }
                            // Right-side width otherwise: splitter width minus divider distance,
                            // for example 1200 − 700 = 500.
                            diffPanel2 = splt.Width - splt.SplitterDistance;
                        }
                    }

                    if (diffChange > 0)
                    {
                        if (panel1Watch != null)
                        {
                            // Only the first visible column grows; the loop stops right after it.
                            foreach (C1.Win.C1FlexGrid.Column x in panel1Watch.fgcMarketAll.ColumnCollection)
                            {
                                if (x.Visible)
                                {
                                    x.Width += diffChange;
                                    break;
                                }
                            }
                            if (panel2Watch != null)
                            {
                                // When the left grid grows, the right grid only gets its stored
                                // widths back and the right-to-left arrangement applied again.
                                panel2Watch.RestoreWidth();
                                panel2Watch.arabicWidth();
                            }
                        }
                        else if (panel1TopRanking != null)
                        {
                            foreach (C1.Win.C1FlexGrid.Column x in panel1TopRanking.fgcTopRanking.ColumnCollection)
                            {
                                if (x.Visible)
                                {
                                    x.Width += diffChange;
                                    break;
                                }
                            }
                            if (panel2TopRanking != null)
                            {
                                panel2TopRanking.RestoreWidth();
                                panel2TopRanking.arabicWidth();
                            }
                        }

                    }
                    else
                    {
                        // No slack on the left: both grids are reset, then the right grid may grow
                        // by its own slack. Example: a right side of 500 and a right grid 420 wide
                        // give 500 − 420 − 25 = 55.
                        if (panel1Watch != null)
                        {
                            panel1Watch.RestoreWidth();
                            panel1Watch.arabicWidth();
                        }
                        else if (panel1TopRanking != null)
                        {
                            panel1TopRanking.RestoreWidth();
                            panel1TopRanking.arabicWidth();
                        }
                        if (panel2Watch != null)
                        {
                            panel2Watch.RestoreWidth();
                            diffChange = diffPanel2 - panel2Watch.getTotalWidth() - 25;
                            if (diffChange > 0)
                            {
                                foreach (C1.Win.C1FlexGrid.Column x in panel2Watch.fgcMarketAll.ColumnCollection)
                                {
                                    if (x.Visible)
                                    {
                                        x.Width += diffChange;
                                        break;
                                    }
                                }
                            }
                        }
                        else if (panel2TopRanking != null)
                        {
                            panel2TopRanking.RestoreWidth();
                            diffChange = diffPanel2 - panel2TopRanking.getTotalWidth() - 25;
                            if (diffChange > 0)
                            {
                                foreach (C1.Win.C1FlexGrid.Column x in panel2TopRanking.fgcTopRanking.ColumnCollection)
                                {
                                    if (x.Visible)
                                    {
                                        x.Width += diffChange;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        public void ChildFormClosing()
        {

        }

        public void ReleaseSplitter()
        {
        }

        /// <summary>
        /// Makes the workspace visible. Cascade workspaces show their forms as MDI children,
        /// restoring saved positions on the first call only; split workspaces show the container
        /// and fit it to the frame. In both cases the Watch's MBP part is switched on. The style
        /// and the form list come from the argument, while LoadStatus, cForm and m_frmWatch come
        /// from this instance.
        /// </summary>
        public void Show(Workspace m_ActiveWorkFrm)
        {
            if (m_ActiveWorkFrm.m_wrkSpcStyle.ToString() == "STYLE_CASCADE")
            {
                if (!this.LoadStatus)
                {
                    // Positions are looked up by a 1-based counter that advances for every form in
                    // list order.
                    int startPosition = 1;
                    this.saverestre = new SaveAndRestore2(this.m_frmMdi);
                    string childLeft = null;
                    string childRight = null;
                    string wrkspcName = m_ActiveWorkFrm.m_wrkSpcName;
                    string height = null;
                    string width = null;
                    bool isMinimized = false;
                    bool isLastLoopChart = false;
                    foreach (Form frm in m_ActiveWorkFrm.m_wrkSpcForms)
                    {
                        // Forms named Chart in a row: the first keeps its name and each following
                        // one is renamed IndexChart for the lookup, so two charts built from Chart
                        // and IndexChart entries get separate saved positions. Example: Chart,
                        // Chart gives lookups as Chart, then IndexChart.
                        if (frm.Name.Equals("Chart") && isLastLoopChart == false)
                        {
                            isLastLoopChart = true;
                        }
                        else if (frm.Name.Equals("Chart") && isLastLoopChart != false)
                        {
                            frm.Name = "IndexChart";
                            isLastLoopChart = true;
                        }
                        else
                        {
                            isLastLoopChart = false;
                        }

                        // LoadDockPosition fills the ref values from saved state; a position is
                        // applied only when both coordinates came back non-null.
                        this.saverestre.LoadDockPosition(frm, ref wrkspcName, ref childLeft, ref childRight, ref height, ref width, startPosition, ref isMinimized);
                        startPosition += 1;
                        if (childLeft != null && childRight != null)
                        {
                            // Int32.Parse throws FormatException on text that is not an integer,
                            // and nothing in Show catches it.
                            frm.Location = new Point(Int32.Parse(childLeft), Int32.Parse(childRight));
                            if (isMinimized)
                            {
                                frm.Height = Int32.Parse(height);
                                frm.Width = Int32.Parse(width);
                                // The size is set before minimizing, so the form restores to the
                                // saved size.
                                frm.WindowState = FormWindowState.Minimized;
                            }
                            else
                            {
                                frm.Height = Int32.Parse(height);
                                frm.Width = Int32.Parse(width);
                            }
                        }
                        // Puts the Chart name back, so the renamed form matches the Chart case in
                        // Subscribe again.
                        if (isLastLoopChart)
                        {
                            frm.Name = "Chart";
                        }
                        frm.BringToFront();
                        // Only FAOMBPForm has its visibility change wrapped, so an exception from
                        // it is logged instead of ending the loop.
                        if (frm.Name == "FAOMBPForm")
                        {
                            try
                            {
                                frm.Visible = true;
                            }
                            catch (Exception ex)
                            {
                                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, ex.ToString());
                            }
                        }
                        else
                        {
                            frm.Visible = true;
                        }
                    }
                }
                else
                {
                    if (m_ActiveWorkFrm.m_wrkSpcStyle.ToString() == "STYLE_CASCADE")
                    {
                        // Later cascade Shows skip the position restore and only make each form
                        // visible again.
                        foreach (Form frm in m_ActiveWorkFrm.m_wrkSpcForms)
                        {
                            frm.Visible = true;
                        }
                    }

                }
                LoadStatus = true;
            }
            else
            {
                // Only split-pane workspaces get here. The container is fitted to the MDI client
                // area after it is made visible (a first show would place it cascaded), so each
                // switch back to this workspace re-fits it.
                if (this.cForm != null || !cForm.b_SizeChanged)
                {
                    this.cForm.Visible = true;
                    this.Arrange();
                }
            }

            // The Watch's MBP part follows the workspace: on here, off again in Hide.
            if (m_frmWatch != null)
            {

                m_frmWatch.ShowHideMBP(true);
            }
        }

        /// <summary>
        /// Loads a watch's saved symbols once; b_InitialLoad keeps later Subscribe calls from
        /// loading them again.
        /// </summary>
        public void InitialSymbolLoadInWatch(Watch frmWatch)
        {
            if (!frmWatch.b_InitialLoad)
            {
                frmWatch.LoadSymbolsToWatch();
                frmWatch.b_InitialLoad = true;
            }
        }

        /// <summary>
        /// Starts the data feeds of the workspace's forms once. Some workspaces, chosen by name,
        /// are handled as a whole; all others go form by form, dispatching on each form's Name. An
        /// exception stops the remaining forms and is logged.
        /// </summary>
        public void Subscribe()
        {
            try
            {
                if (!this.m_bSubscribed)
                {
                    // The flag is set before any work. A Subscribe that fails part-way is logged
                    // and clears it, so the next call subscribes the forms again.
                    this.m_bSubscribed = true;

                    if (this.m_wrkSpcName.Equals("TopRankings"))
                    {

                        // Category codes handed to the top-rank grids by position: the first grid
                        // gets the first code, and so on. A sixth grid would index past the end,
                        // and the catch below would handle it.
                        string[] Catname = { "TG", "TA", "TVL", "TL", "TV" };
                        int count = 0;
                        // All grids are stopped before any is restarted, and every form in this
                        // workspace is cast to TopRankWatch, so another form type here ends in the
                        // catch.
                        foreach (Form form in this.m_wrkSpcForms)
                        {
                            TopRankWatch rank = (TopRankWatch)form;
                            rank.StopSubscribe();
                        }
                        foreach (Form form in this.m_wrkSpcForms)
                        {
                            TopRankWatch rank = (TopRankWatch)form;
                            rank.SubscribeNewRIC(this.m_TopRankExchange, Catname[count], this.m_TopRankInstType);
                            count++;
                        }

                    }
                    else if (this.m_wrkSpcName.Equals("Symbol View"))
                    {
                        // SymbolDetails receives the whole form list and resubscribes the other
                        // forms itself.
                        this.m_frmSymbolDtls.SetFrmsInSymbolDetails(this.m_wrkSpcForms);
                        this.m_frmSymbolDtls.Resubscribe();
                    }
                    else if (m_wrkSpcName.Equals("MultiView"))
                    {
                        // These workspaces expect their single main form at position 0; a
                        // different type there throws InvalidCastException, which the catch logs.
                        MultiSubWatches frmMulti = (MultiSubWatches)this.m_wrkSpcForms[0];
                        frmMulti.InitialSubscribe();
                    }
                    else if (m_wrkSpcName.Equals("MarketRoundup"))
                    {
                        MarketSummary summ = (MarketSummary)this.m_wrkSpcForms[0];
                        summ.LoadInitialData();
                    }
                    else if (m_wrkSpcName.Equals("Batch Order"))
                    {
                        BatchOrder batch = (BatchOrder)this.m_wrkSpcForms[0];
                        batch.LoadBatchOrdData();
                    }
                    else if (m_wrkSpcName.Equals("Market Map") && this.IsMarketMapSubscribed == false)
                    {
                        // Subscribed only once per instance; see IsMarketMapSubscribed.
                        MultiMarketMap multiMap = (MultiMarketMap)this.m_wrkSpcForms[0];
                        multiMap.InitialSubscribe();
                        this.IsMarketMapSubscribed = true;
                    }
                    else
                    {
                        foreach (Form window in this.m_wrkSpcForms)
                        {
                            // Dispatch is by Name, not by type, so a form whose Name was changed
                            // no longer reaches its case; Show restores any chart name it changed.
                            switch (window.Name)
                            {
                                case "Announcements":
                                    Announcements annc = (Announcements)window;
                                    annc.InitialSubscribe();
                                    break;

                                case "Index":
                                    Index wrkSpcIndex = (Index)window;
                                       // Index forms receive the saved index rows before they
                                       // subscribe.
                                       wrkSpcIndex.SetSaveSymbolsRec(this.m_arDisIndexRec);
                                     wrkSpcIndex.InitialSubscribe();
                                    break;

                                case "Watch":
                                    Watch frmWatch = (Watch)window;
                                    frmWatch.BlankColumnCount = this.BlankColumnCount;
                                    if (m_bCustomIndex == true)
                                    {
                                        // Custom index: the symbols come from the exchange helper
                                        // for m_bVenue and m_bIndex and pass through SetIndex, and
                                        // the watch is rebuilt around them with an index tool
                                        // strip whose values IndexWorkSpaceUpdation keeps updated.
                                        ExchangeHelper exgHelper = MdiTrading.CurrentExchanges[m_bVenue];
                                        List<SelectedSymbol> a_CustInxSyms;
                                        a_CustInxSyms = exgHelper.GetIndexSymbols(m_bVenue, m_bIndex);

                                        a_CustInxSyms = frmWatch.SetIndex(ref a_CustInxSyms);
                                        frmWatch.m_arDispRecords.Clear();
                                        frmWatch.createToolStrip();
                                        frmWatch.SetVisibility();

                                        // A Watch list creates one updater per Watch, and the
                                        // field keeps only the latest.
                                        this.frmIndexWorkSpaceUpdation = new IndexWorkSpaceUpdation(frmWatch, ref frmWatch.tslMarketALL, ref frmWatch.tslIndexValue, ref frmWatch.tslIndexPercent);
                                        this.frmIndexWorkSpaceUpdation.Subscribe(this.m_bIndex, this.m_bVenue);

                                        // Setting Rows to 1 leaves only the grid's header row
                                        // before the symbols are added.
                                        frmWatch.fgcMarketAll.Rows = 1;

                                        frmWatch.AddSymbolsToWatch(a_CustInxSyms, this.a_SymDeleteFrmWatch);
                                        frmWatch.SetSaveSymbolsRec(frmWatch.ReloadLastSavedRecords());
                                    }
                                    else if (m_bMyPortfolioWsp)
                                    {
                                        frmWatch.SetVisibleResearchMsg();
                                        frmWatch.SetVisibleAddDeleteButton();

                                        // The portfolio is queried once for the whole application:
                                        // MyPortfolio's flag and symbol list are static, and a
                                        // null result becomes an empty list so later watches do
                                        // not query again.
                                        if (!MyPortfolio.IsQueried)
                                        {
                                            var pConnection = new MyPortfolio();
                                            List<SelectedSymbol> pSymbols = pConnection.SetPortfolio();
                                            if (pSymbols == null)
                                            {
                                                pSymbols = new List<SelectedSymbol>();
                                            }

                                            MyPortfolio.SetSelectedSymbols(pSymbols);
                                            MyPortfolio.CheckQueried();
                                        }

                                        frmWatch.m_arDispRecords.Clear();
                                        frmWatch.fgcMarketAll.Rows = 1;

                                        frmWatch.AddSymbolsToWatch(MyPortfolio.SymbolsList, this.a_SymDeleteFrmWatch);
                                    }
                                    else if (m_Researchwsp)
                                    {
                                        frmWatch.SetVisibleResearchMsg();
                                        this.InitialSymbolLoadInWatch(frmWatch);
                                        frmWatch.b_ResearchWatch = true;
                                        frmWatch.InitialSubscribe();
                                    }
                                    else
                                    {
                                        this.InitialSymbolLoadInWatch(frmWatch);
                                        frmWatch.InitialSubscribe();
                                    }
                                    // After loading, entry 1 of m_arDispRecords goes to
                                    // OnSelectedRowChange with chart updates on, so the depth and
                                    // chart forms start on that symbol.
                                    if (frmWatch.m_arDispRecords.Count > 0)
                                    {
                                        OnSelectedRowChange(frmWatch.m_arDispRecords[1], true);
                                    }
                                    // Tells the save and restore alert window, when it is open,
                                    // that this workspace has loaded.
                                    if (this.m_frmMdi.frmSaveRestorealert != null)
                                    {
                                        this.m_frmMdi.frmSaveRestorealert.update(this.GetName());
                                    }
                                    break;

                                case "Graph":
                                    // Makes sure the application-wide graph object of the class
                                    // chosen by EXCLUDENEWGRPH exists, then pushes
                                    // MdiTrading.ChartCiRecord to it.
                                    if (!MdiTrading.EXCLUDENEWGRPH)
                                    {
                                        if (MdiTrading.frmGrph == null)
                                        {
                                            MdiTrading.frmGrph = new Chart(this.m_frmMdi, true);
                                        }
                                        SetGraphDetails(MdiTrading.ChartCiRecord);
                                    }
                                    else
                                    {
                                        if (MdiTrading.frmGrph1 == null)
                                        {
                                            MdiTrading.frmGrph1 = new FlipGraph.Graph();
                                        }
                                        SetGraphDetails(MdiTrading.ChartCiRecord);
                                    }
                                    break;

                                case "Chart":
                                    if (!MdiTrading.EXCLUDENEWGRPH)
                                    {
                                        // A Chart whose Tag is Chart is left alone; any other
                                        // Chart becomes the application-wide graph and receives
                                        // the current chart record.
                                        if (window.Tag == "Chart")
                                        {
                                            Chart frmToolBar = (Chart)window;
                                        }
                                        else
                                        {
                                            MdiTrading.frmGrph = (Chart)window;
                                            SetGraphDetails(MdiTrading.ChartCiRecord);
                                        }
                                    }
                                    else
                                    {
                                        ChartStockx objNewGrapsto = (ChartStockx)window;
                                        objNewGrapsto.InitialSubscribe();
                                    }
                                    break;

                                case "CashPosition":
                                    CashPosition frmCashPosition = (CashPosition)window;
                                    frmCashPosition.InitialSubscribe();
                                    break;

                                case "StockInHandPosition":
                                    StockInHandPosition frmStockInHand = (StockInHandPosition)window;
                                    frmStockInHand.InitialSubscribe();
                                    break;

                                case "UnsettledPosition":
                                    UnsettledPosition frmUnsettledPosition = (UnsettledPosition)window;
                                    frmUnsettledPosition.InitialSubscribe();
                                    break;

                                case "IntradayPosition":
                                    IntradayPosition frmIntradayPosition = (IntradayPosition)window;
                                    frmIntradayPosition.loadExchange();
                                    frmIntradayPosition.InitialSubscribe();

                                    break;

                                case "TimeSalesAll":
                                    TimeSalesAll frmTimeSalesAll = (TimeSalesAll)window;
                                    try
                                    {
                                        // Uses the active row of the application's active
                                        // workspace, which may differ from this one; any exception
                                        // there is swallowed, so a time and sales failure does not
                                        // stop the other forms.
                                        if (MdiTrading.m_ActiveWorkSpc.GetActiveRow() != null)
                                        {
                                            frmTimeSalesAll.LoadInitialData(MdiTrading.m_ActiveWorkSpc.GetActiveRow());
                                        }
                                    }
                                    catch
                                    {

                                    }
                                    break;

                                // This case matches forms whose Name is GooglyForm.
                                case "GooglyForm":
                                    GooglyForm frmGoogly = (GooglyForm)window;
                                    frmGoogly.LoadInitialData();
                                    break;

                                case "GooglyNSE":
                                    GooglyNSE frmGooglyNSE = (GooglyNSE)window;
                                    frmGooglyNSE.LoadInitialData();
                                    break;

                                // Trade summary and order status only get loadExchange called
                                // here.
                                case "Trade_Summary":
                                    Trade_Summary frmnotmat = (Trade_Summary)window;
                                    frmnotmat.loadExchange();
                                    break;
                                case "OrderStatus":
                                    OrderStatus frmorderstaus = (OrderStatus)window;
                                    frmorderstaus.loadExchange();
                                    break;

                                default:
                                    break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.m_bSubscribed = false;
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, ex.ToString());
            }
        }

        /// <summary>
        /// Cascade workspaces hide each form; split workspaces hide only the container, which takes
        /// the hosted forms with it. Feeds keep running until UnSubscribe stops them.
        /// </summary>
        public void Hide(Workspace m_ActiveWorkFrm)
        {
            if (m_ActiveWorkFrm.m_wrkSpcStyle.ToString() == "STYLE_CASCADE")
            {
                foreach (Form frm in m_ActiveWorkFrm.m_wrkSpcForms)
                {
                    frm.Hide();
                    frm.Visible = false;
                }
            }
            else
            {
                this.cForm.Hide();
            }

            if (m_frmWatch != null)
            {
                m_frmWatch.ShowHideMBP(false);
            }
        }

        /// <summary>
        /// Pins the container to the top-left of the MDI client area, five pixels narrower than the
        /// client width and as tall as the client height minus ClientAreaHeight. Example: a 1280 by
        /// 800 client area with ClientAreaHeight 60 gives a 1275 by 740 container.
        /// </summary>
        public void Arrange()
        {
            if (this.cForm != null)
            {
                this.cForm.Left = 0;
                this.cForm.Top = 0;
                int width, height;
                Size m_MdiSize = m_frmMdi.ClientSize;

                width = m_MdiSize.Width - 5;
                height = m_frmMdi.ClientSize.Height - m_frmMdi.ClientAreaHeight();

                this.cForm.Size = new Size(width, height);
                this.cForm.BringToFront();
            }
        }

        /// <summary>
        /// Passes a selected row to the forms that follow selection, each only while visible, so a
        /// hidden form keeps its old symbol until a row is selected after it is shown. The chart
        /// updates only when IsShowchart is true, and which chart field is used follows
        /// EXCLUDENEWGRPH.
        /// </summary>
        public void OnSelectedRowChange(CiRecord a_rec, bool IsShowchart)
        {
            if (this.m_frmFAOMBP != null && this.m_frmFAOMBP.Visible)
            {
                this.m_frmFAOMBP.LoadInitialData(a_rec);
            }
            if (MdiTrading.EXCLUDENEWGRPH)
            {

                if (m_frmNewSymbolChartsto != null)
                {
                    if (IsShowchart && m_frmNewSymbolChartsto.Visible)
                    {
                        this.m_frmNewSymbolChartsto.AddSymboltoChart(a_rec);
                    }
                }
            }
            else
            {
                if (this.m_frmSymbolChart != null )
                {
                    if (IsShowchart && this.m_frmSymbolChart.Visible)
                    {
                        this.m_frmSymbolChart.AddSymboltoChart(a_rec);
                    }
                }
            }
            if (this.m_frmMBO != null && this.m_frmMBO.Visible)
            {
                this.m_frmMBO.LoadInitialData(a_rec);
            }
        }

        /// <summary>
        /// Only the Chart-class index chart is updated; a ChartStockx index chart is not reached
        /// here.
        /// </summary>
        public void OnMdiIndexChange(SelectedSymbol a_Symbol)
        {
            if (this.m_frmIndexChart != null)
            {
                this.m_frmIndexChart.AddSelectedSymbols(a_Symbol);
            }
        }

        /// <summary>
        /// Forwards a symbol change to the symbol details form when the workspace has one;
        /// otherwise the call does nothing.
        /// </summary>
        public void OnSymbolChangeForSymbolDetails(CiRecord a_Rec)
        {
            if (this.m_frmSymbolDtls != null)
            {
                this.m_frmSymbolDtls.SymbolToSymbolView(a_Rec);
            }
        }

        /// <summary>
        /// Expects the MultiView layout, where position 0 holds MultiSubWatches; any other form
        /// there throws InvalidCastException to the caller.
        /// </summary>
        public void OnMultiView_SymbolAdd()
        {
            MultiSubWatches frmMulti = (MultiSubWatches)this.m_wrkSpcForms[0];
            frmMulti.AddMultiSymbol();
        }

        /// <summary>
        /// Same expectation for Market Map workspaces, with MultiMarketMap at position 0; this
        /// method and the next both forward to it.
        /// </summary>
        public void OnMultiMarketView_SymbolAdd()
        {
            MultiMarketMap frmMulti = (MultiMarketMap)this.m_wrkSpcForms[0];
            frmMulti.AddMultiSymbol();
        }
        public void OnMultiMarketView_QuickSymbolAdd(SelectedSymbol aSymbol)
        {
            MultiMarketMap frmMulti = (MultiMarketMap)this.m_wrkSpcForms[0];
            frmMulti.AddSelectedSymbols(aSymbol);
        }

        /// <summary>
        /// Forwards a key press to the Watch, or to symbol details when there is no Watch, with a
        /// null sender. Workspaces named in the list below have no symbol list to add to and ignore
        /// the key.
        /// </summary>
        public void AddSymbolToWatch(KeyEventArgs e)
        {
            if (m_wrkSpcName.Equals("TopRankings") || m_wrkSpcName.Equals("MultiView") || m_wrkSpcName.Equals("Graph") || m_wrkSpcName.Equals("Advanced Graph") || m_wrkSpcName.Equals("MarketRoundup") || m_wrkSpcName.Equals("Customer Care") || m_wrkSpcName.Equals("Company Profile") || m_wrkSpcName.Equals("Start Page") || m_wrkSpcName.Equals("Batch Order"))
            {
                return;
            }
            if (this.m_frmWatch != null)
            {
                m_frmWatch.Watch_KeyDown(null, e);
            }
            else if (m_frmSymbolDtls != null)
            {
                m_frmSymbolDtls.SymbolDetails_KeyDown(null, e);
            }
        }

        /// <summary>
        /// Returns the last Watch built, or null when the workspace has none.
        /// </summary>
        public Watch GetWatch()
        {
            return m_frmWatch;
        }

        /// <summary>
        /// Gives focus back to the grid of the Googly form that GetActiveRow last recorded on the
        /// active workspace. Forms named GooglyForm, and forms named NSEBUY or NSESELL, are cast to
        /// their classes; any other Name is ignored.
        /// </summary>
        public void GooglyClosingFocus()
        {
            if (MdiTrading.m_ActiveWorkSpc.m_WrkGooglyForm != null && MdiTrading.m_ActiveWorkSpc.m_WrkGooglyForm.Name.Equals("GooglyForm"))
            {
                GooglyForm googLoclose = (GooglyForm)MdiTrading.m_ActiveWorkSpc.m_WrkGooglyForm;
                googLoclose.fgcGoogly.Focus();
            }
            else if (MdiTrading.m_ActiveWorkSpc.m_WrkGooglyForm != null)
            {
                if (MdiTrading.m_ActiveWorkSpc.m_WrkGooglyForm.Name.Equals("NSEBUY") || MdiTrading.m_ActiveWorkSpc.m_WrkGooglyForm.Name.Equals("NSESELL"))
                {
                    GooglyNSE googLoclose = (GooglyNSE)MdiTrading.m_ActiveWorkSpc.m_WrkGooglyForm;
                    googLoclose.fgcGoogly.Focus();
                }
            }
        }

        /// <summary>
        /// Finds the symbol row the user is working on, by workspace name. Most branches ask the
        /// form that has focus, and a branch that finds nothing falls through to m_frmWatch at the
        /// end. Any exception, including a null m_frmWatch there, makes the method return null.
        /// </summary>
        public CiRecord GetActiveRow()
        {
            try
            {
                // These workspaces have no symbol row to report.
                if (m_wrkSpcName.Equals("MarketRoundup") || m_wrkSpcName.Equals("Customer Care") || m_wrkSpcName.Equals("Start Page") || m_wrkSpcName.Equals("Batch Order"))
                {
                    return null;
                }
                else if (m_wrkSpcName.Equals("Graph"))
                {
                    if (MdiTrading.EXCLUDENEWGRPH)
                    {
                        FlipGraph.Graph frmGraph = (FlipGraph.Graph)this.m_wrkSpcForms[0];
                        return frmGraph.GetActiveRow();
                    }
                    else
                    {
                        // With the Chart class the Graph workspace reports no row.
                        Chart frmChart = (Chart)this.m_wrkSpcForms[0];
                        return null;
                    }
                }
                else if (m_wrkSpcName.Equals("Symbol View"))
                {
                    return this.m_frmSymbolDtls.GetActiveRow();
                }
                else if (m_wrkSpcName.Equals("MultiView"))
                {
                    MultiSubWatches frmMulti = (MultiSubWatches)this.m_wrkSpcForms[0];
                    return frmMulti.GetActiveRow();
                }
                else if (m_wrkSpcName.Equals("ActionWatch"))
                {
                    Watch fgdList1 = (Watch)(this.m_wrkSpcForms[0]);
                    Watch fgdList2 = (Watch)(this.m_wrkSpcForms[1]);
                    Watch fgdList3 = (Watch)(this.m_wrkSpcForms[2]);
                    Watch fgdList4 = (Watch)(this.m_wrkSpcForms[3]);
                    Watch fgdList5 = (Watch)(this.m_wrkSpcForms[4]);
                    Watch fgdList6 = (Watch)(this.m_wrkSpcForms[5]);

                    // The six watches are checked in list order and the first focused grid wins; a
                    // focused grid with RowSel 0, the header row, gives null. When none has focus,
                    // control falls through to m_frmWatch, which is the sixth watch.
                    if (fgdList1.fgcMarketAll.Focused)
                    {
                        if ((fgdList1.fgcMarketAll.RowSel > 0))
                            return fgdList1.GetActiveRow();
                        else
                            return null;
                    }
                    else if (fgdList2.fgcMarketAll.Focused)
                    {
                        if ((fgdList2.fgcMarketAll.RowSel > 0))
                            return fgdList2.GetActiveRow();
                        else
                            return null;
                    }
                    else if (fgdList3.fgcMarketAll.Focused)
                    {
                        if ((fgdList3.fgcMarketAll.RowSel > 0))
                            return fgdList3.GetActiveRow();
                        else
                            return null;
                    }
                    else if (fgdList4.fgcMarketAll.Focused)
                    {
                        if ((fgdList4.fgcMarketAll.RowSel > 0))
                            return fgdList4.GetActiveRow();
                        else
                            return null;
                    }
                    else if (fgdList5.fgcMarketAll.Focused)
                    {
                        if ((fgdList5.fgcMarketAll.RowSel > 0))
                            return fgdList5.GetActiveRow();
                        else
                            return null;
                    }
                    else if (fgdList6.fgcMarketAll.Focused)
                    {
                        if ((fgdList6.fgcMarketAll.RowSel > 0))
                            return fgdList6.GetActiveRow();
                        else
                            return null;
                    }
                }
                else if (m_wrkSpcName.Equals("Market Map"))
                {
                    MultiMarketMap frmMulti = (MultiMarketMap)this.m_wrkSpcForms[0];
                    return frmMulti.GetCiRecord();
                }
                else if (m_wrkSpcName.Equals("Googly"))
                {
                    GooglyForm Googlyrec = (GooglyForm)this.m_wrkSpcForms[0];
                    GooglyForm Googlyrec1 = (GooglyForm)this.m_wrkSpcForms[3];
                    GooglyNSE GooglyNSErec = (GooglyNSE)this.m_wrkSpcForms[1];
                    GooglyNSE GooglyNSErec1 = (GooglyNSE)this.m_wrkSpcForms[2];
                    // The focused Googly grid is returned and also recorded in m_WrkGooglyForm for
                    // GooglyClosingFocus. When none has focus, the fall-through reaches
                    // m_frmWatch, null in a Googly workspace without a Watch, so the catch returns
                    // null.
                    if (Googlyrec.fgcGoogly.Focused)
                    {
                        m_WrkGooglyForm = Googlyrec;
                        return Googlyrec.GetActiveRow();

                    }
                    else if (Googlyrec1.fgcGoogly.Focused)
                    {
                        m_WrkGooglyForm = Googlyrec1;
                        return Googlyrec1.GetActiveRow();

                    }
                    else if (GooglyNSErec.fgcGoogly.Focused)
                    {
                        m_WrkGooglyForm = GooglyNSErec;
                        return GooglyNSErec.GetActiveRow();

                    }
                    else if (GooglyNSErec1.fgcGoogly.Focused)
                    {
                        m_WrkGooglyForm = GooglyNSErec1;
                        return GooglyNSErec1.GetActiveRow();

                    }

                }
                else
                {


                    // Default: a focused Watch, or a frame whose n_Visible is 0, gives the Watch's
                    // row, but only when the active workspace is not cascade.
                    if (m_frmWatch != null)
                    {
                        if (m_frmWatch.ContainsFocus)
                        {
                            // The style tested here and below is that of
                            // MdiTrading.m_ActiveWorkSpc, not necessarily this instance's.
                            if (MdiTrading.m_ActiveWorkSpc.m_wrkSpcStyle.ToString() != "STYLE_CASCADE")
                            {
                                return this.m_frmWatch.GetActiveRow();
                            }
                        }
                        else if (m_frmMdi.n_Visible == 0)
                        {
                            if (MdiTrading.m_ActiveWorkSpc.m_wrkSpcStyle.ToString() != "STYLE_CASCADE")
                            {
                                return this.m_frmWatch.GetActiveRow();
                            }
                        }
                    }



                    if (MdiTrading.m_ActiveWorkSpc.m_wrkSpcStyle.ToString() == "STYLE_CASCADE")
                    {

                        // In cascade, any form named Watch in the active workspace makes this
                        // instance's Watch answer.
                        foreach (Form CurForm in MdiTrading.m_ActiveWorkSpc.m_wrkSpcForms)
                        {
                            if (CurForm.Name == "Watch")
                            {
                                return m_frmWatch.GetActiveRow();

                            }
                        }

                    }

                }

                // Reached by every branch that did not return; without a Watch the null reference
                // lands in the catch.
                return this.m_frmWatch.GetActiveRow();
            }
            catch (Exception)
            {
            }
            return null;
        }

        public void Close()
        {
        }

        /// <summary>
        /// Stops each form's feed by its Name, stops the custom index feed and removes its tool
        /// strip when Subscribe had created them, and clears m_bSubscribed so the next Subscribe
        /// runs again. It neither hides nor removes forms.
        /// </summary>
        public void UnSubscribe()
        {
            foreach (Form frm in this.m_wrkSpcForms)
            {
                switch (frm.Name)
                {
                    case "Announcements":
                        Announcements annc = (Announcements)frm;
                        annc.UnSubscribe();
                        break;
                    case "Index":
                        Index wrkSpcIndex = (Index)frm;
                        wrkSpcIndex.StopSubscribe();
                        break;
                    case "MBP":
                        MBP m_frmMBP = (MBP)frm;
                        m_frmMBP.UnSubscribe();
                        break;
                    case "FAOMBPForm":
                        FAOMBPForm m_frmFAOMBP = (FAOMBPForm)frm;
                        m_frmFAOMBP.UnSubscribe();
                        break;
                    case "Watch":
                        Watch frmWatch = (Watch)frm;
                        frmWatch.StopSubscribe();
                        break;
                    case "TopRankWatch":
                        TopRankWatch frmTopRank = (TopRankWatch)frm;
                        frmTopRank.StopSubscribe();
                        break;
                    // Charts get no stop call here.
                    case "Chart":
                        Chart frmGraph = (Chart)frm;
                        break;
                    case "MultiSubWatches":
                        MultiSubWatches frmMulti = (MultiSubWatches)frm;
                        frmMulti.Unsubscribe();
                        break;
                    case "Market Map":
                        MultiMarketMap multiMap = (MultiMarketMap)frm;
                        multiMap.UnSubscribe();
                        break;
                    case "SymbolDetails":
                        SymbolDetails frmSymDetail = (SymbolDetails)frm;
                        frmSymDetail.UnSubscribe();
                        break;
                    case "TimeSalesAll":
                        TimeSalesAll frmTimeSalesAll = (TimeSalesAll)frm;
                        frmTimeSalesAll.UnSubscribe();
                        break;
                    case "BatchOrder":
                        BatchOrder frmBatchOrder = (BatchOrder)frm;
                        frmBatchOrder.clearAll();
                        break;
                    case "Googly":
                        GooglyForm frmGooglyBFR = (GooglyForm)frm;
                        GooglyNSE frmGooglyNSE = (GooglyNSE)frm;
                        frmGooglyBFR.Unsubscribe();
                        frmGooglyNSE.Unsubscribe();
                        break;
                    default:
                        break;
                }
            }
            // Stops the updater kept by Subscribe and removes the index tool strip from the first
            // Watch in the list.
            if (this.frmIndexWorkSpaceUpdation != null)
            {
                this.frmIndexWorkSpaceUpdation.Unsubscribe();
                foreach (Form wrk in this.m_wrkSpcForms)
                {
                    if (wrk.Name == "Watch")
                    {
                        Watch watch = (Watch)wrk;
                        watch.removeToolStrip();
                        break;
                    }
                }
            }
            this.m_bSubscribed = false;
        }

        /// <summary>
        /// Turns a row into a SelectedSymbol and hands it to the graph that EXCLUDENEWGRPH selects.
        /// Null rows and rows whose exchange is not in MdiTrading.CurrentExchanges are ignored.
        /// </summary>
        public void SetGraphDetails(CiRecord a_Rec)
        {
            if (a_Rec != null)
            {
                SelectedSymbol a_Symbol = new SelectedSymbol();
                string exchange = a_Rec.p_Exchange;
                if (MdiTrading.CurrentExchanges.ContainsKey(exchange))
                {
                    ExchangeHelper exchangeHelper = MdiTrading.CurrentExchanges[exchange];
                }
                else
                {
                    return;
                }
                a_Symbol.strExchange = exchange;
                a_Symbol.strSymbol = a_Rec.p_strName;
                a_Symbol.strVenuScripCode = a_Rec.p_strScripcode;
                a_Symbol.strSeries = a_Rec.p_strSeries;
                a_Symbol.strOptType = a_Rec.p_optType;
                a_Symbol.strExpDate = a_Rec.p_expDate;
                a_Symbol.strStrike = a_Rec.p_strikePrice;
                a_Symbol.strInstType = a_Rec.p_instType;
                // The FlipGraph path goes through a static setter, so it needs no instance; the
                // Chart path needs MdiTrading.frmGrph, which Subscribe creates, and does nothing
                // while it is null.
                if (MdiTrading.EXCLUDENEWGRPH)
                {
                    FlipGraph.Graph.SetValues(a_Symbol);
                }
                else
                {
                    if (MdiTrading.frmGrph != null)
                    {
                        MdiTrading.frmGrph.AddSelectedSymbols(a_Symbol);
                    }
                }

            }
        }

        public void SetLocation(Form frm, int x, int y, int height, int width)
        {
            frm.Location = new Point(x, y);
            frm.Height = height;
            frm.Width = width;
        }

        //ADD MULTIPLE SYMBOLS IN FILTER

        private object GetVal(DataRow rw, string fieldName, DataTable OrdDataTable)
        {
            // Returns the cell value, or an empty string when the column is missing or the cell is
            // DBNull, so callers can call ToString on the result without a null check. Example: a
            // table with no STYLE column gives an empty string for STYLE.
            object res = null;
            string emptyStr = "";
            if (OrdDataTable.Columns.Contains(fieldName) && rw[fieldName] != System.DBNull.Value)
            {
                res = rw[fieldName];
            }
            else
            {
                res = emptyStr;
            }
            return res;
        }

        /// <summary>
        /// Turns a result table into watch symbols and adds them to m_frmWatch. Each row becomes a
        /// SelectedSymbol from its named columns, with missing or DBNull columns left unset, and a
        /// row is kept only when its exchange is loaded, has exchange type CM or MF, and has its
        /// SECURITYCODE in that exchange's symbol dictionary. m_frmWatch must be set; an empty
        /// table still calls AddSymbolsToWatch with an empty list.
        /// </summary>
        public void GetSymbols(DataTable dTable)
        {
            string exg = "";
            string venue = "";
            a_SymAddToWatch.Clear();
            ExchangeHelper eHelper;

            if (dTable.Rows.Count > 0)
            {
                foreach (DataRow dRow in dTable.Rows)
                {
                    SelectedSymbol aSymbol = new SelectedSymbol();

                    if (GetVal(dRow, "SECURITYCODE", dTable).ToString() != "")
                    {
                        aSymbol.strSymbol = dRow["SECURITYCODE"].ToString();
                    }
                    if (GetVal(dRow, "VENUECODE", dTable).ToString() != "")
                    {
                        aSymbol.strExchange = dRow["VENUECODE"].ToString();
                    }
                    if (GetVal(dRow, "INSTRUMENTTYPE", dTable).ToString() != "")
                    {
                        aSymbol.strInstType = dRow["INSTRUMENTTYPE"].ToString();
                    }
                    if (GetVal(dRow, "EXPIRATIONDATE", dTable).ToString() != "")
                    {
                        aSymbol.strExpDate = dRow["EXPIRATIONDATE"].ToString();
                    }
                    if (GetVal(dRow, "STRIKEPRICE", dTable).ToString() != "")
                    {
                        aSymbol.strStrike = dRow["STRIKEPRICE"].ToString();
                    }
                    if (GetVal(dRow, "CALLPUT", dTable).ToString() != "")
                    {
                        aSymbol.strOptType = dRow["CALLPUT"].ToString();
                    }
                    // STYLE is appended to CALLPUT, so CALLPUT C and STYLE E give option type CE;
                    // with no CALLPUT the option type is STYLE alone.
                    if (GetVal(dRow, "STYLE", dTable).ToString() != "")
                    {
                        aSymbol.strOptType += dRow["STYLE"].ToString();
                    }
                    if (GetVal(dRow, "SERIES", dTable).ToString() != "")
                    {
                        aSymbol.strSeries = dRow["SERIES"].ToString();
                    }
                    exg = GetVal(dRow, "VENUECODE", dTable).ToString();
                    // venue holds the SECURITYCODE value, and that is the key looked up in the
                    // symbol dictionary below.
                    venue = GetVal(dRow, "SECURITYCODE", dTable).ToString();
                    if (MdiTrading.CurrentExchanges.ContainsKey(exg))
                    {
                        eHelper = MdiTrading.CurrentExchanges[exg];
                        if (eHelper.SetGetExgType.Equals("CM") || eHelper.SetGetExgType.Equals("MF"))
                        {
                            if (eHelper.GetSymbolDictionary().ContainsKey(venue))
                            {
                                a_SymAddToWatch.Add(aSymbol);
                            }
                        }
                    }
                }
            }
            this.m_frmWatch.AddSymbolsToWatch(this.a_SymAddToWatch, this.a_SymDeleteFrmWatch);
        }

        /// <summary>
        /// Keeps the caller's dictionary itself, so later changes made on either side are seen by
        /// both, and by the Index forms it is handed to at the next Subscribe.
        /// </summary>
        public void SetSaveIndexRec(Dictionary<int, CiRecord> lst_CiRec)
        {
            this.m_arDisIndexRec = lst_CiRec;
        }

        /// <summary>
        /// Returns the same dictionary object, not a copy.
        /// </summary>
        public Dictionary<int, CiRecord> GetSavedIndexRec()
        {
            return this.m_arDisIndexRec;
        }
    }
}
