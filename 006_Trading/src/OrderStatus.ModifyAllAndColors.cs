/*
 * Provides the order-status form's square-off and bulk-modify menu actions, and the grid row
 * colours and reply-time cells it shows. The menu handlers first check the OMS service connection
 * and only then pass control to SquareOffExeOrder or ModifyAll. ModifyAll checks the selected rows
 * against the m_OrdBookInfo order book before it opens the bulk-modify dialog, which gets this
 * form. Row colouring reads each row's exchange and buysell cells and picks a colour through
 * GetColor. Dispose releases the designer components.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Globalization;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Classic;
using C1.Win.C1Command;
using Logging;

namespace Trading
{
    public partial class OrderStatus : System.Windows.Forms.Form
    {
        /// <summary>
        /// Any key pressed in the executed-orders grid runs the exec row-selection handling again,
        /// whatever the key is.
        /// </summary>
        private void fgcExecOrderStatus_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            SelectRow_Processexec();
        }

        private void contextExecMnuSquareOFF_Click(object sender, System.EventArgs e)
        {
            // When the connection is down, an error box is shown and nothing else happens, so
            // SquareOffExeOrder is never reached.
            if (MdiTrading.ltOMSService.GetConnectionStatus() == false)
            {
                MessageBox.Show("Your network is disconnected.Kindly wait till it get connected", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            SquareOffExeOrder();
        }    

        private void contextMnuModifyAll_Click(object sender, System.EventArgs e)
        {
            // Same connection gate as square-off, so ModifyAll only runs while the OMS service
            // reports it is connected.
            if (MdiTrading.ltOMSService.GetConnectionStatus() == false)
            {
                MessageBox.Show("Your network is disconnected.Kindly wait till it get connected", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            ModifyAll();

        }

        /// <summary>
        /// Each selected row must be open (PEXE, CONF or SAVED), a LMT order, on the same scrip
        /// code and buy/sell side as the first matched row, and not SMARTPLUS. The first failing
        /// check shows a message and returns without opening the dialog. Rows whose key is not
        /// found in m_OrdBookInfo are skipped without any message, so if no selected row matches,
        /// the dialog still opens.
        /// </summary>
        private void ModifyAll()
        {
            // While b_OMSStatus is false the user is asked to wait, and no rows are checked.
            if (!MdiTrading.b_OMSStatus)
            {
                MessageBox.Show("Wait for a moment please...", MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                return;
            }

            string venue = "";
            string buyOrSell = "";
            bool bcheckIfOpen = false;
            bool bCheckIfSmartPlus = false;
            bool bCheckIfLMT = false;
            for (int i = 0; i < fgcOrderStatus.SelectedRows; i++)
            {
                int row = fgcOrderStatus.SelectedRow(i);
                long id = 0;
                Int64.TryParse(GetTransId(row), out id);
                // The lookup key is the plain string join of transaction id and leg number, for
                // example id 12345 and leg 1 give "123451".
                string key = GetTransId(row) + GetLegNo(row);
                if (m_OrdBookInfo.ContainsKey(key))
                {
                    var orderInfo = m_OrdBookInfo[key];
                    // Check only open orders
                    if (orderInfo.SetGetstrOrdStatus.ToString().Equals("PEXE") ||
                        orderInfo.SetGetstrOrdStatus.ToString().Equals("CONF") ||
                        orderInfo.SetGetstrOrdStatus.ToString().Equals("SAVED"))
                        bcheckIfOpen = true;
                    else
                        bcheckIfOpen = false;
                    //If user selects open and completed order together
                    if (!bcheckIfOpen)
                    {
                        MessageBox.Show("Only open orders can be modified in bulk", MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                        return;
                    }
                    // check for limit orders
                    if (orderInfo.SetGetPrice_cond.ToString().Equals("LMT"))
                        bCheckIfLMT = true;
                    else
                        bCheckIfLMT = false;
                    //If user selects AMO, SL and LMT order together
                    if (!bCheckIfLMT)
                    {
                        MessageBox.Show("Only LMT orders can be modified in bulk", MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                        return;
                    }
                    // Check if all venues are same
                    if (venue.Equals("")) venue = orderInfo.SetGetScripCode;
                    if (!orderInfo.SetGetScripCode.Equals(venue))
                    {
                        MessageBox.Show("Orders with different venues/securities cannot be modified in bulk", MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                        return;
                    }
                    // Check if all BUYSELL are same
                    if (buyOrSell.Equals("")) buyOrSell = orderInfo.SetGetBuy_sell.ToString();
                    if (!orderInfo.SetGetBuy_sell.ToString().Equals(buyOrSell))
                    {
                        MessageBox.Show("Orders with different BUY/SELL sides cannot be modified in bulk", MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                        return;
                    }
                    // check if smartplus
                    int prodType = (int)orderInfo.SetGetProduct_type;
                    switch (prodType)
                    {
                        case ((int)ProductType.SMARTPLUS):
                            bCheckIfSmartPlus = true;
                            break;
                        default:
                            break;
                    }
                    if (bCheckIfSmartPlus)
                    {
                        MessageBox.Show("Smartplus orders cannot be modified in bulk", MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                        return;
                    }
                }
            }
            // The dialog gets this form, and ShowDialog blocks until the user closes it.
            Frmmodifyall form = new Frmmodifyall(this);
            form.ShowDialog(); 
        }

        /// <summary>
        /// The loop runs only for rowNum itself and paints the back colour of every column, from 0
        /// to Cols-1. venue here is the class field, not a local, so each call overwrites it. Any
        /// exception, such as a missing exchange or buysell value that fails on ToString, is logged
        /// with the row index instead of being thrown.
        /// </summary>
        public void SetVenueWiseRowColor(C1FlexGridClassic grid, int rowNum)
        {
            try
            {
                String buySell = "";
                venue = "";
                for (int row = rowNum; row <= rowNum; row++)
                {
                    venue = grid.GetData(row, "exchange").ToString();
                    buySell = grid.GetData(row, "buysell").ToString();
                    grid.set_Cell(CellPropertySettings.flexcpBackColor, row, 0, row, grid.Cols - 1, GetColor(venue, buySell));
                }
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(LogType.Error, "Error in SetVenueWiseRowColor() in Orderstatus:" + ex.Message + ", Stack Trace:" + ex.StackTrace + ",Row Index:" + rowNum);
            }
        }

        /// <summary>
        /// A configured colour for the key is turned into an int and read as a packed ARGB value.
        /// If the key is absent, defColor is returned. A value that does not convert to an int
        /// throws.
        /// </summary>
        private Color SetDefaultColor(String key, Color defColor)
        {
            if (MdiTrading.m_ConnSettingsReader.m_OrderStatusColor.ContainsKey(key))
            {
                return Color.FromArgb(System.Convert.ToInt32(MdiTrading.m_ConnSettingsReader.m_OrderStatusColor[key]));
            }
            return defColor;
        }

        /// <summary>
        /// Only the exact, case-sensitive string "BUY" gets the buy colour, and any other side
        /// value gets the sell colour. Exchanges not listed here use defColorBuy or defColorSell.
        /// </summary>
        Color GetColor(String venue, String buySell)
        {
            switch (venue)
            {
                case "NSE":
                    if (buySell == "BUY") return btnColorNseBuy;
                    return btnColorNseSell;
                case "NSEFO":
                    if (buySell == "BUY") return btnColorNsefoBuy;
                    return btnColorNsefoSell;
                case "NSECD":
                    if (buySell == "BUY") return btnColorNsecdBuy;
                    return btnColorNsecdSell;
                case "NSEMF":
                    if (buySell == "BUY") return btnColorNsemfBuy;
                    return btnColorNsemfSell;
                case "BSE":
                    if (buySell == "BUY") return btnColorBseBuy;
                    return btnColorBseSell;
                case "BSEFO":
                    if (buySell == "BUY") return btnColorBsefoBuy;
                    return btnColorBsefoSell;
                case "NCDEX":
                    if (buySell == "BUY") return btnColorNcdexBuy;
                    return btnColorNcdexSell;
                case "NMCE":
                    if (buySell == "BUY") return btnColorNmceBuy;
                    return btnColorNmceSell;
                case "MCX":
                    if (buySell == "BUY") return btnColorMcxBuy;
                    return btnColorMcxSell;
                case "MCXSX":
                    if (buySell == "BUY") return btnColorMcxsxBuy;
                    return btnColorMcxsxSell;
                default:
                    if (buySell == "BUY") return defColorBuy;
                    return defColorSell;
            }
        }

        /// <summary>
        /// A null or empty time leaves the cell as it is. The text is trimmed and parsed in the
        /// exact day/month/year format with milliseconds after a colon. It is written back in that
        /// same format only when parsing succeeds, so bad text never reaches the OrdReplyTime
        /// column.
        /// </summary>
        public void SetOrdReplyTime(C1FlexGridClassic grid, int row, string SetGetOrderReplyTime)
        {
            try
            {
                if (string.IsNullOrEmpty(SetGetOrderReplyTime)) return;
                DateTime ordReTime = DateTime.MinValue;
                if (DateTime.TryParseExact(SetGetOrderReplyTime.Trim(), "dd/MM/yyyy HH:mm:ss:fff", new CultureInfo("en-US"), DateTimeStyles.None, out ordReTime))
                {
                    grid.SetData(row, "OrdReplyTime", ordReTime.ToString("dd/MM/yyyy HH:mm:ss:fff"));
                }
            }
            catch { }
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, and base.Dispose is
            // always called after that.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
