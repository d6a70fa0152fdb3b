using System;
using FEAPI;
using FEAPI.Common;

namespace Trading {
	public class RecordUpdater : FEAPI.IRecordUpdateClient {	

		CiRecord  m_DispRec;	
		private int viewType;        
        private bool bTopRankRequest;
		private int pageNo;
        
		private String newRic="";  
		private String oldRic="";		
                   
		public  RecordUpdater() {   
		}

		/// <summary>
		/// Stores the reference only; every request method reads p_RIC from it, so this must be
		/// called before any of them.
		/// </summary>
		public void SetDisplayRecord(ref CiRecord a_DispRec){
			this.m_DispRec = a_DispRec;
		}

		public int Subscribe() {

			int ret=1;
			
			String topic = m_DispRec.p_RIC;

			if(topic != "" && topic!=null)
			{
				//call Subscribe here
				SubscriptionRequest SubRequest = new SubscriptionRequest(SubscriptionReqType.CS_REQ_ADRTS_ONLY);

				// ListenSubject and RemoveSubject are read from this object when the request is
				// built, so both must be set before Add.
				this.ListenSubject = topic;
				// Setting RemoveSubject to the same RIC as ListenSubject means no other instrument
				// is named for removal.
				this.RemoveSubject = topic;
				SubRequest.Add(this);

				MdsRequests.Subscribe(SubRequest);  
			}
			return ret;
		}

		public int UnSubscribe() {

			String topic = m_DispRec.p_RIC;
			int ret=-1;

			if (topic != "" && topic!=null){
			
				//call UnSubscribe here
				SubscriptionRequest SubRequest = new SubscriptionRequest(SubscriptionReqType.CS_REQ_UNSUBSCRIBE);

				RemoveSubject = topic;
				SubRequest.Add(this);
				MdsRequests.Subscribe(SubRequest);  

				// Returns 0 only when a request was sent and -1 when the record has no RIC;
				// Subscribe and Resuscribe always return 1.
				ret=0;
			}			
			return ret;										
		}		
               		
		
		public void RequestReply(String OldRIC) 
		{
			String topic = m_DispRec.p_RIC;			
			if(topic != "" && topic!=null)
			{
				//call RequestReply here
				SubscriptionRequest SubRequest = new SubscriptionRequest(SubscriptionReqType.CS_REQ_REFRESH);

				this.ListenSubject = topic;
				// The record's current RIC is listened to while OldRIC is named for removal, so
				// the caller must update p_RIC before calling.
				this.RemoveSubject = OldRIC;
				SubRequest.Add(this);

				MdsRequests.Subscribe(SubRequest);  	
			}			
		}
		public int OnSubscribeUnSubscribe(ref String szOldRIC) {

			//			//Usage :
			//			//We pass 
			//			//1) Non-empty strings for old and new ric :
			//			//	in: This combination removes iven topic from old ric and subscribes for new ric together
			//			//  out: This is used when symbol changed using ricchooser control
			//# 2) Empty String for New RIC and non Empty old RIC
			//			//	in:	This combination removes exiting subscription from old ric
			//			//  out: this is used when board changed for a perticular security
			//# 3 Empty String for old ric and non Empty new RIC
			//			//	in:	this combination subscribes for new RIC with out performing any unsubscribe
			//			//	out: this used when on load of quote screen
			String topic = m_DispRec.p_RIC;			
			int nRet=1;
			if(topic != "" && topic!=null)
			{
				SubscriptionRequest SubRequest = new SubscriptionRequest(SubscriptionReqType.CS_REQ_FFSD);

				this.ListenSubject = topic;
				this.RemoveSubject = szOldRIC;
				SubRequest.Add(this);

				//Start DDE if CS_REQ_FFSD
				MdsRequests.Subscribe(SubRequest);  	
			}			
			return nRet;										
		}


		public int OnSubscribeUnSubscribe(ref String oldInputRic, bool isRefresh) {

			//			//Usage :
			//			//We pass 
			// oldInputRic non null  and newRic empty  = Unsubscribe for oldRic
			// oldInputRic empty and newRic non Empty  = Subscribe for |
			// oldInputRic non null and  newRic non Empty = Unsubscribe for OldIc Then Subscrive for  | 
						
			String topic = m_DispRec.p_RIC;			

            if (string.IsNullOrEmpty(topic))
            {
                 // A null or empty RIC returns 1 without sending a request, the same value as a
                 // sent request, so callers cannot tell the two apart.
                 return 1;
            }
		   int nRet=1;
		   SubscriptionRequest SubRequest = new SubscriptionRequest(SubscriptionReqType.CS_REQ_FFSD);

		   this.ListenSubject = topic;
		   this.RemoveSubject = oldInputRic;
		   // IsRefresh is set before Add so it is in place when this client is added to the
		   // request.
		   SubRequest.IsRefresh =isRefresh;
		   SubRequest.Add(this);
		   MdsRequests.Subscribe(SubRequest);  	
			
			return nRet;										
		}
		public void SendRequest() {} 



		public void OnUpdate(MDSMsg msg)   {
            try
            {
                if (this.m_DispRec != null && msg != null)
                {
                    // Only the first element of field 76 is compared, as a string, with the
                    // record's RIC after trimming; updates whose RIC differs in case or spacing
                    // are dropped here.
                    string messageRic = msg.getField(76).GetFirstElement().ToString();
                    // The same client can receive updates for other instruments, so anything not
                    // matching the record's current RIC is ignored rather than passed to the
                    // record.
                    if (!messageRic.Equals(m_DispRec.p_RIC.Trim()))
                    {
                        return;
                    }
                    m_DispRec.OnUpdate(msg);
                }
                else
                {
                    // Both sides are null-checked again because this branch runs when either the
                    // record or the message is missing, and the log line must not throw.
                    string recordRic = (m_DispRec != null && m_DispRec.p_RIC != null) ? m_DispRec.p_RIC : "";
                    string messageText = msg != null ? msg.ToString() : "";
                    MdiTrading.pLogger.WriteLine(Logging.LogType.Info," On Update else part : "+ recordRic + " "+ messageText);
                    return;
                }
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Info, " On Update error  : " + ex.Message);
            }
		} 

		public void OnSystemMessage(MDSMsg msg) { }

		public int Resuscribe() {
			
			int ret=1;
			
			String topic = m_DispRec.p_RIC;

			if(topic != "" && topic!=null)
			{
                //call Subscribe here
                SubscriptionRequest SubRequest = new SubscriptionRequest(SubscriptionReqType.CS_REQ_RESUBSCRIBE);

				this.ListenSubject = topic;
				this.RemoveSubject = topic;
				SubRequest.Add(this);
                MdsRequests.Subscribe(SubRequest);

            }
			return ret;
		}
		
		public string ListenSubject {
			get { return newRic; }		
			set { newRic = value; }
		}
		
		public string RemoveSubject {
			get { return oldRic;}
			set { oldRic = value; }
		}
		public int ViewType {
			get { return viewType; }
			set { viewType = value; }
		}
        public bool IsTopRankRequest 
        {
            get { return bTopRankRequest; }
            set { bTopRankRequest = value; }
        }
		public int PageNo		{
			get { return pageNo; }
			set { pageNo = value; }
		}
    }	
}
