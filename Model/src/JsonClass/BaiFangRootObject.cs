/*
 * Five string fields, among them a date, a data type and BFType; none of them is parsed here.
 */
namespace Model.JsonClass
{
    public class BaiFangRootObject
    {
        public string C_ID { get; set; }
        public string Date { get; set; }
        public string DataType { get; set; }
        public string BFType { get; set; }
        public string E_ID { get; set; }
    }
}
