namespace OMSMessagingAPI.Messages.FieldType
{
    /// <summary>
    /// The months a quarterly order runs in; shown with '-' for '_'.
    /// </summary>
    public enum MonthCombinationValue
    {
        JAN_APR_JUL_OCT = 1,
        FEB_MAY_AUG_NOV,
        MAR_JUN_SEP_DEC
    }
}
