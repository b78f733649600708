namespace Model.JsonClass
{
    /// <summary>
    /// Body of the AR/AP total report request.
    /// </summary>
    public class GetBTypeAPTotalReportBody : ReportBodyData
    {
    }
}
