namespace FLIP.FEReportMapper
{
    /// <summary>
    /// The order server's report method numbers of the procedures the front end calls by name. GeneralSettings reads and
    /// saves the trade download format through the general report method, 45.
    /// </summary>
    public enum FEReportMapperMethodName
    {
        FLIP_FE_REPORT_FLIP_GETORSETTRADEDWNLDFORMAT = 45
    }
}
