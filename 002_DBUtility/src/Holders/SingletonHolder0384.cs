using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder0384
    {
        public static string Get(GetProcurementGoodsStatObject model) => model.RowID;
    }
}
