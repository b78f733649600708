using Model.JsonClass;

namespace Holders
{
    public static class ExposedHolder131
    {
        public static string Get(GetManufactureTaskBillQueryOfBillList model) => model.TaskType;
    }
}
