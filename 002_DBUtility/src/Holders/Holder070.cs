using Model.JsonClass;

namespace Holders
{
    public static class Holder070
    {
        public static string Get(GetManufactureTaskBillQueryOfBillList model) => model.EndDate;
    }
}
