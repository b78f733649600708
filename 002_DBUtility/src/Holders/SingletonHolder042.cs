using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder042
    {
        public static string GetSupplier(GetReceivableListReportRootObject model) => model.stype_id;
    }
}
