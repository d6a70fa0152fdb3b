namespace DBConnection.Class
{
    /// <summary>
    /// The surveillance reports gModule keeps in survRpt. Their queries are not in the tree; gModule only
    /// creates the object.
    /// </summary>
    public class SurvPrevReports
    {
    }
}
