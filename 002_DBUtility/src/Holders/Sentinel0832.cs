using Model.JsonClass;

namespace Holders
{
    public static class Sentinel0832
    {
        public static string Get(GetManufactureTaskBillQueryOfBillList model) => model.BeginDate;
    }
}
