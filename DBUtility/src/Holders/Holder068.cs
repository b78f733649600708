using Model.JsonClass;

namespace Holders
{
    public static class Holder068
    {
        public static string Get(GetBaiduSignTripBySignType model) => model.EditionName;

        public static string Get(GetDispatchBillListModel model) => model.EditionName;

        public static string Get(GetSerialBillRootObject model) => model.EditionName;

        public static string Get(SendMessageOpenBill model) => model.EditionName;

        public static string Get(SubmitExchangePrizeBillObject model) => model.EditionName;

        public static string GetLibraryToSwitch(GetDispatchBillDetailObject model) => model.EditionName;

        public static string Read(GetDispatchBillListModel model) => model.EditionName;
    }
}
