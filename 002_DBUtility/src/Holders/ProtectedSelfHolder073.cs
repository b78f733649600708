using Model.JsonClass;

namespace Holders
{
    public static class ProtectedSelfHolder073
    {
        public static string Read(GetATypeTotalDetailReportRootObject model) => model.StockFID;
    }
}
