using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder1262
    {
        public static string Get(GetManufactureTaskBillQueryOfBillList m) => m.EndDate;
    }
}
