/*
 * Holds three string values; Colunm must be matched with exactly that spelling.
 */
namespace Model.JsonClass
{
    public class GraspBillRedAccountModel
    {
        public string OverMill { get; set; }
        public string Orgid { get; set; }
        public string Colunm { get; set; }
    }
}
