/*
 * Four string fields, two of them paths, none checked or validated here.
 */
namespace Model.JsonClass
{
    public class UpdateRalmevelDatabaseRootObject
    {
        public string DBPath { get; set; }
        public string Authority { get; set; }
        public string FilePath { get; set; }
        public string Type { get; set; }
    }
}
