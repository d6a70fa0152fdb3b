namespace DBConnection.HashTableMaper
{
    /// <summary>
    /// Stages of an approval request; the numbers are values that get stored, so existing members
    /// must not be renumbered.
    /// </summary>
    internal enum ApprovalStatus
    {
        /// <summary>
        ///Waiting for approval from DC hEAD 
        /// </summary>
        Pending = 0,
        /// <summary>
        ///Approved from DC hEAD are submitted to OMS and waiting for OMS approval
        /// </summary>
        Waiting_For_OMS = 1,
        /// <summary>
        ///Rejected from DC hEAD
        /// </summary>
        Rejected = 2,
        /// <summary>
        ///IF pending in OMS APPROVAL and approved in OMS and send further to the p-trade
        /// </summary>
        OMS_Approved = 3,
        /// <summary>
        ///Rejected from OMS
        /// </summary>
        OMS_Rejected = 4,
        /// <summary>
        ///IF pending in OMS APPROVAL and not approved in OMS and a cancel order is submitted to p-trade
        /// </summary>
        Venuewise_Rejected = 5,
        /// <summary>
        ///AT END OF  DAY ALL PENDING REQUEST WILL BE CANCELLED
        /// </summary>
        EOD_Cancelled = 6
    }
}
