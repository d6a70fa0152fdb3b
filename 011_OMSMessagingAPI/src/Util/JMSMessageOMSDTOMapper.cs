/*
 * Converts between TIBCO Rendezvous messages and the API's DTOs in both directions. Incoming
 * report replies become ReportResponse objects in one of three formats, change-request and HNI
 * replies are copied field by field into Hashtables, and general admin messages become
 * OMSGeneralMessageDTO entries. Outgoing one-touch order DTOs are written into a message the
 * caller supplies. One eagerly created instance is shared through getInstance, and it reads field
 * ids through the shared OMSFEDictionary. Depending on the method, a Rendezvous error is written
 * to the console and turned into null or a partly filled result, or it is rethrown.
 */
using System;
using System.Collections;
using OMSMessagingAPI.Messages;
using System.Data;
using OMSMessagingAPI.Messages.Order.request;
using OMSMessagingAPI.Messages.Report.Request;
using OMSMessagingAPI.Messages.Report.Response;
using TIBCO.Rendezvous;
using FieldType = OMSMessagingAPI.Messages.FieldType;
using OMSMessagingAPI.Messages.RMS.Request;

namespace OMSMessagingAPI.Util
{
    public class JMSMessageOMSDTOMapper
    {
        /// <summary>
        /// Translates logical field names such as "MessageType" and "ErrorCode" into ids, which are
        /// turned into strings and used as the field names on the message.
        /// </summary>
        private OMSFEDictionary omsFEDictionary = OMSFEDictionary.getInstance();
        /// <summary>
        /// Created when the class is first used. The private constructor leaves getInstance as the
        /// only way to obtain an instance.
        /// </summary>
        private static JMSMessageOMSDTOMapper _mapMessageToDTOConverter = new JMSMessageOMSDTOMapper();
        private JMSMessageOMSDTOMapper()
        {
        }

        public static JMSMessageOMSDTOMapper getInstance()
        {
            return _mapMessageToDTOConverter;
        }

        /// <summary>
        /// Only report responses are recognised. If the MessageType field matches REPORT_RESPONSE,
        /// the message goes to getReportResponse; any other type returns null. A
        /// RendezvousException while reading the field is written to the console and also yields
        /// null, so callers must check for null.
        /// </summary>
        public OMSDTO getOMSDTO(TIBCO.Rendezvous.Message message)
        {
            try
            {
                //MessageType
                if ((int)(message.GetField(omsFEDictionary.getFieldID("MessageType").ToString()))
                    == MessageTypes.getMessageType(MessageType.REPORT_RESPONSE))
                {
                    return this.getReportResponse(message);
                }
            }
            catch (RendezvousException ex)
            {
                Console.Write(ex.Message);
            }

            return null;
        }


        /// <summary>
        /// Copies eleven fields of a change-request response into a Hashtable under the names they
        /// carry in the message, including the raw payload field D. The keys are fixed and
        /// distinct, so Add never meets a duplicate, and a RendezvousException is passed on to the
        /// caller.
        /// </summary>
        public Hashtable getCRResponse(TIBCO.Rendezvous.Message message)
        {
            try
            {
                Hashtable htCRResponse = new Hashtable();

                htCRResponse.Add("ReqId", message.GetField("ReqId").Value);
                htCRResponse.Add("ReqTime", message.GetField("ReqTime").Value);
                htCRResponse.Add("OrderingUserCode", message.GetField("OrderingUserCode").Value);
                htCRResponse.Add("EnteringUserCode", message.GetField("EnteringUserCode").Value);
                htCRResponse.Add("ApprovedUserCode", message.GetField("ApprovedUserCode").Value);
                htCRResponse.Add("ApprovedTime", message.GetField("ApprovedTime").Value);
                htCRResponse.Add("RequesterRemarks", message.GetField("RequesterRemarks").Value);
                htCRResponse.Add("CRResponse", message.GetField("CRResponse").Value);
                htCRResponse.Add("Status", message.GetField("Status").Value);
                htCRResponse.Add("ApproverRemarks", message.GetField("ApproverRemarks").Value);
                htCRResponse.Add("D", message.GetField("D").Value);
               
                return htCRResponse;
            }
            catch (RendezvousException ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Same pattern as getCRResponse, for the request-side reply, with twelve fields.
        /// </summary>
        public Hashtable getCRREQResponse(TIBCO.Rendezvous.Message message)
        {
            try
            {
                Hashtable htCRREQResponse = new Hashtable();

                htCRREQResponse.Add("ReqId", message.GetField("ReqId").Value);
                htCRREQResponse.Add("ReqTime", message.GetField("ReqTime").Value);
                htCRREQResponse.Add("OrderingUserCode", message.GetField("OrderingUserCode").Value);
                htCRREQResponse.Add("EnteringUserCode", message.GetField("EnteringUserCode").Value);
                htCRREQResponse.Add("RMSHCODE", message.GetField("RMSHCODE").Value);
                htCRREQResponse.Add("ReqRemarks", message.GetField("ReqRemarks").Value);
                htCRREQResponse.Add("Status", message.GetField("Status").Value);
                htCRREQResponse.Add("Region", message.GetField("Region").Value);
                htCRREQResponse.Add("ReqAmount", message.GetField("ReqAmount").Value);
                // The key and the field name differ here: the message carries PdtType, and it is
                // stored under Producttype.
                htCRREQResponse.Add("Producttype", message.GetField("PdtType").Value);
                htCRREQResponse.Add("CRRequest", message.GetField("CRRequest").Value);
                htCRREQResponse.Add("Location", message.GetField("Location").Value);
                

                return htCRREQResponse;
            }
            catch (RendezvousException ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Same layout as getCRResponse, with HNIResponse in place of CRResponse; eleven fields are
        /// copied as they are.
        /// </summary>
        public Hashtable getHNIResponse(TIBCO.Rendezvous.Message message)
        {
            try
            {
                Hashtable htHNIResponse = new Hashtable();

                htHNIResponse.Add("ReqId", message.GetField("ReqId").Value);
                htHNIResponse.Add("ReqTime", message.GetField("ReqTime").Value);
                htHNIResponse.Add("OrderingUserCode", message.GetField("OrderingUserCode").Value);
                htHNIResponse.Add("EnteringUserCode", message.GetField("EnteringUserCode").Value);
                htHNIResponse.Add("ApprovedUserCode", message.GetField("ApprovedUserCode").Value);
                htHNIResponse.Add("ApprovedTime", message.GetField("ApprovedTime").Value);
                htHNIResponse.Add("RequesterRemarks", message.GetField("RequesterRemarks").Value);
                htHNIResponse.Add("HNIResponse", message.GetField("HNIResponse").Value);
                htHNIResponse.Add("Status", message.GetField("Status").Value);
                htHNIResponse.Add("ApproverRemarks", message.GetField("ApproverRemarks").Value);
                htHNIResponse.Add("D", message.GetField("D").Value);

                return htHNIResponse;
            }
            catch (RendezvousException ex)
            {
                throw ex;
            }
        }



        /// <summary>
        /// Writes a one-touch order DTO into the given message and returns that same message. For
        /// any other message type nothing is added and the message comes back unchanged. On a
        /// RendezvousException null is returned, and any fields added before the failure stay in
        /// the message.
        /// </summary>
        public TIBCO.Rendezvous.Message getMessage(OMSDTO omsDto, TIBCO.Rendezvous.Message message)
        {
            try
            {
                if (omsDto.getDTOHeader().getMessageType()
                    == MessageTypes.getMessageType(MessageType.ONE_TOUCH_ORDER))
                {
                    // The header type decides the cast, so a DTO whose header says ONE_TOUCH_ORDER
                    // but which is another class throws InvalidCastException, and it is not caught
                    // here.
                    OneTouchRequestDTO oneTouchRequestDTO = (OneTouchRequestDTO)omsDto;
                    oneTouchRequestDTO.getTransID();

                    // TransID, OrdReqSerialNo, MsgType and OtReplyType are always written; the
                    // fields after them are added only when present.
                    message.AddField(FieldType.OneTouchFieldsValues.TransID.ToString(), oneTouchRequestDTO.getTransID());


                    if (oneTouchRequestDTO.getVenueCode() != null)
                    {
                        message.AddField(FieldType.OneTouchFieldsValues.VenueSystem.ToString(), oneTouchRequestDTO.getVenueCode());
                    }
   
                    oneTouchRequestDTO.getOrdReqSerialNo();

                    message.AddField(FieldType.OneTouchFieldsValues.OrdReqSerialNo.ToString(), oneTouchRequestDTO.getOrdReqSerialNo());
                    oneTouchRequestDTO.getRejMessageType();

                    // The MsgType field is filled from getRejMessageType, not from the header's
                    // message type.
                    message.AddField(FieldType.OneTouchFieldsValues.MsgType.ToString(), oneTouchRequestDTO.getRejMessageType());

                    oneTouchRequestDTO.getOtReplyType();

                    message.AddField(FieldType.OneTouchFieldsValues.OtReplyType.ToString(), oneTouchRequestDTO.getOtReplyType());

                    if (oneTouchRequestDTO.getErrorCode() != null)
                    {
                        message.AddField(FieldType.OneTouchFieldsValues.ErrorCode.ToString(), oneTouchRequestDTO.getErrorCode());
                    }
                    if (oneTouchRequestDTO.getErrorData() != null)
                    {
                        message.AddField(FieldType.OneTouchFieldsValues.ErrorData.ToString(), oneTouchRequestDTO.getErrorData());
                    }
                    if (oneTouchRequestDTO.getFromCD() != null)
                    {
                        message.AddField(FieldType.OneTouchFieldsValues.FromCD.ToString(), oneTouchRequestDTO.getFromCD());
                    }
                    if (oneTouchRequestDTO.getLmUniqueID() != null)
                    {
                        message.AddField(FieldType.OneTouchFieldsValues.LmUniqueID.ToString(), oneTouchRequestDTO.getLmUniqueID());
                    }
                    if (oneTouchRequestDTO.getOrderReplyTime() != null)
                    {
                        message.AddField(FieldType.OneTouchFieldsValues.OrderReplyTime.ToString(), oneTouchRequestDTO.getOrderReplyTime());
                    }
                    if (oneTouchRequestDTO.getLastVenueModTime() != null)
                    {
                        message.AddField(FieldType.OneTouchFieldsValues.LastVenueModTime.ToString(), oneTouchRequestDTO.getLastVenueModTime());
                    }
                    if (oneTouchRequestDTO.getOrderID() != null)
                    {
                        // The order id is sent under the ExecVenueID field name.
                        message.AddField(FieldType.OneTouchFieldsValues.ExecVenueID.ToString(), oneTouchRequestDTO.getOrderID());
                    }
                    // MsgSerialNo is numeric, so 0 stands for absent and is not written.
                    if (oneTouchRequestDTO.getMsgSerialNo() != 0)
                    {
                        message.AddField(FieldType.OneTouchFieldsValues.MsgSerialNo.ToString(), oneTouchRequestDTO.getMsgSerialNo());
                    }
                    if (oneTouchRequestDTO.getUserCode() != null)
                    {
                        message.AddField(FieldType.OneTouchFieldsValues.UserCode.ToString(), oneTouchRequestDTO.getUserCode());
                    }
                    if (oneTouchRequestDTO.getEnteringUsercode() != null)
                    {
                        message.AddField(FieldType.OneTouchFieldsValues.EnteringUserCode.ToString(), oneTouchRequestDTO.getEnteringUsercode());
                    }
                }
            }
            catch (RendezvousException)
            {
                return null;
            }

            return message;
        }

        /// <summary>
        /// Takes a ReportResponse from the factory and fills it according to RptResponseMsgType: 1
        /// for an XML dataset, 2 for delimited text, 3 for an array of encoded DTOs. For any other
        /// type the response is returned as the factory gave it. A RendezvousException is written
        /// to the console, and the response is still returned with whatever was set before the
        /// failure.
        /// </summary>
        public ReportResponse getReportResponse(TIBCO.Rendezvous.Message textMessage)
        {
            OMSDTOFactory omsDTOFactory = OMSDTOFactory.getInstance();
            ReportResponse reportResponse = omsDTOFactory.getReportResponse();
            try
            {
                int rptResponseMsgType;
                int errorCode;
                rptResponseMsgType
                    = (int)textMessage.GetField(omsFEDictionary.getFieldID("RptResponseMsgType").ToString());

                if (rptResponseMsgType == 1)
                {
                    errorCode = (int)textMessage.GetField(omsFEDictionary.getFieldID("ErrorCode").ToString());
                    // A positive ErrorCode from the message is final; only a zero or negative code
                    // goes on to read the payload D.
                    if (errorCode <= 0)
                    {
                        if (textMessage.GetField("D").Value != null && ((textMessage.GetField("D").Value).ToString() != ""))
                        {
                            DataSet ds = new DataSet();

                            ds = XmlDatasetConverter.XmltoDataset(textMessage.GetField("D").Value.ToString());
                            // The XML carries its own status. In the first table's first row,
                            // column 1 holds the error code and column 2 the record count, and
                            // this code replaces the message's ErrorCode.
                            errorCode = Convert.ToInt32(ds.Tables[0].Rows[0].ItemArray[1]);

                            reportResponse.setErrorCode(errorCode);
                            reportResponse.setRecordCount(Convert.ToInt32(ds.Tables[0].Rows[0].ItemArray[2]));
                            // The dataset is attached only when that code is 0; any other code is
                            // kept and the data is dropped.
                            if (errorCode == 0)
                            {
                                reportResponse.setDataset(ds);
                            }
                            else
                            {
                                reportResponse.setErrorCode(errorCode);
                            }
                        }
                        else
                        {
                            reportResponse.setErrorCode(errorCode);
                        }
                    }
                    else
                    {
                        reportResponse.setErrorCode(errorCode);
                    }
                }

                else if (rptResponseMsgType == 2)
                {
                    errorCode = (int)textMessage.GetField(omsFEDictionary.getFieldID("ErrorCode").ToString());
                    if (errorCode <= 0)
                    {
                        if (textMessage.GetField("D").Value != null && ((textMessage.GetField("D").Value).ToString() != ""))
                        {
                            string xmlValue = ((textMessage.GetField("D").Value).ToString());
                            string[] lines = xmlValue.Split('\r');

                            DataSet ds = new DataSet();
                            ds.Tables.Add("recordCount");
                            ds.Tables["recordCount"].Columns.Add(new DataColumn("Rows"));
                            ds.Tables["recordCount"].Columns.Add(new DataColumn("QryID"));
                            ds.Tables["recordCount"].Columns.Add(new DataColumn("QrySubject"));

                            string first = lines[0];
                            ds.Tables["recordCount"].Rows.Add(first.Split('\u0001'));


                            ds.Tables.Add("Result");

                            string second = lines[1];
                            for (int y = 0; y < second.Split('\u0001').Length; y++)
                            {
                                ds.Tables["Result"].Columns.Add(new DataColumn(second.Split('\u0001')[y]));
                            }
                            foreach (string token in lines)
                            {
                                ds.Tables["Result"].Rows.Add(token.Split('\u0001'));
                            }

                            ds.Tables["Result"].Rows.RemoveAt(0);
                            ds.Tables["Result"].Rows.RemoveAt(0);
                            // On this path the error code is not set, so the response keeps the
                            // value the factory gave it.
                            reportResponse.setDataset(ds);
                        }
                        else
                        {
                            reportResponse.setErrorCode(errorCode);
                        }
                    }
                    else
                    {
                        reportResponse.setErrorCode(errorCode);
                    }
                }
                else if (rptResponseMsgType == 3)
                {
                    errorCode = (int)textMessage.GetField(omsFEDictionary.getFieldID("ErrorCode").ToString());
                    if (errorCode <= 0)
                    {
                        // Num gives how many encoded DTOs follow in fields D0, D1, and so on, and
                        // it must lie between 0 and the message's field count. For Num = 2, fields
                        // D0 and D1 are decoded in order into a two-element array.
                        int count = (int)textMessage.GetField("Num");
                        if (count >= 0 && count <= textMessage.FieldCount)
                        {
                            OMSDTO[] omsDtoArray = new OMSDTO[count];

                            for (int i = 0; i < count; i++)
                            {
                                // Each field value is cast to byte[] and decoded by
                                // MessageTransformerHelper, so the array index matches the field's
                                // suffix.
                                OMSDTO omsDTO = MessageTransformerHelper.decode((byte[])textMessage.GetField("D" + i));
                                omsDtoArray[i] = omsDTO;
                            }
                            reportResponse.setDtoArray(omsDtoArray);
                        }
                        else
                        {
                            // An out-of-range Num is reported only through the message's
                            // ErrorCode, which is zero or negative here.
                            reportResponse.setErrorCode(errorCode);
                        }
                    }
                    else
                    {
                        reportResponse.setErrorCode(errorCode);
                    }
                }
            }
            catch (RendezvousException ex)
            {
                Console.Write(ex.Message);
            }
            return reportResponse;
        }

        /// <summary>
        /// Collects an admin message into an OMSGeneralMessageDTO under the same keys as the
        /// message fields. In each value, NUL characters become spaces and trailing whitespace is
        /// trimmed, so "ABC\0\0" is stored as "ABC".
        /// </summary>
        public OMSDTO GetGeneralMessage(TIBCO.Rendezvous.Message message)
        {
            OMSGeneralMessageDTO omsGeneralMessageDTO = new OMSGeneralMessageDTO();
            omsGeneralMessageDTO.setAdminMessage("MESSAGETYPE", message.GetField("MESSAGETYPE").Value.ToString().Replace('\0', ' ').TrimEnd());
            // Optional fields are read by field count: MISCn is read only when the message has
            // more than n+1 fields. For example, a four-field message gives MISC1 and MISC2 but
            // not MISC3.
            if (message.FieldCount > 2)
            {
                if (!message.GetField("MISC1").Equals(""))
                    omsGeneralMessageDTO.setAdminMessage("MISC1", message.GetField("MISC1").Value.ToString().Replace('\0', ' ').TrimEnd());
            }
            if (message.FieldCount > 3)
            {
                if (!message.GetField("MISC2").Equals(""))
                    omsGeneralMessageDTO.setAdminMessage("MISC2", message.GetField("MISC2").Value.ToString().Replace('\0', ' ').TrimEnd());
            }
            if (message.FieldCount > 4)
            {
                if (!message.GetField("MISC3").Equals(""))
                    omsGeneralMessageDTO.setAdminMessage("MISC3", message.GetField("MISC3").Value.ToString().Replace('\0', ' ').TrimEnd());
            }
            if (message.FieldCount > 5)
            {
                if (!message.GetField("MISC4").Equals(""))
                    omsGeneralMessageDTO.setAdminMessage("MISC4", message.GetField("MISC4").Value.ToString().Replace('\0', ' ').TrimEnd());
            }
            if (message.FieldCount > 6)
            {
                if (!message.GetField("MISC5").Equals(""))
                    omsGeneralMessageDTO.setAdminMessage("MISC5", message.GetField("MISC5").Value.ToString().Replace('\0', ' ').TrimEnd());
            }
            return omsGeneralMessageDTO;
        }
    }
}
