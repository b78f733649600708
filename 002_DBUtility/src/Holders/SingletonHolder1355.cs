using static Model.Web_Query;

namespace Holders
{
    public static class SingletonHolder1355
    {
        public static string Get(GetDispatchBillSetDataModel m) => m.BillDate_Begin;

        public static string Read(GetDispatchBillSetDataModel m) => m.BillDate_Begin;
    }
}
