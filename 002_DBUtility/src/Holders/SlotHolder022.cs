using Model.JsonClass;

namespace Holders
{
    public static class SlotHolder022
    {
        public static string Get(GetDispatchBillListModel m) => m.BID;

        public static string Read(GetDispatchBillListModel m) => m.BID;
    }
}
