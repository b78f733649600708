/*
 * Carries a notice query (type, database, version numbers, user and notice type), all as nullable
 * strings.
 */
namespace Model.JsonClass
{
    public class GetComNoticeRootObject
    {
        public string type { get; set; }
        public string DBName { get; set; }
        public string VersionNumber { get; set; }
        public string ApkVersion { get; set; }
        public string userid { get; set; }
        public string noticetype { get; set; }
    }
}
