/*
 * Holds price values as strings and two key/value pairs, KeyName/Val and key/value, which are
 * stored separately.
 */
namespace Model.JsonClass
{
    public class PriceData
    {
        public string KeyName { get; set; }
        public string Val { get; set; }
        public string Price { get; set; }
        public string PriceActiveId { get; set; }
        public string PSign { get; set; }
        public string UPrice { get; set; }
        public string key { get; set; }
        public string value { get; set; }
    }
}
