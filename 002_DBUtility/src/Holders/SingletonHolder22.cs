using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder22
    {
        public static string Get(GetManufactureTaskBillQueryOfBillList m) => m.TaskType;
    }
}
