/*
 * Describes a messaging topic by name plus a table of string filters, and matches topics by
 * comparing those filters. One constructor takes only a name; the other also fills the table from
 * an authentication response, using the login ID and session key from its subscribe string and
 * fixed topic names built from the header's login ID. Equals does the matching, while GetHashCode
 * depends only on the separate loginID field.
 */
using System;
using System.Collections;
using OMSMessagingAPI.Messages.AS.Response;
using OMSMessagingAPI.Exceptions;


namespace OMSMessagingAPI
{
    
public class OMSTopic 
	{ 
    

    private String topicName; 
    private Hashtable  filterMap;
    private Hashtable otherFilterMap;
    private String loginID;

    /// <summary>
    /// Throws FrontEndException for a null name; an empty name is accepted.
    /// </summary>
    public OMSTopic(String topicName) 
    {
      if (topicName == null) 
      {
         throw new FrontEndException(OMSMessagingAPI.Exceptions.OMSFrontEndErrorCode.getErrorCode(OMSMessagingAPI.Exceptions.OMSFrontEndErrorCodes.TOPIC_NAME_CAN_NOT_BE_NULL),
                                                ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_EXCEPTION),
                                                "Topicname can not be null");
      }
      this.topicName = topicName;
      filterMap = new Hashtable();
    }

    public OMSTopic(AuthenticationResponseDTO objSubscribe, String topicName) 
    {



        String subscribeTopics = objSubscribe.getSubscribeTopics();            
      
        // Segment 0 becomes LoginID and segment 1 becomes SessionKey, so the string needs at least
        // one '#'; "A#B" gives LoginID=A and SessionKey=B, while a string without '#' throws
        // IndexOutOfRangeException when temp[1] is read.
        String[] temp = subscribeTopics.Split('#');
        String strTemp = "LoginID";
        String strTemp1 = temp[0];
       
        // The null check comes after the subscribe string is split, so a bad response fails before
        // the name is checked.
        if (topicName == null)
        {
            throw new FrontEndException(OMSMessagingAPI.Exceptions.OMSFrontEndErrorCode.getErrorCode(OMSMessagingAPI.Exceptions.OMSFrontEndErrorCodes.TOPIC_NAME_CAN_NOT_BE_NULL),
                                                ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_EXCEPTION),
                                                "Topicname can not be null");
        }

        this.topicName = topicName;
        filterMap = new Hashtable();
        put(strTemp , strTemp1);
        strTemp = "SessionKey";
        strTemp1 = temp[1];
 
        put(strTemp , strTemp1);
        // Each key maps to a fixed prefix plus the header's login ID, e.g. login "u1" gives
        // UserCode "OMS.SURV.RES.u1"; General is the same for every login.
        put("UserCode", "OMS.SURV.RES."+objSubscribe.getDTOHeader().getLoginID());
        put("Rms", "OMS.WARN.RMS."+objSubscribe.getDTOHeader().getLoginID());
        put("CREDITRQST", "OMS.CRD.REQ."+objSubscribe.getDTOHeader().getLoginID());
        put("General", "FLIP.COMMON.MSG");
        put("ALERT", "FLIP.ALERTMSG." + objSubscribe.getDTOHeader().getLoginID());
    }

    public String getTopicName() 
    {
        return topicName;
    }

    public void setTopicName(String topicName) 
    {
        this.topicName = topicName;
    }
    
  public String getLoginID()
  {
    return this.loginID;
  }

  public void setLoginID(String loginID)
  {
    this.loginID = loginID;
  } 

   /// <summary>
   /// Hashtable.Add throws ArgumentException if the key is already present, so put cannot overwrite
   /// an entry.
   /// </summary>
   public void put(String key, String value) 
    {
        filterMap.Add(key, value);
    }

    /// <summary>
    /// The indexer returns null for a missing key, and ToString on it then throws
    /// NullReferenceException.
    /// </summary>
    public String get(String key) 
    {
        return filterMap[key].ToString();
    }

    public ICollection keySet() 
    {
        return filterMap.Keys;
    }

    /// <summary>
    /// getQuery and getFilterMap hand out this topic's own table, so changes made through either
    /// one affect the topic.
    /// </summary>
    public Hashtable getQuery() 
    {
        return filterMap;
    }

    public bool containsKey(String key) 
    {
        return filterMap.ContainsKey(key);
    }

    public Hashtable getFilterMap()
    {
        return filterMap;
    }

    /// <summary>
    /// When this name contains the other's name, the other's keys are walked and the first key both
    /// share decides the result: true if this value begins with the other's value, otherwise false.
    /// E.g. "OMS.SURV.RES.u1" against "OMS.SURV" gives IndexOf 0, so the result is true.
    /// </summary>
    public override Boolean Equals(System.Object otherOb)
    {
     try
     {
        if (!(otherOb is OMSTopic)) return false;

          OMSTopic other = (OMSTopic)otherOb;

          Hashtable otherTopicFilterMap = other.getFilterMap();

          if (topicName.Contains(other.getTopicName()))
          {
            IEnumerator keys = otherTopicFilterMap.Keys.GetEnumerator();
            while (keys.MoveNext())
            {
              String strKey = (String)keys.Current;
              if (this.containsKey(strKey))
              {
                String strCurrentValue = this.get(strKey);
                
                String strPassedValue = otherTopicFilterMap[strKey].ToString();

                if (strCurrentValue.IndexOf(strPassedValue) != 0)
                {
                  return false;
                }
                return true;
              }

            }
          }
        }
   catch (Exception ex)
     {
       
      // Any exception raised during the comparison, such as a null name or value, is rethrown as
      // FrontEndException with the message prefixed by "Filtering Exception".
      throw new FrontEndException("Filtering Exception" + ex.Message);
     }

     return true;
    }

    public void setFilterMap(Hashtable filterMap)
    {
    this.filterMap = filterMap;
    }

    /// <summary>
    /// Uses only loginID, which neither constructor sets, so the hash is 0 until setLoginID is
    /// called.
    /// </summary>
    public override Int32 GetHashCode()
   {
    
      int result;

      result = (loginID == null ? 0 :  loginID.GetHashCode());

      return result;
   }

  } }
