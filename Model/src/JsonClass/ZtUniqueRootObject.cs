/*
 * Two version strings and a department id, all kept as text.
 */
namespace Model.JsonClass
{
    public class ZtUniqueRootObject
    {
        public string VersionNumber { get; set; }
        public string ApkVersion { get; set; }
        public string DepartmentID { get; set; }
    }
}
