/*
 * Carries the result of authentication back to the client as a large set of user, limit,
 * permission, location and session fields, each exposed through a plain getter and setter with no
 * conversion or checks. The constructor builds a header stamped with the local creation time and
 * the AUTHETICATION_RESPONSE message type. validate checks only that message type and, if it is
 * nonzero, marks the object as initially validated through setInitialValidation. Until a setter
 * fills them, reference fields start as null, numeric fields as 0, bools as false and nullable
 * dates as null, so a reader must tell an unset value from a real one.
 */
using System;

namespace OMSMessagingAPI.Messages.AS.Response
{
    public class AuthenticationResponseDTO : OMSDTO
    {
       
        /// <summary>
        /// userName and the other string fields are stored exactly as given; none is trimmed,
        /// checked for null or parsed.
        /// </summary>
        private String userName; 
        private String adminMessageTopic;
        private String RoleName;
        private String userCode;
        /// <summary>
        /// viewOnly and orderAllowed default to false, so a response that never sets them reports a
        /// user who is not view-only and not allowed to order.
        /// </summary>
        private bool viewOnly;
        private bool orderAllowed;
        /// <summary>
        /// Nullable, so null means no value was supplied. Reading .Value on a null throws
        /// InvalidOperationException, so check HasValue first.
        /// </summary>
        private DateTime? passwordExpiryDate;
        private bool itClient;
        /// <summary>
        /// invalidLogAttempt and maxInvalidLogAttempt are two independent ints; this class stores
        /// both as given and never compares them.
        /// </summary>
        private int invalidLogAttempt;
        private int maxInvalidLogAttempt;
        /// <summary>
        /// The Double amounts below default to 0.0. No sign or range check is made, so a negative
        /// or NaN value is kept as set.
        /// </summary>
        private Double minimumOrderValue;
        private Double totalValueOfGroup;
        private Double ApprovalLimitTotal;
        private Double ApprovalLimitIndividual; 
        private bool byPass;
        /// <summary>
        /// segment is a bare int with no validation against a known set.
        /// </summary>
        private int segment;
        /// <summary>
        /// validFrom and validTo are nullable and never compared with each other here, so nothing
        /// checks their order.
        /// </summary>
        private DateTime? validFrom;
        private DateTime? validTo;
        private String disabledReason;
        private DateTime? disabledDate;
        private String parentUserCode;
        private String parentUserGroup;
        private String parentUsers;
        private Double limit;
        private bool status;
        private int portfolioID;
        private DateTime? dob;
        private String eUser;
        /// <summary>
        /// venueCodes, accountIDs and orderRouts each hold their content in one string; this class
        /// never splits them and defines no separator.
        /// </summary>
        private String venueCodes;
        private String accountIDs;
        private String orderRouts;
        private String roleID;
        private String permissionLevel;
        /// <summary>
        /// userAcessKey is held as a plain string and returned as is by its getter.
        /// </summary>
        private String userAcessKey;
        private String clientType;
        private Double totalIBP;
        private String sourceID;
        /// <summary>
        /// channel is explicitly initialised to 0, the same as the default an int field would get.
        /// </summary>
        private int channel=0;
        private int dealerType;
        private string otrDealer;
        private string subscribeTopics;
        private string fileVersions;
        /// <summary>
        /// Not nullable, unlike the other dates. If never set, it reads as default(DateTime), which
        /// is DateTime.MinValue, rather than null.
        /// </summary>
        private DateTime serverTime;
        private string orderPermissions;
        private String appCategory;
        private int entitlementLevel;
        private String venueLicence;
        private string location;
        private string region;
        private string locationIDs;
        private string regionIDs;
        private string omsVersion;
        private int batchOrderLocation;
        private string proTradeCode;
        private string venueSettings;
        /// <summary>
        /// Nullable, so null means no previous login time was supplied.
        /// </summary>
        private DateTime? LastLoginTime;
	    private int companyID;
		private string userAcceptance;
		private string tfaSettings;
		private string KYCUpdationURL;
	   
	    /// <summary>
	    /// The header is created here, so every instance has a message type before any field is
	    /// filled. Its creation time is local time from DateTime.Now.
	    /// </summary>
	    public AuthenticationResponseDTO()
        {
            OMSDTOHeader header = new OMSDTOHeader();
            header.setCreationTime(DateTime.Now);
            header.setMessageType((MessageTypes.getMessageType(MessageType.AUTHETICATION_RESPONSE)));
            setDTOHeader(header);
        }        

        /// <summary>
        /// Checks only the header's message type. The login ID and every body field are left
        /// unchecked, so a response with all fields null still passes.
        /// </summary>
        public void validate()
        {
            
            DateTime  dt = getDTOHeader().getCreationTime();
            bool retVal = true;                       
            // A message type of 0 counts as missing and throws FrontEndException with
            // MESSAGE_TYPE_SHOULD_NOT_BE_NULL and the FRONT_END_EXCEPTION category.
            retVal = (getDTOHeader().getMessageType() == 0) ? false : true;
            if (!retVal)
            {
                throw new  OMSMessagingAPI.Exceptions.FrontEndException(OMSMessagingAPI.Exceptions.OMSFrontEndErrorCode.getErrorCode(OMSMessagingAPI.Exceptions.OMSFrontEndErrorCodes.MESSAGE_TYPE_SHOULD_NOT_BE_NULL), ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_EXCEPTION), "Message ID Should not be Null"); 
            }
            // Reached only after the type check passes, so the initial-validation flag is set to
            // true only on success and left unchanged when validate throws.
            setInitialValidation(true);
         }

        public String getUserName()
        {
            return userName;
        }

        public void setUserName(String userName)
        {
            this.userName = userName;
        }

	    public string getTfaSettings()
	    {
		    return tfaSettings;
	    }

	    public void setTfaSettings(string tfaSettings)
	    {
		    this.tfaSettings = tfaSettings;
	    }

	    /// <summary>
	    /// The URL is stored as plain text with no format check.
	    /// </summary>
	    public string getKYCUpdationURL()
	    {
		    return KYCUpdationURL;
	    }

	    public void setKYCUpdationURL(string KYCUpdationURL)
	    {
		    this.KYCUpdationURL = KYCUpdationURL;
	    }

	    public String getAdminMessageTopic()
        {
            return adminMessageTopic;
        }

        public void setAdminMessageTopic(String adminMessageTopic)
        {
            this.adminMessageTopic = adminMessageTopic;
        }

        public String getRoleName()
        {
            return RoleName;
        }

        public void setRoleName(String RoleName)
        {
            this.RoleName = RoleName;
        }

        public String getUserCode()
        {
            return userCode;
        }

        public void setUserCode(String userCode)
        {
            this.userCode = userCode;
        }

        public bool getViewOnly()
        {
            return viewOnly;
        }

        public void setViewOnly(bool viewOnly)
        {
            this.viewOnly = viewOnly;
        }

        public bool getOrderAllowed()
        {
            return orderAllowed;
        }

        public void setOrderAllowed(bool orderAllowed)
        {
            this.orderAllowed = orderAllowed;
        }

        /// <summary>
        /// Returns the nullable value directly; null means no expiry date was set.
        /// </summary>
        public DateTime? getPasswordExpiryDate()
        {
            return passwordExpiryDate;
        }

        public void setPasswordExpiryDate(DateTime? passwordExpiryDate)
        {
            this.passwordExpiryDate = passwordExpiryDate;
        }

        public bool getItClient()
        {
            return itClient;
        }

        public void setItClient(bool itClient)
        {
            this.itClient = itClient;
        }

        /// <summary>
        /// Returns the stored count; nothing in this class increments it.
        /// </summary>
        public int getInvalidLogAttempt()
        {
            return invalidLogAttempt;
        }

        public void setInvalidLogAttempt(int invalidLogAttempt)
        {
            this.invalidLogAttempt = invalidLogAttempt;
        }

        public int getMaxInvalidLogAttempt()
        {
            return maxInvalidLogAttempt;
        }

        public void setMaxInvalidLogAttempt(int maxInvalidLogAttempt)
        {
            this.maxInvalidLogAttempt = maxInvalidLogAttempt;
        }

        public Double getMinimumOrderValue()
        {
            return minimumOrderValue;
        }

        public void setMinimumOrderValue(Double minimumOrderValue)
        {
            this.minimumOrderValue = minimumOrderValue;
        }

        /// <summary>
        /// totalValueOfGroup is kept apart from limit and the approval limits; no sum across them
        /// is computed here.
        /// </summary>
        public Double getTotalValueOfGroup()
        {
            return totalValueOfGroup;
        }

        public void setTotalValueOfGroup(Double totalValueOfGroup)
        {
            this.totalValueOfGroup = totalValueOfGroup;
        }

        public Double getApprovalLimitTotal()
        {
            return ApprovalLimitTotal;
        }

        public void setApprovalLimitTotal(Double ApprovalLimitTotal)
        {
            this.ApprovalLimitTotal = ApprovalLimitTotal;
        }

        /// <summary>
        /// ApprovalLimitIndividual and ApprovalLimitTotal are set independently, so nothing here
        /// enforces that the individual limit stays at or below the total.
        /// </summary>
        public Double getApprovalLimitIndividual()
        {
            return ApprovalLimitIndividual;
        }

        public void setApprovalLimitIndividual(Double ApprovalLimitIndividual)
        {
            this.ApprovalLimitIndividual = ApprovalLimitIndividual;
        }

        public bool getByPass()
        {
            return byPass;
        }

        public void setByPass(bool byPass)
        {
            this.byPass = byPass;
        }

        public int getSegment()
        {
            return segment;
        }

        public void setSegment(int segment)
        {
            this.segment = segment;
        }

        public DateTime? getValidFrom()
        {
            return validFrom;
        }

        public void setValidFrom(DateTime? validFrom)
        {
            this.validFrom = validFrom;
        }

        public DateTime? getValidTo()
        {
            return validTo;
        }

        /// <summary>
        /// Takes a non-nullable DateTime although the field is nullable. validTo therefore stays
        /// null until this is called, and afterwards this setter cannot set it back to null.
        /// </summary>
        public void setValidTo(DateTime validTo)
        {
            this.validTo = validTo;
        }

        public String getDisabledReason()
        {
            return disabledReason;
        }

        public void setDisabledReason(String disabledReason)
        {
            this.disabledReason = disabledReason;
        }

        public DateTime? getDisabledDate()
        {
            return disabledDate;
        }

        /// <summary>
        /// Accepts null, which clears any disabled date set before.
        /// </summary>
        public void setDisabledDate(DateTime? disabledDate)
        {
            this.disabledDate = disabledDate;
        }

        public String getParentUserCode()
        {
            return parentUserCode;
        }

        public void setParentUserCode(String parentUserCode)
        {
            this.parentUserCode = parentUserCode;
        }

        public String getParentUserGroup()
        {
            return parentUserGroup;
        }

        public void setParentUserGroup(String parentUserGroup)
        {
            this.parentUserGroup = parentUserGroup;
        }

        public String getParentUsers()
        {
            return parentUsers;
        }

        public void setParentUsers(String parentUsers)
        {
            this.parentUsers = parentUsers;
        }

        public Double getLimit()
        {
            return limit;
        }

        public void setLimit(Double limit)
        {
            this.limit = limit;
        }

        /// <summary>
        /// status is false when never set.
        /// </summary>
        public bool getStatus()
        {
            return status;
        }

        public void setStatus(bool status)
        {
            this.status = status;
        }

        /// <summary>
        /// portfolioID is 0 until set, and 0 is not treated as missing here.
        /// </summary>
        public int getPortfolioID()
        {
            return portfolioID;
        }

        public void setPortfolioID(int portfolioID)
        {
            this.portfolioID = portfolioID;
        }

        public String getClientType()
        {
            return clientType;
        }

        public void setClientType(String clientType)
        {
            this.clientType = clientType;
        }

        public String getEUser()
        {
            return eUser;
        }

        public void setEUser(String eUser)
        {
            this.eUser = eUser;
        }

        public String getVenueCodes()
        {
            return venueCodes;
        }

        public void setVenueCodes(String venueCodes)
        {
            this.venueCodes = venueCodes;
        }

        public String getAccountIDs()
        {
            return accountIDs;
        }

        public void setAccountIDs(String accountIDs)
        {
            this.accountIDs = accountIDs;
        }

        public String getOrderRouts()
        {
            return orderRouts;
        }

        public void setOrderRouts(String orderRouts)
        {
            this.orderRouts = orderRouts;
        }

        public String getRoleID()
        {
            return roleID;
        }

        public void setRoleID(String roleID)
        {
            this.roleID = roleID;
        }

        public void setPermissionLevel(String permissionLevel)
        {
            this.permissionLevel = permissionLevel;
        }

        public String getPermissionLevel()
        {
            return permissionLevel;
        }

        public String getUserAcessKey()
        {
            return userAcessKey;
        }

        public void setUserAcessKey(String userAcessKey)
        {
            this.userAcessKey = userAcessKey;
        }

        public DateTime? getDob()
        {
            return dob;
        }

        /// <summary>
        /// Assigns through this.dob because the parameter Dob differs from the field only by case.
        /// </summary>
        public void setDob(DateTime? Dob)
        {
            this.dob = Dob;
        }


        public Double getTotalIBP()
        {
            return totalIBP;
        }

        public void setTotalIBP(Double TotalIBP)
        {
            this.totalIBP = TotalIBP;
        }

        public int getDealerType()
        {
           return  dealerType;
        }

        public void setDealerType(int dealerType)
        {
            this.dealerType = dealerType;
        }

        public String getOtrDealer()
        {
            return otrDealer;
        }

        public void setOtrDealer(String otrDealer)
        {
            this.otrDealer = otrDealer;
        }

        /// <summary>
        /// subscribeTopics is one string; any list of topics inside it is not split here.
        /// </summary>
        public String getSubscribeTopics()
        {
            return subscribeTopics;
        }

        public void setSubscribeTopics(String subscribeTopics)
        {
            this.subscribeTopics = subscribeTopics;
        }

        /// <summary>
        /// fileVersions is returned exactly as set, without parsing.
        /// </summary>
        public String getFileVersions()
        {
            return fileVersions;
        }

        public void setFileVersions(String fileVersions)
        {
            this.fileVersions = fileVersions;
        }

        public DateTime getServerTime()
        {
            return serverTime;
        }

        /// <summary>
        /// The DateTimeKind the caller passes is stored unchanged; no conversion to local or UTC
        /// time is done.
        /// </summary>
        public void setServerTime(DateTime serverTime)
        {
            this.serverTime = serverTime;
        }

        public String getOrderPermissions()
        {
            return orderPermissions;
        }

        public void setOrderPermissions(String orderPermissions)
        {
            this.orderPermissions = orderPermissions;
        }

        public String getAppCategory()
        {
            return appCategory;
        }

        public void setAppCategory(String appCategory)
        {
            this.appCategory = appCategory;
        }

        public int getEntitlementLevel()
        {
            return entitlementLevel;
        }

        public void setEntitlementLevel(int entitlementLevel)
        {
            this.entitlementLevel = entitlementLevel;
        }

        public String getVenueLicence()
        {
            return venueLicence;
        }

        public void setVenueLicence(String venueLicence)
        {
            this.venueLicence = venueLicence;
        }

        public DateTime? getLastLoginTime()
        {
            return LastLoginTime;
        }

        /// <summary>
        /// The only setter here written without this., which works because the parameter
        /// lastLoginTime differs in case from the field LastLoginTime.
        /// </summary>
        public void setLastLoginTime(DateTime? lastLoginTime)
        {
            LastLoginTime = lastLoginTime;
        }

        public String getLocation()
        {
            return location;
        }

        public void setLocation(String location)
        {
            this.location = location;
        }

        public String getRegion()
        {
            return region;
        }

        public void setRegion(String region)
        {
            this.region = region;
        }

        public String getLocationIDs()
        {
            return locationIDs;
        }

        public void setLocationIDs(String locationIDs)
        {
            this.locationIDs = locationIDs;
        }

        public String getRegionIDs()
        {
            return regionIDs;
        }

        public void setRegionIDs(String regionIDs)
        {
            this.regionIDs = regionIDs;
        }

        public String getVenueSettings()
        {
            return venueSettings;
        }

        public void setVenueSettings(String venueSettings)
        {
            this.venueSettings = venueSettings;
        }

        /// <summary>
        /// omsVersion is text only; no version comparison happens here.
        /// </summary>
        public String getOmsVersion()
        {
            return omsVersion;
        }

        public void setOmsVersion(String omsVersion)
        {
            this.omsVersion = omsVersion;
        }

        /// <summary>
        /// batchOrderLocation is an int code with no validation here.
        /// </summary>
        public int getBatchOrderLocation()
        {
	        return batchOrderLocation;
        }

        public void setBatchOrderLocation(int batchOrderLocation)
        {
            this.batchOrderLocation = batchOrderLocation;
        }

        public String getProTradeCode()
        {
	        return proTradeCode;
        }

        public void setProTradeCode(String proTradeCode)
        {
            this.proTradeCode = proTradeCode;
        }

	    /// <summary>
	    /// companyID is 0 until set, and this class does not reject 0.
	    /// </summary>
	    public int getCompanyID()
	    {
		    return companyID;
	    }

	    public void setCompanyID(int companyID)
	    {
		    this.companyID = companyID;
	    }

	    /// <summary>
	    /// userAcceptance, like tfaSettings and venueSettings, is a single string whose contents
	    /// this class never parses.
	    /// </summary>
	    public string getUserAcceptance()
	    {
		    return userAcceptance;
	    }

	    public void setUserAcceptance(string userAcceptance)
	    {
		    this.userAcceptance = userAcceptance;
	    }
    }
}
