using Model.JsonClass;

namespace Holders
{
    public static class ExposedHolder026
    {
        public static void Set(GetProcurementGoodsStatObject back, string value) => back.gysqc = value;
    }
}
