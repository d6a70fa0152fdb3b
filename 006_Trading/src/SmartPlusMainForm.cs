using System.Collections.Generic;
using System.Windows.Forms;

namespace Trading
{
    /// <summary>
    /// The smart plus order window: the FAO market-by-price window with the cover order entry (CoverOrder) under it.
    /// CoverOrder subscribes the depth of the symbol it takes through Subscribe, clears it through ResetFAOMBPContent
    /// and titles the window; the order book loads an order into it for modification through setOrdInfo.
    /// </summary>
    public class SmartPlusMainForm : FAOMBPForm
    {
        private CoverOrder m_CoverOrder;
        public bool b_Load = true;
        public bool b_modifyorder;

        /// <summary>True once the window has been shown with a symbol (MdiTrading.setSmartPlusMBPForm).</summary>
        public bool SetGetShowSmrtPlusMBPForm { get; set; }

        public SmartPlusMainForm(MdiTrading objmdi, bool modifyorder)
            : base(objmdi)
        {
            b_modifyorder = modifyorder;
            m_CoverOrder = new CoverOrder(objmdi, this);
            m_CoverOrder.Dock = DockStyle.Bottom;
            Height += m_CoverOrder.Height;
            Controls.Add(m_CoverOrder);
        }

        /// <summary>Shows the depth of the given symbol.</summary>
        public void LoadInitData(SelectedSymbol a_SelectedSymbol)
        {
            LoadInitialData(a_SelectedSymbol);
        }

        /// <summary>
        /// Fills the order entry with the order to modify: its main leg and its stop leg (leg 2, else leg 1; an order
        /// of one leg has none). The entry has no place for the profit leg of a three-leg order or for custom legs.
        /// </summary>
        public void setOrdInfo(OrderInfo OrdInfoleg0, OrderInfo OrdInfoleg1, OrderInfo OrdInfoleg2, List<OrderInfo> EBTLegOrders)
        {
            m_CoverOrder.FillOrder(true, OrdInfoleg0, OrdInfoleg2 ?? OrdInfoleg1 ?? new OrderInfo());
        }
    }
}
