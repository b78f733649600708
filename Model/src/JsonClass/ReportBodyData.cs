namespace Model.JsonClass
{
    /// <summary>
    /// Body part of the report requests (stock, area, detail and AR/AP reports); HeaderData carries the caller.
    /// </summary>
    public class ReportBodyData
    {
        public string BaseWhereStr { get; set; }
    }
}
