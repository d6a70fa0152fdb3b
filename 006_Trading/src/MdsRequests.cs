/*
 * Holds one shared session and subscribes through it, first blanking the listen subject of each
 * client whose venue appears in MdiTrading.m_strvenue, then logging the request.
 */
using System;
using FEAPI;
using FEAPI.Common;

namespace Trading
{
	internal class MdsRequests
	{
		/// <summary>
		/// Shared by all callers; until SetSession runs, Subscribe returns null.
		/// </summary>
		public static Session staticSessionObj;
		public static void SetSession(Session session)
		{
			staticSessionObj = session;
		}

		public static Session GetSession()
		{
			return staticSessionObj;
		}
		public static MDSMsg Subscribe(SubscriptionRequest s_Request)
		{
			if (staticSessionObj != null)
			{
				if(s_Request.RequestType == SubscriptionReqType.SNAPSHOT)
				{	
					s_Request.MessageTimeOut = 100;
				} 	
				
				if (MdiTrading.m_strvenue.Count >0)
				{
					//disabling real-time data when not authorised 
					System.Collections.IEnumerator enumerator = s_Request.GetEnumerator();
					while(enumerator.MoveNext())
					{
						IRecordUpdateClient tempClnt = ((System.Collections.Generic.KeyValuePair<string,FEAPI.IRecordUpdateClient>)enumerator.Current).Value;
						string sub = tempClnt.ListenSubject;
						// The venue is the second dot-separated segment, so "A.B.C" gives "B"; a
						// subject with no dot is left untouched.
						string[] quote = sub.Split(new Char[]{'.'});
						string venue = null;
						int quotelength = quote.Length;

						if (quotelength >1)
						{
							venue = quote[1];
							foreach (string _key in MdiTrading.m_strvenue.Keys)
							{
								// Matching compares against the dictionary's values, not its keys.
								if (venue == MdiTrading.m_strvenue[_key])
								{
									tempClnt.ListenSubject = "";
								}
							}
						}
					} // end of while
				}
				MdiTrading.pLogger.WriteLine(Logging.LogType.Info,s_Request.RequestToString());
				return staticSessionObj.subscribe(s_Request);
			}
			else
			{
				return null;
			}
		
		}
	}
}
