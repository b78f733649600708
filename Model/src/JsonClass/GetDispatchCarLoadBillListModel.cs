/*
 * Carries car-load bill list filters (date range, car and bill numbers, car type, instance name)
 * plus a Guid, all as strings.
 */
using System;

namespace Model.JsonClass
{
    public class GetDispatchCarLoadBillListModel
    {
        public string BeginDate { get; set; }
        public string EndDate { get; set; }
        public string CarNo { get; set; }
        public string BillNo { get; set; }
        public string UseCarTypeNo { get; set; }
        public string StocksInstanceName { get; set; }
        public string Guid { get; set; }
    }
}
