using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder0335
    {
        public static int Get(GetProcurementGoodsStatObject model) => model.yuecaigou;
    }
}
