/*
 * Carries a single string, PlatformType, which is null until set.
 */
namespace Model.JsonClass
{
    public class GetUserPlatformReportFieldDataObject
    {
        public string PlatformType { get; set; }
    }
}
