/*
 * Moves one trade to another client code. setCodeCorrection stores the trade and shows its
 * transaction, leg, order, symbol and current client. The Submit button then checks the new code,
 * builds a client rectification request from the stored trade plus the login and session, and
 * sends it to the order server. A success closes the form; a refusal or failure is written to the
 * status label and the form stays open.
 */
using System;
using System.Windows.Forms;
using OMSMessagingAPI.Messages;
using OMSMessagingAPI.Messages.Order.Request;
using OMSMessagingAPI.Messages.Order.Response;

namespace Trading
{
    /// <summary>
    /// Trade summary / Code correction: books a trade to another client code (the order server's
    /// client rectification request for the trade's transaction, leg and order).
    /// </summary>
    public partial class CodeCorrection : Form
    {
        private OrderInfo m_Trade;

        public CodeCorrection()
        {
            InitializeComponent();
            Icon = MdiTrading.Appl_Ion;
            // The current client is only displayed and is sent as the ordering user code, so the
            // value sent is the one setCodeCorrection loaded.
            txtClient.ReadOnly = true;
        }

        public void setCodeCorrection(OrderInfo ordStatus)
        {
            m_Trade = ordStatus;
            lblTrade.Text = "Trans. No. " + ordStatus.SetGetTransID + "  Leg " + ordStatus.SetGetLegNo + "  Order " + ordStatus.SetGetOrderID;
            lblSymbol.Text = ordStatus.SetGetExchange + " : " + ordStatus.SetGetLookup_symbol + " " + ordStatus.SetGetSeries + " " + ordStatus.SetGetInstType;
            txtClient.Text = ordStatus.SetGetOrdering_client_id;
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            string newClient = txtNewClient.Text.Trim();
            // Submitting before setCodeCorrection, with an empty code, or with the same code in
            // any letter case (current "ab12", new "AB12") stops here with the same prompt.
            if (m_Trade == null || newClient == "" || newClient.Equals(txtClient.Text.Trim(), StringComparison.OrdinalIgnoreCase))
            {
                lblStatus.Text = "Enter the new client code.";
                return;
            }
            try
            {
                ClientRectificationRequestDTO request = OMSDTOFactory.getInstance().getClientRectificationRequest();
                request.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
                request.getDTOHeader().setLoginID(MdiTrading.loginID);
                request.getDTOHeader().setMessageType(MessageTypes.getMessageType(MessageType.CLIENT_RECTIFICATION_REQUEST));
                // The logged-in user is the entering user, while the dealer field takes the user
                // code from the user details.
                request.setEnteringUserCode(MdiTrading.loginID);
                request.setOrderingUserCode(txtClient.Text.Trim());
                request.setNewUserCode(newClient);
                request.setTransID(m_Trade.SetGetTransID);
                request.setLegNo(m_Trade.SetGetLegNo);
                request.setOrderID(m_Trade.SetGetOrderID);
                request.setVenueCode(m_Trade.SetGetExchange);
                request.setCodeCorrectionDealer(MdiTrading.UserDetails.m_UserCode);
                OMSDTO response = MdiTrading.ltOMSService.ClientRectification(request);
                int code = response.getDTOHeader().getErrorCode();
                if (code == 0)
                {
                    MessageBox.Show("Code correction sent.", MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Close();
                    return;
                }
                // A code missing from the shared error table shows as "Refused (code)", for
                // example "Refused (12)."
                lblStatus.Text = MdiTrading.ErrCodes.m_Errorcode.ContainsKey(code) ? MdiTrading.ErrCodes.m_Errorcode[code] : "Refused (" + code + ").";
            }
            catch (Exception ex)
            {
                // An exception is logged with its message, and only a general failure text is
                // shown.
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in code correction : " + ex.Message);
                lblStatus.Text = "Code correction failed.";
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
