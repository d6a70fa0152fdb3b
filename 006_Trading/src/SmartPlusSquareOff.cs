/*
 * Reads the position grid's selected row once, in the constructor, and keeps its client, venue,
 * scrip, symbol and raw product-type cell in fields. It also shows these values, with the net
 * position, in labels. Square Off builds a SquareOffReqDTO from those fields and from the login
 * and session held on MdiTrading, then sends it through ltOMSService. The window closes only when
 * the reply header carries error code 0. A null reply, any other code or an exception leaves it
 * open with a message.
 */
using System;
using System.Windows.Forms;
using C1.Win.C1FlexGrid.Classic;
using OMSMessagingAPI.Messages;
using OMSMessagingAPI.Messages.Order.Request;

namespace Trading
{
    /// <summary>
    /// Squares off the selected OCO, COVER or TSL position of the position window: it shows the position and, on
    /// Square Off, asks the order server to square it off (SquareOffReqDTO), which closes its open legs.
    /// </summary>
    public partial class SmartPlusSquareOff : Form
    {
        /// <summary>
        /// Copied from the grid at construction, so the request reflects the row selected when the
        /// window opened, even if the grid's selection changes later.
        /// </summary>
        private string m_TradeCode, m_Exchange, m_ScripCode, m_Symbol;
        /// <summary>
        /// Kept as the raw cell object because the cell may hold a product-type name or a number;
        /// ProductTypeNumber resolves either form.
        /// </summary>
        private object m_ProductType;

        public SmartPlusSquareOff(Form positionForm, MdiTrading frmMdi, C1FlexGridClassic flxGrid, string tradeCode, CiRecord record)
        {
            InitializeComponent();
            Icon = MdiTrading.Appl_Ion;
            m_TradeCode = tradeCode.Trim();
            // Convert.ToString turns a null cell into an empty string, so the labels and request
            // fields are never null.
            m_Exchange = Convert.ToString(flxGrid.GetData(flxGrid.RowSel, "VenueCode"));
            m_ScripCode = Convert.ToString(flxGrid.GetData(flxGrid.RowSel, "VenueScripCode"));
            m_Symbol = Convert.ToString(flxGrid.GetData(flxGrid.RowSel, "SecurityName"));
            m_ProductType = flxGrid.GetData(flxGrid.RowSel, "ProductType");
            lblClientVal.Text = m_TradeCode;
            lblExchangeVal.Text = m_Exchange;
            lblSymbolVal.Text = m_Symbol;
            lblProductVal.Text = Convert.ToString(m_ProductType);
            lblNetPosVal.Text = Convert.ToString(flxGrid.GetData(flxGrid.RowSel, "NetPos"));
        }

        /// <summary>The product type number of the grid's cell, which holds the product type or its name.</summary>
        private int ProductTypeNumber()
        {
            // A text cell is trimmed and matched case-insensitively against
            // FieldType.ProductTypeValue member names; an unknown name makes Enum.Parse throw,
            // which the Square Off handler's catch reports. A non-text cell goes through
            // Convert.ToInt32, so a numeric 2 stays 2 and a null cell becomes 0.
            string name = m_ProductType as string;
            return name != null ? (int)Enum.Parse(typeof(FieldType.ProductTypeValue), name.Trim(), true) : Convert.ToInt32(m_ProductType);
        }

        private void btnSquareOff_Click(object sender, EventArgs e)
        {
            try
            {
                SquareOffReqDTO request = new SquareOffReqDTO();
                request.getDTOHeader().setLoginID(MdiTrading.loginID);
                request.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
                // The entering user is the logged-in user, while the ordering user is the
                // position's client.
                request.setEnteringUserCode(MdiTrading.UserDetails.m_UserCode);
                request.setOrderingUserCode(m_TradeCode);
                request.setProductType(ProductTypeNumber());
                request.setVenueCode(m_Exchange);
                request.setVenueScripCode(m_ScripCode);
                request.setSecurityCode(m_Symbol);
                OMSDTO response = MdiTrading.ltOMSService.placeSquareOffRequest(request);
                // A null reply counts as failure, just like a non-zero error code.
                if (response != null && response.getDTOHeader().getErrorCode() == 0)
                {
                    MessageBox.Show("Square off request sent for " + m_Symbol, MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    Close();
                }
                else
                {
                    // The error code is appended only when a reply exists, e.g. "Square off
                    // failed: error 5"; a null reply shows just "Square off failed".
                    MessageBox.Show("Square off failed" + (response == null ? "" : ": error " + response.getDTOHeader().getErrorCode()), MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and shown, and the window stays open so the user can try
                // again.
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in SmartPlusSquareOff: " + ex.Message);
                MessageBox.Show("Square off failed: " + ex.Message, MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
