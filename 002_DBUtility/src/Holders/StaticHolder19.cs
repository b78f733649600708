using static Model.Web_Query;

namespace Holders
{
    public static class StaticHolder19
    {
        public static string Get(Query_CarLoadBtypeSummary m) => m.GoodsTypeRef;

        public static string Read(Query_CarLoadBtypeSummary m) => m.GoodsTypeRef;

        public static string Invoke(Query_CarLoadBtypeSummary m) => m.GoodsTypeRef;
    }
}
