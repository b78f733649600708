using Model.JsonClass;

namespace Holders
{
    public static class Sentinel0473
    {
        public static GetStockReportRootObject Create() => new GetStockReportRootObject();
    }
}
