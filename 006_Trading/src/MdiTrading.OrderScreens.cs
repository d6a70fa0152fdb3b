namespace Trading
{
    /// <summary>
    /// The order windows CreateOrderScreens builds once per exchange, and the other order screens the menus open.
    /// </summary>
    public partial class MdiTrading
    {
        public OrderNSE OrderfrmNSE;
        public OrderBSE OrderfrmBSE;
        public OrderNSEFO OrderfrmNSEFO;
        public OrderNSECD OrderfrmNSECD;
        public OrderMCXSX OrderfrmMCXSX;
        public OrderNCDEX OrderfrmNCDEX;
        public OrderNMCE OrderfrmNMCE;
        public OrderNSEMF OrderfrmNSEMF;
        public OrderOman OrderfrmMSM;
        public OrderMCX OrderfrmMCX;
        public OrderBSEFO OrderfrmBSEFO;
        public OrderDGCX OrderfrmDGCX;
        public OrderMCXSXFO OrderfrmMCXSXFO;
        public OrderMCXSXCM OrderfrmMCXSXCM;
        public OrderTadawul OrderfrmTadawul;
        public SpreadOrderNCDEX OrderfrmNCDEXSpread;
        public OrderSmartPlus m_Smartmain;
        public OneTouch.OneTouchOrder OrderfrmOneTouch;
        public NseBse OrderfrmNseBse;
        public NseNseFO OrderfrmNseNseFo;
        public BatchOrder m_frmBatchOrder;
        public frmExercise frmExercise;
        // The code of the order window shown last (OrderFormShow); 0 when none is.
        public int n_Visible;
    }
}
