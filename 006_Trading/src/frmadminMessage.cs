/*
 * A Windows Forms dialog where a user writes a research message and sends it to other users. The
 * message can also be tied to one instrument on a venue, with optional buy/sell, valid-upto and
 * trend fields, and copied as SMS to chosen groups. On send, SendMessage first asks the OMS
 * service for a sequence number, then passes a pipe-separated topic to the shared
 * MessageTransporter. It then stores the record through a second report request and, last, runs
 * the SMS step. The instrument combos cascade from venue to instrument type, symbol, expiry,
 * strike and option type, filled from the ExchangeHelper that MdiTrading.CurrentExchanges holds
 * for the venue. SMS credentials live in a per-login XML file, and the constructor must load it
 * before the getters read from it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Apache.NMS;
using Flip_Alert;
using QuickSMS;
using OMSMessagingAPI.Messages;
using OMSMessagingAPI.Messages.Report.Request;
using OMSMessagingAPI.Messages.Report.Response;
using Exception = System.Exception;

namespace Trading
{
    public class frmadminMessage : Form
    {
        /// <summary>
        /// Helper for the venue chosen in SendMessage; set there just before GetScripCode is called
        /// on it.
        /// </summary>
        private ExchangeHelper a_ExgHelper;
        private string strMessageUrl = "";

        private IConnectionFactory MDSconnectionFactory = null;
        public ISession MDSsession = null;
        private IConnection MDSconnection = null;

        private string venue;
        private MdiTrading frmMdi;
        /// <summary>
        /// Venue whose lists were last built by ChangeExchange; a venue equal to this one skips the
        /// rebuild, and clearing it to "" forces the next selection to rebuild.
        /// </summary>
        private string str_SelExg = "";
        /// <summary>
        /// Instrument type whose lists ChangeInst_Type last built; the same cache check applies.
        /// </summary>
        private string str_SelInstType = "";
        /// <summary>
        /// Filled by reference by the exchange helper and then copied into the matching combo; the
        /// date and strike lists below are used the same way.
        /// </summary>
        public List<string> a_SymList = new List<string>();
        public List<string> a_DateList = new List<string>();
        public List<string> a_strikeList = new List<string>();
        public SettingsReader m_settings;
        /// <summary>
        /// Last SMS response kept by SendSMS; SendMessage reads its ErrorCode to decide whether to
        /// clear the SMS inputs.
        /// </summary>
        public Response response;

        public SMSClient SMSClient;
        /// <summary>
        /// "CASH" or "COMMODITY" from the radio buttons, kept in step by MarketPointer and sent
        /// with both the topic and the stored message.
        /// </summary>
        private string strMarketPointer = "";

        #region  SMS Constructors

        private XmlDocument m_xmlDoc;
        private XmlNode m_xmlRoot;
        private FileStream m_fstream;
        /// <summary>
        /// Built when the form object is created, so MdiTrading.loginID must already be set; each
        /// login gets its own settings file under the config folder.
        /// </summary>
        public string m_FileName = MdiTrading.AppPath + "\\config\\" + MdiTrading.loginID + "SMSSettings.xml";
        private string strusrname = "";
        private string strpswd = "";
        private string strsenId = "";
        /// <summary>
        /// Set once in the constructor from the URL dictionary; SendMessage checks it before any
        /// SMS is sent.
        /// </summary>
        public bool EnableSendSMS;

        #endregion

        /// <summary>
        /// The order matters: SMSSettings loads the XML document that GetUsercode, GetPassword and
        /// GetSenderId read, and FillSMSSettings then needs those three values.
        /// </summary>
        public frmadminMessage(MdiTrading m_frmMdi)
        {
            InitializeComponent();
            m_settings = new SettingsReader();
            frmMdi = m_frmMdi;
            #region  SMSSettings

            SMSSettings();
            strusrname = GetUsercode();
            strpswd = GetPassword();
            strsenId = GetSenderId();
            // Fills the credential boxes and asks the SMS service for the group list.
            FillSMSSettings();

            #endregion
            string value = "";
            // A missing key turns SMS sending off, the same as any value other than a
            // case-insensitive "true".
            if (frmMdi.URL_Dict.ContainsKey("EnableResearchSmsSending"))
            {
                value = frmMdi.URL_Dict["EnableResearchSmsSending"];
                if (value.ToUpper() == "TRUE")
                {
                    EnableSendSMS = true;
                }
                else
                {
                    EnableSendSMS = false;
                }
            }
            else
            {
                EnableSendSMS = false;
            }
        }

        public void setAdminmsg(string msg)
        {
            textResearchMessage.Clear();
            textResearchMessage.Text = msg;
        }

        /// <summary>
        /// Restores the saved product type, resets the watch controls, shows the messenger
        /// connection state and lays the form out for the current check boxes.
        /// </summary>
        private void frmadminMessage_Load(object sender, EventArgs e)
        {
            string strSaveType = "";
            if (m_settings != null)
            {
                // Either "CASH", "COMMODITY" or anything else; every other value, including empty,
                // falls back to Cash below.
                strSaveType = m_settings.GetSaveProductType();
            }
            if (strSaveType == "CASH")
            {
                rdbCash.Checked = true;
            }
            else if (strSaveType == "COMMODITY")
            {
                rdbCommodity.Checked = true;
            }
            else
            {
                rdbCash.Checked = true;
            }

            //For enabling group box Venque, OrderType.
            //If chkWatchCreationMessage is checked, those groupboxes should be enabled otherwise disabled.
            gpsbuysell.Enabled = false;
            gpboxVenue.Enabled = false;
            chkWatchCreationMessage.Checked = false;
            ClearFields();
            MessageTransporter pMessageTransporter = MessageTransporter.GetInstance;

            // Label text and colour are chosen from the transporter's connection flag as it stands
            // when the form loads.
            if (MessageTransporter.GetInstance.b_Connected)
            {
                lblStatusMessage.Text = "Connected to  Messenger Server IP :";
                lblStatusMessage.ForeColor = Color.Green;
            }
            else
            {
                lblStatusMessage.Text = "Not Connected to Messenger Server";
                lblStatusMessage.ForeColor = Color.Red;
            }
            //Assign Focus to Message Box
            textResearchMessage.Focus();
            textResearchMessage.Select();
            // Fills the venue list before ArrangeHeight sizes the form for the unchecked watch and
            // SMS boxes.
            loadExchange();
            chkSendSMS.Checked = false;
            chkSendSMS.Enabled = true;
            chkSendSMS.Visible = true;
            ArrangeHeight();
            // Ensures one of the two product radios is checked, so MarketPointer has a value to
            // read.
            if (!rdbCash.Checked)
            {
                rdbCommodity.Checked = true;
            }
        }

        #region SendSMS

        private void HidePanel()
        {
            if (chkWatchCreationMessage.Checked)
            {
                panelCenter.Enabled = true;
                panelCenter.Visible = true;
                this.Height = 280;
            }
            else
            {
                panelCenter.Enabled = false;
                panelCenter.Visible = false;
                this.Height = this.Height - panelCenter.Height;
            }
        }

        /// <summary>
        /// Shows stored credentials; the password is kept encrypted in the file and decrypted only
        /// when something is stored, so an empty entry leaves the box blank.
        /// </summary>
        private void FillSMSSettings()
        {
            if (strusrname != "")
            {
                txtUserCode.Text = strusrname;
            }

            if (strpswd != "")
            {
                txtPassword.Text = EncryptionHelper.Decrypt(strpswd);
            }

            if (strsenId != "")
            {
                txtSenderId.Text = strsenId;
            }
            // Uses the decrypted password from the text box, not the encrypted strpswd field.
            SMSFillGroup(strusrname, txtPassword.Text.ToString().Trim(), strsenId);
        }

        #endregion

        #region Events

        //For Sending message from messenger

        private void btnSend_Click(object sender, EventArgs e)
        {
            SendMessage();
        }

        /// <summary>
        /// Validates input, then fetches a sequence number, publishes the topic, stores the message
        /// and, when asked, sends SMS, in that order; a later failure does not undo the earlier
        /// steps.
        /// </summary>
        public void SendMessage()
        {
            // An empty research box stops the send before any server call.
            if (textResearchMessage.Text == "")
            {
                MessageBox.Show("Please enter the message", MdiTrading.AppName, MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                textResearchMessage.Focus();
                return;
            }
            // SMS with no group checked also stops here, so SendSMS always sees at least one
            // checked group.
            if (chkSendSMS.Checked && chkGroup.CheckedItems.Count == 0)
            {
                MessageBox.Show("Please select any group for sending SMS", MdiTrading.AppName, MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                chkGroup.Focus();
                return;
            }
            string strMessageTopic = "";
            string strVenueCode = "";
            string strScripTokenNo = "";
            SelectedSymbol a_Symbol = new SelectedSymbol();
            string strMessageBox = "";
            double strikepirce = 0;
            string strBuySell = "";
            string strValidupto = "";
            string strTrend = "";
            // Stays 0 when the sequence lookup fails or returns no rows; the message is still sent
            // with 0.
            int SequenceNo = 0;
            // Refreshes strMarketPointer from the radios before it is used in the topic and the
            // insert.
            MarketPointer();
            #region GetSequenceNo

            // First request: a general report call that returns the next sequence number in the
            // first cell of a "Result" table.
            OMSGeneralReportRequestDTO m_omsGeneralReportRequestdto = OMSDTOFactory.getInstance().oMSGeneralReportRequestDTO();
            m_omsGeneralReportRequestdto.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
            m_omsGeneralReportRequestdto.setMethodName(45);
            m_omsGeneralReportRequestdto.getDTOHeader().setMessageType(83);
            m_omsGeneralReportRequestdto.setInitRequest(true);

            // Procedure name, then a char 29, then name/value pairs; char 31 splits a name from
            // its value and char 30 ends each pair, the same layout the insert request uses below.
            string str = "SPRESEARCHMESSAGE" + Convert.ToChar(29) + "P_TYPE" + Convert.ToChar(31) + "SEQMAX" + Convert.ToChar(30) + "P_SEQUENCE" + Convert.ToChar(31) + " " + Convert.ToChar(30) + "P_DATElIMIT" + Convert.ToChar(31) + 1 + Convert.ToChar(30);

            m_omsGeneralReportRequestdto.setGeneralReportStr(str);

            try
            {
                // The cast to ReportResponse is inside the try, so a wrong response type lands in
                // the catch and is only logged.
                var m_omsGeneralReportResponseDto = (ReportResponse)MdiTrading.ltOMSService.oMSGeneralReportRequestDTO(m_omsGeneralReportRequestdto);
                if (m_omsGeneralReportResponseDto.getDTOHeader().getErrorCode() == 0)
                {
                    DataSet dataSet = m_omsGeneralReportResponseDto.getDataset();
                    if (dataSet.Tables.Contains("Result"))
                    {
                        DataTable abc = m_omsGeneralReportResponseDto.getDataset().Tables["Result"];
                        if (abc.Rows.Count > 0)
                        {
                            // Reads only the first cell of the first row; a value that will not
                            // convert throws into the catch and SequenceNo stays 0.
                            SequenceNo = Convert.ToInt32(abc.Rows[0][0]);
                        }
                    }
                }
                else if (m_omsGeneralReportResponseDto.getDTOHeader().getErrorCode() > 0)
                {
                    if (MdiTrading.ErrCodes.m_Errorcode.ContainsKey(m_omsGeneralReportResponseDto.getDTOHeader().getErrorCode()))
                    {
                        MdiTrading.pLogger.WriteLine(Logging.LogType.Error, MdiTrading.ErrCodes.m_Errorcode[m_omsGeneralReportResponseDto.getDTOHeader().getErrorCode()]);
                    }
                }
                else
                {
                    // Negative error codes land here and get the generic log line.
                    MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in Getting Sequence no for research message.......");
                }
            }
            catch (Exception ex)
            {
                // Only the stack trace is logged; the send carries on with sequence 0.
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in Getting Sequence no for research message.." + ex.StackTrace);
            }
            #endregion GetSequenceNo
            //Check whether Research Message is a Watch Creation message or not
            if (chkWatchCreationMessage.Checked)
            {
                //To make sure that following "If" block will be executed and only Symbol wise message  
                //is send, Venue should be selected
                //and if venue is not selected then message may be general message.
                if (cmbVenue.SelectedItem != null)
                {
                    // The venue text also fills the exchange field that the topic carries.
                    strVenueCode = cmbVenue.SelectedItem.ToString();
                    a_Symbol.strExchange = strVenueCode;
                }
                else
                {
                    MessageBox.Show("Please select venue", MdiTrading.AppName, MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    cmbVenue.Focus();
                    return;
                }

                // A venue missing from CurrentExchanges ends the send silently, before anything is
                // published or stored.
                if (MdiTrading.CurrentExchanges.ContainsKey(strVenueCode))
                {
                    a_ExgHelper = MdiTrading.CurrentExchanges[strVenueCode];
                }
                else
                {
                    return;
                }
                // A single space stands in for each unselected field, matching the placeholders
                // used across the topic and insert string.
                if (cmbSymbol.SelectedItem != null)
                {
                    a_Symbol.strSymbol = cmbSymbol.SelectedItem.ToString();
                }
                else
                {
                    a_Symbol.strSymbol = " ";
                }
                if (cmbSeries.SelectedItem != null)
                {
                    a_Symbol.strSeries = cmbSeries.SelectedItem.ToString();
                }
                else
                {
                    a_Symbol.strSeries = " ";
                }
                if (cmbExpDate.SelectedItem != null)
                {
                    a_Symbol.strExpDate = cmbExpDate.SelectedItem.ToString();
                }
                else
                {
                    a_Symbol.strExpDate = " ";
                }
                // Strike is read only while the strike combo is enabled, which ChangeInst_Type and
                // Symbol_Change allow for option types only.
                if (cmbStrike.Enabled == true && cmbStrike.SelectedItem != null)
                {
                    a_Symbol.strStrike = cmbStrike.SelectedItem.ToString();
                }

                // Option type is read only while its combo is enabled; disabled for futures and
                // cash, so it becomes a space.
                if (cmbOptType.Enabled == true && cmbOptType.SelectedItem != null)
                {
                    a_Symbol.strOptType = cmbOptType.SelectedItem.ToString();
                }
                else
                {
                    a_Symbol.strOptType = " ";
                }
                if (cmbInstType.SelectedItem != null)
                {
                    a_Symbol.strInstType = cmbInstType.SelectedItem.ToString();
                }
                else
                {
                    a_Symbol.strInstType = " ";
                }
                //To Get Scrip Code of selected instrument
                strScripTokenNo = a_ExgHelper.GetScripCode(a_Symbol);
                //If Buy/Sell Check Box is checked then only we have to send Buy/Sell selection while sending message
                if (chkBuySell.Checked)
                {
                    // Buy/sell, valid-upto and trend are sent only when their own check boxes are
                    // ticked, whatever the combos hold.
                    if (cmbBuySell.SelectedItem != null)
                        strBuySell = cmbBuySell.SelectedItem.ToString();
                    else
                        strBuySell = " ";
                }
                else
                {
                    strBuySell = " ";
                }

                //If Valid Upto Check Box is checked then only we have to send Valid Upto message.
                if (chkValidUpto.Checked)
                {
                    // Picker value including its time of day.
                    DateTime strvalidupto = dateTimePickerValidUpto.Value;
                    // Parsing the long date string drops the time, and the result is then written
                    // as yyyy-MM-dd.
                    DateTime dstrvalidupto = DateTime.Parse(strvalidupto.ToLongDateString());
                    strValidupto = dstrvalidupto.ToString("yyyy-MM-dd");
                }
                else
                {
                    strValidupto = " ";
                }

                if (chkTrend.Checked)
                {
                    if (cmbTrend.SelectedItem != null)
                        strTrend = cmbTrend.SelectedItem.ToString();
                    else
                        strTrend = " ";
                }
                else
                {
                    strTrend = " ";
                }
                // Traced for user U1 writing "hi" on venue V1, scrip 123, BUY ticked, no
                // valid-upto, Swing trend, sequence 7: "U1 says: hi |U1|V1|123|BUY| |Swing|7".
                strMessageTopic = MdiTrading.loginID + " says: " + textResearchMessage.Text.Trim() + " |" + MdiTrading.loginID + "|" + a_Symbol.strExchange + "|" + strScripTokenNo + "|" + strBuySell + "|" + strValidupto + "|" + strTrend+"|"+SequenceNo;
            }
            else //This is the default settings that research message is sent to all users, because venue is not selected
            {
                // General message with no instrument: "U1 says: hi|7" for the same user, text and
                // sequence; every instrument field becomes a space for the insert below.
                strMessageTopic = MdiTrading.loginID + " says: " + textResearchMessage.Text.Trim()+"|"+SequenceNo;
                strVenueCode = " ";
                a_Symbol.strSymbol = " ";
                a_Symbol.strSeries = " ";
                a_Symbol.strExpDate = " ";
                a_Symbol.strOptType = " ";
                a_Symbol.strInstType = " ";
                strScripTokenNo = " ";
                strBuySell = " ";
                strTrend = " ";
                
            }
            
            
            // Strike parsing, traced: "1500" gives 1500; text that does not parse leaves
            // strikepirce at 0 because TryParse writes 0 on failure.
            if (a_Symbol.strStrike != "")
            {
                // Only the watch branch sets a strike; the general branch leaves it as the symbol
                // object has it.
                double.TryParse(a_Symbol.strStrike, out strikepirce);
            }

            // Only the general branch leaves this empty, so it gets the same single-space
            // placeholder as the other fields.
            if (strValidupto == "")
            {
                strValidupto = " ";
            }
            // Topic and market pointer go to the shared transporter under the "SERVER.RESPONSE"
            // name before the record is stored.
            MessageTransporter.GetInstance.MDsActiveMqRequestReplay("SERVER.RESPONSE", strMessageTopic,
                strMarketPointer);
            //Inserting research message to database table name "MESSAGE"
            if (textResearchMessage.Text != "")
            {
                // The stored text is the raw box text, not the topic with its pipe-separated
                // fields.
                strMessageBox = textResearchMessage.Text;
            }
            else
            {
                strMessageBox = " ";
            }

            //Replacing line breaks with spaces
            if (strMessageBox.Contains("\r\n"))
            {
                // Traced: "a\r\nb" becomes "a b". The three Replace calls run only when a CRLF
                // pair is present.
                strMessageBox = strMessageBox.Replace("\r\n", " ");
                strMessageBox = strMessageBox.Replace("\n", " ");
                strMessageBox = strMessageBox.Replace("\r", " ");
            }
            // Also replaces Environment.NewLine, which runs whether or not the block above did.
            strMessageBox = strMessageBox.Replace(Environment.NewLine, " ");


            //InsertMessage
            m_omsGeneralReportRequestdto = OMSDTOFactory.getInstance().oMSGeneralReportRequestDTO();
            // Second request: same session, method and message type as the sequence lookup, now
            // carrying the insert parameters.
            m_omsGeneralReportRequestdto.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
            m_omsGeneralReportRequestdto.setMethodName(45);
            m_omsGeneralReportRequestdto.getDTOHeader().setMessageType(83);
            m_omsGeneralReportRequestdto.setInitRequest(true);

            // Every placeholder is already a single space, so no value between separators is
            // empty; the strike goes in as a number, 0 when none was parsed.
            str = "MESSENGER_INSERTMESSAGE" + Convert.ToChar(29) + "P_USERCODE" + Convert.ToChar(31) + MdiTrading.loginID + Convert.ToChar(30) + 
                "P_VENUECODE" + Convert.ToChar(31) + strVenueCode + Convert.ToChar(30) + "P_SECURITYCODE" + Convert.ToChar(31) + 
                a_Symbol.strSymbol + Convert.ToChar(30) + "P_MESSAGE" + Convert.ToChar(31) + strMessageBox.Trim() + Convert.ToChar(30) + 
                "P_VENUESCRIPCODE" + Convert.ToChar(31) + strScripTokenNo + Convert.ToChar(30) + "P_INSTRAMENTTYPE" + Convert.ToChar(31) + 
                a_Symbol.strInstType + Convert.ToChar(30) + "P_EXPIRATIONDATE" + Convert.ToChar(31) + a_Symbol.strExpDate + Convert.ToChar(30) + "P_STRIKEPRICE" + Convert.ToChar(31) + strikepirce + Convert.ToChar(30) + 
                "P_VALIDUPTO" + Convert.ToChar(31) + strValidupto + Convert.ToChar(30) + "P_BUYSELL" + Convert.ToChar(31) + strBuySell + Convert.ToChar(30) + 
                "P_TREND" + Convert.ToChar(31) + strTrend + Convert.ToChar(30) + "P_MARKETPOINTER" + Convert.ToChar(31) + strMarketPointer + Convert.ToChar(30);

            m_omsGeneralReportRequestdto.setGeneralReportStr(str);
            try
            {
                // Failure here only sets the main window's status text or logs; it does not stop
                // the SMS step.
                var omsGeneralReportResponseDto = (ReportResponse)MdiTrading.ltOMSService.oMSGeneralReportRequestDTO(m_omsGeneralReportRequestdto);
                // Only codes present in the error-code map reach the status bar.
                if (omsGeneralReportResponseDto.getDTOHeader().getErrorCode() != 0)
                {
                    if (MdiTrading.ErrCodes.m_Errorcode.ContainsKey(omsGeneralReportResponseDto.getDTOHeader().getErrorCode()))
                    {
                        frmMdi.SetStausMessage(MdiTrading.ErrCodes.m_Errorcode[omsGeneralReportResponseDto.getDTOHeader().getErrorCode()], Color.Red);
                    }
                }
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in inserting research message.." + ex.Message);
                frmMdi.SetStausMessage("Error in inserting research message", Color.Red);
            }
            // SMS runs after the message is already published and stored, so the returns below
            // leave those in place.
            if (chkSendSMS.Checked)
            {
                if (EnableSendSMS)
                {
                    // Uses the credential boxes as they stand now, not the values saved in the XML
                    // file.
                    SendSMS(txtUserCode.Text.ToString().Trim(), txtPassword.Text.ToString().Trim(), txtSenderId.Text.ToString().Trim());
                    // Groups are unchecked and the SMS text emptied only after every group has
                    // been sent to. A failed group keeps both boxes for another try.
                    if (response.ErrorCode != 0)
                    {
                        // Leaves both message boxes filled as well, so the user can retry the SMS.
                        return;
                    }
                    // Unchecks the groups and empties the SMS text; the research box is emptied
                    // below.
                    Clear();
                }
                else
                {
                    // Returning here keeps the research text even though it was already sent and
                    // stored.
                    MessageBox.Show("You are not authorised to send SMS", MdiTrading.AppName, MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    return;
                }
            }
            // Reached for a send without SMS or after every SMS group succeeded.
            txtSendmessage.Text = "";
            textResearchMessage.Text = "";
        }

        /// <summary>
        /// Empties the SMS text and unchecks every group; the Send SMS check box keeps its state.
        /// </summary>
        public void Clear()
        {
            txtSendmessage.Text = "";
            for (int i = 0; i < chkGroup.Items.Count; i++)
                chkGroup.SetItemChecked(i, false);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmadminMessage_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        /// <summary>
        /// Adds each current exchange name once, so repeated calls do not duplicate entries, then
        /// leaves nothing selected.
        /// </summary>
        public void loadExchange()
        {
            foreach (string exg in MdiTrading.CurrentExchanges.Keys)
            {
                if (!cmbVenue.Items.Contains(exg))
                {
                    cmbVenue.Items.Add(exg);
                }
            }
            // The watch controls start with no venue until the user picks one.
            cmbVenue.SelectedIndex = -1;
        }

        /// <summary>
        /// Rebuilds lists for the new venue, then applies symbol rules.
        /// </summary>
        private void cmbVenue_SelectedIndexChanged(object sender, EventArgs e)
        {
            ChangeExchange();
            Symbol_Change();
            // Selects the first symbol of whatever list ChangeExchange loaded.
            cmbSymbol.SelectedIndex = 0;
        }

        //This event is raised when we check or Uncheck the ""Venue"" and "OrderType" check box.
        //OnCheck just enable venue and OrderType GroupBoxes else disable and reset data
        private void chkWatchCreationMessage_CheckedChanged(object sender, EventArgs e)
        {
            // Ticking enables the watch boxes and clears venue, symbol and buy/sell; each
            // dependent control is enabled only if its own check box is ticked.
            if (chkWatchCreationMessage.Checked)
            {
                //For enabling group box Venue, OrderType.
                //If chkWatchCreationMessage is checked, those groupboxes should be enabled.
                gpboxVenue.Enabled = true;
                gpsbuysell.Enabled = true;
                //Setting watch creation controls null.
                cmbVenue.SelectedIndex = -1;
                cmbSymbol.SelectedIndex = -1;
                cmbBuySell.SelectedIndex = -1;
                if (chkBuySell.Checked)
                {
                    cmbBuySell.Enabled = true;
                }
                else
                {
                    cmbBuySell.Enabled = false;
                }
                if (chkValidUpto.Checked)
                {
                    dateTimePickerValidUpto.Enabled = true;
                }
                else
                {
                    dateTimePickerValidUpto.Enabled = false;
                }
                if (chkTrend.Checked)
                {
                    cmbTrend.Enabled = true;
                }
                else
                {
                    cmbTrend.Enabled = false;
                }

            }
            else
            {
                //For disabling group box Venue, OrderType.
                //DE activating groupBoxes and reseting textboxes to empty.
                gpsbuysell.Enabled = false;
                gpboxVenue.Enabled = false;

                //Setting properties back to default.
                str_SelExg = "";

                // Every instrument combo goes back to no selection so nothing from an earlier
                // watch carries into a general message.
                cmbVenue.SelectedIndex = -1;
                cmbInstType.SelectedIndex = -1;
                cmbSymbol.SelectedIndex = -1;
                cmbSeries.SelectedIndex = -1;
                cmbExpDate.SelectedIndex = -1;
                cmbStrike.SelectedIndex = -1;
                cmbOptType.SelectedIndex = -1;
                cmbBuySell.SelectedIndex = -1;
            }
            // Resizes and shows or hides the watch panel for the new state.
            ArrangeHeight();
        }

        /// <summary>
        /// Resets the instrument combos without changing which groups are enabled; called once on
        /// load.
        /// </summary>
        private void ClearFields()
        {
            cmbVenue.SelectedIndex = -1;
            cmbInstType.SelectedIndex = -1;
            cmbSymbol.SelectedIndex = -1;
            cmbSeries.SelectedIndex = -1;
            cmbExpDate.SelectedIndex = -1;
            cmbStrike.SelectedIndex = -1;
            cmbOptType.SelectedIndex = -1;
        }
        #endregion

        #region Load exchange and required fields

        /// <summary>
        /// Rebuilds the instrument combos for a new venue. CM venues pick symbol and series, other
        /// venues pick instrument type, symbol and expiry. Nothing happens when no venue is chosen
        /// or when it matches str_SelExg.
        /// </summary>
        private void ChangeExchange()
        {
            if (cmbVenue.SelectedItem != null)
            {
                // Because of this check, the several SelectedIndexChanged handlers that call here
                // cause no rebuild unless the venue itself changed.
                if (!str_SelExg.Equals(cmbVenue.SelectedItem.ToString()))
                {
                    ExchangeHelper a_helper;

                    string strSelVenue = cmbVenue.SelectedItem.ToString();
                    // Recorded before the lookup, so a venue absent from CurrentExchanges is not
                    // retried until the selection changes.
                    str_SelExg = strSelVenue;

                    if (MdiTrading.CurrentExchanges.ContainsKey(strSelVenue))
                    {
                        a_helper = MdiTrading.CurrentExchanges[strSelVenue];
                    }
                    else
                    {
                        return;
                    }
                    //Updating Symbol and segment fields


                    if (a_helper.SetGetExgType.Equals("CM"))
                    {
                        // Passing true disables the instrument type combo; CM venues have no
                        // instrument type to choose.
                        ShowHideCode_InstType(true);
                        cmbInstType.SelectedIndex = -1;
                        cmbSymbol.Text = "";
                        cmbExpDate.Items.Clear();
                        cmbExpDate.Text = "";
                        cmbStrike.Items.Clear();
                        cmbStrike.Text = "";
                        cmbOptType.SelectedIndex = -1;

                        cmbInstType.Enabled = false;
                        cmbExpDate.Enabled = false;
                        cmbStrike.Enabled = false;
                        cmbOptType.Enabled = false;
                        cmbSeries.Enabled = true;
                        // Symbols come straight from the helper; series is filled later by
                        // GetSeriesCombo once a symbol is known.
                        LoadCMSymbol();
                        cmbSymbol.Focus();
                    }
                    else
                    {
                        // Passing false enables the instrument type combo; series is cleared and
                        // disabled for these venues.
                        ShowHideCode_InstType(false);
                        cmbInstType.Items.Clear();
                        cmbInstType.Text = "";
                        cmbSymbol.Text = "";

                        cmbExpDate.Items.Clear();
                        cmbExpDate.Text = "";
                        cmbStrike.Items.Clear();
                        cmbStrike.Text = "";
                        cmbOptType.SelectedIndex = -1;

                        cmbInstType.Enabled = true;
                        cmbExpDate.Enabled = true;
                        cmbSeries.Text = "";
                        cmbSeries.Enabled = false;

                        // Fills instrument types from the helper's segment list.
                        addInstrumentType();
                        // Setting index 0 raises cmbInstType_SelectedIndexChanged, which runs
                        // ChangeInst_Type for FO venues.
                        cmbInstType.SelectedIndex = 0;
                        // Covers venue types other than FO, where that handler does nothing; after
                        // the handler has run, the str_SelInstType check makes this call return
                        // without work.
                        ChangeInst_Type();
                        LoadSymbol();
                        LoadDates();

                        cmbInstType.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the instrument type items with the segments of the selected venue's helper.
        /// </summary>
        public void addInstrumentType()
        {
            ExchangeHelper a_Exg = null;
            string a_strExg = null;
            if (cmbVenue.SelectedItem != null)
            {
                a_strExg = cmbVenue.SelectedItem.ToString();
                if (MdiTrading.CurrentExchanges.ContainsKey(a_strExg))
                {
                    a_Exg = MdiTrading.CurrentExchanges[a_strExg];
                }

                // Cleared only when a venue is selected; with no venue the old items stay.
                cmbInstType.Items.Clear();
                foreach (string strInst in a_Exg.SetGetSegments)
                {
                    cmbInstType.Items.Add(strInst);
                }
            }
        }

        /// <summary>
        /// true disables the instrument type combo and false enables it; it stays visible either
        /// way.
        /// </summary>
        private void ShowHideCode_InstType(bool b_value)
        {
            cmbInstType.Enabled = !b_value;
            cmbInstType.Visible = true;
        }

        /// <summary>
        /// Loads every symbol of a CM venue into cmbSymbol through the helper, after dropping
        /// bindings, items and text.
        /// </summary>
        public void LoadCMSymbol()
        {
            if (cmbVenue.SelectedItem != null)
            {
                ExchangeHelper a_helper;

                string strVenue = cmbVenue.SelectedItem.ToString();

                if (MdiTrading.CurrentExchanges.ContainsKey(strVenue))
                {
                    a_helper = MdiTrading.CurrentExchanges[strVenue];
                }
                else
                {
                    return;
                }
                // Bindings are cleared first so the helper can refill the combo's items.
                cmbSymbol.DataBindings.Clear();
                cmbSymbol.Items.Clear();
                cmbSymbol.Text = "";
                // The combo is passed by reference for the helper to fill.
                a_helper.SetAllSymbols(ref cmbSymbol);
                cmbSymbol.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Empties symbol, expiry and strike lists, then loads symbols of the selected instrument
        /// type and picks the first.
        /// </summary>
        public void LoadSymbol()
        {
            cmbSymbol.Text = "";
            cmbExpDate.Items.Clear();
            cmbStrike.Items.Clear();
            cmbSymbol.Items.Clear();
            cmbSymbol.Text = "";
            if (cmbInstType.SelectedItem != null)
            {
                ExchangeHelper a_helper;

                string strVenue = cmbVenue.SelectedItem.ToString();

                if (MdiTrading.CurrentExchanges.ContainsKey(strVenue))
                {
                    a_helper = MdiTrading.CurrentExchanges[strVenue];
                }
                else
                {
                    return;
                }
                // Expects a venue to be selected whenever an instrument type is.
                a_helper.GetSymbolList(cmbInstType.SelectedItem.ToString(), ref a_SymList);
                foreach (string strSym in a_SymList)
                {
                    cmbSymbol.Items.Add(strSym);
                }
                // With an empty list the selection stays at none.
                if (cmbSymbol.Items.Count > 0)
                {
                    cmbSymbol.SelectedIndex = 0;
                }
            }
        }

        //To Load Exp Dates into expDateBox
        public void LoadDates()
        {
            // Reloads expiry dates for the selected symbol and instrument type and selects the
            // first; with either missing the list is left empty.
            cmbExpDate.Enabled = true;
            cmbExpDate.Items.Clear();
            string strVenue = cmbVenue.SelectedItem.ToString();
            ExchangeHelper a_helper = null;
            if (MdiTrading.CurrentExchanges.ContainsKey(strVenue))
            {
                a_helper = MdiTrading.CurrentExchanges[strVenue];
            }
            // Both must be chosen before the helper is asked for dates.
            if (cmbInstType.SelectedItem != null && cmbSymbol.SelectedItem != null)
            {
                a_helper.GetDates(cmbSymbol.SelectedItem.ToString(), cmbInstType.SelectedItem.ToString(),
                    ref a_DateList);
                foreach (string strDate in a_DateList)
                {
                    cmbExpDate.Items.Add(strDate);
                }
                if (cmbExpDate.Items.Count > 0)
                {
                    // The first date is preselected so strikes can load without another pick.
                    cmbExpDate.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Loads strikes for symbol, instrument type and expiry; all three must be selected and the
        /// expiry not blank.
        /// </summary>
        public void LoadStrikePrice()
        {
            cmbStrike.Enabled = true;
            cmbStrike.Items.Clear();
            string strVenue = cmbVenue.SelectedItem.ToString();
            ExchangeHelper a_helper = null;
            if (MdiTrading.CurrentExchanges.ContainsKey(strVenue))
            {
                a_helper = MdiTrading.CurrentExchanges[strVenue];
            }

            List<double> a_Values = new List<double>();
            // The checks cover the combos only; the helper is taken from the venue lookup above.
            if (cmbInstType.SelectedItem != null && cmbSymbol.SelectedItem != null &&
                cmbExpDate.SelectedItem != null &&
                cmbExpDate.SelectedItem.Equals("") != true)
            {
                a_Values.Clear();
                a_helper.GetStrikes(cmbSymbol.SelectedItem.ToString(), cmbInstType.SelectedItem.ToString(),
                    cmbExpDate.SelectedItem.ToString(), ref a_strikeList);
                foreach (string strStrike in a_strikeList)
                {
                    cmbStrike.Items.Add(strStrike);
                }
                if (cmbStrike.Items.Count > 0)
                {
                    // Strikes are listed but none is chosen, so the user must pick one.
                    cmbStrike.SelectedIndex = -1;
                }
            }
        }

        /// <summary>
        /// Sets up symbols, dates, strikes and option types for the chosen instrument type. OPTSTK
        /// and OPTIDX get strikes and four option types; types starting with FUT keep expiry but
        /// lose strike and option type. Any other type loses all three.
        /// </summary>
        private void ChangeInst_Type()
        {
            if (cmbInstType.SelectedItem != null)
            {
                // Skips work when the type matches str_SelInstType, which lets Leave,
                // SelectedIndexChanged and SelectionChangeCommitted all call this freely.
                if (!str_SelInstType.Equals(cmbInstType.SelectedItem.ToString()))
                {
                    str_SelInstType = cmbInstType.SelectedItem.ToString();
                    cmbSymbol.SelectedIndex = -1;
                    cmbExpDate.SelectedIndex = -1;
                    cmbExpDate.Items.Clear();
                    cmbStrike.SelectedIndex = -1;
                    cmbStrike.Items.Clear();
                    cmbOptType.SelectedIndex = -1;
                    cmbOptType.Items.Clear();

                    cmbOptType.Enabled = true;
                    cmbStrike.Enabled = true;
                    cmbExpDate.Enabled = true;

                    // Symbols load before dates because LoadDates needs a selected symbol, which
                    // LoadSymbol sets to the first item.
                    if (cmbInstType.SelectedItem != null)
                    {
                        //Updating Symbol field
                        LoadSymbol();
                        cmbOptType.SelectedIndex = -1;
                        LoadDates();
                    }
                    // Exact names are matched here, whereas Symbol_Change checks only the "OPT"
                    // prefix.
                    if ((cmbInstType.SelectedItem.ToString() == "OPTSTK") ||
                        (cmbInstType.SelectedItem.ToString() == "OPTIDX"))
                    {
                        cmbStrike.Enabled = true;
                        cmbOptType.Enabled = true;
                        LoadStrikePrice();
                        cmbOptType.Items.Clear();
                        cmbOptType.Items.Add("CE");
                        cmbOptType.Items.Add("PE");
                        cmbOptType.Items.Add("CA");
                        cmbOptType.Items.Add("PA");
                        cmbOptType.SelectedIndex = 0;
                    }
                    else if (cmbInstType.SelectedItem.ToString().StartsWith("FUT"))
                    {
                        // Futures have an expiry but no strike or option type.
                        cmbOptType.Enabled = false;
                        cmbStrike.Enabled = false;
                    }
                    else
                    {
                        // Types that are neither options nor futures have no expiry either.
                        cmbExpDate.Enabled = false;
                        cmbStrike.Enabled = false;
                        cmbOptType.Enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// Leaving the combo applies the type even if no change event ran; the cache check makes
        /// repeats cheap.
        /// </summary>
        private void cmbInstType_Leave(object sender, EventArgs e)
        {
            ChangeInst_Type();
        }

        /// <summary>
        /// Applies an instrument type change only for FO venues; other venues rely on
        /// ChangeExchange calling ChangeInst_Type directly.
        /// </summary>
        private void cmbInstType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ExchangeHelper a_helper;
            if (cmbVenue.SelectedItem != null)
            {
                string strSelVenue = cmbVenue.SelectedItem.ToString();
                if (MdiTrading.CurrentExchanges.ContainsKey(strSelVenue))
                {
                    a_helper = MdiTrading.CurrentExchanges[strSelVenue];
                }
                else
                {
                    return;
                }
            }
            else
            {
                return;
            }
            // Venue type strings compared here are "FO" and, elsewhere, "CM".
            if (a_helper.SetGetExgType.Equals("FO"))
            {
                if (cmbInstType.SelectedItem != null)
                {
                    ChangeInst_Type();
                }
            }
        }

        /// <summary>
        /// Runs when the user picks from the list, unlike SelectedIndexChanged, which also fires
        /// for changes made in code.
        /// </summary>
        private void cmbInstType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ChangeInst_Type();
        }

        /// <summary>
        /// Enter selects the first item that starts with the typed text, or none when nothing
        /// matches, and applies symbol rules. Keys other than Escape open the list.
        /// </summary>
        private void cmbSymbol_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // FindString matches a prefix without regard to case and returns -1 when nothing
                // matches.
                cmbSymbol.SelectedIndex = cmbSymbol.FindString(cmbSymbol.Text);
                Symbol_Change();
            }
            else if (e.KeyCode != Keys.Escape)
            {
                // The list opens only when it has items and is closed.
                if (cmbSymbol.Items.Count > 0)
                {
                    if (cmbSymbol.DroppedDown != true)
                    {
                        if (e.KeyCode != Keys.Return)
                        {
                            cmbSymbol.DroppedDown = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// After a symbol change, FO venues reload dates and, for options, strikes. CM venues
        /// reselect the symbol matching the typed text and load its series.
        /// </summary>
        private void Symbol_Change()
        {
            ExchangeHelper a_helper;
            string strSymbol = "";
            string strVenue = "";
            string instType = "";

            if (cmbVenue.SelectedItem != null)
            {
                strVenue = cmbVenue.SelectedItem.ToString();
                if (MdiTrading.CurrentExchanges.ContainsKey(strVenue))
                {
                    a_helper = MdiTrading.CurrentExchanges[strVenue];
                }
                else
                {
                    return;
                }
                // Venue types other than FO and CM get no symbol handling.
                if (a_helper.SetGetExgType.Equals("FO"))
                {
                    if (cmbInstType.SelectedItem != null)
                    {
                        instType = cmbInstType.SelectedItem.ToString();
                        LoadDates();

                        if (instType.StartsWith("FUT"))
                        {
                            cmbStrike.Enabled = false;
                            cmbOptType.Enabled = false;
                        }
                        else if (instType.StartsWith("OPT"))
                        {
                            cmbStrike.Enabled = true;
                            cmbOptType.Enabled = true;
                            LoadStrikePrice();
                        }
                    }
                }
                else if (a_helper.SetGetExgType.Equals("CM"))
                {
                    // Matches from item 0, so "AB" picks the first symbol beginning with AB.
                    cmbSymbol.SelectedIndex = cmbSymbol.FindString(cmbSymbol.Text, 0);
                    a_helper.GetSeriesCombo(ref cmbSeries, cmbSymbol.Text.ToString());
                }
            }
        }

        /// <summary>
        /// Leaving the symbol box applies the typed symbol even without a list pick.
        /// </summary>
        private void cmbSymbol_Leave(object sender, EventArgs e)
        {
            Symbol_Change();
        }

        /// <summary>
        /// Only rebuilds if the venue changed, since ChangeExchange compares against str_SelExg.
        /// </summary>
        private void cmbSymbol_SelectedIndexChanged(object sender, EventArgs e)
        {
            ChangeExchange();
        }

        /// <summary>
        /// A user pick of a symbol resets expiry, strike and option type, then reloads them for FO
        /// venues or loads series for CM venues.
        /// </summary>
        private void cmbSymbol_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ExchangeHelper a_helper;
            string strSymbol = "";
            string strVenue = cmbVenue.SelectedItem.ToString();
            if (MdiTrading.CurrentExchanges.ContainsKey(strVenue))
            {
                a_helper = MdiTrading.CurrentExchanges[strVenue];
            }
            else
            {
                return;
            }
            // Cleared before reload so values from the previous symbol do not stay.
            if (a_helper.SetGetExgType.Equals("FO"))
            {
                cmbExpDate.SelectedIndex = -1;
                cmbExpDate.Items.Clear();
                cmbStrike.SelectedIndex = -1;
                cmbStrike.Items.Clear();
                cmbOptType.SelectedIndex = -1;
                if (cmbInstType.SelectedItem != null && cmbSymbol.SelectedItem != null)
                {
                    LoadDates();
                    Symbol_Change();
                }
            }
            else if (a_helper.SetGetExgType.Equals("CM"))
            {
                // CM symbols have series but no expiry or strike.
                a_helper.GetSeriesCombo(ref cmbSeries, cmbSymbol.Text.ToString());
            }
        }

        /// <summary>
        /// Upper-cases the combo text while keeping the caret where the user was typing.
        /// </summary>
        private void On_TextChanged(object sender, EventArgs e)
        {
            ComboBox box = (ComboBox)sender;
            // Save the caret position.
            int start = box.SelectionStart; // display characters in upper case
            // Replacing Text moves the caret, so the saved position is put back on the next line.
            box.Text = box.Text.ToUpper(); //  Restore the caret position.
            box.SelectionStart = start;
        }

        //Set Strike Price when Exp Dates Change
        private void cmbExpDate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebuilds only when the venue changed; expiry-specific strikes load in
            // SelectionChangeCommitted.
            ChangeExchange();
        }

        /// <summary>
        /// A user-picked expiry clears strike and option type, and reloads strikes only for OPTSTK
        /// and OPTIDX.
        /// </summary>
        private void cmbExpDate_SelectionChangeCommitted(object sender, EventArgs e)
        {
            cmbStrike.SelectedIndex = -1;
            cmbStrike.Items.Clear();
            cmbOptType.SelectedIndex = -1;
            if (cmbInstType.SelectedItem != null && cmbSymbol.SelectedItem != null)
            {
                // Futures expiries have no strikes, so only these two types reload.
                if ((cmbInstType.SelectedItem.ToString() == "OPTSTK") ||
                    (cmbInstType.SelectedItem.ToString() == "OPTIDX"))
                {
                    LoadStrikePrice();
                }
            }
        }

        /// <summary>
        /// Leaving the strike box selects the first option type when any is listed.
        /// </summary>
        private void cmbStrike_Leave(object sender, EventArgs e)
        {
            if (cmbOptType.Items.Count > 0)
            {
                cmbOptType.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Same venue-change guard as the other combos.
        /// </summary>
        private void cmbStrike_SelectedIndexChanged(object sender, EventArgs e)
        {
            ChangeExchange();
        }

        /// <summary>
        /// Same venue-change guard as the other combos.
        /// </summary>
        private void cmbOptType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ChangeExchange();
        }

        #endregion

        #region Buy/Sell/ValidUpto/Trend GroupBox

        //Events occurs when we change Buy/Sell/ValidUpto/Trend check boxes
        private void chkBuySell_CheckedChanged(object sender, EventArgs e)
        {
            // Ticking preselects the first direction so a send never carries an empty choice;
            // unticking clears it.
            if (chkBuySell.Checked)
            {
                cmbBuySell.Enabled = true;
                // Index 0 is "BUY" in the designer list.
                cmbBuySell.SelectedIndex = 0;
            }
            else
            {
                cmbBuySell.Enabled = false;
                cmbBuySell.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Enables the date only while ticked; SendMessage reads it only when ticked.
        /// </summary>
        private void chkValidUpto_CheckedChanged(object sender, EventArgs e)
        {
            if (chkValidUpto.Checked)
            {
                dateTimePickerValidUpto.Enabled = true;
            }
            else
            {
                dateTimePickerValidUpto.Enabled = false;
            }
        }

        /// <summary>
        /// Enables the trend choice only while ticked; SendMessage reads it only when ticked.
        /// </summary>
        private void chkTrend_CheckedChanged(object sender, EventArgs e)
        {
            if (chkTrend.Checked)
            {
                cmbTrend.Enabled = true;
            }
            else
            {
                cmbTrend.Enabled = false;
            }
        }

        #endregion

        #region RadioButton Click Event

        /// <summary>
        /// Both radio buttons share this handler, so any change keeps strMarketPointer current.
        /// </summary>
        private void rdbCashCommodity(object sender, EventArgs e)
        {
            MarketPointer();
        }

        /// <summary>
        /// With neither radio checked, strMarketPointer keeps its previous value.
        /// </summary>
        private void MarketPointer()
        {
            if (rdbCash.Checked == true)
            {
                strMarketPointer = "CASH";
            }
            else if (rdbCommodity.Checked == true)
            {
                strMarketPointer = "COMMODITY";
            }
        }

        #endregion
        /// <summary>
        /// Saves the current product type from the radios' context menu; frmadminMessage_Load reads
        /// it back next time.
        /// </summary>
        private void mnusave_Click(object sender, EventArgs e)
        {
            string savetype = "";
            if (rdbCash.Checked == true)
            {
                savetype = "CASH";
            }
            else if (rdbCommodity.Checked == true)
            {
                savetype = "COMMODITY";
            }
            if (m_settings != null)
            {
                // With neither radio checked an empty string is saved, which Load treats as Cash.
                m_settings.SetSaveProductType(savetype);
            }
        }

        #region Send SMS

        /// <summary>
        /// Sends the SMS text to each checked group with a client built from the given credentials,
        /// gathers the names of failed groups and shows one message box for all failures.
        /// </summary>
        public void SendSMS(string UserCode, string Password, string Senderid)
        {
            // A new client replaces the one SMSFillGroup created, so boxes edited since then take
            // effect.
            SMSClient = new SMSClient(UserCode, Password, Senderid);
            string group;
            string failedGroups = "";
            Response failedResponse = null;
            foreach (var checkedItems in chkGroup.CheckedItems)
            {
                group = (string)checkedItems;
                // Each checked group gets its own SendToGroup call, and a failed response is kept
                // over later successes. SendMessage calls this only with at least one group
                // checked, so response is set before it is read.
                response = SMSClient.SendToGroup(group, txtSendmessage.Text.Trim().ToString());
                if (response.ErrorCode != 0)
                {
                    // Traced with groups A, B and C where only B fails: failedGroups ends as "B "
                    // and the box shows "SMS not sent to group(s): B" with B's message.
                    failedGroups += group + " ";
                    failedResponse = response;
                }
            }
            // The response field ends holding a failure if any group failed, or else the last
            // success.
            if (failedResponse != null)
            {
                response = failedResponse;
            }
            if (response.ErrorCode == 0)
            {
                string msg = response.Message;
                string id = response.RequestId;
            }
            else
            {
                string response1 = response.Message;
                // Trim drops the trailing space left by the loop.
                MessageBox.Show("SMS not sent to group(s): " + failedGroups.Trim() + Environment.NewLine + response1, MdiTrading.AppName, MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
            }
        }

        /// <summary>
        /// Fetches group names from the SMS service and lists them as checkable items; any error is
        /// logged and not shown.
        /// </summary>
        public void SMSFillGroup(string UserCode, string Password, string Senderid)
        {
            try
            {
                SMSClient = new SMSClient(UserCode, Password, Senderid);

                // Fetched before the list is cleared, so a failed fetch leaves the old groups in
                // place.
                string[] list = SMSClient.GetGroups();
                chkGroup.Items.Clear();
                for (int i = 0; i < list.Length; i++)
                {
                    chkGroup.Items.Add(list[i]);
                }
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in SMSFillGroup(): " + ex.Message);
            }
        }

        /// <summary>
        /// Creates the document and loads or creates the settings file; the getters and setters
        /// depend on this running first.
        /// </summary>
        public void SMSSettings()
        {
            m_xmlDoc = new XmlDocument();
            // With no resolver, loading the file fetches no external DTDs or entities.
            m_xmlDoc.XmlResolver = null;
            LoadFile();
        }

        /// <summary>
        /// Makes sure the settings file exists with a SMSSettings root, then loads it and keeps the
        /// root element for the setters.
        /// </summary>
        public void LoadFile()
        {
            FileInfo fi = new FileInfo(m_FileName);
            // A missing file is created with only the empty root element.
            if (!fi.Exists)
            {
                m_fstream = new FileStream(m_FileName, FileMode.Create,
                                 FileAccess.ReadWrite, FileShare.ReadWrite);
                XmlNode node = m_xmlDoc.CreateElement("SMSSettings");
                m_xmlDoc.PrependChild(node);
                m_xmlDoc.Save(m_fstream);
                m_fstream.Close();
            }
            // A file that fails to load is overwritten with a new root and loaded again, which
            // drops anything it held.
            try
            {
                m_xmlDoc.Load(m_FileName);
                m_xmlRoot = m_xmlDoc.DocumentElement;
            }
            catch (Exception ex)
            {
                XmlNode node = m_xmlDoc.CreateElement("SMSSettings");
                m_xmlDoc.PrependChild(node);
                m_xmlDoc.Save(m_FileName);
                m_xmlDoc.Load(m_FileName);
                m_xmlRoot = m_xmlDoc.DocumentElement;
            }
        }

        /// <summary>
        /// Writes the whole document, so every setter rewrites the full file.
        /// </summary>
        public void Save()
        {
            m_xmlDoc.Save(m_FileName);
        }

        /// <summary>
        /// Sets or creates the UserCode element under the root and saves at once; errors are logged
        /// and not thrown.
        /// </summary>
        public void SetUsercode(string UserCode)
        {
            try
            {
                XmlNode node = m_xmlDoc.SelectSingleNode("/SMSSettings/UserCode");
                if (node == null)
                {
                    XmlElement el = m_xmlDoc.CreateElement("UserCode");
                    el.InnerText = UserCode;
                    m_xmlRoot.AppendChild(el);
                }
                else
                {
                    node.InnerText = UserCode;
                }
                // Saving inside each setter means btnSave_Click writes the file three times.
                Save();
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error,
                                             "SMSSettings.SetUsercode. Error in writing ");
            }

        }

        /// <summary>
        /// Returns the stored user code, or "" when the element is missing or reading fails.
        /// </summary>
        public string GetUsercode()
        {
            try
            {
                XmlNode node = m_xmlDoc.SelectSingleNode("/SMSSettings/UserCode");
                if (node != null)
                {
                    return node.InnerText;
                }
                return "";
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SMSSettings.SetUsercode");
                return "";
            }
        }

        /// <summary>
        /// Stores whatever text it is given; btnSave_Click passes the already encrypted password.
        /// </summary>
        public void SetPassword(string Password)
        {
            try
            {
                XmlNode node = m_xmlDoc.SelectSingleNode("/SMSSettings/Password");
                if (node == null)
                {
                    XmlElement el = m_xmlDoc.CreateElement("Password");
                    el.InnerText = Password;
                    m_xmlRoot.AppendChild(el);
                }
                else
                {
                    node.InnerText = Password;
                }
                Save();
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error,
                                             "SMSSettings.SetPassword. Error in writing ");
            }

        }

        /// <summary>
        /// Returns the encrypted password text, or "" when absent; callers decrypt it.
        /// </summary>
        public string GetPassword()
        {
            try
            {
                XmlNode node = m_xmlDoc.SelectSingleNode("/SMSSettings/Password");
                if (node != null)
                {
                    return node.InnerText;
                }
                return "";
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SMSSettings.GetPassword");
                return "";
            }
        }

        /// <summary>
        /// Sets or creates the SenderId element and saves, logging any error.
        /// </summary>
        public void SetSenderId(string SenderId)
        {
            try
            {
                XmlNode node = m_xmlDoc.SelectSingleNode("/SMSSettings/SenderId");
                if (node == null)
                {
                    XmlElement el = m_xmlDoc.CreateElement("SenderId");
                    el.InnerText = SenderId;
                    m_xmlRoot.AppendChild(el);
                }
                else
                {
                    node.InnerText = SenderId;
                }
                Save();
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error,
                                             "SMSSettings.SetSenderId. Error in writing ");
            }

        }

        /// <summary>
        /// Returns the stored sender id, or "" when absent or on error.
        /// </summary>
        public string GetSenderId()
        {
            try
            {
                XmlNode node = m_xmlDoc.SelectSingleNode("/SMSSettings/SenderId");
                if (node != null)
                {
                    return node.InnerText;
                }
                return "";
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SMSSettings.GetSenderId");
                return "";
            }
        }

        /// <summary>
        /// Writes the three credentials to the per-login file, the password encrypted first.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Only the encrypted form reaches the file; FillSMSSettings decrypts it on the next
            // open.
            string Encrpted = EncryptionHelper.Encrypt(txtPassword.Text.ToString().Trim());
            SetPassword(Encrpted);
            SetUsercode(txtUserCode.Text.ToString().Trim());
            SetSenderId(txtSenderId.Text.ToString().Trim());
            MessageBox.Show("Successfully Saved", MdiTrading.AppName);
        }

        /// <summary>
        /// Resizes for the SMS panel, then, when ticked, copies the research text and its length
        /// into the SMS area.
        /// </summary>
        private void chkSendSMS_CheckedChanged(object sender, EventArgs e)
        {
            ArrangeHeight();
            if (chkSendSMS.Checked)
            {
                txtSendmessage.Clear();
                txtSendmessage.Text = textResearchMessage.Text;
                txtCharacters.Text = Convert.ToString(textResearchMessage.Text.Length);
            }
        }

        /// <summary>
        /// Shows or hides the watch and SMS panels, then picks one of four heights and places the
        /// SMS panel after whatever is visible above it.
        /// </summary>
        private void ArrangeHeight()
        {
            if (chkSendSMS.Checked)
            {
                panelSMS.Visible = true;
                panelSMS.Enabled = true;
                // One item at a time can be highlighted; groups are ticked by click because the
                // designer sets CheckOnClick.
                chkGroup.SelectionMode = SelectionMode.One;
            }
            else
            {
                panelSMS.Visible = false;
                panelSMS.Enabled = false;
            }
            if (chkWatchCreationMessage.Checked)
            {
                panelCenter.Visible = true;
                panelCenter.Enabled = true;
            }
            else
            {
                panelCenter.Visible = false;
                panelCenter.Enabled = false;
            }
            // The four tests cover each combination of the two check boxes, so exactly one height
            // is applied.
            if (!chkWatchCreationMessage.Checked && !chkSendSMS.Checked)
            {
                // Height of Message only(430-200)
                Height = 230;
            }
            if (chkWatchCreationMessage.Checked && !chkSendSMS.Checked)
            {
                // Height of Message and Watch (480-200)
                Height = 290;
            }
            if (chkWatchCreationMessage.Checked && chkSendSMS.Checked)
            {
                //Height of Message, Watch and SMS(650-200)
                Height = 425;
                // The watch panel sits at y 163 and is 63 high, ending near 226, so the SMS panel
                // starts just below it.
                panelSMS.Location = new System.Drawing.Point(0, 225);
            }
            if (!chkWatchCreationMessage.Checked && chkSendSMS.Checked)
            {
                // With the watch panel hidden, the SMS panel moves up to y 160 and takes its
                // space.
                Height = 360;
                panelSMS.Location = new System.Drawing.Point(0, 160);
            }
        }

        /// <summary>
        /// Keeps the SMS copy in step with the research text when focus leaves the box.
        /// </summary>
        private void textResearchMessage_Leave(object sender, EventArgs e)
        {
            if (chkSendSMS.Checked)
            {
                txtSendmessage.Text = textResearchMessage.Text;
            }
        }

        /// <summary>
        /// While SMS is ticked, each edit is mirrored into the SMS box and its length shown; edits
        /// made directly in the SMS box are lost on the next change here.
        /// </summary>
        private void textResearchMessage_TextChanged(object sender, EventArgs e)
        {
            if (chkSendSMS.Checked)
            {
                txtSendmessage.Text = textResearchMessage.Text;
                txtCharacters.Text = Convert.ToString(textResearchMessage.Text.Length);
            }
        }

        /// <summary>
        /// Ctrl+Enter sends the message, then scrolls the box back to its start.
        /// </summary>
        private void textResearchMessage_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.Return)
            {
                SendMessage();
                // SendMessage has usually emptied the box by now, so this only resets the view.
                textResearchMessage.SelectionStart = 0;
                textResearchMessage.ScrollToCaret();
            }
        }

        /// <summary>
        /// Character code 10 (line feed) is what Ctrl+Enter types into a multiline box.
        /// </summary>
        private void textResearchMessage_KeyPress(object sender, KeyPressEventArgs e)
        {
            // After a send empties the box, the line feed from the same Ctrl+Enter arrives here
            // and is dropped, so the next message does not start with a blank line.
            if ((textResearchMessage.Text.Trim().Length == 0) && (Convert.ToInt32(e.KeyChar) == 10))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Ctrl+Enter in the SMS box sends the whole message too, the same as in the research box.
        /// </summary>
        private void txtSendmessage_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.Return)
            {
                SendMessage();
                txtSendmessage.SelectionStart = 0;
                txtSendmessage.ScrollToCaret();
            }
        }

        /// <summary>
        /// Same line-feed rule as the research box, applied after a send empties the SMS text.
        /// </summary>
        private void txtSendmessage_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((txtSendmessage.Text.Trim().Length == 0) && (Convert.ToInt32(e.KeyChar) == 10))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Reloads groups with the values in the boxes now, untrimmed, whether or not they were
        /// saved.
        /// </summary>
        private void btrefreshsmsgroups_Click(object sender, EventArgs e)
        {
            SMSFillGroup(txtUserCode.Text, txtPassword.Text.ToString(), txtSenderId.Text);
        }

        #endregion

        #region Windows Form Designer generated code

        private IContainer components = null;
        private Button btnClose;
        private Button btnSend;
        private Label lblStatusMessage;
        private TextBox textResearchMessage;
        private CheckBox chkWatchCreationMessage;
        private ComboBox cmbSymbol;
        private Label label1;
        private Label label7;
        private ComboBox cmbVenue;
        private Panel panelCenter;
        private GroupBox gpboxVenue;
        private Label label2;
        private ComboBox cmbSeries;
        private Label label3;
        private Label label6;
        private Label label5;
        private Label lblInstType;
        private ComboBox cmbExpDate;
        private ComboBox cmbStrike;
        private ComboBox cmbInstType;
        private ComboBox cmbOptType;
        private ComboBox cmbBuySell;
        public DateTimePicker dateTimePickerValidUpto;
        private GroupBox gpsbuysell;
        private Panel panelTop;
        private CheckBox chkBuySell;
        private Label lblMessage;
        private CheckBox chkValidUpto;
        private ComboBox cmbTrend;
        private CheckBox chkTrend;
        private RadioButton rdbCommodity;
        private RadioButton rdbCash;
        private ContextMenuStrip mnuSaveType;
        private ToolStripMenuItem mnusave;
        private CheckBox chkSendSMS;
        private GroupBox grboxSmsSettings;
        private Button btnSave;
        private TextBox txtSenderId;
        private TextBox txtPassword;
        private TextBox txtUserCode;
        private Label lblSendeId;
        private Label lblPassword;
        private Label lblUserCode;
        private GroupBox grboxSelectGroup;
        private TextBox txtSendmessage;
        private Panel panelSMS;
        private Panel panelbottom;
        private Label lblmsg;
        /// <summary>
        /// Groups fetched from the SMS service; SendSMS sends to each checked item in turn.
        /// </summary>
        private CheckedListBox chkGroup;
        private TextBox txtCharacters;
        private Label lblCharacter;
        private Button btrefreshsmsgroups;
        private Label label4;

        /// <summary>
        /// Disposes the designer's component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out every control and wires each handler. The watch panel holds the
        /// instrument and buy/sell boxes, the SMS panel holds groups, SMS text and credentials, and
        /// a bottom bar holds Send and Close. Commodity starts checked, and cmbSymbol starts with
        /// two items that a venue pick replaces.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmadminMessage));
            this.grboxSmsSettings = new System.Windows.Forms.GroupBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.txtSenderId = new System.Windows.Forms.TextBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.txtUserCode = new System.Windows.Forms.TextBox();
            this.lblSendeId = new System.Windows.Forms.Label();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblUserCode = new System.Windows.Forms.Label();
            this.chkSendSMS = new System.Windows.Forms.CheckBox();
            this.grboxSelectGroup = new System.Windows.Forms.GroupBox();
            this.chkGroup = new System.Windows.Forms.CheckedListBox();
            this.txtSendmessage = new System.Windows.Forms.TextBox();
            this.lblStatusMessage = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnSend = new System.Windows.Forms.Button();
            this.textResearchMessage = new System.Windows.Forms.TextBox();
            this.mnuSaveType = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnusave = new System.Windows.Forms.ToolStripMenuItem();
            this.chkWatchCreationMessage = new System.Windows.Forms.CheckBox();
            this.cmbSymbol = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbVenue = new System.Windows.Forms.ComboBox();
            this.panelCenter = new System.Windows.Forms.Panel();
            this.gpsbuysell = new System.Windows.Forms.GroupBox();
            this.cmbTrend = new System.Windows.Forms.ComboBox();
            this.chkTrend = new System.Windows.Forms.CheckBox();
            this.chkValidUpto = new System.Windows.Forms.CheckBox();
            this.chkBuySell = new System.Windows.Forms.CheckBox();
            this.dateTimePickerValidUpto = new System.Windows.Forms.DateTimePicker();
            this.cmbBuySell = new System.Windows.Forms.ComboBox();
            this.gpboxVenue = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbSeries = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblInstType = new System.Windows.Forms.Label();
            this.cmbExpDate = new System.Windows.Forms.ComboBox();
            this.cmbStrike = new System.Windows.Forms.ComboBox();
            this.cmbInstType = new System.Windows.Forms.ComboBox();
            this.cmbOptType = new System.Windows.Forms.ComboBox();
            this.panelSMS = new System.Windows.Forms.Panel();
            this.btrefreshsmsgroups = new System.Windows.Forms.Button();
            this.lblCharacter = new System.Windows.Forms.Label();
            this.txtCharacters = new System.Windows.Forms.TextBox();
            this.lblmsg = new System.Windows.Forms.Label();
            this.panelTop = new System.Windows.Forms.Panel();
            this.rdbCommodity = new System.Windows.Forms.RadioButton();
            this.rdbCash = new System.Windows.Forms.RadioButton();
            this.lblMessage = new System.Windows.Forms.Label();
            this.panelbottom = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.grboxSmsSettings.SuspendLayout();
            this.grboxSelectGroup.SuspendLayout();
            this.mnuSaveType.SuspendLayout();
            this.panelCenter.SuspendLayout();
            this.gpsbuysell.SuspendLayout();
            this.gpboxVenue.SuspendLayout();
            this.panelSMS.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.panelbottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // grboxSmsSettings
            // 
            this.grboxSmsSettings.Controls.Add(this.btnSave);
            this.grboxSmsSettings.Controls.Add(this.txtSenderId);
            this.grboxSmsSettings.Controls.Add(this.txtPassword);
            this.grboxSmsSettings.Controls.Add(this.txtUserCode);
            this.grboxSmsSettings.Controls.Add(this.lblSendeId);
            this.grboxSmsSettings.Controls.Add(this.lblPassword);
            this.grboxSmsSettings.Controls.Add(this.lblUserCode);
            this.grboxSmsSettings.Location = new System.Drawing.Point(530, 3);
            this.grboxSmsSettings.Name = "grboxSmsSettings";
            this.grboxSmsSettings.Size = new System.Drawing.Size(170, 129);
            this.grboxSmsSettings.TabIndex = 4;
            this.grboxSmsSettings.TabStop = false;
            this.grboxSmsSettings.Text = "SMS Settings";
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Location = new System.Drawing.Point(112, 91);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(55, 23);
            this.btnSave.TabIndex = 11;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txtSenderId
            // 
            this.txtSenderId.Location = new System.Drawing.Point(67, 65);
            this.txtSenderId.Name = "txtSenderId";
            this.txtSenderId.Size = new System.Drawing.Size(100, 20);
            this.txtSenderId.TabIndex = 5;
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(67, 39);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(100, 20);
            this.txtPassword.TabIndex = 4;
            // 
            // txtUserCode
            // 
            this.txtUserCode.Location = new System.Drawing.Point(67, 13);
            this.txtUserCode.Name = "txtUserCode";
            this.txtUserCode.Size = new System.Drawing.Size(100, 20);
            this.txtUserCode.TabIndex = 3;
            // 
            // lblSendeId
            // 
            this.lblSendeId.AutoSize = true;
            this.lblSendeId.Location = new System.Drawing.Point(3, 69);
            this.lblSendeId.Name = "lblSendeId";
            this.lblSendeId.Size = new System.Drawing.Size(50, 13);
            this.lblSendeId.TabIndex = 2;
            this.lblSendeId.Text = "SenderId";
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(3, 43);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(53, 13);
            this.lblPassword.TabIndex = 1;
            this.lblPassword.Text = "Password";
            // 
            // lblUserCode
            // 
            this.lblUserCode.AutoSize = true;
            this.lblUserCode.Location = new System.Drawing.Point(3, 17);
            this.lblUserCode.Name = "lblUserCode";
            this.lblUserCode.Size = new System.Drawing.Size(54, 13);
            this.lblUserCode.TabIndex = 0;
            this.lblUserCode.Text = "UserCode";
            // 
            // chkSendSMS
            // 
            this.chkSendSMS.AutoSize = true;
            this.chkSendSMS.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSendSMS.Location = new System.Drawing.Point(103, 145);
            this.chkSendSMS.Name = "chkSendSMS";
            this.chkSendSMS.Size = new System.Drawing.Size(73, 17);
            this.chkSendSMS.TabIndex = 13;
            this.chkSendSMS.Text = "Send SMS";
            this.chkSendSMS.UseVisualStyleBackColor = true;
            this.chkSendSMS.CheckedChanged += new System.EventHandler(this.chkSendSMS_CheckedChanged);
            // 
            // grboxSelectGroup
            // 
            this.grboxSelectGroup.Controls.Add(this.chkGroup);
            this.grboxSelectGroup.Location = new System.Drawing.Point(3, 3);
            this.grboxSelectGroup.Name = "grboxSelectGroup";
            this.grboxSelectGroup.Size = new System.Drawing.Size(155, 129);
            this.grboxSelectGroup.TabIndex = 0;
            this.grboxSelectGroup.TabStop = false;
            this.grboxSelectGroup.Text = "Select Group";
            // 
            // chkGroup
            // 
            this.chkGroup.CheckOnClick = true;
            this.chkGroup.FormattingEnabled = true;
            this.chkGroup.Location = new System.Drawing.Point(4, 16);
            this.chkGroup.Name = "chkGroup";
            this.chkGroup.Size = new System.Drawing.Size(146, 109);
            this.chkGroup.TabIndex = 0;
            // 
            // txtSendmessage
            // 
            this.txtSendmessage.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSendmessage.Location = new System.Drawing.Point(165, 10);
            this.txtSendmessage.MaxLength = 250;
            this.txtSendmessage.Multiline = true;
            this.txtSendmessage.Name = "txtSendmessage";
            this.txtSendmessage.Size = new System.Drawing.Size(361, 99);
            this.txtSendmessage.TabIndex = 3;
            this.txtSendmessage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSendmessage_KeyDown);
            this.txtSendmessage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSendmessage_KeyPress);
            // 
            // lblStatusMessage
            // 
            this.lblStatusMessage.AutoSize = true;
            this.lblStatusMessage.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatusMessage.Location = new System.Drawing.Point(10, 7);
            this.lblStatusMessage.Name = "lblStatusMessage";
            this.lblStatusMessage.Size = new System.Drawing.Size(35, 13);
            this.lblStatusMessage.TabIndex = 3;
            this.lblStatusMessage.Text = "label1";
            this.lblStatusMessage.Visible = false;
            // 
            // btnClose
            // 
            this.btnClose.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new System.Drawing.Point(643, 4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(55, 23);
            this.btnClose.TabIndex = 11;
            this.btnClose.Text = "C&lose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSend
            // 
            this.btnSend.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSend.Location = new System.Drawing.Point(584, 4);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(55, 23);
            this.btnSend.TabIndex = 10;
            this.btnSend.Text = "&Send";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // textResearchMessage
            // 
            this.textResearchMessage.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textResearchMessage.Location = new System.Drawing.Point(8, 23);
            this.textResearchMessage.MaxLength = 250;
            this.textResearchMessage.Multiline = true;
            this.textResearchMessage.Name = "textResearchMessage";
            this.textResearchMessage.Size = new System.Drawing.Size(695, 115);
            this.textResearchMessage.TabIndex = 2;
            this.textResearchMessage.TextChanged += new System.EventHandler(this.textResearchMessage_TextChanged);
            this.textResearchMessage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textResearchMessage_KeyDown);
            this.textResearchMessage.Leave += new System.EventHandler(this.textResearchMessage_Leave);
            this.textResearchMessage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textResearchMessage_KeyPress);
            // 
            // mnuSaveType
            // 
            this.mnuSaveType.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnusave});
            this.mnuSaveType.Name = "mnuSaveType";
            this.mnuSaveType.Size = new System.Drawing.Size(128, 26);
            // 
            // mnusave
            // 
            this.mnusave.Name = "mnusave";
            this.mnusave.Size = new System.Drawing.Size(127, 22);
            this.mnusave.Text = "Save Type";
            this.mnusave.Click += new System.EventHandler(this.mnusave_Click);
            // 
            // chkWatchCreationMessage
            // 
            this.chkWatchCreationMessage.AutoSize = true;
            this.chkWatchCreationMessage.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkWatchCreationMessage.Location = new System.Drawing.Point(6, 145);
            this.chkWatchCreationMessage.Name = "chkWatchCreationMessage";
            this.chkWatchCreationMessage.Size = new System.Drawing.Size(91, 17);
            this.chkWatchCreationMessage.TabIndex = 0;
            this.chkWatchCreationMessage.Text = "Create watch";
            this.chkWatchCreationMessage.UseVisualStyleBackColor = true;
            this.chkWatchCreationMessage.CheckedChanged += new System.EventHandler(this.chkWatchCreationMessage_CheckedChanged);
            // 
            // cmbSymbol
            // 
            this.cmbSymbol.FormattingEnabled = true;
            this.cmbSymbol.Items.AddRange(new object[] {
            "CASH",
            "INTRADAY"});
            this.cmbSymbol.Location = new System.Drawing.Point(130, 25);
            this.cmbSymbol.Name = "cmbSymbol";
            this.cmbSymbol.Size = new System.Drawing.Size(80, 21);
            this.cmbSymbol.TabIndex = 3;
            this.cmbSymbol.SelectionChangeCommitted += new System.EventHandler(this.cmbSymbol_SelectionChangeCommitted);
            this.cmbSymbol.SelectedIndexChanged += new System.EventHandler(this.cmbSymbol_SelectedIndexChanged);
            this.cmbSymbol.Leave += new System.EventHandler(this.cmbSymbol_Leave);
            this.cmbSymbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbSymbol_KeyDown);
            this.cmbSymbol.TextChanged += new System.EventHandler(this.On_TextChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(130, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 13);
            this.label1.TabIndex = 32;
            this.label1.Text = "Symbol";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(3, 10);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(37, 13);
            this.label7.TabIndex = 31;
            this.label7.Text = "Venue";
            // 
            // cmbVenue
            // 
            this.cmbVenue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVenue.FormattingEnabled = true;
            this.cmbVenue.Location = new System.Drawing.Point(3, 25);
            this.cmbVenue.Name = "cmbVenue";
            this.cmbVenue.Size = new System.Drawing.Size(60, 21);
            this.cmbVenue.TabIndex = 1;
            this.cmbVenue.SelectedIndexChanged += new System.EventHandler(this.cmbVenue_SelectedIndexChanged);
            // 
            // panelCenter
            // 
            this.panelCenter.Controls.Add(this.gpsbuysell);
            this.panelCenter.Controls.Add(this.gpboxVenue);
            this.panelCenter.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelCenter.Location = new System.Drawing.Point(2, 163);
            this.panelCenter.Name = "panelCenter";
            this.panelCenter.Size = new System.Drawing.Size(706, 63);
            this.panelCenter.TabIndex = 33;
            // 
            // gpsbuysell
            // 
            this.gpsbuysell.Controls.Add(this.cmbTrend);
            this.gpsbuysell.Controls.Add(this.chkTrend);
            this.gpsbuysell.Controls.Add(this.chkValidUpto);
            this.gpsbuysell.Controls.Add(this.chkBuySell);
            this.gpsbuysell.Controls.Add(this.dateTimePickerValidUpto);
            this.gpsbuysell.Controls.Add(this.cmbBuySell);
            this.gpsbuysell.Location = new System.Drawing.Point(472, 2);
            this.gpsbuysell.Name = "gpsbuysell";
            this.gpsbuysell.Size = new System.Drawing.Size(229, 56);
            this.gpsbuysell.TabIndex = 45;
            this.gpsbuysell.TabStop = false;
            // 
            // cmbTrend
            // 
            this.cmbTrend.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTrend.FormattingEnabled = true;
            this.cmbTrend.Items.AddRange(new object[] {
            "Pearl",
            "Swing",
            "Long Term"});
            this.cmbTrend.Location = new System.Drawing.Point(147, 25);
            this.cmbTrend.Name = "cmbTrend";
            this.cmbTrend.Size = new System.Drawing.Size(76, 21);
            this.cmbTrend.TabIndex = 49;
            // 
            // chkTrend
            // 
            this.chkTrend.AutoSize = true;
            this.chkTrend.Location = new System.Drawing.Point(147, 8);
            this.chkTrend.Name = "chkTrend";
            this.chkTrend.Size = new System.Drawing.Size(54, 17);
            this.chkTrend.TabIndex = 48;
            this.chkTrend.Text = "Trend";
            this.chkTrend.UseVisualStyleBackColor = true;
            this.chkTrend.CheckedChanged += new System.EventHandler(this.chkTrend_CheckedChanged);
            // 
            // chkValidUpto
            // 
            this.chkValidUpto.AutoSize = true;
            this.chkValidUpto.Location = new System.Drawing.Point(69, 8);
            this.chkValidUpto.Name = "chkValidUpto";
            this.chkValidUpto.Size = new System.Drawing.Size(74, 17);
            this.chkValidUpto.TabIndex = 47;
            this.chkValidUpto.Text = "Valid Upto";
            this.chkValidUpto.UseVisualStyleBackColor = true;
            this.chkValidUpto.CheckedChanged += new System.EventHandler(this.chkValidUpto_CheckedChanged);
            // 
            // chkBuySell
            // 
            this.chkBuySell.AutoSize = true;
            this.chkBuySell.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBuySell.Location = new System.Drawing.Point(5, 8);
            this.chkBuySell.Name = "chkBuySell";
            this.chkBuySell.Size = new System.Drawing.Size(64, 17);
            this.chkBuySell.TabIndex = 46;
            this.chkBuySell.Text = "Buy/Sell";
            this.chkBuySell.UseVisualStyleBackColor = true;
            this.chkBuySell.CheckedChanged += new System.EventHandler(this.chkBuySell_CheckedChanged);
            // 
            // dateTimePickerValidUpto
            // 
            this.dateTimePickerValidUpto.CustomFormat = "dd-MM-yyyy";
            this.dateTimePickerValidUpto.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateTimePickerValidUpto.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerValidUpto.Location = new System.Drawing.Point(69, 25);
            this.dateTimePickerValidUpto.Name = "dateTimePickerValidUpto";
            this.dateTimePickerValidUpto.Size = new System.Drawing.Size(74, 21);
            this.dateTimePickerValidUpto.TabIndex = 9;
            // 
            // cmbBuySell
            // 
            this.cmbBuySell.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBuySell.FormattingEnabled = true;
            this.cmbBuySell.Items.AddRange(new object[] {
            "BUY",
            "SELL"});
            this.cmbBuySell.Location = new System.Drawing.Point(5, 25);
            this.cmbBuySell.Name = "cmbBuySell";
            this.cmbBuySell.Size = new System.Drawing.Size(60, 21);
            this.cmbBuySell.TabIndex = 8;
            // 
            // gpboxVenue
            // 
            this.gpboxVenue.Controls.Add(this.label2);
            this.gpboxVenue.Controls.Add(this.cmbSeries);
            this.gpboxVenue.Controls.Add(this.label3);
            this.gpboxVenue.Controls.Add(this.label6);
            this.gpboxVenue.Controls.Add(this.label5);
            this.gpboxVenue.Controls.Add(this.lblInstType);
            this.gpboxVenue.Controls.Add(this.cmbExpDate);
            this.gpboxVenue.Controls.Add(this.cmbStrike);
            this.gpboxVenue.Controls.Add(this.cmbInstType);
            this.gpboxVenue.Controls.Add(this.cmbOptType);
            this.gpboxVenue.Controls.Add(this.cmbSymbol);
            this.gpboxVenue.Controls.Add(this.label7);
            this.gpboxVenue.Controls.Add(this.label1);
            this.gpboxVenue.Controls.Add(this.cmbVenue);
            this.gpboxVenue.Location = new System.Drawing.Point(15, 2);
            this.gpboxVenue.Name = "gpboxVenue";
            this.gpboxVenue.Size = new System.Drawing.Size(444, 56);
            this.gpboxVenue.TabIndex = 33;
            this.gpboxVenue.TabStop = false;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(212, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 14);
            this.label2.TabIndex = 44;
            this.label2.Text = "Series";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbSeries
            // 
            this.cmbSeries.AllowDrop = true;
            this.cmbSeries.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSeries.FormattingEnabled = true;
            this.cmbSeries.Location = new System.Drawing.Point(212, 25);
            this.cmbSeries.Name = "cmbSeries";
            this.cmbSeries.Size = new System.Drawing.Size(46, 21);
            this.cmbSeries.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(394, 11);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 14);
            this.label3.TabIndex = 42;
            this.label3.Text = "Call/Put";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(329, 11);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(54, 14);
            this.label6.TabIndex = 41;
            this.label6.Text = "Strike";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(260, 11);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(63, 14);
            this.label5.TabIndex = 40;
            this.label5.Text = "Exp Date ";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblInstType
            // 
            this.lblInstType.Location = new System.Drawing.Point(65, 10);
            this.lblInstType.Name = "lblInstType";
            this.lblInstType.Size = new System.Drawing.Size(59, 13);
            this.lblInstType.TabIndex = 39;
            this.lblInstType.Text = "Inst Type";
            this.lblInstType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbExpDate
            // 
            this.cmbExpDate.AllowDrop = true;
            this.cmbExpDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExpDate.FormattingEnabled = true;
            this.cmbExpDate.Location = new System.Drawing.Point(260, 25);
            this.cmbExpDate.Name = "cmbExpDate";
            this.cmbExpDate.Size = new System.Drawing.Size(67, 21);
            this.cmbExpDate.TabIndex = 5;
            this.cmbExpDate.SelectionChangeCommitted += new System.EventHandler(this.cmbExpDate_SelectionChangeCommitted);
            this.cmbExpDate.SelectedIndexChanged += new System.EventHandler(this.cmbExpDate_SelectedIndexChanged);
            // 
            // cmbStrike
            // 
            this.cmbStrike.AllowDrop = true;
            this.cmbStrike.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbStrike.FormattingEnabled = true;
            this.cmbStrike.Location = new System.Drawing.Point(329, 25);
            this.cmbStrike.Name = "cmbStrike";
            this.cmbStrike.Size = new System.Drawing.Size(63, 21);
            this.cmbStrike.TabIndex = 6;
            this.cmbStrike.SelectedIndexChanged += new System.EventHandler(this.cmbStrike_SelectedIndexChanged);
            this.cmbStrike.Leave += new System.EventHandler(this.cmbStrike_Leave);
            // 
            // cmbInstType
            // 
            this.cmbInstType.AllowDrop = true;
            this.cmbInstType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbInstType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbInstType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInstType.FormattingEnabled = true;
            this.cmbInstType.Location = new System.Drawing.Point(65, 25);
            this.cmbInstType.Name = "cmbInstType";
            this.cmbInstType.Size = new System.Drawing.Size(63, 21);
            this.cmbInstType.TabIndex = 2;
            this.cmbInstType.SelectionChangeCommitted += new System.EventHandler(this.cmbInstType_SelectionChangeCommitted);
            this.cmbInstType.SelectedIndexChanged += new System.EventHandler(this.cmbInstType_SelectedIndexChanged);
            this.cmbInstType.Leave += new System.EventHandler(this.cmbInstType_Leave);
            // 
            // cmbOptType
            // 
            this.cmbOptType.AllowDrop = true;
            this.cmbOptType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOptType.FormattingEnabled = true;
            this.cmbOptType.Location = new System.Drawing.Point(394, 25);
            this.cmbOptType.Name = "cmbOptType";
            this.cmbOptType.Size = new System.Drawing.Size(47, 21);
            this.cmbOptType.TabIndex = 7;
            this.cmbOptType.SelectedIndexChanged += new System.EventHandler(this.cmbOptType_SelectedIndexChanged);
            // 
            // panelSMS
            // 
            this.panelSMS.Controls.Add(this.btrefreshsmsgroups);
            this.panelSMS.Controls.Add(this.lblCharacter);
            this.panelSMS.Controls.Add(this.txtCharacters);
            this.panelSMS.Controls.Add(this.txtSendmessage);
            this.panelSMS.Controls.Add(this.lblmsg);
            this.panelSMS.Controls.Add(this.grboxSelectGroup);
            this.panelSMS.Controls.Add(this.grboxSmsSettings);
            this.panelSMS.Location = new System.Drawing.Point(0, 229);
            this.panelSMS.Name = "panelSMS";
            this.panelSMS.Size = new System.Drawing.Size(708, 133);
            this.panelSMS.TabIndex = 0;
            // 
            // btrefreshsmsgroups
            // 
            this.btrefreshsmsgroups.Location = new System.Drawing.Point(165, 110);
            this.btrefreshsmsgroups.Name = "btrefreshsmsgroups";
            this.btrefreshsmsgroups.Size = new System.Drawing.Size(110, 22);
            this.btrefreshsmsgroups.TabIndex = 8;
            this.btrefreshsmsgroups.Text = "Refresh Groups";
            this.btrefreshsmsgroups.UseVisualStyleBackColor = true;
            this.btrefreshsmsgroups.Click += new System.EventHandler(this.btrefreshsmsgroups_Click);
            // 
            // lblCharacter
            // 
            this.lblCharacter.AutoSize = true;
            this.lblCharacter.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblCharacter.Location = new System.Drawing.Point(444, 115);
            this.lblCharacter.Name = "lblCharacter";
            this.lblCharacter.Size = new System.Drawing.Size(58, 13);
            this.lblCharacter.TabIndex = 7;
            this.lblCharacter.Text = "Characters";
            // 
            // txtCharacters
            // 
            this.txtCharacters.Enabled = false;
            this.txtCharacters.Location = new System.Drawing.Point(417, 111);
            this.txtCharacters.Name = "txtCharacters";
            this.txtCharacters.Size = new System.Drawing.Size(27, 20);
            this.txtCharacters.TabIndex = 6;
            // 
            // lblmsg
            // 
            this.lblmsg.AutoSize = true;
            this.lblmsg.ForeColor = System.Drawing.Color.MediumBlue;
            this.lblmsg.Location = new System.Drawing.Point(163, -3);
            this.lblmsg.Name = "lblmsg";
            this.lblmsg.Size = new System.Drawing.Size(75, 13);
            this.lblmsg.TabIndex = 5;
            this.lblmsg.Text = "Message Area";
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.rdbCommodity);
            this.panelTop.Controls.Add(this.rdbCash);
            this.panelTop.Controls.Add(this.lblMessage);
            this.panelTop.Controls.Add(this.textResearchMessage);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(711, 143);
            this.panelTop.TabIndex = 46;
            // 
            // rdbCommodity
            // 
            this.rdbCommodity.AutoSize = true;
            this.rdbCommodity.Checked = true;
            this.rdbCommodity.ContextMenuStrip = this.mnuSaveType;
            this.rdbCommodity.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbCommodity.Location = new System.Drawing.Point(479, 3);
            this.rdbCommodity.Name = "rdbCommodity";
            this.rdbCommodity.Size = new System.Drawing.Size(78, 17);
            this.rdbCommodity.TabIndex = 5;
            this.rdbCommodity.TabStop = true;
            this.rdbCommodity.Text = "Commodity";
            this.rdbCommodity.UseVisualStyleBackColor = true;
            this.rdbCommodity.CheckedChanged += new System.EventHandler(this.rdbCashCommodity);
            // 
            // rdbCash
            // 
            this.rdbCash.AutoSize = true;
            this.rdbCash.ContextMenuStrip = this.mnuSaveType;
            this.rdbCash.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbCash.Location = new System.Drawing.Point(583, 4);
            this.rdbCash.Name = "rdbCash";
            this.rdbCash.Size = new System.Drawing.Size(49, 17);
            this.rdbCash.TabIndex = 4;
            this.rdbCash.Text = "Cash";
            this.rdbCash.UseVisualStyleBackColor = true;
            this.rdbCash.CheckedChanged += new System.EventHandler(this.rdbCashCommodity);
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.ForeColor = System.Drawing.Color.MediumBlue;
            this.lblMessage.Location = new System.Drawing.Point(5, 8);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(75, 13);
            this.lblMessage.TabIndex = 3;
            this.lblMessage.Text = "Message Area";
            // 
            // panelbottom
            // 
            this.panelbottom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelbottom.Controls.Add(this.label4);
            this.panelbottom.Controls.Add(this.lblStatusMessage);
            this.panelbottom.Controls.Add(this.btnClose);
            this.panelbottom.Controls.Add(this.btnSend);
            this.panelbottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelbottom.Location = new System.Drawing.Point(0, 370);
            this.panelbottom.Name = "panelbottom";
            this.panelbottom.Size = new System.Drawing.Size(711, 30);
            this.panelbottom.TabIndex = 47;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(418, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(141, 13);
            this.label4.TabIndex = 12;
            this.label4.Text = "Press CTRL + Enter to Send";
            // 
            // frmadminMessage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(711, 400);
            this.Controls.Add(this.panelbottom);
            this.Controls.Add(this.panelSMS);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.panelCenter);
            this.Controls.Add(this.chkWatchCreationMessage);
            this.Controls.Add(this.chkSendSMS);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmadminMessage";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Research Messenger";
            this.Load += new System.EventHandler(this.frmadminMessage_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmadminMessage_KeyDown);
            this.grboxSmsSettings.ResumeLayout(false);
            this.grboxSmsSettings.PerformLayout();
            this.grboxSelectGroup.ResumeLayout(false);
            this.mnuSaveType.ResumeLayout(false);
            this.panelCenter.ResumeLayout(false);
            this.gpsbuysell.ResumeLayout(false);
            this.gpsbuysell.PerformLayout();
            this.gpboxVenue.ResumeLayout(false);
            this.panelSMS.ResumeLayout(false);
            this.panelSMS.PerformLayout();
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.panelbottom.ResumeLayout(false);
            this.panelbottom.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
