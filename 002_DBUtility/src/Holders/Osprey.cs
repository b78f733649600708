using Model;

namespace Holders
{
    public static class Osprey
    {
        public static string Get(Web_Query.GetDispatchBillSetDataModel model) => model.BillDate_Begin;
        public static string Read(Web_Query.GetDispatchBillSetDataModel model) => model.BillDate_Begin;
    }
}
