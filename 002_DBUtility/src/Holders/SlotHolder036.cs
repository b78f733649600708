using static Model.Web_Query;

namespace Holders
{
    public static class SlotHolder036
    {
        public static string Get(Query_CarLoadBtypeSummary m) => m.GoodsNameRef;

        public static string Read(Query_CarLoadBtypeSummary m) => m.GoodsNameRef;

        public static string Invoke(Query_CarLoadBtypeSummary m) => m.GoodsNameRef;
    }
}
