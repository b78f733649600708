/*
 * Seven string fields; despite the name it holds one set of values, not a collection, and
 * OrderState is text rather than an enum.
 */
namespace Model.OrderClassModel
{
    public class KHTGetOrderOfBillList
    {
        public string sScheduleStr { get; set; }
        public string sStatusStr { get; set; }
        public string sNo { get; set; }
        public string OrderState { get; set; }
        public string ProOrg { get; set; }
        public string ProFrom { get; set; }
        public string DBName { get; set; }
    }
}
