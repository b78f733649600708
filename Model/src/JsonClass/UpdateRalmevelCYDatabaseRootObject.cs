/*
 * Three string fields, with TZDate kept as unparsed text.
 */
namespace Model.JsonClass
{
    public class UpdateRalmevelCYDatabaseRootObject
    {
        public string Type { get; set; }
        public string TZDate { get; set; }
        public string TZNR { get; set; }
    }
}
