using static Model.Web_Query;

namespace Holders
{
    public static class StaticHolder09
    {
        public static string GetValue(Query_CarLoadSourceBillLoading m) => m.STypeID;

        public static string Read(Query_CarLoadSourceBillLoading m) => m.STypeID;
    }
}
