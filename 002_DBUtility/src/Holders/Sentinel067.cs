using Model;

namespace Holders
{
    public static class Sentinel067
    {
        public static string Get(Web_Query.GetDispatchBillSetDataModel model) => model.BillDate_End;
        public static string Read(Web_Query.GetDispatchBillSetDataModel model) => model.BillDate_End;
    }
}
