using Model.JsonClass;

namespace Holders
{
    public static class Holder058
    {
        public static string Get(GetSaleTopDataListRootObject model) => model.SaleEmpId;
    }
}
