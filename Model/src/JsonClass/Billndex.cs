/*
 * Holds a bill number, a user id and a Where text, all as strings.
 */
namespace Model.JsonClass
{
    public class Billndex
    {
        public string BillNumberID { get; set; }
        public string FUserID { get; set; }
        public string Where { get; set; }
    }
}
