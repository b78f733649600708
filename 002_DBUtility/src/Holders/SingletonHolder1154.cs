using static Model.Web_Query;

namespace Holders
{
    public static class SingletonHolder1154
    {
        public static string GetValue(Query_CarLoadSourceBillLoading m) => m.ETypeID;

        public static string Read(Query_CarLoadSourceBillLoading m) => m.ETypeID;
    }
}
