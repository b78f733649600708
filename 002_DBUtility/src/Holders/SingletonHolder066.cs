using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder066
    {
        public static string Get(GetManufactureTaskBillQueryOfBillList model) => model.Status;
    }
}
