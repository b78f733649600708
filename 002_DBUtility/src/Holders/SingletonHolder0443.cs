using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder0443
    {
        public static string Get(GetStockDetailReportRootObject model) => model.CargoWherepara;
    }
}
