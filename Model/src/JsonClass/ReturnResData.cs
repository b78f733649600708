/*
 * Holds a bill code and bill id together with a code and a message, all as strings.
 */
namespace Model.JsonClass
{
    public class ReturnResData
    {
        public string BillCode { get; set; }
        public string BillID { get; set; }
        public string code { get; set; }
        public string msg { get; set; }
    }
}
