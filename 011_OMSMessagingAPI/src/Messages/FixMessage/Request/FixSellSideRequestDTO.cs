/*
 * Carries a sell-side transaction request into the OMS. The transaction ID and order state are
 * held in this object, while the order type is kept as the message type of the header built in the
 * constructor. Callers set these values, including a nonzero order type, and then call validate,
 * which rejects a zero message type.
 */
using System;
using OMSMessagingAPI.Exceptions;


namespace OMSMessagingAPI.Messages.FixMessage.Request
{    
    /// <summary>
    /// this Data Transfer Class corresponding to the transaction request message from Sell Side to OMS 
    /// </summary>
    public class FixSellSideRequestDTO : OMSDTO{

        #region Members

        private string fixtransID;

        /// <summary>
        /// Stays 0 until setFixOrderState is called.
        /// </summary>
        private int fixorderstate;
     
        private OMSDTOHeader dtoHeader;

        #endregion

        #region Constructors

        public FixSellSideRequestDTO()
        {
            // The header is built here, stamped with the creation time and handed to setDTOHeader,
            // so each instance has one before any setter runs.
            this.dtoHeader = new OMSDTOHeader();
            this.dtoHeader.setCreationTime(DateTime.Now);
            setDTOHeader(this.dtoHeader);
        }

        #endregion


        #region Procedures

        public string getFixtransID() {
			return this.fixtransID;
		}
		
		public void setFixtransID(string fixtransID) {
			
            this.fixtransID = fixtransID;
		}
		
		
		public int getFixOrderState()
        {
			return (this.fixorderstate);
		}
		
		public void setFixOrderState(int fixorderstate)
        {			
            this.fixorderstate = fixorderstate;

		}

        public int getFixOrderType()
        {
            return (dtoHeader.getMessageType());
        }

        public void setFixOrderType(int FixOrderType)
        {
            dtoHeader.setMessageType(FixOrderType); ;
        }

        public void validate()
        {

            if ((getDTOHeader().getMessageType() == 0))
                throw new FrontEndException(
                    OMSFrontEndErrorCode.getErrorCode(OMSFrontEndErrorCodes.MESSAGE_TYPE_SHOULD_NOT_BE_NULL),
                                            ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_EXCEPTION), 
                                            "Message ID Should not be Null");
        }

        #endregion

    }
}
