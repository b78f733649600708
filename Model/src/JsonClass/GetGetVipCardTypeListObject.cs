/*
 * Holds three string parameters for one request; unset values stay null.
 */
namespace Model.JsonClass
{
    public class GetGetVipCardTypeListObject
    {
        public string DbName { get; set; }
        public string GSBH { get; set; }
        public string MID { get; set; }
    }
}
