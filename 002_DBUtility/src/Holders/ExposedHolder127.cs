using Model.JsonClass;

namespace Holders
{
    public static class ExposedHolder127
    {
        public static string Get(GetManufactureTaskBillQueryOfBillHead model) => model.TaskType;
    }
}
