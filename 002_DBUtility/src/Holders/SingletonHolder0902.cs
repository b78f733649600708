using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder0902
    {
        public static string Get(GetManufactureTaskBillQueryOfBillList model) => model.bill_no;
    }
}
