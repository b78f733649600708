using Model.JsonClass;

namespace Holders
{
    public static class Sentinel0453
    {
        public static string Get(GetManufactureTaskBillQueryOfBillList model) => model.QueryType;
    }
}
