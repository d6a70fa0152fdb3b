/*
 * Defines the order window subclasses, one per exchange code passed to ExchangeOrderForm, so each
 * window is its own type with no behaviour of its own. OrderNSEMF fixes the product to CASH, and
 * OrderOman forwards its longer FillOrder signature to the base overload that takes a quantity.
 * NseBse and NseNseFO set b_KeepOnClose to false and are filled straight from a market row. NseBse
 * switches to the row's exchange and then fills a CASH buy. NseNseFO fills an FAO buy, and its
 * separate CheckOrder gate requires a lot size for the contract.
 */
using System.Windows.Forms;

namespace Trading
{
    // The order window of each exchange (MdiTrading.CreateOrderScreens); OrderFormShow tells them apart by type.
    public class OrderNSE : ExchangeOrderForm { public OrderNSE(MdiTrading frmMdi) : base(frmMdi, "NSE") { } }
    public class OrderBSE : ExchangeOrderForm { public OrderBSE(MdiTrading frmMdi) : base(frmMdi, "BSE") { } }
    public class OrderNSEFO : ExchangeOrderForm { public OrderNSEFO(MdiTrading frmMdi) : base(frmMdi, "NSEFO") { } }
    public class OrderNSECD : ExchangeOrderForm { public OrderNSECD(MdiTrading frmMdi) : base(frmMdi, "NSECD") { } }
    public class OrderMCXSX : ExchangeOrderForm { public OrderMCXSX(MdiTrading frmMdi) : base(frmMdi, "MCXSX") { } }
    public class OrderNCDEX : ExchangeOrderForm { public OrderNCDEX(MdiTrading frmMdi) : base(frmMdi, "NCDEX") { } }
    public class OrderNMCE : ExchangeOrderForm { public OrderNMCE(MdiTrading frmMdi) : base(frmMdi, "NMCE") { } }
    public class OrderMCX : ExchangeOrderForm { public OrderMCX(MdiTrading frmMdi) : base(frmMdi, "MCX") { } }
    public class OrderBSEFO : ExchangeOrderForm { public OrderBSEFO(MdiTrading frmMdi) : base(frmMdi, "BSEFO") { } }
    public class OrderDGCX : ExchangeOrderForm { public OrderDGCX(MdiTrading frmMdi) : base(frmMdi, "DGCX") { } }
    public class OrderMCXSXFO : ExchangeOrderForm { public OrderMCXSXFO(MdiTrading frmMdi) : base(frmMdi, "MCXSXFO") { } }
    public class OrderMCXSXCM : ExchangeOrderForm { public OrderMCXSXCM(MdiTrading frmMdi) : base(frmMdi, "MCXSXCM") { } }

    public class OrderNSEMF : ExchangeOrderForm
    {
        public OrderNSEMF(MdiTrading frmMdi) : base(frmMdi, "NSEMF") { }

        // Fund orders have one product.
        public void FillOrder(bool m_bBuy, CiRecord pRec, CustomInfo pCustInfo)
        {
            // Uses the same base FillOrder as the other forms, with the product fixed to "CASH",
            // so callers cannot pick another product.
            FillOrder(m_bBuy, "CASH", pRec, pCustInfo);
        }
    }

    // MSM (Muscat).
    public class OrderOman : ExchangeOrderForm
    {
        public OrderOman(MdiTrading frmMdi) : base(frmMdi, "MSM") { }

        public void FillOrder(bool m_bBuy, string strProduct, CiRecord pRec, CustomInfo pCustInfo, bool b_BatchOrd, string strQty)
        {
            // The quantity text is passed on, so the order opens with that quantity and not the
            // base default.
            FillOrder(m_bBuy, strProduct, pRec, pCustInfo, strQty);
        }
    }

    /// <summary>
    /// Googly order from an NSE or BSE row: the order window of the row's exchange.
    /// </summary>
    public class NseBse : ExchangeOrderForm
    {
        /// <summary>
        /// The base starts on "NSE", and LoadInitialData later switches to the row's actual
        /// exchange, so a BSE row still works.
        /// </summary>
        public NseBse(MdiTrading frmMdi) : base(frmMdi, "NSE") { b_KeepOnClose = false; }

        public void LoadInitialData(CiRecord rec)
        {
            // The exchange must be switched before FillOrder so the fill is done against the row's
            // exchange. For example, a row whose p_Exchange is "BSE" becomes a BSE order.
            SetExchange(rec.p_Exchange);
            // Always opens on the buy side (true) with no customer info (null).
            FillOrder(true, "CASH", rec, null);
        }
    }

    /// <summary>
    /// Googly order from an NSE F&amp;O row.
    /// </summary>
    public class NseNseFO : ExchangeOrderForm
    {
        public NseNseFO(MdiTrading frmMdi) : base(frmMdi, "NSEFO") { b_KeepOnClose = false; }

        // Only a contract of the contract file, which gives its lot size, can be ordered.
        public bool CheckOrder(CiRecord rec)
        {
            // Both the helper and a non-empty lot size are needed. An empty lot size from
            // GetFOLotSize means the contract was not found, so a null helper or an unknown
            // contract both fall through to the warning.
            if (a_ExgHelper != null && a_ExgHelper.GetFOLotSize(rec) != "")
                return true;
            ShowMessage(MdiTrading.resources.GetString("msgInvalidContract"), MdiTrading.resources.GetString("InvalidContract"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return false;
        }

        public void LoadInitialData(CiRecord rec)
        {
            // Opens a buy with product "FAO" and no customer info. This method does not call
            // CheckOrder itself.
            FillOrder(true, "FAO", rec, null);
        }
    }
}
