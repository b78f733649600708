using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder0716
    {
        public static string GetFilterValue(GetStockARTotalReport model) => model.formCode;
    }
}
