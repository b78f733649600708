/*
 * Three strings, sNo, PpType and DBName, null until set.
 */
namespace Model.OrderClassModel
{
    public class KHTGetOrderOfBillHead
    {
        public string sNo { get; set; }
        public string PpType { get; set; }
        public string DBName { get; set; }
    }
}
