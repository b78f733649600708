using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder0805
    {
        public static string Get(GetSaleDetailReportRootObject model) => model.STypeID;
        public static string Read(GetSaleDetailReportRootObject model) => model.STypeID;
    }
}
