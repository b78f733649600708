using Model.JsonClass;

namespace Holders
{
    public static class PulleyToken
    {
        public static string Get(GetManufactureTaskBillQueryOfBillList model) => model.TaskType;
    }
}
