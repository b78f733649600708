/*
 * Holds UserName and Type strings, with no logic.
 */
namespace Model.JsonClass
{
    public class GetPTypeSaleReportRootObject
    {
        public string UserName { get; set; }
        public string Type { get; set; }
    }
}
